/*
 * Wraps FileConflictDialog for a run of files. Each Ask shows the dialog unless an earlier answer
 * was OverwriteAll, SkipAll or OverwriteOlder. In that case the stored answer is returned without
 * asking. The stored answer lasts for the life of the instance.
 */
using System.Windows.Forms;

/// <summary>
/// Asks what to do with an existing target (FileConflictDialog) and remembers an answer given for all files.
/// </summary>
public sealed class ConflictPrompt
{
    private bool allowAppend;
    private bool remembered;
    private FileConflictDialog.ConflictChoice rememberedChoice;

    public ConflictPrompt( bool allowAppend )
    {
        this.allowAppend = allowAppend;
    }

    public FileConflictDialog.ConflictChoice Ask( IWin32Window owner, string source, string target, bool multiple )
    {
        if ( remembered )
        {
            return rememberedChoice;
        }
        using ( FileConflictDialog dialog = new FileConflictDialog( source, target, multiple, allowAppend ) )
        {
            // Closing the dialog any way other than OK counts as Cancel, and Cancel is never
            // remembered.
            if ( dialog.ShowDialog( owner ) != DialogResult.OK )
            {
                return FileConflictDialog.ConflictChoice.Cancel;
            }
            if ( dialog.Choice == FileConflictDialog.ConflictChoice.OverwriteAll || dialog.Choice == FileConflictDialog.ConflictChoice.SkipAll || dialog.Choice == FileConflictDialog.ConflictChoice.OverwriteOlder )
            {
                remembered = true;
                rememberedChoice = dialog.Choice;
            }
            return dialog.Choice;
        }
    }
}
