/*
 * Navigation for the two file panes of the main form. OpenPath lists a side's current local folder
 * or network location without changing it. ReloadPane lists a side again by pane kind and puts
 * focus back on the item that had it. ActivateSelectedItem acts on the focused item: it enters
 * folders, goes up, opens archives as browsable folders, walks remote and archive folders, and
 * passes other files to decryption, list-file execution, checksum reports or the shell. Each
 * method finds its pane through GetActiveTab, with a bool that is true for the left side. Marks
 * live in each ListViewItem's ForeColor and Tag; MarkItems and ToggleFocusedMark set them and then
 * call UpdateSelectionStatus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using kControls;
using SevenZip;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Lists the active tab of one side at its CurrentPath and never changes that path itself. Only
    /// Local and Network panes are listed; for Archive and Remote panes the method only brackets
    /// ToggleUpdates, refreshes status and calls ShowTabLocation. Afterwards the drive box of that
    /// side is moved to match the pane. Errors are shown through ExMsgBox instead of being thrown
    /// to the caller.
    /// </summary>
    public void OpenPath(bool left)
    {
        // Returning before the try also skips both ToggleUpdates calls, so they stay balanced.
        FilePane pane = GetActiveTab(left);
        if (pane == null) return;
        try
        {
            // ToggleUpdates is called here and again after the listing; the two calls bracket the
            // whole listing and must stay paired.
            pane.ToggleUpdates();

            // The left and right branches run the same steps; the side flag is passed on so each
            // helper updates the matching tab, list and icons.
            if (left)
            {
                string path = pane.CurrentPath;

                if (pane.Kind == FilePane.PaneKind.Local)
                {
                    // Reloading is raised before the existence check, so it is set even when the
                    // path has stopped being a folder.
                    pane.Reloading = true;
                    // Directory.Exists runs first, so File.GetAttributes is only reached for a
                    // path that exists; if either test fails, the old items stay in the list.
                    if (Directory.Exists(FileUtils.TrimTrailingSlash(path)) && (File.GetAttributes(path) & FileAttributes.Directory) > 0)
                    {
                        // The tab title is the last segment of the path; when that comes back null
                        // or empty, as for a root, the full CurrentPath is used.
                        string title = Path.GetFileName(FileUtils.TrimTrailingSlash(path));
                        if (title == null || title == string.Empty) title = pane.CurrentPath;
                        SetTabTitle(left, title);
                        RegisterRootPath(pane.CurrentPath);
                        // When FillFileList reports failure, RestorePreviousPath steps the pane
                        // back, and on success ReloadPane lists it again. If this call came from
                        // ReloadPane, its paneReloading guard makes that inner call return at once
                        // instead of recursing.
                        if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, left, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending))
                        { if (pane.RestorePreviousPath()) ReloadPane(left); }
                        ShowTabLocation(left, ref pane);
                        // lastPath is only recorded for local folders, not for network locations.
                        lastPath = pane.CurrentPath;
                        // After a fresh listing the first row gets selection and focus, so
                        // keyboard movement starts at the top; an empty folder leaves nothing
                        // focused.
                        if (pane.FileList.Items.Count > 0)
                        {
                            pane.FileList.Items[0].Selected = true;
                            pane.FileList.Items[0].Focused = true;
                            pane.FileList.Items[0].EnsureVisible();
                        }
                    }
                }
                else
                {
                    if (pane.Kind == FilePane.PaneKind.Network)
                    {
                        // A network path equal to this fixed table string opens the picker instead
                        // of listing anything.
                        if (path == StringTable.Get(-2119153681)) { OpenPicker(left); }
                        else
                        {
                            // The loop drops the leading backslashes and keeps every character
                            // from the first other one on. For example, \\server\share\ becomes
                            // server\share\, and backslashes inside the path are kept.
                            string serverPath = string.Empty;
                            bool leading = true;
                            for (int n = 0; n < path.Length; n++)
                            {
                                if (leading && path[n] != '\\') leading = false;
                                if (leading) { if (path[n] != '\\') serverPath += path[n]; }
                                else serverPath += path[n];
                            }
                            string server = FileUtils.TrimTrailingSlash(serverPath);
                            // With no backslash left after trimming, the path names only a server,
                            // so its shares are shown. server\share still has one and is listed as
                            // a folder instead.
                            if (server.IndexOf('\\') == -1) ShowShares(left, pane.CurrentPath);
                            else
                            {
                                // Same listing steps as for a local folder, but without the
                                // existence test, the tab title or lastPath.
                                pane.Reloading = true;
                                RegisterRootPath(pane.CurrentPath);
                                if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, left, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending))
                                { if (pane.RestorePreviousPath()) ReloadPane(left); }
                                ShowTabLocation(left, ref pane);
                                if (pane.FileList.Items.Count > 0)
                                {
                                    pane.FileList.Items[0].Focused = true;
                                    pane.FileList.Items[0].Selected = true;
                                    pane.FileList.Items[0].EnsureVisible();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Mirror of the left branch with left false; a change to one branch has to be made
                // in both.
                string path = pane.CurrentPath;

                if (pane.Kind == FilePane.PaneKind.Local)
                {
                    pane.Reloading = true;
                    if (Directory.Exists(FileUtils.TrimTrailingSlash(path)) && (File.GetAttributes(path) & FileAttributes.Directory) > 0)
                    {
                        string title = Path.GetFileName(FileUtils.TrimTrailingSlash(path));
                        if (title == null || title == string.Empty) title = pane.CurrentPath;
                        SetTabTitle(left, title);
                        RegisterRootPath(pane.CurrentPath);
                        if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, left, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending))
                        { if (pane.RestorePreviousPath()) ReloadPane(left); }
                        ShowTabLocation(left, ref pane);
                        lastPath = pane.CurrentPath;
                        if (pane.FileList.Items.Count > 0)
                        {
                            pane.FileList.Items[0].Selected = true;
                            pane.FileList.Items[0].Focused = true;
                            pane.FileList.Items[0].EnsureVisible();
                        }
                    }
                }
                else
                {
                    if (pane.Kind == FilePane.PaneKind.Network)
                    {
                        if (path == StringTable.Get(-2119153681)) { OpenPicker(left); }
                        else
                        {
                            string serverPath = string.Empty;
                            bool leading = true;
                            for (int n = 0; n < path.Length; n++)
                            {
                                if (leading && path[n] != '\\') leading = false;
                                if (leading) { if (path[n] != '\\') serverPath += path[n]; }
                                else serverPath += path[n];
                            }
                            string server = FileUtils.TrimTrailingSlash(serverPath);
                            if (server.IndexOf('\\') == -1) ShowShares(left, pane.CurrentPath);
                            else
                            {
                                pane.Reloading = true;
                                RegisterRootPath(pane.CurrentPath);
                                if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, left, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending))
                                { if (pane.RestorePreviousPath()) ReloadPane(left); }
                                ShowTabLocation(left, ref pane);
                                if (pane.FileList.Items.Count > 0)
                                {
                                    pane.FileList.Items[0].Focused = true;
                                    pane.FileList.Items[0].Selected = true;
                                    pane.FileList.Items[0].EnsureVisible();
                                }
                            }
                        }
                    }
                }
            }

            // Second half of the ToggleUpdates pair opened before the listing.
            pane.ToggleUpdates();

            pane.UpdateStatus();

            // driveListReady stays false while the drive box index is set and ShowTabLocation
            // runs; it is set back to true only at the end.
            driveListReady = false;

            if (pane.Kind == FilePane.PaneKind.Local)
            {
                if (left)
                {
                    // Both roots are upper-cased before comparing, so c:\ and C:\ match and the
                    // box only moves when the pane is on another drive. For example, a pane at
                    // D:\Work\ with C:\ selected selects the first entry starting with D:\.
                    // FindString is a prefix search and returns -1 when nothing matches, which
                    // clears the selection.
                    if (FileUtils.AddTrailingSlash(Path.GetPathRoot(pane.CurrentPath)).ToUpper() != GetSelectedDrive(ref leftDriveBox).ToUpper())
                        leftDriveBox.SelectedIndex = leftDriveBox.FindString(Path.GetPathRoot(pane.CurrentPath));
                }
                else
                {
                    if (FileUtils.AddTrailingSlash(Path.GetPathRoot(pane.CurrentPath)).ToUpper() != GetSelectedDrive(ref rightDriveBox).ToUpper())
                        rightDriveBox.SelectedIndex = rightDriveBox.FindString(Path.GetPathRoot(pane.CurrentPath));
                }
            }
            else
            {
                // A network pane selects the drive box entry that starts with this fixed table
                // string, whatever the current server is.
                if (pane.Kind == FilePane.PaneKind.Network)
                {
                    if (left)
                        leftDriveBox.SelectedIndex = leftDriveBox.FindString(StringTable.Get(-2119117225));
                    else
                        rightDriveBox.SelectedIndex = rightDriveBox.FindString(StringTable.Get(-2119117225));
                }
            }

            driveListReady = false;
            // ShowTabLocation runs again here, after the drive box may have moved, and before
            // driveListReady is set back to true.
            ShowTabLocation(left, ref pane);
            driveListReady = true;
        }
        catch (FileNotFoundException notFound)
        { ExMsgBox.Show(notFound); }
        catch (Exception error)
        { ExMsgBox.Show(error); }
    }

    // Lists both panes again.
    private void RefreshPanes()
    {
        ReloadPane(true);
        ReloadPane(false);
    }

    /// <summary>
    /// Re-entry guard for ReloadPane. It is set for the whole reload and cleared in finally, so a
    /// reload started from inside one, such as OpenPath's fallback after a failed listing, returns
    /// at once. It is only read after ReloadPane has moved to the UI thread.
    /// </summary>
    private bool paneReloading;

    // Lists the pane of a side again at its current location, whatever it shows, and keeps the focused item.
    public void ReloadPane(bool left)
    {
        // Calls from other threads are posted to the UI thread with BeginInvoke and return at
        // once, so the caller does not wait for the reload.
        if (InvokeRequired)
        {
            BeginInvoke(new Action<bool>(ReloadPane), left);
            return;
        }
        FilePane pane = GetActiveTab(left);
        // A missing tab or a reload already in progress ends the call here, before the guard is
        // set, so finally never clears a flag this call did not set.
        if (pane == null || paneReloading) return;
        paneReloading = true;
        try
        {
            // The focused item is remembered by its text and second column text, because the
            // listing may replace the items. The extension stays empty when the item has no second
            // column.
            string focusedName = null, focusedExtension = string.Empty;
            if (pane.FileList.FocusedItem != null)
            {
                focusedName = pane.FileList.FocusedItem.Text;
                if (pane.FileList.FocusedItem.SubItems.Count > 1) focusedExtension = pane.FileList.FocusedItem.SubItems[1].Text;
            }

            // Archive panes list their current archive folder again, Remote panes reload
            // RemotePath, and all other kinds go through OpenPath. For the first two, the location
            // bar is updated only when the load succeeds.
            if (pane.Kind == FilePane.PaneKind.Archive)
            {
                if (LoadArchiveFolder(left)) ShowTabLocation(left, ref pane);
            }
            else if (pane.Kind == FilePane.PaneKind.Remote)
            {
                if (LoadRemoteDirectory(left, pane.RemotePath)) ShowTabLocation(left, ref pane);
            }
            else OpenPath(left);

            // A new item matches when its text is equal and, if it has a second column, that text
            // is equal too; the first match wins. So report with txt and report with pdf are told
            // apart. Without a match, the focus stays where the listing put it.
            if (focusedName != null)
            {
                foreach (ListViewItem entry in pane.FileList.Items)
                {
                    if (entry.Text == focusedName && (entry.SubItems.Count < 2 || entry.SubItems[1].Text == focusedExtension))
                    {
                        // Clearing SelectedItems first deselects the first row that the listing
                        // selected, so only the restored item stays selected.
                        pane.FileList.SelectedItems.Clear();
                        entry.Selected = true;
                        entry.Focused = true;
                        entry.EnsureVisible();
                        break;
                    }
                }
            }
        }
        catch (Exception error)
        { ExMsgBox.Show(error); }
        finally
        { paneReloading = false; }
    }

    /// <summary>
    /// Acts on the focused item of one side according to the pane kind. For a child, the target is
    /// the current location plus the item text, plus the joining table string and second column
    /// when that column is non-empty. The up entry, whose text equals table string -2119114443,
    /// instead targets the parent and remembers the folder left so it can be refocused. Local,
    /// Remote, Archive and Network panes each have their own branch, and every branch ends by
    /// refreshing the pane's status.
    /// </summary>
    private void ActivateSelectedItem(bool left)
    {
        // item is read through ?. before the null test, so a missing tab gives a null item instead
        // of an exception.
        FilePane pane = GetActiveTab(left); ListViewItem item = pane?.FileList.FocusedItem;

        // An empty list returns before ToggleUpdates, so the pair is not opened.
        if (pane == null || pane.FileList.Items.Count == 0) return;

        try
        {
            pane.ToggleUpdates();
            // leftPaneActive follows the side that was acted on.
            leftPaneActive = left;
            if (item != null)
            {
                // previousPath lets a failed listing go back to where it was. returnFolder stays
                // empty unless the up entry was chosen.
                string target = pane.CurrentPath, previousPath = pane.CurrentPath, returnFolder = string.Empty;

                // Example: at C:\Data\ with text report and second column txt, target becomes
                // C:\Data\report, then the joining string, then txt.
                if (item.Text != StringTable.Get(-2119114443))
                {
                    target += item.Text;
                    if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0)
                        target += StringTable.Get(-2119122181) + item.SubItems[1].Text;
                }
                else
                {
                    // For the up entry, returnFolder keeps the folder being left and target
                    // becomes its parent without a trailing separator.
                    returnFolder = target;
                    target = FileUtils.GetParentPath(target);
                    target = FileUtils.TrimTrailingSlash(target);
                }

                if (pane.Kind == FilePane.PaneKind.Local)
                {
                    pane.Reloading = true;
                    // An existing folder is entered; anything else, including a path that no
                    // longer exists, goes to the file handling below.
                    if (Directory.Exists(FileUtils.TrimTrailingSlash(target)) && (File.GetAttributes(target) & FileAttributes.Directory) > 0)
                    {
                        // CurrentPath is stored with a trailing separator, which the name
                        // appending above relies on. target has none, so Path.GetFileName on it
                        // gives the folder's own name for the tab title.
                        pane.CurrentPath = FileUtils.AddTrailingSlash(target);
                        string title = Path.GetFileName(target);
                        if (title == null || title == string.Empty) title = pane.CurrentPath;
                        SetTabTitle(left, title);
                        RegisterRootPath(pane.CurrentPath);
                        // Unlike OpenPath, a failed listing here restores previousPath directly
                        // and lists again through ReloadPane.
                        if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, left, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending))
                        { pane.CurrentPath = previousPath; ReloadPane(left); }
                        ShowTabLocation(left, ref pane);
                        lastPath = pane.CurrentPath;
                        // Refocuses the folder just left: names are compared case-insensitively
                        // with the last segment of returnFolder, and returnFolder must still exist
                        // as a folder. When a child was entered, returnFolder is empty,
                        // Directory.Exists fails and nothing matches, so the first row gets focus.
                        bool found = false;
                        foreach (ListViewItem entry in pane.FileList.Items)
                        {
                            if (entry.Text.ToLower() == Path.GetFileName(FileUtils.TrimTrailingSlash(returnFolder)).ToLower() && Directory.Exists(FileUtils.TrimTrailingSlash(returnFolder)) && (File.GetAttributes(returnFolder) & FileAttributes.Directory) > 0)
                            {
                                entry.Selected = true;
                                entry.Focused = true;
                                entry.EnsureVisible();
                                found = true;
                                break;
                            }
                        }
                        if (!found && pane.FileList.Items.Count > 0)
                        {
                            pane.FileList.Items[0].Selected = true;
                            pane.FileList.Items[0].Focused = true;
                            pane.FileList.Items[0].EnsureVisible();
                        }

                    }
                    else
                    {
                        // Path.GetExtension returns only the part after the last dot, lower-cased
                        // here and stripped of that dot. So Backup.TAR.GZ is judged by gz alone.
                        string extension = Path.GetExtension(target).ToLower();
                        if (extension.Length > 0 && extension.IndexOf('.') == 0) extension = extension.Remove(0, 1);

                        // Six fixed table strings, or anything FileUtils.IsArchiveExtension
                        // accepts, count as archives. With BrowseArchives off they are opened with
                        // the shell like any other file.
                        if (extension == StringTable.Get(-2119153690) || extension == StringTable.Get(-2119153668) || extension == StringTable.Get(-2119153678) || extension == StringTable.Get(-2119153720) || extension == StringTable.Get(-2119153697) || extension == StringTable.Get(-2119153707) || FileUtils.IsArchiveExtension(extension))
                        {
                            if (AppSettings.BrowseArchives)
                            {
                                // The kinds default to Zip and None, and the chain takes the first
                                // matching branch. A string tested in two branches, as -2119153758
                                // and -2119153776 are, is decided by the earlier one. An extension
                                // accepted only by IsArchiveExtension that matches no branch keeps
                                // the defaults.
                                FilePane.ArchiveKind archiveKind = FilePane.ArchiveKind.Zip;
                                FileUtils.ImageKind imageKind = FileUtils.ImageKind.None;

                                if (extension == StringTable.Get(-2119153690))
                                { archiveKind = FilePane.ArchiveKind.Zip; imageKind = FileUtils.ImageKind.Zip; }
                                else if (extension == StringTable.Get(-2119153668))
                                { archiveKind = FilePane.ArchiveKind.Rar; imageKind = FileUtils.ImageKind.Rar; }
                                else if (extension == StringTable.Get(-2119153720))
                                { archiveKind = FilePane.ArchiveKind.SevenZip; imageKind = FileUtils.ImageKind.SevenZip; }
                                else if (extension == StringTable.Get(-2119153678))
                                { archiveKind = FilePane.ArchiveKind.GZip; imageKind = FileUtils.ImageKind.GZip; }
                                else if (extension == StringTable.Get(-2119153697))
                                { archiveKind = FilePane.ArchiveKind.BZip2; imageKind = FileUtils.ImageKind.BZip2; }
                                else if (extension == StringTable.Get(-2119153707))
                                { archiveKind = FilePane.ArchiveKind.Xz; imageKind = FileUtils.ImageKind.Xz; }
                                else if (extension == StringTable.Get(-2119153758))
                                { archiveKind = FilePane.ArchiveKind.TGZ; imageKind = FileUtils.ImageKind.GZip; }
                                else if (extension == StringTable.Get(-2119153776))
                                { archiveKind = FilePane.ArchiveKind.RPM; imageKind = FileUtils.ImageKind.Tar; }
                                else if (extension == StringTable.Get(-2119153749) || extension == StringTable.Get(-2119153758) || extension == StringTable.Get(-2119153736) || extension == StringTable.Get(-2119153778) || extension == StringTable.Get(-2119153788) || extension == StringTable.Get(-2119153766) || extension == StringTable.Get(-2119153776))
                                { archiveKind = FilePane.ArchiveKind.Tar; imageKind = FileUtils.ImageKind.Tar; }

                                // The pane kind is switched only after LoadArchive succeeds; on
                                // failure the pane stays local and nothing is opened.
                                if (LoadArchive(left, target, archiveKind))
                                {
                                    // These five fields together describe the open archive; an
                                    // empty ArchiveFolder stands for its root.
                                    pane.Kind = FilePane.PaneKind.Archive; pane.ArchiveImage = imageKind; pane.ArchiveFolder = string.Empty; pane.ArchiveFile = target; pane.ArchiveType = archiveKind;
                                    // If the archive root cannot be listed, the pane goes back to
                                    // local with its history cleared, its folder is listed again
                                    // through OpenPath, and the file is opened with the shell
                                    // instead.
                                    if (!LoadArchiveFolder(left))
                                    {
                                        pane.Kind = FilePane.PaneKind.Local; pane.ArchiveFile = string.Empty; pane.ClearHistory(); OpenPath(left);
                                        ShowTabLocation(left, ref pane);
                                        FileUtils.OpenFile(target, pane.CurrentPath);
                                    }
                                    else
                                    {
                                        ShowTabLocation(left, ref pane);
                                        if (pane.FileList.Items.Count > 0)
                                        {
                                            pane.FileList.Items[0].Focused = true;
                                            pane.FileList.Items[0].Selected = true;
                                            pane.FileList.Items[0].EnsureVisible();
                                        }
                                    }
                                }
                            }
                            else
                                FileUtils.OpenFile(target, pane.CurrentPath);
                        }
                        else
                        {
                            // Extensions configured in AppSettings go to DecryptSelected, which is
                            // called without target.
                            if (extension == AppSettings.Base64Extension || extension == AppSettings.DesExtension || extension == AppSettings.TripleDesExtension || extension == AppSettings.Aes128Extension || extension == AppSettings.Aes256Extension || extension == AppSettings.EncryptedExtension)
                                DecryptSelected();
                            else
                            {
                                // Each of these fixed table extensions is checked in turn: the
                                // first opens with the shell, the next runs as a list of commands,
                                // and the last two show a checksum report for this single file
                                // with CurrentPath as its folder.
                                if (extension == StringTable.Get(-2119154586))
                                    FileUtils.OpenFile(target, pane.CurrentPath);
                                else
                                {
                                    if (extension == StringTable.Get(-2119154564))
                                        RunListFile(target);
                                    else
                                    {
                                        if (extension == StringTable.Get(-2119154574) || extension == StringTable.Get(-2119154616))
                                            ShowChecksumReport(pane.CurrentPath, new List<string> { target });
                                        else
                                            FileUtils.OpenFile(target, pane.CurrentPath);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (pane.Kind == FilePane.PaneKind.Remote)
                    {
                        // Remote targets are built from RemotePath instead of CurrentPath.
                        target = pane.RemotePath;

                        if (item.Text != StringTable.Get(-2119114443))
                        {
                            target += item.Text;
                            if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0)
                                target += StringTable.Get(-2119122181) + item.SubItems[1].Text;
                        }
                        else
                        {
                            // Going up: returnFolder takes the last segment, target gets
                            // StringTable.Get(-2119122381) if missing plus the up entry text, and
                            // CollapseParent reduces it. An empty result falls back to that table
                            // string alone.
                            returnFolder = FileUtils.GetLastSegment(target); if (!target.EndsWith(StringTable.Get(-2119122381))) target += StringTable.Get(-2119122381);
                            target += StringTable.Get(-2119114443);
                            target = FileUtils.CollapseParent(target);
                            if (target.Length == 0) target = StringTable.Get(-2119122381);
                        }

                        // Only items showing the folder, hidden folder or up icon are navigated in
                        // this branch.
                        if (item.ImageIndex == AppSettings.FolderIconIndex || item.ImageIndex == AppSettings.HiddenFolderIconIndex || item.ImageIndex == AppSettings.UpIconIndex)
                        {
                            if (!target.EndsWith(StringTable.Get(-2119122381))) target += StringTable.Get(-2119122381);
                            // RemotePath changes only when the directory loads, so a failed load
                            // leaves the pane's location as it was while ShowTabLocation still
                            // runs.
                            if (LoadRemoteDirectory(left, target)) pane.RemotePath = target;
                            ShowTabLocation(left, ref pane);
                            bool found = false;
                            foreach (ListViewItem entry in pane.FileList.Items)
                            {
                                // A refocus match needs the same name, compared
                                // case-insensitively, and one of the three folder icons, so a file
                                // with the folder's name is skipped.
                                if (entry.Text.ToLower() == Path.GetFileName(FileUtils.TrimTrailingSlash(returnFolder)).ToLower())
                                { if (entry.ImageIndex == AppSettings.FolderIconIndex || entry.ImageIndex == AppSettings.HiddenFolderIconIndex || entry.ImageIndex == AppSettings.UpIconIndex) { entry.Selected = true; entry.Focused = true; entry.EnsureVisible(); found = true; break; } }
                            }
                            if (!found && pane.FileList.Items.Count > 0)
                            {
                                pane.FileList.Items[0].Selected = true;
                                pane.FileList.Items[0].Focused = true;
                                pane.FileList.Items[0].EnsureVisible();
                            }
                        }
                    }
                    else
                    {
                        if (pane.Kind == FilePane.PaneKind.Archive)
                        {
                            // previousFolder is used to roll back a failed load, and atRoot
                            // records whether the step started at the archive root.
                            string previousFolder = pane.ArchiveFolder;
                            bool atRoot = true; if (pane.ArchiveFolder.Length > 0) atRoot = false;

                            // ArchiveFolder grows by the item text, joined with
                            // StringTable.Get(-2119122381) below the root, plus the joining string
                            // and second column when present.
                            if (pane.ArchiveFolder.Length == 0) pane.ArchiveFolder += item.Text;
                            else pane.ArchiveFolder += StringTable.Get(-2119122381) + item.Text;

                            if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0)
                                pane.ArchiveFolder += StringTable.Get(-2119122181) + item.SubItems[1].Text;

                            // For the up entry, the text has just been appended and CollapseParent
                            // removes it together with the last real segment.
                            if (item.Text == StringTable.Get(-2119114443))
                            {
                                string folder = pane.ArchiveFolder; folder = FileUtils.CollapseParent(folder); pane.ArchiveFolder = folder;
                                // Going up from the archive root leaves the archive. The pane
                                // becomes local at its CurrentPath with its history cleared, and
                                // the archive file is refocused by name and extension.
                                if (pane.ArchiveFolder.Length == 0 && atRoot)
                                {
                                    string archiveName = Path.GetFileNameWithoutExtension(pane.ArchiveFile), archiveExtension = Path.GetExtension(pane.ArchiveFile);
                                    // The leading joining string is removed so the extension
                                    // compares with the second column, which is stored without it.
                                    if (archiveExtension.IndexOf(StringTable.Get(-2119122181)) == 0) archiveExtension = archiveExtension.Remove(0, 1);
                                    pane.Kind = FilePane.PaneKind.Local; pane.ArchiveFile = string.Empty; pane.ClearHistory(); OpenPath(left);
                                    ShowTabLocation(left, ref pane);
                                    foreach (ListViewItem entry in pane.FileList.Items)
                                    { if (entry.Text == archiveName && entry.SubItems.Count > 1 && entry.SubItems[1].Text == archiveExtension) { entry.Selected = true; entry.Focused = true; entry.EnsureVisible(); break; } }
                                }
                                else
                                {
                                    bool found = false;
                                    // A folder that cannot be listed puts ArchiveFolder back, so
                                    // the pane keeps its old position.
                                    if (!LoadArchiveFolder(left))
                                        pane.ArchiveFolder = previousFolder;
                                    else
                                    {
                                        // The folder left is refocused by the last segment of
                                        // previousFolder; otherwise the first row is focused.
                                        foreach (ListViewItem entry in pane.FileList.Items) if (entry.Text == Path.GetFileName(previousFolder)) { entry.Selected = true; entry.Focused = true; entry.EnsureVisible(); found = true; break; }
                                        ShowTabLocation(left, ref pane);
                                        if (!found && pane.FileList.Items.Count > 0)
                                        {
                                            pane.FileList.Items[0].Focused = true;
                                            pane.FileList.Items[0].Selected = true;
                                            pane.FileList.Items[0].EnsureVisible();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Entering a child folder: on failure ArchiveFolder is restored,
                                // and ShowTabLocation runs in both cases.
                                if (!LoadArchiveFolder(left))
                                    pane.ArchiveFolder = previousFolder;
                                else
                                {
                                    if (pane.FileList.Items.Count > 0)
                                    {
                                        pane.FileList.Items[0].Focused = true;
                                        pane.FileList.Items[0].Selected = true;
                                        pane.FileList.Items[0].EnsureVisible();
                                    }
                                }
                                ShowTabLocation(left, ref pane);
                            }
                        }
                        else
                        {
                            if (pane.Kind == FilePane.PaneKind.Network)
                            {
                                // The same fixed table string as in OpenPath opens the picker.
                                if (target == StringTable.Get(-2119153681)) { OpenPicker(left); }
                                else
                                {
                                    // Same leading-backslash strip as in OpenPath, applied to the
                                    // built target instead of CurrentPath.
                                    string serverPath = string.Empty;
                                    bool leading = true;
                                    for (int n = 0; n < target.Length; n++)
                                    {
                                        if (leading && target[n] != '\\') leading = false;
                                        if (leading) { if (target[n] != '\\') serverPath += target[n]; }
                                        else serverPath += target[n];
                                    }
                                    string server = FileUtils.TrimTrailingSlash(serverPath);
                                    // A bare server name becomes the new CurrentPath, with a
                                    // trailing separator, and its shares are shown.
                                    if (server.IndexOf('\\') == -1)
                                    {
                                        pane.CurrentPath = FileUtils.AddTrailingSlash(target);
                                        ShowShares(left, pane.CurrentPath);
                                    }
                                    else
                                    {
                                        pane.Reloading = true;
                                        // Below a share, an existing folder is entered, and
                                        // anything else is handled with the same extension rules
                                        // as a local file.
                                        if (Directory.Exists(FileUtils.TrimTrailingSlash(target)) && (File.GetAttributes(target) & FileAttributes.Directory) > 0)
                                        {
                                            pane.CurrentPath = FileUtils.AddTrailingSlash(target);
                                            RegisterRootPath(pane.CurrentPath);
                                            if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, left, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending))
                                            { if (pane.RestorePreviousPath()) ReloadPane(leftPaneActive); }
                                            if (pane.FileList.Items.Count > 0)
                                            {
                                                pane.FileList.Items[0].Focused = true;
                                                pane.FileList.Items[0].Selected = true;
                                                pane.FileList.Items[0].EnsureVisible();
                                            }
                                        }
                                        else
                                        {
                                            string extension = Path.GetExtension(target).ToLower();
                                            if (extension.Length > 0 && extension.IndexOf('.') == 0) extension = extension.Remove(0, 1);
                                            if (extension == StringTable.Get(-2119153690) || extension == StringTable.Get(-2119153668) || extension == StringTable.Get(-2119153678) || extension == StringTable.Get(-2119153720) || extension == StringTable.Get(-2119153697) || extension == StringTable.Get(-2119153707) || FileUtils.IsArchiveExtension(extension))
                                            {
                                                if (AppSettings.BrowseArchives)
                                                {
                                                    FilePane.ArchiveKind archiveKind = FilePane.ArchiveKind.Zip;
                                                    FileUtils.ImageKind imageKind = FileUtils.ImageKind.None;

                                                    if (extension == StringTable.Get(-2119153690))
                                                    { archiveKind = FilePane.ArchiveKind.Zip; imageKind = FileUtils.ImageKind.Zip; }
                                                    else if (extension == StringTable.Get(-2119153668))
                                                    { archiveKind = FilePane.ArchiveKind.Rar; imageKind = FileUtils.ImageKind.Rar; }
                                                    else if (extension == StringTable.Get(-2119153720))
                                                    { archiveKind = FilePane.ArchiveKind.SevenZip; imageKind = FileUtils.ImageKind.SevenZip; }
                                                    else if (extension == StringTable.Get(-2119153678))
                                                    { archiveKind = FilePane.ArchiveKind.GZip; imageKind = FileUtils.ImageKind.GZip; }
                                                    else if (extension == StringTable.Get(-2119153697))
                                                    { archiveKind = FilePane.ArchiveKind.BZip2; imageKind = FileUtils.ImageKind.BZip2; }
                                                    else if (extension == StringTable.Get(-2119153707))
                                                    { archiveKind = FilePane.ArchiveKind.Xz; imageKind = FileUtils.ImageKind.Xz; }
                                                    else if (extension == StringTable.Get(-2119153758))
                                                    { archiveKind = FilePane.ArchiveKind.TGZ; imageKind = FileUtils.ImageKind.GZip; }
                                                    else if (extension == StringTable.Get(-2119153776))
                                                    { archiveKind = FilePane.ArchiveKind.RPM; imageKind = FileUtils.ImageKind.Tar; }
                                                    else if (extension == StringTable.Get(-2119153749) || extension == StringTable.Get(-2119153758) || extension == StringTable.Get(-2119153736) || extension == StringTable.Get(-2119153778) || extension == StringTable.Get(-2119153788) || extension == StringTable.Get(-2119153766) || extension == StringTable.Get(-2119153776))
                                                    { archiveKind = FilePane.ArchiveKind.Tar; imageKind = FileUtils.ImageKind.Tar; }

                                                    if (LoadArchive(left, target, archiveKind))
                                                    {
                                                        pane.Kind = FilePane.PaneKind.Archive; pane.ArchiveImage = imageKind; pane.ArchiveFolder = string.Empty; pane.ArchiveFile = target; pane.ArchiveType = archiveKind;
                                                        if (!LoadArchiveFolder(left))
                                                        {
                                                            pane.Kind = FilePane.PaneKind.Local; pane.ArchiveFile = string.Empty; pane.ClearHistory(); OpenPath(left);
                                                            ShowTabLocation(left, ref pane);
                                                            FileUtils.OpenFile(target, pane.CurrentPath);
                                                        }
                                                        else
                                                        {
                                                            ShowTabLocation(left, ref pane);
                                                            if (pane.FileList.Items.Count > 0)
                                                            {
                                                                pane.FileList.Items[0].Focused = true;
                                                                pane.FileList.Items[0].Selected = true;
                                                                pane.FileList.Items[0].EnsureVisible();
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    FileUtils.OpenFile(target, pane.CurrentPath);
                                            }
                                            else
                                            {
                                                if (extension == AppSettings.Base64Extension || extension == AppSettings.DesExtension || extension == AppSettings.TripleDesExtension || extension == AppSettings.Aes128Extension || extension == AppSettings.Aes256Extension || extension == AppSettings.EncryptedExtension)
                                                    DecryptSelected();
                                                else
                                                {
                                                    if (extension == StringTable.Get(-2119154586))
                                                        FileUtils.OpenFile(target, pane.CurrentPath);
                                                    else
                                                    {
                                                        if (extension == StringTable.Get(-2119154564))
                                                            RunListFile(target);
                                                        else
                                                        {
                                                            if (extension == StringTable.Get(-2119154574) || extension == StringTable.Get(-2119154616))
                                                                ShowChecksumReport(pane.CurrentPath, new List<string> { target });
                                                            else
                                                                FileUtils.OpenFile(target, pane.CurrentPath);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Runs after both the folder and the file case, so the
                                        // location bar follows the pane either way.
                                        ShowTabLocation(left, ref pane);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Closes the ToggleUpdates pair for every pane kind.
            pane.ToggleUpdates();

            pane.UpdateStatus();
        }
        catch (FileNotFoundException notFound)
        { ExMsgBox.Show(notFound); }
        catch (Exception error)
        { ExMsgBox.Show(error); }
    }

    /// <summary>
    /// Reads a file of commands, removes two fixed table strings from the whole text, and splits it
    /// on ';' and newline, dropping empty pieces. For example, a;;b then newline c runs a, b and c
    /// in order through ExecuteCommand. isLoading is cleared first, and a command that sets it
    /// stops the rest. Both panes are listed again afterwards. If reading or any command throws,
    /// the file is opened with the shell instead.
    /// </summary>
    private void RunListFile(string fileName)
    {
        try
        {
            string text = File.ReadAllText(fileName).Replace(StringTable.Get(-2119154594), string.Empty).Replace(StringTable.Get(-2119154602), string.Empty);
            string[] commands = text.Split(new char[] { ';', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            isLoading = false;
            // With RemoveEmptyEntries, the split is empty only when the text has nothing but
            // separators or nothing at all; then the whole text is passed once to ExecuteCommand.
            if (commands.GetLength(0) == 0) ExecuteCommand(text);
            else
            {
                foreach (string command in commands)
                {
                    ExecuteCommand(command);
                    if (isLoading) break;
                }
            }
            RefreshPanes();
        }
        catch
        { FileUtils.OpenFile(fileName); }
    }

    /// <summary>
    /// Marks or unmarks every item whose full name, the text plus the joining string and second
    /// column when non-empty, matches mask by FileUtils.MatchesMask. The up entry and items that
    /// FileUtils.IsExcluded reports are left alone. Marking sets MarkedColor and a fixed table
    /// string in Tag; unmarking restores ListForeColor and an empty Tag.
    /// </summary>
    private void MarkItems(bool left, string mask, bool mark)
    {
        FilePane pane = GetActiveTab(left);
        if (pane == null) return;

        // BeginUpdate and EndUpdate hold repainting back during the loop, and Refresh then draws
        // the new colors once.
        pane.FileList.BeginUpdate();
        for (int n = 0; n < pane.FileList.Items.Count; n++)
        {
            string name = pane.FileList.Items[n].Text;
            if (pane.FileList.Items[n].SubItems.Count > 1 && pane.FileList.Items[n].SubItems[1].Text.Length > 0)
                name = name + StringTable.Get(-2119122181) + pane.FileList.Items[n].SubItems[1].Text;

            if (pane.FileList.Items[n].Text != StringTable.Get(-2119114443))
            {
                bool matches = FileUtils.MatchesMask(name, mask);
                if (matches == true)
                    if (FileUtils.IsExcluded(pane.FileList.Items[n]) == false)
                    {
                        if (mark == true) { pane.FileList.Items[n].ForeColor = AppSettings.ActiveOptions.MarkedColor; pane.FileList.Items[n].Tag = StringTable.Get(-2119153897); }
                        else { pane.FileList.Items[n].ForeColor = AppSettings.ActiveOptions.ListForeColor; pane.FileList.Items[n].Tag = string.Empty; }
                    }
            }
        }
        pane.FileList.EndUpdate();
        pane.FileList.Refresh();
        UpdateSelectionStatus(leftPaneActive);
    }

    // Insert, Space, Shift+arrows, right click: marks or unmarks the focused item; moveNext then focuses the next one.
    private void ToggleFocusedMark(bool left, bool moveNext)
    {
        FilePane pane = GetActiveTab(left);
        if (pane == null || pane.FileList.FocusedItem == null) return;

        ListViewItem item = pane.FileList.FocusedItem;
        // The up entry is never marked, but it still moves focus when moveNext is set.
        if (item.Text != StringTable.Get(-2119114443))
        {
            // FileUtils.IsMarked decides the direction, so each call reverses the item's current
            // state.
            if (FileUtils.IsMarked(item)) { item.ForeColor = AppSettings.ActiveOptions.ListForeColor; item.Tag = string.Empty; }
            else { item.ForeColor = AppSettings.ActiveOptions.MarkedColor; item.Tag = StringTable.Get(-2119153897); }
        }
        // On the last row there is no next item, so focus stays where it is.
        if (moveNext && item.Index + 1 < pane.FileList.Items.Count)
        {
            ListViewItem next = pane.FileList.Items[item.Index + 1];
            // The old item is deselected so only the newly focused row is selected.
            item.Selected = false;
            next.Selected = true;
            next.Focused = true;
            next.EnsureVisible();
        }
        UpdateSelectionStatus(left);
    }
}
