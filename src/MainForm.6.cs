using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using kControls;

public sealed partial class MainForm : Form
{
    #region Updater
    // Update list of source and target folders.
    private void SaveTabState() {
        try
        {
            AppSettings.LeftTabIndex = leftTabIndex;
            AppSettings.RightTabIndex = rightTabIndex;
            AppSettings.LeftTabStates.Clear();
            AppSettings.RightTabStates.Clear();
            // iterate through each source tab and its controls and add the following tab lists.
            FilePane dcs;
            for (int iTabs = 0; iTabs < LeftTabs.TabPages.Count; iTabs++)
            {
                for (int iControls = 0; iControls < LeftTabs.TabPages[iTabs].Controls.Count; iControls++)
                {
                    if (LeftTabs.TabPages[iTabs].Controls[iControls] is FilePane)
                    {
                        dcs = (FilePane)LeftTabs.TabPages[iTabs].Controls[iControls];
                        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(dcs.CurrentPath, dcs.IconMode, dcs.SortColumn, dcs.ShowHidden));
                    }
                }
            }
            // iterate through each target tab and its controls and add the following tab lists.
            for (int iTabs = 0; iTabs < RightTabs.TabPages.Count; iTabs++)
            {
                for (int iControls = 0; iControls < RightTabs.TabPages[iTabs].Controls.Count; iControls++)
                {
                    if (RightTabs.TabPages[iTabs].Controls[iControls] is FilePane)
                    {
                        dcs = (FilePane)RightTabs.TabPages[iTabs].Controls[iControls];
                        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(dcs.CurrentPath, dcs.IconMode, dcs.SortColumn, dcs.ShowHidden));
                    }
                }
            }
            AppSettings.Save();
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    #endregion
        
    #region Menu items
    private void OnTabsChanged(object sender, EventArgs e)
    {
        SaveTabState();
    }
    private void OnLargeIconsClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            ListView lv;
            if (dcs == null)
                return;
            lv = dcs.FileList;
            lv.View = View.LargeIcon;
            dcs.ViewMode = lv.View;
            detailsMenuItem.Checked = false;
            largeIconsMenuItem.Checked = true;
            menuItem33.Checked = false;
            listMenuItem.Checked = false;
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnLeftActivated(object sender, EventArgs e)
    {
        try
        {
            // force the Source as the active tab.
            leftPaneActive = true;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(true);
            if (dcs != null && dcs.FileList.FocusedItem == null && dcs.FileList.Items.Count > 0)
            {
                // move focused state onto the first item.
                dcs.FileList.Items[0].Selected = true;
                dcs.FileList.Items[0].Focused = true;
                dcs.FileList.Items[0].EnsureVisible();
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnLeftEnter(object sender, EventArgs e)
    {
        // force the Source as the active tab.
        leftPaneActive = true;
    }
    private void OnRightEnter(object sender, EventArgs e)
    {
        leftPaneActive = false;
    }
    private void OnLeftItemClick(object sender, EventArgs e)
    {
        try
        {
            leftPaneActive = true;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            if (dcs == null)
                return;
            // set which view of the listview menu item will be checked on.
            detailsMenuItem.Checked = dcs.ViewMode == View.Details ? true : false;
            largeIconsMenuItem.Checked = dcs.ViewMode == View.LargeIcon ? true : false;
            menuItem33.Checked = dcs.ViewMode == View.SmallIcon ? true : false;
            listMenuItem.Checked = dcs.ViewMode == View.List ? true : false;
            SyncViewMenuItem.Checked = false;
            LeftViewMenuItem.Checked = false;
            RightViewMenuItem.Checked = false;
            if (dcs.IconMode == FilePane.IconSize.Sync) 
                SyncViewMenuItem.Checked = true;
            else if (dcs.IconMode == FilePane.IconSize.Left)
                LeftViewMenuItem.Checked = true;
            else if (dcs.IconMode == FilePane.IconSize.Right)
                RightViewMenuItem.Checked = true;
            if (AppSettings.ActiveOptions.AutoRefresh && !isRefreshPending && !copyPending)
                ActivateSelectedItem(true);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnRightItemClick(object sender, EventArgs e)
    {
        try
        {
            leftPaneActive = false;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            if (dcs == null)
                return;
            detailsMenuItem.Checked = dcs.ViewMode == View.Details ? true : false;
            largeIconsMenuItem.Checked = dcs.ViewMode == View.LargeIcon ? true : false;
            menuItem33.Checked = dcs.ViewMode == View.SmallIcon ? true : false;
            listMenuItem.Checked = dcs.ViewMode == View.List ? true : false;
            SyncViewMenuItem.Checked = false;
            LeftViewMenuItem.Checked = false;
            RightViewMenuItem.Checked = false;
            if (dcs.IconMode == FilePane.IconSize.Sync) 
                SyncViewMenuItem.Checked = true;
            else if (dcs.IconMode == FilePane.IconSize.Left)
                LeftViewMenuItem.Checked = true;
            else if (dcs.IconMode == FilePane.IconSize.Right)
                RightViewMenuItem.Checked = true;
            if (AppSettings.ActiveOptions.AutoRefresh && !deletePending && !isClosing)
                ActivateSelectedItem(false);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnSmallIconsClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            System.Windows.Forms.ListView lv;
            if (dcs == null)
                return;
            lv = dcs.FileList;
            lv.View = View.SmallIcon;
            dcs.ViewMode = lv.View;
            detailsMenuItem.Checked = false;
            largeIconsMenuItem.Checked = false;
            menuItem33.Checked = true;
            listMenuItem.Checked = false;
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnListViewClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            ListView lv;
            if (dcs == null)
                return;
            lv = dcs.FileList;
            lv.View = View.List;
            dcs.ViewMode = lv.View;
            detailsMenuItem.Checked = false;
            largeIconsMenuItem.Checked = false;
            menuItem33.Checked = false;
            listMenuItem.Checked = true;
        } catch (Exception err) { ExMsgBox.Show(err); }
    }
    private void OnDetailsViewClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            ListView lv;
            if (dcs == null)
                return;
            lv = dcs.FileList;
            lv.View = View.Details;
            dcs.ViewMode = lv.View;
            detailsMenuItem.Checked = true;
            largeIconsMenuItem.Checked = false;
            menuItem33.Checked = false;
            listMenuItem.Checked = false;
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    #endregion

    #region Tabs
    public void AddTab(bool left)
    {
        // check if tabcontrol's tab pages and active tab page have been setup.
        FilePane dcs = GetActiveTab(left);
        if (dcs == null)
            return;
        AddTab(left, dcs.CurrentPath);
    }
    // add a tab with a new pane on the folder to a side and list it.
    public void AddTab(bool left, string path)
    {
        try
        {
            driveListReady = false;
            DraggableTabControl tabs = left ? LeftTabs : RightTabs;
            string title = Path.GetFileName(FileUtils.TrimTrailingSlash(path));
            if (title == null || title == string.Empty)
                title = path;
            tabs.TabPages.Add(title);
            FilePane pane = new FilePane();
            pane.CurrentPath = path;
            pane.Initialize(pane.CurrentPath);
            pane.Dock = DockStyle.Fill;
            ListView lv = pane.FileList;
            lv.SmallImageList = smallIcons;
            lv.LargeImageList = largeIcons;
            pane.SetColumnSortHandler(new FilePane.ColumnSortHandler(OnPaneColumnSort));
            pane.SetItemActivateHandler(new FilePane.ItemActivateHandler(OnPaneItemActivate));
            pane.ResetSource(new FilePane.PaneChangedHandler(OnPaneChanged));
            if (left)
            {
                lv.SelectedIndexChanged += OnItemSelectionChanged;
                lv.DoubleClick += OnLeftItemCommand;
                lv.Enter += OnLeftEnter;
                lv.Enter += OnLeftLocationChanged;
                lv.KeyDown += OnLeftListKeyDown;
                lv.ColumnClick += OnLeftColumnClick;
                lv.Click += OnLeftItemClick;
                lv.BeforeLabelEdit += OnLabelEditBefore;
                lv.AfterLabelEdit += OnLabelEditAfter;
                pane.PathLabel.Click += OnLeftPathLabelClick;
            }
            else
            {
                lv.SelectedIndexChanged += OnItemSelectionChanged;
                lv.DoubleClick += OnRightItemActivate;
                lv.Enter += OnRightEnter;
                lv.Enter += OnRightLocationChanged;
                lv.KeyDown += OnRightListKeyDown;
                lv.ColumnClick += OnRightColumnClick;
                lv.Click += OnRightItemClick;
                lv.BeforeLabelEdit += OnLabelEditCheck;
                lv.AfterLabelEdit += OnLabelEditDone;
                pane.PathLabel.Click += OnRightPathLabelClick;
            }
            lv.KeyUp += OnFileListKeyUp;
            lv.MouseClick += OnFileListMouseClick;
            lv.MouseDown += OnFileListMouseDown;
            lv.MouseUp += OnListMouseUp;
            lv.AllowDrop = true;
            lv.DragEnter += OnTreeDragEnter;
            lv.DragOver += OnTreeDragOver;
            lv.DragDrop += OnListDragDrop;
            pane.TreePanel.Controls.Add(CreateFolderTree());

            var options = AppSettings.ActiveOptions;
            pane.PathBar.Visible = options.ShowPathBar;
            pane.BackButton.Visible = options.ShowBackButton;
            pane.NavigationSeparator.Visible = options.ShowBackButton && (options.ShowForwardButton || options.ShowUpButton);
            pane.ForwardButton.Visible = options.ShowForwardButton;
            pane.UpButton.Visible = options.ShowUpButton;
            pane.RefreshButton.Visible = options.ShowRefreshButton;
            pane.HomeButton.Visible = options.ShowHomeButton;
            pane.ToolSeparator.Visible = (options.ShowBackButton || options.ShowForwardButton || options.ShowUpButton) && (options.ShowRefreshButton || options.ShowHomeButton);
            if (options.ShowColumnHeaders)
                lv.HeaderStyle = ColumnHeaderStyle.Clickable;
            else
                lv.HeaderStyle = ColumnHeaderStyle.None;
            pane.BackColor = options.MainBackColor;
            lv.BackColor = options.ListBackColor;
            pane.TreePanel.BackColor = options.TreeBackColor;

            FontStyle listStyle = FontStyle.Regular;
            if (options.ListFontBold)
                listStyle |= FontStyle.Bold;
            if (options.ListFontItalic)
                listStyle |= FontStyle.Italic;
            if (options.ListFontUnderline)
                listStyle |= FontStyle.Underline;
            FontStyle treeStyle = FontStyle.Regular;
            if (options.TreeFontBold)
                treeStyle |= FontStyle.Bold;
            if (options.TreeFontItalic)
                treeStyle |= FontStyle.Italic;
            if (options.TreeFontUnderline)
                treeStyle |= FontStyle.Underline;
            lv.Font = FileUtils.CreateFont(options.ListFontName, options.ListFontSize, listStyle);
            pane.TreePanel.Font = FileUtils.CreateFont(options.TreeFontName, options.TreeFontSize, treeStyle);

            int index = tabs.TabPages.Count - 1;
            if (left)
                leftTabIndex = index;
            else
                rightTabIndex = index;
            tabs.TabPages[index].Controls.Add(pane);
            RegisterRootPath(pane.CurrentPath);
            if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, true, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending) && pane.RestorePreviousPath())
                ReloadPane(left);
            if (lv.Items.Count > 0)
            {
                lv.Items[0].Focused = true;
                lv.Items[0].Selected = true;
                lv.Items[0].EnsureVisible();
            }
            tabs.SelectedIndex = index;
            driveListReady = true;
            pane.IconMode = FilePane.IconSize.Sync;
            lv.Dock = DockStyle.Fill;
            lv.Visible = true;
            pane.TreePanel.Visible = false;
            lv.GridLines = options.ShowGridLines;
            SyncViewMenuItem.Checked = true;
            LeftViewMenuItem.Checked = false;
            RightViewMenuItem.Checked = false;
            pane.ApplyColumns();
            pane.UpdateStatus();
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    public bool RemoveTab(bool left)
    {
        bool removed = true;
        try
        {
            if (left)
            {
                if (LeftTabs.TabCount > 1)
                {
                    TabPage page = LeftTabs.TabPages[leftTabIndex];
                    if (page != null)
                    {
                        GetActiveTab(true).CloseConnection();
                        driveListReady = false;
                        leftTabIndex--;
                        if (leftTabIndex < 0)
                            leftTabIndex = 0;
                        LeftTabs.TabPages.Remove(page);
                        driveListReady = true;
                        LeftTabs.SelectedIndex = leftTabIndex;
                        LeftTabs.SelectedTab.Show();
                    }
                }
                else
                {
                    removed = false;
                }
            }
            else if (RightTabs.TabCount > 1)
            {
                TabPage page = RightTabs.TabPages[rightTabIndex];
                if (page != null)
                {
                    GetActiveTab(false).CloseConnection();
                    driveListReady = false;
                    rightTabIndex--;
                    if (rightTabIndex < 0)
                        rightTabIndex = 0;
                    RightTabs.TabPages.Remove(page);
                    driveListReady = true;
                    RightTabs.SelectedIndex = rightTabIndex;
                    RightTabs.SelectedTab.Show();
                }
            }
            else
            {
                removed = false;
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
        return removed;
    }
    private void OnAddTabClick(object sender, EventArgs e)
    {
        AddTab(false);
    }
    private void OnCloseTabClick(object sender, EventArgs e)
    {
        RemoveTab(false);
    }
    // open the saved tabs of a side (or one tab on the home folder) and select the saved one.
    private void RestoreTabs(bool left, List<AppSettings.TabSnapshot> states, int selected)
    {
        DraggableTabControl tabs = left ? LeftTabs : RightTabs;
        string home = FileUtils.AddTrailingSlash(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        driveListReady = false;
        tabs.TabPages.Clear();
        driveListReady = true;
        List<AppSettings.TabSnapshot> restore = new List<AppSettings.TabSnapshot>(states);
        if (restore.Count == 0)
            restore.Add(new AppSettings.TabSnapshot(home, FilePane.IconSize.Sync, 0, false));
        foreach (AppSettings.TabSnapshot state in restore)
        {
            string path = state.Path;
            if (path == null || !Directory.Exists(path))
                path = home;
            AddTab(left, FileUtils.AddTrailingSlash(path));
            FilePane dcs = GetActiveTab(left);
            if (dcs == null)
                continue;
            dcs.ShowHidden = state.ShowHidden;
            dcs.SortColumn = state.SortColumn;
            if (state.IconMode == FilePane.IconSize.Left)
                ApplySplitLayout(ref dcs);
            else if (state.IconMode == FilePane.IconSize.Right)
                ApplyTreeLayout(ref dcs);
            OpenPath(left);
        }
        if (selected < 0 || selected >= tabs.TabCount)
            selected = 0;
        if (left)
            leftTabIndex = selected;
        else
            rightTabIndex = selected;
        tabs.SelectedIndex = selected;
    }
    #endregion

    #region Pane callbacks
    // the pane's own path bar changed what it shows.
    private void OnPaneChanged(FilePane pane)
    {
        bool left = LeftTabs.Contains(pane);
        leftPaneActive = left;
        ReloadPane(left);
    }
    private void OnPaneColumnSort(FilePane pane, int column)
    {
        SortByColumn(LeftTabs.Contains(pane), column);
    }
    private void OnPaneItemActivate(FilePane pane)
    {
        ActivateSelectedItem(LeftTabs.Contains(pane));
    }
    // a released Shift or Ctrl no longer blocks the single-click activation.
    private void OnFileListKeyUp(object sender, KeyEventArgs e)
    {
        copyPending = e.Shift;
        isRefreshPending = e.Control;
        isClosing = e.Shift;
        deletePending = e.Control;
    }
    // files changed outside while the window was inactive: list both panes again.
    private void RefreshChangedPanes()
    {
        driveNotFound = false;
        RefreshPanes();
    }
    #endregion

    #region Events
    private void OnDriveTimerTick(object sender, EventArgs e)
    {
        try
        {
            DriveInfo[] inf = System.IO.DriveInfo.GetDrives();
            bool isChanged = false;
            if (inf.Length != drives.Length)
            {
                isChanged = true;
            }
            else
            {
                for (int i = 0; i < inf.Length; ++i)
                {
                    // Drive already present; check if changed.
                    if (inf[i].Name != drives[i].Name
                        || inf[i].DriveType != drives[i].DriveType)
                    {
                        isChanged = true;
                        break;
                    }
                }
            }
            if (isChanged)
            {
                ScanDrives();
                FilePane dcs = GetActiveTab(true);
                if (dcs != null)
                {
                    string s = Directory.GetDirectoryRoot(dcs.CurrentPath);
                    int idx = leftDriveBox.FindString(s);
                    driveListReady = false;
                    if (idx != -1)
                        leftDriveBox.SelectedIndex = idx;
                    else
                        driveNotFound = true;
                    HighlightDriveButton(true);
                    driveListReady = true;
                }
                dcs = GetActiveTab(false);
                if (dcs != null)
                {
                    string s = Directory.GetDirectoryRoot(dcs.CurrentPath);
                    int idx = rightDriveBox.FindString(s);
                    driveListReady = false;
                    if (idx != -1)
                        rightDriveBox.SelectedIndex = idx;
                    else
                        driveNotFound = true;
                    HighlightDriveButton(false);
                    driveListReady = true;
                }
            }
            if (driveNotFound)
            {
                RefreshChangedPanes();   
            }
            else if (!driveListLoading)
            {
                string wt = GetSelectedDrive(ref leftDriveBox);
                if (wt.Length == 0 && Directory.Exists(StringTable.Get(-2119122800)))
                {
                    leftDriveBox.SelectedIndex = leftDriveBox.FindString(StringTable.Get(-2119122800));
                }
                wt = GetSelectedDrive(ref rightDriveBox);
                if (wt.Length == 0 && Directory.Exists(StringTable.Get(-2119122800)))
                {
                    rightDriveBox.SelectedIndex = rightDriveBox.FindString(StringTable.Get(-2119122800)); 
                }
            }
        }
        catch (Exception)
        {
        }
    }
    // in-place rename of a list item (its name without the extension): not "..", only in a folder pane.
    private void OnLabelEditBefore(object sender, LabelEditEventArgs e)
    {
        CheckLabelEdit(true, (ListView)sender, e);
    }
    private void OnLabelEditAfter(object sender, LabelEditEventArgs e)
    {
        RenameEditedItem(true, (ListView)sender, e);
    }
    private void OnLabelEditCheck(object sender, LabelEditEventArgs e)
    {
        CheckLabelEdit(false, (ListView)sender, e);
    }
    private void OnLabelEditDone(object sender, LabelEditEventArgs e)
    {
        RenameEditedItem(false, (ListView)sender, e);
    }
    private void CheckLabelEdit(bool left, ListView lv, LabelEditEventArgs e)
    {
        FilePane dcs = GetActiveTab(left);
        e.CancelEdit = dcs == null || !dcs.IsReady || (dcs.Kind != FilePane.PaneKind.Local && dcs.Kind != FilePane.PaneKind.Network) || lv.Items[e.Item].Text == StringTable.Get(-2119114443);
    }
    // the edited label is the new name and the item keeps its extension; RenameListItem lists the pane again.
    private void RenameEditedItem(bool left, ListView lv, LabelEditEventArgs e)
    {
        e.CancelEdit = true;
        if (e.Label == null) return;
        try
        {
            ListViewItem lvi = lv.Items[e.Item];
            RenameListItem(left, lvi, e.Label, lvi.SubItems.Count > 1 ? lvi.SubItems[1].Text : string.Empty);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnOptionsClick(object sender, EventArgs e)
    {
        try
        {
            using SettingsDialog dcs = new SettingsDialog();
            if (dcs.ShowDialog() != DialogResult.OK)
                return;
            // refresh file listing.
            ApplyViewSettings(true, true);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnRightGotFocus(object sender, EventArgs e)
    {
        try
        {
            leftPaneActive = false;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            if (dcs != null && dcs.FileList.FocusedItem == null && dcs.FileList.Items.Count > 0)
            {
                // move focused state onto the first item.
                dcs.FileList.Items[0].Selected = true;
                dcs.FileList.Items[0].Focused = true;
                dcs.FileList.Items[0].EnsureVisible();
            }
        } catch (Exception err) { ExMsgBox.Show(err); }
    }
    private void OnAttributesClick(object sender, EventArgs e)
    {
        try
        {
            FilePane dcs = GetActiveTab(leftPaneActive);
            if (dcs != null && dcs.IsReady)
            {
                ListView lvc = dcs.FileList;
                List<string> paths = new List<string>();
                for (int j = 0; j < lvc.Items.Count; j++)
                {
                    if (FileUtils.IsMarked(lvc.Items[j]))
                    {
                        paths.Add(Path.Combine(dcs.CurrentPath, GetItemFileName(lvc.Items[j])));
                    }
                }
                if (paths.Count == 0 && lvc.FocusedItem != null && lvc.FocusedItem.Text != StringTable.Get(-2119114443))
                {
                    string fnam = Path.Combine(dcs.CurrentPath, lvc.FocusedItem.Text);
                    if (lvc.FocusedItem.SubItems.Count > 1 && lvc.FocusedItem.SubItems[1].Text.Length > 0)
                    {
                        fnam += StringTable.Get(-2119122181) + lvc.FocusedItem.SubItems[1].Text;
                    }
                    paths.Add(fnam);
                }
                if (paths.Count > 0)
                {
                    using AttributesDialog dlg = new AttributesDialog();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        FileUtils.SetAttributes(paths, dlg.RecurseSubdirsCheckBox.Checked, dlg.ArchiveCheckBox.CheckState, dlg.ReadOnlyCheckBox.CheckState, dlg.HiddenCheckBox.CheckState, dlg.SystemCheckBox.CheckState, dlg.StartDatePicker.Checked, dlg.StartDatePicker.Value, dlg.TimePicker.Checked, dlg.TimePicker.Value);
                        RefreshPanes();
                    }
                }
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    #endregion
    
    private void OnExitClick(object sender, EventArgs e)
    {
        try
        {
            refreshTimer.Stop();
            Close();
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    
    #region Copy, move and delete
    private void CopySelected()
    {
        TransferSelected(true);
    }
    private void MoveSelected()
    {
        TransferSelected(false);
    }
    private void TransferSelected(bool copy)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page
            // has been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            FilePane newsrc = GetActiveTab(!leftPaneActive);
            if (dcs == null || newsrc == null || !dcs.IsReady || !newsrc.IsReady)
                return;
            if (dcs.Kind == FilePane.PaneKind.Archive || newsrc.Kind == FilePane.PaneKind.Archive
                || dcs.Kind == FilePane.PaneKind.Remote || newsrc.Kind == FilePane.PaneKind.Remote)
                return;

            using EncryptionDialog uf = new EncryptionDialog(copy);
            uf.destinationBox.Text = newsrc.CurrentPath;
            uf.sourceDirectory = dcs.CurrentPath;
            AddExistingFiles(dcs, fnam => uf.AddFile(fnam), () => uf.GetFileCount());
            if (uf.GetFileCount() > 0 && uf.ShowDialog() == DialogResult.OK)
            {
                RefreshPanes();
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnCopyMenuClick(object sender, EventArgs e)
    {
        CopySelected();
    }
    private void OnMoveMenuClick(object sender, EventArgs e)
    {
        MoveSelected();
    }
    private void DeleteSelected()
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page
            // has been setup.
            FilePane dcs = GetActiveTab(leftPaneActive);
            FilePane newsrc = GetActiveTab(!leftPaneActive);
            if (dcs == null || newsrc == null || !dcs.IsReady || !newsrc.IsReady)
                return;
            if (dcs.Kind == FilePane.PaneKind.Archive || newsrc.Kind == FilePane.PaneKind.Archive
                || dcs.Kind == FilePane.PaneKind.Remote || newsrc.Kind == FilePane.PaneKind.Remote)
                return;

            using CertificateSelectionForm uf = new CertificateSelectionForm();
            uf.SelectedSubject = dcs.CurrentPath;
            uf.SelectedIssuer = newsrc.CurrentPath;
            AddExistingFiles(dcs, fnam => uf.AddFile(fnam), () => uf.GetFileCount());
            if (uf.GetFileCount() > 0 && uf.ShowDialog() == DialogResult.OK)
            {
                RefreshPanes();
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnDeleteMenuClick(object sender, EventArgs e)
    {
        DeleteSelected();
    }

    // Adds the marked files of the pane that exist; when none, the selected ones.
    private void AddExistingFiles(FilePane dcs, Action<string> addFile, Func<int> fileCount)
    {
        ListView lvc = dcs.FileList;
        for (int j = 0; j < lvc.Items.Count; j++)
        {
            if (FileUtils.IsMarked(lvc.Items[j]))
            {
                string fnam = GetItemFileName(lvc.Items[j]);
                string truefnam = Path.Combine(dcs.CurrentPath, fnam);
                if (File.Exists(FileUtils.TrimTrailingSlash(truefnam)))
                {
                    addFile(fnam);
                }
            }
        }
        if (fileCount() == 0)
        {
            foreach (ListViewItem lvi in lvc.SelectedItems)
            {
                string fnam = GetItemFileName(lvi);
                if (fnam != StringTable.Get(-2119114443))
                {
                    string truefnam = Path.Combine(dcs.CurrentPath, fnam);
                    if (File.Exists(FileUtils.TrimTrailingSlash(truefnam)))
                    {
                        addFile(fnam);
                    }
                }
            }
        }
    }

    internal static string GetItemFileName(ListViewItem item)
    {
        string fnam = item.Text;
        if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0)
        {
            fnam += StringTable.Get(-2119122181) + item.SubItems[1].Text;
        }
        return fnam;
    }
    #endregion
}
