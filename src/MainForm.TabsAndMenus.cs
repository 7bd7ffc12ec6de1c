/*
 * Manages the two sides of the main form, a left and a right tab control whose tab pages each hold
 * a FilePane, together with the menu commands that act on whichever side is active. The
 * leftPaneActive flag is set by the enter, click and focus handlers, and the menu commands then
 * use it to pick the pane through GetActiveTab. AddTab builds a pane, wires its list view events,
 * applies the display options and lists its folder. SaveTabState writes one snapshot per pane into
 * AppSettings, and RestoreTabs replays those snapshots through AddTab in the same order.
 * driveListReady is turned off while tab pages or drive combo boxes change and turned back on
 * afterwards, and a timer tick compares the drive list with the stored one.
 */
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
        // Stores each side's current tab index, then rebuilds both snapshot lists from empty so
        // closed tabs drop out; any exception, including one from Save, is shown in a message box
        // and not rethrown.
        try
        {
            AppSettings.LeftTabIndex = leftTabIndex;
            AppSettings.RightTabIndex = rightTabIndex;
            AppSettings.LeftTabStates.Clear();
            AppSettings.RightTabStates.Clear();
            // iterate through each source tab and its controls and add the following tab lists.
            FilePane pane;
            // Snapshots follow tab page order, which RestoreTabs later replays; every FilePane
            // control on a page adds its own snapshot, and only path, icon mode, sort column and
            // the hidden flag are kept, not the view mode or sort direction.
            for (int iTabs = 0; iTabs < LeftTabs.TabPages.Count; iTabs++)
            {
                for (int iControls = 0; iControls < LeftTabs.TabPages[iTabs].Controls.Count; iControls++)
                {
                    if (LeftTabs.TabPages[iTabs].Controls[iControls] is FilePane)
                    {
                        pane = (FilePane)LeftTabs.TabPages[iTabs].Controls[iControls];
                        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(pane.CurrentPath, pane.IconMode, pane.SortColumn, pane.ShowHidden));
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
                        pane = (FilePane)RightTabs.TabPages[iTabs].Controls[iControls];
                        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(pane.CurrentPath, pane.IconMode, pane.SortColumn, pane.ShowHidden));
                    }
                }
            }
            // Save runs only after both lists are complete, so an exception while building them
            // leaves the stored settings unsaved.
            AppSettings.Save();
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    #endregion
        
    #region Menu items
    private void OnSaveSettingsClick(object sender, EventArgs e)
    {
        SaveTabState();
    }
    /// <summary>
    /// Acts on the active side's pane; nothing happens when that side has no pane. The four view
    /// menu items behave as one radio group.
    /// </summary>
    private void OnLargeIconsClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            ListView lv;
            if (pane == null)
                return;
            lv = pane.FileList;
            lv.View = View.LargeIcon;
            // ViewMode mirrors the list view's View because the item-click handlers read ViewMode,
            // not the list view, when they set the menu check marks.
            pane.ViewMode = lv.View;
            detailsMenuItem.Checked = false;
            largeIconsMenuItem.Checked = true;
            smallIconsMenuItem.Checked = false;
            listMenuItem.Checked = false;
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// When the left list gets activated with items but no focused item, the first item is
    /// selected, focused and scrolled into view so keyboard navigation has a starting point.
    /// </summary>
    private void OnLeftActivated(object sender, EventArgs e)
    {
        try
        {
            // force the Source as the active tab.
            leftPaneActive = true;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(true);
            if (pane != null && pane.FileList.FocusedItem == null && pane.FileList.Items.Count > 0)
            {
                // move focused state onto the first item.
                pane.FileList.Items[0].Selected = true;
                pane.FileList.Items[0].Focused = true;
                pane.FileList.Items[0].EnsureVisible();
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// Entering either list decides which side the menu commands act on.
    /// </summary>
    private void OnLeftEnter(object sender, EventArgs e)
    {
        // force the Source as the active tab.
        leftPaneActive = true;
    }
    private void OnRightEnter(object sender, EventArgs e)
    {
        leftPaneActive = false;
    }
    /// <summary>
    /// Brings the view and layout check marks in line with the clicked pane. IconMode maps Sync to
    /// fileListMenuItem, Left to fileListAndTreeMenuItem and Right to directoryTreeMenuItem. Any
    /// other value leaves all three unchecked.
    /// </summary>
    private void OnLeftItemClick(object sender, EventArgs e)
    {
        try
        {
            leftPaneActive = true;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            if (pane == null)
                return;
            // set which view of the listview menu item will be checked on.
            detailsMenuItem.Checked = pane.ViewMode == View.Details ? true : false;
            largeIconsMenuItem.Checked = pane.ViewMode == View.LargeIcon ? true : false;
            smallIconsMenuItem.Checked = pane.ViewMode == View.SmallIcon ? true : false;
            listMenuItem.Checked = pane.ViewMode == View.List ? true : false;
            fileListMenuItem.Checked = false;
            fileListAndTreeMenuItem.Checked = false;
            directoryTreeMenuItem.Checked = false;
            if (pane.IconMode == FilePane.IconSize.Sync) 
                fileListMenuItem.Checked = true;
            else if (pane.IconMode == FilePane.IconSize.Left)
                fileListAndTreeMenuItem.Checked = true;
            else if (pane.IconMode == FilePane.IconSize.Right)
                directoryTreeMenuItem.Checked = true;
            // With auto-refresh on, a plain click opens the clicked item at once, but not while
            // Ctrl or Shift is held for a multi-selection; OnFileListKeyUp reassigns these flags.
            if (AppSettings.ActiveOptions.AutoRefresh && !leftControlDown && !leftShiftDown)
                ActivateSelectedItem(true);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// Mirror of OnLeftItemClick for the right side, with the right-side modifier flags gating
    /// auto-refresh.
    /// </summary>
    private void OnRightItemClick(object sender, EventArgs e)
    {
        try
        {
            leftPaneActive = false;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            if (pane == null)
                return;
            detailsMenuItem.Checked = pane.ViewMode == View.Details ? true : false;
            largeIconsMenuItem.Checked = pane.ViewMode == View.LargeIcon ? true : false;
            smallIconsMenuItem.Checked = pane.ViewMode == View.SmallIcon ? true : false;
            listMenuItem.Checked = pane.ViewMode == View.List ? true : false;
            fileListMenuItem.Checked = false;
            fileListAndTreeMenuItem.Checked = false;
            directoryTreeMenuItem.Checked = false;
            if (pane.IconMode == FilePane.IconSize.Sync) 
                fileListMenuItem.Checked = true;
            else if (pane.IconMode == FilePane.IconSize.Left)
                fileListAndTreeMenuItem.Checked = true;
            else if (pane.IconMode == FilePane.IconSize.Right)
                directoryTreeMenuItem.Checked = true;
            if (AppSettings.ActiveOptions.AutoRefresh && !rightControlDown && !rightShiftDown)
                ActivateSelectedItem(false);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// Same steps as OnLargeIconsClick, with the small-icon view.
    /// </summary>
    private void OnSmallIconsClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            System.Windows.Forms.ListView lv;
            if (pane == null)
                return;
            lv = pane.FileList;
            lv.View = View.SmallIcon;
            pane.ViewMode = lv.View;
            detailsMenuItem.Checked = false;
            largeIconsMenuItem.Checked = false;
            smallIconsMenuItem.Checked = true;
            listMenuItem.Checked = false;
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// Same steps as OnLargeIconsClick, with the list view.
    /// </summary>
    private void OnListViewClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            ListView lv;
            if (pane == null)
                return;
            lv = pane.FileList;
            lv.View = View.List;
            pane.ViewMode = lv.View;
            detailsMenuItem.Checked = false;
            largeIconsMenuItem.Checked = false;
            smallIconsMenuItem.Checked = false;
            listMenuItem.Checked = true;
        } catch (Exception err) { ExMsgBox.Show(err); }
    }
    /// <summary>
    /// Same steps as OnLargeIconsClick, with the details view.
    /// </summary>
    private void OnDetailsViewClick(object sender, EventArgs e)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            ListView lv;
            if (pane == null)
                return;
            lv = pane.FileList;
            lv.View = View.Details;
            pane.ViewMode = lv.View;
            detailsMenuItem.Checked = true;
            largeIconsMenuItem.Checked = false;
            smallIconsMenuItem.Checked = false;
            listMenuItem.Checked = false;
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    #endregion

    #region Tabs
    /// <summary>
    /// Opens a new tab on the same folder as the side's active tab; it does nothing when that side
    /// has no pane yet.
    /// </summary>
    public void AddTab(bool left)
    {
        // check if tabcontrol's tab pages and active tab page have been setup.
        FilePane pane = GetActiveTab(left);
        if (pane == null)
            return;
        AddTab(left, pane.CurrentPath);
    }
    // add a tab with a new pane on the folder to a side and list it.
    public void AddTab(bool left, string path)
    {
        try
        {
            driveListReady = false;
            DraggableTabControl tabs = left ? LeftTabs : RightTabs;
            // The tab title is the last folder name, e.g. "C:\Data\" gives "Data". For a drive
            // root the file-name part is empty, so the full path becomes the title.
            string title = Path.GetFileName(FileUtils.TrimTrailingSlash(path));
            if (title == null || title == string.Empty)
                title = path;
            // The page is added at the end, which the index computed further down depends on.
            tabs.TabPages.Add(title);
            FilePane pane = new FilePane();
            pane.CurrentPath = path;
            pane.Initialize(pane.CurrentPath);
            pane.Dock = DockStyle.Fill;
            ListView lv = pane.FileList;
            lv.SmallImageList = smallIcons;
            lv.LargeImageList = largeIcons;
            // The three pane callbacks route back into the form, where each finds its side by
            // checking whether LeftTabs contains the pane.
            pane.SetColumnSortHandler(new FilePane.ColumnSortHandler(OnPaneColumnSort));
            pane.SetItemActivateHandler(new FilePane.ItemActivateHandler(OnPaneItemActivate));
            pane.ResetSource(new FilePane.PaneChangedHandler(OnPaneChanged));
            if (left)
            {
                // The two sides wire different handlers for double-click, enter, keys, column
                // clicks, item clicks, label editing and the path label. Enter gets two handlers
                // each, one marking the side active and one for its location.
                lv.SelectedIndexChanged += OnItemSelectionChanged;
                lv.DoubleClick += OnLeftItemCommand;
                lv.Enter += OnLeftEnter;
                lv.Enter += OnLeftLocationChanged;
                lv.KeyDown += OnLeftListKeyDown;
                lv.ColumnClick += OnLeftColumnClick;
                lv.Click += OnLeftItemClick;
                lv.BeforeLabelEdit += OnLeftBeforeLabelEdit;
                lv.AfterLabelEdit += OnLeftAfterLabelEdit;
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
                lv.BeforeLabelEdit += OnRightBeforeLabelEdit;
                lv.AfterLabelEdit += OnRightAfterLabelEdit;
                pane.PathLabel.Click += OnRightPathLabelClick;
            }
            // These mouse, key-up and drag handlers are shared by both sides. Drag enter and drag
            // over reuse the tree handlers, while the drop goes to the list handler.
            lv.KeyUp += OnFileListKeyUp;
            lv.MouseClick += OnFileListMouseClick;
            lv.MouseDown += OnFileListMouseDown;
            lv.MouseUp += OnListMouseUp;
            lv.AllowDrop = true;
            lv.DragEnter += OnTreeDragEnter;
            lv.DragOver += OnTreeDragOver;
            lv.DragDrop += OnListDragDrop;
            // Each pane gets its own folder tree control inside its tree panel.
            pane.TreePanel.Controls.Add(CreateFolderTree());

            var options = AppSettings.ActiveOptions;
            pane.PathBar.Visible = options.ShowPathBar;
            pane.BackButton.Visible = options.ShowBackButton;
            // This separator shows only when the back button is visible and at least one of
            // forward or up follows it. For example, back on, forward off and up on shows it,
            // while back off hides it even with forward and up on.
            pane.NavigationSeparator.Visible = options.ShowBackButton && (options.ShowForwardButton || options.ShowUpButton);
            pane.ForwardButton.Visible = options.ShowForwardButton;
            pane.UpButton.Visible = options.ShowUpButton;
            pane.RefreshButton.Visible = options.ShowRefreshButton;
            pane.HomeButton.Visible = options.ShowHomeButton;
            // The tool separator needs at least one navigation button on its left and at least one
            // of refresh or home on its right.
            pane.ToolSeparator.Visible = (options.ShowBackButton || options.ShowForwardButton || options.ShowUpButton) && (options.ShowRefreshButton || options.ShowHomeButton);
            if (options.ShowColumnHeaders)
                lv.HeaderStyle = ColumnHeaderStyle.Clickable;
            else
                lv.HeaderStyle = ColumnHeaderStyle.None;
            pane.BackColor = options.MainBackColor;
            lv.BackColor = options.ListBackColor;
            pane.TreePanel.BackColor = options.TreeBackColor;

            // Style flags are OR-ed onto Regular, so bold plus italic gives Bold | Italic. The
            // tree font is built the same way from its own options.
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

            // The new page is the last one, and its index becomes the side's current tab index
            // before the pane is placed on it.
            int index = tabs.TabPages.Count - 1;
            if (left)
                leftTabIndex = index;
            else
                rightTabIndex = index;
            tabs.TabPages[index].Controls.Add(pane);
            RegisterRootPath(pane.CurrentPath);
            // The image lists go by ref, so FillFileList can replace them. If listing fails and
            // the pane can step back to its previous path, ReloadPane lists that path. If it fails
            // with no path to restore, the list is left as FillFileList left it.
            if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, true, ref smallIcons, ref largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending) && pane.RestorePreviousPath())
                ReloadPane(left);
            // The first item gets focus and selection so the new tab is ready for keyboard use.
            if (lv.Items.Count > 0)
            {
                lv.Items[0].Focused = true;
                lv.Items[0].Selected = true;
                lv.Items[0].EnsureVisible();
            }
            // Selecting the new tab makes it the side's visible page; driveListReady was kept off
            // until here so the page changes above happen with it off.
            tabs.SelectedIndex = index;
            driveListReady = true;
            // Every new tab starts in Sync mode, with the list filling the pane and the tree
            // hidden, and the menu check marks are set to match. RestoreTabs switches the layout
            // afterwards for saved split or tree modes.
            pane.IconMode = FilePane.IconSize.Sync;
            lv.Dock = DockStyle.Fill;
            lv.Visible = true;
            pane.TreePanel.Visible = false;
            lv.GridLines = options.ShowGridLines;
            fileListMenuItem.Checked = true;
            fileListAndTreeMenuItem.Checked = false;
            directoryTreeMenuItem.Checked = false;
            // Columns and the status line are applied last, after the list has been filled.
            pane.ApplyColumns();
            pane.UpdateStatus();
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// Returns false when the side has only one tab, so the last tab is never removed. Otherwise it
    /// returns true, also when an exception was shown. Only one side is handled per call.
    /// </summary>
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
                        // The pane's connection is closed before its page is removed.
                        GetActiveTab(true).CloseConnection();
                        driveListReady = false;
                        // The tab before the closed one gets selected. With three tabs, closing
                        // index 2 selects index 1. Closing index 0 keeps index 0, which after
                        // removal is the former second tab.
                        leftTabIndex--;
                        if (leftTabIndex < 0)
                            leftTabIndex = 0;
                        // driveListReady is off while the page is removed, because removal changes
                        // the tab control's selection.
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
    /// <summary>
    /// The Add Tab and Close Tab menu commands always act on the right side.
    /// </summary>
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
        // The home folder gets a trailing slash and replaces any saved path that is missing.
        string home = FileUtils.AddTrailingSlash(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        driveListReady = false;
        tabs.TabPages.Clear();
        driveListReady = true;
        // A copy is taken so that adding the home fallback for an empty list leaves the
        // AppSettings list unchanged. With no saved tabs, exactly one tab opens on the home folder
        // in Sync mode.
        List<AppSettings.TabSnapshot> restore = new List<AppSettings.TabSnapshot>(states);
        if (restore.Count == 0)
            restore.Add(new AppSettings.TabSnapshot(home, FilePane.IconSize.Sync, 0, false));
        foreach (AppSettings.TabSnapshot state in restore)
        {
            string path = state.Path;
            // A null path or a folder that no longer exists, such as a removed drive, falls back
            // to home.
            if (path == null || !Directory.Exists(path))
                path = home;
            AddTab(left, FileUtils.AddTrailingSlash(path));
            // AddTab has just stored the new page's index and selected it, and the snapshot's
            // settings are applied to that pane.
            FilePane pane = GetActiveTab(left);
            if (pane == null)
                continue;
            // The hidden flag and sort column are set after AddTab already listed the folder, so
            // OpenPath lists it again with them. Sync mode needs no layout change because AddTab
            // already set it.
            pane.ShowHidden = state.ShowHidden;
            pane.SortColumn = state.SortColumn;
            if (state.IconMode == FilePane.IconSize.Left)
                ApplySplitLayout(ref pane);
            else if (state.IconMode == FilePane.IconSize.Right)
                ApplyTreeLayout(ref pane);
            OpenPath(left);
        }
        // A saved index outside the restored tabs is reset to 0, e.g. index 5 with three tabs
        // restored.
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
        // Contains also searches descendants, so a pane on any left tab page counts as left. Any
        // other pane is treated as right.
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
        // Each key-up overwrites the modifier flags of both sides from the event, whichever list
        // raised it.
        leftShiftDown = e.Shift;
        leftControlDown = e.Control;
        rightShiftDown = e.Shift;
        rightControlDown = e.Control;
    }
    // files changed outside while the window was inactive: list both panes again.
    private void RefreshChangedPanes()
    {
        // The flag is cleared before refreshing, so only a new change sets it again.
        panesOutdated = false;
        RefreshPanes();
    }
    #endregion

    #region Events
    /// <summary>
    /// Polls for drive changes. A different drive count, or a different name or type at the same
    /// position, counts as a change. Other drive changes are not compared. After a change each
    /// side's drive box is re-pointed at the root of its pane's path. Any exception is swallowed,
    /// so a tick never shows an error.
    /// </summary>
    private void OnDriveTimerTick(object sender, EventArgs e)
    {
        try
        {
            DriveInfo[] currentDrives = System.IO.DriveInfo.GetDrives();
            bool isChanged = false;
            // A change in count, such as a drive being added, needs no position check.
            if (currentDrives.Length != drives.Length)
            {
                isChanged = true;
            }
            else
            {
                // With equal counts, drives are compared position by position; the first
                // difference ends the loop.
                for (int i = 0; i < currentDrives.Length; ++i)
                {
                    // Drive already present; check if changed.
                    if (currentDrives[i].Name != drives[i].Name
                        || currentDrives[i].DriveType != drives[i].DriveType)
                    {
                        isChanged = true;
                        break;
                    }
                }
            }
            if (isChanged)
            {
                // The drive lists are rebuilt by ScanDrives before the combo boxes are searched
                // for each pane's root.
                ScanDrives();
                FilePane pane = GetActiveTab(true);
                if (pane != null)
                {
                    string root = Directory.GetDirectoryRoot(pane.CurrentPath);
                    // FindString matches the start of an item and returns -1 when none does. In
                    // that case the pane's drive is gone, and the panes are marked outdated
                    // instead.
                    int idx = leftDriveBox.FindString(root);
                    // driveListReady is off while SelectedIndex changes, and back on after the
                    // drive button is highlighted.
                    driveListReady = false;
                    if (idx != -1)
                        leftDriveBox.SelectedIndex = idx;
                    else
                        panesOutdated = true;
                    HighlightDriveButton(true);
                    driveListReady = true;
                }
                pane = GetActiveTab(false);
                if (pane != null)
                {
                    string root = Directory.GetDirectoryRoot(pane.CurrentPath);
                    int idx = rightDriveBox.FindString(root);
                    driveListReady = false;
                    if (idx != -1)
                        rightDriveBox.SelectedIndex = idx;
                    else
                        panesOutdated = true;
                    HighlightDriveButton(false);
                    driveListReady = true;
                }
            }
            // Outdated panes are refreshed on this tick. Otherwise, when no drive list is loading,
            // a side with no drive selected is pointed at a fixed string-table path if that folder
            // exists.
            if (panesOutdated)
            {
                RefreshChangedPanes();   
            }
            else if (!driveListLoading)
            {
                // An empty string means the combo box has no drive selected.
                string drive = GetSelectedDrive(ref leftDriveBox);
                if (drive.Length == 0 && Directory.Exists(StringTable.Get(-2119122800)))
                {
                    leftDriveBox.SelectedIndex = leftDriveBox.FindString(StringTable.Get(-2119122800));
                }
                drive = GetSelectedDrive(ref rightDriveBox);
                if (drive.Length == 0 && Directory.Exists(StringTable.Get(-2119122800)))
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
    private void OnLeftBeforeLabelEdit(object sender, LabelEditEventArgs e)
    {
        CheckLabelEdit(true, (ListView)sender, e);
    }
    private void OnLeftAfterLabelEdit(object sender, LabelEditEventArgs e)
    {
        RenameEditedItem(true, (ListView)sender, e);
    }
    private void OnRightBeforeLabelEdit(object sender, LabelEditEventArgs e)
    {
        CheckLabelEdit(false, (ListView)sender, e);
    }
    private void OnRightAfterLabelEdit(object sender, LabelEditEventArgs e)
    {
        RenameEditedItem(false, (ListView)sender, e);
    }
    /// <summary>
    /// Cancels the edit when the side has no pane, the pane is not ready, the pane is neither local
    /// nor network, or the item's text equals a fixed string-table entry.
    /// </summary>
    private void CheckLabelEdit(bool left, ListView lv, LabelEditEventArgs e)
    {
        FilePane pane = GetActiveTab(left);
        e.CancelEdit = pane == null || !pane.IsReady || (pane.Kind != FilePane.PaneKind.Local && pane.Kind != FilePane.PaneKind.Network) || lv.Items[e.Item].Text == StringTable.Get(-2119114443);
    }
    // the edited label is the new name and the item keeps its extension; RenameListItem lists the pane again.
    private void RenameEditedItem(bool left, ListView lv, LabelEditEventArgs e)
    {
        // The list view never applies the label itself; RenameListItem does the rename. A null
        // label means the edit was left without a change, so nothing is renamed.
        e.CancelEdit = true;
        if (e.Label == null) return;
        try
        {
            ListViewItem lvi = lv.Items[e.Item];
            // The second subitem holds the extension when there is one; otherwise an empty string
            // is passed.
            RenameListItem(left, lvi, e.Label, lvi.SubItems.Count > 1 ? lvi.SubItems[1].Text : string.Empty);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// The view settings are reapplied only when the dialog closes with OK.
    /// </summary>
    private void OnOptionsClick(object sender, EventArgs e)
    {
        try
        {
            using SettingsDialog dialog = new SettingsDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            // refresh file listing.
            ApplyViewSettings(true, true);
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    /// <summary>
    /// Mirror of OnLeftActivated for the right side: it marks the right side active and focuses its
    /// first item when nothing has focus.
    /// </summary>
    private void OnRightGotFocus(object sender, EventArgs e)
    {
        try
        {
            leftPaneActive = false;
            // check if tabcontrol's tab pages and active tab page have been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            if (pane != null && pane.FileList.FocusedItem == null && pane.FileList.Items.Count > 0)
            {
                // move focused state onto the first item.
                pane.FileList.Items[0].Selected = true;
                pane.FileList.Items[0].Focused = true;
                pane.FileList.Items[0].EnsureVisible();
            }
        } catch (Exception err) { ExMsgBox.Show(err); }
    }
    /// <summary>
    /// Collects the marked items of the active pane as full paths. When none are marked, it uses
    /// the focused item instead, unless that item's text is the fixed string-table entry. The
    /// dialog opens only when at least one path was found.
    /// </summary>
    private void OnAttributesClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane = GetActiveTab(leftPaneActive);
            if (pane != null && pane.IsReady)
            {
                ListView lvc = pane.FileList;
                List<string> paths = new List<string>();
                for (int j = 0; j < lvc.Items.Count; j++)
                {
                    if (FileUtils.IsMarked(lvc.Items[j]))
                    {
                        paths.Add(Path.Combine(pane.CurrentPath, GetItemFileName(lvc.Items[j])));
                    }
                }
                // For example, with nothing marked and a focused item whose text is "report" and
                // whose extension subitem is "txt", the path is the pane folder combined with
                // "report", followed by the string-table separator and "txt".
                if (paths.Count == 0 && lvc.FocusedItem != null && lvc.FocusedItem.Text != StringTable.Get(-2119114443))
                {
                    string fnam = Path.Combine(pane.CurrentPath, lvc.FocusedItem.Text);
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
                        // Each attribute is passed as its check box's CheckState, and the date and
                        // time values travel with their own Checked flags. Both panes are relisted
                        // afterwards.
                        FileUtils.SetAttributes(paths, dlg.RecurseSubdirsCheckBox.Checked, dlg.ArchiveCheckBox.CheckState, dlg.ReadOnlyCheckBox.CheckState, dlg.HiddenCheckBox.CheckState, dlg.SystemCheckBox.CheckState, dlg.DatePicker.Checked, dlg.DatePicker.Value, dlg.TimePicker.Checked, dlg.TimePicker.Value);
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
            // The refresh timer stops before the form closes, so no tick runs during shutdown.
            refreshTimer.Stop();
            Close();
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    
    #region Encrypt, decrypt and sign
    private void EncryptSelected()
    {
        EncryptOrDecryptSelected(true);
    }
    private void DecryptSelected()
    {
        EncryptOrDecryptSelected(false);
    }
    /// <summary>
    /// Needs both panes present and ready, with neither an archive nor a remote pane. Files come
    /// from the active pane and the destination is the other pane's folder. The dialog opens only
    /// when at least one existing file was added.
    /// </summary>
    private void EncryptOrDecryptSelected(bool encrypt)
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page
            // has been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            FilePane otherPane = GetActiveTab(!leftPaneActive);
            if (pane == null || otherPane == null || !pane.IsReady || !otherPane.IsReady)
                return;
            if (pane.Kind == FilePane.PaneKind.Archive || otherPane.Kind == FilePane.PaneKind.Archive
                || pane.Kind == FilePane.PaneKind.Remote || otherPane.Kind == FilePane.PaneKind.Remote)
                return;

            using EncryptionDialog dialog = new EncryptionDialog(encrypt);
            dialog.destinationBox.Text = otherPane.CurrentPath;
            dialog.sourceDirectory = pane.CurrentPath;
            // The callbacks let AddExistingFiles fill this dialog or the signing dialog, and its
            // count callback decides whether the selection fallback runs.
            AddExistingFiles(pane, fnam => dialog.AddFile(fnam), () => dialog.GetFileCount());
            if (dialog.GetFileCount() > 0 && dialog.ShowDialog() == DialogResult.OK)
            {
                RefreshPanes();
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnEncryptClick(object sender, EventArgs e)
    {
        EncryptSelected();
    }
    private void OnDecryptClick(object sender, EventArgs e)
    {
        DecryptSelected();
    }
    /// <summary>
    /// Uses the same pane checks as EncryptOrDecryptSelected. The active pane is the source folder
    /// and the other pane is the target folder.
    /// </summary>
    private void SignSelected()
    {
        try
        {
            // check if tabcontrol's tab pages and active tab page
            // has been setup.
            FilePane pane = GetActiveTab(leftPaneActive);
            FilePane otherPane = GetActiveTab(!leftPaneActive);
            if (pane == null || otherPane == null || !pane.IsReady || !otherPane.IsReady)
                return;
            if (pane.Kind == FilePane.PaneKind.Archive || otherPane.Kind == FilePane.PaneKind.Archive
                || pane.Kind == FilePane.PaneKind.Remote || otherPane.Kind == FilePane.PaneKind.Remote)
                return;

            using CertificateSelectionForm dialog = new CertificateSelectionForm();
            dialog.SourceFolder = pane.CurrentPath;
            dialog.TargetFolder = otherPane.CurrentPath;
            AddExistingFiles(pane, fnam => dialog.AddFile(fnam), () => dialog.GetFileCount());
            if (dialog.GetFileCount() > 0 && dialog.ShowDialog() == DialogResult.OK)
            {
                RefreshPanes();
            }
        }
        catch (Exception err)
        {
            ExMsgBox.Show(err);
        }
    }
    private void OnSignClick(object sender, EventArgs e)
    {
        SignSelected();
    }

    // Adds the marked files of the pane that exist; when none, the selected ones.
    private void AddExistingFiles(FilePane pane, Action<string> addFile, Func<int> fileCount)
    {
        // Adds marked items first, as names relative to the pane folder. File.Exists is false for
        // folders, so folders are skipped.
        ListView lvc = pane.FileList;
        for (int j = 0; j < lvc.Items.Count; j++)
        {
            if (FileUtils.IsMarked(lvc.Items[j]))
            {
                string fnam = GetItemFileName(lvc.Items[j]);
                string truefnam = Path.Combine(pane.CurrentPath, fnam);
                if (File.Exists(FileUtils.TrimTrailingSlash(truefnam)))
                {
                    addFile(fnam);
                }
            }
        }
        // The selection fallback runs when the marked pass added nothing, even if folders were
        // marked. Selected items whose name equals the fixed string-table entry are skipped.
        if (fileCount() == 0)
        {
            foreach (ListViewItem lvi in lvc.SelectedItems)
            {
                string fnam = GetItemFileName(lvi);
                if (fnam != StringTable.Get(-2119114443))
                {
                    string truefnam = Path.Combine(pane.CurrentPath, fnam);
                    if (File.Exists(FileUtils.TrimTrailingSlash(truefnam)))
                    {
                        addFile(fnam);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds an item's file name from its text. When the second subitem is not empty, a
    /// string-table entry and that subitem are appended. So "notes" with "md" gives the joined
    /// name, and "notes" with an empty extension stays "notes".
    /// </summary>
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
