/*
 * Builds and refreshes the drive parts of the two-pane main form: each side's drive toolbar and
 * combo box, the folder tree a pane can show, and the tab titles and status lines. ScanDrives
 * fills the cached drives array that CreateFolderTree reads later. Each side gets its own copy of
 * every button and combo entry, wired to that side's click handler. Most methods find the pane to
 * act on through GetActiveTab, using leftPaneActive and the per-side tab indexes. NavigateDrive
 * checks the chosen drive, restores the folder last remembered for it, fills the list, then
 * refreshes the tab title, address and status through ShowTabLocation.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using kControls;
using PaneKind = FilePane.PaneKind;
using IconSize = FilePane.IconSize;

public sealed partial class MainForm : Form {
	#region *** Global event handlers ***
	/// <summary>
	/// Passing false keeps the splitter where the user left it, while the key buttons are re-spread
	/// and both status lines are refreshed.
	/// </summary>
	private void OnFormResize(object i_Sender, EventArgs i_EventArgs) {
		ApplyLayout(false);
	}
	#endregion

	#region *** Active panel ***
	public bool IsLeftActive() {
		return leftPaneActive;
	}
	public void SetLeftActive(bool i_Left) {
		leftPaneActive = i_Left;
	}
	#endregion

	#region *** Layout ***
	/// <summary>
	/// When i_ForceUpdate is set, the splitter is centered along the axis it splits. For example, a
	/// vertical splitter 1000 pixels wide gets distance 500. Exceptions are shown in a message box
	/// rather than thrown to the resize event.
	/// </summary>
	private void ApplyLayout(bool i_ForceUpdate) {
		try {
			int iSpDistance = 0;
			if(i_ForceUpdate) {
				if(MainSplitter.Orientation == Orientation.Vertical) {
					iSpDistance = MainSplitter.Size.Width / 2;
					MainSplitter.SplitterDistance = iSpDistance;
				}
				else {
					iSpDistance = MainSplitter.Size.Height / 2;
					MainSplitter.SplitterDistance = iSpDistance;
				}
			}
			// All eight key buttons share the bar equally through integer division. An 805-pixel
			// bar gives each button 100 pixels and leaves 5 pixels unused.
			int iMaxWidth = functionKeyBar.Width / 8;
			renameKeyButton.Width = iMaxWidth;
			editKeyButton.Width = iMaxWidth;
			viewKeyButton.Width = iMaxWidth;
			copyKeyButton.Width = iMaxWidth;
			moveKeyButton.Width = iMaxWidth;
			newFolderKeyButton.Width = iMaxWidth;
			deleteKeyButton.Width = iMaxWidth;
			exitKeyButton.Width = iMaxWidth;
			// The active side is refreshed first. A missing active pane returns early, so the
			// other side is then skipped too.
			FilePane activePane = GetActiveTab(leftPaneActive);
			if(activePane == null) {
				return;
			}
			activePane.UpdateStatus();
			FilePane otherPane = GetActiveTab(!leftPaneActive);
			if(otherPane == null) {
				return;
			}
			otherPane.UpdateStatus();
		}
		catch(Exception e) {
			ExMsgBox.Show(e);
		}
	}
	#endregion

	#region *** Last paths per drive ***
	/// <summary>
	/// Keeps at most one entry per drive root in lastPathsPerDrive. A matching entry is removed and
	/// a fresh one appended, so the most recent registration sits last. Roots are compared in lower
	/// case with a trailing slash added on both sides, because the stored Root is kept exactly as
	/// Path.GetPathRoot returned it.
	/// </summary>
	private void RegisterRootPath(string i_Path) {
		int iFound = -1;
		string sRoot = Path.GetPathRoot(FileUtils.AddTrailingSlash(i_Path)).ToLower();
		for(int i = 0; i < lastPathsPerDrive.Count; i++) {
			NavigationEntry entry = lastPathsPerDrive[i];
			string sEntryRoot = FileUtils.AddTrailingSlash(entry.Root).ToLower();
			if(sRoot == sEntryRoot) {
				iFound = i;
				break;
			}
		}
		if(iFound >= 0) {
			lastPathsPerDrive.RemoveAt(iFound);
		}
		NavigationEntry newEntry = new NavigationEntry();
		newEntry.Root = Path.GetPathRoot(i_Path);
		newEntry.LastPath = i_Path;
		lastPathsPerDrive.Add(newEntry);
	}
	/// <summary>
	/// i_Path is compared whole, not reduced to its root, so only a bare drive root finds a match.
	/// On a match, the remembered folder is returned if it still exists. Otherwise, or when the
	/// existence check throws, i_Path comes back unchanged.
	/// </summary>
	private string ResolveRootPath(string i_Path) {
		int iFound = -1;
		string sRoot = FileUtils.AddTrailingSlash(i_Path).ToLower();
		for(int i = 0; i < lastPathsPerDrive.Count; i++) {
			string sEntryRoot = FileUtils.AddTrailingSlash(lastPathsPerDrive[i].Root).ToLower();
			if(sRoot == sEntryRoot) {
				iFound = i;
				break;
			}
		}
		if(iFound >= 0) {
			try {
				if(Directory.Exists(lastPathsPerDrive[iFound].LastPath)) {
					i_Path = lastPathsPerDrive[iFound].LastPath;
				}
			}
			catch {
			}
		}
		return i_Path;
	}
	#endregion

	#region *** Drives toolbars & combo boxes ***
	/// <summary>
	/// Appends one toolbar button per open folder on each side and one entry per open folder in
	/// each combo, without clearing first. It therefore relies on ScanDrives having just rebuilt
	/// the lists. The loop index is appended to the text and the combo key, so folder i is
	/// identified by its position in openFolders. The Tag string differs from the one drive buttons
	/// get.
	/// </summary>
	private void RebuildFolderButtons() {
		int iCount = openFolders.Count;
		for(int i = 0; i < iCount; i++) {
			string sFolderPath = openFolders[i].GetAddress();

			ToolStripButton tsButton = new ToolStripButton(IconList.Images[18]);
			tsButton.Text = StringTable.Get(-2119118560) + Convert.ToString(i);
			tsButton.ToolTipText = sFolderPath;
			tsButton.Tag = StringTable.Get(-2119118560);
			tsButton.Click += new EventHandler(OnLeftDriveButtonClick);
			LeftDriveToolStrip.Items.Add(tsButton);

			tsButton = new ToolStripButton(IconList.Images[18]);
			tsButton.Text = StringTable.Get(-2119118560) + Convert.ToString(i);
			tsButton.Tag = StringTable.Get(-2119118560);
			tsButton.ToolTipText = sFolderPath;
			tsButton.Click += new EventHandler(OnRightDriveButtonClick);
			RightDriveToolStrip.Items.Add(tsButton);

			string sKey = StringTable.Get(-2119153793) + Convert.ToString(i);
			leftDriveBox.Items.Add(new DriveComboItem(sKey, sKey + StringTable.Get(-2119153801) + sFolderPath));
			rightDriveBox.Items.Add(new DriveComboItem(sKey, sKey + StringTable.Get(-2119153801) + sFolderPath));
		}
	}
	/// <summary>
	/// The loading flag is up only while the scan runs. The list is marked ready afterwards
	/// regardless of how ScanDrives ended, because ScanDrives shows its errors instead of throwing
	/// them.
	/// </summary>
	private void ReloadDriveList() {
		driveListReady = false;
		driveListLoading = true;
		ScanDrives();
		driveListLoading = false;
		driveListReady = true;
	}
	/// <summary>
	/// Returns the Key of the selected DriveComboItem: a drive name for drive entries, the
	/// generated key for folder entries. With no valid selection, it falls back to the box's
	/// current text.
	/// </summary>
	public string GetSelectedDrive(ref ToolStripComboBox i_ComboBox) {
		string sDrive;
		if(i_ComboBox.SelectedIndex >= 0 && i_ComboBox.SelectedIndex < i_ComboBox.Items.Count) {
			sDrive = ((DriveComboItem)i_ComboBox.Items[i_ComboBox.SelectedIndex]).Key;
		}
		else {
			sDrive = i_ComboBox.Text;
		}
		return sDrive;
	}
	/// <summary>
	/// Each side's text is captured before the clear so the same entry can be reselected after the
	/// rebuild. If nothing matches, the box stays on index 0. Layout is suspended for the whole
	/// rebuild and resumed once at the end. If an exception occurs, driveListReady stays false.
	/// </summary>
	private void ScanDrives() {
		try {
			driveListReady = false;
			drives = DriveInfo.GetDrives();
			ToolStripItem tsItem;
			int iIcon = 0;
			string sLeftDrive = leftDriveBox.Text;
			string sRightDrive = rightDriveBox.Text;
			leftDriveBox.Items.Clear();
			rightDriveBox.Items.Clear();
			LeftDriveToolStrip.SuspendLayout();
			RightDriveToolStrip.SuspendLayout();
			LeftDriveToolStrip.Items.Clear();
			RightDriveToolStrip.Items.Clear();
			string sDriveTitle;
			foreach(DriveInfo di in drives) {
				// Maps each drive type to an IconList image index. A type not listed here keeps
				// the previous drive's index, or 0 for the first drive.
				switch(di.DriveType) {
					case DriveType.Fixed	: {
						iIcon = 0;
						break;
					}
					case DriveType.Network	: {
						iIcon = 1;
						break;
					}
					case DriveType.CDRom	: {
						iIcon = 2;
						break;
					}
					case DriveType.Ram		: {
						iIcon = 3;
						break;
					}
					case DriveType.Unknown	: {
						iIcon = 4;
						break;
					}
					case DriveType.Removable: {
						iIcon = 9;
						break;
					}
					case DriveType.NoRootDirectory: {
						iIcon = 7;
						break;
					}
				}
				sDriveTitle = FileUtils.GetDriveTitle(di.Name);

				// Each side needs its own button instance, because a ToolStripItem belongs to a
				// single ToolStrip at a time.
				tsItem = new ToolStripButton(IconList.Images[iIcon]);
				tsItem.Text = di.Name;
				tsItem.Tag = StringTable.Get(-2119153843);
				tsItem.ToolTipText = sDriveTitle;
				tsItem.Click += new EventHandler(OnLeftDriveButtonClick);
				LeftDriveToolStrip.Items.Add(tsItem);

				tsItem = new ToolStripButton(IconList.Images[iIcon]);
				tsItem.Text = di.Name;
				tsItem.Tag = StringTable.Get(-2119153843);
				tsItem.ToolTipText = sDriveTitle;
				tsItem.Click += new EventHandler(OnRightDriveButtonClick);
				RightDriveToolStrip.Items.Add(tsItem);

				leftDriveBox.Items.Add(new DriveComboItem(di.Name, di.Name + StringTable.Get(-2119153801) + sDriveTitle));
				rightDriveBox.Items.Add(new DriveComboItem(di.Name, di.Name + StringTable.Get(-2119153801) + sDriveTitle));
			}

			// After the drives, one extra entry with its own image, Tag and LBL_NETNGB tooltip
			// goes to each side. The open-folder entries come after it, so the order is drives,
			// then this entry, then folders.
			tsItem = new ToolStripButton(IconList.Images[17]);
			tsItem.Text = StringTable.Get(-2119117225);
			tsItem.Tag = StringTable.Get(-2119153853);
			tsItem.ToolTipText = McMsg.LBL_NETNGB;
			tsItem.Click += new EventHandler(OnLeftDriveButtonClick);
			LeftDriveToolStrip.Items.Add(tsItem);

			tsItem = new ToolStripButton(IconList.Images[17]);
			tsItem.Text = StringTable.Get(-2119117225);
			tsItem.Tag = StringTable.Get(-2119153853);
			tsItem.ToolTipText = McMsg.LBL_NETNGB;
			tsItem.Click += new EventHandler(OnRightDriveButtonClick);
			RightDriveToolStrip.Items.Add(tsItem);

			leftDriveBox.Items.Add(new DriveComboItem(StringTable.Get(-2119117225), StringTable.Get(-2119153831) + McMsg.LBL_NETNGB));
			rightDriveBox.Items.Add(new DriveComboItem(StringTable.Get(-2119117225), StringTable.Get(-2119153831) + McMsg.LBL_NETNGB));

			// Index 0 is selected first so both boxes always have a selection. FindString returns
			// the first item whose text starts with the saved text, so it matches by prefix rather
			// than requiring the exact text.
			leftDriveBox.SelectedIndex = 0;
			rightDriveBox.SelectedIndex = 0;
			RebuildFolderButtons();
			if(leftDriveBox.FindString(sLeftDrive) >= 0) {
				leftDriveBox.SelectedIndex = leftDriveBox.FindString(sLeftDrive);
			}
			if(rightDriveBox.FindString(sRightDrive) >= 0) {
				rightDriveBox.SelectedIndex = rightDriveBox.FindString(sRightDrive);
			}
			// Runs after the folder entries are added, since folder labels carry full paths and
			// may be the longest.
			FitDropDownWidths(ref leftDriveBox, ref rightDriveBox);
			LeftDriveToolStrip.ResumeLayout(true);
			RightDriveToolStrip.ResumeLayout(true);
			driveListReady = true;
		}
		catch(Exception e) {
			ExMsgBox.Show(e);
		}
	}
	/// <summary>
	/// Both drop-downs are sized from the first box's labels only, which works because both boxes
	/// are filled with the same items. "Longest" means the most characters, not the widest measured
	/// text. The width is the measured label plus twice the measured padding string: a 180-pixel
	/// label with 6 pixels of padding gives 192. Any failure leaves both widths unchanged.
	/// </summary>
	private void FitDropDownWidths(ref ToolStripComboBox i_First, ref ToolStripComboBox i_Second) {
		try {
			string sLongest = string.Empty;
			foreach(DriveComboItem item in i_First.Items) {
				if(sLongest.Length < item.Label.Length) {
					sLongest = item.Label;
				}
			}
			using(Graphics g = this.CreateGraphics()) {
				SizeF szText = g.MeasureString(sLongest, i_First.Font);
				SizeF szPadding = g.MeasureString(StringTable.Get(-2119153877), i_First.Font);
				i_First.DropDownWidth = Convert.ToInt32(szText.Width) + Convert.ToInt32(szPadding.Width) * 2;
				i_Second.DropDownWidth = Convert.ToInt32(szText.Width) + Convert.ToInt32(szPadding.Width) * 2;
			}
		}
		catch {
		}
	}
	#endregion

	#region *** Tabs ***
	/// <summary>
	/// Returns the first FilePane among the controls of the side's current tab page. It returns
	/// null when either tab control is missing, the index is past the last page (2 pages with index
	/// 2 gives null), or no pane is found. As a side effect, it sets the pane's IsLeft to the side
	/// it was fetched for.
	/// </summary>
	private FilePane GetActiveTab(bool i_Left) {
		FilePane filePane = null;
		if(LeftTabs == null || RightTabs == null) {
			return null;
		}
		try {
			if(i_Left) {
				if(LeftTabs.TabPages.Count == 0 || LeftTabs.TabPages.Count <= leftTabIndex) {
					return null;
				}
				foreach(Control ctrl in LeftTabs.TabPages[leftTabIndex].Controls) {
					if(ctrl is FilePane) {
						filePane = (FilePane)ctrl;
						filePane.IsLeft = true;
						break;
					}
				}
			}
			else {
				if(RightTabs.TabPages.Count == 0 || RightTabs.TabPages.Count <= rightTabIndex) {
					return null;
				}
				foreach(Control ctrl in RightTabs.TabPages[rightTabIndex].Controls) {
					if(ctrl is FilePane) {
						filePane = (FilePane)ctrl;
						filePane.IsLeft = false;
						break;
					}
				}
			}
		}
		catch(Exception e) {
			ExMsgBox.Show(e);
		}
		return filePane;
	}
	/// <summary>
	/// Writes to the page at the side's current index. An out-of-range index is shown as an error
	/// rather than thrown.
	/// </summary>
	private void SetTabTitle(bool i_Left, string i_Title) {
		try {
			if(i_Left) {
				LeftTabs.TabPages[leftTabIndex].Text = i_Title;
			}
			else {
				RightTabs.TabPages[rightTabIndex].Text = i_Title;
			}
		}
		catch(Exception e) {
			ExMsgBox.Show(e);
		}
	}
	/// <summary>
	/// Derives a short tab title and a full location string from the pane kind. Local and network
	/// panes use the last folder of CurrentPath: C:\Data\Docs\ becomes Docs once the trailing slash
	/// is trimmed. Remote panes join the connection address with RemotePath. Archive panes join
	/// CurrentPath with the archive file name and, inside the archive, add the inner folder between
	/// two delimiter strings.
	/// </summary>
	private void ShowTabLocation(bool i_Left, ref FilePane i_Pane) {
		try {
			string sTitle = string.Empty;
			string sLocation = string.Empty;
			if(i_Pane.Kind == PaneKind.Local) {
				sTitle = Path.GetFileName(FileUtils.TrimTrailingSlash(i_Pane.CurrentPath));
				sLocation = i_Pane.CurrentPath;
			}
			else if(i_Pane.Kind == PaneKind.Network) {
				sTitle = Path.GetFileName(FileUtils.TrimTrailingSlash(i_Pane.CurrentPath));
				sLocation = i_Pane.CurrentPath;
			}
			else if(i_Pane.Kind == PaneKind.Remote) {
				sTitle = Path.GetFileName(FileUtils.TrimTrailingSlash(i_Pane.RemotePath));
				sLocation = FileUtils.TrimTrailingSlash(i_Pane.Connection.GetAddress()) + i_Pane.RemotePath;
				// A remote path with no last segment yields an empty file name, so the raw
				// RemotePath is shown instead.
				if(sTitle.Length == 0) {
					sTitle = i_Pane.RemotePath;
				}
			}
			else if(i_Pane.Kind == PaneKind.Archive) {
				sTitle = Path.GetFileName(FileUtils.TrimTrailingSlash(i_Pane.ArchiveFolder));
				sLocation = i_Pane.CurrentPath + Path.GetFileName(FileUtils.TrimTrailingSlash(i_Pane.ArchiveFile));
				if(i_Pane.ArchiveFolder.Length > 0) {
					sLocation = sLocation + StringTable.Get(-2119153885) + i_Pane.ArchiveFolder + StringTable.Get(-2119153863);
				}
				if(sTitle.Length == 0) {
					sTitle = Path.GetFileName(FileUtils.TrimTrailingSlash(i_Pane.ArchiveFile));
				}
			}
			// Catches any kind whose title is still empty, such as a drive root, and uses the full
			// CurrentPath.
			if(sTitle == null || sTitle == string.Empty) {
				sTitle = i_Pane.CurrentPath;
			}
			// The status line is recomputed before the title and address are pushed out, so all of
			// them describe the same listing.
			UpdateSelectionStatus(i_Left);
			SetTabTitle(i_Left, sTitle);
			i_Pane.SetAddress(sLocation);
			PathLabel.Text = sLocation + StringTable.Get(-2119153871);
			HighlightDriveButton(i_Left);
			// When the tree is visible, the last double-clicked node is collapsed and expanded
			// again. This fires OnTreeBeforeExpand, which reloads its children from disk. A node
			// without children is refreshed through its parent instead.
			if(i_Pane.TreePanel.Visible && i_Pane.TreePanel.Controls.Count > 0 && i_Pane.TreePanel.Controls[0] is TreeView) {
				if(lastSelectedNode != null) {
					if(lastSelectedNode.Nodes.Count > 0) {
						lastSelectedNode.Collapse();
						lastSelectedNode.Expand();
					}
					else if(lastSelectedNode.Parent != null) {
						lastSelectedNode.Parent.Collapse();
						lastSelectedNode.Parent.Expand();
					}
				}
			}
		}
		catch(Exception e) {
			ExMsgBox.Show(e);
		}
	}
	/// <summary>
	/// Counts folders and files, both in total and marked, and sums sizes parsed back from the
	/// third column's text. Rows whose image marks them as up, share, network, computer or drive
	/// entries are left out of every count.
	/// </summary>
	private void UpdateSelectionStatus(bool i_Left) {
		try {
			FilePane filePane = GetActiveTab(i_Left);
			if(filePane == null) {
				return;
			}
			int iDirs = 0;
			int iFiles = 0;
			int iSelectedDirs = 0;
			int iSelectedFiles = 0;
			long lSelectedSize = 0L;
			long lTotalSize = 0L;
			foreach(ListViewItem lvi in filePane.FileList.Items) {
				if(lvi.ImageIndex != AppSettings.UpIconIndex && lvi.ImageIndex != AppSettings.ShareIconIndex &&
					lvi.ImageIndex != AppSettings.NetworkIconIndex && lvi.ImageIndex != AppSettings.ComputerIconIndex &&
					lvi.ImageIndex != AppSettings.DriveIconIndex) {
					if(lvi.ImageIndex == AppSettings.FolderIconIndex || lvi.ImageIndex == AppSettings.HiddenFolderIconIndex) {
						long lDirSize = 0L;
						try {
							long lMultiplier = 1L;
							// SplitSize yields the numeric part and a multiplier. For example, 12
							// with a multiplier of 1024 adds 12288 bytes.
							string sSize = FileUtils.SplitSize(lvi.SubItems[2].Text, out lMultiplier);
							lDirSize = Convert.ToInt64(sSize) * lMultiplier;
						}
						catch(Exception) {
							lDirSize = 0L;
						}
						if(FileUtils.IsMarked(lvi)) {
							lSelectedSize += lDirSize;
							iSelectedDirs++;
						}
						lTotalSize += lDirSize;
						iDirs++;
					}
					else {
						long lFileSize = 0L;
						// File rows without a size column still count as files, with zero bytes.
						if(lvi.SubItems.Count > 2) {
							try {
								long lMultiplier = 1L;
								string sSize = FileUtils.SplitSize(lvi.SubItems[2].Text, out lMultiplier);
								lFileSize = Convert.ToInt64(sSize) * lMultiplier;
							}
							catch(Exception) {
							}
						}
						if(FileUtils.IsMarked(lvi)) {
							iSelectedFiles++;
							lSelectedSize += lFileSize;
						}
						iFiles++;
						lTotalSize += lFileSize;
					}
				}
			}
			// Both sizes use SelectionSizeUnit so the selected and total figures are comparable.
			// If anything fails, the exception is swallowed and the old label text stays.
			string sSep = StringTable.Get(-2119122063);
			string sStatus = string.Concat(new string[] {
				McMsg.LBL_CHOOSED, sSep, Convert.ToString(iSelectedDirs), sSep,
				McMsg.LBL_FROM, sSep, Convert.ToString(iDirs), sSep,
				McMsg.LBL_DIRS, sSep, McMsg.LBL_AND, sSep,
				Convert.ToString(iSelectedFiles), sSep, McMsg.LBL_FROM, sSep,
				Convert.ToString(iFiles), sSep, McMsg.LBL_FILES, StringTable.Get(-2119153911),
				FileUtils.FormatSize(lSelectedSize, AppSettings.SelectionSizeUnit, AppSettings.GetSizeFormat(AppSettings.SelectionSizeUnit)),
				sSep, McMsg.LBL_FROM, sSep,
				FileUtils.FormatSize(lTotalSize, AppSettings.SelectionSizeUnit, AppSettings.GetSizeFormat(AppSettings.SelectionSizeUnit)),
				StringTable.Get(-2119153863)
			});
			if(i_Left) {
				LeftStatusLabel.Text = sStatus;
			}
			else {
				RightStatusLabel.Text = sStatus;
			}
		}
		catch(Exception) {
		}
	}
	#endregion

	#region *** Drive's global routines ***
	/// <summary>
	/// Reading VolumeLabel and the sizes throws when the drive is not ready. The callers in
	/// NavigateDrive make this call inside their try blocks.
	/// </summary>
	private string FormatVolumeInfo(DriveInfo i_Drive) {
		string sSep = StringTable.Get(-2119122063);
		return string.Concat(new string[] {
			StringTable.Get(-2119116419), i_Drive.VolumeLabel, StringTable.Get(-2119116472),
			FileUtils.FormatSize(i_Drive.TotalFreeSpace, AppSettings.DriveSizeUnit, AppSettings.GetSizeFormat(AppSettings.DriveSizeUnit)),
			sSep, McMsg.LBL_FREE, sSep, McMsg.LBL_FROM, sSep,
			FileUtils.FormatSize(i_Drive.TotalSize, AppSettings.DriveSizeUnit, AppSettings.GetSizeFormat(AppSettings.DriveSizeUnit)),
			sSep, McMsg.LBL_AVAIL
		});
	}
	/// <summary>
	/// Switches the side's active pane to local mode and shows the drive picked in that side's
	/// combo box. A drive that is not ready brings a warning and the combo is pointed back at the
	/// previous root; the method then returns without loading. With i_Load false, only the volume
	/// label is refreshed. The finally block restores the cursor on every exit, including the early
	/// returns.
	/// </summary>
	private void NavigateDrive(bool i_Left, bool i_Load) {
		Cursor currentCrsr = Cursor.Current;
		Cursor.Current = Cursors.WaitCursor;
		try {
			FilePane filePane = GetActiveTab(i_Left);
			if(filePane == null) {
				return;
			}
			filePane.Kind = PaneKind.Local;
			filePane.Reloading = true;
			filePane.Reset();
			string sOldRoot = Path.GetPathRoot(filePane.CurrentPath);
			bool bNavigated = false;
			if(i_Left) {
				if(!FileUtils.IsDriveReady(GetSelectedDrive(ref leftDriveBox))) {
					MessageBox.Show(McMsg.MSG_DRVNOTREADY, McMsg.MSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					if(FileUtils.IsDriveReady(sOldRoot)) {
						leftDriveBox.SelectedIndex = leftDriveBox.FindString(sOldRoot);
					}
					return;
				}
				try {
					DriveInfo di = new DriveInfo(GetSelectedDrive(ref leftDriveBox));
					LeftVolumeLabel.Text = FormatVolumeInfo(di);
					if(i_Load) {
						// ResolveRootPath turns the bare drive into the folder last remembered for
						// it, if that folder still exists.
						filePane.CurrentPath = ResolveRootPath(GetSelectedDrive(ref leftDriveBox));
						// When both combos name the same drive, the pane is filled through
						// CopyPaneState instead of FillFileList.
						if(GetSelectedDrive(ref leftDriveBox) != GetSelectedDrive(ref rightDriveBox)) {
							FileUtils.FillFileList(filePane.CurrentPath, filePane.FileList, true, ref smallIcons, ref largeIcons, filePane.ShowHidden, filePane.SortColumn, filePane.SortDescending);
						}
						else {
							CopyPaneState(i_Left, false);
						}
						ShowTabLocation(i_Left, ref filePane);
						bNavigated = true;
					}
				}
				catch(Exception) {
					MessageBox.Show(McMsg.MSG_DRVNOTREADY, McMsg.MSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// If reading the drive throws, a fallback drive taken from the string table is
					// selected, but only when that drive is ready.
					if(FileUtils.IsDriveReady(StringTable.Get(-2119122800))) {
						leftDriveBox.SelectedIndex = leftDriveBox.FindString(StringTable.Get(-2119122800));
					}
				}
			}
			else {
				if(!FileUtils.IsDriveReady(GetSelectedDrive(ref rightDriveBox))) {
					MessageBox.Show(McMsg.MSG_DRVNOTREADY, McMsg.MSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					rightDriveBox.SelectedIndex = rightDriveBox.FindString(sOldRoot);
					return;
				}
				try {
					DriveInfo di = new DriveInfo(GetSelectedDrive(ref rightDriveBox));
					RightVolumeLabel.Text = FormatVolumeInfo(di);
					if(i_Load) {
						filePane.CurrentPath = ResolveRootPath(GetSelectedDrive(ref rightDriveBox));
						if(GetSelectedDrive(ref leftDriveBox) != GetSelectedDrive(ref rightDriveBox)) {
							FileUtils.FillFileList(filePane.CurrentPath, filePane.FileList, false, ref smallIcons, ref largeIcons, filePane.ShowHidden, filePane.SortColumn, filePane.SortDescending);
						}
						else {
							CopyPaneState(i_Left, false);
						}
						ShowTabLocation(i_Left, ref filePane);
						bNavigated = true;
					}
				}
				catch(Exception) {
					MessageBox.Show(McMsg.MSG_DRVNOTREADY, McMsg.MSG_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					rightDriveBox.SelectedIndex = rightDriveBox.FindString(StringTable.Get(-2119122800));
				}
			}
			// The pane is fetched again. Its first row becomes focused, selected and scrolled into
			// view, so keyboard navigation starts at the top.
			if(bNavigated) {
				filePane = GetActiveTab(i_Left);
				if(filePane != null) {
					filePane.Focus();
					filePane.FocusControl();
					if(filePane.FileList.Items.Count > 0) {
						filePane.FileList.Items[0].Focused = true;
						filePane.FileList.Items[0].Selected = true;
						filePane.FileList.Items[0].EnsureVisible();
					}
				}
			}
		}
		catch(Exception e) {
			ExMsgBox.Show(e);
		}
		finally {
			Cursor.Current = currentCrsr;
		}
	}
	/// <summary>
	/// Returns i_Path when it exists, the drive's name when the drive is readable but the path is
	/// gone, and a fixed fallback string when the drive cannot be read at all.
	/// </summary>
	private string ResolveDriveRoot(string i_Path) {
		string sResult = i_Path;
		string sRoot = Path.GetPathRoot(sResult);
		try {
			DriveInfo di = new DriveInfo(sRoot);
			// Reading the volume label fails when the drive is not ready
			int iLabelLength = di.VolumeLabel.Length;
			if(!File.Exists(sResult) && !Directory.Exists(sResult)) {
				sResult = di.Name;
			}
		}
		catch(Exception) {
			sResult = StringTable.Get(-2119122800);
		}
		return sResult;
	}
	#endregion

	#region *** TreeView ***
	/// <summary>
	/// Children load only on expand: an unloaded node holds one placeholder child with empty text.
	/// If the first child has text, the node was loaded before. Its children are then swapped for a
	/// placeholder and reloaded from disk. The desktop and computer roots are exempt and keep their
	/// fixed children.
	/// </summary>
	private void OnTreeBeforeExpand(object sender, TreeViewCancelEventArgs e) {
		TreeNode tn = e.Node.Nodes[0];
		if(tn != null && tn.Text.Length != 0) {
			if(e.Node.Name != McMsg.LBL_COMPUTER && e.Node.Name != McMsg.LBL_DESKTOP) {
				e.Node.Nodes.Clear();
				e.Node.Nodes.Add(string.Empty);
			}
			tn = e.Node.Nodes[0];
		}
		if(tn != null && tn.Text.Length == 0) {
			string sPath = tn.Text;
			try {
				TreeNode tnTemp = tn;
				bool bFoundComputer = false;
				// Only nodes under the computer root map to disk paths. The desktop branch returns
				// here without loading anything.
				while(tnTemp != null) {
					if(tnTemp.Name == McMsg.LBL_COMPUTER) {
						bFoundComputer = true;
						break;
					}
					tnTemp = tnTemp.Parent;
				}
				if(!bFoundComputer) {
					return;
				}
				tnTemp = tn;
				// Builds the path by climbing to the computer root and prefixing each ancestor's
				// text with a trailing slash, so drive C:\ > Data > Docs gives a path through
				// C:\Data\Docs.
				while(tnTemp.Name != McMsg.LBL_COMPUTER) {
					sPath = FileUtils.AddTrailingSlash(tnTemp.Text) + sPath;
					tnTemp = tnTemp.Parent;
				}

				string [] asDirs = Directory.GetDirectories(sPath);

				e.Node.Nodes.Clear();

				foreach(string sDir in asDirs) {
					FileAttributes fiFileAttrb = File.GetAttributes(sDir);
					// Hidden or system folders get a different tree image from ordinary ones.
					int iCollapseIcon = 11;
					if((fiFileAttrb & FileAttributes.System) > 0 ||
						(fiFileAttrb & FileAttributes.Hidden) > 0) {
						iCollapseIcon = 14;
					}
					string sDirName = Path.GetFileName(sDir);
					TreeNode tnNew = e.Node.Nodes.Add(StringTable.Get(-2119113253), sDirName, iCollapseIcon, iCollapseIcon);
					try {
						// A subfolder gets a placeholder only if it has subfolders, so only
						// expandable nodes show a plus sign. A folder that cannot be read still
						// gets one.
						if(Directory.GetDirectories(sDir).Length > 0) {
							tnNew.Nodes.Add(string.Empty);
						}
					}
					catch(Exception) {
						tnNew.Nodes.Add(string.Empty);
					}
					tnNew.Collapse();
				}
			}
			catch(Exception) {
				// Any failure, such as a denied directory listing, leaves the node with no
				// children.
				e.Node.Nodes.Clear();
				return;
			}
		}
	}
	/// <summary>
	/// In IconSize.Left mode, the double-clicked folder opens in the tree's own pane. In
	/// IconSize.Right mode it opens in the other side's active pane, and any other mode does
	/// nothing. Kind, archive file and history are reset before OpenPath, so a pane that was in
	/// archive or remote mode opens the folder as a local one.
	/// </summary>
	private void OnTreeDoubleClick(object sender, EventArgs e) {
		FilePane filePane = GetActiveTab(leftPaneActive);
		if(filePane == null) {
			return;
		}
		if(filePane.TreePanel.Controls[0] is TreeView) {
			TreeView tvTreeView = (TreeView)filePane.TreePanel.Controls[0];
			TreeNode tnTreeNode = tvTreeView.SelectedNode;
			if(tnTreeNode != null && tnTreeNode.Text.Length > 0) {
				string sPath = GetNodePath(tnTreeNode);
				// Stored so ShowTabLocation can later refresh this node's children.
				lastSelectedNode = tnTreeNode;
				try {
					if(Directory.Exists(sPath)) {
						if(filePane.IconMode == IconSize.Left) {
							filePane.CurrentPath			= sPath;
							filePane.Kind			= PaneKind.Local;
							filePane.ArchiveFile	= string.Empty;
							filePane.ClearHistory();
							OpenPath(leftPaneActive);
						}
						else if(filePane.IconMode == IconSize.Right) {
							filePane = GetActiveTab(!leftPaneActive);
							filePane.CurrentPath			= sPath;
							filePane.Kind			= PaneKind.Local;
							filePane.ArchiveFile	= string.Empty;
							filePane.ClearHistory();
							OpenPath(!leftPaneActive);
						}
					}
				}
				catch(Exception) {
				}
			}
		}
	}
	/// <summary>
	/// Builds a tree with a desktop root and a computer root, which holds one collapsed node per
	/// drive in the cached drives array that ScanDrives fills. Each drive node starts with an empty
	/// placeholder so it shows an expander and loads through OnTreeBeforeExpand. Root names equal
	/// their texts, and the handlers find the roots by Name.
	/// </summary>
	public TreeView CreateFolderTree() {
		TreeView tvTreeView = new TreeView();
		tvTreeView.Dock = DockStyle.Fill;
		tvTreeView.BackColor = AppSettings.ActiveOptions.TreeBackColor;
		tvTreeView.ForeColor = AppSettings.ActiveOptions.TreeForeColor;
		tvTreeView.ImageList = TreeImageList;
		tvTreeView.ShowPlusMinus = true;
		tvTreeView.BeforeExpand += new TreeViewCancelEventHandler(OnTreeBeforeExpand);
		tvTreeView.DoubleClick += new EventHandler(OnTreeDoubleClick);
		tvTreeView.ItemDrag += new ItemDragEventHandler(OnTreeItemDrag);
		tvTreeView.DragEnter += new DragEventHandler(OnTreeDragEnter);
		tvTreeView.DragOver += new DragEventHandler(OnTreeDragOver);
		tvTreeView.Click += new EventHandler(OnTreeClick);

		TreeNode tnDesktop		= tvTreeView.Nodes.Add(McMsg.LBL_DESKTOP, McMsg.LBL_DESKTOP, 13, 13);
		TreeNode tnComputer		= tvTreeView.Nodes.Add(McMsg.LBL_COMPUTER, McMsg.LBL_COMPUTER, 12, 12);
		int iIcon = 0;

		tnDesktop.ExpandAll();

		foreach(DriveInfo di in drives) {
			switch(di.DriveType) {
				case DriveType.Fixed	: {
					iIcon = 0;
					break;
				}
				case DriveType.Network	: {
					iIcon = 1;
					break;
				}
				case DriveType.CDRom	: {
					iIcon = 2;
					break;
				}
				case DriveType.Ram		: {
					iIcon = 3;
					break;
				}
				case DriveType.Unknown	: {
					iIcon = 4;
					break;
				}
				case DriveType.Removable: {
					iIcon = 9;
					break;
				}
				case DriveType.NoRootDirectory: {
					iIcon = 7;
					break;
				}
			}
			TreeNode tnNewDrive = tnComputer.Nodes.Add(di.Name, di.Name, iIcon, iIcon);
			tnNewDrive.Nodes.Add(string.Empty);
			tnNewDrive.Collapse();
		}

		return tvTreeView;
	}
	/// <summary>
	/// Checks the view menu item matching the pane's IconMode: Sync, Left and Right each tick one
	/// of the three items.
	/// </summary>
	private void OnTreeClick(object sender, EventArgs e) {
		FilePane filePane = GetActiveTab(leftPaneActive);
		if(filePane == null) {
			return;
		}
		fileListMenuItem.Checked	= filePane.IconMode == IconSize.Sync;
		fileListAndTreeMenuItem.Checked	= filePane.IconMode == IconSize.Left;
		directoryTreeMenuItem.Checked	= filePane.IconMode == IconSize.Right;
	}
	private void OnTreeDragOver(object sender, DragEventArgs e) {
		if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
			// Bit 8 of KeyState is the Ctrl key, so holding Ctrl copies and a plain drag moves.
			// Data that is not a file drop is refused.
			if((e.KeyState & 8) != 8) {
				e.Effect = DragDropEffects.Move;
			}
			else {
				e.Effect = DragDropEffects.Copy;
			}
		}
		else {
			e.Effect = DragDropEffects.None;
		}
	}
	private void OnTreeDragEnter(object sender, DragEventArgs e) {
		if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
			// Entry accepts any effect for file drops, and DragOver then narrows it to copy or
			// move.
			e.Effect = DragDropEffects.All;
		}
		else {
			e.Effect = DragDropEffects.None;
		}
	}
	/// <summary>
	/// Maps a node to a filesystem path. The computer root gives an empty string and the desktop
	/// root the user's desktop folder. Any other node gives its ancestors' texts joined with
	/// trailing slashes up to the computer root. Placeholder nodes and any exception give an empty
	/// string.
	/// </summary>
	private string GetNodePath(TreeNode i_TreeNode) {
		string sTargetPath = string.Empty;
		try {
			if(i_TreeNode != null && i_TreeNode.Text.Length > 0) {
				TreeNode tnTempNode = i_TreeNode;
				if(tnTempNode.Name == McMsg.LBL_COMPUTER) {
					return string.Empty;
				}
				else if(tnTempNode.Name == McMsg.LBL_DESKTOP) {
					sTargetPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
				}
				else {
					do {
						if(tnTempNode != null) {
							string sTempPath = FileUtils.AddTrailingSlash(tnTempNode.Text);
							sTargetPath = sTempPath + sTargetPath;
							tnTempNode = tnTempNode.Parent;
						}
					} while(tnTempNode.Name != McMsg.LBL_COMPUTER && tnTempNode != null);
				}
			}
			return sTargetPath;
		}
		catch {
			return string.Empty;
		}
	}
	private void OnTreeItemDrag(object sender, ItemDragEventArgs e) {
		FilePane filePane = GetActiveTab(leftPaneActive);
		if(filePane == null) {
			return;
		}
		if(e.Item is TreeNode) {
			// The dragged node's folder path, with a trailing slash added, becomes a one-item
			// file-drop list offered for copy or move. dragActive and BatchMode are set before
			// DoDragDrop, which does not return until the drag ends.
			string sTargetPath = FileUtils.AddTrailingSlash(GetNodePath((TreeNode)e.Item));

			string [] aFiles = new string[1];
			aFiles[0] = sTargetPath;
			dragActive = true;
			BatchMode = true;
			this.DoDragDrop(new DataObject(DataFormats.FileDrop, aFiles), DragDropEffects.Copy | DragDropEffects.Move);
		}
	}
	#endregion
}
