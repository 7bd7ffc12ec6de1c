/*
 * Routes keystrokes from the two file lists and the command-line box to file-manager actions. It
 * also holds the helpers those keys reach: clipboard cut, copy and paste of file drop lists,
 * command history, command execution, the location label, drive-box selection and opening remote
 * connections. The left and right handlers mirror each other and differ only in the pane, flags
 * and bool arguments they pass on. Several fields are shared: copyMode is set by PlaceOnClipboard
 * and read by PasteFromClipboard, and historyIndex is reset by ExecuteCommandLine and walked
 * backwards by RecallPreviousCommand. driveListReady is cleared around drive-box changes made in
 * code so that SelectDrive ignores them.
 */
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
	/// <summary>
	/// Handles keys pressed in the left file list, using a switch on KeyCode for named keys and a
	/// KeyValue test for the keypad operators. Any exception raised by an action is shown in
	/// ExMsgBox instead of escaping the event handler.
	/// </summary>
	private void OnLeftListKeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			FilePane leftPane = this.GetActiveTab(true);
			FilePane rightPane = this.GetActiveTab(false);
			ListView leftList = leftPane?.FileList;
			ListView rightList = rightPane?.FileList;
			// The Shift and Control state is stored before the pane null check, so it is recorded
			// even when the handler returns early.
			this.leftShiftDown = e.Shift;
			this.leftControlDown = e.Control;
			if (leftPane == null || rightPane == null)
			{
				return;
			}
			switch (e.KeyCode)
			{
				case Keys.Back:
					// Backspace acts only when the first row carries the same string-table text
					// that ExecuteCommandLine maps to the parent path. That row is focused and
					// selected and then activated like any other item.
					if (leftList.Items.Count > 0 && leftList.Items[0].Text == StringTable.Get(-2119114443))
					{
						leftList.Items[0].Focused = true;
						leftList.Items[0].Selected = true;
						// Activation is skipped while the command-line box has focus, but the row
						// still becomes focused and selected.
						if (!this.commandLineBox.Focused)
						{
							this.ActivateSelectedItem(true);
						}
					}
					break;
				case Keys.Return:
					// Non-empty command text takes priority over opening the focused item, so
					// Enter runs the typed command.
					if (this.commandLineBox.Text.Length > 0)
					{
						this.ExecuteCommandLine();
					}
					else
					{
						this.ActivateSelectedItem(true);
					}
					break;
				case Keys.Space:
					// On a ready pane that is neither an archive nor remote, and when the focused
					// row is not the parent row, Space first computes the size of the focused
					// folder and writes it into column 2. The mark is toggled afterwards in every
					// case.
					if (leftPane.IsReady && leftPane.Kind != FilePane.PaneKind.Archive && leftPane.Kind != FilePane.PaneKind.Remote && leftList.FocusedItem.Text != StringTable.Get(-2119114443))
					{
						string folder = Path.Combine(leftPane.CurrentPath, leftList.FocusedItem.Text);
						// A name split across the first two columns is rejoined with a
						// string-table separator before the folder path is built.
						if (leftList.FocusedItem.SubItems.Count > 1 && leftList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							folder = folder + StringTable.Get(-2119122181) + leftList.FocusedItem.SubItems[1].Text;
						}
						folder = FileUtils.AddTrailingSlash(folder);
						if (Directory.Exists(folder))
						{
							long size = 0L;
							try
							{
								// GetDirectorySize accumulates into size by reference. An
								// exception is swallowed, so whatever total was reached by then is
								// still shown.
								FileUtils.GetDirectorySize(folder, ref size);
							}
							catch
							{
							}
							if (size >= 0L)
							{
								// SizeUnit 0 picks the divisor from the size. For example,
								// 5,000,000 bytes is at least 1,048,576, so it is formatted with
								// 1048576; 5,000 bytes uses 1024; and 500 bytes uses 1. Values 1,
								// 2 and 3 force the divisors 1, 1024 and 1048576, and any other
								// value leaves the column text unchanged.
								if (AppSettings.ActiveOptions.SizeUnit == 0)
								{
									if (size >= 1048576L)
									{
										leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1048576L, StringTable.Get(-2119111830));
									}
									else if (size >= 1024L)
									{
										leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1024L, StringTable.Get(-2119110979));
									}
									else
									{
										leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1L, StringTable.Get(-2119110988));
									}
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 1)
								{
									leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1L, StringTable.Get(-2119110988));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 2)
								{
									leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1024L, StringTable.Get(-2119110979));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 3)
								{
									leftList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1048576L, StringTable.Get(-2119111830));
								}
							}
						}
					}
					// The mark is toggled even when the size step was skipped, for example on
					// archive or remote panes.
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
				// Shift with Up or Down marks as the cursor moves. The second argument is false
				// here, while Space and Insert pass true.
				case Keys.Up:
				case Keys.Down:
					if (e.Shift)
					{
						this.ToggleFocusedMark(true, false);
					}
					break;
				// Shift+Right moves focus to the command-line box, and Alt+Right goes forward in
				// navigation history.
				case Keys.Right:
					if (e.Shift)
					{
						this.commandLineBox.Focus();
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
					// Ctrl+J appends the focused name, plus any rejoined second column, to the
					// command text without inserting a separator.
					if (e.Control && leftList.FocusedItem.Text.Length > 0)
					{
						this.commandLineBox.Text += leftList.FocusedItem.Text;
						if (leftList.FocusedItem.SubItems.Count > 1 && leftList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							this.commandLineBox.Text += StringTable.Get(-2119122181) + leftList.FocusedItem.SubItems[1].Text;
						}
					}
					break;
				case Keys.P:
					if (e.Control)
					{
						// Ctrl+P appends the pane's current path to whatever is already typed.
						this.commandLineBox.Text += leftPane.CurrentPath;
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
					// The Apps key opens the context menu at a point derived from the pane, rather
					// than at the mouse position.
					Point point = this.GetPopupLocation(leftPane, this);
					this.ShowContextMenu(point);
					break;
				case Keys.F1:
					// altKeyNavigating is set before the drive box drops down, so
					// OnLeftDriveChanged does not navigate while the user browses the list. Plain
					// F1 opens help, and F1 with Ctrl or Shift does nothing.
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
					// Alt+F2 opens the right drive box even from the left list, so each function
					// key always targets the same side.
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
					// Keypad operators have no named case and are matched through KeyValue.
					// Ctrl+Add marks all items and sets Handled, while Add alone marks by pattern;
					// Subtract mirrors this for unmarking. Multiply inverts the marks and Divide
					// unmarks all.
					if (e.KeyValue == (int)Keys.Add)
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
					else if (e.KeyValue == (int)Keys.Subtract)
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
					else if (e.KeyValue == (int)Keys.Multiply)
					{
						this.OnInvertMarksClick(sender, new EventArgs());
					}
					else if (e.KeyValue == (int)Keys.Divide)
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

	/// <summary>
	/// Mirror of OnLeftListKeyDown for the right list. It passes false where the left handler
	/// passes true and records rightShiftDown and rightControlDown. Alt+F1 and Alt+F2 still open
	/// the left and right drive boxes respectively.
	/// </summary>
	private void OnRightListKeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			FilePane leftPane = this.GetActiveTab(true);
			FilePane rightPane = this.GetActiveTab(false);
			ListView leftList = leftPane?.FileList;
			ListView rightList = rightPane?.FileList;
			this.rightShiftDown = e.Shift;
			this.rightControlDown = e.Control;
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
						if (!this.commandLineBox.Focused)
						{
							this.ActivateSelectedItem(false);
						}
					}
					break;
				case Keys.Return:
					if (this.commandLineBox.Text.Length > 0)
					{
						this.ExecuteCommandLine();
					}
					else
					{
						this.ActivateSelectedItem(false);
					}
					break;
				case Keys.Space:
					if (rightPane.IsReady && rightPane.Kind != FilePane.PaneKind.Archive && rightPane.Kind != FilePane.PaneKind.Remote && rightList.FocusedItem.Text != StringTable.Get(-2119114443))
					{
						string folder = Path.Combine(rightPane.CurrentPath, rightList.FocusedItem.Text);
						if (rightList.FocusedItem.SubItems.Count > 1 && rightList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							folder = folder + StringTable.Get(-2119122181) + rightList.FocusedItem.SubItems[1].Text;
						}
						folder = FileUtils.AddTrailingSlash(folder);
						if (Directory.Exists(folder))
						{
							long size = 0L;
							try
							{
								FileUtils.GetDirectorySize(folder, ref size);
							}
							catch
							{
							}
							// Only a positive total rewrites column 2, so a folder that sums to
							// zero keeps its previous column text.
							if (size > 0L)
							{
								if (AppSettings.ActiveOptions.SizeUnit == 0)
								{
									if (size >= 1048576L)
									{
										rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1048576L, StringTable.Get(-2119111830));
									}
									else if (size >= 1024L)
									{
										rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1024L, StringTable.Get(-2119110979));
									}
									else
									{
										rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1L, StringTable.Get(-2119110988));
									}
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 1)
								{
									rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1L, StringTable.Get(-2119110988));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 2)
								{
									rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1024L, StringTable.Get(-2119110979));
								}
								else if (AppSettings.ActiveOptions.SizeUnit == 3)
								{
									rightList.FocusedItem.SubItems[2].Text = FileUtils.FormatSize(size, 1048576L, StringTable.Get(-2119111830));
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
						this.commandLineBox.Focus();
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
						this.commandLineBox.Text += rightList.FocusedItem.Text;
						if (rightList.FocusedItem.SubItems.Count > 1 && rightList.FocusedItem.SubItems[1].Text.Length > 0)
						{
							this.commandLineBox.Text += StringTable.Get(-2119122181) + rightList.FocusedItem.SubItems[1].Text;
						}
					}
					break;
				case Keys.P:
					if (e.Control)
					{
						this.commandLineBox.Text += rightPane.CurrentPath;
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
					if (e.KeyValue == (int)Keys.Add)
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
					else if (e.KeyValue == (int)Keys.Subtract)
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
					else if (e.KeyValue == (int)Keys.Multiply)
					{
						this.OnInvertMarksClick(sender, new EventArgs());
					}
					else if (e.KeyValue == (int)Keys.Divide)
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

	/// <summary>
	/// Lets the user pick an entry in ItemListDialog and opens it as a remote connection in the
	/// active pane. The pane is switched to Remote, its change and close handlers are rewired, and
	/// an FtpConnection is built from the entry's fields. The connection is kept in openFolders
	/// only if its first listing loads; otherwise it is dropped.
	/// </summary>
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
			// A cancelled dialog leaves entry null, so nothing in the pane is changed.
			if (entry != null)
			{
				pane.ToolEnabled = entry.IsEnabled;
				pane.Kind = FilePane.PaneKind.Remote;
				pane.ResetSource(new FilePane.PaneChangedHandler(this.OnPaneChanged));
				pane.SetCloseHandler(new FilePane.CloseHandler(this.DropConnection));
				FtpConnection folder = new FtpConnection(entry.Description, entry.ExecutablePath, entry.Arguments, entry.IsDefault, entry.IsHidden);
				// The WebProxy is built from Category with the second constructor argument true,
				// which bypasses the proxy for local addresses. Credentials are attached only when
				// Lookup returns a non-empty user name or password.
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
					string remotePath = FileUtils.AddSlash(entry.Checksum);
					// The connection is added to openFolders, and so becomes reachable from the
					// drive box, only after the remote directory loads successfully.
					if (this.LoadRemoteDirectory(this.leftPaneActive, remotePath))
					{
						this.openFolders.Add(folder);
						pane.HideBusyPanel();
						pane.RemotePath = remotePath;
						pane.Connection.ChangeDirectory(pane.RemotePath);
						this.ReloadDriveList();
						// The drive-box key is a string-table prefix plus the connection's index
						// in openFolders. For example, the third connection gives index 2 and the
						// key prefix+"2". driveListReady is false while SelectedIndex changes, so
						// SelectDrive does not reopen the connection.
						int folderIndex = this.openFolders.IndexOf(folder);
						string driveKey = StringTable.Get(-2119153793) + Convert.ToString(folderIndex);
						this.driveListReady = false;
						if (this.leftPaneActive)
						{
							this.leftDriveBox.SelectedIndex = this.leftDriveBox.FindString(driveKey);
						}
						else
						{
							this.rightDriveBox.SelectedIndex = this.rightDriveBox.FindString(driveKey);
						}
						this.ShowTabLocation(this.leftPaneActive, ref pane);
						// The opposite pane is reloaded after ReloadDriveList has rebuilt the
						// drive boxes.
						this.ReloadPane(!this.leftPaneActive);
						this.driveListReady = true;
					}
					else
					{
						// On a failed load the connection is released through DropConnection and
						// the busy panel is hidden.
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

	/// <summary>
	/// Shows NetworkInfoForm without blocking, centred over this form. Any exception while creating
	/// or showing it is silently ignored.
	/// </summary>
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

	/// <summary>
	/// Walks the command history backwards, starting from the newest entry when historyIndex is -1.
	/// With three items it shows item 2, then 1, then 0; the index then returns to -1, so the next
	/// press wraps around to item 2.
	/// </summary>
	private void RecallPreviousCommand()
	{
		if (this.commandLineBox.Items.Count > 0)
		{
			if (this.historyIndex == -1 && this.commandLineBox.Items.Count > 0)
			{
				this.historyIndex = this.commandLineBox.Items.Count - 1;
			}
			if (this.historyIndex >= 0 && this.historyIndex < this.commandLineBox.Items.Count)
			{
				this.commandLineBox.Text = (string)this.commandLineBox.Items[this.historyIndex];
				this.commandLineBox.Focus();
				this.historyIndex--;
			}
		}
	}

	/// <summary>
	/// Pastes a clipboard file drop list into a local or network pane as copy or move, depending on
	/// copyMode. If no file comes from the current folder, all sources are joined and sent to one
	/// background FileOperation. Otherwise each file is copied separately to a name that does not
	/// collide.
	/// </summary>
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
				string sources = string.Empty;
				bool fromOtherFolder = true;
				foreach (string file in fileDropList)
				{
					// The folder comparison ignores case. The first file found in the current
					// folder breaks the loop and discards the joined list, so every file,
					// including those from other folders, then goes through the per-file path.
					if (FileUtils.TrimTrailingSlash(pane.CurrentPath).ToLower() == Path.GetDirectoryName(file).ToLower())
					{
						fromOtherFolder = false;
						break;
					}
					sources += FileUtils.TrimTrailingSlash(file);
					sources += StringTable.Get(-2119153889);
				}
				if (fromOtherFolder)
				{
					if (sources.Length > 0)
					{
						// Another separator is appended after the last entry before the list is
						// passed through TrimTrailingSlash.
						sources += StringTable.Get(-2119153889);
						FileOperation operation = new FileOperation();
						operation.Caption = McMsg.LBL_APP;
						operation.Mode = AppOptions.OverwriteMode.Copy;
						// copyMode is false after Ctrl+X, which turns the paste into a move.
						if (!this.copyMode)
						{
							operation.Mode = AppOptions.OverwriteMode.Move;
						}
						operation.Target = FileUtils.TrimTrailingSlash(pane.CurrentPath);
						operation.Sources = FileUtils.TrimTrailingSlash(sources);
						operation.SetCallback(new FileOperation.FileOperationCallback(this.OnTaskFinished));
						// The operation runs on its own thread, so the paste returns at once and
						// OnTaskFinished is called back when the work ends.
						ThreadStart start = new ThreadStart(operation.Run);
						Thread thread = new Thread(start);
						thread.Start();
					}
				}
				else
				{
					foreach (string file in fileDropList)
					{
						string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(file);
						string extension = Path.GetExtension(file);
						string folder = FileUtils.AddTrailingSlash(pane.CurrentPath);
						string target = folder + fileNameWithoutExtension + extension;
						// A colliding name first gets a separator and the duplicate label before
						// the extension. If that also exists, a number starting at 2 is placed
						// between two string-table delimiters. For "report.txt" the candidates are
						// report<sep><label>.txt, then report<sep><label><open>2<close>.txt, then
						// 3, and so on.
						if (File.Exists(target))
						{
							target = string.Concat(new string[]
							{
								folder,
								fileNameWithoutExtension,
								StringTable.Get(-2119113263),
								McMsg.LBL_FILEDUPLICATE,
								extension
							});
						}
						int copyNumber = 2;
						while (File.Exists(target))
						{
							target = string.Concat(new string[]
							{
								folder,
								fileNameWithoutExtension,
								StringTable.Get(-2119113263),
								McMsg.LBL_FILEDUPLICATE,
								StringTable.Get(-2119154325),
								copyNumber.ToString(),
								StringTable.Get(-2119154333),
								extension
							});
							copyNumber++;
							// The counter bound ends the search if it nears int.MaxValue or wraps
							// negative. The last name tried is then used as the target.
							if (copyNumber <= 2147483646 && copyNumber >= 0)
							{
								continue;
							}
							break;
						}
						FileOperation operation = new FileOperation();
						operation.Caption = McMsg.LBL_APP;
						operation.Mode = AppOptions.OverwriteMode.Copy;
						if (!this.copyMode)
						{
							operation.Mode = AppOptions.OverwriteMode.Move;
						}
						operation.Target = FileUtils.TrimTrailingSlash(target);
						operation.Sources = FileUtils.TrimTrailingSlash(file);
						operation.SetCallback(new FileOperation.FileOperationCallback(this.OnTaskFinished));
						ThreadStart start = new ThreadStart(operation.Run);
						Thread thread = new Thread(start);
						thread.Start();
					}
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Puts the selected paths on the clipboard and records in copyMode whether this was a copy or
	/// a cut, for the next paste. A copy sets a plain file drop list. A cut builds a DataObject
	/// holding the drop list plus a four-byte stream under a string-table format name, clears the
	/// clipboard, and sets the object with copy true so it stays after the application exits. Any
	/// exception is ignored.
	/// </summary>
	private void PlaceOnClipboard(bool left, bool copy)
	{
		try
		{
			// copyMode is updated before the pane check, so it changes even when nothing is placed
			// on the clipboard.
			this.copyMode = copy;
			FilePane pane = this.GetActiveTab(left);
			if (pane == null)
			{
				return;
			}
			List<string> list = this.CollectSelectedPaths(left, false, true, true);
			StringCollection stringCollection = new StringCollection();
			foreach (string path in list)
			{
				stringCollection.Add(path);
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

	/// <summary>
	/// Runs the text in the command box and clears the box first. New non-blank lines that are not
	/// already in the history are added, and historyIndex is reset to the newest entry. A command
	/// matching the string-table change-directory name navigates the active pane. Any other command
	/// is tried internally first and then started externally, with lastPath passed along. Focus
	/// returns to the pane afterwards.
	/// </summary>
	private void ExecuteCommandLine()
	{
		try
		{
			FilePane pane = this.GetActiveTab(this.leftPaneActive);
			if (pane == null)
			{
				return;
			}
			string commandLine = this.commandLineBox.Text;
			this.commandLineBox.Text = string.Empty;
			if (commandLine.Length > 0)
			{
				string command;
				string arguments;
				FileUtils.ParseCommand(commandLine, out command, out arguments);
				string commandName = command.ToLower();
				string path = arguments;
				if (commandLine.Trim().Length > 0 && !this.commandLineBox.Items.Contains(commandLine))
				{
					this.commandLineBox.Items.Add(commandLine);
					if (this.commandLineBox.Items.Count > 0)
					{
						this.historyIndex = this.commandLineBox.Items.Count - 1;
					}
				}
				if (commandName == StringTable.Get(-2119154368))
				{
					// A path without the string-table prefix is resolved locally: the parent
					// marker becomes the parent path, and any other path is combined with the
					// current folder and must exist. A prefixed path only checks whether
					// GetFullPath accepts it. If GetFullPath throws, the path is treated as a
					// share location and handed to ShowShares.
					if (!path.StartsWith(StringTable.Get(-2119153681)))
					{
						if (path == StringTable.Get(-2119114443))
						{
							path = FileUtils.GetParentPath(pane.CurrentPath);
						}
						else
						{
							// Path.Combine returns the second argument alone when it is rooted, so
							// an absolute argument replaces the current folder instead of being
							// appended to it.
							path = Path.GetFullPath(Path.Combine(pane.CurrentPath, path));
							if (!Path.IsPathRooted(path))
							{
								return;
							}
							if (!Directory.Exists(path))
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
							Path.GetFullPath(path);
							// The drive box is moved to the string-table picker entry while
							// driveListReady is false, so SelectDrive does not open the picker.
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
							this.ShowShares(this.leftPaneActive, FileUtils.AddTrailingSlash(path));
							return;
						}
					}
					// Navigation happens only when the resolved path differs from the current one,
					// ignoring case.
					if (pane != null && path != null && path.Length > 0 && path.ToLower() != pane.CurrentPath.ToLower())
					{
						pane.CurrentPath = FileUtils.AddTrailingSlash(path);
						this.RegisterRootPath(pane.CurrentPath);
						// If FillFileList fails and the pane can step back to its previous path,
						// the pane is reloaded there.
						if (!FileUtils.FillFileList(pane.CurrentPath, pane.FileList, this.leftPaneActive, ref this.smallIcons, ref this.largeIcons, pane.ShowHidden, pane.SortColumn, pane.SortDescending) && pane.RestorePreviousPath())
						{
							this.ReloadPane(this.leftPaneActive);
						}
						this.ShowTabLocation(this.leftPaneActive, ref pane);
						// The first row is focused, selected and scrolled into view, so keyboard
						// navigation can start from the top.
						if (pane.FileList.Items.Count > 0)
						{
							pane.FileList.Items[0].Focused = true;
							pane.FileList.Items[0].Selected = true;
							pane.FileList.Items[0].EnsureVisible();
						}
					}
				}
				else if (!FileUtils.TryRunInternal(command, arguments, this.lastPath))
				{
					FileUtils.RunExternal(command, arguments, this.lastPath);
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

	/// <summary>
	/// Runs a command given in code through the same path as typed input, so it is also recorded in
	/// the history and the box ends up empty.
	/// </summary>
	private void ExecuteCommand(string command)
	{
		this.commandLineBox.Text = command;
		this.ExecuteCommandLine();
	}

	/// <summary>
	/// Handles keys in the command box. Enter runs the command, Ctrl+E recalls history, and Escape
	/// clears the text and returns focus to the active pane.
	/// </summary>
	private void OnCommandLineKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.ExecuteCommandLine();
			return;
		}
		if (e.KeyCode == Keys.E && e.Control)
		{
			this.RecallPreviousCommand();
			return;
		}
		if (e.KeyCode == Keys.Escape)
		{
			this.commandLineBox.Text = string.Empty;
			FilePane pane = this.GetActiveTab(this.leftPaneActive);
			if (pane != null)
			{
				pane.Focus();
			}
		}
	}

	/// <summary>
	/// Builds the location label for the left pane. Local and network panes show the current path.
	/// A remote pane shows the formatted connection address plus the remote path, or the current
	/// path when there is no connection. An archive pane shows the archive file name and, if set,
	/// the inner folder between string-table delimiters.
	/// </summary>
	private void OnLeftLocationChanged(object sender, EventArgs e)
	{
		FilePane pane = this.GetActiveTab(true);
		if (pane != null)
		{
			string location = string.Empty;
			if (pane.Kind == FilePane.PaneKind.Local)
			{
				location = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Network)
			{
				location = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Remote)
			{
				if (pane.Connection != null)
				{
					location = FileUtils.FormatAddress(pane.Connection.GetAddress()) + pane.RemotePath;
				}
				else
				{
					location = pane.CurrentPath;
				}
			}
			else if (pane.Kind == FilePane.PaneKind.Archive)
			{
				location = pane.CurrentPath + Path.GetFileName(FileUtils.TrimTrailingSlash(pane.ArchiveFile));
				if (pane.ArchiveFolder.Length > 0)
				{
					location = location + StringTable.Get(-2119153885) + pane.ArchiveFolder + StringTable.Get(-2119153863);
				}
			}
			this.PathLabel.Text = location + StringTable.Get(-2119153871);
			// lastPath is always the pane's current path, even for remote or archive panes, and
			// ExecuteCommandLine passes it on to the commands it runs.
			this.lastPath = pane.CurrentPath;
		}
	}

	/// <summary>
	/// Mirror of OnLeftLocationChanged for the right pane. Both handlers write to the same
	/// PathLabel, so the label shows whichever pane last raised the event.
	/// </summary>
	private void OnRightLocationChanged(object sender, EventArgs e)
	{
		FilePane pane = this.GetActiveTab(false);
		if (pane != null)
		{
			string location = string.Empty;
			if (pane.Kind == FilePane.PaneKind.Local)
			{
				location = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Network)
			{
				location = pane.CurrentPath;
			}
			else if (pane.Kind == FilePane.PaneKind.Remote)
			{
				if (pane.Connection != null)
				{
					location = FileUtils.FormatAddress(pane.Connection.GetAddress()) + pane.RemotePath;
				}
				else
				{
					location = pane.CurrentPath;
				}
			}
			else if (pane.Kind == FilePane.PaneKind.Archive)
			{
				location = pane.CurrentPath + Path.GetFileName(FileUtils.TrimTrailingSlash(pane.ArchiveFile));
				if (pane.ArchiveFolder.Length > 0)
				{
					location = location + StringTable.Get(-2119153885) + pane.ArchiveFolder + StringTable.Get(-2119153863);
				}
			}
			this.PathLabel.Text = location + StringTable.Get(-2119153871);
			this.lastPath = pane.CurrentPath;
		}
	}

	/// <summary>
	/// Responds to a drive-box selection and does nothing while the list is loading or
	/// driveListReady is false. The picker entry opens the picker. Entries starting with either of
	/// two string-table prefixes (IndexOf == 0) reopen a stored connection, and anything else
	/// navigates to the drive.
	/// </summary>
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
		// While altKeyNavigating is set, selection changes made as the user browses the dropped
		// list do not navigate.
		if (!this.altKeyNavigating)
		{
			this.SelectDrive(true);
		}
	}

	/// <summary>
	/// Reattaches a connection already held in openFolders to the left pane. Both prefixes are
	/// stripped from the drive text and the rest is parsed as an index; for example, prefix+"2"
	/// selects openFolders[2]. The pane is reset to Remote and its remote path is reloaded.
	/// </summary>
	private void OpenLeftConnection()
	{
		if (!this.driveListReady)
		{
			return;
		}
		string folderNumber = this.GetSelectedDrive(ref this.leftDriveBox).Replace(StringTable.Get(-2119118560), string.Empty).Replace(StringTable.Get(-2119153793), string.Empty);
		int index = Convert.ToInt32(folderNumber);
		FilePane pane = this.GetActiveTab(true);
		FtpConnection folder = this.openFolders[index];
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
			int folderIndex = this.openFolders.IndexOf(folder);
			string driveKey = StringTable.Get(-2119153793) + Convert.ToString(folderIndex);
			this.driveListReady = false;
			// The matching entry is reselected with driveListReady false, so the SelectedIndex
			// change does not re-enter SelectDrive.
			this.leftDriveBox.SelectedIndex = this.leftDriveBox.FindString(driveKey);
			this.driveListReady = true;
			return;
		}
		// If the listing fails, the connection is dropped and the busy panel is hidden.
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

	/// <summary>
	/// Mirror of OpenLeftConnection for the right pane and the right drive box.
	/// </summary>
	private void OpenRightConnection()
	{
		if (!this.driveListReady)
		{
			return;
		}
		string folderNumber = this.GetSelectedDrive(ref this.rightDriveBox).Replace(StringTable.Get(-2119118560), string.Empty).Replace(StringTable.Get(-2119153793), string.Empty);
		int index = Convert.ToInt32(folderNumber);
		FilePane pane = this.GetActiveTab(false);
		FtpConnection folder = this.openFolders[index];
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
			int folderIndex = this.openFolders.IndexOf(folder);
			string driveKey = StringTable.Get(-2119153793) + Convert.ToString(folderIndex);
			this.driveListReady = false;
			this.rightDriveBox.SelectedIndex = this.rightDriveBox.FindString(driveKey);
			this.driveListReady = true;
			return;
		}
		this.DropConnection(ref folder);
		pane.BusyPanel.Visible = false;
	}

	/// <summary>
	/// Opens the focused item of the left pane through ActivateSelectedItem(true). Any exception is
	/// shown in ExMsgBox.
	/// </summary>
	private void OnLeftItemCommand(object sender, EventArgs e)
	{
		try
		{
			FilePane pane = this.GetActiveTab(true);
			ListViewItem focusedItem = pane?.FileList.FocusedItem;
			string path = pane?.CurrentPath;
			if (pane == null)
			{
				return;
			}
			if (focusedItem.Text != StringTable.Get(-2119114443))
			{
				path += focusedItem.Text;
				if (focusedItem.SubItems.Count > 1 && focusedItem.SubItems[1].Text.Length > 0)
				{
					path = path + StringTable.Get(-2119122181) + focusedItem.SubItems[1].Text;
				}
			}
			else
			{
				path = FileUtils.GetParentPath(path);
				path = FileUtils.TrimTrailingSlash(path);
			}
			this.ActivateSelectedItem(true);
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
		}
	}
}
