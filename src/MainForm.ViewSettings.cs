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
	public void ApplyViewSettings(bool reloadLanguage, bool reloadDrives)
	{
		try
		{
			SevenPath.LibPath = Path.Combine( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) , StringTable.abg(-2119154216) );
		}
		catch{}
		
		if (reloadLanguage == true)
		{
			McMsg.SetLang(AppSettings.ActiveOptions.LanguageFile);
		}
		ApplyMenuTexts();
		contentPanel.Visible = AppSettings.ActiveOptions.ShowFunctionKeys;
		StatusBar.Visible = AppSettings.ActiveOptions.ShowFunctionKeys;
		if (AppSettings.ActiveOptions.ShowCommandLine == true)
		{
			PathLabel.Visible = true;
			addressBox.Visible = true;
		}
		else
		{
			PathLabel.Visible = false;
			addressBox.Visible = false;
		}
		if (AppSettings.ActiveOptions.ShowFunctionKeys == true && AppSettings.ActiveOptions.ShowCommandLine == true)
		{
			leftPanel.Visible = true;
			leftPanel.Height = addressBox.Height + 8 + StatusBar.Height;
		}
		else if (AppSettings.ActiveOptions.ShowFunctionKeys == false && AppSettings.ActiveOptions.ShowCommandLine == true)
		{
			leftPanel.Visible = true;
			leftPanel.Height = addressBox.Height + 8;
		}
		else if (AppSettings.ActiveOptions.ShowFunctionKeys == true && AppSettings.ActiveOptions.ShowCommandLine == false)
		{
			leftPanel.Visible = true;
			leftPanel.Height = StatusBar.Height;
		}
		else
		{
			leftPanel.Visible = false;
		}
		LeftDriveToolStrip.Visible = AppSettings.ActiveOptions.ShowDriveList;
		RightDriveToolStrip.Visible = AppSettings.ActiveOptions.ShowDriveList;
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
		if (AppSettings.ActiveOptions.ToolBarIconSize < 16)
		{
			AppSettings.ActiveOptions.ToolBarIconSize = 16;
		}
		if (AppSettings.ActiveOptions.ToolBarIconSize > 64)
		{
			AppSettings.ActiveOptions.ToolBarIconSize = 64;
		}
		mainToolStrip.ImageScalingSize = new System.Drawing.Size(AppSettings.ActiveOptions.ToolBarIconSize,AppSettings.ActiveOptions.ToolBarIconSize);
		mainToolStrip.Size = new System.Drawing.Size(mainToolStrip.Size.Width,AppSettings.ActiveOptions.ToolBarIconSize+7);
		secondaryToolStrip.Visible = AppSettings.ActiveOptions.ShowDriveBar;
		navigationToolStrip.Visible = AppSettings.ActiveOptions.ShowDriveBar;
		FilePane pane = null;
		if (LeftTabs != null && RightTabs != null)
		{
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
			try
			{
				for (int t = 0; t < LeftTabs.TabCount; t++)
				{
					foreach (Control control in LeftTabs.TabPages[t].Controls)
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
								pane.FileList.BackgroundImage = FileUtils.LoadImage(AppSettings.ActiveOptions.LeftBackgroundImage);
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
				this.BackColor = AppSettings.ActiveOptions.MainBackColor;
				rightPanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				bottomPanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				rightSidePanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				primaryStatusStrip.BackColor = AppSettings.ActiveOptions.MainBackColor;
				secondaryStatusStrip.BackColor = AppSettings.ActiveOptions.MainBackColor;
				mainMenu.BackColor = AppSettings.ActiveOptions.MenuStripBKColor;
				mainMenu.ForeColor = AppSettings.ActiveOptions.MenuColor;
				mainMenu.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.MenuFontName, AppSettings.ActiveOptions.MenuFontSize, menuStyle);
				LeftDriveToolStrip.BackColor = AppSettings.ActiveOptions.DriveListBkColor;
				LeftDriveToolStrip.ForeColor = AppSettings.ActiveOptions.DriveListTextColor;
				RightDriveToolStrip.BackColor = AppSettings.ActiveOptions.DriveListBkColor;
				RightDriveToolStrip.ForeColor = AppSettings.ActiveOptions.DriveListTextColor;
				LeftDriveToolStrip.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.DriveListFontName, AppSettings.ActiveOptions.DriveListFontSize, driveListStyle);
				RightDriveToolStrip.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.DriveListFontName, AppSettings.ActiveOptions.DriveListFontSize, driveListStyle);
				secondaryToolStrip.BackColor = AppSettings.ActiveOptions.StatusStripBKColor;
				secondaryToolStrip.ForeColor = AppSettings.ActiveOptions.DriveBarTextColor;
				navigationToolStrip.BackColor = AppSettings.ActiveOptions.StatusStripBKColor;
				navigationToolStrip.ForeColor = AppSettings.ActiveOptions.DriveBarTextColor;
				leftPanel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				leftPanel.ForeColor = AppSettings.ActiveOptions.CommandLineColor;
				PathLabel.BackColor = AppSettings.ActiveOptions.MainBackColor;
				PathLabel.ForeColor = AppSettings.ActiveOptions.CommandLineColor;
				mainToolStrip.BackColor = AppSettings.ActiveOptions.ToolStripBKColor;
				addressBox.BackColor = AppSettings.ActiveOptions.CommandLineBKColor;
				addressBox.ForeColor = AppSettings.ActiveOptions.CommandLineColor;
				StatusBar.ForeColor = AppSettings.ActiveOptions.ShortcutText;
				StatusBar.BackColor = AppSettings.ActiveOptions.ShortcutBKColor;
				StatusBar.Font = FileUtils.CreateFont(AppSettings.ActiveOptions.ShortcutFontName, AppSettings.ActiveOptions.ShortcutFontSize, shortcutStyle);
				StatusBar.Refresh();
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
	private void ApplyMenuTexts()
	{
		try
		{
			menuItem01.Text = McMsg.MNU_MAIN_FILE;
			menuItem17.Text = McMsg.MNU_MAIN_DIR;
			menuItem20.Text = McMsg.MNU_MAIN_MARK;
			menuItem30.Text = McMsg.MNU_MAIN_VIEW;
			menuItem42.Text = McMsg.MNU_MAIN_TOOLS;
			menuItem44.Text = McMsg.MNU_MAIN_NET;
			menuItem47.Text = McMsg.MNU_MAIN_OPTIONS;
			menuItem50.Text = McMsg.MNU_MAIN_HELP;
			menuItem55.Text = McMsg.MNU_FILE_VIEW;
			menuItem02.Text = McMsg.MNU_FILE_EDIT;
			menuItem03.Text = McMsg.MNU_FILE_COPY;
			menuItem04.Text = McMsg.MNU_FILE_MOVE;
			menuItem05.Text = McMsg.MNU_FILE_DELETE;
			menuItem52.Text = McMsg.MNU_FILE_WIPEOUT;
			menuItem87.Text = McMsg.MNU_FILE_SHORTCUT;
			menuItem90.Text = McMsg.MNU_FILE_CDPCONVERT;
			menuItem06.Text = McMsg.MNU_FILE_RENAME;
			menuItem07.Text = McMsg.MNU_FILE_CHANGEATTR;
			menuItem91.Text = McMsg.MNU_FILE_MULTIRENAMETOOL;
			menuItem65.Text = McMsg.MNU_FILE_COMPARETOOL;
			menuItem08.Text = McMsg.MNU_FILE_COMPRESS;
			menuItem09.Text = McMsg.MNU_FILE_DECOMPRESS;
			menuItem82.Text = McMsg.MNU_FILE_ISOCREATE;
			menuItem74.Text = McMsg.MNU_FILE_CRCSUMS;
			menuItem75.Text = McMsg.MNU_FILE_CRCMD5CREATE;
			menuItem76.Text = McMsg.MNU_FILE_CRCVERIFY;
			menuItem10.Text = McMsg.MNU_FILE_ENCRYPT;
			menuItem11.Text = McMsg.MNU_FILE_DECRYPT;
			menuItem12.Text = McMsg.MNU_FILE_DIGSIGN;
			menuItem53.Text = McMsg.MNU_FILE_SIGN;
			menuItem54.Text = McMsg.MNU_FILE_VERIFY;
			menuItem84.Text = McMsg.MNU_FILE_EXPORTASN1;
			menuItem13.Text = McMsg.MNU_FILE_SPLIT;
			menuItem14.Text = McMsg.MNU_FILE_MERGE;
			menuItem15.Text = McMsg.MNU_FILE_SEARCH;
			menuItem16.Text = McMsg.MNU_FILE_EXIT;
			menuItem18.Text = McMsg.MNU_DIR_CREATE;
			menuItem19.Text = McMsg.MNU_DIR_SELECT;
			menuItem56.Text = McMsg.MNU_DIR_GOTO;
			menuItem69.Text = McMsg.MNU_DIR_SYNCDIRS;
			menuItem70.Text = McMsg.MNU_DIR_COMPARE;
			menuItem83.Text = McMsg.MNU_DIR_EDITLABEL;
			menuItem21.Text = McMsg.MNU_MARK_SELECTGROUP;
			menuItem22.Text = McMsg.MNU_MARK_UNSELECTGROUP;
			menuItem23.Text = McMsg.MNU_MARK_UNSELECTALL;
			menuItem24.Text = McMsg.MNU_MARK_INVSELECTION;
			menuItem25.Text = McMsg.MNU_MARK_SELECTALL;
			menuItem26.Text = McMsg.MNU_MARK_COPYNAMECLIPB;
			menuItem27.Text = McMsg.MNU_MARK_COPYPATHCLIPB;
			menuItem28.Text = McMsg.MNU_MARK_COPYDIRCLIPB;
			menuItem29.Text = McMsg.MNU_MARK_COPYSELPATHSCLIB;
			menuItem66.Text = McMsg.MNU_MARK_COPYSELNAMESCLIB;
			menuItem67.Text = McMsg.MNU_MARK_SAVESELPATH;
			menuItem68.Text = McMsg.MNU_MARK_SAVESELNAME;
			menuItem89.Text = McMsg.MNU_MARK_LOADSEL;
			detailsMenuItem.Text = McMsg.MNU_VIEW_DETAILS;
			largeIconsMenuItem.Text = McMsg.MNU_VIEW_LARGEICONS;
			menuItem33.Text = McMsg.MNU_VIEW_SMALLICONS;
			listMenuItem.Text = McMsg.MNU_VIEW_LIST;
			SyncViewMenuItem.Text = McMsg.MNU_VIEW_FILELIST;
			LeftViewMenuItem.Text = McMsg.MNU_VIEW_FILELISTANDTREE;
			RightViewMenuItem.Text = McMsg.MNU_VIEW_DIRTREE;
			menuItem41.Text = McMsg.MNU_VIEW_HOR;
			menuItem39.Text = McMsg.MNU_VIEW_NEWTAB;
			menuItem40.Text = McMsg.MNU_VIEW_CLOSETAB;
			menuItem80.Text = McMsg.MNU_VIEW_NEWTAB;
			menuItem81.Text = McMsg.MNU_VIEW_CLOSETAB;
			menuItem58.Text = McMsg.MNU_VIEW_SORTBYNAME;
			menuItem59.Text = McMsg.MNU_VIEW_SORTBYEXT;
			menuItem60.Text = McMsg.MNU_VIEW_SORTBYSIZE;
			menuItem61.Text = McMsg.MNU_VIEW_SORTBYDATE;
			menuItem62.Text = McMsg.MNU_VIEW_SORTBYATTR;
			menuItem63.Text = McMsg.MNU_VIEW_INVERTORDER;
			menuItem38.Text = McMsg.MNU_VIEW_REFRESH;
			menuItem64.Text = McMsg.MNU_TOOLS_MULTIEDIT;
			menuItem57.Text = McMsg.MNU_TOOLS_PROCESSES;
			menuItem78.Text = McMsg.MNU_TOOLS_REGEDIT;
			menuItem85.Text = McMsg.MNU_TOOLS_MMC;
			menuItem43.Text = McMsg.MNU_TOOLS_CMD;
			menuItem45.Text = McMsg.MNU_NET_MAPDRIVE;
			menuItem46.Text = McMsg.MNU_NET_UNMAPDRIVE;
			menuItem71.Text = McMsg.MNU_NET_SHARECURRDIR;
			menuItem72.Text = McMsg.MNU_NET_STOPSHARE;
			menuItem79.Text = McMsg.MNU_NET_DOWNLOADFILE;
			menuItem73.Text = McMsg.MNU_NET_FTPCONNECT;
			menuItem95.Text = McMsg.MNU_NET_FTPLIST;
			menuItem77.Text = McMsg.MNU_NET_PING;
			menuItem96.Text = McMsg.MNU_NET_IPINFO;
			menuItem48.Text = McMsg.MNU_OPTIONS_SETTINGS;
			menuItem49.Text = McMsg.MNU_OPTIONS_SAVENOW;
			menuItem86.Text = McMsg.MNU_HELP_LICENCE;
			menuItem93.Text = McMsg.MNU_HELP_DONATE;
			menuItem51.Text = McMsg.MNU_HELP_ABOUT;
			SizedButton1.Text = McMsg.STU_RENAME;
			SizedButton3.Text = McMsg.STU_VIEW;
			SizedButton2.Text = McMsg.STU_EDIT;
			SizedButton4.Text = McMsg.STU_COPY;
			SizedButton5.Text = McMsg.STU_MOVE;
			SizedButton6.Text = McMsg.STU_NEWFOLDER;
			SizedButton7.Text = McMsg.STU_DELETE;
			SizedButton8.Text = McMsg.STU_EXIT;
			menuItem88.Text = McMsg.MNU_FILE_LINK;
			menuItem94.Text = McMsg.MNU_TOOLS_DATARECORDING;
			toolButton20.ToolTipText = McMsg.TBS_DRVPATH;
			toolButton21.ToolTipText = McMsg.TBS_DRVPATH;
			toolButton18.ToolTipText = McMsg.TBS_UP;
			toolButton19.ToolTipText = McMsg.TBS_UP;
			menuItem92.Text = McMsg.MNU_HELP_SHORTCUTS;
			toolButton10.Text = McMsg.TBS_REFRESH;
			toolButton01.Text = McMsg.TBS_DETAILS;
			toolButton02.Text = McMsg.TBS_LARGEICO;
			toolButton03.Text = McMsg.TBS_SMALLICO;
			toolButton04.Text = McMsg.TBS_LIST;
			toolButton11.Text = McMsg.TBS_BACK;
			toolButton12.Text = McMsg.TBS_FORWARD;
			toolButton08.Text = McMsg.TBS_PACK;
			toolButton09.Text = McMsg.TBS_UNPACK;
			toolButton05.Text = McMsg.TBS_ENCRYPT;
			toolButton06.Text = McMsg.TBS_DECRYPT;
			toolButton07.Text = McMsg.TBS_SEARCH;
			toolButton13.Text = McMsg.TBS_MULTITOOL;
			toolButton15.Text = McMsg.TBS_MULTIEDIT;
			toolButton23.Text = McMsg.TBS_DOWNLOAD;
			toolButton22.Text = McMsg.TBS_FTP;
			toolButton24.Text = McMsg.TBS_FTPLIST;
			toolButton17.Text = McMsg.TBS_SYNC;
			toolButton16.Text = McMsg.TBS_COMPARE;
			toolButton14.Text = McMsg.TBS_PROCS;
			if (AppSettings.ToolbarIconStyle == AppSettings.ViewKind.Modern && listIconList.Images.Count > 4)
			{
				toolButton01.Image = listIconList.Images[0];
				detailsMenuItem.Image = listIconList.Images[0];
				toolButton02.Image = listIconList.Images[1];
				largeIconsMenuItem.Image = listIconList.Images[1];
				toolButton03.Image = listIconList.Images[2];
				menuItem33.Image = listIconList.Images[2];
				toolButton04.Image = listIconList.Images[3];
				listMenuItem.Image = listIconList.Images[3];
				toolButton14.Image = listIconList.Images[4];
				menuItem57.Image = listIconList.Images[4];
			}
		}
		catch {}
	}
	#endregion
	
	#region CreateHashSums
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
						string filename = StringTable.abg(-2119154261);
						if(files.Count > 1)
						{
							filename = Path.GetFileNameWithoutExtension(FileUtils.TrimTrailingSlash(pane.CurrentPath)) + StringTable.abg(-2119154244);
						}
						else if(files.Count > 0)
						{
							filename = Path.ChangeExtension(files[0],StringTable.abg(-2119154244));
							if (files[0].ToLower() == filename.ToLower())
							{
								filename =  files[0] + StringTable.abg(-2119154244);
							}
						}
						if(files.Count > 0)
						{
							using ChecksumDialog dialog = new ChecksumDialog();
							string resfile = Path.Combine(pane.CurrentPath,filename);
							bool separateFiles = false;
							bool useMd5 = false;
							dialog.ChecksumName = Path.GetFileNameWithoutExtension(FileUtils.TrimTrailingSlash(pane.CurrentPath));
							dialog.FilePathBox.Text = resfile;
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
							Cursor cursor = Cursor.Current;
							Cursor.Current = Cursors.WaitCursor;
							StringBuilder content = new StringBuilder();
							
							if(separateFiles == false)
							{
								if(useMd5 == false)
								{
									content.Append(StringTable.abg(-2119154255));
									content.Append("\r\n");
									foreach(string file in files)
									{
										content.Append(Path.GetFileName(file));
										content.Append("    ");
										content.Append(FileUtils.ComputeCrc32(file));
										content.Append("\r\n");
									}
									StreamWriter sw = new StreamWriter(resfile);
									sw.Write(content.ToString());
									sw.Close();
								}
								else
								{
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
								string resfileMulti = string.Empty;
								if(useMd5 == false)
								{
									foreach(string file in files)
									{
										resfileMulti = resfile.Replace(StringTable.abg(-2119139148),Path.GetFileNameWithoutExtension(file));
										resfileMulti = Path.ChangeExtension(resfileMulti,StringTable.abg(-2119154244));
										if (file.ToLower() == resfileMulti.ToLower())
										{
											resfileMulti =  file + StringTable.abg(-2119154244);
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
										resfileMulti = resfile.Replace(StringTable.abg(-2119139148),Path.GetFileNameWithoutExtension(file));
										resfileMulti = Path.ChangeExtension(resfileMulti,StringTable.abg(-2119155110));
										if (file.ToLower() == resfileMulti.ToLower())
										{
											resfileMulti =  file + StringTable.abg(-2119155110);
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
	public void RunPingTest()
	{
		try
		{
			Ping ping = new Ping();
			PingOptions options = new PingOptions();
			options.DontFragment = true;
			byte[] buffer = new byte[32];
			int timeout = 120;
			string host = string.Empty;
			OptionPickerDialog dialog = new OptionPickerDialog();
			dialog.StartPosition = FormStartPosition.CenterScreen;
			dialog.Text = StringTable.abg(-2119155153);
			dialog.PromptLabel.Text = McMsg.LBL_ADDSVR + StringTable.abg(-2119117868);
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
			try
			{
				entry = Dns.GetHostEntry(host);
				ip = entry.AddressList[0].ToString();
			}
			catch{}
			string domain = entry != null ? entry.HostName : host;
			StringBuilder sb = new StringBuilder();
			sb.Append(McMsg.LBL_HOSTNAME);
			sb.Append(": ");
			sb.Append(domain);
			sb.Append(StringTable.abg(-2119155164));
			sb.Append(McMsg.LBL_HOSTIP);
			sb.Append(": ");
			sb.Append(ip);
			sb.Append(StringTable.abg(-2119155164));
			sb.Append(McMsg.LBL_ANSWER);
			sb.Append(": ");
			sb.Append(StringTable.abg(-2119113595));
			if (ip == null || ip.Length == 0)
			{
				sb.Append(McMsg.MSG_PINGNOADR);
			}
			else
			{
				int byteCount = 0;
				int ttlTotal = 0;
				for (int i = 0; i < 4; i++)
				{
					PingReply reply = ping.Send(ip, timeout, buffer, options);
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
							sb.Append(StringTable.abg(-2119155150));
						}
						sb.Append("    " + McMsg.LBL_TIME + ": ");
						sb.Append(reply.RoundtripTime);
						sb.Append(StringTable.abg(-2119155194));
						sb.Append(StringTable.abg(-2119155174));
						if (reply.Options != null)
						{
							sb.Append(reply.Options.Ttl);
							ttlTotal = ttlTotal + reply.Options.Ttl;
						}
						else
						{
							sb.Append(StringTable.abg(-2119154963));
						}
					}
					else
					{
						sb.Append("    ");
						sb.Append(Convert.ToString(i));
						sb.Append(": ");
						sb.Append(McMsg.LBL_TIMEOUT);
					}
					if (i < 3)
					{
						sb.Append(StringTable.abg(-2119113595));
					}
				}
			}
			MessageBox.Show(sb.ToString(), McMsg.LBL_ANSWER + "    " + domain, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}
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
