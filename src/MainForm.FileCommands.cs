/*
 * Carries out the main window's file commands on the two file panes: checking the CMS signature of
 * the focused file, opening the search window and the viewer, and running copy, move, delete,
 * new-folder, mark-all, pack, unpack and change-folder. Most commands get the active pane with
 * GetActiveTab(leftPaneActive) and the opposite pane with GetActiveTab(!leftPaneActive). They
 * branch on the panes' PaneKind, fill an OperationForm with source and target paths plus item
 * names, and show it. The item list comes from marked entries first; only when none were queued do
 * the ListView's selected items count. OnTaskFinished and OnTaskFinishedSilently are the
 * completion callbacks and reload both panes. Most handlers catch exceptions and show them through
 * kControls.ExMsgBox.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ImageKind = FileUtils.ImageKind;
using PaneKind = FilePane.PaneKind;
sealed public partial class MainForm : System.Windows.Forms.Form {
	/// <summary>
	/// Decodes a CMS/PKCS#7 signature blob and verifies it. It returns the first signer's
	/// certificate through signer and, for an attached signature, the signed bytes through
	/// embedded. In detached mode the caller supplies the signed bytes in content, and SignedCms
	/// checks the signature against them. Otherwise the content is taken from inside the blob.
	/// Failure is reported by throwing, either with an McMsg text or with the exception from the
	/// crypto calls, rather than by returning false.
	/// </summary>
	public bool VerifyCmsSignature (byte[] content, byte[] signature, bool detached, ref byte[] embedded, ref X509Certificate2 signer) {
		// Both ref outputs are cleared first, so a caller that catches an exception never sees
		// values left over from an earlier call.
		embedded = null;
		signer = null;
		try {
			ContentInfo info = null;
			// Content is only needed for a detached signature; in attached mode it is ignored and
			// may be null.
			if (detached) {
				if (content == null) {
					throw new Exception ( kControls.McMsg.MSG_EMPTYBUF );
				}
				info = new ContentInfo (content);
			}
			// A null signature is rejected before SignedCms is built, so Decode never receives
			// null.
			if (signature == null) {
				throw new Exception ( kControls.McMsg.MSG_EMPTYBUFS );
			}
			SignedCms cms = null;
			if (detached) {
				// The detached constructor binds the external content, so the later check hashes
				// those bytes instead of content carried inside the blob.
				cms = new SignedCms (info, detached);
			}
			else {
				cms = new SignedCms ();
			}
			// Decode parses the blob and throws a CryptographicException on malformed input; that
			// exception reaches the caller unchanged in type.
			cms.Decode (signature);
			// Passing false checks each signature and also validates the signer certificates, not
			// only the signature bytes; any failure throws.
			cms.CheckSignature (false);
			// Both a null and an empty signer collection end in the same MSG_SIGNINFO exception,
			// so at least one signer is guaranteed below.
			if (cms.SignerInfos == null) {
				throw new Exception ( kControls.McMsg.MSG_SIGNINFO );
			}
			if (cms.SignerInfos.Count == 0) {
				throw new Exception ( kControls.McMsg.MSG_SIGNINFO );
			}
			// Only the first signer is reported, even when the message carries several.
			signer = cms.SignerInfos[0].Certificate;
			if (!detached) {
				// The attached content is read from the decoded message's ContentInfo; in detached
				// mode embedded stays null.
				embedded = cms.ContentInfo.Content;
			}
			return true;
		} catch(Exception ex) {
			throw ex ;
		}
	}
	/// <summary>
	/// Verifies the focused file of the active pane as an attached CMS message and reports the
	/// result in a message box. Archive and remote panes are skipped because their entries are not
	/// local files that File.ReadAllBytes can open.
	/// </summary>
	void VerifySelectedSignature () {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			if (pane == null || !pane.IsReady) return ;
			if (pane.Kind != PaneKind.Archive && pane.Kind != PaneKind.Remote) {
				string name = pane.FileList.FocusedItem.Text;
				// The on-disk name is rebuilt from the first column plus, when the second column
				// has text, the string-table entry -2119122181 and that text. Panes appear to
				// split names across two columns.
				if (name.Length > 0 && pane.FileList.FocusedItem.SubItems.Count > 1 && pane.FileList.FocusedItem.SubItems[1].Text.Length > 0) {
					name = name + StringTable.Get ( -2119122181 ) + pane.FileList.FocusedItem.SubItems[1].Text ;
				}
				// An entry whose rebuilt name equals string-table entry -2119114443 is never
				// treated as a file.
				if (name != StringTable.Get ( -2119114443 ) ) {
					string path = Path.Combine ( pane.CurrentPath , name );
					// File.Exists is false for folders, so a focused folder does nothing and
					// raises no message.
					if (File.Exists ( FileUtils.TrimTrailingSlash ( path ) )) {
						byte[] data = File.ReadAllBytes ( path );
						byte[] content = null;
						X509Certificate2 signer = null;
						// Null content with detached false means the whole file must be a signed
						// message that carries its own data. The extracted content and signer
						// certificate are not used further here.
						bool valid = VerifyCmsSignature ( null , data , false , ref content , ref signer );
						if (valid) {
							System.Windows.Forms.MessageBox.Show ( kControls.McMsg.LBL_SIGNOK );
						}
						else {
							System.Windows.Forms.MessageBox.Show ( kControls.McMsg.LBL_SIGNNOOK );
						}
					}
				}
			}
		} catch(Exception ex) {
			// Any failure, such as a bad signature from CheckSignature, a read error or no focused
			// item, ends up here as an error box.
			kControls.ExMsgBox.Show ( ex );
		}
	}
	void OnVerifySignatureClick (object sender , System.EventArgs e) {
		VerifySelectedSignature ( );
	}
	/// <summary>
	/// leftPaneActive is the shared flag that nearly every command reads to choose its source pane;
	/// the opposite pane becomes the target.
	/// </summary>
	void OnLeftPaneActivated (object sender , System.EventArgs e) {
		leftPaneActive = true ;
	}
	void OnRightPaneActivated (object sender , System.EventArgs e) {
		leftPaneActive = false ;
	}
	/// <summary>
	/// The search starts in the active pane's current folder; nothing opens when there is no active
	/// tab.
	/// </summary>
	void OnSearchClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			if (pane != null) {
				OpenSearch ( leftPaneActive , pane.CurrentPath );
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	// Alt+F7: the file search in a folder; Locate goes to the found file in the active pane.
	void OpenSearch (bool left , string folder) {
		// The search window is shown modeless, so its two listeners fire later, while the main
		// window stays usable.
		SearchForm search = new SearchForm ( );
		search.SearchFolder = folder ;
		search.AddResultListener ( new SearchForm.ResultHandler (OnSearchResult) );
		search.AddItemsListener ( new SearchForm.ItemsHandler (OnSearchItems) );
		FileUtils.CenterForm ( this , search );
		search.Show ( );
	}
	/// <summary>
	/// Called back by the search window. A chosen result is located in the active pane, and a
	/// change report reloads both panes, because either pane may show an affected folder.
	/// </summary>
	void OnSearchResult (bool selected , string file , bool changed) {
		if (selected) {
			LocateFile ( file );
		}
		if (changed) {
			ReloadPane ( true ); ReloadPane ( false );
		}
	}
	// the search's Edit button: the found files in the editor
	void OnSearchItems (ListBox.ObjectCollection items) {
		// Only list entries that still exist as files are passed on; folders and entries deleted
		// since the search are dropped. Each item is cast to string, so the list must hold
		// strings.
		List<string> files = new List<string> ( );
		foreach (object item in items) {
			if (File.Exists ( (string) item )) {
				files.Add ( (string) item );
			}
		}
		// The viewer opens only when at least one file survives the filter, with the first file's
		// folder as its base folder.
		if (files.Count > 0) {
			kViewers.kView viewer = new kViewers.kView ( );
			viewer.OnCloseMultiEdit += new kViewers.kView.CloseMultiEdit (OnViewerClosed);
			viewer.ViewList ( files , false , Path.GetDirectoryName ( files [0] ) );
		}
	}
	/// <summary>
	/// Completion callback given to OperationForm. It stores the loading flag, optionally plays the
	/// configured finish sound, and reloads both panes, since an operation can change the source
	/// and the target side.
	/// </summary>
	public void OnTaskFinished (bool loading) {
		isLoading = loading ;
		if (AppSettings.ActiveOptions.PlayFinishSound) {
			AppCore.PlaySound ( AppSettings.ActiveOptions.FinishSound );
		}
		ReloadPane ( true ); ReloadPane ( false );
	}
	/// <summary>
	/// Callback used by uploads, remote moves and remote deletes; its body performs the same steps
	/// as OnTaskFinished.
	/// </summary>
	public void OnTaskFinishedSilently (bool loading) {
		isLoading = loading ;
		if (AppSettings.ActiveOptions.PlayFinishSound) {
			AppCore.PlaySound ( AppSettings.ActiveOptions.FinishSound );
		}
		ReloadPane ( true ); ReloadPane ( false );
	}
	/// <summary>
	/// For an archive pane, extracts the marked file entries, or the selected ones when none are
	/// marked, into targetFolder through a modal OperationForm. It returns the paths the extracted
	/// files will have. The result is null when the pane is missing, not ready or not an archive,
	/// and empty when the dialog is cancelled.
	/// </summary>
	List<string> CollectViewItems (string targetFolder) {
		List<string> result = null;
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			ListView list = pane?.FileList;
			if (pane != null && pane.IsReady && pane.Kind == PaneKind.Archive) {
				result = new List<string> ( );
				// The OperationForm is created with the archive's own image kind, so it runs the
				// extraction that matches the archive type.
				OperationForm operation = new OperationForm ( pane.ArchiveImage );
				FileUtils.CenterForm ( this , operation );
				string source , name;
				string target = targetFolder ;
				operation.TargetPath = target ;
				operation.SourcePath = pane.ArchiveFile ;
				// The password is only forwarded when one is stored, so unprotected archives get
				// no password set.
				if (pane.ArchivePassword != null && pane.ArchivePassword.Length > 0) {
					operation.Password = pane.ArchivePassword ;
				}
				for (int index = 0 ; index < list.Items.Count ; index ++) {
					// Only marked entries with a file icon are taken, so folders inside the
					// archive are never extracted for viewing.
					if (FileUtils.IsMarked ( list.Items[index] ) && FileUtils.IsFileIcon ( list.Items[index].ImageIndex )) {
						// Source is the path inside the archive, ArchiveFolder with a slash added
						// and the entry name. Name is the bare file name that the extracted copy
						// gets under target.
						source = FileUtils.AddSlash ( pane.ArchiveFolder ) + list.Items[index].Text ;
						name = list.Items[index].Text ;
						if (list.Items[index].SubItems.Count > 1 && list.Items[index].SubItems[1].Text.Length > 0) {
							source = source + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
							name = name + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
						}
						operation.AddItem ( source );
						// Each queued source has one predicted path in result, in the same order.
						// For example, three marked files give three AddItem calls and three
						// entries under target.
						result.Add ( FileUtils.AddTrailingSlash ( target ) + name );
					}
				}
				// The selection is used only when no marked file was queued, so marks always take
				// priority over the selection.
				if (operation.ItemCount ( ) == 0) {
					foreach (ListViewItem item in list.SelectedItems) {
						source = FileUtils.AddSlash ( pane.ArchiveFolder ) + item.Text ;
						name = item.Text ;
						if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0) {
							source = source + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
							name = name + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
						}
						if (source != StringTable.Get ( -2119114443 ) && FileUtils.IsFileIcon ( item.ImageIndex )) {
							operation.AddItem ( source );
							result.Add ( FileUtils.AddTrailingSlash ( target ) + name );
						}
					}
				}
				// The modal dialog runs only when something was queued. Any result other than OK
				// clears the list, so the caller opens nothing for a cancelled extraction.
				if (operation.ItemCount ( ) > 0 && result.Count > 0 && operation.ShowDialog ( ) != DialogResult.OK) {
					result.Clear ( );
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
		return result ;
	}
	/// <summary>
	/// Viewer close handler: reloads only the active pane, where viewed or edited files were
	/// listed.
	/// </summary>
	void OnViewerClosed () {
		ReloadPane ( leftPaneActive );
	}
	// the viewer's File > Download a file...: the download-from-URL dialog
	void DownloadFromViewer () {
		ShowDownloadDialog ( this , new System.EventArgs ( ) );
	}
	// the viewer's File > Show in panel: the file's folder in the active pane (an archive or FTP pane turns local), the file focused
	void LocateFromViewer (string path) {
		// Only a non-local pane is switched to Local and reset; a local pane keeps its tab state,
		// and LocateFile simply navigates it.
		FilePane pane = GetActiveTab ( leftPaneActive );
		if (pane != null && pane.Kind != PaneKind.Local) {
			pane.Kind = PaneKind.Local ;
			pane.Reset ( );
		}
		LocateFile ( path );
	}
	/// <summary>
	/// Opens the viewer for the active pane's selection. Archive entries are first extracted to the
	/// temp folder, local and network entries are opened in place, and remote panes open nothing.
	/// Marks are cleared after a viewer opens.
	/// </summary>
	void OnViewClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			if (pane != null && pane.IsReady) {
				List<string> files = null;
				if (pane.Kind == PaneKind.Archive) {
					// Path.GetTempPath is the user's temp folder, so extracted copies live there
					// and not beside the archive.
					string tempFolder = Path.GetTempPath ( );
					files = CollectViewItems ( tempFolder );
					if (files.Count > 0) {
						kViewers.kView viewer = new kViewers.kView ( );
						viewer.OnCloseMultiEdit += new kViewers.kView.CloseMultiEdit (OnViewerClosed);
						viewer.OnDownloadThis += new kViewers.kView.DownloadThis (DownloadFromViewer);
						viewer.OnTranslateThis += new kViewers.kView.TranslateThis (LocateFromViewer);
						// The archive case passes the temp folder as base and an extra true flag,
						// which the local case does not pass.
						viewer.ViewList ( files , AppSettings.ViewerOptions , tempFolder , true );
						// Unmarking after opening keeps the same marks from feeding the next
						// command by accident.
						OnUnmarkAllClick ( sender , new System.EventArgs ( ) );
					}
				}
				else {
					if (pane.Kind != PaneKind.Remote) {
						files = GetSelectedPaths ( true );
						if (files.Count > 0) {
							kViewers.kView viewer = new kViewers.kView ( );
							viewer.OnCloseMultiEdit += new kViewers.kView.CloseMultiEdit (OnViewerClosed);
							viewer.OnDownloadThis += new kViewers.kView.DownloadThis (DownloadFromViewer);
							viewer.OnTranslateThis += new kViewers.kView.TranslateThis (LocateFromViewer);
							viewer.ViewList ( files , AppSettings.ViewerOptions , pane.CurrentPath );
							OnUnmarkAllClick ( sender , new System.EventArgs ( ) );
						}
					}
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	/// <summary>
	/// Sends the active pane's marked or selected entries to the opposite, remote pane as an upload
	/// or a remote move. It prompts for the target folder, then starts a modeless OperationForm
	/// that uses the other pane's connection. The silent completion callback reloads both panes.
	/// </summary>
	void StartTransfer (ImageKind kind) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			FilePane other = GetActiveTab ( ! leftPaneActive );
			ListView list = pane?.FileList;
			if (pane == null || other == null) {
				return ;
			}
			if (pane.IsReady) {
				// The default target is the other pane's RemotePath, not CurrentPath, because the
				// other pane is the remote side.
				string target = other.RemotePath ;
				OptionPickerDialog dialog = new OptionPickerDialog ( );
				// Title and prompt are set only for Upload and RemoteMove; any other kind keeps
				// the dialog's default texts.
				if (kind == ImageKind.Upload) {
					dialog.Text = kControls.McMsg.LBL_UPLOADING ;
					dialog.PromptLabel.Text = kControls.McMsg.LBL_UPLOADTO + StringTable.Get ( -2119117868 );
				}
				else {
					if (kind == ImageKind.RemoteMove) {
						dialog.Text = kControls.McMsg.LBL_MOVEF ;
						dialog.PromptLabel.Text = kControls.McMsg.LBL_MOVETOF + StringTable.Get ( -2119117868 );
					}
				}
				// The combo offers both the source folder and the remote folder, preselecting the
				// remote one; the user may also type a different path.
				dialog.SelectionCombo.Items.Clear ( );
				dialog.SelectionCombo.Items.Add ( pane.CurrentPath );
				dialog.SelectionCombo.Items.Add ( target );
				dialog.SelectionCombo.Text = target ;
				// Cancelling returns before any OperationForm is created, so nothing is queued or
				// shown.
				if (dialog.ShowDialog ( ) == DialogResult.OK) {
					target = dialog.SelectionCombo.Text ;
				}
				else {
					return ;
				}
				OperationForm operation = new OperationForm ( kind );
				FileUtils.CenterForm ( this , operation );
				operation.TargetConnection = other.Connection ;
				operation.SetCallback ( new OperationForm.ItemCallback ( OnTaskFinishedSilently ) );
				operation.TargetPath = target ;
				operation.SourcePath = pane.CurrentPath ;
				string name ;
				// Items here are bare names relative to SourcePath, unlike download and remote
				// delete, which queue full remote paths.
				for (int index = 0 ; index < list.Items.Count ; index ++) {
					if (FileUtils.IsMarked ( list.Items[index] )) {
						name = list.Items[index].Text ;
						if (list.Items[index].SubItems.Count > 1 && list.Items[index].SubItems[1].Text.Length > 0) {
							name = name + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
						}
						operation.AddItem ( name );
					}
				}
				if (operation.ItemCount ( ) == 0) {
					foreach (ListViewItem item in list.SelectedItems) {
						name = item.Text ;
						if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0) {
							name = name + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
						}
						if (name != StringTable.Get ( -2119114443 )) {
							operation.AddItem ( name );
						}
					}
				}
				// With nothing queued, no window appears and the command silently does nothing.
				if (operation.ItemCount ( ) > 0) {
					operation.Show ( );
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	/// <summary>
	/// Copy command, chosen by pane kinds. An archive source is extracted to a chosen folder, and a
	/// remote source is downloaded to a local or network pane. A local or network source is copied
	/// to another local or network pane, or uploaded through StartTransfer when the other pane is
	/// remote. Other pairings, such as local to archive, do nothing.
	/// </summary>
	void OnCopyClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			FilePane other = GetActiveTab ( ! leftPaneActive );
			ListView list = pane?.FileList;
			if (pane == null || other == null) {
				return ;
			}
			if (pane.IsReady) {
				string target ;
				OptionPickerDialog dialog ;
				if (pane.Kind == PaneKind.Archive) {
					target = other.CurrentPath ;
					dialog = new OptionPickerDialog ( );
					dialog.Text = kControls.McMsg.LBL_COPYARCH ;
					dialog.PromptLabel.Text = kControls.McMsg.LBL_COPYTO + StringTable.Get ( -2119117868 );
					dialog.SelectionCombo.Text = target ;
					dialog.SelectionCombo.Items.Clear ( );
					dialog.SelectionCombo.Items.Add ( pane.CurrentPath );
					dialog.SelectionCombo.Items.Add ( target );
					if (dialog.ShowDialog ( ) == DialogResult.OK) {
						target = dialog.SelectionCombo.Text ;
					}
					else {
						return ;
					}
					OperationForm operation = new OperationForm ( pane.ArchiveImage );
					FileUtils.CenterForm ( this , operation );
					operation.SetCallback ( new OperationForm.ItemCallback ( OnTaskFinished ) );
					operation.TargetPath = target ;
					operation.SourcePath = pane.ArchiveFile ;
					// ArchiveFolder tells the operation which folder inside the archive the queued
					// sources come from.
					operation.ArchiveFolder = pane.ArchiveFolder ;
					if (pane.ArchivePassword != null && pane.ArchivePassword.Length > 0) {
						operation.Password = pane.ArchivePassword ;
					}
					string source ;
					for (int index = 0 ; index < list.Items.Count ; index ++) {
						if (FileUtils.IsMarked ( list.Items[index] )) {
							source = FileUtils.AddSlash ( pane.ArchiveFolder ) + list.Items[index].Text ;
							if (list.Items[index].SubItems.Count > 1 && list.Items[index].SubItems[1].Text.Length > 0) {
								source = source + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
							}
							operation.AddItem ( source );
						}
					}
					if (operation.ItemCount ( ) == 0) {
						foreach (ListViewItem item in list.SelectedItems) {
							source = FileUtils.AddSlash ( pane.ArchiveFolder ) + item.Text ;
							if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0) {
								source = source + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
							}
							if (source != StringTable.Get ( -2119114443 )) {
								operation.AddItem ( source );
							}
						}
					}
					if (operation.ItemCount ( ) > 0) {
						operation.Show ( );
					}
				}
				else {
					if (pane.Kind == PaneKind.Remote) {
						// Kind stays None when the other pane is an archive or also remote, so
						// those copies stop here without a prompt.
						ImageKind kind = ImageKind.None;
						if (other.Kind == PaneKind.Local || other.Kind == PaneKind.Network) {
							kind = ImageKind.Download;
						}
						if (kind != ImageKind.None) {
							string destination = string.Empty ;
							if (kind == ImageKind.Download) {
								destination = other.CurrentPath ;
							}
							OptionPickerDialog picker = new OptionPickerDialog ( );
							if (kind == ImageKind.Download) {
								picker.Text = kControls.McMsg.LBL_DOWNL ;
								picker.PromptLabel.Text = kControls.McMsg.LBL_DOWNLTO + StringTable.Get ( -2119117868 );
							}
							picker.SelectionCombo.Text = destination ;
							if (picker.ShowDialog ( ) == DialogResult.OK) {
								destination = picker.SelectionCombo.Text ;
							}
							else {
								return ;
							}
							OperationForm transfer = new OperationForm ( kind );
							if (kind == ImageKind.Download) {
								transfer.SourceConnection = pane.Connection ;
							}
							FileUtils.CenterForm ( this , transfer );
							transfer.SetCallback ( new OperationForm.ItemCallback ( OnTaskFinished ) );
							if (kind == ImageKind.Download) {
								// SourcePath must be set before the loops, because they build each
								// full remote name from transfer.SourcePath.
								transfer.TargetPath = destination ;
								transfer.SourcePath = pane.RemotePath ;
							}
							string remoteName ;
							for (int index = 0 ; index < list.Items.Count ; index ++) {
								if (FileUtils.IsMarked ( list.Items[index] )) {
									// Downloads queue full remote paths, RemotePath with a slash
									// added plus the name, not bare names.
									remoteName = FileUtils.AddSlash ( transfer.SourcePath ) + list.Items[index].Text ;
									if (list.Items[index].SubItems.Count > 1 && list.Items[index].SubItems[1].Text.Length > 0) {
										remoteName = remoteName + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
									}
									transfer.AddItem ( remoteName );
								}
							}
							if (transfer.ItemCount ( ) == 0) {
								foreach (ListViewItem item in list.SelectedItems) {
									remoteName = FileUtils.AddSlash ( transfer.SourcePath ) + item.Text ;
									if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0) {
										remoteName = remoteName + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
									}
									if (remoteName != StringTable.Get ( -2119114443 )) {
										transfer.AddItem ( remoteName );
									}
								}
							}
							if (transfer.ItemCount ( ) > 0) {
								transfer.Show ( );
							}
						}
					}
					else {
						if (pane.Kind == PaneKind.Local || pane.Kind == PaneKind.Network) {
							if (other.Kind == PaneKind.Local || other.Kind == PaneKind.Network) {
								// Local and network copies bypass OperationForm;
								// FileUtils.RunOperation gets both folders and the active list.
								FileUtils.RunOperation ( ImageKind.Copy , pane.CurrentPath , other.CurrentPath , ref list );
							}
							else {
								if (other.Kind == PaneKind.Remote) {
									StartTransfer ( ImageKind.Upload );
								}
							}
						}
					}
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	/// <summary>
	/// Move command. Archive and remote sources go through OnCopyClick with the same arguments, so
	/// they are extracted or downloaded, not moved. Local or network sources are moved to another
	/// local or network pane, or sent as RemoteMove when the other pane is remote.
	/// </summary>
	void OnMoveClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			FilePane other = GetActiveTab ( ! leftPaneActive );
			ListView list = pane?.FileList;
			if (pane == null || other == null) {
				return ;
			}
			if (pane.IsReady) {
				if (pane.Kind == PaneKind.Archive) {
					OnCopyClick ( sender , e );
				}
				else {
					if (pane.Kind == PaneKind.Remote) {
						OnCopyClick ( sender , e );
					}
					else {
						if (pane.Kind == PaneKind.Local || pane.Kind == PaneKind.Network) {
							if (other.Kind == PaneKind.Local || other.Kind == PaneKind.Network) {
								FileUtils.RunOperation ( ImageKind.Move , pane.CurrentPath , other.CurrentPath , ref list );
							}
							else {
								if (other.Kind == PaneKind.Remote) {
									StartTransfer ( ImageKind.RemoteMove );
								}
							}
						}
					}
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	/// <summary>
	/// Deletes the marked or selected entries of the given pane; archive panes are ignored. A
	/// remote pane needs a confirmation, then runs a modeless RemoteDelete with full remote paths.
	/// A local or network pane goes through FileUtils.RunOperation and then restarts the folder
	/// watchers.
	/// </summary>
	void DeleteSelected (bool left) {
		try {
			FilePane pane = GetActiveTab ( left );
			FilePane other = GetActiveTab ( ! left );
			ListView list = pane?.FileList;
			if (pane == null || other == null) {
				return ;
			}
			if (pane.IsReady && pane.Kind != PaneKind.Archive) {
				if (pane.Kind == PaneKind.Remote) {
					// Only Yes proceeds; No, Cancel and closing the box all return without
					// deleting anything.
					DialogResult answer = System.Windows.Forms.MessageBox.Show ( kControls.McMsg.LBL_ASKDELETE + pane.RemotePath + StringTable.Get ( -2119154424 ) , kControls.McMsg.LBL_APP , MessageBoxButtons.YesNoCancel , MessageBoxIcon.Question );
					if (answer != DialogResult.Yes) {
						return ;
					}
					OperationForm operation = new OperationForm ( ImageKind.RemoteDelete );
					operation.SourceConnection = pane.Connection ;
					FileUtils.CenterForm ( this , operation );
					operation.SetCallback ( new OperationForm.ItemCallback ( OnTaskFinishedSilently ) );
					// A delete has no destination, so TargetPath is empty; SourcePath is the
					// remote folder the names are built from.
					operation.TargetPath = string.Empty ;
					operation.SourcePath = pane.RemotePath ;
					string remoteName ;
					for (int index = 0 ; index < list.Items.Count ; index ++) {
						if (FileUtils.IsMarked ( list.Items[index] )) {
							remoteName = FileUtils.AddSlash ( operation.SourcePath ) + list.Items[index].Text ;
							if (list.Items[index].SubItems.Count > 1 && list.Items[index].SubItems[1].Text.Length > 0) {
								remoteName = remoteName + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
							}
							operation.AddItem ( remoteName );
						}
					}
					if (operation.ItemCount ( ) == 0) {
						foreach (ListViewItem item in list.SelectedItems) {
							remoteName = FileUtils.AddSlash ( operation.SourcePath ) + item.Text ;
							if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0) {
								remoteName = remoteName + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
							}
							if (remoteName != StringTable.Get ( -2119114443 )) {
								operation.AddItem ( remoteName );
							}
						}
					}
					if (operation.ItemCount ( ) > 0) {
						operation.Show ( );
					}
				}
				else {
					if (pane.Kind == PaneKind.Local || pane.Kind == PaneKind.Network) {
						List<string> selected = CollectSelectedPaths ( leftPaneActive , false , true , true );
						// RunOperation only runs when the selection collected from the panes is
						// non-empty; StartWatchers runs in both cases.
						if (selected.Count > 0) {
							FileUtils.RunOperation ( ImageKind.Delete , pane.CurrentPath , other.CurrentPath , ref list );
						}
						StartWatchers ( );
					}
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	void OnDeleteClick (object sender , System.EventArgs e) {
		DeleteSelected ( leftPaneActive );
	}
	/// <summary>
	/// Creates a folder in the active pane. On a remote pane it asks for a name and calls
	/// CreateDirectory on the pane's connection. On a local or network pane RunOperation creates
	/// it, and the handler reloads the pane and focuses the new folder if it can find it.
	/// </summary>
	void OnNewFolderClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			FilePane other = GetActiveTab ( ! leftPaneActive );
			ListView list = pane?.FileList;
			if (pane == null || other == null) {
				return ;
			}
			if (pane.IsReady && pane.Kind != PaneKind.Archive) {
				if (pane.Kind == PaneKind.Remote) {
					OptionPickerDialog dialog = new OptionPickerDialog ( );
					dialog.Text = kControls.McMsg.LBL_NEWFOLDER ;
					dialog.PromptLabel.Text = kControls.McMsg.LBL_NAME + StringTable.Get ( -2119117868 );
					if (dialog.ShowDialog ( ) == DialogResult.OK) {
						// The new remote folder is the pane's RemotePath with a slash added plus
						// the typed name; nothing is created when the dialog is cancelled.
						string folder = FileUtils.AddSlash ( pane.RemotePath ) + dialog.SelectionCombo.Text ;
						pane.Connection.CreateDirectory ( folder );
						ReloadPane ( leftPaneActive );
					}
				}
				else {
					if (pane.Kind == PaneKind.Local || pane.Kind == PaneKind.Network) {
						if (FileUtils.RunOperation ( ImageKind.NewFolder , pane.CurrentPath , other.CurrentPath , ref list )) {
							// The focused index is saved before the reload, because ReloadPane
							// rebuilds the items and the old item objects go away.
							int focusedIndex = 0;
							if (pane.FileList.FocusedItem != null) {
								focusedIndex = pane.FileList.FocusedItem.Index;
							}
							ReloadPane ( leftPaneActive );
							if (FileUtils.LastCreatedName.Length > 0) {
								string created = FileUtils.AddTrailingSlash ( pane.CurrentPath ) + FileUtils.LastCreatedName ;
								bool found = false ;
								foreach (ListViewItem item in pane.FileList.Items) {
									// A match needs the same text and an existing path with the
									// Directory attribute, so a file with the new folder's name is
									// not picked.
									if (item.Text == FileUtils.LastCreatedName && Directory.Exists ( FileUtils.TrimTrailingSlash ( created ) ) && (File.GetAttributes ( created ) & FileAttributes.Directory) > 0) {
										pane.FileList.SelectedItems.Clear ( );
										item.Selected = true ;
										item.Focused = true ;
										item.EnsureVisible ( );
										found = true ;
										break;
									}
								}
								// When the new folder is not found, focus goes back to the
								// position that was focused before the reload.
								if ( ! found && pane.FileList.Items.Count > 0) {
									pane.FileList.Items[focusedIndex].Focused = true ;
									pane.FileList.Items[focusedIndex].Selected = true ;
									pane.FileList.Items[focusedIndex].EnsureVisible ( );
								}
							}
						}
					}
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	void OnRenameClick (object sender , System.EventArgs e) {
		OnRenameButtonClick ( sender , e );
	}
	void OnMarkAllClick (object sender , System.EventArgs e) {
		MarkAllItems ( leftPaneActive );
	}
	/// <summary>
	/// Marks every entry of the given pane by setting its colour and Tag. Items already marked and
	/// the entry matching string-table entry -2119114443 are left alone. The status text is then
	/// refreshed for that pane.
	/// </summary>
	void MarkAllItems (bool left) {
		try {
			FilePane pane = GetActiveTab ( left );
			if (pane == null) {
				return ;
			}
			if (pane.IsReady) {
				// BeginUpdate and EndUpdate batch the changes, so the list repaints once rather
				// than once per item.
				pane.FileList.BeginUpdate ( );
				for (int index = 0 ; index < pane.FileList.Items.Count ; index ++) {
					if (pane.FileList.Items[index].Text != StringTable.Get ( -2119114443 ) && ! FileUtils.IsMarked ( pane.FileList.Items[index] )) {
						pane.FileList.Items[index].ForeColor = AppSettings.ActiveOptions.MarkedColor ;
						// The mark is stored in the item itself, the configured MarkedColor plus
						// Tag set to string-table entry -2119153897.
						pane.FileList.Items[index].Tag = StringTable.Get ( -2119153897 ) ;
					}
				}
				pane.FileList.EndUpdate ( );
				UpdateSelectionStatus ( left );
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	/// <summary>
	/// Packs the active pane's entries into a new archive in the other pane's folder. Both panes
	/// must be ready, and neither may be an archive or remote. Rar and 7-Zip run an external
	/// program with the chosen path and the selected files. Other kinds run a modeless
	/// OperationForm with the marked or selected names.
	/// </summary>
	void OnPackClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			FilePane other = GetActiveTab ( ! leftPaneActive );
			ListView list = pane?.FileList;
			if (pane == null || other == null || ! pane.IsReady || ! other.IsReady) {
				return ;
			}
			if (pane.Kind != PaneKind.Archive && other.Kind != PaneKind.Archive && pane.Kind != PaneKind.Remote && other.Kind != PaneKind.Remote) {
				NewArchiveDialog dialog = new NewArchiveDialog ( );
				int markedCount = 0;
				for (int index = 0 ; index < list.Items.Count ; index ++) {
					if (FileUtils.IsMarked ( list.Items[index] )) {
						markedCount ++ ;
					}
				}
				// The default archive name is the current folder's name. For the trimmed path
				// C:\Data\Reports it is Reports; for a folder named v1.2,
				// GetFileNameWithoutExtension gives v1.
				string archiveName = Path.GetFileNameWithoutExtension ( FileUtils.TrimTrailingSlash ( pane.CurrentPath ) );
				// With no marked items, the focused entry's text replaces the folder name. A
				// focused report.txt and zero marks give report.txt as ArchiveName.
				if (markedCount <= 0 && list.FocusedItem != null && list.FocusedItem.Text.Length > 0) {
					archiveName = list.FocusedItem.Text ;
				}
				dialog.TargetFolder = other.CurrentPath ;
				dialog.ArchiveName = archiveName ;
				dialog.PathBox.Text = FileUtils.AddTrailingSlash ( other.CurrentPath ) + archiveName ;
				if (dialog.ShowDialog ( ) == DialogResult.OK) {
					if (dialog.ArchiveKind == ImageKind.Rar || dialog.ArchiveKind == ImageKind.SevenZip) {
						if (dialog.ArchiveKind == ImageKind.Rar) {
							// The external archiver must exist at the configured path; otherwise a
							// message is shown and nothing runs.
							if (File.Exists ( AppSettings.RarPath )) {
								List<string> files = GetSelectedPaths ( false );
								// The program path is wrapped in string-table entry -2119122421 on
								// both sides. The argument string starts with entry -2119154401,
								// the archive path and entry -2119154411. Each file is then
								// appended as -2119122421, the path and -2119154411.
								string program = StringTable.Get ( -2119122421 ) + AppSettings.RarPath + StringTable.Get ( -2119122421 );
								string arguments = StringTable.Get ( -2119154401 ) + dialog.PathBox.Text + StringTable.Get ( -2119154411 );
								foreach (string file in files) {
									arguments = arguments + StringTable.Get ( -2119122421 ) + file + StringTable.Get ( -2119154411 );
								}
								// The process runs with the target folder as working folder.
								// Watchers restart only when it started and FileUtils recorded the
								// process.
								bool started = FileUtils.RunExternal ( program , arguments , dialog.TargetFolder );
								if (started && FileUtils.LastProcess != null) {
									StartWatchers ( );
								}
							}
							else {
								kControls.ExMsgBox.Show ( kControls.McMsg.MSG_PATHRAR , true );
							}
						}
						else {
							if (dialog.ArchiveKind == ImageKind.SevenZip) {
								if (File.Exists ( AppSettings.SevenZipPath )) {
									List<string> files = GetSelectedPaths ( false );
									string program = StringTable.Get ( -2119122421 ) + AppSettings.SevenZipPath + StringTable.Get ( -2119122421 );
									string arguments = StringTable.Get ( -2119154401 ) + dialog.PathBox.Text + StringTable.Get ( -2119154411 );
									foreach (string file in files) {
										arguments = arguments + StringTable.Get ( -2119122421 ) + file + StringTable.Get ( -2119154411 );
									}
									bool started = FileUtils.RunExternal ( program , arguments , dialog.TargetFolder );
									if (started && FileUtils.LastProcess != null) {
										StartWatchers ( );
									}
								}
								else {
									kControls.ExMsgBox.Show ( kControls.McMsg.MSG_PATH7ZIP , true );
								}
							}
						}
					}
					else {
						OperationForm operation = new OperationForm ( dialog.ArchiveKind );
						FileUtils.CenterForm ( this , operation );
						operation.SetCallback ( new OperationForm.ItemCallback ( OnTaskFinished ) );
						operation.TargetPath = dialog.PathBox.Text ;
						operation.SourcePath = pane.CurrentPath ;
						string name ;
						string fullPath ;
						for (int index = 0 ; index < list.Items.Count ; index ++) {
							if (FileUtils.IsMarked ( list.Items[index] )) {
								name = list.Items[index].Text ;
								if (list.Items[index].SubItems.Count > 1 && list.Items[index].SubItems[1].Text.Length > 0) {
									name = name + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
								}
								fullPath = Path.Combine ( pane.CurrentPath , name );
								bool filesOnly = false ;
								// BZip2 and GZip compress a single stream, so only existing files
								// are queued for them; File.Exists drops folders.
								if (dialog.ArchiveKind == ImageKind.BZip2 || dialog.ArchiveKind == ImageKind.GZip) {
									filesOnly = true ;
								}
								if (filesOnly) {
									if (File.Exists ( fullPath )) {
										operation.AddItem ( name );
									}
								}
								else {
									operation.AddItem ( name );
								}
							}
						}
						// The selection fallback applies the same files-only rule and also skips
						// the entry equal to string-table entry -2119114443.
						if (operation.ItemCount ( ) == 0) {
							foreach (ListViewItem item in list.SelectedItems) {
								name = item.Text ;
								if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0) {
									name = name + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
								}
								if (name != StringTable.Get ( -2119114443 )) {
									fullPath = Path.Combine ( pane.CurrentPath , name );
									bool filesOnly = false ;
									if (dialog.ArchiveKind == ImageKind.BZip2 || dialog.ArchiveKind == ImageKind.GZip) {
										filesOnly = true ;
									}
									if (filesOnly) {
										if (File.Exists ( fullPath )) {
											operation.AddItem ( name );
										}
									}
									else {
										operation.AddItem ( name );
									}
								}
							}
						}
						if (operation.ItemCount ( ) > 0) {
							operation.Show ( );
						}
					}
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	/// <summary>
	/// Unpacks the archives among the marked or selected entries into a chosen folder. Both panes
	/// must be ready, and neither may be an archive or remote pane. The dialog's check box chooses
	/// whether the source archives are deleted afterwards.
	/// </summary>
	void OnUnpackClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			FilePane other = GetActiveTab ( ! leftPaneActive );
			ListView list = pane?.FileList;
			if (pane == null || other == null || ! pane.IsReady || ! other.IsReady) {
				return ;
			}
			if (pane.Kind != PaneKind.Archive && other.Kind != PaneKind.Archive && pane.Kind != PaneKind.Remote && other.Kind != PaneKind.Remote) {
				string target = other.CurrentPath ;
				bool deleteAfter = false ;
				OptionPickerDialog dialog = new OptionPickerDialog ( true );
				dialog.Text = kControls.McMsg.LBL_UNPACK ;
				dialog.PromptLabel.Text = kControls.McMsg.LBL_UNPACKTO + StringTable.Get ( -2119117868 );
				dialog.SelectionCombo.Text = target ;
				dialog.SelectionCombo.Items.Clear ( );
				dialog.SelectionCombo.Items.Add ( pane.CurrentPath );
				dialog.SelectionCombo.Items.Add ( target );
				dialog.OptionCheck.Text = kControls.McMsg.LBL_DELETEAFTEDDECOMPRESS ;
				// Folder and delete choice are read only on OK; any other result returns before an
				// OperationForm exists.
				if (dialog.ShowDialog ( ) == DialogResult.OK) {
					target = dialog.SelectionCombo.Text ;
					deleteAfter = dialog.OptionCheck.Checked ;
				}
				else {
					return ;
				}
				OperationForm operation = new OperationForm ( ImageKind.Unpack );
				FileUtils.CenterForm ( this , operation );
				operation.SetCallback ( new OperationForm.ItemCallback ( OnTaskFinished ) );
				operation.TargetPath = target ;
				operation.SourcePath = pane.CurrentPath ;
				operation.DeleteSource = deleteAfter ;
				if (pane.ArchivePassword != null && pane.ArchivePassword.Length > 0) {
					operation.Password = pane.ArchivePassword ;
				}
				string name , fullPath;
				for (int index = 0 ; index < list.Items.Count ; index ++) {
					if (FileUtils.IsMarked ( list.Items[index] )) {
						name = list.Items[index].Text ;
						if (list.Items[index].SubItems.Count > 1 && list.Items[index].SubItems[1].Text.Length > 0) {
							name = name + StringTable.Get ( -2119122181 ) + list.Items[index].SubItems[1].Text ;
						}
						fullPath = Path.Combine ( pane.CurrentPath , name );
						// FileUtils.IsArchive filters the queue, so non-archive files among the
						// marks or selection are skipped silently.
						if (FileUtils.IsArchive ( FileUtils.TrimTrailingSlash ( fullPath ) )) {
							operation.AddItem ( name );
						}
					}
				}
				if (operation.ItemCount ( ) == 0) {
					foreach (ListViewItem item in list.SelectedItems) {
						name = item.Text ;
						if (item.SubItems.Count > 1 && item.SubItems[1].Text.Length > 0) {
							name = name + StringTable.Get ( -2119122181 ) + item.SubItems[1].Text ;
						}
						if (name != StringTable.Get ( -2119114443 )) {
							fullPath = Path.Combine ( pane.CurrentPath , name );
							if (FileUtils.IsArchive ( FileUtils.TrimTrailingSlash ( fullPath ) )) {
								operation.AddItem ( name );
							}
						}
					}
				}
				// With no archive queued, nothing is shown.
				if (operation.ItemCount ( ) > 0) {
					operation.Show ( );
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	/// <summary>
	/// Lets the user pick a folder for the active pane. It stores the folder with a trailing slash,
	/// registers its root and refills the list. If the fill fails and the previous path can be
	/// restored, the pane is reloaded from that path. Then it syncs the drive box and focuses the
	/// first entry.
	/// </summary>
	void OnChangeFolderClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			if (pane == null) {
				return ;
			}
			FolderBrowserDialog browser = new FolderBrowserDialog ( );
			string selected = null ;
			browser.Description = kControls.McMsg.LBL_SHOWNEWLOC + StringTable.Get ( -2119117868 );
			browser.SelectedPath = FileUtils.TrimTrailingSlash ( pane.CurrentPath );
			if (browser.ShowDialog ( ) == DialogResult.OK) {
				selected = browser.SelectedPath ;
			}
			if (selected != null) {
				pane.CurrentPath = FileUtils.AddTrailingSlash ( selected );
				RegisterRootPath ( pane.CurrentPath );
				// The short-circuit matters: RestorePreviousPath runs only when FillFileList
				// fails, and the reload happens only when that restore returns true.
				if ( ! FileUtils.FillFileList ( pane.CurrentPath , pane.FileList , leftPaneActive , ref smallIcons , ref largeIcons , pane.ShowHidden , pane.SortColumn , pane.SortDescending ) && pane.RestorePreviousPath ( )) {
					ReloadPane ( leftPaneActive );
				}
				// driveListReady is false while SelectedIndex is changed and true again
				// afterwards, so code that checks it sees the drive box as not ready during this
				// update.
				this.driveListReady = false ;
				if (leftPaneActive) {
					// FindString returns -1 when no entry starts with the path's root, and setting
					// SelectedIndex to -1 leaves no drive selected.
					this.leftDriveBox.SelectedIndex = this.leftDriveBox.FindString ( Path.GetPathRoot ( pane.CurrentPath ) );
				}
				else {
					this.rightDriveBox.SelectedIndex = this.rightDriveBox.FindString ( Path.GetPathRoot ( pane.CurrentPath ) );
				}
				this.driveListReady = true ;
				ShowTabLocation ( leftPaneActive , ref pane );
				// The first entry is focused and selected only when the list is not empty, so an
				// empty folder is handled.
				if (pane.FileList.Items.Count > 0) {
					pane.FileList.Items[0].Focused = true ;
					pane.FileList.Items[0].Selected = true ;
					pane.FileList.Items[0].EnsureVisible ( );
				}
			}
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
	void OnReloadClick (object sender , System.EventArgs e) {
		ReloadPane ( leftPaneActive );
	}
	/// <summary>
	/// The active pane is passed by reference, so ApplyListLayout can replace the variable; nothing
	/// reads it afterwards.
	/// </summary>
	void OnListLayoutClick (object sender , System.EventArgs e) {
		try {
			FilePane pane = GetActiveTab ( leftPaneActive );
			ApplyListLayout ( ref pane );
		} catch(Exception ex) {
			kControls.ExMsgBox.Show ( ex );
		}
	}
}
