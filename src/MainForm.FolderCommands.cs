using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Builds the file list for RenameForm from the active pane. Items marked through
    /// FileUtils.IsMarked are used first. If none are marked, the selected items are used instead.
    /// The dialog opens only when at least one name was collected.
    /// </summary>
    private void OpenMultiRename(object sender, EventArgs e)
    {
        try
        {
            // The panes are looked up again on each call, so a tab switch between commands is
            // always taken into account.
            FilePane l_McPanel = GetActiveTab(leftPaneActive);
            if (l_McPanel == null) return;
            ListView l_ListViewTemp = l_McPanel.FileList;
            // The command does nothing on a pane that is not ready or whose Kind is Remote or
            // Archive. No message is shown in those cases.
            if (l_McPanel.IsReady && l_McPanel.Kind != FilePane.PaneKind.Remote && l_McPanel.Kind != FilePane.PaneKind.Archive)
            {
                RenameForm l_RenameForm = new RenameForm();
                // Names added below are bare file names without a directory. BaseDirectory gives
                // the folder they belong to.
                l_RenameForm.BaseDirectory = l_McPanel.CurrentPath;
                string l_sFilename;
                for (int n = 0; n < l_ListViewTemp.Items.Count; n++)
                {
                    // Scans the items by index in list order, so RenameForm receives the marked
                    // files in the order they are displayed.
                    if (FileUtils.IsMarked(l_ListViewTemp.Items[n]))
                    {
                        l_sFilename = l_ListViewTemp.Items[n].Text;
                        // The full name is rebuilt from the item text, then StringTable entry
                        // -2119122181, then the extension column, but only when column 1 exists
                        // and is not empty. For example, an item "report" with extension column
                        // "txt" becomes "report" + entry + "txt", while an item with an empty
                        // extension column stays "report".
                        if (l_ListViewTemp.Items[n].SubItems.Count > 1 && l_ListViewTemp.Items[n].SubItems[1].Text.Length > 0) l_sFilename += StringTable.Get(-2119122181) + l_ListViewTemp.Items[n].SubItems[1].Text;
                        l_RenameForm.AddFile(l_sFilename);
                    }
                }
                // Fallback path: with nothing marked, the selected items are used. This lets a
                // single highlighted file be renamed without marking it first.
                if (l_RenameForm.GetFileCount() == 0)
                {
                    foreach (ListViewItem l_ListViewItemTemp in l_ListViewTemp.SelectedItems)
                    {
                        l_sFilename = l_ListViewItemTemp.Text;
                        if (l_ListViewItemTemp.SubItems.Count > 1 && l_ListViewItemTemp.SubItems[1].Text.Length > 0) l_sFilename += StringTable.Get(-2119122181) + l_ListViewItemTemp.SubItems[1].Text;
                        // Only this fallback loop skips the up-level entry, whose text is
                        // StringTable entry -2119114443, so that row is never offered for renaming
                        // when it is merely selected.
                        if (l_sFilename != StringTable.Get(-2119114443)) l_RenameForm.AddFile(l_sFilename);
                    }
                }
                // When nothing was collected, no dialog opens. The panes are refreshed after the
                // modal dialog closes, whatever the dialog returned.
                if (l_RenameForm.GetFileCount() > 0)
                {
                    l_RenameForm.ShowDialog();
                    RefreshPanes();
                }
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Asks for a directory and sends the active pane there. Three kinds of input are handled: the
    /// up-level text, ordinary paths, and paths that start with StringTable entry -2119153681,
    /// which take their own branch.
    /// </summary>
    private void GoToDirectory(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            if( l_Panel == null ) return;
            OptionPickerDialog l_GotoPathDialog = new OptionPickerDialog();
            l_GotoPathDialog.Text = kControls.McMsg.LBL_GOTODIR;
            l_GotoPathDialog.PromptLabel.Text = kControls.McMsg.LBL_ENDIR + StringTable.Get(-2119117868);
            // The combo box starts empty on every call, so no earlier entry is offered as a
            // default.
            l_GotoPathDialog.SelectionCombo.Text = string.Empty;
            String l_sPath = string.Empty;
            if (l_GotoPathDialog.ShowDialog() == DialogResult.OK)
            {
                // A trailing slash is added before the checks below, so the comparison with the
                // current path (which also ends in a slash) works for input typed with or without
                // one.
                l_sPath = FileUtils.AddTrailingSlash(l_GotoPathDialog.SelectionCombo.Text);
                // Typing only the up-level text (after the trailing slash is trimmed) goes to the
                // parent of the pane's current path instead of being resolved as a relative path.
                if (FileUtils.TrimTrailingSlash(l_sPath) == StringTable.Get(-2119114443))
                {
                    l_sPath = FileUtils.GetParentPath(l_Panel.CurrentPath);
                }
                // An empty result shows MSG_EMPTPATH and leaves the pane unchanged.
                if (l_sPath.Length == 0)
                {
                    kControls.ExMsgBox.Show(kControls.McMsg.MSG_EMPTPATH, true);
                    return;
                }
                // Paths that do not start with StringTable entry -2119153681 go through
                // Path.GetFullPath. That call resolves relative input against the process's
                // current directory, not against the pane's current path. The resolved path must
                // exist as a directory; otherwise MSG_NOPATH is shown.
                if (!l_sPath.StartsWith(StringTable.Get(-2119153681)))
                {
                    l_sPath = System.IO.Path.GetFullPath(l_sPath);
                    if (!System.IO.Path.IsPathRooted(l_sPath))
                    {
                        return;
                    }
                    if (!System.IO.Directory.Exists(l_sPath))
                    {
                        kControls.ExMsgBox.Show(kControls.McMsg.MSG_NOPATH, true);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // In the prefixed branch, GetFullPath only tests whether the text can be
                        // parsed, and its result is discarded. If it throws, the text is passed to
                        // ShowShares for the active side and navigation stops there.
                        System.IO.Path.GetFullPath(l_sPath);
                    }
                    catch
                    {
                        ShowShares(leftPaneActive, l_sPath);
                        return;
                    }
                }
                // Navigation happens only when the new path differs from the current one, ignoring
                // case. Re-entering the same folder in different casing therefore does not relist
                // it.
                if (l_sPath != null && l_sPath.Length > 0 && l_sPath.ToLower() != l_Panel.CurrentPath.ToLower())
                {
                    // The path is stored with a trailing slash, the same form LocateFile and the
                    // root commands use for CurrentPath.
                    l_Panel.CurrentPath = FileUtils.AddTrailingSlash(l_sPath);
                    RegisterRootPath(l_Panel.CurrentPath);
                    // FillFileList fills the list directly. If it reports failure and the pane can
                    // restore its previous path, the pane is reloaded at that restored path. If
                    // restoring also fails, the new path stays in place.
                    if (!FileUtils.FillFileList(l_Panel.CurrentPath, l_Panel.FileList, leftPaneActive, ref smallIcons, ref largeIcons, l_Panel.ShowHidden, l_Panel.SortColumn, l_Panel.SortDescending) && l_Panel.RestorePreviousPath())
                    {
                        ReloadPane(leftPaneActive);
                    }
                    driveListReady = false;
                    // FindString does a prefix search on the path root, for example "C:\" for
                    // "C:\Data\". When no entry matches it returns -1, and setting SelectedIndex
                    // to -1 clears the combo box selection.
                    if (leftPaneActive) leftDriveBox.SelectedIndex = leftDriveBox.FindString(System.IO.Path.GetPathRoot(l_Panel.CurrentPath));
                    else rightDriveBox.SelectedIndex = rightDriveBox.FindString(System.IO.Path.GetPathRoot(l_Panel.CurrentPath));
                    driveListReady = true;
                    ShowTabLocation(leftPaneActive, ref l_Panel);
                    // The first row of a non-empty list is focused, selected and scrolled into
                    // view, so keyboard navigation starts at the top.
                    if (l_Panel.FileList.Items.Count > 0)
                    {
                        l_Panel.FileList.Items[0].Focused = true;
                        l_Panel.FileList.Items[0].Selected = true;
                        l_Panel.FileList.Items[0].EnsureVisible();
                    }
                }
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Callback given to the search dialog. It moves the active pane to the file's folder and
    /// selects the file's row. Nothing happens when the path is null, empty or not an existing
    /// file.
    /// </summary>
    private void LocateFile(string filePath)
    {
        FilePane l_Panel = GetActiveTab(leftPaneActive);
        if (l_Panel == null) return;
        String l_sFilepath = filePath;
        if (l_sFilepath != null && l_sFilepath.Length > 0 && System.IO.File.Exists(l_sFilepath))
        {
            // The name is compared case-sensitively with the item text, while the extension is
            // lower-cased for a case-insensitive comparison.
            string l_sName = System.IO.Path.GetFileNameWithoutExtension(l_sFilepath);
            string l_sExt = System.IO.Path.GetExtension(l_sFilepath).ToLower();
            string l_sPath = FileUtils.AddTrailingSlash(System.IO.Path.GetDirectoryName(l_sFilepath));
            l_Panel.CurrentPath = l_sPath;
            // OpenPath relists the pane before the loop runs, so the loop searches the new
            // folder's items and not the old ones.
            OpenPath(leftPaneActive);
            Boolean l_bFound = false;
            foreach (ListViewItem l_ListViewItemTemp in l_Panel.FileList.Items)
            {
                if (l_ListViewItemTemp.Text == l_sName)
                {
                    if (l_sExt.Length > 0)
                    {
                        string l_sItemExt = string.Empty;
                        // The item's extension is rebuilt as StringTable entry -2119122181 plus
                        // the lower-cased column 1, so that it can be compared with
                        // Path.GetExtension's result. An item with no extension column (one
                        // subitem or fewer) keeps an empty string here.
                        if (l_ListViewItemTemp.SubItems.Count > 1) l_sItemExt = StringTable.Get(-2119122181) + l_ListViewItemTemp.SubItems[1].Text.ToLower();
                        if (l_sExt == l_sItemExt)
                        {
                            l_bFound = true;
                        }
                        else if (l_sItemExt.Length == 0)
                        {
                            l_bFound = true;
                        }
                    }
                    else
                    {
                        l_bFound = true;
                    }
                    // The first matching row is selected and the loop stops. If the list has no
                    // match, the pane is left in the new folder with nothing newly selected.
                    if (l_bFound)
                    {
                        l_Panel.Focus();
                        l_ListViewItemTemp.Selected = true;
                        l_ListViewItemTemp.Focused = true;
                        l_ListViewItemTemp.EnsureVisible();
                        break;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Opens SearchDialog without blocking the main form, with LocateFile as its callback. The
    /// dialog is centred over the main form by hand.
    /// </summary>
    private void ShowProcesses(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            if (l_Panel == null) return;
            SearchDialog l_ProcessesDialog = new SearchDialog();
            l_ProcessesDialog.SetLocateCallback(LocateFile);
            // The offsets centre the dialog within the form's outer size. For example, a
            // 1000-pixel-wide form and a 400-pixel-wide dialog give l_iLeft = 300, which is added
            // to this.Left. A dialog wider than the form gives a negative offset.
            int l_iLeft=(this.Width - l_ProcessesDialog.Width)/2;
            int l_iTop=( this.Height - l_ProcessesDialog.Height) /2;
            // StartPosition must be Manual, or the Left and Top values set next would be ignored
            // when the dialog is shown.
            l_ProcessesDialog.StartPosition = FormStartPosition.Manual;
            l_ProcessesDialog.Left = this.Left + l_iLeft;
            l_ProcessesDialog.Top = this.Top + l_iTop;
            l_ProcessesDialog.Show();
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// The sort handlers pass column indices 0 to 4 to SortByColumn. These follow the subitem
    /// layout built in LoadRemoteDirectory: text, extension, size, modified time and attributes.
    /// </summary>
    private void SortByName(object sender, EventArgs e)
    {
        SortByColumn(leftPaneActive, 0);
    }

    private void SortByExtension(object sender, EventArgs e)
    {
        SortByColumn(leftPaneActive, 1);
    }

    private void SortBySize(object sender, EventArgs e)
    {
        SortByColumn(leftPaneActive, 2);
    }

    private void SortByDate(object sender, EventArgs e)
    {
        SortByColumn(leftPaneActive, 3);
    }

    private void SortByAttributes(object sender, EventArgs e)
    {
        SortByColumn(leftPaneActive, 4);
    }

    private void InvertSortOrder(object sender, EventArgs e)
    {
        // Passes the active side's current sort column (leftSortColumn or rightSortColumn) back to
        // SortByColumn instead of a fixed index.
        SortByColumn(leftPaneActive, (leftPaneActive ? leftSortColumn : rightSortColumn));
    }

    /// <summary>
    /// Opens the kView viewer in multi-edit mode at the active pane's path, or at an empty path
    /// when no pane is available. OnViewerClosed is attached to OnCloseMultiEdit before View is
    /// called, so the close notification is wired up from the start.
    /// </summary>
    private void OpenMultiEdit(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            kViewers.kView l_ViewForm = new kViewers.kView();
            l_ViewForm.OnCloseMultiEdit += new kViewers.kView.CloseMultiEdit(OnViewerClosed);
            l_ViewForm.View(false, l_Panel != null ? l_Panel.CurrentPath : string.Empty);
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Chooses what FileCompareForm compares from the selections in both panes. Two files in the
    /// active pane with none in the other pane, or exactly one file in each pane, form a pair. Any
    /// other combination passes both lists to the list constructor.
    /// </summary>
    private void CompareFiles(object sender, EventArgs e)
    {
        try
        {
            // Both lists are collected with the same flag arguments and differ only in the side.
            // The first argument picks the left pane (true) or the right pane (false).
            List<string> l_LeftSelectedFiles = CollectSelectedPaths(true, true, false, true);
            List<string> l_RightSelectedFiles = CollectSelectedPaths(false, true, false, true);
            string l_sFile1=string.Empty;
            string l_sFile2=string.Empty;
            bool l_bNotAPair=false;
            if (leftPaneActive)
            {
                if (l_LeftSelectedFiles.Count == 2 && l_RightSelectedFiles.Count == 0)
                {
                    l_sFile1 = l_LeftSelectedFiles[0];
                    l_sFile2 = l_LeftSelectedFiles[1];
                }
                else if (l_LeftSelectedFiles.Count == 1 && l_RightSelectedFiles.Count == 1)
                {
                    // In both branches, a one-and-one selection puts the left pane's file first
                    // and the right pane's file second, whichever pane is active.
                    l_sFile1 = l_LeftSelectedFiles[0];
                    l_sFile2 = l_RightSelectedFiles[0];
                }
                else l_bNotAPair = true;
            }
            else
            {
                if (l_RightSelectedFiles.Count == 2 && l_LeftSelectedFiles.Count == 0)
                {
                    l_sFile1 = l_RightSelectedFiles[0];
                    l_sFile2 = l_RightSelectedFiles[1];
                }
                else if (l_RightSelectedFiles.Count == 1 && l_LeftSelectedFiles.Count == 1)
                {
                    l_sFile1 = l_LeftSelectedFiles[0];
                    l_sFile2 = l_RightSelectedFiles[0];
                }
                else l_bNotAPair = true;
            }
            FileCompareForm l_DiffForm;
            // A selection with no files on either side also falls through to the list constructor
            // with two empty lists.
            if (l_bNotAPair) l_DiffForm = new FileCompareForm(l_LeftSelectedFiles, l_RightSelectedFiles);
            else l_DiffForm = new FileCompareForm(l_sFile1, l_sFile2);
            l_DiffForm.Show();
            // Both panes' marks are cleared only after the form is shown. If the constructor or
            // Show throws, the catch is reached first and the marks stay.
            ClearMarks(true);
            ClearMarks(false);
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    private void CopyMarkedNames(object sender, EventArgs e)
    {
        // The marks are cleared straight after exporting through OnUnmarkAllClick, which the two
        // save handlers below do not do.
        ExportSelection(true, false);
        OnUnmarkAllClick(sender, new EventArgs());
    }

    private void SaveMarkedPaths(object sender, EventArgs e)
    {
        // The save variants keep the marks and only refresh the active side's selection status.
        // The second argument is the only difference between this handler and SaveMarkedNames.
        ExportSelection(false, true);
        UpdateSelectionStatus(leftPaneActive);
    }

    private void SaveMarkedNames(object sender, EventArgs e)
    {
        ExportSelection(false, false);
        UpdateSelectionStatus(leftPaneActive);
    }

    /// <summary>
    /// Completion callback for CompareDialog. The panes are refreshed only when the dialog reports
    /// a change, which avoids relisting both folders after a comparison that altered nothing.
    /// </summary>
    private void RefreshIfNeeded(bool changed)
    {
        if (changed) RefreshPanes();
    }

    /// <summary>
    /// Opens the folder comparison dialog for the left and right panes (GetActiveTab(true) and
    /// GetActiveTab(false)), whichever side is active. The left pane always fills LeftPathBox.
    /// </summary>
    private void SynchronizeFolders(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel1 = GetActiveTab(true);
            FilePane l_Panel2 = GetActiveTab(false);
            // Both panes must exist and be ready, and neither may be an Archive or Remote pane.
            // Otherwise the command ends silently.
            if (l_Panel1 == null || l_Panel2 == null || !l_Panel1.IsReady || !l_Panel2.IsReady) return;
            if (l_Panel1.Kind != FilePane.PaneKind.Archive && l_Panel2.Kind != FilePane.PaneKind.Archive && l_Panel1.Kind != FilePane.PaneKind.Remote && l_Panel2.Kind != FilePane.PaneKind.Remote)
            {
                CompareDialog l_SyncDialog = new CompareDialog();
                l_SyncDialog.LeftPathBox.Text = l_Panel1.CurrentPath;
                l_SyncDialog.RightPathBox.Text = l_Panel2.CurrentPath;
                l_SyncDialog.SetCompletedCallback(RefreshIfNeeded);
                // Shown without blocking, so the only route back into the main form is the
                // RefreshIfNeeded callback.
                l_SyncDialog.Show();
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Colours the rows that have no equal counterpart in the other pane. Two entries with the same
    /// name count as equal only when this side's file time is not later than the other side's and
    /// both sizes match.
    /// </summary>
    private void MarkDifferences(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel1 = GetActiveTab(leftPaneActive);
            FilePane l_Panel2 = GetActiveTab(!leftPaneActive);
            bool l_bThereIsAnyDifference = false;
            if (l_Panel1 == null || l_Panel2 == null) return;
            // Existing marks on both sides are cleared first, so the result shows only this
            // comparison.
            ClearMarks(true);
            ClearMarks(false);
            List<string> l_Panel1Items = GetItemNames(leftPaneActive, true);
            List<string> l_Panel2Items = GetItemNames(!leftPaneActive, true);
            bool l_bItemFound = false;
            string l_sPanel1Path = l_Panel1.CurrentPath;
            string l_sPanel2Path = l_Panel2.CurrentPath;
            DateTime l_dtTemp1;
            DateTime l_dtTemp2;
            foreach (string l_sItemName1 in l_Panel1Items)
            {
                l_bItemFound = false;
                foreach (string l_sItemName2 in l_Panel2Items)
                {
                    // Names are compared with ==, which is case-sensitive, so "A.txt" and "a.txt"
                    // count as different entries. The row lookup further down, however, ignores
                    // case.
                    if (l_sItemName1 == l_sItemName2)
                    {
                        // Item is found
                        l_bItemFound = true;
                        // Date of the item
                        l_dtTemp1 = FileUtils.GetFileTime(System.IO.Path.Combine(l_sPanel1Path, l_sItemName1), false);
                        l_dtTemp2 = FileUtils.GetFileTime(System.IO.Path.Combine(l_sPanel2Path, l_sItemName2), false);
                        // For example, when a.txt is newer on this side, it fails here and gets
                        // marked. In the second loop the other side's copy is not newer, so it is
                        // marked only if the sizes differ. Equal times with different sizes mark
                        // both copies.
                        if (l_dtTemp1 > l_dtTemp2)
                        {
                            l_bItemFound = false;
                        }
                        else
                        {
                            // Only FileUtils.GetFileSize and GetFileTime decide equality; the file
                            // contents are never read.
                            if (FileUtils.GetFileSize(System.IO.Path.Combine(l_sPanel1Path, l_sItemName1)) == FileUtils.GetFileSize(System.IO.Path.Combine(l_sPanel2Path, l_sItemName2)))
                            {
                                // Items are equal
                                break;
                            }
                            else
                            {
                                l_bItemFound = false;
                            }
                        }
                    }
                }
                if (!l_bItemFound)
                {
                    // The differing name is split into a lower-cased base name and extension so it
                    // can be matched against the row text and column 1.
                    string l_sItemName = System.IO.Path.GetFileNameWithoutExtension(l_sItemName1).ToLower();
                    string l_sExt = System.IO.Path.GetExtension(l_sItemName1).ToLower();
                    // When the extension begins with StringTable entry -2119122181, its first
                    // character is removed so it can equal the extension column's text.
                    if (l_sExt.IndexOf(StringTable.Get(-2119122181)) == 0)
                    {
                        l_sExt = l_sExt.Remove(0, 1);
                    }
                    foreach (ListViewItem l_ListViewItemTemp in l_Panel1.FileList.Items)
                    {
                        // The row needs at least two subitems. A row without an extension column
                        // is never marked, even when its name differs.
                        if (l_ListViewItemTemp != null && l_ListViewItemTemp.Text.ToLower() == l_sItemName && l_ListViewItemTemp.SubItems.Count > 1 && l_ListViewItemTemp.SubItems[1].Text.ToLower() == l_sExt)
                        {
                            // A marked row gets MarkedColor as its text colour and StringTable
                            // entry -2119153897 as its Tag. Every row that matches the name and
                            // extension is marked, not only the first.
                            l_ListViewItemTemp.ForeColor = AppSettings.ActiveOptions.MarkedColor;
                            l_ListViewItemTemp.Tag = StringTable.Get(-2119153897);
                            l_bThereIsAnyDifference = true;
                        }
                    }
                }
            }
            // Mirror pass for the second pane, with the time test reversed: here a file is unequal
            // when the second pane's copy is the newer one.
            foreach (string l_sItemName2 in l_Panel2Items)
            {
                l_bItemFound = false;
                foreach (string l_sItemName1 in l_Panel1Items)
                {
                    if (l_sItemName1 == l_sItemName2)
                    {
                        // Item is found
                        l_bItemFound = true;
                        // Date of the item
                        l_dtTemp1 = FileUtils.GetFileTime(System.IO.Path.Combine(l_sPanel1Path, l_sItemName1), false);
                        l_dtTemp2 = FileUtils.GetFileTime(System.IO.Path.Combine(l_sPanel2Path, l_sItemName2), false);
                        if (l_dtTemp2 > l_dtTemp1)
                        {
                            l_bItemFound = false;
                        }
                        else
                        {
                            if (FileUtils.GetFileSize(System.IO.Path.Combine(l_sPanel1Path, l_sItemName1)) == FileUtils.GetFileSize(System.IO.Path.Combine(l_sPanel2Path, l_sItemName2)))
                            {
                                // Items are equal
                                break;
                            }
                            else
                            {
                                l_bItemFound = false;
                            }
                        }
                    }
                }
                if (!l_bItemFound)
                {
                    string l_sItemName = System.IO.Path.GetFileNameWithoutExtension(l_sItemName2).ToLower();
                    string l_sExt = System.IO.Path.GetExtension(l_sItemName2).ToLower();
                    if (l_sExt.IndexOf(StringTable.Get(-2119122181)) == 0)
                    {
                        l_sExt = l_sExt.Remove(0, 1);
                    }
                    foreach (ListViewItem l_ListViewItemTemp in l_Panel2.FileList.Items)
                    {
                        if (l_ListViewItemTemp != null && l_ListViewItemTemp.Text.ToLower() == l_sItemName && l_ListViewItemTemp.SubItems.Count > 1 && l_ListViewItemTemp.SubItems[1].Text.ToLower() == l_sExt)
                        {
                            l_ListViewItemTemp.ForeColor = AppSettings.ActiveOptions.MarkedColor;
                            l_ListViewItemTemp.Tag = StringTable.Get(-2119153897);
                            l_bThereIsAnyDifference = true;
                        }
                    }
                }
            }
            // When both panes show the same folder (ignoring case), LBL_DIREQ is shown even if
            // rows were marked. Otherwise LBL_FILEEQ appears only when no row was marked, and
            // nothing is shown when differences exist.
            if (l_sPanel1Path.ToLower() == l_sPanel2Path.ToLower())
            {
                MessageBox.Show(kControls.McMsg.LBL_DIREQ, kControls.McMsg.LBL_COMPARE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (!l_bThereIsAnyDifference)
            {
                MessageBox.Show(kControls.McMsg.LBL_FILEEQ, kControls.McMsg.LBL_COMPARE, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Shares the folder of a ready Local pane. The dialog is pre-filled from the current path, and
    /// on OK the share is created or updated.
    /// </summary>
    private void ShareFolder(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            if (l_Panel == null) return;
            if (l_Panel.IsReady && l_Panel.Kind == FilePane.PaneKind.Local)
            {
                SessionInfo l_ShareDirForm = new SessionInfo();
                // The trailing slash is removed before Path.GetFileName is called, because
                // GetFileName returns an empty string for a path ending in a separator. For
                // example, "C:\Data\" becomes the path "C:\Data" and the share name "Data".
                l_ShareDirForm.PathBox.Text = FileUtils.TrimTrailingSlash(l_Panel.CurrentPath);
                l_ShareDirForm.ShareNameBox.Text = System.IO.Path.GetFileName(FileUtils.TrimTrailingSlash(l_Panel.CurrentPath));
                // The default limit of 4 users applies only when no share with this name exists
                // yet. The lookup below overwrites it for an existing share.
                l_ShareDirForm.MaxUsersBox.Value = new decimal(4);
                SharedFolder l_WNetShare = SharedFolder.GetByName(l_ShareDirForm.ShareNameBox.Text);
                if (l_WNetShare != null)
                {
                    l_ShareDirForm.DescriptionBox.Text = l_WNetShare.GetDescription();
                    l_ShareDirForm.MaxUsersBox.Value = new decimal(l_WNetShare.GetMaxUsers());
                }
                if (l_ShareDirForm.ShowDialog() == DialogResult.OK)
                {
                    // The lookup is repeated using the name from the dialog, since the user may
                    // have changed it. A new name means creating a share, and an existing name
                    // means updating that share.
                    l_WNetShare = SharedFolder.GetByName(l_ShareDirForm.ShareNameBox.Text);
                    if (l_WNetShare == null)
                    {
                        // MaxUsersBox.Value is a decimal and is converted to uint for Create. The
                        // path comes from PathBox, trimmed again in case the user typed a trailing
                        // slash.
                        SharedFolder.ShareResult l_ErrorCode = SharedFolder.Create(FileUtils.TrimTrailingSlash(l_ShareDirForm.PathBox.Text), l_ShareDirForm.ShareNameBox.Text, SharedFolder.ShareType.DiskDrive, (uint)l_ShareDirForm.MaxUsersBox.Value, l_ShareDirForm.DescriptionBox.Text, l_ShareDirForm.ShareAccess);
                        // Only four results produce a message. Any other ShareResult ends the
                        // command without feedback.
                        switch (l_ErrorCode)
                        {
                            case SharedFolder.ShareResult.ReadOnly:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDFORB, kControls.McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case SharedFolder.ShareResult.Ok:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDDIR, kControls.McMsg.LBL_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case SharedFolder.ShareResult.PathInvalid:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDWRGNM, kControls.McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case SharedFolder.ShareResult.Password:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDDIRALRD, kControls.McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Update receives no path or name, so edits to PathBox do not affect an
                        // existing share. Only the user limit, description and access are applied.
                        SharedFolder.ShareResult l_ErrorCode = l_WNetShare.Update((uint)l_ShareDirForm.MaxUsersBox.Value, l_ShareDirForm.DescriptionBox.Text, l_ShareDirForm.ShareAccess);
                        switch (l_ErrorCode)
                        {
                            case SharedFolder.ShareResult.ReadOnly:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDFORB, kControls.McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case SharedFolder.ShareResult.Ok:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDDIR, kControls.McMsg.LBL_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case SharedFolder.ShareResult.PathInvalid:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDWRGNM, kControls.McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case SharedFolder.ShareResult.Password:
                                MessageBox.Show(kControls.McMsg.LBL_SHAREDDIRALRD, kControls.McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Removes the share found for the current folder of a ready Local pane.
    /// </summary>
    private void UnshareFolder(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            if (l_Panel == null) return;
            if (l_Panel.IsReady && l_Panel.Kind == FilePane.PaneKind.Local)
            {
                // The lookup is by path, not by name, so a share whose name was changed in
                // ShareFolder is still found.
                SharedFolder l_WShare = SharedFolder.GetByPath(FileUtils.TrimTrailingSlash(l_Panel.CurrentPath));
                if (l_WShare == null)
                {
                    // When no share exists for the path, the MSG_ALRDSHARED warning is shown and
                    // nothing is deleted.
                    MessageBox.Show(kControls.McMsg.MSG_ALRDSHARED, kControls.McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Delete runs only when the share status, lower-cased, equals StringTable
                    // entry -2119154239. Any other status ends silently, and so does a Delete
                    // result other than Ok.
                    if (l_WShare.GetStatus().ToLower() == StringTable.Get(-2119154239))
                    {
                        SharedFolder.ShareResult l_ErrorCode = l_WShare.Delete();
                        if (l_ErrorCode == SharedFolder.ShareResult.Ok)
                        {
                            MessageBox.Show(kControls.McMsg.LBL_SHAREDEND, kControls.McMsg.LBL_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }
    /// <summary>
    /// Closes the remote connection for the active pane. It is registered as the pane's close
    /// handler in ConnectRemote and is also called when the first listing fails. The ref parameter
    /// lets it set the caller's variable to null.
    /// </summary>
    private void DropConnection(ref FtpConnection folder)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            if (l_Panel == null) return;
            if (folder != null)
            {
                // The connection leaves openFolders only when the list is non-empty and
                // CountConnectionUsers finds one user or none. For example, the same connection
                // open in both panes counts 2 and stays listed. The drive list is rebuilt only
                // when an entry was removed.
                if (openFolders.Count > 0)
                {
                    if (CountConnectionUsers(ref folder) <= 1)
                    {
                        openFolders.Remove(folder);
                        ReloadDriveList();
                    }
                }
                folder = null;
                // The pane is disconnected even when the connection stays in openFolders for the
                // other pane.
                l_Panel.Disconnect();
                // Attribute column 4 goes back to width 50, undoing the 80 that
                // LoadRemoteDirectory sets for long remote attribute strings.
                if (l_Panel.FileList.Columns.Count >= 5 && l_Panel.FileList.Columns[4].Width != 50) l_Panel.FileList.Columns[4].Width = 50;
                // Both panes are reloaded, since the drive list and the other pane may have shown
                // the dropped connection.
                ReloadPane(leftPaneActive);
                ReloadPane(!leftPaneActive);
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }
    /// <summary>
    /// Counts the FilePane controls on the current tab page of each side whose Connection equals
    /// folder when compared with ==. DropConnection uses the count to decide whether the connection
    /// is still needed.
    /// </summary>
    private int CountConnectionUsers(ref FtpConnection folder)
    {
        int l_iCount = 0;
        FilePane l_PanelTemp = null;
        // Missing tab controls give 0. An empty left or right tab control returns the count
        // gathered up to that point.
        if (LeftTabs == null || RightTabs == null) return l_iCount;
        try
        {
            if (LeftTabs.TabPages.Count == 0 || LeftTabs.TabPages.Count < leftTabIndex) return l_iCount;
            for (int n = 0; n < LeftTabs.TabPages[leftTabIndex].Controls.Count; n++)
            {
                if (LeftTabs.TabPages[leftTabIndex].Controls[n] is FilePane)
                {
                    l_PanelTemp = (FilePane)LeftTabs.TabPages[leftTabIndex].Controls[n];
                    // Only the current tab page of each side is scanned, so a connection used by a
                    // pane on another tab is not counted.
                    if (l_PanelTemp.Connection == folder)
                    {
                        l_iCount++;
                    }
                }
            }
            if (RightTabs.TabPages.Count == 0 || RightTabs.TabPages.Count < rightTabIndex) return l_iCount;
            for (int n = 0; n < RightTabs.TabPages[rightTabIndex].Controls.Count; n++)
            {
                if (RightTabs.TabPages[rightTabIndex].Controls[n] is FilePane)
                {
                    l_PanelTemp = (FilePane)RightTabs.TabPages[rightTabIndex].Controls[n];
                    if (l_PanelTemp.Connection == folder)
                    {
                        l_iCount++;
                    }
                }
            }
        }
        catch (Exception exc)
        {
            // An exception is shown, and the partial count is still returned to the caller.
            kControls.ExMsgBox.Show(exc);
        }
        return l_iCount;
    }

    /// <summary>
    /// Lists a remote folder into the active FilePane of the given side. It returns true after
    /// filling the list, and false when there is no pane, when the pane is not Remote, or when an
    /// exception occurs (the exception is shown first).
    /// </summary>
    private bool LoadRemoteDirectory(bool left, string path)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(left);
            if (l_Panel == null) return false;
            if (l_Panel.Kind == FilePane.PaneKind.Remote)
            {
                // The wait cursor is restored at the end of the success path.
                System.Windows.Forms.Cursor l_OrigCursorState = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                ListViewItem l_ListViewItemUpLevel = null;
                // The up-level row is built first and inserted as the first row after Clear. It
                // carries the same five columns as the other rows, with the up-level label in the
                // size column.
                l_ListViewItemUpLevel = new ListViewItem(StringTable.Get(-2119114443), AppSettings.UpIconIndex);
                l_ListViewItemUpLevel.ForeColor = AppSettings.ActiveOptions.ListForeColor;
                l_ListViewItemUpLevel.Tag = string.Empty;
                l_ListViewItemUpLevel.SubItems.Add(string.Empty);
                l_ListViewItemUpLevel.SubItems.Add(StringTable.Get(-2119154388) + kControls.McMsg.LBL_UP + StringTable.Get(-2119153871));
                l_ListViewItemUpLevel.SubItems.Add(string.Empty);
                l_ListViewItemUpLevel.SubItems.Add(string.Empty);
                // The listing comes from the connection's ListDirectory for the given path.
                // Entries named StringTable entry -2119122181 or -2119114443 are dropped, so the
                // only up-level row is the one built above.
                FtpEntry[] l_Entries = l_Panel.Connection.ListDirectory(path);
                EntryList l_EntryList = new EntryList();
                foreach (FtpEntry l_EntryTemp in l_Entries)
                {
                    if (l_EntryTemp.GetName() != StringTable.Get(-2119122181) && l_EntryTemp.GetName() != StringTable.Get(-2119114443))
                    {
                        l_EntryList.Add(l_EntryTemp);
                    }
                }
                ListViewItem[] l_ListViewItemTemp = null;
                int l_iAttributesLength = 0;
                // With no entries left the array stays null, and only the up-level row is added
                // below.
                if (l_EntryList.Count > 0)
                {
                    l_ListViewItemTemp = new ListViewItem[l_EntryList.Count];
                }
                for (int l_nListViewItemTempIndex = 0; l_nListViewItemTempIndex < l_EntryList.Count; l_nListViewItemTempIndex++)
                {
                    // Rows use five columns: name, extension, size (or LBL_DIR label for folders),
                    // modified time in AppSettings.DateFormat, and attributes. The sort columns 0
                    // to 4 index into this layout.
                    if (l_EntryList[l_nListViewItemTempIndex].GetKind() == FtpEntry.EntryKind.Directory)
                    {
                        // Drawing a directory icon
                        l_ListViewItemTemp[l_nListViewItemTempIndex] = new ListViewItem(l_EntryList[l_nListViewItemTempIndex].GetName(), AppSettings.FolderIconIndex);
                        l_ListViewItemTemp[l_nListViewItemTempIndex].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                        l_ListViewItemTemp[l_nListViewItemTempIndex].Tag = string.Empty;
                        l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(string.Empty);
                        l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(StringTable.Get(-2119154388) + kControls.McMsg.LBL_DIR + StringTable.Get(-2119153871));
                        l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(l_EntryList[l_nListViewItemTempIndex].GetModified().ToString(AppSettings.DateFormat));
                        l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(l_EntryList[l_nListViewItemTempIndex].GetAttributes());
                        // l_iAttributesLength tracks the longest attribute string across all
                        // entries. It decides the column width below.
                        if (l_EntryList[l_nListViewItemTempIndex].GetAttributes().Length > l_iAttributesLength) l_iAttributesLength = l_EntryList[l_nListViewItemTempIndex].GetAttributes().Length;
                    }
                    else if (l_EntryList[l_nListViewItemTempIndex].GetKind() == FtpEntry.EntryKind.File)
                    {
                        // Drawing a file icon
                        l_ListViewItemTemp[l_nListViewItemTempIndex] = new ListViewItem(l_EntryList[l_nListViewItemTempIndex].GetBaseName(), AppSettings.FileIconOffset);
                        l_ListViewItemTemp[l_nListViewItemTempIndex].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                        l_ListViewItemTemp[l_nListViewItemTempIndex].Tag = string.Empty;
                        string l_sExt = l_EntryList[l_nListViewItemTempIndex].GetExtension().ToLower();
                        int l_iIconIndex = 1;
                        // The extension is lower-cased and loses one leading '.' before the icon
                        // checks. The extension column below still gets GetExtension's original
                        // text.
                        if (l_sExt.Length > 0 && l_sExt[0] == '.') l_sExt = l_sExt.Remove(0, 1);
                        // Icons are chosen in this order: no extension gets the unknown icon; the
                        // configured Base64, DES, TripleDES and AES extensions get the special
                        // icon; the StringTable archive extensions or FileUtils.IsArchiveExtension
                        // get the archive icon; StringTable entry -2119154564 gets the zip icon;
                        // anything else goes to the icon cache.
                        if (l_sExt.Length == 0)
                        {
                            l_ListViewItemTemp[l_nListViewItemTempIndex].ImageIndex = AppSettings.UnknownIconIndex;
                        }
                        else if (l_sExt == AppSettings.Base64Extension || l_sExt == AppSettings.DesExtension || l_sExt == AppSettings.TripleDesExtension || l_sExt == AppSettings.Aes128Extension || l_sExt == AppSettings.Aes256Extension)
                        {
                            l_ListViewItemTemp[l_nListViewItemTempIndex].ImageIndex = AppSettings.SpecialIconIndex;
                        }
                        else if (l_sExt == StringTable.Get(-2119153690) || l_sExt == StringTable.Get(-2119153668) || l_sExt == StringTable.Get(-2119153720) || l_sExt == StringTable.Get(-2119153697) || l_sExt == StringTable.Get(-2119153678) || l_sExt == StringTable.Get(-2119153707) || FileUtils.IsArchiveExtension(l_sExt))
                        {
                            l_ListViewItemTemp[l_nListViewItemTempIndex].ImageIndex = AppSettings.ArchiveIconIndex;
                        }
                        else if (l_sExt == StringTable.Get(-2119154564))
                        {
                            l_ListViewItemTemp[l_nListViewItemTempIndex].ImageIndex = AppSettings.ZipIconIndex;
                        }
                        else
                        {
                            l_iIconIndex = -1;
                            if (l_iIconIndex == -1)
                            {
                                try
                                {
                                    // The file-based lookup may throw for a remote path. Any
                                    // exception becomes -1, so the extension-based lookup is tried
                                    // next.
                                    l_iIconIndex = FileUtils.IconCache.GetFileIcon(l_EntryList[l_nListViewItemTempIndex].GetFullPath(), l_sExt, ref smallIcons, ref largeIcons);
                                }
                                catch(Exception)
                                {
                                    l_iIconIndex = -1;
                                }
                            }
                            if (l_iIconIndex == -1)
                            {
                                l_iIconIndex = FileUtils.IconCache.GetExtensionIcon(l_sExt, ref smallIcons, ref largeIcons);
                            }
                            if (l_iIconIndex == -1)
                            {
                                // Nothing found
                                l_ListViewItemTemp[l_nListViewItemTempIndex].ImageIndex = AppSettings.UnknownIconIndex;
                            }
                            else
                            {
                                // Cache indices are shifted by FileIconOffset into the image list.
                                // For example, cache index 3 becomes 3 + FileIconOffset. The
                                // unknown icon is used directly when both lookups return -1.
                                l_ListViewItemTemp[l_nListViewItemTempIndex].ImageIndex = l_iIconIndex + AppSettings.FileIconOffset;
                            }
                        }
                        l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(l_EntryList[l_nListViewItemTempIndex].GetExtension());
                        // SizeUnit 0 picks the unit per file. For example, 2,500,000 bytes is at
                        // least 1048576 and uses that divisor, 5,000 bytes uses 1024, and 512
                        // bytes uses 1. Units 1, 2 and 3 always use bytes, KB and MB respectively.
                        if (AppSettings.ActiveOptions.SizeUnit == 0)
                        {
                            // Auto Unit
                            if (l_EntryList[l_nListViewItemTempIndex].GetSize() >= 1048576)
                            {
                                l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(FileUtils.FormatSize(l_EntryList[l_nListViewItemTempIndex].GetSize(), 1048576L, StringTable.Get(-2119111830)));
                            }
                            else if (l_EntryList[l_nListViewItemTempIndex].GetSize() >= 1024)
                            {
                                l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(FileUtils.FormatSize(l_EntryList[l_nListViewItemTempIndex].GetSize(), 1024L, StringTable.Get(-2119110979)));
                            }
                            else
                            {
                                l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(FileUtils.FormatSize(l_EntryList[l_nListViewItemTempIndex].GetSize(), 1L, StringTable.Get(-2119110988)));
                            }
                        }
                        else if (AppSettings.ActiveOptions.SizeUnit == 1)
                        {
                            // Bytes
                            l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(FileUtils.FormatSize(l_EntryList[l_nListViewItemTempIndex].GetSize(), 1L, StringTable.Get(-2119110988)));
                        }
                        else if (AppSettings.ActiveOptions.SizeUnit == 2)
                        {
                            // KBytes
                            l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(FileUtils.FormatSize(l_EntryList[l_nListViewItemTempIndex].GetSize(), 1024L, StringTable.Get(-2119110979)));
                        }
                        else if (AppSettings.ActiveOptions.SizeUnit == 3)
                        {
                            // MBytes
                            l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(FileUtils.FormatSize(l_EntryList[l_nListViewItemTempIndex].GetSize(), 1048576L, StringTable.Get(-2119111830)));
                        }
                        l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(l_EntryList[l_nListViewItemTempIndex].GetModified().ToString(AppSettings.DateFormat));
                        l_ListViewItemTemp[l_nListViewItemTempIndex].SubItems.Add(l_EntryList[l_nListViewItemTempIndex].GetAttributes());
                        if (l_EntryList[l_nListViewItemTempIndex].GetAttributes().Length > l_iAttributesLength) l_iAttributesLength = l_EntryList[l_nListViewItemTempIndex].GetAttributes().Length;
                    }
                }
                ListView l_ListViewTemp = l_Panel.FileList;
                // Attribute column 4 widens to 80 only when some attribute string is longer than 4
                // characters. DropConnection later sets it back to 50.
                if (l_Panel.FileList.Columns.Count >= 5 && l_iAttributesLength > 4) l_Panel.FileList.Columns[4].Width = 80;
                // The list is cleared only after the whole listing has been built, so a failure in
                // ListDirectory or during row building leaves the old rows on screen.
                l_ListViewTemp.Items.Clear();
                if (l_ListViewItemUpLevel != null) l_ListViewTemp.Items.Add(l_ListViewItemUpLevel);
                if (l_ListViewItemTemp != null) l_ListViewTemp.Items.AddRange(l_ListViewItemTemp);
                // Assigning ListViewItemSorter sorts the rows right away, using the pane's sort
                // column and direction.
                l_ListViewTemp.ListViewItemSorter = new ListViewItemComparer(l_Panel.SortColumn, l_Panel.CurrentPath, l_Panel.SortDescending, true);
                l_ListViewItemTemp = null;
                // Selection goes to row 0 after sorting, which is whatever the comparer placed
                // first.
                if (l_Panel.FileList.Items.Count > 0)
                {
                    l_Panel.FileList.Items[0].Selected = true;
                    l_Panel.FileList.Items[0].Focused = true;
                    l_Panel.FileList.Items[0].EnsureVisible();
                }
                System.Windows.Forms.Cursor.Current = l_OrigCursorState;
                return true;
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
            return false;
        }
        return false;
    }

    /// <summary>
    /// Connects the active pane to a remote host. It collects credentials and an optional proxy,
    /// creates an FtpConnection, and lists the starting folder. The connection is registered in
    /// openFolders and the drive box only when that first listing succeeds.
    /// </summary>
    private void ConnectRemote(object sender, EventArgs e)
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            if (l_Panel == null) return;
            ConnectDialog connectDialog = new ConnectDialog();
            bool l_bSsl = false;
            bool l_bKeepAlive = false;
            if (connectDialog.ShowDialog() == DialogResult.OK)
            {
                l_bSsl = connectDialog.sslCheck.Checked;
                l_bKeepAlive = connectDialog.keepAliveCheck.Checked;
                l_Panel.ShowBusyPanel();
                // Anonymous logins keep the StringTable defaults for username and password.
                // Otherwise PasswordDialog supplies them.
                string l_sUsername = StringTable.Get(-2119113502);
                string l_sPassword = StringTable.Get(-2119113486);
                PasswordDialog passwordDialog;
                if (!connectDialog.anonymousCheck.Checked)
                {
                    passwordDialog = new PasswordDialog(PasswordDialog.FormMode.Insert);
                    if (passwordDialog.ShowDialog() == DialogResult.OK)
                    {
                        l_sUsername = passwordDialog.usernameTextBox.Text;
                        l_sPassword = passwordDialog.passwordTextBox.Text;
                    }
                    else
                    {
                        // Cancelling the password dialog hides the busy panel and returns before
                        // the pane's Kind or close handler is changed.
                        l_Panel.BusyPanel.Visible=false;
                        return;
                    }
                }
                l_Panel.IsAnonymous = connectDialog.anonymousCheck.Checked;
                l_Panel.Kind = FilePane.PaneKind.Remote;
                // The pane becomes Remote and gets DropConnection as its close handler before the
                // connection exists, because LoadRemoteDirectory checks Kind.
                l_Panel.SetCloseHandler(DropConnection);
                // The host name is added to the recent list before any connection attempt, so it
                // is recorded even if the connection fails.
                AppSettings.AddRecentConnection(connectDialog.nameCombo.Text); // Insert it in the connections list
                FtpConnection l_Connection = new FtpConnection(connectDialog.nameCombo.Text, l_sUsername, l_sPassword, l_bSsl, l_bKeepAlive);
                string l_sProxyAddress=null;
                string l_sProxyUsername=null;
                string l_sProxyPassword=null;
                // A proxy is used only when the dialog asks for one and SelectedProxy is a valid
                // index into AppSettings.Proxies. Credentials are attached only when the proxy
                // username or password is non-empty.
                if( connectDialog.proxyCheck.Checked && AppSettings.SelectedProxy >= 0 && AppSettings.SelectedProxy < AppSettings.Proxies.GetCount()) {
                    AppSettings.Proxies.GetProxy(AppSettings.SelectedProxy, out l_sProxyAddress, out l_sProxyUsername, out l_sProxyPassword);
                    l_Connection.Proxy = new System.Net.WebProxy(l_sProxyAddress, true);
                    if( l_sProxyUsername.Length > 0 || l_sProxyPassword.Length > 0) l_Connection.Proxy.Credentials = new System.Net.NetworkCredential(l_sProxyUsername, l_sProxyPassword);
                    l_Connection.EnableProxy(true);
                }
                System.Windows.Forms.Cursor l_OrigCursorState = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (l_Connection != null)
                {
                    // The connection must be assigned before LoadRemoteDirectory runs, because
                    // that method lists the folder through l_Panel.Connection.
                    l_Panel.Connection = l_Connection;
                    string l_sPath = StringTable.Get(-2119122381);
                    if (LoadRemoteDirectory(leftPaneActive, l_sPath))
                    {
                        // The connection is added to openFolders only after a successful listing,
                        // so its index, used for the drive key, is known only at this point.
                        openFolders.Add(l_Connection);
                        l_Panel.HideBusyPanel();
                        l_Panel.RemotePath = l_sPath;
                        l_Panel.Connection.ChangeDirectory(l_Panel.RemotePath);
                        ReloadDriveList();
                        int l_iConnectionIndex = openFolders.IndexOf(l_Connection);
                        // The drive key is StringTable entry -2119153793 followed by the
                        // connection's index in openFolders. For example, index 2 appends "2", and
                        // FindString then selects the first drive box entry starting with that
                        // key.
                        string l_sDriveKey = StringTable.Get(-2119153793) + Convert.ToString(l_iConnectionIndex);
                        driveListReady = false;
                        if (leftPaneActive) leftDriveBox.SelectedIndex = leftDriveBox.FindString(l_sDriveKey);
                        else rightDriveBox.SelectedIndex = rightDriveBox.FindString(l_sDriveKey);
                        ShowTabLocation(leftPaneActive, ref l_Panel);
                        // The other pane is reloaded so it reflects the rebuilt drive list.
                        // driveListReady is set again only after this reload.
                        ReloadPane(!leftPaneActive);
                        driveListReady = true;
                    }
                    else
                    {
                        // On a failed listing DropConnection sets l_Connection to null and reloads
                        // both panes, and the busy panel is hidden by hand.
                        DropConnection(ref l_Connection);
                        l_Panel.BusyPanel.Visible = false;
                    }
                }
                System.Windows.Forms.Cursor.Current = l_OrigCursorState;
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    private void ShowAbout(object sender, System.EventArgs e)
    {
        try
        {
            AboutDialog l_AboutDialog = new AboutDialog();
            // Any exception from the About dialog is swallowed without a message.
            l_AboutDialog.ShowDialog();
        }
        catch { }
    }

    private void OnRenameButtonClick(object sender, EventArgs e)
    {
        RenameFocusedItem();
    }

    // F2: renames the focused item of the active pane in the rename dialog (name and extension apart).
    private void RenameFocusedItem()
    {
        try
        {
            FilePane l_Panel = GetActiveTab(leftPaneActive);
            // Only ready Local or Network panes can be renamed this way; other kinds return
            // silently.
            if (l_Panel == null || !l_Panel.IsReady || (l_Panel.Kind != FilePane.PaneKind.Local && l_Panel.Kind != FilePane.PaneKind.Network)) return;
            ListViewItem l_Item = l_Panel.FileList.FocusedItem;
            // Nothing happens when no row is focused or when the focused row is the up-level
            // entry.
            if (l_Item == null || l_Item.Text == StringTable.Get(-2119114443)) return;
            RenameDialog l_RenameDialog = new RenameDialog();
            l_RenameDialog.pathTextBox.Text = l_Panel.CurrentPath;
            l_RenameDialog.newNameTextBox.Text = l_Item.Text;
            // The extension box is pre-filled from column 1 when it exists, so the name and
            // extension are edited separately.
            l_RenameDialog.extensionTextBox.Text = l_Item.SubItems.Count > 1 ? l_Item.SubItems[1].Text : string.Empty;
            if (l_RenameDialog.ShowDialog() == DialogResult.OK)
            {
                // Exceptions from RenameListItem, such as a failed move, reach the catch below and
                // are shown.
                RenameListItem(leftPaneActive, l_Item, l_RenameDialog.newNameTextBox.Text, l_RenameDialog.extensionTextBox.Text);
            }
        }
        catch (Exception exc)
        {
            kControls.ExMsgBox.Show(exc);
        }
    }

    // renames a listed item to name (+ "." + extension); an empty name changes nothing. The pane is listed again
    // with the renamed item focused.
    private void RenameListItem(bool left, ListViewItem item, string name, string extension)
    {
        // The pane is not null-checked here, so callers must pass a side whose active tab exists.
        // RenameFocusedItem ensures this before calling.
        FilePane l_Panel = GetActiveTab(left);
        name = name.Trim();
        extension = extension.Trim();
        if (name.Length == 0) return;
        string l_sSource = Path.Combine(l_Panel.CurrentPath, GetItemFileName(item));
        // The target is built from trimmed parts. For example, name " notes " with extension "md "
        // gives "notes" + StringTable entry -2119122181 + "md", and an empty extension gives just
        // "notes".
        string l_sTarget = Path.Combine(l_Panel.CurrentPath, extension.Length > 0 ? name + StringTable.Get(-2119122181) + extension : name);
        // Directory.Exists on the source decides between Directory.Move and File.Move. Both throw
        // when the target already exists, and the item is then left untouched.
        if (Directory.Exists(l_sSource)) Directory.Move(l_sSource, l_sTarget);
        else File.Move(l_sSource, l_sTarget);
        // The row text is updated before the pane is reloaded, so the row shows the new name right
        // after a successful move.
        item.Text = name;
        if (item.SubItems.Count > 1) item.SubItems[1].Text = extension;
        ReloadPane(left);
    }

    /// <summary>
    /// The toolbar button handlers pass a fresh EventArgs on to the matching menu handlers, so
    /// buttons and menus share one implementation.
    /// </summary>
    private void OnEditButtonClick(object sender, EventArgs e)
    {
        OnEditClick(sender, new EventArgs());
    }

    private void OnViewButtonClick(object sender, EventArgs e)
    {
        OnViewClick(sender, new EventArgs());
    }

    private void OnCopyButtonClick(object sender, EventArgs e)
    {
        OnCopyClick(sender, new EventArgs());
    }

    private void OnMoveButtonClick(object sender, EventArgs e)
    {
        OnMoveClick(sender, new EventArgs());
    }

    private void OnNewFolderButtonClick(object sender, EventArgs e)
    {
        OnNewFolderClick(sender, new EventArgs());
    }

    private void OnDeleteButtonClick(object sender, EventArgs e)
    {
        OnDeleteClick(sender, new EventArgs());
    }

    private void OnExitButtonClick(object sender, EventArgs e)
    {
        OnExitClick(sender, new EventArgs());
    }

    /// <summary>
    /// Makes the left pane active and activates its up-level row. This works only when that row is
    /// present and first in the list; otherwise only the active side changes.
    /// </summary>
    private void LeftGoUp(object sender, EventArgs e)
    {
        leftPaneActive = true;
        FilePane l_Panel = GetActiveTab(leftPaneActive);
        if (l_Panel == null || l_Panel.FileList.Items.Count == 0) return;
        if (l_Panel.FileList.Items[0].Text == StringTable.Get(-2119114443))
        {
            l_Panel.FileList.Items[0].Focused = true;
            l_Panel.FileList.Items[0].Selected = true;
            // Focusing and selecting row 0 first matters because ActivateSelectedItem is given
            // only the side, not the item.
            ActivateSelectedItem(leftPaneActive);
        }
    }

    /// <summary>
    /// Same as LeftGoUp for the right pane. leftPaneActive is set first, so the rest of the method
    /// and ActivateSelectedItem act on the right side.
    /// </summary>
    private void RightGoUp(object sender, EventArgs e)
    {
        leftPaneActive = false;
        FilePane l_Panel = GetActiveTab(leftPaneActive);
        if (l_Panel == null || l_Panel.FileList.Items.Count == 0) return;
        if (l_Panel.FileList.Items[0].Text == StringTable.Get(-2119114443))
        {
            l_Panel.FileList.Items[0].Focused = true;
            l_Panel.FileList.Items[0].Selected = true;
            ActivateSelectedItem(leftPaneActive);
        }
    }

    /// <summary>
    /// Moves the left pane to the root of its current path. For example, "C:\Data\Sub\" becomes
    /// "C:\" via Path.GetPathRoot, and OpenPath then lists it. An empty list makes the command
    /// return without moving.
    /// </summary>
    private void LeftGoToRoot(object sender, EventArgs e)
    {
        leftPaneActive = true;
        FilePane l_Panel = GetActiveTab(leftPaneActive);
        if (l_Panel == null || l_Panel.FileList.Items.Count == 0) return;
        l_Panel.CurrentPath = FileUtils.AddTrailingSlash(System.IO.Path.GetPathRoot(l_Panel.CurrentPath));
        OpenPath(leftPaneActive);
    }

    /// <summary>
    /// Right-pane copy of LeftGoToRoot. It also makes the right side active before acting.
    /// </summary>
    private void RightGoToRoot(object sender, EventArgs e)
    {
        leftPaneActive = false;
        FilePane l_Panel = GetActiveTab(leftPaneActive);
        if (l_Panel == null || l_Panel.FileList.Items.Count == 0) return;
        l_Panel.CurrentPath = FileUtils.AddTrailingSlash(System.IO.Path.GetPathRoot(l_Panel.CurrentPath));
        OpenPath(leftPaneActive);
    }

}
