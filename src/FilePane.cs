using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using kControls;

/// <summary>
/// One pane of a side, held by a tab page: the path bar, the path label, the file list with the folder-tree panel
/// beside it, the status label, and the state of what the pane shows (a folder, the network, an FTP connection or
/// the inside of an archive) with its sort order and its history.
/// </summary>
public class FilePane : UserControl
{
    /// <summary>What the pane shows: a folder, the network (computers, shares, UNC folders), an FTP connection or an archive.</summary>
    public enum PaneKind
    {
        Local,
        Network,
        Remote,
        Archive
    }

    /// <summary>The format of the archive a pane shows.</summary>
    public enum ArchiveKind
    {
        Zip,
        Rar,
        SevenZip,
        GZip,
        BZip2,
        Xz,
        Tar,
        TGZ,
        RPM
    }

    /// <summary>The layout of the pane: the file list only, the list beside the folder tree, the folder tree only.</summary>
    public enum IconSize
    {
        Sync,
        Left,
        Right
    }

    public delegate void PaneChangedHandler(FilePane pane);
    public delegate void ColumnSortHandler(FilePane pane, int column);
    public delegate void ItemActivateHandler(FilePane pane);
    public delegate void CloseHandler(ref FtpConnection folder);

    private readonly ToolStrip pathBar;
    private readonly ToolStripButton backButton;
    private readonly ToolStripButton forwardButton;
    private readonly ToolStripButton upButton;
    private readonly ToolStripButton refreshButton;
    private readonly ToolStripButton homeButton;
    private readonly ToolStripSeparator navigationSeparator;
    private readonly ToolStripSeparator toolSeparator;
    private readonly Label pathLabel;
    private readonly Label statusLabel;
    private readonly Panel contentPanel;
    private readonly ListView fileList;
    private readonly Splitter listSplitter;
    private readonly Panel treePanel;
    private readonly Panel busyPanel;

    /// <summary>
    /// Both lists are used as stacks: the last element is the most recent folder.
    /// </summary>
    private readonly List<string> backHistory = new List<string>();
    private readonly List<string> forwardHistory = new List<string>();
    /// <summary>
    /// This is never null, because the setter and Initialize turn null into "".
    /// </summary>
    private string currentPath = string.Empty;
    private bool updatesSuspended;
    private PaneChangedHandler paneChanged;
    private ColumnSortHandler columnSort;
    private ItemActivateHandler itemActivate;
    private CloseHandler closeHandler;

    public FilePane()
    {
        Kind = PaneKind.Local;
        IconMode = IconSize.Sync;
        SortColumn = 0;
        // Handed to ListViewItemComparer's "ascending" argument, as every loader does: true lists A to Z.
        SortDescending = true;
        // RemotePath starts from this table entry. Reset and the Home button use the same entry,
        // and the three should stay alike.
        RemotePath = StringTable.Get(-2119122381);
        ArchiveFile = string.Empty;
        ArchiveFolder = string.Empty;
        // The tree starts empty rather than null, and Reset does the same.
        ArchiveTree = new FileTree<FileEntry>();

        pathBar = new ToolStrip();
        backButton = new ToolStripButton();
        forwardButton = new ToolStripButton();
        navigationSeparator = new ToolStripSeparator();
        upButton = new ToolStripButton();
        toolSeparator = new ToolStripSeparator();
        refreshButton = new ToolStripButton();
        homeButton = new ToolStripButton();
        pathLabel = new Label();
        statusLabel = new Label();
        contentPanel = new Panel();
        fileList = new ListView();
        listSplitter = new Splitter();
        treePanel = new Panel();
        busyPanel = new Panel();

        SuspendLayout();
        pathBar.GripStyle = ToolStripGripStyle.Hidden;
        pathBar.Dock = DockStyle.Top;
        pathBar.Items.AddRange(new ToolStripItem[] { backButton, forwardButton, navigationSeparator, upButton, toolSeparator, refreshButton, homeButton });
        backButton.Click += new EventHandler(OnBackClick);
        forwardButton.Click += new EventHandler(OnForwardClick);
        upButton.Click += new EventHandler(OnUpClick);
        refreshButton.Click += new EventHandler(OnRefreshClick);
        homeButton.Click += new EventHandler(OnHomeClick);

        pathLabel.Dock = DockStyle.Top;
        pathLabel.AutoEllipsis = true;
        pathLabel.Height = 18;
        pathLabel.TextAlign = ContentAlignment.MiddleLeft;
        pathLabel.BackColor = AppSettings.ActiveOptions.CurrentPathBackColor;
        pathLabel.ForeColor = AppSettings.ActiveOptions.CurrentPathTextColor;

        statusLabel.Dock = DockStyle.Bottom;
        statusLabel.AutoEllipsis = true;
        statusLabel.Height = 18;
        statusLabel.TextAlign = ContentAlignment.MiddleLeft;
        statusLabel.BackColor = AppSettings.ActiveOptions.CurrentPathBackColor;
        statusLabel.ForeColor = AppSettings.ActiveOptions.CurrentPathTextColor;

        fileList.View = View.Details;
        fileList.FullRowSelect = true;
        // The selection stays drawn while the list isn't focused.
        fileList.HideSelection = false;
        fileList.MultiSelect = true;
        fileList.AllowColumnReorder = false;
        fileList.Dock = DockStyle.Fill;

        listSplitter.Dock = DockStyle.Right;
        listSplitter.Visible = false;

        treePanel.Dock = DockStyle.Fill;
        treePanel.Visible = false;

        busyPanel.Visible = false;
        busyPanel.BackColor = SystemColors.Control;
        // The panel is not docked. ShowBusyPanel sizes it to the content panel, and the anchors
        // keep it covering the list on resize.
        busyPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        Label busyLabel = new Label();
        busyLabel.Dock = DockStyle.Fill;
        busyLabel.TextAlign = ContentAlignment.MiddleCenter;
        busyLabel.Text = "Connecting...";
        busyPanel.Controls.Add(busyLabel);

        // Docked from the last control to the first: the list takes its edge first, the splitter lies beside it,
        // the tree panel fills the rest (the layouts of MainForm.MarksAndLayouts.cs move these three).
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.Layout += new LayoutEventHandler(OnContentLayout);
        // Added first, so it sits on top of the z-order. ShowBusyPanel also brings it to the
        // front.
        contentPanel.Controls.Add(busyPanel);
        contentPanel.Controls.Add(treePanel);
        contentPanel.Controls.Add(listSplitter);
        contentPanel.Controls.Add(fileList);

        // Docking runs from the last control added. The path bar takes the top, the path label
        // lies under it, the status label takes the bottom and the content panel fills the rest.
        // Changing the order moves the bars.
        Controls.Add(contentPanel);
        Controls.Add(statusLabel);
        Controls.Add(pathLabel);
        Controls.Add(pathBar);
        ResumeLayout(false);
        PerformLayout();
    }

    #region State
    /// <summary>The folder the pane shows (or, for an archive, the folder holding the archive file), with a trailing separator.</summary>
    public string CurrentPath
    {
        get { return currentPath; }
        set
        {
            string path = value ?? string.Empty;
            // A new folder goes on the back history only when the pane showed one and the two
            // differ beyond a trailing separator. A path and the same path with a trailing
            // separator count as one. Any recorded change also clears the forward history.
            // Initialize and the Restore methods write the field directly to bypass this.
            if (currentPath.Length > 0 && FileUtils.TrimTrailingSlash(path) != FileUtils.TrimTrailingSlash(currentPath))
            {
                backHistory.Add(currentPath);
                forwardHistory.Clear();
            }
            currentPath = path;
        }
    }
    public ListView FileList { get { return fileList; } }
    public PaneKind Kind { get; set; }
    public bool IsReady { get; set; }
    public bool IsLeft { get; set; }
    public bool ShowHidden { get; set; }
    public int SortColumn { get; set; }
    public bool SortDescending { get; set; }
    /// <summary>The layout (list, list and tree, tree); MainForm.MarksAndLayouts.cs applies it.</summary>
    public IconSize IconMode { get; set; }
    /// <summary>The style of the file list.</summary>
    public View ViewMode
    {
        get { return fileList.View; }
        set { fileList.View = value; }
    }
    /// <summary>Set while MainForm refills the list.</summary>
    public bool Reloading { get; set; }
    /// <summary>False while the list shows no folder of a file system (network shares, computers).</summary>
    public bool ExplorerMode { get; set; }
    #endregion

    #region Controls
    public ToolStrip PathBar { get { return pathBar; } }
    public ToolStripButton BackButton { get { return backButton; } }
    public ToolStripButton ForwardButton { get { return forwardButton; } }
    public ToolStripButton UpButton { get { return upButton; } }
    public ToolStripButton RefreshButton { get { return refreshButton; } }
    public ToolStripButton HomeButton { get { return homeButton; } }
    public ToolStripSeparator NavigationSeparator { get { return navigationSeparator; } }
    public ToolStripSeparator ToolSeparator { get { return toolSeparator; } }
    /// <summary>The label above the list that shows the location.</summary>
    public Label PathLabel { get { return pathLabel; } }
    /// <summary>The label below the list that shows the free space of the pane's drive.</summary>
    public Label StatusLabel { get { return statusLabel; } }
    /// <summary>The panel beside the list that holds the folder tree.</summary>
    public Panel TreePanel { get { return treePanel; } }
    public Splitter ListSplitter { get { return listSplitter; } }
    /// <summary>The panel shown over the list while an FTP connection is made.</summary>
    public Panel BusyPanel { get { return busyPanel; } }
    #endregion

    #region FTP
    public FtpConnection Connection { get; set; }
    /// <summary>The folder on the server, '/'-separated.</summary>
    public string RemotePath { get; set; }
    public bool IsAnonymous { get; set; }
    public bool ToolEnabled { get; set; }

    public void ShowBusyPanel()
    {
        busyPanel.Bounds = contentPanel.ClientRectangle;
        busyPanel.Visible = true;
        busyPanel.BringToFront();
        // Refresh paints the panel at once instead of on the next paint message.
        busyPanel.Refresh();
    }
    public void HideBusyPanel()
    {
        busyPanel.Visible = false;
    }
    /// <summary>Closes the FTP connection of the pane; the pane shows its folder again.</summary>
    public void Disconnect()
    {
        if (Connection != null)
        {
            // Errors while disconnecting are ignored, and Connection is null afterwards either
            // way.
            try
            {
                Connection.Disconnect();
            }
            catch (Exception)
            {
            }
            Connection = null;
        }
        // Only a remote pane turns local; an archive pane keeps its kind.
        if (Kind == PaneKind.Remote)
        {
            Kind = PaneKind.Local;
        }
        HideBusyPanel();
    }
    public void SetCloseHandler(CloseHandler handler)
    {
        closeHandler = handler;
    }
    /// <summary>The tab of the pane closes: the close handler drops its FTP connection.</summary>
    public void CloseConnection()
    {
        if (Kind == PaneKind.Remote && Connection != null && closeHandler != null)
        {
            // The handler gets a copy of the reference, so whatever it assigns leaves Connection
            // as it is.
            FtpConnection folder = Connection;
            closeHandler(ref folder);
        }
    }
    #endregion

    #region Archive
    /// <summary>The archive file the pane shows.</summary>
    public string ArchiveFile { get; set; }
    /// <summary>The folder inside the archive, '/'-separated ("" is the root).</summary>
    public string ArchiveFolder { get; set; }
    public ArchiveKind ArchiveType { get; set; }
    /// <summary>The archive format as the task kind of an OperationForm.</summary>
    public FileUtils.ImageKind ArchiveImage { get; set; }
    public string ArchivePassword { get; set; }
    public FileTree<FileEntry> ArchiveTree { get; set; }
    #endregion

    #region Set-up
    /// <summary>Builds the pane for a folder: columns, location and status.</summary>
    public void Initialize(string path)
    {
        // This writes the field, not the property, so the old folder goes on no history. The
        // history is cleared as well.
        currentPath = path ?? string.Empty;
        ClearHistory();
        Kind = PaneKind.Local;
        ExplorerMode = true;
        IsReady = true;
        ApplyColumns();
        SetAddress(currentPath);
    }
    /// <summary>The columns of the list (name, extension, size, date, attributes) and the path-bar buttons, with the captions of the current language.</summary>
    public void ApplyColumns()
    {
        backButton.Text = McMsg.TBS_BACK;
        forwardButton.Text = McMsg.TBS_FORWARD;
        upButton.Text = McMsg.TBS_UP;
        refreshButton.Text = McMsg.TBS_REFRESH;
        homeButton.Text = "Home";
        string[] captions = new string[] { McMsg.LBL_NAME, McMsg.LBL_EXT, McMsg.LBL_SIZE, McMsg.LBL_DATE, McMsg.LBL_ATTRIBUTES };
        int[] widths = new int[] { 180, 50, 80, 110, 50 };
        for (int index = 0; index < captions.Length; index++)
        {
            // Columns are added only when missing. On later calls the existing columns keep their
            // widths and only get new captions. Column 2, the size, is right-aligned.
            if (fileList.Columns.Count <= index)
            {
                fileList.Columns.Add(captions[index], widths[index], index == 2 ? HorizontalAlignment.Right : HorizontalAlignment.Left);
            }
            else
            {
                fileList.Columns[index].Text = captions[index];
            }
        }
    }
    /// <summary>Forgets what the pane showed inside an archive or on a server.</summary>
    public void Reset()
    {
        // Only the reference is dropped; closing a connection is Disconnect's job. Kind, folder
        // and history stay as they are.
        Connection = null;
        RemotePath = StringTable.Get(-2119122381);
        ArchiveFile = string.Empty;
        ArchiveFolder = string.Empty;
        ArchiveTree = new FileTree<FileEntry>();
        ArchivePassword = null;
        ExplorerMode = true;
        HideBusyPanel();
    }
    /// <summary>Forgets the previous source and calls handler when the pane's own buttons change what it shows.</summary>
    public void ResetSource(PaneChangedHandler handler)
    {
        Reset();
        paneChanged = handler;
    }
    public void SetColumnSortHandler(ColumnSortHandler handler)
    {
        columnSort = handler;
    }
    public void SetItemActivateHandler(ItemActivateHandler handler)
    {
        itemActivate = handler;
    }
    #endregion

    #region Display
    public void SetAddress(string location)
    {
        pathLabel.Text = location;
    }
    public void FocusControl()
    {
        fileList.Focus();
    }
    /// <summary>The status label: the free and total space of the drive of a folder pane.</summary>
    public void UpdateStatus()
    {
        // While updates are suspended, the label keeps its last text.
        if (updatesSuspended)
        {
            return;
        }
        string status = string.Empty;
        try
        {
            // An archive pane reports the drive of the folder holding the archive file.
            if ((Kind == PaneKind.Local || Kind == PaneKind.Network || Kind == PaneKind.Archive) && currentPath.Length > 0)
            {
                // DriveInfo takes no UNC root, and GetPathRoot gives "" for a relative path. Such
                // failures, and a drive that vanishes, are caught and leave the label empty.
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(currentPath));
                if (drive.IsReady)
                {
                    string sep = StringTable.Get(-2119122063);
                    status = FileUtils.FormatSize(drive.AvailableFreeSpace, AppSettings.DriveSizeUnit, AppSettings.GetSizeFormat(AppSettings.DriveSizeUnit))
                        + sep + McMsg.LBL_FREE + sep + McMsg.LBL_FROM + sep
                        + FileUtils.FormatSize(drive.TotalSize, AppSettings.DriveSizeUnit, AppSettings.GetSizeFormat(AppSettings.DriveSizeUnit));
                }
            }
            else if (Kind == PaneKind.Remote && Connection != null)
            {
                status = FileUtils.FormatAddress(Connection.GetAddress());
            }
        }
        catch (Exception)
        {
        }
        // The label is also cleared when no branch applies, as for a remote pane without a
        // connection.
        statusLabel.Text = status;
    }
    /// <summary>Suspends the status updates while MainForm changes the folder; the second call resumes them (MainForm then updates the status).</summary>
    public void ToggleUpdates()
    {
        // Calls must come in pairs; an odd count leaves the status frozen.
        updatesSuspended = !updatesSuspended;
    }
    // Docked beside the tree panel (the list-and-tree layout), the list takes half the pane.
    private void OnContentLayout(object sender, LayoutEventArgs e)
    {
        int width = contentPanel.ClientSize.Width;
        // This applies only to a list docked at a side, and only when the list has grown within 40
        // pixels of the full width or shrunk below 40. In a 600-pixel panel a 580-pixel list
        // becomes 300, while a 200-pixel list stays.
        if ((fileList.Dock == DockStyle.Left || fileList.Dock == DockStyle.Right) && width > 80 && (fileList.Width > width - 40 || fileList.Width < 40))
        {
            fileList.Width = width / 2;
        }
    }
    /// <summary>Ctrl+D: there is no bookmark list to add the folder to yet.</summary>
    public void AddBookmark()
    {
    }
    #endregion

    #region History
    /// <summary>Steps back to the previous folder of the pane; false when there is none.</summary>
    public bool RestorePreviousPath()
    {
        if (backHistory.Count == 0)
        {
            return false;
        }
        // The field is written directly, so the setter does not push the folder onto the back
        // history again. The caller reloads the list; OnBackClick does so through the pane-changed
        // handler.
        forwardHistory.Add(currentPath);
        currentPath = backHistory[backHistory.Count - 1];
        backHistory.RemoveAt(backHistory.Count - 1);
        // A history step always lands in a folder, so an archive pane turns local again.
        LeaveArchive();
        return true;
    }
    /// <summary>Steps forward again after RestorePreviousPath; false when there is nothing to step to.</summary>
    public bool RestoreNextPath()
    {
        if (forwardHistory.Count == 0)
        {
            return false;
        }
        backHistory.Add(currentPath);
        currentPath = forwardHistory[forwardHistory.Count - 1];
        forwardHistory.RemoveAt(forwardHistory.Count - 1);
        LeaveArchive();
        return true;
    }
    public void ClearHistory()
    {
        backHistory.Clear();
        forwardHistory.Clear();
    }
    private void LeaveArchive()
    {
        if (Kind == PaneKind.Archive)
        {
            Kind = PaneKind.Local;
            ArchiveFile = string.Empty;
            ArchiveFolder = string.Empty;
        }
    }
    #endregion

    #region Path bar
    private void OnBackClick(object sender, EventArgs e)
    {
        // Without a handler the history still moves, but the list stays as it is.
        if (RestorePreviousPath() && paneChanged != null)
        {
            paneChanged(this);
        }
    }
    private void OnForwardClick(object sender, EventArgs e)
    {
        if (RestoreNextPath() && paneChanged != null)
        {
            paneChanged(this);
        }
    }
    private void OnUpClick(object sender, EventArgs e)
    {
        // Up works only when the first row's text equals this table entry. It then selects that
        // row alone and passes it to the item-activate handler; otherwise the click does nothing.
        if (fileList.Items.Count > 0 && fileList.Items[0].Text == StringTable.Get(-2119114443) && itemActivate != null)
        {
            fileList.SelectedItems.Clear();
            fileList.Items[0].Selected = true;
            fileList.Items[0].Focused = true;
            itemActivate(this);
        }
    }
    private void OnRefreshClick(object sender, EventArgs e)
    {
        // Refresh is only the pane-changed handler; without one the button does nothing.
        if (paneChanged != null)
        {
            paneChanged(this);
        }
    }
    private void OnHomeClick(object sender, EventArgs e)
    {
        if (Kind == PaneKind.Remote)
        {
            // A remote pane keeps its connection and returns to the starting server path.
            RemotePath = StringTable.Get(-2119122381);
        }
        else
        {
            LeaveArchive();
            // This also turns a network pane local.
            Kind = PaneKind.Local;
            // Set through the property, so the folder left goes on the back history. The target is
            // the Personal special folder with a trailing separator.
            CurrentPath = FileUtils.AddTrailingSlash(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }
        if (paneChanged != null)
        {
            paneChanged(this);
        }
    }
    #endregion
}
