/*
 * Runs one file task on a background thread while a progress dialog is shown: copy, move, split
 * and merge, delete and wipe, archive packing and extraction, ISO image building, and FTP
 * transfers and deletes. The Shown handler starts Work, which dispatches on the kind and
 * properties set before showing; every per-file routine reports through NextItem, BeginFile and
 * Advance, which update the controls via BeginInvoke. Cancel sets a volatile flag that CheckCancel
 * turns into OperationCanceledException at the next check. Conflict, password and rename prompts
 * run on the form's thread through Invoke while the worker waits. Finish runs on the form's thread
 * at the end, closes the form and calls the callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DiscUtils.Iso9660;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Lzw;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using kControls;
using SevenZip;
using ImageKind = FileUtils.ImageKind;

/// <summary>
/// Progress form that runs one task of a given kind over the items added to it, on a worker thread, when shown:
/// Copy (a split into pieces of PieceSize KB when PieceSize is set), Move, Delete, Attributes (wipe), Extract (merge
/// of split pieces), Unpack (whole archives), Asn1 (ISO 9660 image), Upload, RemoteMove, Download, RemoteDelete,
/// and the archive kinds: extraction of the items from the archive SourcePath when it is a file, else packing of
/// the items into the archive TargetPath. Items are names relative to SourcePath or full paths (remote ones for
/// Download and RemoteDelete). Cancel stops the task; the callback is invoked on the form's thread when done.
/// </summary>
public sealed class OperationForm : Form
{
    /// <summary>
    /// Finish calls it with false once the task has ended.
    /// </summary>
    public delegate void ItemCallback( bool loading );

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label fromLabel;
    private System.Windows.Forms.Label toLabel;
    private System.Windows.Forms.Label countLabel;
    private System.Windows.Forms.ProgressBar fileProgressBar;
    private System.Windows.Forms.ProgressBar totalProgressBar;
    private System.Windows.Forms.Button btnCancel;

    private ImageKind kind;
    private ItemCallback callback;
    private List<string> items;
    private Thread worker;
    /// <summary>
    /// Written on the form's thread and polled by the worker thread.
    /// </summary>
    private volatile bool cancelled;
    /// <summary>
    /// Set by Finish; until then FormClosing refuses to close and only requests cancellation.
    /// </summary>
    private bool finished;
    /// <summary>
    /// Set only by Unpack, where MapEntry keeps every archive entry rather than those named by the
    /// items.
    /// </summary>
    private bool wholeArchive;
    /// <summary>
    /// Passed to the conflict prompt; computed in the Shown handler.
    /// </summary>
    private bool multiple;
    /// <summary>
    /// Created once per run, so an "all" answer applies to every later conflict of the task.
    /// </summary>
    private ConflictPrompt conflicts;
    /// <summary>
    /// An 81920-byte buffer shared by CopyData and the wipe loop; only the worker thread uses it.
    /// </summary>
    private byte[] buffer;
    /// <summary>
    /// fileDone, fileTotal and filePercent track the current file and are touched only on the
    /// worker thread.
    /// </summary>
    private long fileDone;
    private long fileTotal;
    private int filePercent;

    public string TargetPath { get; set; }
    public string SourcePath { get; set; }
    public string ArchiveFolder { get; set; }
    public string Password { get; set; }
    public string VolumeName { get; set; }
    public string ReplaceText { get; set; }
    public bool DeleteSource { get; set; }
    /// <summary>
    /// Piece size in KB for a split; zero or less means a plain copy.
    /// </summary>
    public decimal PieceSize { get; set; }
    public FtpConnection SourceConnection { get; set; }
    public FtpConnection TargetConnection { get; set; }

    public OperationForm( ImageKind kind )
    {
        this.kind = kind;
        items = new List<string>();
        InitializeComponent();
        // The title comes from the kind; the Shown handler may replace it for split and archive
        // tasks.
        Text = GetTitle( kind );
        btnCancel.Text = McMsg.BTN_CANCEL;
        fileProgressBar.ForeColor = AppSettings.ActiveOptions.ProgressBarBkColor;
        totalProgressBar.ForeColor = AppSettings.ActiveOptions.ProgressBarBkColor;
    }

    public void SetCallback( ItemCallback callback )
    {
        this.callback = callback;
    }

    public void AddItem( string item )
    {
        items.Add( item );
    }

    public int ItemCount()
    {
        return items.Count;
    }

    private static string GetTitle( ImageKind kind )
    {
        switch ( kind )
        {
            // Each "&" is removed from the menu texts because they mark menu mnemonics.
            case ImageKind.Copy: return McMsg.MNU_FILE_COPY.Replace( "&", string.Empty );
            case ImageKind.Move: return McMsg.MNU_FILE_MOVE.Replace( "&", string.Empty );
            case ImageKind.Delete:
            case ImageKind.RemoteDelete: return McMsg.MNU_FILE_DELETE.Replace( "&", string.Empty );
            case ImageKind.Attributes: return McMsg.MNU_FILE_WIPEOUT.Replace( "&", string.Empty );
            case ImageKind.Extract: return McMsg.LBL_MERGE;
            case ImageKind.Unpack: return McMsg.LBL_UNPACK;
            case ImageKind.Asn1: return McMsg.MNU_FILE_ISOCREATE.Replace( "&", string.Empty );
            case ImageKind.Upload: return McMsg.LBL_UPLOADING;
            case ImageKind.RemoteMove: return McMsg.LBL_MOVEF;
            case ImageKind.Download: return McMsg.LBL_DOWNL;
        }
        return McMsg.LBL_FILEOPERATIONS;
    }

    void OperationForm_Shown( object sender, EventArgs e )
    {
        if ( kind == ImageKind.Copy && PieceSize > 0 )
        {
            Text = McMsg.MNU_FILE_SPLIT.Replace( "&", string.Empty );
        }
        else if ( IsArchiveKind( kind ) )
        {
            // An existing file at SourcePath means extraction from it; anything else means packing
            // into TargetPath.
            Text = File.Exists( SourcePath ) ? McMsg.LBL_COPYARCH : McMsg.MNU_FILE_COMPRESS.Replace( "&", string.Empty );
        }
        conflicts = new ConflictPrompt( false );
        // True for several items, for Unpack, or for one item that is not an existing local file.
        // With zero items the first test is already true, so items[0] is never read.
        multiple = items.Count != 1 || kind == ImageKind.Unpack || !File.Exists( GetFullPath( items[0] ) );
        buffer = new byte[81920];
        // Items and properties must be set before the form is shown, because the worker reads them
        // from here on.
        worker = new Thread( Work );
        worker.IsBackground = true;
        worker.Start();
    }

    void btnCancel_Click( object sender, EventArgs e )
    {
        cancelled = true;
        btnCancel.Enabled = false;
    }

    void OperationForm_FormClosing( object sender, FormClosingEventArgs e )
    {
        // Closing while the worker runs only requests cancellation; the worker then ends, and
        // Finish closes the form with finished set.
        if ( worker != null && !finished )
        {
            cancelled = true;
            e.Cancel = true;
        }
    }

    private static bool IsArchiveKind( ImageKind kind )
    {
        // These seven kinds go through the default branch of Work: extraction or packing.
        return kind == ImageKind.Zip || kind == ImageKind.Tar || kind == ImageKind.GZip || kind == ImageKind.BZip2
            || kind == ImageKind.SevenZip || kind == ImageKind.Rar || kind == ImageKind.Xz;
    }

    #region Worker

    /// <summary>
    /// Runs the task; an error is reported and ends it. Then Finish runs on the form's thread.
    /// </summary>
    private void Work()
    {
        // Remains false after a cancellation or an error, so Finish reports Cancel.
        bool done = false;
        try
        {
            switch ( kind )
            {
                case ImageKind.Copy:
                    if ( PieceSize > 0 )
                    {
                        Split();
                    }
                    else
                    {
                        CopyItems( false );
                    }
                    break;
                case ImageKind.Move:
                    CopyItems( true );
                    break;
                case ImageKind.Delete:
                case ImageKind.Attributes:
                    for ( int i = 0; i < items.Count; i++ )
                    {
                        NextItem( i );
                        DeletePath( GetFullPath( items[i] ), kind == ImageKind.Attributes );
                    }
                    break;
                case ImageKind.Extract:
                    Merge();
                    break;
                case ImageKind.Unpack:
                    wholeArchive = true;
                    for ( int i = 0; i < items.Count; i++ )
                    {
                        NextItem( i );
                        string archive = GetFullPath( items[i] );
                        Extract( archive, GetArchiveKind( archive ) );
                        if ( DeleteSource && !cancelled )
                        {
                            File.Delete( archive );
                        }
                    }
                    break;
                case ImageKind.Asn1:
                    BuildImage();
                    break;
                case ImageKind.Upload:
                case ImageKind.RemoteMove:
                    Upload( kind == ImageKind.RemoteMove );
                    break;
                case ImageKind.Download:
                    Download();
                    break;
                case ImageKind.RemoteDelete:
                    RemoteDelete();
                    break;
                default:
                    if ( IsArchiveKind( kind ) )
                    {
                        if ( File.Exists( SourcePath ) )
                        {
                            NextItem( 0 );
                            Extract( SourcePath, kind );
                        }
                        else
                        {
                            Pack();
                        }
                    }
                    break;
            }
            // A Cancel pressed after the last check still counts as not done.
            done = !cancelled;
        }
        catch ( OperationCanceledException )
        {
        }
        catch ( Exception ex )
        {
            // Errors raised after Cancel are not shown. Invoke waits until the message box is
            // closed, so Finish comes after it.
            if ( !cancelled )
            {
                Invoke( (MethodInvoker) delegate { ExMsgBox.Show( ex ); } );
            }
        }
        // Finish touches the form, so it is posted to the form's thread.
        BeginInvoke( (MethodInvoker) delegate { Finish( done ); } );
    }

    private void Finish( bool done )
    {
        finished = true;
        if ( Modal )
        {
            // Setting DialogResult closes a modal form; a modeless one is closed explicitly.
            DialogResult = done ? DialogResult.OK : DialogResult.Cancel;
        }
        else
        {
            Close();
        }
        if ( callback != null )
        {
            callback( false );
        }
    }

    private string GetFullPath( string item )
    {
        // Path.Combine returns a rooted item unchanged, so items may be names or full paths.
        return Path.Combine( SourcePath ?? string.Empty, item );
    }

    private void CheckCancel()
    {
        if ( cancelled )
        {
            throw new OperationCanceledException();
        }
    }

    /// <summary>Shows the count of the top-level items done.</summary>
    private void NextItem( int index )
    {
        CheckCancel();
        BeginInvoke( (MethodInvoker) delegate
        {
            // Shows the share of items finished before this one: 4 items at index 2 give 50%. Max
            // keeps zero items from dividing by zero.
            totalProgressBar.Value = index * 100 / Math.Max( items.Count, 1 );
            countLabel.Text = ( index + 1 ).ToString() + " " + McMsg.LBL_FROM + " " + items.Count.ToString();
        } );
    }

    /// <summary>Shows the file being handled and starts its progress (total &lt;= 0: unknown size).</summary>
    private void BeginFile( string from, string to, long total )
    {
        CheckCancel();
        fileDone = 0;
        fileTotal = total;
        filePercent = 0;
        BeginInvoke( (MethodInvoker) delegate
        {
            fromLabel.Text = from;
            toLabel.Text = to;
            fileProgressBar.Value = 0;
        } );
    }

    private void Advance( long count )
    {
        fileDone += count;
        // fileTotal 200 with 50 bytes done gives 25; a total of zero or less keeps the bar at 0. A
        // message is posted only when the percentage changes.
        int percent = fileTotal > 0 ? (int) Math.Min( 100, fileDone * 100 / fileTotal ) : 0;
        if ( percent != filePercent )
        {
            filePercent = percent;
            BeginInvoke( (MethodInvoker) delegate { fileProgressBar.Value = percent; } );
        }
    }

    /// <summary>Copies count bytes (all when count &lt; 0) from input to output.</summary>
    private void CopyData( Stream input, Stream output, long count )
    {
        int read;
        // Each read asks for the smaller of count and the buffer, so count 100000 reads 81920 and
        // then 18080 bytes. A negative count reads to the end of the stream.
        while ( count != 0 && ( read = input.Read( buffer, 0, count < 0 || count > buffer.Length ? buffer.Length : (int) count ) ) > 0 )
        {
            CheckCancel();
            output.Write( buffer, 0, read );
            if ( count > 0 )
            {
                count -= read;
            }
            Advance( read );
        }
    }

    /// <summary>Writes a new file through write; a file left half-written by an error or Cancel is deleted.</summary>
    private void WriteFile( string target, Action<Stream> write )
    {
        try
        {
            // FileMode.Create truncates an existing file. The catch deletes the partial file,
            // including after a cancellation thrown inside write, and then rethrows.
            using ( FileStream output = new FileStream( target, FileMode.Create, FileAccess.Write ) )
            {
                write( output );
            }
        }
        catch
        {
            if ( File.Exists( target ) )
            {
                File.Delete( target );
            }
            throw;
        }
    }

    #endregion

    #region Conflicts

    /// <summary>
    /// Asks what to do with an existing target (one ConflictPrompt for the task, so an answer for all holds).
    /// False: skip this source. Rename changes target. Cancel ends the task.
    /// </summary>
    private bool Resolve( string source, DateTime sourceTime, ref string target, DateTime targetTime, Predicate<string> exists )
    {
        FileConflictDialog.ConflictChoice choice = FileConflictDialog.ConflictChoice.Cancel;
        // A ref parameter cannot be used inside an anonymous method, so the prompt receives this
        // copy.
        string shown = target;
        // Invoke blocks the worker until the user answers on the form's thread.
        Invoke( (MethodInvoker) delegate { choice = conflicts.Ask( this, source, shown, multiple ); } );
        switch ( choice )
        {
            case FileConflictDialog.ConflictChoice.Skip:
            case FileConflictDialog.ConflictChoice.SkipAll:
                return false;
            case FileConflictDialog.ConflictChoice.OverwriteOlder:
                // The source replaces the target only when it is newer.
                return sourceTime > targetTime;
            case FileConflictDialog.ConflictChoice.Rename:
                // Splits at the last '/' or '\', so local and remote paths both work: "C:\a\b.txt"
                // gives folder "C:\a\" and name "b.txt".
                int cut = target.LastIndexOfAny( new char[] { '/', '\\' } ) + 1;
                string folder = target.Substring( 0, cut );
                string name = target.Substring( cut );
                Invoke( (MethodInvoker) delegate { name = AskNewName( name, folder, exists ); } );
                if ( string.IsNullOrEmpty( name ) )
                {
                    return false;
                }
                target = folder + name;
                return true;
            case FileConflictDialog.ConflictChoice.Cancel:
                throw new OperationCanceledException();
        }
        // The remaining overwrite choices proceed with the same target.
        return true;
    }

    private string AskNewName( string name, string folder, Predicate<string> exists )
    {
        // Asks again while the new name already exists. An empty name is returned as is, and
        // Resolve treats it as skip, as it does a cancelled dialog.
        while ( true )
        {
            using ( OptionPickerDialog dialog = new OptionPickerDialog() )
            {
                dialog.Text = McMsg.LBL_RENFILE;
                dialog.PromptLabel.Text = McMsg.LBL_DIFNAME;
                dialog.SelectionCombo.Text = name;
                if ( dialog.ShowDialog( this ) != DialogResult.OK )
                {
                    return null;
                }
                name = dialog.SelectionCombo.Text.Trim();
                if ( name.Length == 0 || !exists( folder + name ) )
                {
                    return name;
                }
                MessageBox.Show( this, McMsg.LBL_DIFNAMETOO, McMsg.LBL_RENFILE, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }
    }

    /// <summary>Resolves an existing local target file; on overwrite the old file is deleted.</summary>
    private bool ResolveLocal( string source, DateTime sourceTime, ref string target )
    {
        if ( !File.Exists( target ) )
        {
            return true;
        }
        if ( !Resolve( source, sourceTime, ref target, File.GetLastWriteTime( target ), File.Exists ) )
        {
            return false;
        }
        // A renamed target may not exist. On overwrite, the read-only attribute is cleared so the
        // delete succeeds.
        if ( File.Exists( target ) )
        {
            File.SetAttributes( target, FileAttributes.Normal );
            File.Delete( target );
        }
        return true;
    }

    private string AskPassword()
    {
        string answer = null;
        Invoke( (MethodInvoker) delegate
        {
            using ( PasswordDialog dialog = new PasswordDialog( PasswordDialog.FormMode.UNPACKLOCATION ) )
            {
                if ( dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    answer = dialog.passwordTextBox.Text;
                }
            }
        } );
        if ( answer == null )
        {
            throw new OperationCanceledException();
        }
        Password = answer;
        return answer;
    }

    #endregion

    #region Local files

    /// <summary>
    /// Copies or moves the items into TargetPath; one item whose target is no folder (and does not end with a
    /// separator) is copied or moved under that name.
    /// </summary>
    private void CopyItems( bool move )
    {
        string target = TargetPath;
        // One item copied to a path that is not an existing folder and has no trailing separator
        // takes that path as its name: "D:\copy.txt" renames, "D:\out\" copies into the folder.
        bool asName = items.Count == 1 && !Directory.Exists( target ) && !target.EndsWith( Path.DirectorySeparatorChar.ToString() ) && !target.EndsWith( Path.AltDirectorySeparatorChar.ToString() );
        for ( int i = 0; i < items.Count; i++ )
        {
            NextItem( i );
            string source = FileUtils.TrimTrailingSlash( GetFullPath( items[i] ) );
            CopyPath( source, asName ? target : Path.Combine( target, Path.GetFileName( source ) ), move );
        }
    }

    private void CopyPath( string source, string target, bool move )
    {
        string sourceFull = Path.GetFullPath( source );
        string targetFull = Path.GetFullPath( target );
        // Refuses a target equal to the source, compared without regard to case, and a target
        // nested inside the source folder, which would copy forever.
        if ( string.Equals( sourceFull, targetFull, StringComparison.OrdinalIgnoreCase ) || targetFull.StartsWith( FileUtils.AddTrailingSlash( sourceFull ), StringComparison.OrdinalIgnoreCase ) )
        {
            throw new IOException( source + ": the target is the source or inside it (" + target + ")" );
        }
        if ( Directory.Exists( source ) )
        {
            if ( move && !Directory.Exists( target ) )
            {
                // Moving a folder to a new place tries a single rename first. If that throws
                // IOException, for example across volumes, it falls back to copying and deleting
                // entry by entry.
                try
                {
                    BeginFile( source, target, 0 );
                    Directory.Move( source, target );
                    return;
                }
                catch ( IOException )
                {
                }
            }
            Directory.CreateDirectory( target );
            foreach ( string entry in Directory.GetFileSystemEntries( source ) )
            {
                CopyPath( entry, Path.Combine( target, Path.GetFileName( entry ) ), move );
            }
            // The source folder is removed only when every entry left it; skipped conflicts keep
            // it.
            if ( move && Directory.GetFileSystemEntries( source ).Length == 0 )
            {
                Directory.Delete( source );
            }
            return;
        }
        FileInfo info = new FileInfo( source );
        BeginFile( source, target, info.Length );
        // BeginFile comes first, so the labels show the file while the conflict prompt is open.
        if ( !ResolveLocal( source, info.LastWriteTime, ref target ) )
        {
            return;
        }
        if ( move )
        {
            File.Move( source, target );
            return;
        }
        using ( FileStream input = new FileStream( source, FileMode.Open, FileAccess.Read, FileShare.Read ) )
        {
            WriteFile( target, delegate( Stream output ) { CopyData( input, output, -1 ); } );
        }
        // Runs after the output is closed, so the copy keeps the source's time and attributes.
        File.SetLastWriteTime( target, info.LastWriteTime );
        File.SetAttributes( target, info.Attributes );
    }

    /// <summary>Deletes a file or a folder with its contents; wipe first overwrites each file with random data.</summary>
    private void DeletePath( string path, bool wipe )
    {
        path = FileUtils.TrimTrailingSlash( path );
        if ( Directory.Exists( path ) )
        {
            // A reparse-point folder's contents are not walked, so only the link itself is
            // removed.
            if ( ( File.GetAttributes( path ) & FileAttributes.ReparsePoint ) == 0 )
            {
                foreach ( string entry in Directory.GetFileSystemEntries( path ) )
                {
                    DeletePath( entry, wipe );
                }
            }
            BeginFile( path, string.Empty, 0 );
            File.SetAttributes( path, FileAttributes.Normal );
            Directory.Delete( path );
            return;
        }
        BeginFile( path, string.Empty, 0 );
        File.SetAttributes( path, FileAttributes.Normal );
        if ( wipe )
        {
            using ( FileStream file = new FileStream( path, FileMode.Open, FileAccess.Write ) )
            using ( RandomNumberGenerator random = RandomNumberGenerator.Create() )
            {
                long left = file.Length;
                // BeginFile was given 0, so the wipe sets the real total here for the progress
                // bar.
                fileTotal = left;
                while ( left > 0 )
                {
                    CheckCancel();
                    int count = (int) Math.Min( buffer.Length, left );
                    random.GetBytes( buffer );
                    file.Write( buffer, 0, count );
                    left -= count;
                    Advance( count );
                }
                // Flushes to disk before the file is deleted.
                file.Flush( true );
            }
        }
        File.Delete( path );
    }

    /// <summary>
    /// Splits each file into TargetPath as NAME.001, NAME.002... of PieceSize KB each (NAME: the file name without
    /// its extension), and writes NAME.crc with the original name, size and CRC-32 for Merge.
    /// </summary>
    private void Split()
    {
        // PieceSize 1440 gives 1474560 bytes per piece; a fractional KB is truncated by the cast.
        long pieceSize = (long) PieceSize * 1024;
        for ( int i = 0; i < items.Count; i++ )
        {
            NextItem( i );
            string source = GetFullPath( items[i] );
            if ( !File.Exists( source ) )
            {
                continue;
            }
            FileInfo info = new FileInfo( source );
            string first = Path.Combine( TargetPath, Path.GetFileNameWithoutExtension( source ) + ".001" );
            BeginFile( source, first, info.Length );
            // A rename of the first piece changes the stem used for all pieces and the .crc file.
            if ( File.Exists( first ) && !Resolve( source, info.LastWriteTime, ref first, File.GetLastWriteTime( first ), File.Exists ) )
            {
                continue;
            }
            string stem = Path.Combine( Path.GetDirectoryName( first ), Path.GetFileNameWithoutExtension( first ) );
            using ( FileStream input = new FileStream( source, FileMode.Open, FileAccess.Read, FileShare.Read ) )
            {
                int part = 1;
                // The loop writes at least one piece, so an empty file yields an empty .001.
                do
                {
                    string piece = stem + "." + part.ToString( "000" );
                    WriteFile( piece, delegate( Stream output ) { CopyData( input, output, pieceSize ); } );
                    part++;
                }
                while ( input.Position < input.Length );
                // Pieces with higher numbers left from an earlier split are deleted, so Merge
                // stops at the last piece written: an old 5-piece split followed by a new 3-piece
                // one loses .004 and .005.
                for ( ; File.Exists( stem + "." + part.ToString( "000" ) ); part++ )
                {
                    File.Delete( stem + "." + part.ToString( "000" ) );
                }
            }
            File.WriteAllText( stem + ".crc", "filename=" + info.Name + "\r\nsize=" + info.Length.ToString() + "\r\ncrc32=" + FileUtils.ComputeCrc32( source ) + "\r\n" );
        }
    }

    /// <summary>
    /// Joins the pieces NAME.001, NAME.002... of each item (a piece or NAME.crc) into TargetPath under the name
    /// that NAME.crc gives without its folders (else NAME), and checks the CRC-32 that NAME.crc gives.
    /// </summary>
    private void Merge()
    {
        for ( int i = 0; i < items.Count; i++ )
        {
            NextItem( i );
            string item = GetFullPath( items[i] );
            // "C:\x\data.003" or "C:\x\data.crc" both give the stem "C:\x\data".
            string stem = Path.Combine( Path.GetDirectoryName( item ), Path.GetFileNameWithoutExtension( item ) );
            string name = Path.GetFileName( stem );
            string crc = null;
            if ( File.Exists( stem + ".crc" ) )
            {
                foreach ( string line in File.ReadAllLines( stem + ".crc" ) )
                {
                    if ( line.StartsWith( "filename=" ) )
                    {
                        // Substring skips "filename=" (9 characters); any folders in the stored
                        // name are dropped.
                        name = Path.GetFileName( line.Substring( 9 ).Trim() );
                    }
                    else if ( line.StartsWith( "crc32=" ) )
                    {
                        crc = line.Substring( 6 ).Trim();
                    }
                }
            }
            List<string> pieces = new List<string>();
            long total = 0;
            // Pieces are counted from .001 up to the first missing number.
            for ( int part = 1; File.Exists( stem + "." + part.ToString( "000" ) ); part++ )
            {
                pieces.Add( stem + "." + part.ToString( "000" ) );
                total += new FileInfo( pieces[pieces.Count - 1] ).Length;
            }
            if ( pieces.Count == 0 )
            {
                throw new FileNotFoundException( McMsg.MSG_FILENOTFOUND + ": " + stem + ".001" );
            }
            string target = Path.Combine( TargetPath, name );
            BeginFile( item, target, total );
            if ( !ResolveLocal( pieces[0], File.GetLastWriteTime( pieces[0] ), ref target ) )
            {
                continue;
            }
            WriteFile( target, delegate( Stream output )
            {
                foreach ( string piece in pieces )
                {
                    using ( FileStream input = new FileStream( piece, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                    {
                        CopyData( input, output, -1 );
                    }
                }
            } );
            // The checksum comparison ignores case; a mismatch ends the task with an IOException.
            if ( crc != null && !string.Equals( FileUtils.ComputeCrc32( target ), crc, StringComparison.OrdinalIgnoreCase ) )
            {
                throw new IOException( target + ": " + McMsg.LBL_CRCNEQ );
            }
        }
    }

    /// <summary>Builds the ISO 9660 (with Joliet names) image TargetPath of the items, with VolumeName.</summary>
    private void BuildImage()
    {
        string target = TargetPath;
        BeginFile( SourcePath, target, 0 );
        // Passing DateTime.Now as the source time lets "overwrite older" replace an existing
        // image.
        if ( !ResolveLocal( SourcePath, DateTime.Now, ref target ) )
        {
            return;
        }
        CDBuilder builder = new CDBuilder();
        builder.UseJoliet = true;
        builder.VolumeIdentifier = VolumeName;
        for ( int i = 0; i < items.Count; i++ )
        {
            NextItem( i );
            string path = FileUtils.TrimTrailingSlash( GetFullPath( items[i] ) );
            AddToImage( builder, path, Path.GetFileName( path ) );
        }
        // The builder reports no progress, so the bar switches to marquee and the labels are reset
        // while the image is written.
        BeginInvoke( (MethodInvoker) delegate { fileProgressBar.Style = ProgressBarStyle.Marquee; } );
        BeginFile( SourcePath, target, 0 );
        builder.Build( target );
    }

    private void AddToImage( CDBuilder builder, string path, string name )
    {
        CheckCancel();
        if ( Directory.Exists( path ) )
        {
            builder.AddDirectory( name );
            foreach ( string entry in Directory.GetFileSystemEntries( path ) )
            {
                // Paths inside the image use '\' between levels.
                AddToImage( builder, entry, name + "\\" + Path.GetFileName( entry ) );
            }
        }
        else
        {
            builder.AddFile( name, path );
        }
    }

    #endregion

    #region Archives

    /// <summary>
    /// Packs the items (relative to SourcePath) into TargetPath: Zip (with Password when set) and Tar take files
    /// and folders; GZip and BZip2 compress one file, several files each into FILE.gz / FILE.bz2 beside TargetPath.
    /// </summary>
    private void Pack()
    {
        if ( kind == ImageKind.GZip || kind == ImageKind.BZip2 )
        {
            for ( int i = 0; i < items.Count; i++ )
            {
                NextItem( i );
                string source = GetFullPath( items[i] );
                // Several files go beside TargetPath, each under its own name: with TargetPath
                // "D:\out\a.gz", items x.txt and y.txt become "D:\out\x.txt.gz" and
                // "D:\out\y.txt.gz".
                string target = items.Count == 1 ? TargetPath : Path.Combine( Path.GetDirectoryName( TargetPath ), Path.GetFileName( source ) + ( kind == ImageKind.GZip ? ".gz" : ".bz2" ) );
                FileInfo info = new FileInfo( source );
                BeginFile( source, target, info.Length );
                if ( !ResolveLocal( source, info.LastWriteTime, ref target ) )
                {
                    continue;
                }
                using ( FileStream input = new FileStream( source, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                {
                    WriteFile( target, delegate( Stream output )
                    {
                        Stream packed = kind == ImageKind.GZip ? (Stream) new GZipOutputStream( output ) : new BZip2OutputStream( output );
                        // Disposing the compressing stream finishes its data before WriteFile
                        // closes the file.
                        using ( packed )
                        {
                            CopyData( input, packed, -1 );
                        }
                    } );
                }
            }
            return;
        }
        string archive = TargetPath;
        BeginFile( SourcePath, archive, 0 );
        if ( !ResolveLocal( SourcePath, DateTime.Now, ref archive ) )
        {
            return;
        }
        WriteFile( archive, delegate( Stream output )
        {
            if ( kind == ImageKind.Tar )
            {
                using ( TarOutputStream tar = new TarOutputStream( output, Encoding.UTF8 ) )
                {
                    for ( int i = 0; i < items.Count; i++ )
                    {
                        NextItem( i );
                        // Entry names are the item's last path part, so each item sits at the top
                        // of the archive.
                        AddToTar( tar, FileUtils.TrimTrailingSlash( GetFullPath( items[i] ) ), Path.GetFileName( FileUtils.TrimTrailingSlash( items[i] ) ) );
                    }
                }
            }
            else
            {
                using ( ZipOutputStream zip = new ZipOutputStream( output ) )
                {
                    if ( !string.IsNullOrEmpty( Password ) )
                    {
                        zip.Password = Password;
                    }
                    for ( int i = 0; i < items.Count; i++ )
                    {
                        NextItem( i );
                        AddToZip( zip, FileUtils.TrimTrailingSlash( GetFullPath( items[i] ) ), Path.GetFileName( FileUtils.TrimTrailingSlash( items[i] ) ) );
                    }
                }
            }
        } );
    }

    private void AddToZip( ZipOutputStream zip, string path, string name )
    {
        if ( Directory.Exists( path ) )
        {
            // A folder is stored as an empty entry whose name ends with '/'; its contents follow
            // under that prefix.
            ZipEntry folder = new ZipEntry( name + "/" );
            folder.DateTime = Directory.GetLastWriteTime( path );
            zip.PutNextEntry( folder );
            zip.CloseEntry();
            foreach ( string entry in Directory.GetFileSystemEntries( path ) )
            {
                AddToZip( zip, entry, name + "/" + Path.GetFileName( entry ) );
            }
            return;
        }
        FileInfo info = new FileInfo( path );
        BeginFile( path, name, info.Length );
        ZipEntry file = new ZipEntry( name );
        file.DateTime = info.LastWriteTime;
        // The entry size is set before data is written.
        file.Size = info.Length;
        zip.PutNextEntry( file );
        using ( FileStream input = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.Read ) )
        {
            CopyData( input, zip, -1 );
        }
        zip.CloseEntry();
    }

    private void AddToTar( TarOutputStream tar, string path, string name )
    {
        bool folder = Directory.Exists( path );
        TarEntry entry = TarEntry.CreateEntryFromFile( path );
        entry.Name = folder ? name + "/" : name;
        entry.TarHeader.Mode = folder ? 493 : 420;
        // Folders report no size; files report the size the tar entry read from disk.
        BeginFile( path, name, folder ? 0 : entry.Size );
        tar.PutNextEntry( entry );
        if ( folder )
        {
            // A folder entry carries no data and is closed before its children are added.
            tar.CloseEntry();
            foreach ( string child in Directory.GetFileSystemEntries( path ) )
            {
                AddToTar( tar, child, name + "/" + Path.GetFileName( child ) );
            }
            return;
        }
        using ( FileStream input = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.Read ) )
        {
            CopyData( input, tar, -1 );
        }
        tar.CloseEntry();
    }

    /// <summary>The kind of archive a file is, by its extension (Unpack); a .tar.gz / .tar.bz2 is a Tar.</summary>
    private static ImageKind GetArchiveKind( string archive )
    {
        // "a.tar.gz" gives Tar, "a.gz" gives GZip, "a.zip" gives Zip, "a.7z" gives SevenZip; any
        // other extension is tried as Tar.
        string extension = Path.GetExtension( archive ).ToLower();
        if ( extension == ".gz" || extension == ".bz2" )
        {
            if ( Path.GetExtension( Path.GetFileNameWithoutExtension( archive ) ).ToLower() == ".tar" )
            {
                return ImageKind.Tar;
            }
            return extension == ".gz" ? ImageKind.GZip : ImageKind.BZip2;
        }
        if ( extension == ".zip" )
        {
            return ImageKind.Zip;
        }
        if ( extension == ".7z" || extension == ".rar" || extension == ".xz" )
        {
            return ImageKind.SevenZip;
        }
        return ImageKind.Tar;
    }

    /// <summary>
    /// Extracts from an archive file into TargetPath: every entry (Unpack), else the entries named by the items
    /// and those below them. Zip and RPM are known by their first bytes; a Tar may be compressed (gzip, bzip2,
    /// compress); GZip and BZip2 hold one file; 7z, rar and xz go through SevenZipExtractor.
    /// </summary>
    private void Extract( string archive, ImageKind format )
    {
        // File contents outrank the extension for zip and the four-byte signature checked next. A
        // file shorter than four bytes leaves zeros in the remaining bytes of head.
        byte[] head = new byte[4];
        using ( FileStream file = File.OpenRead( archive ) )
        {
            file.Read( head, 0, head.Length );
        }
        if ( head[0] == 'P' && head[1] == 'K' )
        {
            ExtractZip( archive );
        }
        else if ( head[0] == 0xED && head[1] == 0xAB && head[2] == 0xEE && head[3] == 0xDB )
        {
            ExtractRpm( archive );
        }
        else if ( format == ImageKind.GZip || format == ImageKind.BZip2 )
        {
            // a .tgz holds NAME.tar, as the archive pane lists it
            string name = MapEntry( Path.GetExtension( archive ).ToLower() == ".tgz" ? Path.ChangeExtension( Path.GetFileName( archive ), ".tar" ) : Path.GetFileNameWithoutExtension( archive ) );
            // A null name means the selected items do not include the single entry.
            if ( name != null )
            {
                using ( FileStream file = File.OpenRead( archive ) )
                using ( Stream input = format == ImageKind.GZip ? (Stream) new GZipInputStream( file ) : new BZip2InputStream( file ) )
                {
                    WriteEntry( name, File.GetLastWriteTime( archive ), 0, delegate( Stream output ) { CopyData( input, output, -1 ); } );
                }
            }
        }
        else if ( format == ImageKind.Tar )
        {
            ExtractTar( archive, head );
        }
        else
        {
            ExtractSevenZip( archive );
        }
    }

    /// <summary>The path below TargetPath of an archive entry, or null when the task leaves the entry out.</summary>
    private string MapEntry( string name )
    {
        // Trims a leading "./" and outer slashes. With the item "docs/a", the entry
        // "./docs/a/b.txt" becomes "docs/a/b.txt" and maps to "a/b.txt"; with an item that has no
        // '/', the whole name is kept.
        name = name.Replace( '\\', '/' );
        if ( name.StartsWith( "./" ) )
        {
            name = name.Substring( 2 );
        }
        name = name.Trim( '/' );
        if ( name.Length == 0 )
        {
            return null;
        }
        if ( wholeArchive )
        {
            return name;
        }
        foreach ( string item in items )
        {
            string inner = item.Replace( '\\', '/' ).Trim( '/' );
            if ( name == inner || name.StartsWith( inner + "/" ) )
            {
                return name.Substring( inner.LastIndexOf( '/' ) + 1 );
            }
        }
        return null;
    }

    private void CreateFolder( string relative )
    {
        Directory.CreateDirectory( GetOutputPath( relative ) );
    }

    private string GetOutputPath( string relative )
    {
        string root = Path.GetFullPath( TargetPath );
        string path = Path.GetFullPath( Path.Combine( root, relative.Replace( '/', Path.DirectorySeparatorChar ) ) );
        // An entry such as "../x" that resolves outside TargetPath raises InvalidDataException and
        // ends the task.
        if ( !path.StartsWith( FileUtils.AddTrailingSlash( root ) ) )
        {
            throw new InvalidDataException( relative + ": the entry's path leaves the target folder" );
        }
        return path;
    }

    /// <summary>Writes one archive entry (write copies its data) to TargetPath, asking first if it exists.</summary>
    private void WriteEntry( string relative, DateTime time, long size, Action<Stream> write )
    {
        string target = GetOutputPath( relative );
        // The parent folder is created before the conflict prompt, so it exists even if the entry
        // is skipped.
        Directory.CreateDirectory( Path.GetDirectoryName( target ) );
        BeginFile( relative, target, size );
        if ( !ResolveLocal( relative, time, ref target ) )
        {
            return;
        }
        WriteFile( target, write );
        // Entries dated 1980 or earlier keep the time they were written.
        if ( time.Year > 1980 )
        {
            File.SetLastWriteTime( target, time );
        }
    }

    private void ExtractZip( string archive )
    {
        using ( ZipFile zip = new ZipFile( archive ) )
        {
            if ( !string.IsNullOrEmpty( Password ) )
            {
                zip.Password = Password;
            }
            foreach ( ZipEntry entry in zip )
            {
                string relative = MapEntry( entry.Name );
                if ( relative == null )
                {
                    continue;
                }
                if ( entry.IsDirectory )
                {
                    CreateFolder( relative );
                    continue;
                }
                if ( entry.IsCrypted && string.IsNullOrEmpty( Password ) )
                {
                    // AskPassword also stores the answer in Password, so later encrypted entries
                    // do not ask again. A cancelled prompt ends the task.
                    zip.Password = AskPassword();
                }
                using ( Stream input = zip.GetInputStream( entry ) )
                {
                    WriteEntry( relative, entry.DateTime, entry.Size, delegate( Stream output ) { CopyData( input, output, -1 ); } );
                }
            }
        }
    }

    private void ExtractTar( string archive, byte[] head )
    {
        using ( FileStream file = File.OpenRead( archive ) )
        {
            Stream input = file;
            // Decompression is chosen from the first bytes: gzip, "BZh" for bzip2, or compress;
            // anything else is read as plain tar.
            if ( head[0] == 0x1F && head[1] == 0x8B )
            {
                input = new GZipInputStream( file );
            }
            else if ( head[0] == 'B' && head[1] == 'Z' && head[2] == 'h' )
            {
                input = new BZip2InputStream( file );
            }
            else if ( head[0] == 0x1F && head[1] == 0x9D )
            {
                input = new LzwInputStream( file );
            }
            using ( TarInputStream tar = new TarInputStream( input, Encoding.UTF8 ) )
            {
                TarEntry entry;
                while ( ( entry = tar.GetNextEntry() ) != null )
                {
                    string relative = MapEntry( entry.Name );
                    if ( relative == null )
                    {
                        continue;
                    }
                    if ( entry.IsDirectory )
                    {
                        CreateFolder( relative );
                        continue;
                    }
                    // The entry's data is read directly from the tar stream, which stops at the
                    // end of the entry.
                    WriteEntry( relative, entry.ModTime.ToLocalTime(), entry.Size, delegate( Stream output ) { CopyData( tar, output, -1 ); } );
                }
            }
        }
    }

    private void ExtractRpm( string archive )
    {
        ArchiveReader reader = new ArchiveReader();
        reader.Open( archive, ArchiveReader.ArchiveReaderOption.UNDEFINED );
        try
        {
            while ( reader.HasMore() )
            {
                FileEntry entry = reader.CurrentEntry();
                string relative = MapEntry( entry.Name );
                if ( relative != null )
                {
                    if ( entry.IsDirectory )
                    {
                        CreateFolder( relative );
                    }
                    else
                    {
                        WriteEntry( relative, entry.Modified, entry.Size, delegate( Stream output ) { reader.CopyCurrentEntry( output ); } );
                    }
                }
                // Advances after every entry, including those left out.
                reader.MoveNext();
            }
        }
        finally
        {
            reader.Close();
        }
    }

    private void ExtractSevenZip( string archive )
    {
        SevenZipExtractor extractor;
        // without a password, an archive with encrypted names fails to open with a CryptographicException
        try
        {
            extractor = new SevenZipExtractor( archive, Password );
        }
        catch ( Exception ex ) when ( string.IsNullOrEmpty( Password ) && ex.GetType().Name == "CryptographicException" )
        {
            extractor = new SevenZipExtractor( archive, AskPassword() );
        }
        try
        {
            // When names open without a password but an entry is encrypted, the archive is
            // reopened with the password the user enters.
            if ( string.IsNullOrEmpty( Password ) )
            {
                foreach ( ArchiveFileInfo info in extractor.ArchiveFileData )
                {
                    if ( info.Encrypted )
                    {
                        extractor.Dispose();
                        extractor = new SevenZipExtractor( archive, AskPassword() );
                        break;
                    }
                }
            }
            extractor.ExtractEntries( delegate( ArchiveFileInfo info, Action<Stream> write )
            {
                string relative = MapEntry( info.FileName );
                if ( relative == null )
                {
                    return;
                }
                if ( info.IsDirectory )
                {
                    CreateFolder( relative );
                    return;
                }
                // The library writes each entry at once, so progress jumps by the full size after
                // the write.
                WriteEntry( relative, info.LastWriteTime, (long) info.Size, delegate( Stream output )
                {
                    write( output );
                    Advance( (long) info.Size );
                } );
            } );
        }
        finally
        {
            extractor.Dispose();
        }
    }

    #endregion

    #region FTP

    private static string GetRemoteName( string path )
    {
        // "/pub/dir/" gives "dir"; "/pub/a.txt" gives "a.txt".
        return path.Substring( path.TrimEnd( '/' ).LastIndexOf( '/' ) + 1 ).TrimEnd( '/' );
    }

    /// <summary>The entry of a remote item, from the listing of its folder (null if it is not there).</summary>
    private static FtpEntry FindEntry( FtpEntry[] listing, string path )
    {
        string name = GetRemoteName( path );
        foreach ( FtpEntry entry in listing )
        {
            // Names are compared exactly, with case.
            if ( entry.GetName() == name )
            {
                return entry;
            }
        }
        return null;
    }

    /// <summary>Downloads the items (full remote paths below SourcePath) into the local folder TargetPath.</summary>
    private void Download()
    {
        // The source folder is listed once, and each item is looked up in that listing; an item
        // missing from it is treated as a file.
        FtpEntry[] listing = SourceConnection.ListDirectory( SourcePath );
        for ( int i = 0; i < items.Count; i++ )
        {
            NextItem( i );
            DownloadEntry( items[i], FindEntry( listing, items[i] ), Path.Combine( TargetPath, GetRemoteName( items[i] ) ) );
        }
    }

    private void DownloadEntry( string remote, FtpEntry entry, string local )
    {
        if ( entry != null && entry.GetKind() == FtpEntry.EntryKind.Directory )
        {
            Directory.CreateDirectory( local );
            foreach ( FtpEntry child in SourceConnection.ListDirectory( remote ) )
            {
                if ( child.GetName() != "." && child.GetName() != ".." )
                {
                    DownloadEntry( child.GetFullPath(), child, Path.Combine( local, child.GetName() ) );
                }
            }
            return;
        }
        // The total of 1 and Advance(1) make the bar go from 0 to 100 per file.
        BeginFile( remote, local, 1 );
        // A missing entry gives DateTime.MinValue, so "overwrite older" skips the file.
        if ( !ResolveLocal( remote, entry != null ? entry.GetModified() : DateTime.MinValue, ref local ) )
        {
            return;
        }
        SourceConnection.DownloadFile( remote, local );
        Advance( 1 );
    }

    /// <summary>Uploads the items (relative to the local SourcePath) into the remote folder TargetPath; move
    /// deletes each local file once uploaded, and the emptied folders.</summary>
    private void Upload( bool move )
    {
        // Conflicts are found in this listing; a folder that already exists is listed in turn for
        // its own children, and a new folder has none.
        FtpEntry[] listing = TargetConnection.ListDirectory( TargetPath );
        for ( int i = 0; i < items.Count; i++ )
        {
            NextItem( i );
            string local = FileUtils.TrimTrailingSlash( GetFullPath( items[i] ) );
            UploadEntry( local, FileUtils.AddSlash( TargetPath ) + Path.GetFileName( local ), listing, move );
        }
    }

    private void UploadEntry( string local, string remote, FtpEntry[] listing, bool move )
    {
        FtpEntry existing = FindEntry( listing, remote );
        if ( Directory.Exists( local ) )
        {
            FtpEntry[] children = new FtpEntry[0];
            if ( existing == null )
            {
                TargetConnection.CreateDirectory( remote );
            }
            else
            {
                children = TargetConnection.ListDirectory( remote );
            }
            foreach ( string entry in Directory.GetFileSystemEntries( local ) )
            {
                UploadEntry( entry, remote + "/" + Path.GetFileName( entry ), children, move );
            }
            if ( move && Directory.GetFileSystemEntries( local ).Length == 0 )
            {
                Directory.Delete( local );
            }
            return;
        }
        BeginFile( local, remote, 1 );
        // A rename is checked against the remote listing, not the local disk.
        if ( existing != null && !Resolve( local, File.GetLastWriteTime( local ), ref remote, existing.GetModified(), delegate( string path ) { return FindEntry( listing, path ) != null; } ) )
        {
            return;
        }
        TargetConnection.UploadFile( local, remote );
        Advance( 1 );
        // The local file is deleted only after its upload returned.
        if ( move )
        {
            File.SetAttributes( local, FileAttributes.Normal );
            File.Delete( local );
        }
    }

    /// <summary>Deletes the items (full remote paths below SourcePath), folders with their contents.</summary>
    private void RemoteDelete()
    {
        FtpEntry[] listing = SourceConnection.ListDirectory( SourcePath );
        for ( int i = 0; i < items.Count; i++ )
        {
            NextItem( i );
            RemoteDeleteEntry( items[i], FindEntry( listing, items[i] ) );
        }
    }

    private void RemoteDeleteEntry( string remote, FtpEntry entry )
    {
        // Contents are deleted before the folder, and the "." and ".." entries are skipped.
        BeginFile( remote, string.Empty, 0 );
        if ( entry != null && entry.GetKind() == FtpEntry.EntryKind.Directory )
        {
            foreach ( FtpEntry child in SourceConnection.ListDirectory( remote ) )
            {
                if ( child.GetName() != "." && child.GetName() != ".." )
                {
                    RemoteDeleteEntry( child.GetFullPath(), child );
                }
            }
            SourceConnection.RemoveDirectory( remote );
            return;
        }
        SourceConnection.DeleteFile( remote );
    }

    #endregion

    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the controls and wires the Shown and FormClosing handlers that start the worker and
    /// guard closing.
    /// </summary>
    private void InitializeComponent()
    {
        this.fromLabel = new System.Windows.Forms.Label();
        this.toLabel = new System.Windows.Forms.Label();
        this.fileProgressBar = new System.Windows.Forms.ProgressBar();
        this.totalProgressBar = new System.Windows.Forms.ProgressBar();
        this.countLabel = new System.Windows.Forms.Label();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // fromLabel
        // 
        this.fromLabel.AutoEllipsis = true;
        this.fromLabel.Location = new System.Drawing.Point(12, 9);
        this.fromLabel.Name = "fromLabel";
        this.fromLabel.Size = new System.Drawing.Size(403, 17);
        this.fromLabel.TabIndex = 0;
        // 
        // toLabel
        // 
        this.toLabel.AutoEllipsis = true;
        this.toLabel.Location = new System.Drawing.Point(12, 30);
        this.toLabel.Name = "toLabel";
        this.toLabel.Size = new System.Drawing.Size(403, 17);
        this.toLabel.TabIndex = 1;
        // 
        // fileProgressBar
        // 
        this.fileProgressBar.Location = new System.Drawing.Point(15, 54);
        this.fileProgressBar.Name = "fileProgressBar";
        this.fileProgressBar.Size = new System.Drawing.Size(400, 18);
        this.fileProgressBar.TabIndex = 2;
        // 
        // totalProgressBar
        // 
        this.totalProgressBar.Location = new System.Drawing.Point(15, 80);
        this.totalProgressBar.Name = "totalProgressBar";
        this.totalProgressBar.Size = new System.Drawing.Size(400, 18);
        this.totalProgressBar.TabIndex = 3;
        // 
        // countLabel
        // 
        this.countLabel.AutoSize = true;
        this.countLabel.Location = new System.Drawing.Point(12, 113);
        this.countLabel.Name = "countLabel";
        this.countLabel.Size = new System.Drawing.Size(0, 13);
        this.countLabel.TabIndex = 4;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.Location = new System.Drawing.Point(340, 108);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 5;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // OperationForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(427, 143);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.countLabel);
        this.Controls.Add(this.totalProgressBar);
        this.Controls.Add(this.fileProgressBar);
        this.Controls.Add(this.toLabel);
        this.Controls.Add(this.fromLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OperationForm";
        this.ShowInTaskbar = false;
        this.Text = "File operations";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OperationForm_FormClosing);
        this.Shown += new System.EventHandler(this.OperationForm_Shown);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
