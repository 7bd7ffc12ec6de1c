/*
 * Implements menu and event handlers of the two-pane main window. They cover checking SFV and MD5
 * list files, watching the panes' folders for changes, copying with a code-page change, resolving
 * copy conflicts, starting copy or move jobs on worker threads, building ISO images, links and
 * shortcuts, importing marks, help, and keyboard moves between the drive boxes. Most handlers
 * first fetch the active pane with GetActiveTab(leftPaneActive) and the opposite pane with
 * GetActiveTab(!leftPaneActive), and return early when a pane is missing or not ready. Shared
 * fields link the handlers: watcher events set filesChanged, ResetWatchers copies it into
 * panesOutdated, and StartWatchers clears it and BatchMode. Most handlers report exceptions
 * through kControls.ExMsgBox.Show, while a few ignore them silently.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Reads one checksum list, recomputes the checksum of each file it names inside folder, and
    /// adds one row to target for each line it understands: the file name, then a compare or
    /// not-found message. Does nothing when listFile does not exist. Errors are shown in a message
    /// box and not rethrown, so a caller looping over several lists moves on to the next list.
    /// </summary>
    private void ReadChecksumFile(string folder, string listFile, ListView target)
    {
        try
        {
            if (File.Exists(listFile))
            {
                var line = string.Empty;
                var fname = string.Empty;
                var result = string.Empty;
                // The extension is lowered so that ".SFV" and ".sfv" choose the same parser. Any
                // extension other than .sfv or .md5 leaves fname empty on every line, so no rows
                // are added.
                var extension = Path.GetExtension(listFile).ToLower();
                using var reader = new StreamReader(listFile);
                while (!reader.EndOfStream)
                {
                    // Each line is trimmed of spaces, tabs, CR and LF at both ends. A line that is
                    // then empty, or that starts with ';', is skipped as a comment.
                    line = reader.ReadLine().Trim(new[]
                    {
                        ' ',
                        '\r',
                        '\t',
                        '\n'
                    });
                    if (line.Length > 0 && !line.StartsWith(";"))
                    {
                        // fname is reset on each line so that a line that yields no name cannot
                        // re-add the previous line's row at the check below.
                        fname = string.Empty;
                        // The line is split on single spaces, so a file name that contains spaces
                        // arrives in several parts, and the branches below join those parts back.
                        // A line with no space gives one part and adds no row.
                        var parts = line.Split(' ');
                        if (parts.Length > 1)
                        {
                            if (extension == ".sfv")
                            {
                                // In SFV files the name comes first and the checksum last. The
                                // last token is the expected CRC, and every earlier token is
                                // joined back with single spaces. For example, "my file.txt
                                // 1A2B3C4D" splits into ["my","file.txt","1A2B3C4D"], giving the
                                // name "my file.txt" and the expected value "1A2B3C4D".
                                var expected = parts[parts.Length - 1];
                                var joined = string.Empty;
                                for (int i = 0; i <= parts.Length - 2; i++)
                                    joined = joined + parts[i] + " ";
                                fname = joined.Trim();
                                if (File.Exists(Path.Combine(folder, fname)))
                                {
                                    // Both sides are lowered, so hex digits written in upper or
                                    // lower case compare equal.
                                    if (expected.ToLower() == FileUtils.ComputeCrc32(Path.Combine(folder, fname)).ToLower())
                                    {
                                        result = kControls.McMsg.LBL_CRCEQ;
                                    }
                                    else
                                    {
                                        result = kControls.McMsg.LBL_CRCNEQ;
                                    }
                                }
                                else
                                {
                                    result = kControls.McMsg.MSG_FILENOTFOUND;
                                }
                            }
                            else if (extension == ".md5")
                            {
                                // In MD5 files the digest comes first. parts[0] is the expected
                                // value, and the remaining parts are joined with spaces to form
                                // the name. For example, "d41d8cd9 *setup.exe" gives the expected
                                // value "d41d8cd9" and the joined name "*setup.exe".
                                var expected = parts[0];
                                var joined = string.Empty;
                                for (int i = 1; i <= parts.Length - 1; i++)
                                    joined = joined + " " + parts[i];
                                fname = joined.Trim();
                                // A leading '*' is the md5sum binary-mode marker. It is removed so
                                // that the name points to the real file; "*setup.exe" becomes
                                // "setup.exe".
                                if (fname.StartsWith("*"))
                                {
                                    fname = fname.Remove(0, 1);
                                }
                                if (File.Exists(Path.Combine(folder, fname)))
                                {
                                    if (expected.ToLower() == FileUtils.ComputeMd5(Path.Combine(folder, fname)).ToLower())
                                    {
                                        result = kControls.McMsg.LBL_MD5EQ;
                                    }
                                    else
                                    {
                                        result = kControls.McMsg.LBL_MD5NEQ;
                                    }
                                }
                                else
                                {
                                    result = kControls.McMsg.MSG_FILENOTFOUND;
                                }
                            }
                        }
                        // Only lines that a known format turned into a name reach this point. The
                        // row shows the result string set in this same iteration.
                        if (fname.Length > 0)
                        {
                            var item = new ListViewItem(fname);
                            item.SubItems.Add(result);
                            target.Items.Add(item);
                        }
                    }
                }
                reader.Close();
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Collects the .sfv and .md5 files from the selection of a local or network pane and shows one
    /// combined report. Other pane kinds do nothing. A selection with no list file in it shows an
    /// information box instead.
    /// </summary>
    private void VerifyChecksumsClick(object sender, EventArgs e)
    {
        try
        {
            var pane = GetActiveTab(leftPaneActive);
            if (pane is null || !pane.IsReady)
            {
                return;
            }

            if (pane.Kind == FilePane.PaneKind.Local || pane.Kind == FilePane.PaneKind.Network)
            {
                var files = GetSelectedPaths(true);
                var lists = new List<string>();
                foreach (var file in files)
                {
                    // The extension is compared in lower case, so list files named in upper case
                    // are picked up too.
                    var extension = Path.GetExtension(file).ToLower();
                    if (extension == ".sfv" || extension == ".md5")
                    {
                        lists.Add(file);
                    }
                }

                if (lists.Count == 0)
                {
                    _ = MessageBox.Show(kControls.McMsg.LBL_VERCRCFTYPE, kControls.McMsg.LBL_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Names inside the lists are resolved against the pane's current folder. Marks are
                // cleared only after the report closes, because ShowChecksumReport shows the
                // dialog modally.
                ShowChecksumReport(pane.CurrentPath, lists);
                ClearMarks(leftPaneActive);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    private void ShowChecksumReport(string folder, List<string> files)
    {
        // Fills the dialog from every list file under a wait cursor, then puts the old cursor back
        // before showing the dialog modally. ReadChecksumFile catches its own errors, so the
        // cursor is restored even when a list fails.
        var dialog = new ChecksumVerifyDialog();
        var cursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        foreach (var listFile in files)
            ReadChecksumFile(folder, listFile, dialog.FileListView);
        Cursor.Current = cursor;
        _ = dialog.ShowDialog();
    }
    /// <summary>
    /// Disposes both watchers and sets the fields to null, so the next StartWatchers call creates
    /// fresh ones. A change seen while watching becomes panesOutdated.
    /// </summary>
    private void ResetWatchers(object sender, EventArgs e)
    {
        leftWatcher?.Dispose();
        rightWatcher?.Dispose();
        leftWatcher = null;
        rightWatcher = null;
        // panesOutdated is overwritten, not combined with its old value. It ends up equal to
        // filesChanged, so it is cleared when no change was seen since the last StartWatchers.
        if (filesChanged)
            panesOutdated = true;
        else
            panesOutdated = false;
        // Clears the held right button so that a pending delayed context menu in OnPollTimerTick
        // is not shown.
        rightButtonDown = false;
    }
    /// <summary>
    /// Creates one watcher on the active pane's folder (leftWatcher) and one on the other pane's
    /// folder (rightWatcher). When the right pane is active, leftWatcher therefore watches the
    /// right pane's folder. A watcher is only created while its field is null, so repeated calls do
    /// not stack handlers. Only the active pane's folder is checked with Directory.Exists. Any
    /// exception, such as one from the second constructor, is ignored, which can leave only
    /// leftWatcher running.
    /// </summary>
    private void StartWatchers()
    {
        // Clearing filesChanged and BatchMode before anything else means changes only count from
        // this call onward, even when the method returns early.
        filesChanged = false;
        BatchMode = false;
        try
        {
            var pane = GetActiveTab(leftPaneActive);
            var other = GetActiveTab(!leftPaneActive);
            if (pane is null || other is null)
            {
                return;
            }

            if (Directory.Exists(pane.CurrentPath))
            {
                if (leftWatcher is null)
                {
                    leftWatcher = new FileSystemWatcher(pane.CurrentPath);
                    // Specify what is done when a file is changed, created, or deleted.
                    leftWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite;
                    // Every event kind goes to a handler that only sets filesChanged. Which folder
                    // or file changed is not recorded.
                    leftWatcher.Changed += OnWatchedItemChanged;
                    leftWatcher.Created += OnWatchedItemChanged;
                    leftWatcher.Deleted += OnWatchedItemChanged;
                    leftWatcher.Renamed += OnWatchedItemRenamed;
                    leftWatcher.EnableRaisingEvents = true;
                }
                if (rightWatcher is null)
                {
                    rightWatcher = new FileSystemWatcher(other.CurrentPath);
                    // Specify what is done when a file is changed, created, or deleted.
                    rightWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite;
                    rightWatcher.Changed += OnWatchedItemChanged;
                    rightWatcher.Created += OnWatchedItemChanged;
                    rightWatcher.Deleted += OnWatchedItemChanged;
                    rightWatcher.Renamed += OnWatchedItemRenamed;
                    rightWatcher.EnableRaisingEvents = true;
                }
            }
        }
        catch
        {
        }
    }
    private void ResetStateAndWatch(object sender, EventArgs e)
    {
        // Clears all stored mouse and modifier-key flags, so a button or key released outside the
        // form is not still seen as held, and then restarts watching.
        rightButtonDown = false;
        leftControlDown = false;
        rightControlDown = false;
        leftShiftDown = false;
        rightShiftDown = false;
        StartWatchers();
    }
    /// <summary>
    /// FileSystemWatcher raises this on a thread-pool thread when no SynchronizingObject is set.
    /// The handler only sets a bool, which ResetWatchers reads later.
    /// </summary>
    private void OnWatchedItemRenamed(object sender, RenamedEventArgs e)
    {
        filesChanged = true;
    }
    private void OnWatchedItemChanged(object sender, FileSystemEventArgs e)
    {
        // Same as the rename handler: any change, creation or deletion in either watched folder
        // just sets filesChanged.
        filesChanged = true;
    }
    private void OpenRegistryEditor(object sender, EventArgs e)
    {
        try
        {
            // Starts one of two configured commands depending on Environment.OSVersion.Platform.
            // Win32Windows and Win32NT each have their own constant, and any other platform starts
            // nothing.
            var os = Environment.OSVersion;
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    {
                        FileUtils.OpenFile(kControls.GlobalConstants.K_EXEC_WINXP);
                        break;
                    }

                case PlatformID.Win32NT:
                    {
                        FileUtils.OpenFile(kControls.GlobalConstants.K_EXEC_WIN7);
                        break;
                    }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// Copies the selection of a local or network pane into the other pane's folder when that pane
    /// is also local or network, using source and target code pages chosen in CopyOptionsDialog.
    /// Cancelling the dialog, or a code page of zero or less, stops before any copy.
    /// </summary>
    private void ConvertCodePage(object sender, EventArgs e)
    {
        try
        {
            var pane = GetActiveTab(leftPaneActive);
            var other = GetActiveTab(!leftPaneActive);
            if (pane is null || other is null || !pane.IsReady || !other.IsReady)
            {
                return;
            }

            // The names are relative to the active pane's folder. They are joined below to both
            // folders, so each copy keeps its name in the other pane.
            var names = CollectSelectedPaths(leftPaneActive, true, true, false);
            if (pane.Kind == FilePane.PaneKind.Local || pane.Kind == FilePane.PaneKind.Network)
            {
                if (names.Count > 0)
                {
                    if (other.Kind == FilePane.PaneKind.Local || other.Kind == FilePane.PaneKind.Network)
                    {
                        var dialog = new CopyOptionsDialog();
                        dialog.TargetBox.Text = other.CurrentPath;
                        int sourcePage, targetPage;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            sourcePage = dialog.SourceCodePage;
                            targetPage = dialog.TargetCodePage;
                        }
                        else
                        {
                            return;
                        }

                        if (sourcePage > 0 && targetPage > 0)
                        {
                            var cursor = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;
                            foreach (var name in names)
                            {
                                var src = Path.Combine(pane.CurrentPath, name);
                                var dst = Path.Combine(other.CurrentPath, name);
                                FileUtils.CopyFile(src, dst, sourcePage, targetPage);
                            }
                            // The pane is reloaded once after all files are copied, not once per
                            // file, and the previous cursor is restored after that.
                            ReloadPane(true);
                            Cursor.Current = cursor;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void OnMainFormLeave(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Asks how to handle a target that already exists and prepares the target for the chosen
    /// action. Returns false only for Cancel. Otherwise it returns true: skip tells the caller to
    /// leave this item out, append asks for appending, and target may be replaced with a new name.
    /// Before deleting, the attributes are reset to Normal because File.Delete throws on read-only
    /// files.
    /// </summary>
    private bool ResolveFileConflict(string source, ref string target, ref bool append, out bool skip, bool multiple)
    {
        var resolver = new ConflictPrompt(false);
        var choice = resolver.Ask(this, source, target, multiple);
        // Both outputs are reset before the switch, so every return path leaves them set, even for
        // a choice that no case handles.
        append = false;
        skip = false;
        switch (choice)
        {
            // The "All" choices are handled exactly like the single ones within this method.
            case FileConflictDialog.ConflictChoice.Skip:
            case FileConflictDialog.ConflictChoice.SkipAll:
                {
                    skip = true;
                    return true;
                }
            case FileConflictDialog.ConflictChoice.Overwrite:
            case FileConflictDialog.ConflictChoice.OverwriteAll:
                {
                    // If the target has disappeared since the prompt, nothing is deleted and the
                    // copy simply goes ahead.
                    if (File.Exists(target))
                    {
                        File.SetAttributes(target, FileAttributes.Normal);
                        File.Delete(target);
                    }
                    break;
                }

            case FileConflictDialog.ConflictChoice.OverwriteOlder:
                {
                    if (File.Exists(target))
                    {
                        // The target is replaced only when FileUtils.IsNewer(source, target)
                        // holds. Otherwise the item is skipped. A target that no longer exists
                        // falls through to a normal copy.
                        if (FileUtils.IsNewer(source, target))
                        {
                            File.SetAttributes(target, FileAttributes.Normal);
                            File.Delete(target);
                        }
                        else
                        {
                            skip = true;
                            return true;
                        }
                    }
                    break;
                }

            case FileConflictDialog.ConflictChoice.Cancel:
                {
                    return false;
                }

            // Keeps asking for a name until one is entered that does not exist in the target's
            // folder, or the dialog is dismissed. Dismissing skips the item.
            case FileConflictDialog.ConflictChoice.Rename:
                {
                    do
                    {
                        var dialog = new OptionPickerDialog();
                        // Centres the dialog on this form: each offset is half the size
                        // difference. For example, a form 800 wide and a dialog 400 wide give
                        // offsetX 200, so dialog.Left = Left + 200.
                        var offsetX = (Width - dialog.Width) / 2;
                        var offsetY = (Height - dialog.Height) / 2;
                        dialog.StartPosition = FormStartPosition.Manual;
                        dialog.Left = Left + offsetX;
                        dialog.Top = Top + offsetY;
                        dialog.Text = kControls.McMsg.LBL_RENFILE;
                        dialog.PromptLabel.Text = kControls.McMsg.LBL_DIFNAME + kControls.Constants.vbCrLf;
                        var folder = Path.GetDirectoryName(target);
                        var fileName = Path.GetFileName(target);

                        dialog.SelectionCombo.Text = fileName;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // Path.Combine(folder, "") returns the folder itself, and File.Exists
                            // is false for a folder, so an empty name gets past this check and is
                            // turned into a skip below.
                            if (File.Exists(Path.Combine(folder, dialog.SelectionCombo.Text)))
                            {
                                _ = MessageBox.Show(kControls.McMsg.LBL_DIFNAMETOO, kControls.McMsg.LBL_RENFILE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                target = Path.Combine(folder, dialog.SelectionCombo.Text);
                                if (dialog.SelectionCombo.Text.Length == 0)
                                {
                                    skip = true;
                                    return true;
                                }
                                else
                                {
                                    // Leaves the do-while with the new target already assigned.
                                    // The break after the loop then leaves the switch, and the
                                    // method returns true.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            skip = true;
                            return true;
                        }
                    }
                    while (true);
                    break;
                }

            case FileConflictDialog.ConflictChoice.Append:
                {
                    // Only sets the flag. The existing target is kept for the caller to append to.
                    append = true;
                    break;
                }
        }
        return true;
    }
    /// <summary>
    /// Builds a CRLF-separated source list and runs a FileOperation copy or move on a new thread,
    /// with OnTaskFinished as its callback. With BatchMode off, the job goes straight to target.
    /// With BatchMode on, an active drag (dragActive) also goes straight to target and clears the
    /// flag. Without askTarget, the move or copy menu handler is called instead. With askTarget and
    /// a drop item, the user first confirms a destination inside that item. A null files array does
    /// nothing.
    /// </summary>
    private void StartFileOperation(string[] files, string target, bool move, bool askTarget, ListViewItem dropItem)
    {
        try
        {
            if (files is not null)
            {
                if (BatchMode)
                {
                    if (dragActive)
                    {
                        dragActive = false;
                        var sources = string.Empty;
                        foreach (var file in files)
                        {
                            // Each path loses its trailing slash and is followed by vbCrLf, and
                            // one more vbCrLf is added after the loop. For two files this gives
                            // "a" CRLF "b" CRLF CRLF before the final TrimTrailingSlash.
                            sources += FileUtils.TrimTrailingSlash(file);
                            sources += kControls.Constants.vbCrLf;
                        }

                        // sources is empty only when files is an empty array, and then no job is
                        // started.
                        if (sources.Length > 0)
                        {
                            sources += kControls.Constants.vbCrLf;
                            if (move)
                            {
                                var operation = new FileOperation();
                                operation.Caption = kControls.McMsg.LBL_APP;
                                operation.Mode = AppOptions.OverwriteMode.Move;
                                operation.Target = FileUtils.TrimTrailingSlash(target);
                                operation.Sources = FileUtils.TrimTrailingSlash(sources);
                                operation.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                // The job runs on a new Thread, so the UI thread is not blocked.
                                // Such a thread is a foreground thread by default, so it keeps the
                                // process alive until the job ends.
                                var thread = new Thread(operation.Run);
                                thread.Start();
                            }
                            else
                            {
                                var operation = new FileOperation();
                                operation.Caption = kControls.McMsg.LBL_APP;
                                operation.Mode = AppOptions.OverwriteMode.Copy;
                                operation.Target = FileUtils.TrimTrailingSlash(target);
                                operation.Sources = FileUtils.TrimTrailingSlash(sources);
                                operation.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                var thread = new Thread(operation.Run);
                                thread.Start();
                            }
                        }
                    }
                    else
                    {
                        if (!askTarget)
                        {
                            // This branch passes new EventArgs to the menu handlers and does not
                            // pass the dropped files or target on to them.
                            if (move)
                                OnMoveClick(this, new EventArgs());
                            else
                                OnCopyClick(this, new EventArgs());
                        }
                        else
                        {
                            if (dropItem is not null)
                            {
                                // The item's full name is rebuilt from its text and, when the
                                // second column is not empty, the StringTable entry and that
                                // column, the same way CreateIsoImage joins names.
                                var name = dropItem.Text;
                                if (dropItem.SubItems.Count > 1 && dropItem.SubItems[1].Text.Length > 0)
                                {
                                    name = name + StringTable.Get(-2119122181) + dropItem.SubItems[1].Text;
                                }
                                var destination = Path.Combine(target, name);
                                var sources = string.Empty;
                                foreach (var file in files)
                                {
                                    sources += FileUtils.TrimTrailingSlash(file);
                                    sources += kControls.Constants.vbCrLf;
                                }

                                if (sources.Length > 0)
                                {
                                    sources += kControls.Constants.vbCrLf;
                                    // The combo holds the computed destination as its only entry.
                                    // Whatever the user leaves in it becomes the destination, so
                                    // they can change the target before the job starts.
                                    var dialog = new OptionPickerDialog(false);
                                    dialog.SelectionCombo.Items.Clear();
                                    _ = dialog.SelectionCombo.Items.Add(destination);
                                    dialog.SelectionCombo.Text = destination;
                                    if (move)
                                    {
                                        dialog.PromptLabel.Text = kControls.McMsg.LBL_MOVEFILES;
                                    }
                                    else
                                    {
                                        dialog.PromptLabel.Text = kControls.McMsg.LBL_COPYFILES;
                                    }

                                    if (dialog.ShowDialog() == DialogResult.OK)
                                    {
                                        destination = dialog.SelectionCombo.Text;
                                        if (move)
                                        {
                                            var operation = new FileOperation();
                                            operation.Caption = kControls.McMsg.LBL_APP;
                                            operation.Mode = AppOptions.OverwriteMode.Move;
                                            operation.Target = FileUtils.TrimTrailingSlash(destination);
                                            operation.Sources = FileUtils.TrimTrailingSlash(sources);
                                            operation.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                            var thread = new Thread(operation.Run);
                                            thread.Start();
                                        }
                                        else
                                        {
                                            var operation = new FileOperation();
                                            operation.Caption = kControls.McMsg.LBL_APP;
                                            operation.Mode = AppOptions.OverwriteMode.Copy;
                                            operation.Target = FileUtils.TrimTrailingSlash(destination);
                                            operation.Sources = FileUtils.TrimTrailingSlash(sources);
                                            operation.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                            var thread = new Thread(operation.Run);
                                            thread.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Outside batch mode, the form is brought to the front and the job is queued
                    // straight to target, with no prompt.
                    BringToFront();
                    var sources = string.Empty;
                    foreach (var file in files)
                    {
                        sources += FileUtils.TrimTrailingSlash(file);
                        sources += kControls.Constants.vbCrLf;
                    }
                    if (sources.Length > 0)
                    {
                        sources += kControls.Constants.vbCrLf;
                        if (move)
                        {
                            var operation = new FileOperation();
                            operation.Caption = kControls.McMsg.LBL_APP;
                            operation.Mode = AppOptions.OverwriteMode.Move;
                            operation.Target = FileUtils.TrimTrailingSlash(target);
                            operation.Sources = FileUtils.TrimTrailingSlash(sources);
                            operation.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                            var thread = new Thread(operation.Run);
                            thread.Start();
                        }
                        else
                        {
                            var operation = new FileOperation();
                            operation.Caption = kControls.McMsg.LBL_APP;
                            operation.Mode = AppOptions.OverwriteMode.Copy;
                            operation.Target = FileUtils.TrimTrailingSlash(target);
                            operation.Sources = FileUtils.TrimTrailingSlash(sources);
                            operation.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                            var thread = new Thread(operation.Run);
                            thread.Start();
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    // files dropped on a pane's list go into its folder, or into the folder item they are dropped on.
    private void OnListDragDrop(object sender, DragEventArgs e)
    {
        // The drop point is given in screen coordinates and is converted to list coordinates
        // before finding the item under it.
        var lv = (ListView)sender;
        var point = lv.PointToClient(new System.Drawing.Point(e.X, e.Y));
        var item = lv.GetItemAt(point.X, point.Y);
        // Only the up entry and folder or hidden-folder entries, recognised by their icon index,
        // count as drop targets. A drop onto a file is handled like a drop onto empty space: item
        // becomes null and askTarget is false.
        if (item is not null && item.ImageIndex != AppSettings.UpIconIndex && item.ImageIndex != AppSettings.FolderIconIndex && item.ImageIndex != AppSettings.HiddenFolderIconIndex)
        {
            item = null;
        }
        // The receiving pane is chosen by comparing the sender with the list of the left side's
        // active tab: a match means the left pane, anything else means the right.
        // DragDropEffects.Move means move, and every other effect copies. The data is cast to
        // string[], which the FileDrop format provides.
        StartFileOperation((string[])e.Data.GetData(DataFormats.FileDrop), GetActiveTab(lv == GetActiveTab(true).FileList).CurrentPath, e.Effect == DragDropEffects.Move, item is not null, item);
    }

    private void ShowDownloadDialog(object sender, EventArgs e)
    {
        try
        {
            // Opens FolderPropertiesForm without blocking, for the active pane's current folder,
            // centred on this form.
            var pane = GetActiveTab(leftPaneActive);
            if (pane is null)
            {
                return;
            }

            var dialog = new FolderPropertiesForm();
            dialog.FolderPath = pane.CurrentPath;
            FileUtils.CenterForm(this, dialog);
            dialog.Show();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    private void OnTabMenuNewTabClick(object sender, EventArgs e)
    {
        // Adds a tab on the currently active side.
        AddTab(leftPaneActive);
    }
    private void OnTabMenuCloseTabClick(object sender, EventArgs e)
    {
        // Removes the current tab on the currently active side.
        RemoveTab(leftPaneActive);
    }
    private void OnLeftTabsMouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            // Clicking the left tab strip makes the left side active first, so the focus, the menu
            // and RemoveTab below all act on the left pane.
            leftPaneActive = true;
            var pane = GetActiveTab(leftPaneActive);
            if (pane is null)
            {
                return;
            }

            _ = pane.Focus();
            // The right button opens the tab menu at the mouse pointer, and the middle button
            // closes the current tab. Exceptions are ignored.
            if (e.Button == MouseButtons.Right)
            {
                tabContextMenu.Show(Cursor.Position);
            }
            else if (e.Button == MouseButtons.Middle)
            {
                RemoveTab(leftPaneActive);
            }
        }
        catch
        {
        }
    }
    private void OnRightTabsMouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            // Mirrors the left handler: the right side becomes active before the focus, the menu
            // or closing the tab.
            leftPaneActive = false;
            var pane = GetActiveTab(leftPaneActive);
            if (pane is null)
            {
                return;
            }

            _ = pane.Focus();
            if (e.Button == MouseButtons.Right)
            {
                tabContextMenu.Show(Cursor.Position);
            }
            else if (e.Button == MouseButtons.Middle)
            {
                RemoveTab(leftPaneActive);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Builds an ISO image from the active pane's items into the other pane's folder. Nothing
    /// happens when either pane is remote or an archive, or is not ready.
    /// </summary>
    private void CreateIsoImage(object sender, EventArgs e)
    {
        try
        {
            var pane = GetActiveTab(leftPaneActive);
            var other = GetActiveTab(!leftPaneActive);
            var list = pane?.FileList;
            if (pane is null || other is null || !pane.IsReady || !other.IsReady)
            {
                return;
            }

            if (pane.Kind != FilePane.PaneKind.Remote && other.Kind != FilePane.PaneKind.Remote && pane.Kind != FilePane.PaneKind.Archive && other.Kind != FilePane.PaneKind.Archive)
            {
                // The count of marked items decides the default name: the current folder's name,
                // or the focused item's text when nothing is marked.
                var markedCount = 0;
                for (int i = 0; i <= list.Items.Count - 1; i++)
                {
                    if (FileUtils.IsMarked(list.Items[i]))
                        markedCount += 1;
                }

                // The trailing slash is trimmed so that GetFileNameWithoutExtension returns the
                // last folder. For example, "C:\Data\Photos\" becomes "Photos". A folder such as
                // "v1.2" becomes "v1", because the part after the dot is treated as an extension.
                var filename = Path.GetFileNameWithoutExtension(FileUtils.TrimTrailingSlash(pane.CurrentPath));
                if (markedCount <= 0)
                {
                    if (list.FocusedItem is not null)
                    {
                        if (list.FocusedItem.Text.Length > 0)
                        {
                            filename = list.FocusedItem.Text;
                        }
                    }
                }

                var dialog = new Asn1ExportDialog();
                // The default output is "<other pane folder>\<name>.iso", and the default volume
                // name is the same name in upper case.
                dialog.PathBox.Text = Path.Combine(other.CurrentPath, filename) + ".iso";
                dialog.NameBox.Text = filename.ToUpper();

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var task = new OperationForm(FileUtils.ImageKind.Asn1);
                    FileUtils.CenterForm(this, task);
                    task.SetCallback(new OperationForm.ItemCallback(OnTaskFinished));
                    task.TargetPath = dialog.PathBox.Text;
                    task.VolumeName = dialog.NameBox.Text;
                    task.SourcePath = pane.CurrentPath;
                    // Marked items are added first, with each name rebuilt from its text plus the
                    // second column joined with the StringTable entry.
                    for (int i = 0; i <= list.Items.Count - 1; i++)
                    {
                        if (FileUtils.IsMarked(list.Items[i]))
                        {
                            var name = list.Items[i].Text;
                            if (list.Items[i].SubItems.Count > 1 && list.Items[i].SubItems[1].Text.Length > 0)
                                name = name + StringTable.Get(-2119122181) + list.Items[i].SubItems[1].Text;
                            var path = Path.Combine(pane.CurrentPath, name);
                            task.AddItem(path);
                        }
                    }

                    // The selection is used only when no item was marked. The entry whose name
                    // equals the second StringTable key is left out of the image.
                    if (task.ItemCount() == 0)
                    {
                        foreach (ListViewItem item in list.SelectedItems)
                        {
                            var name = item.Text;
                            if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0)
                                name = name + StringTable.Get(-2119122181) + item.SubItems[1].Text;
                            if (name != StringTable.Get(-2119114443))
                            {
                                var path = Path.Combine(pane.CurrentPath, name);
                                task.AddItem(path);
                            }
                        }
                    }

                    // The operation window is shown only when at least one item was added.
                    // Otherwise the dialog input is discarded.
                    if (task.ItemCount() > 0)
                    {
                        task.Show();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void RenameVolumeLabel(object sender, EventArgs e)
    {
        try
        {
            var pane = GetActiveTab(leftPaneActive);
            if (pane is null || !pane.IsReady)
            {
                return;
            }
            // Edits the label of the drive that holds the active pane's folder. Archive and remote
            // panes are skipped.
            if (pane.Kind != FilePane.PaneKind.Archive && pane.Kind != FilePane.PaneKind.Remote)
            {
                // Path.GetPathRoot turns, for example, "D:\Music\Rock" into "D:\", which DriveInfo
                // needs.
                var drive = new DriveInfo(Path.GetPathRoot(pane.CurrentPath));
                var dialog = new OptionPickerDialog();
                dialog.PromptLabel.Text = kControls.McMsg.LBL_LABELEDIT + kControls.Constants.vbCrLf;
                dialog.SelectionCombo.Text = drive.VolumeLabel;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The DriveInfo.VolumeLabel setter throws when the label cannot be written,
                    // for example without rights. That case lands in the catch below and shows a
                    // warning instead of the usual error box.
                    drive.VolumeLabel = dialog.SelectionCombo.Text;
                    RefreshPanes();
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show(kControls.McMsg.MSG_LABELEDIT, kControls.McMsg.MSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // After a failure, the left drive box is always switched to the entry starting with
            // K_LBL_COMPUTER, whichever side was active.
            if (!string.IsNullOrEmpty(kControls.GlobalConstants.K_LBL_COMPUTER))
            {
                leftDriveBox.SelectedIndex = leftDriveBox.FindString(kControls.GlobalConstants.K_LBL_COMPUTER);
            }
        }
    }

    private void ExportSelectionTo(object sender, EventArgs e)
    {
        try
        {
            // Calls FileUtils.ExportAsn1 on each selected item, from the active pane's folder to
            // the folder chosen in the dialog, and then refreshes both panes. Remote and archive
            // panes are excluded.
            var pane = GetActiveTab(leftPaneActive);
            var other = GetActiveTab(!leftPaneActive);
            if (pane is null || other is null || !pane.IsReady || !other.IsReady)
            {
                return;
            }
            if (pane.Kind != FilePane.PaneKind.Remote && other.Kind != FilePane.PaneKind.Remote && pane.Kind != FilePane.PaneKind.Archive && other.Kind != FilePane.PaneKind.Archive)
            {
                var files = CollectSelectedPaths(leftPaneActive, true, true, false);
                if (files.Count > 0)
                {
                    var dialog = new OptionPickerDialog();
                    dialog.PromptLabel.Text = kControls.McMsg.LBL_COPYTO + kControls.Constants.vbCrLf;
                    dialog.Text = kControls.McMsg.LBL_EXPORTASN1;
                    // The text defaults to the other pane's folder with a trailing slash. The
                    // combo list offers both pane folders, without the slash.
                    dialog.SelectionCombo.Text = FileUtils.AddTrailingSlash(other.CurrentPath);
                    dialog.SelectionCombo.Items.Clear();
                    _ = dialog.SelectionCombo.Items.Add(pane.CurrentPath);
                    _ = dialog.SelectionCombo.Items.Add(other.CurrentPath);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var file in files)
                            FileUtils.ExportAsn1(file, pane.CurrentPath, dialog.SelectionCombo.Text);
                        RefreshPanes();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void OpenManagementConsole(object sender, EventArgs e)
    {
        try
        {
            // Starts the command held in K_EXEC_WIN32 and shows any failure in the error box.
            FileUtils.OpenFile(kControls.GlobalConstants.K_EXEC_WIN32);
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void OnHelpMenuClick(object sender, EventArgs e)
    {
    }
    private void OnLeftDriveTextChanged(object sender, EventArgs e)
    {
    }
    private void OnRightDriveTextChanged(object sender, EventArgs e)
    {
    }
    private void ShowLicence(object sender, EventArgs e)
    {
        try
        {
            // Shows OptionsForm modally and ignores its result.
            var licence = new OptionsForm();
            _ = licence.ShowDialog();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void CreateSymbolicLinks(object sender, EventArgs e)
    {
        try
        {
            // Creates a symbolic link for each selected folder or file of a local active pane, in
            // a folder the user chooses. The third argument is 1 for folders and 0 for files,
            // matching the Win32 directory flag. The result of the call is not checked.
            var pane = GetActiveTab(leftPaneActive);
            var other = GetActiveTab(!leftPaneActive);
            if (pane is null || other is null || !pane.IsReady || !other.IsReady)
            {
                return;
            }

            if (pane.Kind == FilePane.PaneKind.Local)
            {
                var paths = CollectSelectedPaths(leftPaneActive, false, true, true);
                if (paths.Count > 0)
                {
                    var dialog = new OptionPickerDialog();
                    dialog.Text = kControls.McMsg.LBL_FILE_LINK;
                    dialog.PromptLabel.Text = kControls.McMsg.LBL_CREATE_IN + kControls.Constants.vbCrLf;
                    dialog.SelectionCombo.Text = FileUtils.AddTrailingSlash(other.CurrentPath);
                    dialog.SelectionCombo.Items.Clear();
                    _ = dialog.SelectionCombo.Items.Add(pane.CurrentPath);
                    _ = dialog.SelectionCombo.Items.Add(other.CurrentPath);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var path in paths)
                        {
                            if (Directory.Exists(path))
                            {
                                var linkPath = FileUtils.AddTrailingSlash(dialog.SelectionCombo.Text);

                                // For a folder, its name is appended only when the chosen folder
                                // equals the other pane's folder, compared in lower case with a
                                // trailing slash. For example, source "C:\Src\App" into "D:\Links"
                                // gives "D:\Links\App\", while a typed "E:\Mirror" makes
                                // "E:\Mirror\" the link itself.
                                if (FileUtils.AddTrailingSlash(other.CurrentPath).ToLower() == FileUtils.AddTrailingSlash(dialog.SelectionCombo.Text).ToLower())
                                {
                                    linkPath += Path.GetFileName(path);
                                }

                                NativeMethods.CreateSymbolicLink(FileUtils.AddTrailingSlash(linkPath), FileUtils.AddTrailingSlash(path), 1);
                                ClearMarks(leftPaneActive);
                                panesOutdated = true;
                            }
                            else if (File.Exists(path))
                            {
                                // Files always get their own name appended. For example,
                                // "C:\a\b.txt" into "D:\L" gives "D:\L\b.txt".
                                var linkPath = FileUtils.AddTrailingSlash(dialog.SelectionCombo.Text) + Path.GetFileName(path);

                                NativeMethods.CreateSymbolicLink(linkPath, path, 0);
                                ClearMarks(leftPaneActive);
                                // Marks are cleared and panesOutdated is set after each link, so
                                // the panes are marked for reloading.
                                panesOutdated = true;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void CreateShortcuts(object sender, EventArgs e)
    {
        try
        {
            // Writes one .lnk shortcut per selected file into the chosen folder, for a local
            // active pane only. Folders in the selection fail the File.Exists check and are
            // skipped.
            var pane = GetActiveTab(leftPaneActive);
            var other = GetActiveTab(!leftPaneActive);
            if (pane is null || other is null || !pane.IsReady || !other.IsReady)
            {
                return;
            }

            if (pane.Kind == FilePane.PaneKind.Local)
            {
                var files = CollectSelectedPaths(leftPaneActive, true, true, true);
                if (files.Count > 0)
                {
                    var dialog = new OptionPickerDialog();
                    dialog.Text = kControls.McMsg.LBL_FILE_SHORTCUT;
                    dialog.PromptLabel.Text = kControls.McMsg.LBL_CREATE_IN + kControls.Constants.vbCrLf;
                    dialog.SelectionCombo.Text = FileUtils.AddTrailingSlash(other.CurrentPath);
                    dialog.SelectionCombo.Items.Clear();
                    _ = dialog.SelectionCombo.Items.Add(pane.CurrentPath);
                    _ = dialog.SelectionCombo.Items.Add(other.CurrentPath);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var file in files)
                        {
                            if (File.Exists(file))
                            {
                                // The shortcut is named after the file without its extension. For
                                // example, "C:\Tools\app.exe" into "D:\Desk\" gives
                                // "D:\Desk\app.lnk", with its working directory set to "C:\Tools".
                                var linkPath = FileUtils.AddTrailingSlash(dialog.SelectionCombo.Text) + Path.GetFileNameWithoutExtension(file) + ".lnk";
                                var shortcut = new kControls.ShellShortcut(linkPath);
                                shortcut.Path = file;
                                shortcut.WorkingDirectory = Path.GetDirectoryName(file);
                                shortcut.Save();
                                ClearMarks(leftPaneActive);
                                panesOutdated = true;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void ImportMarkedFiles(object sender, EventArgs e)
    {
        try
        {
            // Reads a list file chosen by the user and marks each matching item in the active
            // pane, then updates the selection status once at the end. Lines that name another
            // folder are ignored.
            var pane = GetActiveTab(leftPaneActive);
            if (pane is null)
            {
                return;
            }
            var openDialog = new OpenFileDialog();
            openDialog.InitialDirectory = pane.CurrentPath;
            openDialog.DefaultExt = ".lst";
            openDialog.Filter = kControls.McMsg.LBL_FILTERLST;
            openDialog.FilterIndex = 0;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                var lines = File.ReadAllLines(openDialog.FileName);
                foreach (var line in lines)
                {
                    // Path.GetDirectoryName returns an empty string for a bare name such as
                    // "a.txt" and null for a root such as "C:\". Both cases use the whole line as
                    // the name.
                    var folder = Path.GetDirectoryName(line);
                    string name = null;
                    if (folder is null)
                    {
                        name = line;
                    }
                    else if (folder.Length > 0)
                    {
                        // A line with a folder part counts only when that folder equals the pane's
                        // current folder, compared in lower case with trailing slashes trimmed.
                        if (FileUtils.TrimTrailingSlash(folder).ToLower() == FileUtils.TrimTrailingSlash(pane.CurrentPath).ToLower())
                        {
                            name = Path.GetFileName(line);
                        }
                    }
                    else
                    {
                        name = line;
                    }

                    if (name is object)
                    {
                        var extension = Path.GetExtension(name);
                        var baseName = Path.GetFileNameWithoutExtension(name);
                        var list = pane.FileList;
                        foreach (ListViewItem item in list.Items)
                        {
                            var found = false;
                            // The base name is compared case-sensitively, while the extension is
                            // compared in lower case with a '.' added to the second column. For
                            // example, "Report.PDF" matches item "Report" with column "pdf". An
                            // item with an empty second column gives "." and does not match.
                            if (item.Text == baseName)
                            {
                                if (extension.Length > 0)
                                {
                                    var itemExtension = string.Empty;
                                    if (item.SubItems.Count > 1)
                                    {
                                        itemExtension = "." + item.SubItems[1].Text.ToLower();
                                    }
                                    if (extension.ToLower() == itemExtension)
                                    {
                                        found = true;
                                    }
                                    else if (itemExtension.Length == 0)
                                    {
                                        found = true;
                                    }
                                }
                                else
                                {
                                    found = true;
                                }

                                if (found)
                                {
                                    // Marking sets the marked colour and stores K_ESCAPEDELIM_STD
                                    // in Tag. Any earlier Tag is overwritten.
                                    item.ForeColor = AppSettings.ActiveOptions.MarkedColor;
                                    item.Tag = kControls.GlobalConstants.K_ESCAPEDELIM_STD;
                                }
                            }
                        }
                    }
                }
                UpdateSelectionStatus(leftPaneActive);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    private void OnHelpRequested(object sender, EventArgs e)
    {
        try
        {
            // Errors from opening help are shown in the error box.
            ShowHelpFile();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    private void ShowHelpFile()
    {
        // Chooses the help file from the start of LanguageFile: "es" gives the Spanish file,
        // "catala" the Catalan file, and anything else English. When LanguageFile is null, the
        // Spanish file is chosen.
        var helpFile = kControls.GlobalConstants.K_HELP_EN;
        if (AppSettings.ActiveOptions.LanguageFile is not null)
        {
            if (AppSettings.ActiveOptions.LanguageFile.ToLower().StartsWith("es"))
            {
                helpFile = kControls.GlobalConstants.K_HELP_ES;
            }
            else if (AppSettings.ActiveOptions.LanguageFile.ToLower().StartsWith("catala"))
            {
                helpFile = kControls.GlobalConstants.K_HELP_CA;
            }
        }
        else
        {
            helpFile = kControls.GlobalConstants.K_HELP_ES;
        }

        // Help files are looked up in the folder of the running assembly's first module.
        var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        var helpPath = Path.Combine(dir, helpFile);
        if (File.Exists(helpPath))
        {
            Help.ShowHelp(this, helpPath);
            return;
        }
        // When the chosen file is missing, the English file is tried. If that is missing too,
        // nothing is shown.
        helpFile = kControls.GlobalConstants.K_HELP_EN;
        helpPath = Path.Combine(dir, helpFile);
        if (File.Exists(helpPath))
        {
            Help.ShowHelp(this, helpPath);
        }
    }
    private void OnLeftDriveDropDown(object sender, EventArgs e)
    {
    }
    private void OnRightDriveDropDown(object sender, EventArgs e)
    {
    }
    private void OnTabMenuOpening(object sender, CancelEventArgs e)
    {
    }
    private void OnLeftDriveDropDownClosed(object sender, EventArgs e)
    {
        // Only when the list was opened by the Alt+F key move does closing it select the drive in
        // the left pane.
        if (altKeyNavigating)
        {
            SelectDrive(true);
        }
    }
    private void OnMainFormMouseClick(object sender, MouseEventArgs e)
    {
    }
    private void OnRightDriveDropDownClosed(object sender, EventArgs e)
    {
        // Mirrors the left handler for the right pane, again only while altKeyNavigating is set.
        if (altKeyNavigating)
        {
            SelectDrive(false);
        }
    }

    private void OnLeftDriveKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            // Alt+F2 in the left box closes its list, opens and focuses the right box's list, and
            // sets altKeyNavigating so that closing that list selects the drive.
            if (e.KeyCode == Keys.F2 && e.Alt)
            {
                altKeyNavigating = true;
                leftDriveBox.DroppedDown = false;
                rightDriveBox.DroppedDown = true;
                rightDriveBox.Focus();
                return;
            }

            var pane = GetActiveTab(true);
            if (pane is null)
            {
                return;
            }

            var prefix = string.Empty;
            // The key code is turned into a char. For example, the D key has KeyValue 68 and gives
            // "D". FindString ignores case and returns the first item starting with it. The
            // OemPipe key is mapped to a backslash.
            prefix = prefix + Convert.ToChar(e.KeyValue);
            if (e.KeyValue == (int)Keys.OemPipe)
            {
                prefix = @"\";
            }

            var index = leftDriveBox.FindString(prefix);
            // On a match, altKeyNavigating is cleared and the item is selected and shown. No match
            // leaves the box unchanged, and exceptions are ignored.
            if (index >= 0)
            {
                altKeyNavigating = false;
                leftDriveBox.SelectedIndex = index;
                leftDriveBox.Text = (string)leftDriveBox.Items[index];
            }
        }
        catch
        {
        }
    }
    private void OnRightDriveKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            // Alt+F1 in the right box moves to the left box's list. It mirrors the Alt+F2 handling
            // on the left.
            if (e.KeyCode == Keys.F1 && e.Alt)
            {
                altKeyNavigating = true;
                rightDriveBox.DroppedDown = false;
                leftDriveBox.DroppedDown = true;
                leftDriveBox.Focus();
                return;
            }

            var pane = GetActiveTab(false);
            if (pane is null)
            {
                return;
            }

            var prefix = string.Empty;
            prefix = prefix + Convert.ToChar(e.KeyValue);
            if (e.KeyValue == (int)Keys.OemPipe)
            {
                prefix = @"\";
            }

            // Same prefix lookup as the left box, applied to rightDriveBox.
            var index = rightDriveBox.FindString(prefix);
            if (index >= 0)
            {
                altKeyNavigating = false;
                rightDriveBox.SelectedIndex = index;
                rightDriveBox.Text = (string)rightDriveBox.Items[index];
            }
        }
        catch
        {
        }
    }
    private void OnPollTimerTick(object sender, EventArgs e)
    {
        // idleTicks rises on every tick, whatever the options. With DelayedContextMenu on and the
        // right button still held, the menu opens once idleTicks reaches 4, for example on the
        // fourth tick after a reset to 0. The flag and the counter are then reset, and
        // contextMenuTimer is stopped.
        idleTicks = idleTicks + 1L;
        if (AppSettings.ActiveOptions.DelayedContextMenu && rightButtonDown && idleTicks >= 4L)
        {
            ShowContextMenu(Cursor.Position);
            rightButtonDown = false;
            idleTicks = 0L;
            contextMenuTimer.Stop();
        }
    }
}
