using System;
using System.Windows.Forms;

/// <summary>
/// Background copy or move of the source paths (joined by CRLF) into the target; run on a thread with Run().
/// The job shows an OperationForm of its own on that thread; one source whose target is no folder is copied
/// or moved under the target's name.
/// </summary>
public sealed class FileOperation
{
    public delegate void FileOperationCallback( bool loading );

    private FileOperationCallback callback;

    public string Caption { get; set; }
    public string Target { get; set; }
    public string Sources { get; set; }
    public AppOptions.OverwriteMode Mode { get; set; }

    public void SetCallback( FileOperationCallback callback )
    {
        this.callback = callback;
    }

    public void Run()
    {
        try
        {
            OperationForm operation = new OperationForm( Mode == AppOptions.OverwriteMode.Move ? FileUtils.ImageKind.Move : FileUtils.ImageKind.Copy );
            operation.Text = Caption;
            operation.StartPosition = FormStartPosition.CenterScreen;
            operation.SourcePath = string.Empty;
            operation.TargetPath = Target;
            foreach ( string source in Sources.Split( new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries ) )
            {
                operation.AddItem( source );
            }
            operation.SetCallback( new OperationForm.ItemCallback( OnFinished ) );
            if ( operation.ItemCount() > 0 )
            {
                Application.Run( operation );
            }
        }
        catch ( Exception ex )
        {
            kControls.ExMsgBox.Show( ex );
        }
    }

    /// <summary>Calls back on the thread of the window that asked for the callback.</summary>
    private void OnFinished( bool loading )
    {
        if ( callback == null )
        {
            return;
        }
        Control owner = callback.Target as Control;
        if ( owner != null && owner.IsHandleCreated && owner.InvokeRequired )
        {
            owner.BeginInvoke( callback, loading );
        }
        else
        {
            callback( loading );
        }
    }
}
