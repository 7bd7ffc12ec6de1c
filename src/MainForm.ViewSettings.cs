/*
 * Pushes the user's active display options onto the main window and its file panes, and sets the
 * localized texts of every menu, toolbar and function-key control. It also writes CRC or MD5
 * checksum files for the selected files and runs a four-probe ping whose result appears in a
 * message box. ApplyViewSettings calls ApplyMenuTexts on every run, so a language reload must
 * happen before that call. All methods read AppSettings.ActiveOptions, and ApplyViewSettings also
 * writes clamped icon sizes back into it. The ping runs on its own STA thread, started by
 * StartPingInBackground.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using SevenZip;
using kControls;

public sealed partial class MainForm : Form
{
	#region Common
	/// <summary>
	/// Order matters here: library path, then language, menu texts, bar visibility and icon sizes,
	/// then per-pane styling, window colors, pane refresh and an optional drive reload. Per-pane
	/// work, window and menu colors, fonts, the refresh and the drive reload all run only when both
	/// tab controls exist. Without them, only visibility, icon sizes and menu texts are applied.
	/// reloadLanguage reloads the language file first. reloadDrives calls ReloadDriveList as the
	/// very last step.
	/// </summary>
	public void ApplyViewSettings(bool reloadLanguage, bool reloadDrives)
	{
		try
		{
			// The archive library path is the directory of the executing assembly joined with a
			// name from the string table. Any exception here is swallowed, so LibPath keeps its
			// previous value and the rest of the settings still apply.
			SevenPath.LibPath = Path.Combine( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) , StringTable.Get(-2119154216) );
		}
		catch{}
		
		// Must run before ApplyMenuTexts, because that method reads its texts from McMsg after the
		// new language file is set.
		if (reloadLanguage == true)
		{
			McMsg.SetLang(AppSettings.ActiveOptions.LanguageFile);
		}
		// Called on every apply, not only on a language reload, so the menu texts and the Modern
		// toolbar images are always reset.
		ApplyMenuTexts();
		functionKeyPanel.Visible = AppSettings.ActiveOptions.ShowFunctionKeys;
		functionKeyBar.Visible = AppSettings.ActiveOptions.ShowFunctionKeys;
		// The command-line box and its path label are shown and hidden as a pair.
		if (AppSettings.ActiveOptions.ShowCommandLine == true)
		{
			PathLabel.Visible = true;
			commandLineBox.Visible = true;
		}
		else
		{
			PathLabel.Visible = false;
			commandLineBox.Visible = false;
		}
		// Bottom panel height depends on which rows are visible, with 8 pixels of spacing added
		// under the command line. Example with a 20 px box and a 24 px key bar: both rows give 52,
		// the command line alone gives 28, the keys alone give 24. With neither row the panel is
		// hidden and keeps its old height.
		if (AppSettings.ActiveOptions.ShowFunctionKeys == true && AppSettings.ActiveOptions.ShowCommandLine == true)
		{
			bottomPanel.Visible = true;
			bottomPanel.Height = commandLineBox.Height + 8 + functionKeyBar.Height;
		}
		else if (AppSettings.ActiveOptions.ShowFunctionKeys == false && AppSettings.ActiveOptions.ShowCommandLine == true)
		{
			bottomPanel.Visible = true;
			bottomPanel.Height = commandLineBox.Height + 8;
		}
		else if (AppSettings.ActiveOptions.ShowFunctionKeys == true && AppSettings.ActiveOptions.ShowCommandLine == false)
		{
			bottomPanel.Visible = true;
			bottomPanel.Height = functionKeyBar.Height;
		}
		else
		{
			bottomPanel.Visible = false;
		}
		LeftDriveToolStrip.Visible = AppSettings.ActiveOptions.ShowDriveList;
		RightDriveToolStrip.Visible = AppSettings.ActiveOptions.ShowDriveList;
		// Drive list icon size is clamped to 16..64 and written back into the options, so later
		// reads and saves see the clamped value. For example, 8 becomes 16 and 96 becomes 64.
		if (AppSettings.ActiveOptions.DriveListIconSize < 16)
		{
			AppSettings.ActiveOptions.DriveListIconSize = 16;
		}
		if (AppSettings.ActiveOptions.DriveListIconSize > 64)
		{
			AppSettings.ActiveOptions.DriveListIconSize = 64;
		}
		LeftDriveToolStrip.ImageScalingSize = new System.Drawing.Size(AppSettings.ActiveOptions.DriveListIconSize,AppSettings.ActiveOptions.DriveListIconSize);
		RightDriveToolStrip.ImageScalingSize = new System.Drawing.Size(AppSettings.ActiveOptions.DriveListIconSize,AppSettings.ActiveOptions.DriveListIconSize);
		// Toolbar icon size gets the same 16..64 clamp and write-back as the drive list.
		if (AppSettings.ActiveOptions.ToolBarIconSize < 16)
		{
			AppSettings.ActiveOptions.ToolBarIconSize = 16;
		}
		if (AppSettings.ActiveOptions.ToolBarIconSize > 64)
		{
			AppSettings.ActiveOptions.ToolBarIconSize = 64;
		}
		mainToolStrip.ImageScalingSize = new System.Drawing.Size(AppSettings.ActiveOptions.ToolBarIconSize,AppSettings.ActiveOptions.ToolBarIconSize);
		// Toolbar height is the icon size plus 7, for example 32 gives 39. The current width is
		// kept.
		mainToolStrip.Size = new System.Drawing.Size(mainToolStrip.Size.Width,AppSettings.ActiveOptions.ToolBarIconSize+7);
		leftDriveBar.Visible = AppSettings.ActiveOptions.ShowDriveBar;
		rightDriveBar.Visible = AppSettings.ActiveOptions.ShowDriveBar;
		// One variable is reused for every pane in both tab loops below.
		FilePane pane = null;
		if (LeftTabs != null && RightTabs != null)
		{
			// Each style starts as Regular and ORs in the flags for the enabled options. All three
			// false stays Regular, while bold and italic together give Bold | Italic. The same
			// pattern repeats for the tree, menu, shortcut bar and drive list styles.
			FontStyle listStyle = FontStyle.Regular;
			if (AppSettings.ActiveOptions.ListFontBold == true)
			{
				listStyle |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.ListFontItalic == true)
			{
				listStyle |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.ListFontUnderline == true)
			{
				listStyle |= FontStyle.Underline;
			}
			FontStyle treeStyle = FontStyle.Regular;
			if (AppSettings.ActiveOptions.TreeFontBold == true)
			{
				treeStyle |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.TreeFontItalic == true)
			{
				treeStyle |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.TreeFontUnderline == true)
			{
				treeStyle |= FontStyle.Underline;
			}
			FontStyle menuStyle = FontStyle.Regular;
			if (AppSettings.ActiveOptions.MenuFontBold == true)
			{
				menuStyle |=  FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.MenuFontItalic == true)
			{
				menuStyle |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.MenuFontUnderline == true)
			{
				menuStyle |= FontStyle.Underline;
			}
			FontStyle shortcutStyle = FontStyle.Regular;
			if (AppSettings.ActiveOptions.ShortcutFontBold == true)
			{
				shortcutStyle |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.ShortcutFontItalic == true)
			{
				shortcutStyle |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.ShortcutFontUnderline == true)
			{
				shortcutStyle |= FontStyle.Underline;
			}
			FontStyle driveListStyle = FontStyle.Regular;
			if (AppSettings.ActiveOptions.DriveListFontBold == true)
			{
				driveListStyle |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.DriveListFontItalic == true)
			{
				driveListStyle |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.DriveListFontUnderline == true)
			{
				driveListStyle |= FontStyle.Underline;
			}
			// A single try covers both pane loops and all window coloring. An exception in one
			// pane stops the remaining panes, colors, refresh and drive reload, and the error is
			// shown through ExMsgBox.
			try
			{
				// Every control on every left tab page is checked, and only FilePane instances are
				// restyled. Other controls are left alone.
				for (int t = 0; t < LeftTabs.TabCount; t++)
				{
					foreach (Control control in LeftTabs.TabPages[t].Controls)
					{
						if (control is FilePane)
						{
							pane = (FilePane)control;
							pane.PathBar.Visible = AppSettings.ActiveOptions.ShowPathBar;
							pane.BackButton.Visible = AppSettings.ActiveOptions.ShowBackButton;
							// The separator after Back shows only when Back is visible and at
							// least one of Forward or Up is visible. For example, Back on with
							// Forward and Up off hides it.
							pane.NavigationSeparator.Visible = AppSettings.ActiveOptions.ShowBackButton && (AppSettings.ActiveOptions.ShowForwardButton || AppSettings.ActiveOptions.ShowUpButton);
							pane.ForwardButton.Visible = AppSettings.ActiveOptions.ShowForwardButton;
							pane.UpButton.Visible = AppSettings.ActiveOptions.ShowUpButton;
							pane.RefreshButton.Visible = AppSettings.ActiveOptions.ShowRefreshButton;
							pane.HomeButton.Visible = AppSettings.ActiveOptions.ShowHomeButton;
							// The separator between the navigation group and the Refresh/Home
							// group shows only when each group has at least one visible button.
							pane.ToolSeparator.Visible = (AppSettings.ActiveOptions.ShowBackButton || AppSettings.ActiveOptions.ShowForwardButton || AppSettings.ActiveOptions.ShowUpButton) && (AppSettings.ActiveOptions.ShowRefreshButton || AppSettings.ActiveOptions.ShowHomeButton);
							// Headers are either clickable or removed entirely.
							if (AppSettings.ActiveOptions.ShowColumnHeaders == true)
							{
								pane.FileList.HeaderStyle = ColumnHeaderStyle.Clickable;
							}
							else
							{
								pane.FileList.HeaderStyle = ColumnHeaderStyle.None;
							}
							// The pane background uses the main window color, while the list, tree
							// and path/status labels take their own colors. The status label
							// reuses the current-path colors.
							pane.BackColor = AppSettings.ActiveOptions.MainBackColor;
							pane.FileList.BackColor = AppSettings.ActiveOptions.ListBackColor;
							pane.TreePanel.BackColor = AppSettings.ActiveOptions.TreeBackColor;
							pane.PathLabel.ForeColor = AppSettings.ActiveOptions.CurrentPathTextColor;
							pane.PathLabel.BackColor = AppSettings.ActiveOptions.CurrentPathBackColor;
							pane.StatusLabel.ForeColor = AppSettings.ActiveOptions.CurrentPathTextColor;
							pane.StatusLabel.BackColor = AppSettings.ActiveOptions.CurrentPathBackColor;
							// The folder tree is rebuilt rather than restyled: the old TreeView is
							// disposed, the panel is cleared, and a fresh CreateFolderTree result
							// is added. This only happens when the first child is a TreeView.
							if (pane.TreePanel.Controls[0] is TreeView)
							{
								pane.TreePanel.Controls[0].Dispose();
								pane.TreePanel.Controls.Clear();
								pane.TreePanel.Controls.Add(CreateFolderTree());
							}
							// A new font is created for each pane from the styles computed above.
							// The tree font goes on the panel that holds the new tree.
							pane.FileList.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.ListFontName, AppSettings.ActiveOptions.ListFontSize, listStyle);
							pane.TreePanel.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.TreeFontName, AppSettings.ActiveOptions.TreeFontSize, treeStyle);
							// Left panes take the left background image. When images are off, any
							// earlier image is cleared by setting it to null.
							if (AppSettings.ActiveOptions.UseListBackgroundImages == true)
							{
								pane.FileList.BackgroundImage = FileUtils.LoadImage(AppSettings.ActiveOptions.LeftBackgroundImage);
							}
							else
							{
								pane.FileList.BackgroundImage = null;
							}
							pane.FileList.GridLines = AppSettings.ActiveOptions.ShowGridLines;
							// Columns are applied after header style, font and grid lines are set.
							pane.ApplyColumns();
						}
					}
				}
				// The right-tab loop repeats the left one exactly, except that it loads
				// RightBackgroundImage.
				for (int t = 0; t < RightTabs.TabCount; t++)
				{
					foreach (Control control in RightTabs.TabPages[t].Controls)
					{
						if (control is FilePane)
						{
							pane = (FilePane)control;
							pane.PathBar.Visible = AppSettings.ActiveOptions.ShowPathBar;
							pane.BackButton.Visible = AppSettings.ActiveOptions.ShowBackButton;
							pane.NavigationSeparator.Visible = AppSettings.ActiveOptions.ShowBackButton && (AppSettings.ActiveOptions.ShowForwardButton || AppSettings.ActiveOptions.ShowUpButton);
							pane.ForwardButton.Visible = AppSettings.ActiveOptions.ShowForwardButton;
							pane.UpButton.Visible = AppSettings.ActiveOptions.ShowUpButton;
							pane.RefreshButton.Visible = AppSettings.ActiveOptions.ShowRefreshButton;
							pane.HomeButton.Visible = AppSettings.ActiveOptions.ShowHomeButton;
							pane.ToolSeparator.Visible = (AppSettings.ActiveOptions.ShowBackButton || AppSettings.ActiveOptions.ShowForwardButton || AppSettings.ActiveOptions.ShowUpButton) && (AppSettings.ActiveOptions.ShowRefreshButton || AppSettings.ActiveOptions.ShowHomeButton);
							if (AppSettings.ActiveOptions.ShowColumnHeaders == true)
							{
								pane.FileList.HeaderStyle = ColumnHeaderStyle.Clickable;
							}
							else
							{
								pane.FileList.HeaderStyle = ColumnHeaderStyle.None;
							}
							pane.BackColor = AppSettings.ActiveOptions.MainBackColor;
							pane.FileList.BackColor = AppSettings.ActiveOptions.ListBackColor;
							pane.TreePanel.BackColor = AppSettings.ActiveOptions.TreeBackColor;
							pane.PathLabel.ForeColor = AppSettings.ActiveOptions.CurrentPathTextColor;
							pane.PathLabel.BackColor = AppSettings.ActiveOptions.CurrentPathBackColor;
							pane.StatusLabel.ForeColor = AppSettings.ActiveOptions.CurrentPathTextColor;
							pane.StatusLabel.BackColor = AppSettings.ActiveOptions.CurrentPathBackColor;
							if (pane.TreePanel.Controls[0] is TreeView)
							{
								pane.TreePanel.Controls[0].Dispose();
								pane.TreePanel.Controls.Clear();
								pane.TreePanel.Controls.Add(CreateFolderTree());
							}
							pane.FileList.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.ListFontName, AppSettings.ActiveOptions.ListFontSize, listStyle);
							pane.TreePanel.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.TreeFontName, AppSettings.ActiveOptions.TreeFontSize, treeStyle);
							if (AppSettings.ActiveOptions.UseListBackgroundImages == true)
							{
								pane.FileList.BackgroundImage = FileUtils.LoadImage(AppSettings.ActiveOptions.RightBackgroundImage);
							}
							else
							{
								pane.FileList.BackgroundImage = null;
							}
							pane.FileList.GridLines = AppSettings.ActiveOptions.ShowGridLines;
							pane.ApplyColumns();
						}
					}
				}
				// Window-level surfaces share the main back color with the panes set above.
				this.BackColor = AppSettings.ActiveOptions.MainBackColor;
				panesPanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				leftTabsPanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				rightTabsPanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				leftStatusStrip.BackColor = AppSettings.ActiveOptions.MainBackColor;
				rightStatusStrip.BackColor = AppSettings.ActiveOptions.MainBackColor;
				// Menu strip colors and font come from separate menu options, and the font uses
				// the menu style built earlier.
				mainMenu.BackColor = AppSettings.ActiveOptions.MenuStripBKColor;
				mainMenu.ForeColor = AppSettings.ActiveOptions.MenuColor;
				mainMenu.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.MenuFontName, AppSettings.ActiveOptions.MenuFontSize, menuStyle);
				LeftDriveToolStrip.BackColor = AppSettings.ActiveOptions.DriveListBkColor;
				LeftDriveToolStrip.ForeColor = AppSettings.ActiveOptions.DriveListTextColor;
				RightDriveToolStrip.BackColor = AppSettings.ActiveOptions.DriveListBkColor;
				RightDriveToolStrip.ForeColor = AppSettings.ActiveOptions.DriveListTextColor;
				LeftDriveToolStrip.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.DriveListFontName, AppSettings.ActiveOptions.DriveListFontSize, driveListStyle);
				RightDriveToolStrip.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.DriveListFontName, AppSettings.ActiveOptions.DriveListFontSize, driveListStyle);
				// Drive bars use the status strip back color, not a drive-bar color of their own.
				leftDriveBar.BackColor = AppSettings.ActiveOptions.StatusStripBKColor;
				leftDriveBar.ForeColor = AppSettings.ActiveOptions.DriveBarTextColor;
				rightDriveBar.BackColor = AppSettings.ActiveOptions.StatusStripBKColor;
				rightDriveBar.ForeColor = AppSettings.ActiveOptions.DriveBarTextColor;
				bottomPanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				bottomPanel.ForeColor = AppSettings.ActiveOptions.CommandLineColor;
				PathLabel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				PathLabel.ForeColor = AppSettings.ActiveOptions.CommandLineColor;
				mainToolStrip.BackColor = AppSettings.ActiveOptions.ToolStripBKColor;
				commandLineBox.BackColor = AppSettings.ActiveOptions.CommandLineBKColor;
				commandLineBox.ForeColor = AppSettings.ActiveOptions.CommandLineColor;
				functionKeyBar.ForeColor = AppSettings.ActiveOptions.ShortcutText;
				functionKeyBar.BackColor = AppSettings.ActiveOptions.ShortcutBKColor;
				functionKeyBar.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.ShortcutFontName, AppSettings.ActiveOptions.ShortcutFontSize, shortcutStyle);
				// Forces the function-key bar to redraw with its new font and colors.
				functionKeyBar.Refresh();
				// Panes are refreshed after all styling. The optional drive reload runs last, so
				// the drive strips already have their new icon size and font.
				RefreshPanes();
				if (reloadDrives == true)
				{
					ReloadDriveList();
				}
			}
			catch(Exception ex)
			{
				ExMsgBox.Show(ex);
			}
		}
	}
	#endregion
	
	#region Localization
	/// <summary>
	/// Copies localized strings from McMsg onto menus, function-key buttons, tooltips and toolbar
	/// buttons. The whole body sits in a try with an empty catch, so a failing assignment silently
	/// skips every one after it.
	/// </summary>
	private void ApplyMenuTexts()
	{
		try
		{
			fileMenu.Text = McMsg.MNU_MAIN_FILE;
			directoryMenu.Text = McMsg.MNU_MAIN_DIR;
			markMenu.Text = McMsg.MNU_MAIN_MARK;
			viewMenu.Text = McMsg.MNU_MAIN_VIEW;
			toolsMenu.Text = McMsg.MNU_MAIN_TOOLS;
			networkMenu.Text = McMsg.MNU_MAIN_NET;
			optionsMenu.Text = McMsg.MNU_MAIN_OPTIONS;
			helpMenu.Text = McMsg.MNU_MAIN_HELP;
			viewFileMenuItem.Text = McMsg.MNU_FILE_VIEW;
			editFileMenuItem.Text = McMsg.MNU_FILE_EDIT;
			copyMenuItem.Text = McMsg.MNU_FILE_COPY;
			moveMenuItem.Text = McMsg.MNU_FILE_MOVE;
			deleteMenuItem.Text = McMsg.MNU_FILE_DELETE;
			wipeMenuItem.Text = McMsg.MNU_FILE_WIPEOUT;
			createShortcutsMenuItem.Text = McMsg.MNU_FILE_SHORTCUT;
			convertCodePageMenuItem.Text = McMsg.MNU_FILE_CDPCONVERT;
			renameMenuItem.Text = McMsg.MNU_FILE_RENAME;
			changeAttributesMenuItem.Text = McMsg.MNU_FILE_CHANGEATTR;
			multiRenameMenuItem.Text = McMsg.MNU_FILE_MULTIRENAMETOOL;
			compareFilesMenuItem.Text = McMsg.MNU_FILE_COMPARETOOL;
			packMenuItem.Text = McMsg.MNU_FILE_COMPRESS;
			unpackMenuItem.Text = McMsg.MNU_FILE_DECOMPRESS;
			createIsoMenuItem.Text = McMsg.MNU_FILE_ISOCREATE;
			checksumsMenu.Text = McMsg.MNU_FILE_CRCSUMS;
			createChecksumsMenuItem.Text = McMsg.MNU_FILE_CRCMD5CREATE;
			verifyChecksumsMenuItem.Text = McMsg.MNU_FILE_CRCVERIFY;
			encryptMenuItem.Text = McMsg.MNU_FILE_ENCRYPT;
			decryptMenuItem.Text = McMsg.MNU_FILE_DECRYPT;
			signatureMenu.Text = McMsg.MNU_FILE_DIGSIGN;
			signMenuItem.Text = McMsg.MNU_FILE_SIGN;
			verifySignatureMenuItem.Text = McMsg.MNU_FILE_VERIFY;
			exportAsn1MenuItem.Text = McMsg.MNU_FILE_EXPORTASN1;
			splitFileMenuItem.Text = McMsg.MNU_FILE_SPLIT;
			mergeFilesMenuItem.Text = McMsg.MNU_FILE_MERGE;
			searchMenuItem.Text = McMsg.MNU_FILE_SEARCH;
			exitMenuItem.Text = McMsg.MNU_FILE_EXIT;
			newFolderMenuItem.Text = McMsg.MNU_DIR_CREATE;
			selectDirectoryMenuItem.Text = McMsg.MNU_DIR_SELECT;
			goToDirectoryMenuItem.Text = McMsg.MNU_DIR_GOTO;
			syncDirectoriesMenuItem.Text = McMsg.MNU_DIR_SYNCDIRS;
			compareDirectoriesMenuItem.Text = McMsg.MNU_DIR_COMPARE;
			editVolumeLabelMenuItem.Text = McMsg.MNU_DIR_EDITLABEL;
			selectGroupMenuItem.Text = McMsg.MNU_MARK_SELECTGROUP;
			unselectGroupMenuItem.Text = McMsg.MNU_MARK_UNSELECTGROUP;
			unselectAllMenuItem.Text = McMsg.MNU_MARK_UNSELECTALL;
			invertSelectionMenuItem.Text = McMsg.MNU_MARK_INVSELECTION;
			selectAllMenuItem.Text = McMsg.MNU_MARK_SELECTALL;
			copyNameMenuItem.Text = McMsg.MNU_MARK_COPYNAMECLIPB;
			copyPathMenuItem.Text = McMsg.MNU_MARK_COPYPATHCLIPB;
			copyDirectoryMenuItem.Text = McMsg.MNU_MARK_COPYDIRCLIPB;
			copySelectedPathsMenuItem.Text = McMsg.MNU_MARK_COPYSELPATHSCLIB;
			copySelectedNamesMenuItem.Text = McMsg.MNU_MARK_COPYSELNAMESCLIB;
			saveSelectedPathsMenuItem.Text = McMsg.MNU_MARK_SAVESELPATH;
			saveSelectedNamesMenuItem.Text = McMsg.MNU_MARK_SAVESELNAME;
			loadSelectionMenuItem.Text = McMsg.MNU_MARK_LOADSEL;
			detailsMenuItem.Text = McMsg.MNU_VIEW_DETAILS;
			largeIconsMenuItem.Text = McMsg.MNU_VIEW_LARGEICONS;
			smallIconsMenuItem.Text = McMsg.MNU_VIEW_SMALLICONS;
			listMenuItem.Text = McMsg.MNU_VIEW_LIST;
			fileListMenuItem.Text = McMsg.MNU_VIEW_FILELIST;
			fileListAndTreeMenuItem.Text = McMsg.MNU_VIEW_FILELISTANDTREE;
			directoryTreeMenuItem.Text = McMsg.MNU_VIEW_DIRTREE;
			orientationMenuItem.Text = McMsg.MNU_VIEW_HOR;
			newTabMenuItem.Text = McMsg.MNU_VIEW_NEWTAB;
			closeTabMenuItem.Text = McMsg.MNU_VIEW_CLOSETAB;
			// The tab context menu reuses the same texts as the matching View menu entries.
			newTabContextMenuItem.Text = McMsg.MNU_VIEW_NEWTAB;
			closeTabContextMenuItem.Text = McMsg.MNU_VIEW_CLOSETAB;
			sortByNameMenuItem.Text = McMsg.MNU_VIEW_SORTBYNAME;
			sortByExtensionMenuItem.Text = McMsg.MNU_VIEW_SORTBYEXT;
			sortBySizeMenuItem.Text = McMsg.MNU_VIEW_SORTBYSIZE;
			sortByDateMenuItem.Text = McMsg.MNU_VIEW_SORTBYDATE;
			sortByAttributesMenuItem.Text = McMsg.MNU_VIEW_SORTBYATTR;
			reverseSortMenuItem.Text = McMsg.MNU_VIEW_INVERTORDER;
			refreshMenuItem.Text = McMsg.MNU_VIEW_REFRESH;
			multiEditMenuItem.Text = McMsg.MNU_TOOLS_MULTIEDIT;
			processesMenuItem.Text = McMsg.MNU_TOOLS_PROCESSES;
			registryEditorMenuItem.Text = McMsg.MNU_TOOLS_REGEDIT;
			managementConsoleMenuItem.Text = McMsg.MNU_TOOLS_MMC;
			commandPromptMenuItem.Text = McMsg.MNU_TOOLS_CMD;
			mapDriveMenuItem.Text = McMsg.MNU_NET_MAPDRIVE;
			disconnectDriveMenuItem.Text = McMsg.MNU_NET_UNMAPDRIVE;
			shareDirectoryMenuItem.Text = McMsg.MNU_NET_SHARECURRDIR;
			stopSharingMenuItem.Text = McMsg.MNU_NET_STOPSHARE;
			downloadFileMenuItem.Text = McMsg.MNU_NET_DOWNLOADFILE;
			ftpConnectMenuItem.Text = McMsg.MNU_NET_FTPCONNECT;
			ftpSiteManagerMenuItem.Text = McMsg.MNU_NET_FTPLIST;
			pingMenuItem.Text = McMsg.MNU_NET_PING;
			ipInfoMenuItem.Text = McMsg.MNU_NET_IPINFO;
			settingsMenuItem.Text = McMsg.MNU_OPTIONS_SETTINGS;
			saveSettingsMenuItem.Text = McMsg.MNU_OPTIONS_SAVENOW;
			licenceMenuItem.Text = McMsg.MNU_HELP_LICENCE;
			donateMenuItem.Text = McMsg.MNU_HELP_DONATE;
			aboutMenuItem.Text = McMsg.MNU_HELP_ABOUT;
			// These are the function-key buttons on the bottom bar, labelled from the shortcut
			// string group.
			renameKeyButton.Text = McMsg.STU_RENAME;
			viewKeyButton.Text = McMsg.STU_VIEW;
			editKeyButton.Text = McMsg.STU_EDIT;
			copyKeyButton.Text = McMsg.STU_COPY;
			moveKeyButton.Text = McMsg.STU_MOVE;
			newFolderKeyButton.Text = McMsg.STU_NEWFOLDER;
			deleteKeyButton.Text = McMsg.STU_DELETE;
			exitKeyButton.Text = McMsg.STU_EXIT;
			createLinksMenuItem.Text = McMsg.MNU_FILE_LINK;
			burnMenuItem.Text = McMsg.MNU_TOOLS_DATARECORDING;
			// The left and right root buttons share one tooltip, and so do the two up buttons.
			leftRootButton.ToolTipText = McMsg.TBS_DRVPATH;
			rightRootButton.ToolTipText = McMsg.TBS_DRVPATH;
			leftUpButton.ToolTipText = McMsg.TBS_UP;
			rightUpButton.ToolTipText = McMsg.TBS_UP;
			keyboardShortcutsMenuItem.Text = McMsg.MNU_HELP_SHORTCUTS;
			refreshToolButton.Text = McMsg.TBS_REFRESH;
			detailsToolButton.Text = McMsg.TBS_DETAILS;
			largeIconsToolButton.Text = McMsg.TBS_LARGEICO;
			smallIconsToolButton.Text = McMsg.TBS_SMALLICO;
			listToolButton.Text = McMsg.TBS_LIST;
			backToolButton.Text = McMsg.TBS_BACK;
			forwardToolButton.Text = McMsg.TBS_FORWARD;
			packToolButton.Text = McMsg.TBS_PACK;
			unpackToolButton.Text = McMsg.TBS_UNPACK;
			encryptToolButton.Text = McMsg.TBS_ENCRYPT;
			decryptToolButton.Text = McMsg.TBS_DECRYPT;
			searchToolButton.Text = McMsg.TBS_SEARCH;
			multiRenameToolButton.Text = McMsg.TBS_MULTITOOL;
			multiEditToolButton.Text = McMsg.TBS_MULTIEDIT;
			downloadFileToolButton.Text = McMsg.TBS_DOWNLOAD;
			ftpConnectToolButton.Text = McMsg.TBS_FTP;
			ftpSiteManagerToolButton.Text = McMsg.TBS_FTPLIST;
			syncDirectoriesToolButton.Text = McMsg.TBS_SYNC;
			compareFilesToolButton.Text = McMsg.TBS_COMPARE;
			processesToolButton.Text = McMsg.TBS_PROCS;
			// Only the Modern style swaps images, taking indices 0..4 from listIconList. The count
			// > 4 check makes sure index 4 exists. Each image is shared by a toolbar button and
			// its menu item, and other styles leave the images unchanged.
			if (AppSettings.ToolbarIconStyle == AppSettings.ViewKind.Modern && listIconList.Images.Count > 4)
			{
				detailsToolButton.Image = listIconList.Images[0];
				detailsMenuItem.Image = listIconList.Images[0];
				largeIconsToolButton.Image = listIconList.Images[1];
				largeIconsMenuItem.Image = listIconList.Images[1];
				smallIconsToolButton.Image = listIconList.Images[2];
				smallIconsMenuItem.Image = listIconList.Images[2];
				listToolButton.Image = listIconList.Images[3];
				listMenuItem.Image = listIconList.Images[3];
				processesToolButton.Image = listIconList.Images[4];
				processesMenuItem.Image = listIconList.Images[4];
			}
		}
		catch {}
	}
	#endregion
	
	#region CreateHashSums
	/// <summary>
	/// Menu or toolbar handler. It acts only when the active pane exists, is ready and is Local or
	/// Network; any other case does nothing.
	/// </summary>
	private void CreateChecksumFiles(object sender, EventArgs e)
	{
		try
		{
			FilePane pane = GetActiveTab(leftPaneActive);
			if (pane != null)
			{
				if (pane.IsReady == true)
				{
					if (pane.Kind == FilePane.PaneKind.Local || pane.Kind == FilePane.PaneKind.Network)
					{
						List<string> files = GetSelectedPaths(true);
						// Default output name from the string table. It is replaced below whenever
						// at least one file is selected.
						string filename = StringTable.Get(-2119154261);
						// With several files, the name is the current folder's name plus the
						// checksum extension. For example, C:\Data\ is trimmed to C:\Data, which
						// gives Data plus the extension. A folder name containing a dot loses its
						// part after the last dot.
						if(files.Count > 1)
						{
							filename = Path.GetFileNameWithoutExtension(FileUtils.TrimTrailingSlash(pane.CurrentPath)) + StringTable.Get(-2119154244);
						}
						else if(files.Count > 0)
						{
							// With one file, its extension is swapped for the checksum extension.
							// If the file already has that extension, the result matches the input
							// (compared case-insensitively), so the extension is appended instead
							// and the input file is not overwritten.
							filename = Path.ChangeExtension(files[0],StringTable.Get(-2119154244));
							if (files[0].ToLower() == filename.ToLower())
							{
								filename =  files[0] + StringTable.Get(-2119154244);
							}
						}
						if(files.Count > 0)
						{
							using ChecksumDialog dialog = new ChecksumDialog();
							// When filename is already a rooted path, as in the single-file case,
							// Path.Combine returns it unchanged.
							string resfile = Path.Combine(pane.CurrentPath,filename);
							bool separateFiles = false;
							bool useMd5 = false;
							dialog.ChecksumName = Path.GetFileNameWithoutExtension(FileUtils.TrimTrailingSlash(pane.CurrentPath));
							dialog.FilePathBox.Text = resfile;
							// Cancel returns before anything is written. Only OK reads back the
							// path and both mode checkboxes.
							if(dialog.ShowDialog() == DialogResult.OK)
							{
								resfile = dialog.FilePathBox.Text;
								separateFiles = dialog.SeparateFilesBox.Checked;
								useMd5 = dialog.UseMd5Box.Checked;
							}
							else
							{
								return;
							}
							// The previous cursor is saved here and restored after all files are
							// written.
							Cursor cursor = Cursor.Current;
							Cursor.Current = Cursors.WaitCursor;
							StringBuilder content = new StringBuilder();
							
							// Four output modes: one combined CRC file, one combined MD5 file, one
							// CRC file per input, or one MD5 file per input.
							if(separateFiles == false)
							{
								// The combined CRC file starts with a header line from the string
								// table, then one line per file: name, four spaces, CRC, CRLF.
								if(useMd5 == false)
								{
									content.Append(StringTable.Get(-2119154255));
									content.Append("\r\n");
									foreach(string file in files)
									{
										content.Append(Path.GetFileName(file));
										content.Append("    ");
										content.Append(FileUtils.ComputeCrc32(file));
										content.Append("\r\n");
									}
									// StreamWriter(path) creates or overwrites the file, so an
									// existing checksum file at that path is replaced.
									StreamWriter sw = new StreamWriter(resfile);
									sw.Write(content.ToString());
									sw.Close();
								}
								else
								{
									// MD5 lines follow the md5sum binary-mode layout: hash, two
									// spaces, an asterisk, then the file name.
									foreach(string file in files)
									{
										content.Append(FileUtils.ComputeMd5(file));
										content.Append("  *");
										content.Append(Path.GetFileName(file));
										content.Append("\r\n");
									}
									StreamWriter sw = new StreamWriter(resfile);
									sw.Write(content.ToString());
									sw.Close();
								}
							}
							else
							{
								// In per-file mode the chosen path is a template. A string-table
								// token in it is replaced by each file's base name, then the
								// extension is forced.
								string resfileMulti = string.Empty;
								if(useMd5 == false)
								{
									foreach(string file in files)
									{
										// If the template lacks the token, every file maps to the
										// same path, and each write overwrites the one before.
										resfileMulti = resfile.Replace(StringTable.Get(-2119139148),Path.GetFileNameWithoutExtension(file));
										resfileMulti = Path.ChangeExtension(resfileMulti,StringTable.Get(-2119154244));
										// Same self-collision check as the single-file case: if
										// the result equals the input, the extension is appended
										// instead.
										if (file.ToLower() == resfileMulti.ToLower())
										{
											resfileMulti =  file + StringTable.Get(-2119154244);
										}
										string checksum = FileUtils.ComputeCrc32(file);
										StreamWriter sw = new StreamWriter(resfileMulti);
										string line = Path.GetFileName(file) + "    " +  checksum + "\r\n";
										sw.Write(line);
										sw.Close();
									}
								}
								else
								{
									foreach(string file in files)
									{
										resfileMulti = resfile.Replace(StringTable.Get(-2119139148),Path.GetFileNameWithoutExtension(file));
										// Per-file MD5 uses a different string-table extension
										// from the CRC modes, in the change and in the collision
										// fallback.
										resfileMulti = Path.ChangeExtension(resfileMulti,StringTable.Get(-2119155110));
										if (file.ToLower() == resfileMulti.ToLower())
										{
											resfileMulti =  file + StringTable.Get(-2119155110);
										}
										string checksum = FileUtils.ComputeMd5(file);
										StreamWriter sw = new StreamWriter(resfileMulti);
										string line = checksum + "  *" + Path.GetFileName(file) + "\r\n";
										sw.Write(line);
										sw.Close();
									}
								}
							}
							Cursor.Current = cursor;
							// Refresh so the new checksum files show up in the panes.
							RefreshPanes();
						}
					}
				}
			}
		}
		catch(Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}
	#endregion
	
	#region IPinfo
	/// <summary>
	/// Asks for a host, resolves it through DNS, and sends four ICMP echo requests to the first
	/// resolved address. Each request carries a 32-byte zero buffer, DontFragment is set, and the
	/// timeout is 120 ms. The report appears in a message box, and this method is meant to run on
	/// the thread started by StartPingInBackground.
	/// </summary>
	public void RunPingTest()
	{
		try
		{
			Ping ping = new Ping();
			PingOptions options = new PingOptions();
			options.DontFragment = true;
			byte[] buffer = new byte[32];
			// Ping.Send takes its timeout in milliseconds.
			int timeout = 120;
			string host = string.Empty;
			OptionPickerDialog dialog = new OptionPickerDialog();
			dialog.StartPosition = FormStartPosition.CenterScreen;
			dialog.Text = StringTable.Get(-2119155153);
			dialog.PromptLabel.Text = McMsg.LBL_ADDSVR + StringTable.Get(-2119117868);
			// The host is taken from the combo text, so a typed value works as well as a picked
			// one. Cancel ends the test without sending anything.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				host = dialog.SelectionCombo.Text;
			}
			else
			{
				return;
			}
			string ip = string.Empty;
			IPHostEntry entry = null;
			// A failed lookup is swallowed and ip stays empty. If the lookup succeeds but returns
			// no addresses, indexing throws and is caught too, leaving entry set and ip empty.
			try
			{
				entry = Dns.GetHostEntry(host);
				ip = entry.AddressList[0].ToString();
			}
			catch{}
			// The report shows the resolved host name when DNS answered, and otherwise the text
			// the user typed.
			string domain = entry != null ? entry.HostName : host;
			StringBuilder sb = new StringBuilder();
			sb.Append(McMsg.LBL_HOSTNAME);
			sb.Append(": ");
			sb.Append(domain);
			sb.Append(StringTable.Get(-2119155164));
			sb.Append(McMsg.LBL_HOSTIP);
			sb.Append(": ");
			sb.Append(ip);
			sb.Append(StringTable.Get(-2119155164));
			sb.Append(McMsg.LBL_ANSWER);
			sb.Append(": ");
			sb.Append(StringTable.Get(-2119113595));
			// With no address, no probes are sent and only the no-address message follows the
			// answer label.
			if (ip == null || ip.Length == 0)
			{
				sb.Append(McMsg.MSG_PINGNOADR);
			}
			else
			{
				int byteCount = 0;
				int ttlTotal = 0;
				// Four probes numbered 0..3, each sent to the address string rather than the host
				// name.
				for (int i = 0; i < 4; i++)
				{
					PingReply reply = ping.Send(ip, timeout, buffer, options);
					// A successful probe line shows the index, reply buffer length, round-trip
					// time and TTL, with labels and units from the string table. A null buffer or
					// null options is shown as a table placeholder instead of a number.
					if (reply.Status == IPStatus.Success)
					{
						sb.Append("    ");
						sb.Append(Convert.ToString(i));
						sb.Append(": " + McMsg.LBL_BYTES + ": ");
						if (reply.Buffer != null)
						{
							sb.Append(reply.Buffer.Length);
							byteCount = byteCount + reply.Buffer.Length;
						}
						else
						{
							sb.Append(StringTable.Get(-2119155150));
						}
						sb.Append("    " + McMsg.LBL_TIME + ": ");
						sb.Append(reply.RoundtripTime);
						sb.Append(StringTable.Get(-2119155194));
						sb.Append(StringTable.Get(-2119155174));
						if (reply.Options != null)
						{
							sb.Append(reply.Options.Ttl);
							ttlTotal = ttlTotal + reply.Options.Ttl;
						}
						else
						{
							sb.Append(StringTable.Get(-2119154963));
						}
					}
					else
					{
						sb.Append("    ");
						sb.Append(Convert.ToString(i));
						sb.Append(": ");
						sb.Append(McMsg.LBL_TIMEOUT);
					}
					// A separator follows every probe except the last, since i = 3 is the final
					// one of four.
					if (i < 3)
					{
						sb.Append(StringTable.Get(-2119113595));
					}
				}
			}
			// The title joins the answer label and the host name shown in the report.
			MessageBox.Show(sb.ToString(), McMsg.LBL_ANSWER + "    " + domain, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}
	/// <summary>
	/// Runs the ping on a new thread so the dialog, DNS lookup and up to four 120 ms sends do not
	/// block the UI thread. STA apartment state is set because that thread shows a WinForms dialog
	/// and a message box.
	/// </summary>
	private void StartPingInBackground(object sender, EventArgs e)
	{
		try
		{
			Thread pingThread = new Thread(new ThreadStart(RunPingTest));
			pingThread.SetApartmentState(ApartmentState.STA);
			pingThread.Start();
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}
	#endregion
}
