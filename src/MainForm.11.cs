using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    private void ReadChecksumFile(string folder, string listFile, ListView target)
    {
        try
        {
            if (File.Exists(listFile))
            {
                var line = string.Empty;
                var fname = string.Empty;
                var ecrc = string.Empty;
                var extn = Path.GetExtension(listFile).ToLower();
                using var sr = new StreamReader(listFile);
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine().Trim(new[]
                    {
                        ' ',
                        '\r',
                        '\t',
                        '\n'
                    });
                    if (line.Length > 0 && !line.StartsWith(";"))
                    {
                        fname = string.Empty;
                        var parts = line.Split(' ');
                        if (parts.Length > 1)
                        {
                            if (extn == ".sfv")
                            {
                                var fcrc = parts[parts.Length - 1];
                                var fn = string.Empty;
                                for (int i1 = 0, loopTo = parts.Length - 2; i1 <= loopTo; i1++)
                                    fn = fn + parts[i1] + " ";
                                fname = fn.Trim();
                                if (File.Exists(Path.Combine(folder, fname)))
                                {
                                    if (fcrc.ToLower() == FileUtils.ComputeCrc32(Path.Combine(folder, fname)).ToLower())
                                    {
                                        ecrc = kControls.McMsg.LBL_CRCEQ;
                                    }
                                    else
                                    {
                                        ecrc = kControls.McMsg.LBL_CRCNEQ;
                                    }
                                }
                                else
                                {
                                    ecrc = kControls.McMsg.MSG_FILENOTFOUND;
                                }
                            }
                            else if (extn == ".md5")
                            {
                                var fcrc = parts[0];
                                var fn = string.Empty;
                                for (int i1 = 1, loopTo1 = parts.Length - 1; i1 <= loopTo1; i1++)
                                    fn = fn + " " + parts[i1];
                                fname = fn.Trim();
                                if (fname.StartsWith("*"))
                                {
                                    fname = fname.Remove(0, 1);
                                }
                                if (File.Exists(Path.Combine(folder, fname)))
                                {
                                    if (fcrc.ToLower() == FileUtils.ComputeMd5(Path.Combine(folder, fname)).ToLower())
                                    {
                                        ecrc = kControls.McMsg.LBL_MD5EQ;
                                    }
                                    else
                                    {
                                        ecrc = kControls.McMsg.LBL_MD5NEQ;
                                    }
                                }
                                else
                                {
                                    ecrc = kControls.McMsg.MSG_FILENOTFOUND;
                                }
                            }
                        }
                        if (fname.Length > 0)
                        {
                            var lvi = new ListViewItem(fname);
                            lvi.SubItems.Add(ecrc);
                            target.Items.Add(lvi);
                        }
                    }
                }
                sr.Close();
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void VerifyChecksumsClick(object sender, EventArgs e)
    {
        try
        {
            var de = GetActiveTab(leftPaneActive);
            if (de is null || !de.IsReady)
            {
                return;
            }

            if (de.Kind == FilePane.PaneKind.Local || de.Kind == FilePane.PaneKind.Network)
            {
                var fl = GetSelectedPaths(true);
                var nl = new List<string>();
                foreach (var se in fl)
                {
                    var fe = Path.GetExtension(se).ToLower();
                    if (fe == ".sfv" || fe == ".md5")
                    {
                        nl.Add(se);
                    }
                }

                if (nl.Count == 0)
                {
                    _ = MessageBox.Show(kControls.McMsg.LBL_VERCRCFTYPE, kControls.McMsg.LBL_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                ShowChecksumReport(de.CurrentPath, nl);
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
        var da = new ChecksumVerifyDialog();
        var fa = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        foreach (var var in files)
            ReadChecksumFile(folder, var, da.FileListView);
        Cursor.Current = fa;
        _ = da.ShowDialog();
    }
    private void ResetWatchers(object sender, EventArgs e)
    {
        leftWatcher?.Dispose();
        rightWatcher?.Dispose();
        leftWatcher = null;
        rightWatcher = null;
        if (isDragging)
            driveNotFound = true;
        else
            driveNotFound = false;
        dragInProgress = false;
    }
    private void StartWatchers()
    {
        isDragging = false;
        BatchMode = false;
        try
        {
            var ba = GetActiveTab(leftPaneActive);
            var sa = GetActiveTab(!leftPaneActive);
            if (ba is null || sa is null)
            {
                return;
            }

            if (Directory.Exists(ba.CurrentPath))
            {
                if (leftWatcher is null)
                {
                    leftWatcher = new FileSystemWatcher(ba.CurrentPath);
                    // Specify what is done when a file is changed, created, or deleted.
                    {
                        ref var withBlock = ref leftWatcher;
                        withBlock.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite;
                        withBlock.Changed += OnWatchedItemChanged;
                        withBlock.Created += OnWatchedItemChanged;
                        withBlock.Deleted += OnWatchedItemChanged;
                        withBlock.Renamed += OnWatchedItemRenamed;
                        withBlock.EnableRaisingEvents = true;
                    }
                }
                if (rightWatcher is null)
                {
                    rightWatcher = new FileSystemWatcher(sa.CurrentPath);
                    // Specify what is done when a file is changed, created, or deleted.
                    {
                        ref var withBlock1 = ref rightWatcher;
                        withBlock1.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite;
                        withBlock1.Changed += OnWatchedItemChanged;
                        withBlock1.Created += OnWatchedItemChanged;
                        withBlock1.Deleted += OnWatchedItemChanged;
                        withBlock1.Renamed += OnWatchedItemRenamed;
                        withBlock1.EnableRaisingEvents = true;
                    }
                }
            }
        }
        catch
        {
        }
    }
    private void ResetStateAndWatch(object sender, EventArgs e)
    {
        dragInProgress = false;
        isRefreshPending = false;
        deletePending = false;
        copyPending = false;
        isClosing = false;
        StartWatchers();
    }
    private void OnWatchedItemRenamed(object sender, RenamedEventArgs e)
    {
        isDragging = true;
    }
    private void OnWatchedItemChanged(object sender, FileSystemEventArgs e)
    {
        isDragging = true;
    }
    private void OpenSystemTool(object sender, EventArgs e)
    {
        try
        {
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

    private void CopySelectedFiles(object sender, EventArgs e)
    {
        try
        {
            var ds = GetActiveTab(leftPaneActive);
            var ms = GetActiveTab(!leftPaneActive);
            if (ds is null || ms is null || !ds.IsReady || !ms.IsReady)
            {
                return;
            }

            var l = CollectSelectedPaths(leftPaneActive, true, true, false);
            if (ds.Kind == FilePane.PaneKind.Local || ds.Kind == FilePane.PaneKind.Network)
            {
                if (l.Count > 0)
                {
                    if (ms.Kind == FilePane.PaneKind.Local || ms.Kind == FilePane.PaneKind.Network)
                    {
                        var fs = new CopyOptionsDialog();
                        fs.TargetBox.Text = ms.CurrentPath;
                        int iSize, iCluster;
                        if (fs.ShowDialog() == DialogResult.OK)
                        {
                            iSize = fs.BlockSize;
                            iCluster = fs.BlockCount;
                        }
                        else
                        {
                            return;
                        }

                        if (iSize > 0 && iCluster > 0)
                        {
                            var mouse = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;
                            foreach (var fl in l)
                            {
                                var src = Path.Combine(ds.CurrentPath, fl);
                                var dst = Path.Combine(ms.CurrentPath, fl);
                                FileUtils.CopyFile(src, dst, iSize, iCluster);
                            }
                            ReloadPane(true);
                            Cursor.Current = mouse;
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
    private void OnToolbarIdle(object sender, EventArgs e)
    {
    }
    private bool ResolveFileConflict(string source, ref string target, ref bool append, out bool skip, bool multiple)
    {
        var resolver = new ConflictPrompt(false);
        var choice = resolver.Ask(this, source, target, multiple);
        append = false;
        skip = false;
        switch (choice)
        {
            case FileConflictDialog.ConflictChoice.Skip:
            case FileConflictDialog.ConflictChoice.SkipAll:
                {
                    skip = true;
                    return true;
                }
            case FileConflictDialog.ConflictChoice.Overwrite:
            case FileConflictDialog.ConflictChoice.OverwriteAll:
                {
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

            case FileConflictDialog.ConflictChoice.Rename:
                {
                    do
                    {
                        var fs = new OptionPickerDialog();
                        var offsetX = (Width - fs.Width) / 2;
                        var offsetY = (Height - fs.Height) / 2;
                        fs.StartPosition = FormStartPosition.Manual;
                        fs.Left = Left + offsetX;
                        fs.Top = Top + offsetY;
                        fs.Text = kControls.McMsg.LBL_RENFILE;
                        fs.PromptLabel.Text = kControls.McMsg.LBL_DIFNAME + kControls.Constants.vbCrLf;
                        var name = Path.GetDirectoryName(target);
                        var dname = Path.GetFileName(target);

                        fs.SelectionCombo.Text = dname;
                        if (fs.ShowDialog() == DialogResult.OK)
                        {
                            if (File.Exists(Path.Combine(name, fs.SelectionCombo.Text)))
                            {
                                _ = MessageBox.Show(kControls.McMsg.LBL_DIFNAMETOO, kControls.McMsg.LBL_RENFILE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                target = Path.Combine(name, fs.SelectionCombo.Text);
                                if (fs.SelectionCombo.Text.Length == 0)
                                {
                                    skip = true;
                                    return true;
                                }
                                else
                                {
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
                    append = true;
                    break;
                }
        }
        return true;
    }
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
                        var fl = string.Empty;
                        foreach (var @in in files)
                        {
                            fl += FileUtils.TrimTrailingSlash(@in);
                            fl += kControls.Constants.vbCrLf;
                        }

                        if (fl.Length > 0)
                        {
                            fl += kControls.Constants.vbCrLf;
                            if (move)
                            {
                                var dl = new FileOperation();
                                dl.Caption = kControls.McMsg.LBL_APP;
                                dl.Mode = AppOptions.OverwriteMode.Move;
                                dl.Target = FileUtils.TrimTrailingSlash(target);
                                dl.Sources = FileUtils.TrimTrailingSlash(fl);
                                dl.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                var th = new Thread(dl.Run);
                                th.Start();
                            }
                            else
                            {
                                var dl = new FileOperation();
                                dl.Caption = kControls.McMsg.LBL_APP;
                                dl.Mode = AppOptions.OverwriteMode.Copy;
                                dl.Target = FileUtils.TrimTrailingSlash(target);
                                dl.Sources = FileUtils.TrimTrailingSlash(fl);
                                dl.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                var th = new Thread(dl.Run);
                                th.Start();
                            }
                        }
                    }
                    else
                    {
                        if (!askTarget)
                        {
                            if (move)
                                OnMoveClick(this, new EventArgs());
                            else
                                OnCopyClick(this, new EventArgs());
                        }
                        else
                        {
                            if (dropItem is not null)
                            {
                                var dname = dropItem.Text;
                                if (dropItem.SubItems.Count > 1 && dropItem.SubItems[1].Text.Length > 0)
                                {
                                    dname = dname + StringTable.Get(-2119122181) + dropItem.SubItems[1].Text;
                                }
                                var src = Path.Combine(target, dname);
                                var fl = string.Empty;
                                foreach (var @in in files)
                                {
                                    fl += FileUtils.TrimTrailingSlash(@in);
                                    fl += kControls.Constants.vbCrLf;
                                }

                                if (fl.Length > 0)
                                {
                                    fl += kControls.Constants.vbCrLf;
                                    var fs = new OptionPickerDialog(false);
                                    fs.SelectionCombo.Items.Clear();
                                    _ = fs.SelectionCombo.Items.Add(src);
                                    fs.SelectionCombo.Text = src;
                                    if (move)
                                    {
                                        fs.PromptLabel.Text = kControls.McMsg.LBL_MOVEFILES;
                                    }
                                    else
                                    {
                                        fs.PromptLabel.Text = kControls.McMsg.LBL_COPYFILES;
                                    }

                                    if (fs.ShowDialog() == DialogResult.OK)
                                    {
                                        src = fs.SelectionCombo.Text;
                                        if (move)
                                        {
                                            var dl = new FileOperation();
                                            dl.Caption = kControls.McMsg.LBL_APP;
                                            dl.Mode = AppOptions.OverwriteMode.Move;
                                            dl.Target = FileUtils.TrimTrailingSlash(src);
                                            dl.Sources = FileUtils.TrimTrailingSlash(fl);
                                            dl.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                            var th = new Thread(dl.Run);
                                            th.Start();
                                        }
                                        else
                                        {
                                            var dl = new FileOperation();
                                            dl.Caption = kControls.McMsg.LBL_APP;
                                            dl.Mode = AppOptions.OverwriteMode.Copy;
                                            dl.Target = FileUtils.TrimTrailingSlash(src);
                                            dl.Sources = FileUtils.TrimTrailingSlash(fl);
                                            dl.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                                            var th = new Thread(dl.Run);
                                            th.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    BringToFront();
                    var fl = string.Empty;
                    foreach (var @in1 in files)
                    {
                        fl += FileUtils.TrimTrailingSlash(@in1);
                        fl += kControls.Constants.vbCrLf;
                    }
                    if (fl.Length > 0)
                    {
                        fl += kControls.Constants.vbCrLf;
                        if (move)
                        {
                            var dl = new FileOperation();
                            dl.Caption = kControls.McMsg.LBL_APP;
                            dl.Mode = AppOptions.OverwriteMode.Move;
                            dl.Target = FileUtils.TrimTrailingSlash(target);
                            dl.Sources = FileUtils.TrimTrailingSlash(fl);
                            dl.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                            var th = new Thread(dl.Run);
                            th.Start();
                        }
                        else
                        {
                            var dl = new FileOperation();
                            dl.Caption = kControls.McMsg.LBL_APP;
                            dl.Mode = AppOptions.OverwriteMode.Copy;
                            dl.Target = FileUtils.TrimTrailingSlash(target);
                            dl.Sources = FileUtils.TrimTrailingSlash(fl);
                            dl.SetCallback(new FileOperation.FileOperationCallback(OnTaskFinished));
                            var th = new Thread(dl.Run);
                            th.Start();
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
        var lv = (ListView)sender;
        var point = lv.PointToClient(new System.Drawing.Point(e.X, e.Y));
        var item = lv.GetItemAt(point.X, point.Y);
        if (item is not null && item.ImageIndex != AppSettings.UpIconIndex && item.ImageIndex != AppSettings.FolderIconIndex && item.ImageIndex != AppSettings.HiddenFolderIconIndex)
        {
            item = null;
        }
        StartFileOperation((string[])e.Data.GetData(DataFormats.FileDrop), GetActiveTab(lv == GetActiveTab(true).FileList).CurrentPath, e.Effect == DragDropEffects.Move, item is not null, item);
    }

    private void ShowFolderProperties(object sender, EventArgs e)
    {
        try
        {
            var de = GetActiveTab(leftPaneActive);
            if (de is null)
            {
                return;
            }

            var new_di = new FolderPropertiesForm();
            new_di.FolderPath = de.CurrentPath;
            FileUtils.CenterForm(this, new_di);
            new_di.Show();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    private void ShowFolderTree(object sender, EventArgs e)
    {
        AddTab(leftPaneActive);
    }
    private void ActivatePaneItem(object sender, EventArgs e)
    {
        RemoveTab(leftPaneActive);
    }
    private void OnLeftPaneMouseUp(object sender, MouseEventArgs e)
    {
        try
        {
            leftPaneActive = true;
            var pane = GetActiveTab(leftPaneActive);
            if (pane is null)
            {
                return;
            }

            _ = pane.Focus();
            if (e.Button == MouseButtons.Right)
            {
                contextMenu.Show(Cursor.Position);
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
    private void OnRightPaneMouseUp(object sender, MouseEventArgs e)
    {
        try
        {
            leftPaneActive = false;
            var de = GetActiveTab(leftPaneActive);
            if (de is null)
            {
                return;
            }

            _ = de.Focus();
            if (e.Button == MouseButtons.Right)
            {
                contextMenu.Show(Cursor.Position);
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

    private void CompressSelectedItems(object sender, EventArgs e)
    {
        try
        {
            var ds = GetActiveTab(leftPaneActive);
            var ms = GetActiveTab(!leftPaneActive);
            var lvl = ds?.FileList;
            if (ds is null || ms is null || !ds.IsReady || !ms.IsReady)
            {
                return;
            }

            if (ds.Kind != FilePane.PaneKind.Remote && ms.Kind != FilePane.PaneKind.Remote && ds.Kind != FilePane.PaneKind.Archive && ms.Kind != FilePane.PaneKind.Archive)
            {
                var q = 0;
                for (int i1 = 0, loopTo = lvl.Items.Count - 1; i1 <= loopTo; i1++)
                {
                    if (FileUtils.IsMarked(lvl.Items[i1]))
                        q += 1;
                }

                var filename = Path.GetFileNameWithoutExtension(FileUtils.TrimTrailingSlash(ds.CurrentPath));
                if (q <= 0)
                {
                    if (lvl.FocusedItem is not null)
                    {
                        if (lvl.FocusedItem.Text.Length > 0)
                        {
                            filename = lvl.FocusedItem.Text;
                        }
                    }
                }

                var rs = new Asn1ExportDialog();
                rs.PathBox.Text = Path.Combine(ms.CurrentPath, filename) + ".iso";
                rs.NameBox.Text = filename.ToUpper();

                if (rs.ShowDialog() == DialogResult.OK)
                {
                    var task = new OperationForm(FileUtils.ImageKind.Asn1);
                    FileUtils.CenterForm(this, task);
                    task.SetCallback(new OperationForm.ItemCallback(OnTaskFinished));
                    task.TargetPath = rs.PathBox.Text;
                    task.VolumeName = rs.NameBox.Text;
                    task.SourcePath = ds.CurrentPath;
                    for (int i1 = 0, loopTo1 = lvl.Items.Count - 1; i1 <= loopTo1; i1++)
                    {
                        if (FileUtils.IsMarked(lvl.Items[i1]))
                        {
                            var fname = lvl.Items[i1].Text;
                            if (lvl.Items[i1].SubItems.Count > 1 && lvl.Items[i1].SubItems[1].Text.Length > 0)
                                fname = fname + StringTable.Get(-2119122181) + lvl.Items[i1].SubItems[1].Text;
                            var filebase = Path.Combine(ds.CurrentPath, fname);
                            task.AddItem(filebase);
                        }
                    }

                    if (task.ItemCount() == 0)
                    {
                        foreach (ListViewItem li in lvl.SelectedItems)
                        {
                            var fname = li.Text;
                            if (li.SubItems.Count > 1 && li.SubItems[1].Text.Length > 0)
                                fname = fname + StringTable.Get(-2119122181) + li.SubItems[1].Text;
                            if (fname != StringTable.Get(-2119114443))
                            {
                                var filebase = Path.Combine(ds.CurrentPath, fname);
                                task.AddItem(filebase);
                            }
                        }
                    }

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
            var ds = GetActiveTab(leftPaneActive);
            if (ds is null || !ds.IsReady)
            {
                return;
            }
            if (ds.Kind != FilePane.PaneKind.Archive && ds.Kind != FilePane.PaneKind.Remote)
            {
                var di = new DriveInfo(Path.GetPathRoot(ds.CurrentPath));
                var sa = new OptionPickerDialog();
                sa.PromptLabel.Text = kControls.McMsg.LBL_LABELEDIT + kControls.Constants.vbCrLf;
                sa.SelectionCombo.Text = di.VolumeLabel;
                if (sa.ShowDialog() == DialogResult.OK)
                {
                    di.VolumeLabel = sa.SelectionCombo.Text;
                    RefreshPanes();
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show(kControls.McMsg.MSG_LABELEDIT, kControls.McMsg.MSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            var ds = GetActiveTab(leftPaneActive);
            var ms = GetActiveTab(!leftPaneActive);
            _ = ds?.FileList;
            if (ds is null || ms is null || !ds.IsReady || !ms.IsReady)
            {
                return;
            }
            if (ds.Kind != FilePane.PaneKind.Remote && ms.Kind != FilePane.PaneKind.Remote && ds.Kind != FilePane.PaneKind.Archive && ms.Kind != FilePane.PaneKind.Archive)
            {
                var l = CollectSelectedPaths(leftPaneActive, true, true, false);
                if (l.Count > 0)
                {
                    var sa = new OptionPickerDialog();
                    sa.PromptLabel.Text = kControls.McMsg.LBL_COPYTO + kControls.Constants.vbCrLf;
                    sa.Text = kControls.McMsg.LBL_EXPORTASN1;
                    sa.SelectionCombo.Text = FileUtils.AddTrailingSlash(ms.CurrentPath);
                    sa.SelectionCombo.Items.Clear();
                    _ = sa.SelectionCombo.Items.Add(ds.CurrentPath);
                    _ = sa.SelectionCombo.Items.Add(ms.CurrentPath);
                    if (sa.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var fl in l)
                            FileUtils.ExportAsn1(fl, ds.CurrentPath, sa.SelectionCombo.Text);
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
    private void LaunchHelpTool(object sender, EventArgs e)
    {
        try
        {
            FileUtils.OpenFile(kControls.GlobalConstants.K_EXEC_WIN32);
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void OnSplitterMoved(object sender, EventArgs e)
    {
    }
    private void OnSplitterDragged(object sender, EventArgs e)
    {
    }
    private void OnSplitterReleased(object sender, EventArgs e)
    {
    }
    private void ShowOptionsDialog(object sender, EventArgs e)
    {
        try
        {
            var options = new OptionsForm();
            _ = options.ShowDialog();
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
            var ds = GetActiveTab(leftPaneActive);
            var ms = GetActiveTab(!leftPaneActive);
            _ = ds?.FileList;
            if (ds is null || ms is null || !ds.IsReady || !ms.IsReady)
            {
                return;
            }

            if (ds.Kind == FilePane.PaneKind.Local)
            {
                var l = CollectSelectedPaths(leftPaneActive, false, true, true);
                if (l.Count > 0)
                {
                    var sa = new OptionPickerDialog();
                    sa.Text = kControls.McMsg.LBL_FILE_LINK;
                    sa.PromptLabel.Text = kControls.McMsg.LBL_CREATE_IN + kControls.Constants.vbCrLf;
                    sa.SelectionCombo.Text = FileUtils.AddTrailingSlash(ms.CurrentPath);
                    sa.SelectionCombo.Items.Clear();
                    _ = sa.SelectionCombo.Items.Add(ds.CurrentPath);
                    _ = sa.SelectionCombo.Items.Add(ms.CurrentPath);
                    if (sa.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var fl in l)
                        {
                            if (Directory.Exists(fl))
                            {
                                var fulldn = FileUtils.AddTrailingSlash(sa.SelectionCombo.Text);

                                if (FileUtils.AddTrailingSlash(ms.CurrentPath).ToLower() == FileUtils.AddTrailingSlash(sa.SelectionCombo.Text).ToLower())
                                {
                                    fulldn += Path.GetFileName(fl);
                                }

                                NativeMethods.CreateSymbolicLink(FileUtils.AddTrailingSlash(fulldn), FileUtils.AddTrailingSlash(fl), 1);
                                ClearMarks(leftPaneActive);
                                driveNotFound = true;
                            }
                            else if (File.Exists(fl))
                            {
                                var fulldn = FileUtils.AddTrailingSlash(sa.SelectionCombo.Text) + Path.GetFileName(fl);

                                NativeMethods.CreateSymbolicLink(fulldn, fl, 0);
                                ClearMarks(leftPaneActive);
                                driveNotFound = true;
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
            var ds = GetActiveTab(leftPaneActive);
            var ms = GetActiveTab(!leftPaneActive);
            _ = ds?.FileList;
            if (ds is null || ms is null || !ds.IsReady || !ms.IsReady)
            {
                return;
            }

            if (ds.Kind == FilePane.PaneKind.Local)
            {
                var l = CollectSelectedPaths(leftPaneActive, true, true, true);
                if (l.Count > 0)
                {
                    var sa = new OptionPickerDialog();
                    sa.Text = kControls.McMsg.LBL_FILE_SHORTCUT;
                    sa.PromptLabel.Text = kControls.McMsg.LBL_CREATE_IN + kControls.Constants.vbCrLf;
                    sa.SelectionCombo.Text = FileUtils.AddTrailingSlash(ms.CurrentPath);
                    sa.SelectionCombo.Items.Clear();
                    _ = sa.SelectionCombo.Items.Add(ds.CurrentPath);
                    _ = sa.SelectionCombo.Items.Add(ms.CurrentPath);
                    if (sa.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var fl in l)
                        {
                            if (File.Exists(fl))
                            {
                                var fulldn = FileUtils.AddTrailingSlash(sa.SelectionCombo.Text) + Path.GetFileNameWithoutExtension(fl) + ".lnk";
                                var sh = new kControls.ShellShortcut(fulldn);
                                sh.Path = fl;
                                sh.WorkingDirectory = Path.GetDirectoryName(fl);
                                sh.Save();
                                ClearMarks(leftPaneActive);
                                driveNotFound = true;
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
            var ds = GetActiveTab(leftPaneActive);
            if (ds is null)
            {
                return;
            }
            var OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.InitialDirectory = ds.CurrentPath;
            OpenFileDialog1.DefaultExt = ".lst";
            OpenFileDialog1.Filter = kControls.McMsg.LBL_FILTERLST;
            OpenFileDialog1.FilterIndex = 0;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var sl = File.ReadAllLines(OpenFileDialog1.FileName);
                foreach (var s in sl)
                {
                    var dname = Path.GetDirectoryName(s);
                    string fname = null;
                    if (dname is null)
                    {
                        fname = s;
                    }
                    else if (dname.Length > 0)
                    {
                        if (FileUtils.TrimTrailingSlash(dname).ToLower() == FileUtils.TrimTrailingSlash(ds.CurrentPath).ToLower())
                        {
                            fname = Path.GetFileName(s);
                        }
                    }
                    else
                    {
                        fname = s;
                    }

                    if (fname is object)
                    {
                        var ext = Path.GetExtension(fname);
                        var bn = Path.GetFileNameWithoutExtension(fname);
                        var lvl = (ListView)ds.FileList;
                        foreach (ListViewItem li in lvl.Items)
                        {
                            var found = false;
                            if (li.Text == bn)
                            {
                                if (ext.Length > 0)
                                {
                                    var li_ext = string.Empty;
                                    if (li.SubItems.Count > 1)
                                    {
                                        li_ext = "." + li.SubItems[1].Text.ToLower();
                                    }
                                    if (ext.ToLower() == li_ext)
                                    {
                                        found = true;
                                    }
                                    else if (li_ext.Length == 0)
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
                                    li.ForeColor = AppSettings.ActiveOptions.MarkedColor;
                                    li.Tag = kControls.GlobalConstants.K_ESCAPEDELIM_STD;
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
            ShowHelpFile();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    private void ShowHelpFile()
    {
        var lang = kControls.GlobalConstants.K_HELP_EN;
        if (AppSettings.ActiveOptions.LanguageFile is not null)
        {
            if (AppSettings.ActiveOptions.LanguageFile.ToLower().StartsWith("es"))
            {
                lang = kControls.GlobalConstants.K_HELP_ES;
            }
            else if (AppSettings.ActiveOptions.LanguageFile.ToLower().StartsWith("catala"))
            {
                lang = kControls.GlobalConstants.K_HELP_CA;
            }
        }
        else
        {
            lang = kControls.GlobalConstants.K_HELP_ES;
        }

        var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        var hp = Path.Combine(dir, lang);
        if (File.Exists(hp))
        {
            Help.ShowHelp(this, hp);
            return;
        }
        lang = kControls.GlobalConstants.K_HELP_EN;
        hp = Path.Combine(dir, lang);
        if (File.Exists(hp))
        {
            Help.ShowHelp(this, hp);
        }
    }
    private void OnPaneGotFocus(object sender, EventArgs e)
    {
    }
    private void OnPaneLostFocus(object sender, EventArgs e)
    {
    }
    private void OnDirectoryClosing(object sender, CancelEventArgs e)
    {
    }
    private void OnLeftComboEnter(object sender, EventArgs e)
    {
        if (altKeyNavigating)
        {
            SelectDrive(true);
        }
    }
    private void OnComboMouseDown(object sender, MouseEventArgs e)
    {
    }
    private void OnRightComboEnter(object sender, EventArgs e)
    {
        if (altKeyNavigating)
        {
            SelectDrive(false);
        }
    }

    private void OnLeftKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.F2 && e.Alt)
            {
                altKeyNavigating = true;
                leftDriveBox.DroppedDown = false;
                rightDriveBox.DroppedDown = true;
                rightDriveBox.Focus();
                return;
            }

            var dm = GetActiveTab(true);
            if (dm is null)
            {
                return;
            }

            var finder = string.Empty;
            finder = finder + Convert.ToChar(e.KeyValue);
            if (e.KeyValue == 220)
            {
                finder = @"\";
            }

            var ndx = leftDriveBox.FindString(finder);
            if (ndx >= 0)
            {
                altKeyNavigating = false;
                leftDriveBox.SelectedIndex = ndx;
                leftDriveBox.Text = (string)leftDriveBox.Items[ndx];
            }
        }
        catch
        {
        }
    }
    private void OnRightKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.F1 && e.Alt)
            {
                altKeyNavigating = true;
                rightDriveBox.DroppedDown = false;
                leftDriveBox.DroppedDown = true;
                leftDriveBox.Focus();
                return;
            }

            var dm = GetActiveTab(false);
            if (dm is null)
            {
                return;
            }

            var finder = string.Empty;
            finder = finder + Convert.ToChar(e.KeyValue);
            if (e.KeyValue == 220)
            {
                finder = @"\";
            }

            var ndx = rightDriveBox.FindString(finder);
            if (ndx >= 0)
            {
                altKeyNavigating = false;
                rightDriveBox.SelectedIndex = ndx;
                rightDriveBox.Text = (string)rightDriveBox.Items[ndx];
            }
        }
        catch
        {
        }
    }
    private void OnPollTimerTick(object sender, EventArgs e)
    {
        idleTicks = idleTicks + 1L;
        if (AppSettings.ActiveOptions.DelayedContextMenu && dragInProgress && idleTicks >= 4L)
        {
            ShowContextMenu(Cursor.Position);
            dragInProgress = false;
            idleTicks = 0L;
            loadTimer.Stop();
        }
    }
}
