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
	public void ApplyViewSettings(bool i, bool x)
	{
		try
		{
			SevenPath.LibPath = Path.Combine( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) , StringTable.abg(-2119154216) );
		}
		catch{}
		
		if (i == true)
		{
			McMsg.SetLang(AppSettings.ActiveOptions.asy);
		}
		ApplyMenuTexts();
		contentPanel.Visible = AppSettings.ActiveOptions.apx;
		StatusBar.Visible = AppSettings.ActiveOptions.apx;
		if (AppSettings.ActiveOptions.aqh == true)
		{
			PathLabel.Visible = true;
			addressBox.Visible = true;
		}
		else
		{
			PathLabel.Visible = false;
			addressBox.Visible = false;
		}
		if (AppSettings.ActiveOptions.apx == true && AppSettings.ActiveOptions.aqh == true)
		{
			leftPanel.Visible = true;
			leftPanel.Height = addressBox.Height + 8 + StatusBar.Height;
		}
		else if (AppSettings.ActiveOptions.apx == false && AppSettings.ActiveOptions.aqh == true)
		{
			leftPanel.Visible = true;
			leftPanel.Height = addressBox.Height + 8;
		}
		else if (AppSettings.ActiveOptions.apx == true && AppSettings.ActiveOptions.aqh == false)
		{
			leftPanel.Visible = true;
			leftPanel.Height = StatusBar.Height;
		}
		else
		{
			leftPanel.Visible = false;
		}
		LeftDriveToolStrip.Visible = AppSettings.ActiveOptions.apy;
		RightDriveToolStrip.Visible = AppSettings.ActiveOptions.apy;
		if (AppSettings.ActiveOptions.aqi < 16)
		{
			AppSettings.ActiveOptions.aqi = 16;
		}
		if (AppSettings.ActiveOptions.aqi > 64)
		{
			AppSettings.ActiveOptions.aqi = 64;
		}
		LeftDriveToolStrip.ImageScalingSize = new System.Drawing.Size(AppSettings.ActiveOptions.aqi,AppSettings.ActiveOptions.aqi);
		RightDriveToolStrip.ImageScalingSize = new System.Drawing.Size(AppSettings.ActiveOptions.aqi,AppSettings.ActiveOptions.aqi);
		if (AppSettings.ActiveOptions.aqj < 16)
		{
			AppSettings.ActiveOptions.aqj = 16;
		}
		if (AppSettings.ActiveOptions.aqj > 64)
		{
			AppSettings.ActiveOptions.aqj = 64;
		}
		mainToolStrip.ImageScalingSize = new System.Drawing.Size(AppSettings.ActiveOptions.aqj,AppSettings.ActiveOptions.aqj);
		mainToolStrip.Size = new System.Drawing.Size(mainToolStrip.Size.Width,AppSettings.ActiveOptions.aqj+7);
		secondaryToolStrip.Visible = AppSettings.ActiveOptions.apz;
		navigationToolStrip.Visible = AppSettings.ActiveOptions.apz;
		FilePane cvi = null;
		if (LeftTabs != null && RightTabs != null)
		{
			FontStyle fsf = FontStyle.Regular;
			if (AppSettings.ActiveOptions.aqv == true)
			{
				fsf |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.aqw == true)
			{
				fsf |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.aqx == true)
			{
				fsf |= FontStyle.Underline;
			}
			FontStyle fss = FontStyle.Regular;
			if (AppSettings.ActiveOptions.ara == true)
			{
				fss |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.arb == true)
			{
				fss |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.arc == true)
			{
				fss |= FontStyle.Underline;
			}
			FontStyle fsb = FontStyle.Regular;
			if (AppSettings.ActiveOptions.arf == true)
			{
				fsb |=  FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.arg == true)
			{
				fsb |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.arh == true)
			{
				fsb |= FontStyle.Underline;
			}
			FontStyle fst = FontStyle.Regular;
			if (AppSettings.ActiveOptions.ark == true)
			{
				fst |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.arl == true)
			{
				fst |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.arm == true)
			{
				fst |= FontStyle.Underline;
			}
			FontStyle fsm = FontStyle.Regular;
			if (AppSettings.ActiveOptions.arp == true)
			{
				fsm |= FontStyle.Bold;
			}
			if (AppSettings.ActiveOptions.arq == true)
			{
				fsm |= FontStyle.Italic;
			}
			if (AppSettings.ActiveOptions.arr == true)
			{
				fsm |= FontStyle.Underline;
			}
			try
			{
				for (int t = 0; t < LeftTabs.TabCount; t++)
				{
					foreach (Control pc in LeftTabs.TabPages[t].Controls)
					{
						if (pc is FilePane)
						{
							cvi = (FilePane)pc;
							cvi.cth.Visible = AppSettings.ActiveOptions.aqa;
							cvi.cti.Visible = AppSettings.ActiveOptions.aqf;
							cvi.ctl.Visible = AppSettings.ActiveOptions.aqf && (AppSettings.ActiveOptions.aqb || AppSettings.ActiveOptions.aqc);
							cvi.ctk.Visible = AppSettings.ActiveOptions.aqb;
							cvi.ctj.Visible = AppSettings.ActiveOptions.aqc;
							cvi.ctm.Visible = AppSettings.ActiveOptions.aqd;
							cvi.cto.Visible = AppSettings.ActiveOptions.aqe;
							cvi.ctn.Visible = (AppSettings.ActiveOptions.aqf || AppSettings.ActiveOptions.aqb || AppSettings.ActiveOptions.aqc) && (AppSettings.ActiveOptions.aqd || AppSettings.ActiveOptions.aqe);
							if (AppSettings.ActiveOptions.aqg == true)
							{
								cvi.csv.HeaderStyle = ColumnHeaderStyle.Clickable;
							}
							else
							{
								cvi.csv.HeaderStyle = ColumnHeaderStyle.None;
							}
							cvi.BackColor = AppSettings.ActiveOptions.asg;
							cvi.csv.BackColor = AppSettings.ActiveOptions.ars;
							cvi.ctb.BackColor = AppSettings.ActiveOptions.art;
							cvi.cso.ForeColor = AppSettings.ActiveOptions.asl;
							cvi.cso.BackColor = AppSettings.ActiveOptions.ask;
							cvi.ctt.ForeColor = AppSettings.ActiveOptions.asl;
							cvi.ctt.BackColor = AppSettings.ActiveOptions.ask;
							if (cvi.ctb.Controls[0] is TreeView)
							{
								cvi.ctb.Controls.Clear();
								cvi.ctb.Controls.Add(CreateFolderTree());
							}
							cvi.csv.Font = FileUtils.atg(AppSettings.ActiveOptions.aqt, AppSettings.ActiveOptions.aqu, fsf);
							cvi.ctb.Font = FileUtils.atg(AppSettings.ActiveOptions.aqy, AppSettings.ActiveOptions.aqz, fss);
							if (AppSettings.ActiveOptions.asr == true)
							{
								cvi.csv.BackgroundImage = FileUtils.dan(AppSettings.ActiveOptions.ass);
							}
							else
							{
								cvi.csv.BackgroundImage = null;
							}
							cvi.csv.GridLines = AppSettings.ActiveOptions.aqo;
							cvi.cub();
						}
					}
				}
				for (int t = 0; t < RightTabs.TabCount; t++)
				{
					foreach (Control pc in RightTabs.TabPages[t].Controls)
					{
						if (pc is FilePane)
						{
							cvi = (FilePane)pc;
							cvi.cth.Visible = AppSettings.ActiveOptions.aqa;
							cvi.cti.Visible = AppSettings.ActiveOptions.aqf;
							cvi.ctl.Visible = AppSettings.ActiveOptions.aqf && (AppSettings.ActiveOptions.aqb || AppSettings.ActiveOptions.aqc);
							cvi.ctk.Visible = AppSettings.ActiveOptions.aqb;
							cvi.ctj.Visible = AppSettings.ActiveOptions.aqc;
							cvi.ctm.Visible = AppSettings.ActiveOptions.aqd;
							cvi.cto.Visible = AppSettings.ActiveOptions.aqe;
							cvi.ctn.Visible = (AppSettings.ActiveOptions.aqf || AppSettings.ActiveOptions.aqb || AppSettings.ActiveOptions.aqc) && (AppSettings.ActiveOptions.aqd || AppSettings.ActiveOptions.aqe);
							if (AppSettings.ActiveOptions.aqg == true)
							{
								cvi.csv.HeaderStyle = ColumnHeaderStyle.Clickable;
							}
							else
							{
								cvi.csv.HeaderStyle = ColumnHeaderStyle.None;
							}
							cvi.BackColor = AppSettings.ActiveOptions.asg;
							cvi.csv.BackColor = AppSettings.ActiveOptions.ars;
							cvi.ctb.BackColor = AppSettings.ActiveOptions.art;
							cvi.cso.ForeColor = AppSettings.ActiveOptions.asl;
							cvi.cso.BackColor = AppSettings.ActiveOptions.ask;
							cvi.ctt.ForeColor = AppSettings.ActiveOptions.asl;
							cvi.ctt.BackColor = AppSettings.ActiveOptions.ask;
							if (cvi.ctb.Controls[0] is TreeView)
							{
								cvi.ctb.Controls.Clear();
								cvi.ctb.Controls.Add(CreateFolderTree());
							}
							cvi.csv.Font = FileUtils.atg(AppSettings.ActiveOptions.aqt, AppSettings.ActiveOptions.aqu, fsf);
							cvi.ctb.Font = FileUtils.atg(AppSettings.ActiveOptions.aqy, AppSettings.ActiveOptions.aqz, fss);
							if (AppSettings.ActiveOptions.asr == true)
							{
								cvi.csv.BackgroundImage = FileUtils.dan(AppSettings.ActiveOptions.ast);
							}
							else
							{
								cvi.csv.BackgroundImage = null;
							}
							cvi.csv.GridLines = AppSettings.ActiveOptions.aqo;
							cvi.cub();
						}
					}
				}
				this.BackColor = AppSettings.ActiveOptions.asg;
				rightPanel.BackColor = AppSettings.ActiveOptions.asg;
				bottomPanel.BackColor = AppSettings.ActiveOptions.asg;
				rightSidePanel.BackColor = AppSettings.ActiveOptions.asg;
				primaryStatusStrip.BackColor = AppSettings.ActiveOptions.asg;
				secondaryStatusStrip.BackColor = AppSettings.ActiveOptions.asg;
				mainMenu.BackColor = AppSettings.ActiveOptions.asa;
				mainMenu.ForeColor = AppSettings.ActiveOptions.arx;
				mainMenu.Font = FileUtils.atg(AppSettings.ActiveOptions.ard, AppSettings.ActiveOptions.are, fsb);
				LeftDriveToolStrip.BackColor = AppSettings.ActiveOptions.ase;
				LeftDriveToolStrip.ForeColor = AppSettings.ActiveOptions.asf;
				RightDriveToolStrip.BackColor = AppSettings.ActiveOptions.ase;
				RightDriveToolStrip.ForeColor = AppSettings.ActiveOptions.asf;
				LeftDriveToolStrip.Font = FileUtils.atg(AppSettings.ActiveOptions.arn, AppSettings.ActiveOptions.aro, fsm);
				RightDriveToolStrip.Font = FileUtils.atg(AppSettings.ActiveOptions.arn, AppSettings.ActiveOptions.aro, fsm);
				secondaryToolStrip.BackColor = AppSettings.ActiveOptions.asc;
				secondaryToolStrip.ForeColor = AppSettings.ActiveOptions.asd;
				navigationToolStrip.BackColor = AppSettings.ActiveOptions.asc;
				navigationToolStrip.ForeColor = AppSettings.ActiveOptions.asd;
				leftPanel.BackColor = AppSettings.ActiveOptions.asg;
				leftPanel.ForeColor = AppSettings.ActiveOptions.asj;
				PathLabel.BackColor = AppSettings.ActiveOptions.asg;
				PathLabel.ForeColor = AppSettings.ActiveOptions.asj;
				mainToolStrip.BackColor = AppSettings.ActiveOptions.asb;
				addressBox.BackColor = AppSettings.ActiveOptions.ash;
				addressBox.ForeColor = AppSettings.ActiveOptions.asj;
				StatusBar.ForeColor = AppSettings.ActiveOptions.ary;
				StatusBar.BackColor = AppSettings.ActiveOptions.arz;
				StatusBar.Font = FileUtils.atg(AppSettings.ActiveOptions.ari, AppSettings.ActiveOptions.arj, fst);
				StatusBar.Refresh();
				bnv();
				if (x == true)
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
			if (AppSettings.zo == AppSettings.ViewKind.dds && listIconList.Images.Count > 4)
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
	private void CreateChecksumFiles(object i, EventArgs x)
	{
		try
		{
			FilePane cvi = GetActiveTab(leftPaneActive);
			if (cvi != null)
			{
				if (cvi.crp == true)
				{
					if (cvi.crr == FilePane.PaneKind.ckx || cvi.crr == FilePane.PaneKind.cky)
					{
						List<string> lstr = GetSelectedPaths(true);
						string filename = StringTable.abg(-2119154261);
						if(lstr.Count > 1)
						{
							filename = Path.GetFileNameWithoutExtension(FileUtils.dai(cvi.crj)) + StringTable.abg(-2119154244);
						}
						else
						{
							filename = Path.ChangeExtension(lstr[0],StringTable.abg(-2119154244));
							if (lstr[0].ToLower() == filename.ToLower())
							{
								filename =  lstr[0] + StringTable.abg(-2119154244);
							}
						}
						if(lstr.Count > 0)
						{
							ChecksumDialog bvs = new ChecksumDialog();
							string resfile = Path.Combine(cvi.crj,filename);
							bool utf8 = false;
							bool txt = false;
							bvs.ChecksumName = Path.GetFileNameWithoutExtension(FileUtils.dai(cvi.crj));
							bvs.FilePathBox.Text = resfile;
							if(bvs.ShowDialog() == DialogResult.OK)
							{
								resfile = bvs.FilePathBox.Text;
								utf8 = bvs.SeparateFilesBox.Checked;
								txt = bvs.UseMd5Box.Checked;
							}
							else
							{
								return;
							}
							Cursor cr = Cursor.Current;
							Cursor.Current = Cursors.WaitCursor;
							StringBuilder res = new StringBuilder();
							
							if(utf8 == false)
							{
								if(txt == false)
								{
									res.Append(StringTable.abg(-2119154255));
									res.Append("\r\n");
									foreach(string str in lstr)
									{
										res.Append(Path.GetFileName(str));
										res.Append("    ");
										res.Append(FileUtils.ats(str));
										res.Append("\r\n");
									}
									StreamWriter sw = new StreamWriter(resfile);
									sw.Write(res.ToString());
									sw.Close();
								}
								else
								{
									foreach(string str in lstr)
									{
										res.Append(FileUtils.att(str));
										res.Append("  *");
										res.Append(Path.GetFileName(str));
										res.Append("\r\n");
									}
									StreamWriter sw = new StreamWriter(resfile);
									sw.Write(res.ToString());
									sw.Close();
								}
							}
							else
							{
								string resfileMulti = string.Empty;
								if(txt == false)
								{
									foreach(string str in lstr)
									{
										resfileMulti = resfile.Replace(StringTable.abg(-2119139148),Path.GetFileNameWithoutExtension(str));
										resfileMulti = Path.ChangeExtension(resfileMulti,StringTable.abg(-2119154244));
										if (str.ToLower() == resfileMulti.ToLower())
										{
											resfileMulti =  str + StringTable.abg(-2119154244);
										}
										StreamWriter sw = new StreamWriter(resfileMulti);
										string sh = FileUtils.ats(str);
										string resh = "SHA256    " + Path.GetFileName(str) + "    " +  sh + "\r\n";
										sw.Write(resh);
										sw.Close();
									}
								}
								else
								{
									foreach(string str in lstr)
									{
										resfileMulti = resfile.Replace(StringTable.abg(-2119139148),Path.GetFileNameWithoutExtension(str));
										resfileMulti = Path.ChangeExtension(resfileMulti,StringTable.abg(-2119155110));
										if (str.ToLower() == resfileMulti.ToLower())
										{
											resfileMulti =  str + StringTable.abg(-2119155110);
										}
										StreamWriter sw = new StreamWriter(resfileMulti);
										string sh = FileUtils.att(str);
										string resh = sh + "  *" + Path.GetFileName(str) + "\r\n";
										sw.Write(resh);
										sw.Close();
									}
								}
							}
							Cursor.Current = cr;
							bnx(true);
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
			Ping p = new Ping();
			PingOptions po = new PingOptions();
			po.DontFragment = true;
			byte[] b = new byte[32];
			int Timeout = 120;
			string host = string.Empty;
			OptionPickerDialog h = new OptionPickerDialog();
			h.StartPosition = FormStartPosition.CenterScreen;
			h.Text = StringTable.abg(-2119155153);
			h.PromptLabel.Text = McMsg.LBL_ADDSVR + StringTable.abg(-2119117868);
			if (h.ShowDialog() == DialogResult.OK)
			{
				host = h.SelectionCombo.Text;
			}
			else
			{
				return;
			}
			string ip = string.Empty;
			try
			{
				ip = Dns.GetHostEntry(host).AddressList[0].ToString();
			}
			catch{}
			string domain = Dns.GetHostEntry(host).HostName;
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
				int bc = 0;
				int tc = 0;
				for (int i = 0; i < 4; i++)
				{
					PingReply pr = p.Send(ip, Timeout, b, po);
					if (pr.Status == IPStatus.Success)
					{
						sb.Append("    ");
						sb.Append(Convert.ToString(i));
						sb.Append(": " + McMsg.LBL_BYTES + ": ");
						if (pr.Buffer != null)
						{
							sb.Append(pr.Buffer.Length);
							bc = bc + pr.Buffer.Length;
						}
						else
						{
							sb.Append(StringTable.abg(-2119155150));
						}
						sb.Append("    " + McMsg.LBL_TIME + ": ");
						sb.Append(pr.RoundtripTime);
						sb.Append(StringTable.abg(-2119155194));
						sb.Append(StringTable.abg(-2119155174));
						if (pr.Options != null)
						{
							sb.Append(pr.Options.Ttl);
							tc = tc + pr.Options.Ttl;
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
	private void StartPingInBackground(object i, EventArgs x)
	{
		try
		{
			Thread iptrcker = new Thread(new ThreadStart(RunPingTest));
			iptrcker.Start();
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}
	#endregion
}
