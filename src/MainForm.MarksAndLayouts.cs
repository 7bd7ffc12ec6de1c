/*
 * Provides the main form's handlers for the file-list layout, for marking and unmarking items, for
 * copying names and paths, for shell and network dialogs, and for splitting and merging files.
 * Nearly every handler first resolves the pane through GetActiveTab, using leftPaneActive or an
 * explicit side, and returns quietly when that yields null. An item counts as marked when its
 * ForeColor is MarkedColor and its Tag holds a table string; it is unmarked when the colour
 * returns to ListForeColor and the Tag is empty, and the handlers always change both together. A
 * displayed item's name is rebuilt from its first column plus, when the second column is
 * non-empty, a table separator and the second column. The collected paths feed the viewer, the
 * shell context menu, the clipboard, list files and OperationForm jobs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SevenZip;
using System.Security.Cryptography;

using kControls;
using kViewers;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Resource type passed to both Windows network connect and disconnect dialogs; the value 1
    /// selects disk resources in the WNet API.
    /// </summary>
    private const uint ResourceTypeDisk = 1;

    /// <summary>
    /// Shows the file list alone, filling the pane. When the pane's IconMode already equals Sync,
    /// nothing changes, so repeated clicks cost nothing. Otherwise all three controls are first
    /// undocked and hidden, so the layout does not depend on which layout came before. The three
    /// view menu check marks are then set so that only the list entry is checked.
    /// </summary>
    private void ApplyListLayout(ref FilePane pane)
    {
        if (pane == null)
            return;

        if (pane.IconMode != FilePane.IconSize.Sync)
        {
            pane.FileList.Dock = DockStyle.None;
            pane.FileList.Visible = false;
            pane.ListSplitter.Dock = DockStyle.Left;
            pane.ListSplitter.Visible = false;
            pane.TreePanel.Dock = DockStyle.None;
            pane.TreePanel.Visible = false;

            pane.IconMode = FilePane.IconSize.Sync;

            pane.FileList.Dock = DockStyle.Fill;
            pane.FileList.Visible = true;
            pane.ListSplitter.Visible = false;
            pane.TreePanel.Visible = false;

            fileListMenuItem.Checked = true;
            fileListAndTreeMenuItem.Checked = false;
            directoryTreeMenuItem.Checked = false;
        }
    }
    /// <summary>
    /// Menu handler that applies the list-plus-tree layout to the active pane; any exception is
    /// shown in a message box rather than propagating out of the event.
    /// </summary>
    private void OnSplitLayoutClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            this.ApplySplitLayout(ref pane);
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Splits the pane: FileList and ListSplitter dock to the right and TreePanel fills what is
    /// left, so the tree sits on the left. Here IconMode is set before the controls are reset,
    /// unlike in the other two layouts. Only the combined menu entry ends up checked.
    /// </summary>
    private void ApplySplitLayout(ref FilePane pane)
    {
        if (pane == null)
            return;

        if (pane.IconMode != FilePane.IconSize.Left)
        {
            pane.IconMode = FilePane.IconSize.Left;

            pane.FileList.Dock = DockStyle.None;
            pane.FileList.Visible = false;
            pane.ListSplitter.Dock = DockStyle.Left;
            pane.ListSplitter.Visible = false;
            pane.TreePanel.Dock = DockStyle.None;
            pane.TreePanel.Visible = false;

            pane.FileList.Dock = DockStyle.Right;
            pane.FileList.Visible = true;
            pane.ListSplitter.Dock = DockStyle.Right;
            pane.ListSplitter.Visible = true;
            pane.TreePanel.Dock = DockStyle.Fill;
            pane.TreePanel.Visible = true;

            fileListMenuItem.Checked = false;
            fileListAndTreeMenuItem.Checked = true;
            directoryTreeMenuItem.Checked = false;
        }
    }
    /// <summary>
    /// Menu handler that switches the active pane to the tree-only layout, reporting failures in a
    /// message box.
    /// </summary>
    private void OnTreeLayoutClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            this.ApplyTreeLayout(ref pane);
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Tree-only layout: the list and splitter stay hidden after the reset and TreePanel fills the
    /// pane. No change is made when IconMode already equals Right.
    /// </summary>
    private void ApplyTreeLayout(ref FilePane pane)
    {
        if (pane == null)
            return;

        if (pane.IconMode != FilePane.IconSize.Right)
        {
            pane.FileList.Dock = DockStyle.None;
            pane.FileList.Visible = false;
            pane.ListSplitter.Dock = DockStyle.Left;
            pane.ListSplitter.Visible = false;
            pane.TreePanel.Dock = DockStyle.None;
            pane.TreePanel.Visible = false;

            pane.IconMode = FilePane.IconSize.Right;

            pane.FileList.Visible = false;
            pane.ListSplitter.Visible = false;
            pane.TreePanel.Dock = DockStyle.Fill;
            pane.TreePanel.Visible = true;

            fileListMenuItem.Checked = false;
            fileListAndTreeMenuItem.Checked = false;
            directoryTreeMenuItem.Checked = true;
        }
    }
    /// <summary>
    /// Opens the marked files in a kView multi-file editor, or the focused file when nothing is
    /// marked. GetSelectedPaths(true) keeps only entries that exist as files, so folders never
    /// reach the viewer. Archive and Remote panes are excluded because their entries are not local
    /// files. The viewer's close, download and translate events are routed back to this form. After
    /// the viewer is started, all marks in the active pane are cleared.
    /// </summary>
    private void OnEditClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            if (pane == null)
                return;

            if (pane.IsReady == false)
                return;

            List<string> files;

            files = this.GetSelectedPaths(true);

            if (files.Count > 0 && pane.Kind != FilePane.PaneKind.Archive && pane.Kind != FilePane.PaneKind.Remote)
            {
                kView viewer = new kView();
                viewer.OnCloseMultiEdit += new kView.CloseMultiEdit(this.OnViewerClosed);
                viewer.OnDownloadThis += new kView.DownloadThis(this.DownloadFromViewer);
                viewer.OnTranslateThis += new kView.TranslateThis(this.LocateFromViewer);
                viewer.ViewList(files, false, pane.CurrentPath);

                this.OnUnmarkAllClick(sender, new EventArgs());
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// Unmarks every marked item in the pane on the given side. The item whose text equals table
    /// entry -2119114443 is skipped and keeps its colour. The loop runs between BeginUpdate and
    /// EndUpdate so the list repaints once, not per item. The selection status for that side is
    /// then refreshed. Nothing happens if the pane is missing or not ready.
    /// </summary>
    private void ClearMarks(bool left)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(left);

            if (pane == null)
                return;

            if (pane.IsReady)
            {
                pane.FileList.BeginUpdate();

                for (int j = 0; j < pane.FileList.Items.Count; j++)
                {
                    if (pane.FileList.Items[j].Text != StringTable.Get(-2119114443) && FileUtils.IsMarked(pane.FileList.Items[j]))
                    {
                        pane.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                        pane.FileList.Items[j].Tag = string.Empty;
                    }
                }

                pane.FileList.EndUpdate();
                pane.FileList.Refresh();

                this.UpdateSelectionStatus(left);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Public entry point that clears the marks in whichever pane is currently active.
    /// </summary>
    public void ClearActivePaneMarks()
    {
        this.ClearMarks(leftPaneActive);
    }
    /// <summary>
    /// Menu handler for unmark-all; it is also called directly after the viewer opens and after
    /// marked paths are copied.
    /// </summary>
    private void OnUnmarkAllClick(object sender, EventArgs e)
    {
        this.ClearMarks(leftPaneActive);
    }
    /// <summary>
    /// Opens a command prompt through FileUtils.OpenFile, choosing one table string for the
    /// Win32Windows platform family and another for Win32NT. On any other PlatformID no case
    /// matches and nothing is opened.
    /// </summary>
    private void OnCommandPromptClick(object sender, EventArgs e)
    {
        try
        {
            OperatingSystem OSInfo = Environment.OSVersion;

            switch (OSInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    FileUtils.OpenFile(StringTable.Get(-2119154196));
                    break;

                case PlatformID.Win32NT:
                    FileUtils.OpenFile(StringTable.Get(-2119154182));
                    break;
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Asks for a new file's name and type, creates the file empty under folder if it does not
    /// exist, and opens it in a kView editor. The dialog's type list starts at the last used index
    /// stored in AppSettings, but only when that index is within range. The name box is prefilled
    /// from the focused item only when its icon is none of the up, network, folder, special, drive
    /// or archive icons. Errors during creation are reported in an inner handler, and dialog errors
    /// in the outer one.
    /// </summary>
    private void CreateNewFile(string folder)
    {
        FilePane pane;

        pane = this.GetActiveTab(leftPaneActive);

        if (pane == null)
            return;

        try
        {
            NewFileDialog dialog = new NewFileDialog(true);

            Encoding encoding = Encoding.Default;

            // Guarding against an out-of-range index matters because setting SelectedIndex past
            // the item count throws; a stored value of -1 leaves the combo with no selection.
            if (AppSettings.NewFileTypeIndex >= 0 && AppSettings.NewFileTypeIndex < dialog.TypeCombo.Items.Count)
                dialog.TypeCombo.SelectedIndex = AppSettings.NewFileTypeIndex;

            // dodaj nazwę tylko dla plików tekstowych
            if (pane.FileList != null && pane.FileList.FocusedItem != null &&
                pane.FileList.FocusedItem.ImageIndex != AppSettings.UpIconIndex &&
                pane.FileList.FocusedItem.ImageIndex != AppSettings.NetworkIconIndex &&
                pane.FileList.FocusedItem.ImageIndex != AppSettings.FolderIconIndex &&
                pane.FileList.FocusedItem.ImageIndex != AppSettings.SpecialIconIndex &&
                pane.FileList.FocusedItem.ImageIndex != AppSettings.DriveIconIndex &&
                pane.FileList.FocusedItem.ImageIndex != AppSettings.ArchiveIconIndex)
            {
                dialog.NameTextBox.Text = pane.FileList.FocusedItem.Text;

                if (pane.FileList.FocusedItem.SubItems.Count > 1 && pane.FileList.FocusedItem.SubItems[1].Text.Length > 0)
                    dialog.NameTextBox.Text += StringTable.Get(-2119122181) + pane.FileList.FocusedItem.SubItems[1].Text;
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen type is remembered even when the name box is empty and no file is
                // made.
                AppSettings.NewFileTypeIndex = dialog.TypeCombo.SelectedIndex;

                if (dialog.NameTextBox.Text.Length > 0)
                {
                    string path;
                    path = FileUtils.AddTrailingSlash(folder);
                    path = path + dialog.NameTextBox.Text;

                    // Edit type defaults to Text. Only when the code box is ticked do combo
                    // indexes 0 to 3 map to the HTML, RTF, XML and sh code modes; any higher index
                    // stays Text.
                    kViewers.kView.xEditType editType;
                    editType = kView.xEditType.Text;

                    encoding = dialog.SelectedEncoding;

                    if (dialog.CodeCheckBox.Checked)
                    {
                        switch (dialog.TypeCombo.SelectedIndex)
                        {
                            case 0:
                                editType = kView.xEditType.HtmlCode;
                                break;
                            case 1:
                                editType = kView.xEditType.RtfCode;
                                break;
                            case 2:
                                editType = kView.xEditType.XmlCode;
                                break;
                            case 3:
                                editType = kView.xEditType.ShCode;
                                break;
                        }
                    }

                    try
                    {
                        // If a directory already has this path, a message is shown and no file is
                        // made. An existing file is not recreated, so it opens with its current
                        // contents. File.Create's stream is closed at once so the viewer can open
                        // the file without a sharing conflict.
                        if (!Directory.Exists(path))
                        {
                            if (!File.Exists(path))
                            {
                                FileStream stream;
                                stream = File.Create(path);
                                stream.Close();
                            }

                            // Re-checking existence means the viewer opens only if creation
                            // actually produced the file. The encoding from the dialog replaces
                            // Encoding.Default before the viewer is given it.
                            if (File.Exists(path))
                            {
                                kView view;
                                view = new kView();
                                view.OnCloseMultiEdit += new kView.CloseMultiEdit(this.OnViewerClosed);
                                view.OnDownloadThis += new kView.DownloadThis(this.DownloadFromViewer);
                                view.OnTranslateThis += new kView.TranslateThis(this.LocateFromViewer);
                                view.SetDefaultEncoding(encoding);
                                view.View(path, false, folder, editType);
                            }
                        }
                        else
                        {
                            ExMsgBox.Show(McMsg.MSG_DIREXISTS, true);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ExMsgBox.Show(ex);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// Marks every item whose rebuilt name matches a mask typed in MaskFileDialog, which opens
    /// prefilled with a table string. Items already marked are left alone. For example, with items
    /// "a" plus "txt" and "b" plus "log", each name is joined with the separator before
    /// FileUtils.MatchesMask tests it. The selection status is refreshed even when the dialog is
    /// cancelled.
    /// </summary>
    private void OnMarkByPatternClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            if (pane == null)
                return;

            if (pane.IsReady)
            {
                MaskFileDialog dialog = new MaskFileDialog();
                dialog.MaskCombo.Text = StringTable.Get(-2119114433);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string mask = dialog.MaskCombo.Text;

                    pane.FileList.BeginUpdate();

                    for (int j = 0; j < pane.FileList.Items.Count; j++)
                    {
                        string name = pane.FileList.Items[j].Text;
                        if (pane.FileList.Items[j].SubItems.Count > 1 && pane.FileList.Items[j].SubItems[1].Text.Length > 0)
                            name = name + StringTable.Get(-2119122181) + pane.FileList.Items[j].SubItems[1].Text;

                        // The fixed item that the other mark loops skip is also excluded here, so
                        // a broad mask can never mark it.
                        if (pane.FileList.Items[j].Text != StringTable.Get(-2119114443))
                        {
                            bool match = FileUtils.MatchesMask(name, mask);
                            if (match && !FileUtils.IsMarked(pane.FileList.Items[j]))
                            {
                                pane.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.MarkedColor;
                                pane.FileList.Items[j].Tag = StringTable.Get(-2119153897);
                            }
                        }
                    }

                    pane.FileList.EndUpdate();
                    pane.FileList.Refresh();
                }

                this.UpdateSelectionStatus(leftPaneActive);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// Mirror of mark-by-pattern: matching items that are currently marked return to ListForeColor
    /// with an empty Tag, and unmatched or already unmarked items stay as they are.
    /// </summary>
    private void OnUnmarkByPatternClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            if (pane == null)
                return;

            if (pane.IsReady)
            {
                MaskFileDialog dialog = new MaskFileDialog();
                dialog.MaskCombo.Text = StringTable.Get(-2119114433);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string mask = dialog.MaskCombo.Text;

                    pane.FileList.BeginUpdate();

                    for (int j = 0; j < pane.FileList.Items.Count; j++)
                    {
                        string name = pane.FileList.Items[j].Text;
                        if (pane.FileList.Items[j].SubItems.Count > 1 && pane.FileList.Items[j].SubItems[1].Text.Length > 0)
                            name = name + StringTable.Get(-2119122181) + pane.FileList.Items[j].SubItems[1].Text;

                        if (pane.FileList.Items[j].Text != StringTable.Get(-2119114443))
                        {
                            bool match = FileUtils.MatchesMask(name, mask);
                            if (match && FileUtils.IsMarked(pane.FileList.Items[j]))
                            {
                                pane.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                                pane.FileList.Items[j].Tag = string.Empty;
                            }
                        }
                    }

                    pane.FileList.EndUpdate();
                    pane.FileList.Refresh();
                }

                this.UpdateSelectionStatus(leftPaneActive);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// Flips the mark on every item except the fixed item that is always skipped. Marked items are
    /// restored to the list colour and an empty Tag, and the rest get MarkedColor and the mark
    /// string. The list repaints once through BeginUpdate and EndUpdate, then the status line is
    /// updated.
    /// </summary>
    private void OnInvertMarksClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            if (pane == null)
                return;

            if (pane.IsReady)
            {
                pane.FileList.BeginUpdate();

                for (int j = 0; j < pane.FileList.Items.Count; j++)
                {
                    if (pane.FileList.Items[j].Text != StringTable.Get(-2119114443))
                    {
                        if (FileUtils.IsMarked(pane.FileList.Items[j]))
                        {
                            pane.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                            pane.FileList.Items[j].Tag = string.Empty;
                        }
                        else
                        {
                            pane.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.MarkedColor;
                            pane.FileList.Items[j].Tag = StringTable.Get(-2119153897);
                        }
                    }
                }

                pane.FileList.EndUpdate();
                pane.FileList.Refresh();

                this.UpdateSelectionStatus(leftPaneActive);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Clicking the left path label makes the left side active before the lookup, so GetActiveTab
    /// returns the left pane, which then receives focus.
    /// </summary>
    private void OnLeftPathLabelClick(object sender, EventArgs e)
    {
        try
        {
            this.leftPaneActive = true;
            FilePane pane;
            
            pane = this.GetActiveTab(leftPaneActive);

            if (pane == null)
                return;

            pane.Focus();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Same as the left label handler, with leftPaneActive set to false so the right pane is looked
    /// up and focused.
    /// </summary>
    private void OnRightPathLabelClick(object sender, EventArgs e)
    {
        try
        {
            this.leftPaneActive = false;
            FilePane pane;
            
            pane = this.GetActiveTab(leftPaneActive);

            if (pane == null)
                return;

            pane.Focus();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// Makes the active pane take over the opposite pane's folder and type, archive state included,
    /// by calling CopyPaneState with withArchive set to true.
    /// </summary>
    public void SyncOppositePane()
    {
        this.CopyPaneState(this.leftPaneActive, true);
    }
    /// <summary>
    /// Copies state from the pane opposite left into the pane on side left, then reloads that pane.
    /// IsReady and CurrentPath are always copied. With withArchive, Kind is taken only from a
    /// Local, Network or Archive source, and an Archive source also brings its file, folder, tree
    /// and image; a Remote source leaves Kind unchanged while the path is still copied. Without
    /// withArchive, Remote and Archive sources fall back to Local. Both panes must exist.
    /// </summary>
    public void CopyPaneState(bool left, bool withArchive)
    {
        try
        {
            FilePane pane = this.GetActiveTab(left);
            FilePane other = this.GetActiveTab(!left);

            if (pane == null || other == null)
                return;

            pane.IsReady = other.IsReady;
            pane.CurrentPath = other.CurrentPath;

            if (withArchive)
            {
                if (other.Kind == FilePane.PaneKind.Local || other.Kind == FilePane.PaneKind.Network || other.Kind == FilePane.PaneKind.Archive)
                {
                    // Leaving the Remote kind hides BusyPanel so that a busy indicator from the
                    // remote mode is not left showing over the local listing.
                    if (pane.Kind == FilePane.PaneKind.Remote)
                        pane.BusyPanel.Visible = false;
                    pane.Kind = other.Kind;

                    if (other.Kind == FilePane.PaneKind.Archive)
                    {
                        pane.ArchiveFile = other.ArchiveFile;
                        pane.ArchiveFolder = other.ArchiveFolder;
                        pane.ArchiveTree = other.ArchiveTree;
                        pane.ArchiveImage = other.ArchiveImage;
                    }
                }
            }
            else
            {
                if (other.Kind == FilePane.PaneKind.Remote || other.Kind == FilePane.PaneKind.Archive)
                    pane.Kind = FilePane.PaneKind.Local;
                else
                    pane.Kind = other.Kind;
            }

            this.ReloadPane(left);
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Puts the focused item's rebuilt name on the clipboard, for example "report" plus the
    /// separator plus "pdf". Any failure, such as no focused item, is shown through ExMsgBox.
    /// </summary>
    private void OnCopyNameClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;
            ListView list;

            pane = this.GetActiveTab(leftPaneActive);
            list = pane?.FileList;

            if (pane != null)
            {
                string name = list.FocusedItem.Text;
                if (list.FocusedItem.SubItems.Count > 1 && list.FocusedItem.SubItems[1].Text.Length > 0)
                    name += StringTable.Get(-2119122181) + list.FocusedItem.SubItems[1].Text;

                Clipboard.SetText(name);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Copies the focused item's full path: CurrentPath joined by Path.Combine with the first
    /// column, then the separator and the second column appended when that column is non-empty.
    /// </summary>
    private void OnCopyPathClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;
            ListView list;

            pane = this.GetActiveTab(leftPaneActive);
            list = pane?.FileList;

            if (pane != null)
            {
                string path = System.IO.Path.Combine(pane.CurrentPath, list.FocusedItem.Text);
                if (list.FocusedItem.SubItems.Count > 1 && list.FocusedItem.SubItems[1].Text.Length > 0)
                    path += StringTable.Get(-2119122181) + list.FocusedItem.SubItems[1].Text;

                Clipboard.SetText(path);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Copies the active pane's CurrentPath to the clipboard exactly as stored, without adding or
    /// trimming a trailing slash.
    /// </summary>
    private void OnCopyFolderPathClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            if (pane != null)
            {
                Clipboard.SetText(pane.CurrentPath);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Returns the focused item's rebuilt name, but only for Local and Network panes and never for
    /// the fixed skipped item; in those cases it returns an empty string. Any exception, including
    /// a missing focused item, also yields an empty string instead of a message box.
    /// </summary>
    public string GetFocusedName()
    {
        try
        {
            FilePane pane;
            ListView list;

            pane = this.GetActiveTab(leftPaneActive);
            list = pane?.FileList;

            if (pane == null)
                return string.Empty;

            string name = string.Empty;

            if (pane.Kind == FilePane.PaneKind.Local || pane.Kind == FilePane.PaneKind.Network)
            {
                if (list.FocusedItem.Text != StringTable.Get(-2119114443))
                {
                    name = list.FocusedItem.Text;
                    if (list.FocusedItem.SubItems.Count > 1 && list.FocusedItem.SubItems[1].Text.Length > 0)
                        name += StringTable.Get(-2119122181) + list.FocusedItem.SubItems[1].Text;
                }
            }

            return name;
        }
        catch
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// Builds a text list of marked items, as names or as full paths under CurrentPath, with a
    /// table terminator appended after every entry, the last included. With "a.txt" and "b.txt"
    /// marked the result is "a.txt", terminator, "b.txt", terminator. When nothing is marked, the
    /// focused item is used unless it is the fixed skipped item. Only Local and Network panes
    /// contribute, so other kinds give empty text. The text then goes to the clipboard or to a file
    /// chosen in a save dialog.
    /// </summary>
    private void ExportSelection(bool toClipboard, bool fullPaths)
    {
        try
        {
            FilePane pane;
            ListView list;

            pane = this.GetActiveTab(leftPaneActive);
            list = pane?.FileList;

            if (pane == null)
                return;

            string text, name;

            text = string.Empty;
            if (pane.Kind == FilePane.PaneKind.Local || pane.Kind == FilePane.PaneKind.Network)
            {
                // skopiuj zaznaczone pliki
                for (int j = 0; j < list.Items.Count; j++)
                {
                    if (FileUtils.IsMarked(list.Items[j]))
                    {
                        name = list.Items[j].Text;
                        if (list.Items[j].SubItems.Count > 1 && list.Items[j].SubItems[1].Text.Length > 0)
                            name += StringTable.Get(-2119122181) + list.Items[j].SubItems[1].Text;

                        if (fullPaths)
                            name = Path.Combine(pane.CurrentPath, name);

                        text = text + name;
                        text += StringTable.Get(-2119113586);
                    }
                }

                // jeżeli niczego nie zaznaczono i podświetlony jest plik, to skopiuj go
                if (text.Length == 0 && list.FocusedItem.Text != StringTable.Get(-2119114443))
                {
                    string path = Path.Combine(pane.CurrentPath, list.FocusedItem.Text);
                    name = list.FocusedItem.Text;
                    if (list.FocusedItem.SubItems.Count > 1 && list.FocusedItem.SubItems[1].Text.Length > 0)
                    {
                        path = path + StringTable.Get(-2119122181) + list.FocusedItem.SubItems[1].Text;
                        name = name + StringTable.Get(-2119122181) + list.FocusedItem.SubItems[1].Text;
                    }
                    if (fullPaths)
                        text = text + path;
                    else
                        text = text + name;
                    text += StringTable.Get(-2119113586);
                }
            }

            if (toClipboard)
            {
                // The clipboard is written only when there is text, since Clipboard.SetText throws
                // for an empty string. The save branch has no such check and can write an empty
                // file.
                if (text.Length > 0)
                {
                    Clipboard.SetText(text);
                }
            }
            else
            {

                // The save dialog opens in the pane's folder, with a table string as default
                // extension and the list-file filter. FilterIndex is set to 0 here.
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = pane.CurrentPath;
                dialog.DefaultExt = StringTable.Get(-2119154228);
                dialog.Filter = McMsg.LBL_FILTERLST;
                dialog.FilterIndex = 0;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.WriteAllText(dialog.FileName, text, Encoding.GetEncoding(1250)); //Windows-1250
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Copies the full paths of marked items, or of the focused one, to the clipboard, then clears
    /// all marks in the active pane. The order matters: unmarking first would leave only the
    /// focused-item fallback.
    /// </summary>
    private void OnCopyMarkedPathsClick(object sender, EventArgs e)
    {
        this.ExportSelection(true, true);

        // odznacz zaznaczone pliki
        this.OnUnmarkAllClick(sender, new EventArgs());
    }
    #region Net functions

    /// <summary>
    /// Shows the Windows map-network-drive dialog owned by this form. A result of 0 means success
    /// and -1 means the user cancelled; any other value is reported with the MSG_MAPDRV message.
    /// </summary>
    private void OnMapNetworkDriveClick(object sender, EventArgs e)
    {
        try
        {
            int result = NativeMethods.WNetConnectionDialog(this.Handle, ResourceTypeDisk);
            if (result != 0 && result != -1)
            {
                ExMsgBox.Show(McMsg.MSG_MAPDRV, true);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Shows the Windows disconnect-network-drive dialog. Results are handled as in the map dialog:
    /// 0 and -1 are silent and other codes show MSG_MAPDRV.
    /// </summary>
    private void OnDisconnectNetworkDriveClick(object sender, EventArgs e)
    {
        try
        {
            int result = NativeMethods.WNetDisconnectDialog(this.Handle, ResourceTypeDisk);
            if (result != 0 && result != -1)
            {
                ExMsgBox.Show(McMsg.MSG_MAPDRV, true);
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    #endregion

    /// <summary>
    /// Adds a tab on the currently active side.
    /// </summary>
    private void OnNewTabMenuClick(object sender, EventArgs e)
    {
        this.AddTab(this.leftPaneActive);
    }
    /// <summary>
    /// Removes the current tab on the currently active side.
    /// </summary>
    private void OnCloseTabMenuClick(object sender, EventArgs e)
    {
        this.RemoveTab(this.leftPaneActive);
    }

    /// <summary>
    /// Toggles MainSplitter between vertical and horizontal. The menu text is set to the label for
    /// the orientation the next click would produce, not the one now in effect. ApplyLayout(true)
    /// then relays out the panes for the new orientation.
    /// </summary>
    private void OnToggleOrientationClick(object sender, EventArgs e)
    {
        if (this.MainSplitter.Orientation == Orientation.Vertical)
        {
            this.orientationMenuItem.Text = McMsg.MNU_VIEW_VERT;

            this.MainSplitter.Orientation = Orientation.Horizontal;
        }
        else
        {
            this.orientationMenuItem.Text = McMsg.MNU_VIEW_HOR;

            this.MainSplitter.Orientation = Orientation.Vertical;
        }

        this.ApplyLayout(true);
    }

    private void OnMenuClosed()
    {
    }
    /// <summary>
    /// A right click either toggles the focused item's mark or opens the shell context menu at the
    /// cursor, as chosen by the MarkWithRightClick option.
    /// </summary>
    private void OnFileListMouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            if (AppSettings.ActiveOptions.MarkWithRightClick)
                this.ToggleFocusedMark(leftPaneActive, false);
            else
                this.ShowContextMenu(Cursor.Position);
        }
    }
    /// <summary>
    /// When the right button goes down, the held flag is set and contextMenuTimer starts with
    /// idleTicks reset to zero, so the count always starts fresh for each press.
    /// </summary>
    private void OnFileListMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            this.rightButtonDown = true;
            this.idleTicks = 0L;
            this.contextMenuTimer.Start();
        }
    }
    /// <summary>
    /// Any button release clears the right-button flag and stops the timer, so the timer only runs
    /// while the right button is held.
    /// </summary>
    private void OnListMouseUp(object sender, MouseEventArgs e)
    {
        this.rightButtonDown = false;
        this.contextMenuTimer.Stop();
    }
    // Apps key: the point below the focused item of the pane, else the middle of the pane.
    private Point GetPopupLocation(FilePane pane, Form owner)
    {
        // Bounds are in the list's client coordinates. Starting 16 pixels in from the item's left
        // edge at its bottom edge, the point is converted to screen coordinates for the menu.
        ListView list = pane.FileList;

        if (list.FocusedItem != null)
            return list.PointToScreen(new Point(list.FocusedItem.Bounds.Left + 16, list.FocusedItem.Bounds.Bottom));

        return pane.PointToScreen(new Point(pane.Width / 2, pane.Height / 2));
    }
    /// <summary>
    /// Shows the Windows shell context menu for the marked files and folders, or for the focused
    /// item when nothing is marked. When both are empty, the menu is shown for the current folder,
    /// with its trailing slash trimmed. StartWatchers is called before the menu appears in both
    /// branches. After the menu returns, the right-button flag and all four Shift and Control flags
    /// are cleared. Every exception is swallowed without a message.
    /// </summary>
    private void ShowContextMenu(Point location)
    {
        try
        {
            List<string> paths;
            paths = new List<string>();

            FilePane pane;

            pane = this.GetActiveTab(leftPaneActive);

            if (pane != null)
            {
                // Passing false keeps folders in the list, so the menu can act on directories as
                // well as files.
                paths = this.GetSelectedPaths(false);

                if (paths.Count > 0)
                {
                    this.StartWatchers();

                    ShellContextMenu menu = new ShellContextMenu();
                    menu.SetCloseCallback(new ShellContextMenu.ShellMenuCallback(this.OnMenuClosed));

                    FileInfo[] files;

                    files = new System.IO.FileInfo[paths.Count];

                    for (int j = 0; j < paths.Count; j++)
                        files[j] = new System.IO.FileInfo(paths[j]);

                    menu.Show(files, location);
                }
                else
                {
                    this.StartWatchers();

                    paths.Add(FileUtils.TrimTrailingSlash(pane.CurrentPath));

                    ShellContextMenu menu = new ShellContextMenu();
                    menu.SetCloseCallback(new ShellContextMenu.ShellMenuCallback(this.OnMenuClosed));

                    FileInfo[] files;

                    files = new System.IO.FileInfo[paths.Count];

                    for (int j = 0; j < paths.Count; j++)
                        files[j] = new System.IO.FileInfo(paths[j]);

                    menu.Show(files, location);
                }

                this.rightButtonDown = false;
                this.leftShiftDown = false;
                this.rightShiftDown = false;
                this.leftControlDown = false;
                this.rightControlDown = false;
            }
        }
        catch (System.Exception)
        {
        }
    }
    /// <summary>
    /// Collects marked items from the pane on side left, as bare names or as CurrentPath-based full
    /// paths. When filesOnly is set, existence is always tested on the full path, even if bare
    /// names are returned. When withFocused is set and nothing marked qualified, the focused item
    /// is added, unless it is the fixed skipped item. The marked loop does not exclude that item.
    /// On an exception the message is shown and whatever was gathered so far is returned.
    /// </summary>
    private List<string> CollectSelectedPaths(bool left, bool filesOnly, bool withFocused, bool fullPaths)
    {
        List<string> paths = new List<string>();

        try
        {
            FilePane pane;
            ListView list;

            pane = this.GetActiveTab(left);
            list = pane?.FileList;

            if (pane != null)
            {
                // czy są zaznaczone pliki
                for (int j = 0; j < list.Items.Count; j++)
                {
                    if (FileUtils.IsMarked(list.Items[j]))
                    {
                        string name, entry;

                        // nazwij pliki
                        name = list.Items[j].Text;
                        if (list.Items[j].SubItems.Count > 1 && list.Items[j].SubItems[1].Text.Length > 0)
                            name += StringTable.Get(-2119122181) + list.Items[j].SubItems[1].Text;

                        // Example: with CurrentPath "C:\work" and item "notes" plus "txt", a
                        // full-path entry is C:\work\notes, then the separator and txt; a bare
                        // entry leaves out the folder.
                        if (fullPaths)
                            entry = Path.Combine(pane.CurrentPath, name);
                        else
                            entry = name;

                        if (filesOnly)
                        {
                            if (fullPaths)
                            {
                                if (File.Exists(entry))
                                    paths.Add(entry);
                            }
                            else
                            {
                                if (File.Exists(Path.Combine(pane.CurrentPath, name)))
                                    paths.Add(entry);
                            }
                        }
                        else
                            paths.Add(entry);
                    }
                }

                if (list != null)
                {
                    if (list.FocusedItem != null)
                    {
                        // jeżeli nie to jest podświetlony element i jest to plik
                        if (withFocused && paths.Count == 0 && list.FocusedItem.Text != StringTable.Get(-2119114443))
                        {
                            string entry, path;

                            entry = list.FocusedItem.Text;
                            path = Path.Combine(pane.CurrentPath, list.FocusedItem.Text);
                            if (list.FocusedItem.SubItems.Count > 1 && list.FocusedItem.SubItems[1].Text.Length > 0)
                            {
                                entry += StringTable.Get(-2119122181) + list.FocusedItem.SubItems[1].Text;
                                path += StringTable.Get(-2119122181) + list.FocusedItem.SubItems[1].Text;
                            }
                            if (fullPaths)
                                entry = path;

                            if (filesOnly)
                            {
                                if (File.Exists(path))
                                    paths.Add(entry);
                            }
                            else
                                paths.Add(entry);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }

        return paths;
    }
    /// <summary>
    /// Returns the rebuilt names of every item in the pane, marked or not. With filesOnly, only
    /// names that exist as files under CurrentPath are kept. On an exception the partial list is
    /// returned after a message box.
    /// </summary>
    private List<string> GetItemNames(bool left, bool filesOnly)
    {
        List<string> names;

        names = new List<string>();
        try
        {
            FilePane pane;
            ListView list;

            pane = this.GetActiveTab(left);
            list = pane?.FileList;

            if (pane != null)
            {
                for (int j = 0; j < list.Items.Count; j++)
                {
                    string name, path;

                    name = list.Items[j].Text;
                    if (list.Items[j].SubItems.Count > 1 && list.Items[j].SubItems[1].Text.Length > 0)
                        name += StringTable.Get(-2119122181) + list.Items[j].SubItems[1].Text;

                    path = Path.Combine(pane.CurrentPath, name);

                    if (filesOnly)
                    {
                        if (File.Exists(path))
                            names.Add(name);
                    }
                    else
                        names.Add(name);
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }

        return names;
    }

    /// <summary>
    /// Shorthand used by edit, split and merge: it takes the active pane, includes the focused-item
    /// fallback, and always returns full paths.
    /// </summary>
    private List<string> GetSelectedPaths(bool filesOnly)
    {
        return this.CollectSelectedPaths(this.leftPaneActive, filesOnly, true, true);
    }
    /// <summary>
    /// Queues the selected existing files for OperationForm as a Copy-kind job with a PieceSize
    /// taken from CopyDialog, targeting the opposite pane's folder unless the user edits it. Both
    /// panes must exist and be ready, and the active pane must be neither Archive nor Remote.
    /// </summary>
    private void OnSplitFileClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;
            FilePane other;

            pane = this.GetActiveTab(leftPaneActive);
            other = this.GetActiveTab(!leftPaneActive);

            if (pane == null || other == null)
                return;

            if (pane.IsReady == false || other.IsReady == false)
                return;

            if (pane.Kind != FilePane.PaneKind.Archive && pane.Kind != FilePane.PaneKind.Remote)
            {
                List<string> files;
                files = this.GetSelectedPaths(true);

                if (files.Count > 0)
                {
                    CopyDialog dialog = new CopyDialog();
                    dialog.TargetTextBox.Text = other.CurrentPath;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        OperationForm operation = new OperationForm(FileUtils.ImageKind.Copy);

                        // Centres the operation window on the main form: with a form at Left 100
                        // and Width 800 and a window 400 wide, Left becomes 100 + 200 = 300.
                        // StartPosition is set to Manual so the form keeps this position when it
                        // is shown.
                        operation.Left = this.Left + (this.Width - operation.Width) / 2;
                        operation.Top = this.Top + (this.Height - operation.Height) / 2;
                        operation.StartPosition = FormStartPosition.Manual;

                        operation.SetCallback(new OperationForm.ItemCallback(this.OnTaskFinished));

                        operation.TargetPath = dialog.TargetTextBox.Text;
                        operation.ReplaceText = string.Empty;
                        operation.PieceSize = dialog.PieceSizeBox.Value;

                        foreach (string file in files)
                            operation.AddItem(file);

                        operation.Show();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    /// <summary>
    /// Merges split pieces into a folder chosen from a picker that lists both panes' paths and
    /// starts on the opposite one. Only Local panes take part. A selected file is kept as a piece
    /// when its lowercase extension has four characters and is either the table extension or a dot
    /// followed by three digits, such as ".001". Pieces are then reduced to one per base name, so
    /// only the first is queued. The job runs in OperationForm with the Extract kind.
    /// </summary>
    private void OnMergeClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;
            FilePane other;

            pane = this.GetActiveTab(leftPaneActive);
            other = this.GetActiveTab(!leftPaneActive);

            if (pane == null || other == null)
                return;

            if (pane.IsReady == false || other.IsReady == false)
                return;

            if (pane.Kind != FilePane.PaneKind.Archive && pane.Kind != FilePane.PaneKind.Remote)
            {
                List<string> files;
                List<string> pieces;
                string extension;

                files = this.GetSelectedPaths(true);
                pieces = new List<string>();

                if (files.Count > 0 && pane.Kind == FilePane.PaneKind.Local)
                {
                    foreach (string file in files)
                    {
                        extension = Path.GetExtension(file).ToLower();
                        if (extension.Length == 4)
                        {
                            if (extension == StringTable.Get(-2119122239) || (extension[0] == '.' && extension[1] >= '0' && extension[1] <= '9' && extension[2] >= '0' && extension[2] <= '9' && extension[3] >= '0' && extension[3] <= '9'))
                                pieces.Add(file);
                        }
                    }

                    // files is reused as the output list. Base names compare case-insensitively,
                    // so "Movie.avi.001" and "movie.avi.002" share the base "movie.avi" and only
                    // the first one listed is kept.
                    files.Clear();

                    string baseName;
                    bool found;
                    foreach (string piece in pieces)
                    {
                        baseName = Path.GetFileNameWithoutExtension(piece).ToLower();
                        found = false;

                        foreach (string listed in files)
                        {
                            if (baseName == Path.GetFileNameWithoutExtension(listed).ToLower())
                            {
                                found = true;
                                break;
                            }
                        }

                        if (found == false)
                            files.Add(piece);
                    }

                    if (files.Count > 0)
                    {
                        OptionPickerDialog dialog = new OptionPickerDialog();

                        dialog.Text = kControls.McMsg.LBL_MERGE;
                        dialog.PromptLabel.Text = kControls.McMsg.LBL_MERGE_IN + StringTable.Get(-2119117868);
                        dialog.SelectionCombo.Text = other.CurrentPath;

                        dialog.SelectionCombo.Items.Clear();
                        dialog.SelectionCombo.Items.Add(pane.CurrentPath);
                        dialog.SelectionCombo.Items.Add(other.CurrentPath);

                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            OperationForm operation = new OperationForm(FileUtils.ImageKind.Extract);

                            operation.Left = this.Left + (this.Width - operation.Width) / 2;
                            operation.Top = this.Top + (this.Height - operation.Height) / 2;
                            operation.StartPosition = FormStartPosition.Manual;

                            operation.SetCallback(new OperationForm.ItemCallback(this.OnTaskFinished));

                            operation.TargetPath = dialog.SelectionCombo.Text;

                            foreach (string file in files)
                                operation.AddItem(file);

                            operation.Show();
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void OnBackClick(object sender, EventArgs e)
    {
        this.GoBack();
    }
    /// <summary>
    /// Steps the active pane back through its path history. The pane reloads only when
    /// RestorePreviousPath reports that it moved, so at the start of the history nothing is
    /// reloaded.
    /// </summary>
    private void GoBack()
    {
        FilePane pane = this.GetActiveTab(leftPaneActive);

        if (pane == null)
            return;

        if (pane.RestorePreviousPath())
            this.ReloadPane(leftPaneActive);
    }
    /// <summary>
    /// Forward counterpart of GoBack: it reloads only when RestoreNextPath succeeds.
    /// </summary>
    private void GoForward()
    {
        FilePane pane = this.GetActiveTab(leftPaneActive);

        if (pane == null)
            return;

        if (pane.RestoreNextPath())
            this.ReloadPane(leftPaneActive);
    }
    /// <summary>
    /// Toolbar and menu handler for history forward.
    /// </summary>
    private void OnForwardClick(object sender, EventArgs e)
    {
        this.GoForward();
    }
    #region Odczyt właściwości

    /// <summary>
    /// Runs FileUtils.RunOperation with the Attributes kind on the active pane's list, passing both
    /// panes' current folders. This happens only when the pane is ready and of Local or Network
    /// kind, and the opposite pane must also exist. The list is passed by reference, so
    /// RunOperation may replace the caller's reference.
    /// </summary>
    private void OnWipeClick(object sender, EventArgs e)
    {
        try
        {
            FilePane pane;
            ListView list;
            FilePane other;

            pane = this.GetActiveTab(leftPaneActive);
            other = this.GetActiveTab(!leftPaneActive);

            list = pane?.FileList;

            if (pane == null || other == null)
                return;

            if (pane.IsReady && pane.Kind != FilePane.PaneKind.Archive && pane.Kind != FilePane.PaneKind.Remote)
            {
                if (pane.Kind == FilePane.PaneKind.Local || pane.Kind == FilePane.PaneKind.Network)
                {
                    FileUtils.RunOperation(FileUtils.ImageKind.Attributes, pane.CurrentPath, other.CurrentPath, ref list);
                }
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    #endregion
}
