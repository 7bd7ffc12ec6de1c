#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Management;

using kControls;

#endregion

public sealed partial class MainForm : Form
{
	private void OnLeftListKeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			FilePane leftPane = this.GetActiveTab(true);
			FilePane rightPane = this.GetActiveTab(false);
			ListView leftList = leftPane?.FileList;
			ListView rightList = rightPane?.FileList;
			this.copyPending = e.Shift;
			this.isRefreshPending = e.Control;
			if (leftPane == null || rightPane == null)
			{
				return;
			}
			switch (e.KeyCode)
			{
				case Keys.Back:
					if (leftList.Items.Count > 0 && leftList.Items[0].Text == StringTable.Get(-2119114443))
					{
						leftList.Items[0].Focused = true;
						leftList.Items[0].Selected = true;
						if (!this.addressBox.Focused)
						{
							this.ActivateSelectedItem(true);
						}
					}
					break;
				case Keys.Return:
					if (this.addressBox.Text.Length > 0)
					{
						this.ExecuteAddressBar();
					}
					else
					{
						this.ActivateSelectedItem(true);
					}
					break;
				case Keys.Space:
					if (leftPane.IsReady && leftPane.Kind != FilePane.PaneKind.Archive && leftPane.Kind != FilePane.PaneKind.Remote && leftList.FocusedItem.Text != StringTable.Get(-2119114443))
					{
						string text = Path.Combine(leftPane.CurrentPath, leftList.FocusedItem.Text);
						if (leftList.FocusedItem.SubItems.Count > 1 && leftList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							text = text + StringTable.Get(-2119122181) + leftList.FocusedItem.SubItems[1].Text;
						}
						text = FileUtils.AddTrailingSlash(text);
						if (Directory.Exists(text))
						{
							long num = 0L;
							try
							{
								FileUtils.GetDirectorySize(text, ref num);
							}
							catch
							{
							}
							if (num >= 0L)
							{
								if (AppSettings.ActiveOptions.SizeUnit == 0)
								{
									if (num >= 1048576L)
									{
										leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1048576L, StringTable.Get(-2119111830));
									}
									else if (num >= 1024L)
									{
										leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1024L, StringTable.Get(-2119110979));
									}
									else
									{
										leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1L, StringTable.Get(-2119110988));
									}
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 1)
								{
									leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1L, StringTable.Get(-2119110988));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 2)
								{
									leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1024L, StringTable.Get(-2119110979));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 3)
								{
									leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1048576L, StringTable.Get(-2119111830));
								}
							}
						}
					}
					this.ToggleFocusedMark(true, true);
					break;
				case Keys.Insert:
					this.ToggleFocusedMark(true, true);
					break;
				case Keys.Delete:
					this.DeleteSelected(true);
					break;
				case Keys.Left:
					if (e.Alt)
					{
						this.GoBack();
					}
					break;
				case Keys.Up:
				case Keys.Down:
					if (e.Shift)
					{
						this.ToggleFocusedMark(true, false);
					}
					break;
				case Keys.Right:
					if (e.Shift)
					{
						this.addressBox.Focus();
					}
					else if (e.Alt)
					{
						this.GoForward();
					}
					break;
				case Keys.C:
					if (e.Control)
					{
						this.PlaceOnClipboard(true, true);
					}
					break;
				case Keys.D:
					if (e.Control)
					{
						leftPane.AddBookmark();
					}
					break;
				case Keys.E:
					if (e.Control)
					{
						this.RecallPreviousCommand();
					}
					break;
				case Keys.J:
					if (e.Control && leftList.FocusedItem.Text.Length > 0)
					{
						this.addressBox.Text += leftList.FocusedItem.Text;
						if (leftList.FocusedItem.SubItems.Count > 1 && leftList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							this.addressBox.Text += StringTable.Get(-2119122181) + leftList.FocusedItem.SubItems[1].Text;
						}
					}
					break;
				case Keys.P:
					if (e.Control)
					{
						this.addressBox.Text += leftPane.CurrentPath;
					}
					break;
				case Keys.S:
					if (e.Control)
					{
						this.ExportSelection(false, false);
					}
					break;
				case Keys.V:
					if (e.Control)
					{
						this.PasteFromClipboard(true);
					}
					break;
				case Keys.X:
					if (e.Control)
					{
						this.PlaceOnClipboard(true, false);
					}
					break;
				case Keys.Apps:
					Point point = this.GetPopupLocation(leftPane, this);
					this.ShowContextMenu(point);
					break;
				case Keys.F1:
					if (e.Alt)
					{
						if (this.leftDriveBox.Visible)
						{
							this.altKeyNavigating = true;
							this.leftDriveBox.DroppedDown = true;
							this.leftDriveBox.Focus();
						}
					}
					else if (!e.Control && !e.Shift)
					{
						this.ShowHelpFile();
					}
					break;
				case Keys.F2:
					if (e.Alt && this.rightDriveBox.Visible)
					{
						this.altKeyNavigating = true;
						this.rightDriveBox.DroppedDown = true;
						this.rightDriveBox.Focus();
					}
					break;
				case Keys.F4:
					if (e.Shift && leftPane.IsReady)
					{
						this.CreateNewFile(leftPane.CurrentPath);
					}
					break;
				default:
					if (e.KeyValue == 107)
					{
						if (e.Control)
						{
							this.OnMarkAllClick(sender, new EventArgs());
							e.Handled = true;
						}
						else
						{
							this.OnMarkByPatternClick(sender, new EventArgs());
						}
					}
					else if (e.KeyValue == 109)
					{
						if (e.Control)
						{
							this.OnUnmarkAllClick(sender, new EventArgs());
							e.Handled = true;
						}
						else
						{
							this.OnUnmarkByPatternClick(sender, new EventArgs());
						}
					}
					else if (e.KeyValue == 106)
					{
						this.OnInvertMarksClick(sender, new EventArgs());
					}
					else if (e.KeyValue == 111)
					{
						this.OnUnmarkAllClick(sender, new EventArgs());
					}
					break;
			}
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}

	private void OnRightListKeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			FilePane leftPane = this.GetActiveTab(true);
			FilePane rightPane = this.GetActiveTab(false);
			ListView leftList = leftPane?.FileList;
			ListView rightList = rightPane?.FileList;
			this.isClosing = e.Shift;
			this.deletePending = e.Control;
			if (leftPane == null || rightPane == null)
			{
				return;
			}
			switch (e.KeyCode)
			{
				case Keys.Back:
					if (rightList.Items.Count > 0 && rightList.Items[0].Text == StringTable.Get(-2119114443))
					{
						rightList.Items[0].Focused = true;
						rightList.Items[0].Selected = true;
						if (!this.addressBox.Focused)
						{
							this.ActivateSelectedItem(false);
						}
					}
					break;
				case Keys.Return:
					if (this.addressBox.Text.Length > 0)
					{
						this.ExecuteAddressBar();
					}
					else
					{
						this.ActivateSelectedItem(false);
					}
					break;
				case Keys.Space:
					if (rightPane.IsReady && rightPane.Kind != FilePane.PaneKind.Archive && rightPane.Kind != FilePane.PaneKind.Remote && rightList.FocusedItem.Text != StringTable.Get(-2119114443))
					{
						string text = Path.Combine(rightPane.CurrentPath, rightList.FocusedItem.Text);
						if (rightList.FocusedItem.SubItems.Count > 1 && rightList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							text = text + StringTable.Get(-2119122181) + rightList.FocusedItem.SubItems[1].Text;
						}
						text = FileUtils.AddTrailingSlash(text);
						if (Directory.Exists(text))
						{
							long num = 0L;
							try
							{
								FileUtils.GetDirectorySize(text, ref num);
							}
							catch
							{
							}
							if (num > 0L)
							{
								if (AppSettings.ActiveOptions.SizeUnit == 0)
								{
									if (num >= 1048576L)
									{
										rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1048576L, StringTable.Get(-2119111830));
									}
									else if (num >= 1024L)
									{
										rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1024L, StringTable.Get(-2119110979));
									}
									else
									{
										rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1L, StringTable.Get(-2119110988));
									}
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 1)
								{
									rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1L, StringTable.Get(-2119110988));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 2)
								{
									rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1024L, StringTable.Get(-2119110979));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 3)
								{
									rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(num, 1048576L, StringTable.Get(-2119111830));
								}
							}
						}
					}
					this.ToggleFocusedMark(false, true);
					break;
				case Keys.Insert:
					this.ToggleFocusedMark(false, true);
					break;
				case Keys.Delete:
					this.DeleteSelected(false);
					break;
				case Keys.Left:
					if (e.Alt)
					{
						this.GoBack();
					}
					break;
				case Keys.Up:
				case Keys.Down:
					if (e.Shift)
					{
						this.ToggleFocusedMark(false, false);
					}
					break;
				case Keys.Right:
					if (e.Shift)
					{
						this.addressBox.Focus();
					}
					else if (e.Alt)
					{
						this.GoForward();
					}
					break;
				case Keys.C:
					if (e.Control)
					{
						this.PlaceOnClipboard(false, true);
					}
					break;
				case Keys.D:
					if (e.Control)
					{
						rightPane.AddBookmark();
					}
					break;
				case Keys.E:
					if (e.Control)
					{
						this.RecallPreviousCommand();
					}
					break;
				case Keys.J:
					if (e.Control && rightList.FocusedItem.Text.Length > 0)
					{
						this.addressBox.Text += rightList.FocusedItem.Text;
						if (rightList.FocusedItem.SubItems.Count > 1 && rightList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							this.addressBox.Text += StringTable.Get(-2119122181) + rightList.FocusedItem.SubItems[1].Text;
						}
					}
					break;
				case Keys.P:
					if (e.Control)
					{
						this.addressBox.Text += rightPane.CurrentPath;
					}
					break;
				case Keys.S:
					if (e.Control)
					{
						this.ExportSelection(false, false);
					}
					break;
				case Keys.V:
					if (e.Control)
					{
						this.PasteFromClipboard(false);
					}
					break;
				case Keys.X:
					if (e.Control)
					{
						this.PlaceOnClipboard(false, false);
					}
					break;
				case Keys.Apps:
					Point point = this.GetPopupLocation(rightPane, this);
					this.ShowContextMenu(point);
					break;
				case Keys.F1:
					if (e.Alt)
					{
						if (this.leftDriveBox.Visible)
						{
							this.altKeyNavigating = true;
							this.leftDriveBox.DroppedDown = true;
							this.leftDriveBox.Focus();
						}
					}
					else if (!e.Control && !e.Shift)
					{
						this.ShowHelpFile();
					}
					break;
				case Keys.F2:
					if (e.Alt && this.rightDriveBox.Visible)
					{
						this.altKeyNavigating = true;
						this.rightDriveBox.DroppedDown = true;
						this.rightDriveBox.Focus();
					}
					break;
				case Keys.F4:
					if (e.Shift && rightPane.IsReady)
					{
						this.CreateNewFile(rightPane.CurrentPath);
					}
					break;
				default:
					if (e.KeyValue == 107)
					{
						if (e.Control)
						{
							this.OnMarkAllClick(sender, new EventArgs());
							e.Handled = true;
						}
						else
						{
							this.OnMarkByPatternClick(sender, new EventArgs());
						}
					}
					else if (e.KeyValue == 109)
					{
						if (e.Control)
						{
							this.OnUnmarkAllClick(sender, new EventArgs());
							e.Handled = true;
						}
						else
						{
							this.OnUnmarkByPatternClick(sender, new EventArgs());
						}
					}
					else if (e.KeyValue == 106)
					{
						this.OnInvertMarksClick(sender, new EventArgs());
					}
					else if (e.KeyValue == 111)
					{
						this.OnUnmarkAllClick(sender, new EventArgs());
					}
					break;
			}
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}

	private void OpenToolConnection()
	{
		try
		{
			FilePane pane = this.GetActiveTab(this.leftPaneActive);
			if (pane == null)
			{
				return;
			}
			ItemListDialog dialog = new ItemListDialog();
			ToolEntry entry = null;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				entry = dialog.GetSelectedItem();
			}
			if (entry != null)
			{
				pane.ToolEnabled = entry.IsEnabled;
				pane.Kind = FilePane.PaneKind.Remote;
				pane.ResetSource(new FilePane.PaneChangedHandler(this.OnPaneChanged));
				pane.SetCloseHandler(new FilePane.CloseHandler(this.DropConnection));
				FolderItem2 folder = new FolderItem2(entry.Description, entry.ExecutablePath, entry.Arguments, entry.IsDefault, entry.IsHidden);
				if (entry.IsInstalled)
				{
					string proxyUsername;
					string proxyPassword;
					folder.Proxy = new WebProxy(entry.Category, true);
					AppSettings.Proxies.Lookup(entry.Category, out proxyUsername, out proxyPassword);
					if (proxyUsername.Length > 0 || proxyPassword.Length > 0)
					{
						folder.Proxy.Credentials = new NetworkCredential(proxyUsername, proxyPassword);
					}
					folder.EnableProxy(true);
				}
				Cursor current = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				if (folder != null)
				{
					pane.Connection = folder;
					string text = FileUtils.AddSlash(entry.Checksum);
					if (this.LoadRemoteDirectory(this.leftPaneActive, text))
					{
						this.openFolders.Add(folder);
						pane.HideBusyPanel();
						pane.RemotePath = text;
						pane.Connection.ChangeDirectory(pane.RemotePath);
						this.ReloadDriveList();
						int value = this.openFolders.IndexOf(folder);
						string text2 = StringTable.Get(-2119153793) + Convert.ToString(value);
						this.driveListReady = false;
						if (this.leftPaneActive)
						{
							this.leftDriveBox.SelectedIndex = this.leftDriveBox.FindString(text2);
						}
						else
						{
							this.rightDriveBox.SelectedIndex = this.rightDriveBox.FindString(text2);
						}
						this.ShowTabLocation(this.leftPaneActive, ref pane);
						this.ReloadPane(!this.leftPaneActive);
						this.driveListReady = true;
					}
					else
					{
						this.DropConnection(ref folder);
						pane.BusyPanel.Visible = false;
					}
				}
				Cursor.Current = current;
			}
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}

	private void ShowNetworkInfo()
	{
		try
		{
			NetworkInfoForm form = new NetworkInfoForm();
			FileUtils.CenterForm(this, form);
			form.Show();
		}
		catch
		{
		}
	}

	private void RecallPreviousCommand()
	{
		if (this.addressBox.Items.Count > 0)
		{
			if (this.historyIndex == -1 && this.addressBox.Items.Count > 0)
			{
				this.historyIndex = this.addressBox.Items.Count - 1;
			}
			if (this.historyIndex >= 0 && this.historyIndex < this.addressBox.Items.Count)
			{
				this.addressBox.Text = (string)this.addressBox.Items[this.historyIndex];
				this.addressBox.Focus();
				this.historyIndex--;
			}
		}
	}

	private void PasteFromClipboard(bool left)
	{
		try
		{
			FilePane pane = this.GetActiveTab(left);
			if (pane == null)
			{
				return;
			}
			if (Clipboard.ContainsFileDropList() && (pane.Kind == FilePane.PaneKind.Local || pane.Kind == FilePane.PaneKind.Network))
			{
				StringCollection fileDropList = Clipboard.GetFileDropList();
				string text = string.Empty;
				bool flag = true;
				foreach (string text2 in fileDropList)
				{
					if (FileUtils.TrimTrailingSlash(pane.CurrentPath).ToLower() == Path.GetDirectoryName(text2).ToLower())
					{
						flag = false;
						break;
					}
					text += FileUtils.TrimTrailingSlash(text2);
					text += StringTable.Get(-2119153889);
				}
				if (flag)
				{
					if (text.Length > 0)
					{
						text += StringTable.Get(-2119153889);
						FileOperation operation = new FileOperation();
						operation.Caption = McMsg.LBL_APP;
						operation.Mode = AppOptions.OverwriteMode.Copy;
						if (!this.copyMode)
						{
							operation.Mode = AppOptions.OverwriteMode.Move;
						}
						operation.Target = FileUtils.TrimTrailingSlash(pane.CurrentPath);
						operation.Sources = FileUtils.TrimTrailingSlash(text);
						operation.SetCallback(new FileOperation.FileOperationCallback(this.OnTaskFinished));
						ThreadStart start = new ThreadStart(operation.Run);
						Thread thread = new Thread(start);
						thread.Start();
					}
				}
				else
				{
					foreach (string text3 in fileDropList)
					{
						string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text3);
						string extension = Path.GetExtension(text3);
						string text4 = FileUtils.AddTrailingSlash(pane.CurrentPath);
						string text5 = text4 + fileNameWithoutExtension + extension;
						if (File.Exists(text5))
						{
							text5 = string.Concat(new string[]
							{
								text4,
								fileNameWithoutExtension,
								StringTable.Get(-2119113263),
								McMsg.LBL_FILEDUPLICATE,
								extension
							});
						}
						int num = 2;
						while (File.Exists(text5))
						{
							text5 = string.Concat(new string[]
							{
								text4,
								fileNameWithoutExtension,
								StringTable.Get(-2119113263),
								McMsg.LBL_FILEDUPLICATE,
								StringTable.Get(-2119154325),
								num.ToString(),
								StringTable.Get(-2119154333),
								extension
							});
							num++;
							if (num <= 2147483646 && num >= 0)
							{
								continue;
							}
							break;
						}
						FileOperation operation2 = new FileOperation();
						operation2.Caption = McMsg.LBL_APP;
						operation2.Mode = AppOptions.OverwriteMode.Copy;
						if (!this.copyMode)
						{
							operation2.Mode = AppOptions.OverwriteMode.Move;
						}
						operation2.Target = FileUtils.TrimTrailingSlash(text5);
						operation2.Sources = FileUtils.TrimTrailingSlash(text3);
						operation2.SetCallback(new FileOperation.FileOperationCallback(this.OnTaskFinished));
						ThreadStart start2 = new ThreadStart(operation2.Run);
						Thread thread2 = new Thread(start2);
						thread2.Start();
					}
				}
			}
		}
		catch
		{
		}
	}

	private void PlaceOnClipboard(bool left, bool copy)
	{
		try
		{
			this.copyMode = copy;
			FilePane pane = this.GetActiveTab(left);
			if (pane == null)
			{
				return;
			}
			List<string> list = this.CollectSelectedPaths(left, false, true, true);
			StringCollection stringCollection = new StringCollection();
			foreach (string value in list)
			{
				stringCollection.Add(value);
			}
			if (copy)
			{
				Clipboard.SetFileDropList(stringCollection);
			}
			else
			{
				byte[] buffer = new byte[]
				{
					2,
					0,
					0,
					0
				};
				MemoryStream memoryStream = new MemoryStream();
				memoryStream.Write(buffer, 0, buffer.Length);
				DataObject dataObject = new DataObject();
				dataObject.SetFileDropList(stringCollection);
				dataObject.SetData(StringTable.Get(-2119154309), memoryStream);
				Clipboard.Clear();
				Clipboard.SetDataObject(dataObject, true);
			}
		}
		catch
		{
		}
	}

	private void ExecuteAddressBar()
	{
		try
		{
			FilePane pane = this.GetActiveTab(this.leftPaneActive);
			if (pane == null)
			{
				return;
			}
			string text = this.addressBox.Text;
			this.addressBox.Text = string.Empty;
			if (text.Length > 0)
			{
				string text2;
				string text3;
				FileUtils.ParseCommand(text, out text2, out text3);
				string a = text2.ToLower();
				string text4 = text3;
				if (text.Trim().Length > 0 && !this.addressBox.Items.Contains(text))
				{
					this.addressBox.Items.Add(text);
					if (this.addressBox.Items.Count > 0)
					{
						this.historyIndex = this.addressBox.Items.Count - 1;
					}
				}
				if (a == StringTable.Get(-2119154368))
				{
					if (!text4.StartsWith(StringTable.Get(-2119153681)))
					{
						if (text4 == StringTable.Get(-2119114443))
						{
							text4 = FileUtils.GetParentPath(pane.CurrentPath);
						}
						else
						{
							text4 = Path.GetFullPath(Path.Combine(pane.CurrentPath, text4));
							if (!Path.IsPathRooted(text4))
							{
								return;
							}
							if (!Directory.Exists(text4))
							{
								ExMsgBox.Show(McMsg.MSG_NOPATH, true);
								return;
							}
						}
					}
					else
					{
						try
						{
							Path.GetFullPath(text4);
							this.driveListReady = false;
							if (this.leftPaneActive)
							{
								this.leftDriveBox.SelectedIndex = this.leftDriveBox.FindString(StringTable.Get(-2119117225));
							}
							else
							{
								this.rightDriveBox.SelectedIndex = this.rightDriveBox.FindString(StringTable.Get(-2119117225));
							}
							this.driveListReady = true;
						}
						catch
						{
							this.ShowShares(this.leftPaneActive, FileUtils.AddTrailingSlash(text4));
							return;
						}
					}
					if (pane != null && text4 != null && text4.Length > 0 && text4.ToLower() != pane.CurrentPath.ToLower())
					{
						pane.CurrentPath = FileUtils.AddTrailingSlash(text4);
						this.RegisterRootPath(pane.CurrentPath);
						if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, this.leftPaneActive, ref this.smallIcons, ref this.largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending) && pane.RestorePreviousPath())
						{
							this.ReloadPane(this.leftPaneActive);
						}
						this.ShowTabLocation(this.leftPaneActive, ref pane);
						if (pane.FileList.Items.Count > 0)
						{
							pane.FileList.Items[0].Focused = true;
							pane.FileList.Items[0].Selected = true;
							pane.FileList.Items[0].EnsureVisible();
						}
					}
				}
				else if (!FileUtils.TryRunInternal(text2, text3, this.lastPath))
				{
					FileUtils.RunExternal(text2, text3, this.lastPath);
				}
			}
			if (pane != null)
			{
				pane.Focus();
			}
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}

	private void ExecuteCommand(string command)
	{
		this.addressBox.Text = command;
		this.ExecuteAddressBar();
	}

	private void OnAddressBoxKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.ExecuteAddressBar();
			return;
		}
		if (e.KeyCode == Keys.E && e.Control)
		{
			this.RecallPreviousCommand();
			return;
		}
		if (e.KeyCode == Keys.Escape)
		{
			this.addressBox.Text = string.Empty;
			FilePane pane = this.GetActiveTab(this.leftPaneActive);
			if (pane != null)
			{
				pane.Focus();
			}
		}
	}

	private void OnLeftLocationChanged(object sender, EventArgs e)
	{
		FilePane pane = this.GetActiveTab(true);
		if (pane != null)
		{
			string text = string.Empty;
			if (pane.Kind == FilePane.PaneKind.Local)
			{
				text = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Network)
			{
				text = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Remote)
			{
				if (pane.Connection != null)
				{
					text = FileUtils.FormatAddress(pane.Connection.GetAddress()) + pane.RemotePath;
				}
				else
				{
					text = pane.CurrentPath;
				}
			}
			else if (pane.Kind == FilePane.PaneKind.Archive)
			{
				text = pane.CurrentPath + Path.GetFileName(FileUtils.TrimTrailingSlash(pane.ArchiveFile));
				if (pane.ArchiveFolder.Length > 0)
				{
					text = text + StringTable.Get(-2119153885) + pane.ArchiveFolder + StringTable.Get(-2119153863);
				}
			}
			this.PathLabel.Text = text + StringTable.Get(-2119153871);
			this.lastPath = pane.CurrentPath;
		}
	}

	private void OnRightLocationChanged(object sender, EventArgs e)
	{
		FilePane pane = this.GetActiveTab(false);
		if (pane != null)
		{
			string text = string.Empty;
			if (pane.Kind == FilePane.PaneKind.Local)
			{
				text = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Network)
			{
				text = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Remote)
			{
				if (pane.Connection != null)
				{
					text = FileUtils.FormatAddress(pane.Connection.GetAddress()) + pane.RemotePath;
				}
				else
				{
					text = pane.CurrentPath;
				}
			}
			else if (pane.Kind == FilePane.PaneKind.Archive)
			{
				text = pane.CurrentPath + Path.GetFileName(FileUtils.TrimTrailingSlash(pane.ArchiveFile));
				if (pane.ArchiveFolder.Length > 0)
				{
					text = text + StringTable.Get(-2119153885) + pane.ArchiveFolder + StringTable.Get(-2119153863);
				}
			}
			this.PathLabel.Text = text + StringTable.Get(-2119153871);
			this.lastPath = pane.CurrentPath;
		}
	}

	private void SelectDrive(bool left)
	{
		if (this.driveListLoading || !this.driveListReady)
		{
			return;
		}
		if (!left)
		{
			if (this.GetSelectedDrive(ref this.rightDriveBox) == StringTable.Get(-2119117225))
			{
				this.OpenPicker(false);
				return;
			}
			if (this.GetSelectedDrive(ref this.rightDriveBox).IndexOf(StringTable.Get(-2119118560)) == 0 || this.GetSelectedDrive(ref this.rightDriveBox).IndexOf(StringTable.Get(-2119153793)) == 0)
			{
				this.OpenRightConnection();
				return;
			}
			this.NavigateDrive(false, this.driveListReady);
			return;
		}
		else
		{
			if (this.GetSelectedDrive(ref this.leftDriveBox) == StringTable.Get(-2119117225))
			{
				this.OpenPicker(true);
				return;
			}
			if (this.GetSelectedDrive(ref this.leftDriveBox).IndexOf(StringTable.Get(-2119118560)) == 0 || this.GetSelectedDrive(ref this.leftDriveBox).IndexOf(StringTable.Get(-2119153793)) == 0)
			{
				this.OpenLeftConnection();
				return;
			}
			this.NavigateDrive(true, this.driveListReady);
			return;
		}
	}

	private void OnLeftDriveChanged(object sender, EventArgs e)
	{
		if (!this.altKeyNavigating)
		{
			this.SelectDrive(true);
		}
	}

	private void OpenLeftConnection()
	{
		if (!this.driveListReady)
		{
			return;
		}
		string text = this.GetSelectedDrive(ref this.leftDriveBox).Replace(StringTable.Get(-2119118560), string.Empty).Replace(StringTable.Get(-2119153793), string.Empty);
		int index = Convert.ToInt32(text);
		FilePane pane = this.GetActiveTab(true);
		FolderItem2 folder = this.openFolders[index];
		if (pane != null)
		{
			pane.Reset();
			pane.Kind = FilePane.PaneKind.Remote;
			pane.ResetSource(new FilePane.PaneChangedHandler(this.OnPaneChanged));
			pane.Connection = folder;
		}
		if (this.LoadRemoteDirectory(true, pane.RemotePath))
		{
			pane.HideBusyPanel();
			pane.Connection.ChangeDirectory(pane.RemotePath);
			this.ShowTabLocation(true, ref pane);
			int value = this.openFolders.IndexOf(folder);
			string text2 = StringTable.Get(-2119153793) + Convert.ToString(value);
			this.driveListReady = false;
			this.leftDriveBox.SelectedIndex = this.leftDriveBox.FindString(text2);
			this.driveListReady = true;
			return;
		}
		this.DropConnection(ref folder);
		pane.BusyPanel.Visible = false;
	}

	private void OnRightDriveChanged(object sender, EventArgs e)
	{
		if (!this.altKeyNavigating)
		{
			this.SelectDrive(false);
		}
	}

	private void OpenRightConnection()
	{
		if (!this.driveListReady)
		{
			return;
		}
		string text = this.GetSelectedDrive(ref this.rightDriveBox).Replace(StringTable.Get(-2119118560), string.Empty).Replace(StringTable.Get(-2119153793), string.Empty);
		int index = Convert.ToInt32(text);
		FilePane pane = this.GetActiveTab(false);
		FolderItem2 folder = this.openFolders[index];
		if (pane != null)
		{
			pane.Reset();
			pane.Kind = FilePane.PaneKind.Remote;
			pane.ResetSource(new FilePane.PaneChangedHandler(this.OnPaneChanged));
			pane.Connection = folder;
		}
		if (this.LoadRemoteDirectory(false, pane.RemotePath))
		{
			pane.HideBusyPanel();
			pane.Connection.ChangeDirectory(pane.RemotePath);
			this.ShowTabLocation(false, ref pane);
			int value = this.openFolders.IndexOf(folder);
			string text2 = StringTable.Get(-2119153793) + Convert.ToString(value);
			this.driveListReady = false;
			this.rightDriveBox.SelectedIndex = this.rightDriveBox.FindString(text2);
			this.driveListReady = true;
			return;
		}
		this.DropConnection(ref folder);
		pane.BusyPanel.Visible = false;
	}

	private void OnLeftItemCommand(object sender, EventArgs e)
	{
		try
		{
			FilePane pane = this.GetActiveTab(true);
			ListViewItem focusedItem = pane?.FileList.FocusedItem;
			string text = pane?.CurrentPath;
			if (pane == null)
			{
				return;
			}
			if (focusedItem.Text != StringTable.Get(-2119114443))
			{
				text += focusedItem.Text;
				if (focusedItem.SubItems.Count > 1 && focusedItem.SubItems[1].Text.Length > 0)
				{
					text = text + StringTable.Get(-2119122181) + focusedItem.SubItems[1].Text;
				}
			}
			else
			{
				text = FileUtils.GetParentPath(text);
				text = FileUtils.TrimTrailingSlash(text);
			}
			this.ActivateSelectedItem(true);
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}
}
