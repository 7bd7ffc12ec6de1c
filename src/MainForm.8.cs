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
    private const uint ResourceTypeDisk = 1;

    private void ApplyListLayout(ref FilePane i)
    {
        if (i == null)
            return;

        if (i.IconMode != FilePane.IconSize.Sync)
        {
            i.FileList.Dock = DockStyle.None;
            i.FileList.Visible = false;
            i.ListSplitter.Dock = DockStyle.Left;
            i.ListSplitter.Visible = false;
            i.TreePanel.Dock = DockStyle.None;
            i.TreePanel.Visible = false;

            i.IconMode = FilePane.IconSize.Sync;

            i.FileList.Dock = DockStyle.Fill;
            i.FileList.Visible = true;
            i.ListSplitter.Visible = false;
            i.TreePanel.Visible = false;

            fileListMenuItem.Checked = true;
            fileListAndTreeMenuItem.Checked = false;
            directoryTreeMenuItem.Checked = false;
        }
    }
    private void OnListLayoutClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;

            y = this.GetActiveTab(leftPaneActive);

            this.ApplySplitLayout(ref y);
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void ApplySplitLayout(ref FilePane i)
    {
        if (i == null)
            return;

        if (i.IconMode != FilePane.IconSize.Left)
        {
            i.IconMode = FilePane.IconSize.Left;

            i.FileList.Dock = DockStyle.None;
            i.FileList.Visible = false;
            i.ListSplitter.Dock = DockStyle.Left;
            i.ListSplitter.Visible = false;
            i.TreePanel.Dock = DockStyle.None;
            i.TreePanel.Visible = false;

            i.FileList.Dock = DockStyle.Right;
            i.FileList.Visible = true;
            i.ListSplitter.Dock = DockStyle.Right;
            i.ListSplitter.Visible = true;
            i.TreePanel.Dock = DockStyle.Fill;
            i.TreePanel.Visible = true;

            fileListMenuItem.Checked = false;
            fileListAndTreeMenuItem.Checked = true;
            directoryTreeMenuItem.Checked = false;
        }
    }
    private void OnSplitLayoutClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;

            y = this.GetActiveTab(leftPaneActive);

            this.ApplyPreviewLayout(ref y);
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void ApplyPreviewLayout(ref FilePane i)
    {
        if (i == null)
            return;

        if (i.IconMode != FilePane.IconSize.Right)
        {
            i.FileList.Dock = DockStyle.None;
            i.FileList.Visible = false;
            i.ListSplitter.Dock = DockStyle.Left;
            i.ListSplitter.Visible = false;
            i.TreePanel.Dock = DockStyle.None;
            i.TreePanel.Visible = false;

            i.IconMode = FilePane.IconSize.Right;

            i.FileList.Visible = false;
            i.ListSplitter.Visible = false;
            i.TreePanel.Dock = DockStyle.Fill;
            i.TreePanel.Visible = true;

            fileListMenuItem.Checked = false;
            fileListAndTreeMenuItem.Checked = false;
            directoryTreeMenuItem.Checked = true;
        }
    }
    private void OnViewSelectedClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;

            y = this.GetActiveTab(leftPaneActive);

            if (y == null)
                return;

            if (y.IsReady == false)
                return;

            List<string> kxs;

            kxs = this.GetSelectedPaths(true);

            if (kxs.Count > 0 && y.Kind != FilePane.PaneKind.Archive && y.Kind != FilePane.PaneKind.Remote)
            {
                kView f = new kView();
                f.OnCloseMultiEdit += new kView.CloseMultiEdit(this.OnViewerClosed);
                f.OnDownloadThis += new kView.DownloadThis(this.DownloadFromViewer);
                f.OnTranslateThis += new kView.TranslateThis(this.TranslateFromViewer);
                f.ViewList(kxs, false, y.CurrentPath);

                this.OnRefreshClick2(i, new EventArgs());
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }

    private void RefreshMarks(bool i)
    {
        try
        {
            FilePane y;

            y = this.GetActiveTab(i);

            if (y == null)
                return;

            if (y.IsReady)
            {
                y.FileList.BeginUpdate();

                for (int j = 0; j < y.FileList.Items.Count; j++)
                {
                    if (y.FileList.Items[j].Text != StringTable.Get(-2119114443) && FileUtils.IsMarked(y.FileList.Items[j]))
                    {
                        y.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                        y.FileList.Items[j].Tag = string.Empty;
                    }
                }

                y.FileList.EndUpdate();
                y.FileList.Refresh();

                this.UpdateSelectionStatus(i);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    public void RefreshActivePane()
    {
        this.RefreshMarks(leftPaneActive);
    }
    private void OnRefreshClick2(object i, EventArgs x)
    {
        this.RefreshMarks(leftPaneActive);
    }
    private void OnPlatformSpecificClick(object i, EventArgs x)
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
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void CreateNewFolder(string i)
    {
        FilePane y;

        y = this.GetActiveTab(leftPaneActive);

        if (y == null)
            return;

        try
        {
            NewFileDialog rgo = new NewFileDialog(true);

            Encoding def = Encoding.Default;

            if (AppSettings.NewFileTypeIndex >= 0 && AppSettings.NewFileTypeIndex < rgo.TypeCombo.Items.Count)
                rgo.TypeCombo.SelectedIndex = AppSettings.NewFileTypeIndex;

            // dodaj nazwę tylko dla plików tekstowych
            if (y.FileList != null && y.FileList.FocusedItem != null &&
                y.FileList.FocusedItem.ImageIndex != AppSettings.UpIconIndex &&
                y.FileList.FocusedItem.ImageIndex != AppSettings.NetworkIconIndex &&
                y.FileList.FocusedItem.ImageIndex != AppSettings.FolderIconIndex &&
                y.FileList.FocusedItem.ImageIndex != AppSettings.SpecialIconIndex &&
                y.FileList.FocusedItem.ImageIndex != AppSettings.DriveIconIndex &&
                y.FileList.FocusedItem.ImageIndex != AppSettings.ArchiveIconIndex)
            {
                rgo.NameTextBox.Text = y.FileList.FocusedItem.Text;

                if (y.FileList.FocusedItem.SubItems.Count > 1 && y.FileList.FocusedItem.SubItems[1].Text.Length > 0)
                    rgo.NameTextBox.Text += StringTable.Get(-2119122181) + y.FileList.FocusedItem.SubItems[1].Text;
            }

            if (rgo.ShowDialog() == DialogResult.OK)
            {
                AppSettings.NewFileTypeIndex = rgo.TypeCombo.SelectedIndex;

                if (rgo.NameTextBox.Text.Length > 0)
                {
                    string path;
                    path = FileUtils.AddTrailingSlash(i);
                    path = path + rgo.NameTextBox.Text;

                    kViewers.kView.xEditType edtT;
                    edtT = kView.xEditType.Text;

                    def = rgo.SelectedEncoding;

                    if (rgo.CodeCheckBox.Checked)
                    {
                        switch (rgo.TypeCombo.SelectedIndex)
                        {
                            case 0:
                                edtT = kView.xEditType.HtmlCode;
                                break;
                            case 1:
                                edtT = kView.xEditType.RtfCode;
                                break;
                            case 2:
                                edtT = kView.xEditType.XmlCode;
                                break;
                            case 3:
                                edtT = kView.xEditType.ShCode;
                                break;
                        }
                    }

                    try
                    {
                        if (!Directory.Exists(path))
                        {
                            if (!File.Exists(path))
                            {
                                FileStream tmp;
                                tmp = File.Create(path);
                                tmp.Close();
                            }

                            if (File.Exists(path))
                            {
                                kView view;
                                view = new kView();
                                view.OnCloseMultiEdit += new kView.CloseMultiEdit(this.OnViewerClosed);
                                view.OnDownloadThis += new kView.DownloadThis(this.DownloadFromViewer);
                                view.OnTranslateThis += new kView.TranslateThis(this.TranslateFromViewer);
                                view.SetDefaultEncoding(def);
                                view.View(path, false, i, edtT);
                            }
                        }
                        else
                        {
                            ExMsgBox.Show(McMsg.MSG_DIREXISTS, true);
                        }
                    }
                    catch (System.Exception e)
                    {
                        ExMsgBox.Show(e);
                    }
                }
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }

    private void OnMarkByPatternClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;

            y = this.GetActiveTab(leftPaneActive);

            if (y == null)
                return;

            if (y.IsReady)
            {
                MaskFileDialog t = new MaskFileDialog();
                t.MaskCombo.Text = StringTable.Get(-2119114433);

                if (t.ShowDialog() == DialogResult.OK)
                {
                    string mask = t.MaskCombo.Text;

                    y.FileList.BeginUpdate();

                    for (int j = 0; j < y.FileList.Items.Count; j++)
                    {
                        string name = y.FileList.Items[j].Text;
                        if (y.FileList.Items[j].SubItems.Count > 1 && y.FileList.Items[j].SubItems[1].Text.Length > 0)
                            name = name + StringTable.Get(-2119122181) + y.FileList.Items[j].SubItems[1].Text;

                        if (y.FileList.Items[j].Text != StringTable.Get(-2119114443))
                        {
                            bool match = FileUtils.MatchesMask(name, mask);
                            if (match && !FileUtils.IsMarked(y.FileList.Items[j]))
                            {
                                y.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.MarkedColor;
                                y.FileList.Items[j].Tag = StringTable.Get(-2119153897);
                            }
                        }
                    }

                    y.FileList.EndUpdate();
                    y.FileList.Refresh();
                }

                this.UpdateSelectionStatus(leftPaneActive);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }

    private void OnUnmarkByPatternClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;

            y = this.GetActiveTab(leftPaneActive);

            if (y == null)
                return;

            if (y.IsReady)
            {
                MaskFileDialog t = new MaskFileDialog();
                t.MaskCombo.Text = StringTable.Get(-2119114433);

                if (t.ShowDialog() == DialogResult.OK)
                {
                    string mask = t.MaskCombo.Text;

                    y.FileList.BeginUpdate();

                    for (int j = 0; j < y.FileList.Items.Count; j++)
                    {
                        string name = y.FileList.Items[j].Text;
                        if (y.FileList.Items[j].SubItems.Count > 1 && y.FileList.Items[j].SubItems[1].Text.Length > 0)
                            name = name + StringTable.Get(-2119122181) + y.FileList.Items[j].SubItems[1].Text;

                        if (y.FileList.Items[j].Text != StringTable.Get(-2119114443))
                        {
                            bool match = FileUtils.MatchesMask(name, mask);
                            if (match && FileUtils.IsMarked(y.FileList.Items[j]))
                            {
                                y.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                                y.FileList.Items[j].Tag = string.Empty;
                            }
                        }
                    }

                    y.FileList.EndUpdate();
                    y.FileList.Refresh();
                }

                this.UpdateSelectionStatus(leftPaneActive);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }

    private void OnInvertMarksClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;

            y = this.GetActiveTab(leftPaneActive);

            if (y == null)
                return;

            if (y.IsReady)
            {
                y.FileList.BeginUpdate();

                for (int j = 0; j < y.FileList.Items.Count; j++)
                {
                    if (y.FileList.Items[j].Text != StringTable.Get(-2119114443))
                    {
                        if (FileUtils.IsMarked(y.FileList.Items[j]))
                        {
                            y.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.ListForeColor;
                            y.FileList.Items[j].Tag = string.Empty;
                        }
                        else
                        {
                            y.FileList.Items[j].ForeColor = AppSettings.ActiveOptions.MarkedColor;
                            y.FileList.Items[j].Tag = StringTable.Get(-2119153897);
                        }
                    }
                }

                y.FileList.EndUpdate();
                y.FileList.Refresh();

                this.UpdateSelectionStatus(leftPaneActive);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnLeftPaneActivated2(object i, EventArgs x)
    {
        try
        {
            this.leftPaneActive = true;
            FilePane y;
            
            y = this.GetActiveTab(leftPaneActive);

            if (y == null)
                return;

            y.Focus();
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnRightPaneActivated2(object i, EventArgs x)
    {
        try
        {
            this.leftPaneActive = false;
            FilePane y;
            
            y = this.GetActiveTab(leftPaneActive);

            if (y == null)
                return;

            y.Focus();
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }

    public void SyncOppositePane()
    {
        this.CopyPaneState(this.leftPaneActive, true);
    }
    public void CopyPaneState(bool i, bool x)
    {
        try
        {
            FilePane y = this.GetActiveTab(i);
            FilePane z = this.GetActiveTab(!i);

            if (y == null || z == null)
                return;

            y.IsReady = z.IsReady;
            y.CurrentPath = z.CurrentPath;

            if (x)
            {
                if (z.Kind == FilePane.PaneKind.Local || z.Kind == FilePane.PaneKind.Network || z.Kind == FilePane.PaneKind.Archive)
                {
                    if (y.Kind == FilePane.PaneKind.Remote)
                        y.BusyPanel.Visible = false;
                    y.Kind = z.Kind;

                    if (z.Kind == FilePane.PaneKind.Archive)
                    {
                        y.ArchiveFile = z.ArchiveFile;
                        y.ArchiveFolder = z.ArchiveFolder;
                        y.ArchiveTree = z.ArchiveTree;
                        y.ArchiveImage = z.ArchiveImage;
                    }
                }
            }
            else
            {
                if (z.Kind == FilePane.PaneKind.Remote || z.Kind == FilePane.PaneKind.Archive)
                    y.Kind = FilePane.PaneKind.Local;
                else
                    y.Kind = z.Kind;
            }

            this.ReloadPane(i);
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnCopyNameClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;
            ListView t1;

            y = this.GetActiveTab(leftPaneActive);
            t1 = y?.FileList;

            if (y != null)
            {
                string tl = t1.FocusedItem.Text;
                if (t1.FocusedItem.SubItems.Count > 1 && t1.FocusedItem.SubItems[1].Text.Length > 0)
                    tl += StringTable.Get(-2119122181) + t1.FocusedItem.SubItems[1].Text;

                Clipboard.SetText(tl);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnCopyPathClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;
            ListView t1;

            y = this.GetActiveTab(leftPaneActive);
            t1 = y?.FileList;

            if (y != null)
            {
                string t2 = System.IO.Path.Combine(y.CurrentPath, t1.FocusedItem.Text);
                if (t1.FocusedItem.SubItems.Count > 1 && t1.FocusedItem.SubItems[1].Text.Length > 0)
                    t2 += StringTable.Get(-2119122181) + t1.FocusedItem.SubItems[1].Text;

                Clipboard.SetText(t2);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnCopyFolderPathClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;
            ListView t1;

            y = this.GetActiveTab(leftPaneActive);
            t1 = y?.FileList;

            if (y != null)
            {
                Clipboard.SetText(y.CurrentPath);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    public string GetFocusedPath()
    {
        try
        {
            FilePane y;
            ListView t1;

            y = this.GetActiveTab(leftPaneActive);
            t1 = y?.FileList;

            if (y == null)
                return string.Empty;

            string tl = string.Empty;

            if (y.Kind == FilePane.PaneKind.Local || y.Kind == FilePane.PaneKind.Network)
            {
                if (t1.FocusedItem.Text != StringTable.Get(-2119114443))
                {
                    tl = t1.FocusedItem.Text;
                    if (t1.FocusedItem.SubItems.Count > 1 && t1.FocusedItem.SubItems[1].Text.Length > 0)
                        tl += StringTable.Get(-2119122181) + t1.FocusedItem.SubItems[1].Text;
                }
            }

            return tl;
        }
        catch
        {
            return string.Empty;
        }
    }
    private void ExportSelection(bool i, bool x)
    {
        try
        {
            FilePane y;
            ListView t1;

            y = this.GetActiveTab(leftPaneActive);
            t1 = y?.FileList;

            if (y == null)
                return;

            string csq, csk;

            csq = string.Empty;
            if (y.Kind == FilePane.PaneKind.Local || y.Kind == FilePane.PaneKind.Network)
            {
                // skopiuj zaznaczone pliki
                for (int j = 0; j < t1.Items.Count; j++)
                {
                    if (FileUtils.IsMarked(t1.Items[j]))
                    {
                        csk = t1.Items[j].Text;
                        if (t1.Items[j].SubItems.Count > 1 && t1.Items[j].SubItems[1].Text.Length > 0)
                            csk += StringTable.Get(-2119122181) + t1.Items[j].SubItems[1].Text;

                        if (x)
                            csk = Path.Combine(y.CurrentPath, csk);

                        csq = csq + csk;
                        csq += StringTable.Get(-2119113586);
                    }
                }

                // jeżeli niczego nie zaznaczono i podświetlony jest plik, to skopiuj go
                if (csq.Length == 0 && t1.FocusedItem.Text != StringTable.Get(-2119114443))
                {
                    string csm = Path.Combine(y.CurrentPath, t1.FocusedItem.Text);
                    csk = t1.FocusedItem.Text;
                    if (t1.FocusedItem.SubItems.Count > 1 && t1.FocusedItem.SubItems[1].Text.Length > 0)
                    {
                        csm = csm + StringTable.Get(-2119122181) + t1.FocusedItem.SubItems[1].Text;
                        csk = csk + StringTable.Get(-2119122181) + t1.FocusedItem.SubItems[1].Text;
                    }
                    if (x)
                        csq = csq + csm;
                    else
                        csq = csq + csk;
                    csq += StringTable.Get(-2119113586);
                }
            }

            if (i)
            {
                if (csq.Length > 0)
                {
                    Clipboard.SetText(csq);
                }
            }
            else
            {

                SaveFileDialog t2 = new SaveFileDialog();
                t2.InitialDirectory = y.CurrentPath;
                t2.DefaultExt = StringTable.Get(-2119154228);
                t2.Filter = McMsg.LBL_FILTERLST;
                t2.FilterIndex = 0;

                if (t2.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.WriteAllText(t2.FileName, csq, Encoding.GetEncoding(1250)); //Windows-1250
                }
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnExportClick(object i, EventArgs x)
    {
        this.ExportSelection(true, true);

        // odznacz zaznaczone pliki
        this.OnRefreshClick2(i, new EventArgs());
    }
    #region Net functions

    private void OnMapNetworkDriveClick(object i, EventArgs x)
    {
        try
        {
            int j = NativeMethods.WNetConnectionDialog(this.Handle, ResourceTypeDisk);
            if (j != 0 && j != -1)
            {
                ExMsgBox.Show(McMsg.MSG_MAPDRV, true);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnDisconnectNetworkDriveClick(object i, EventArgs x)
    {
        try
        {
            int j = NativeMethods.WNetDisconnectDialog(this.Handle, ResourceTypeDisk);
            if (j != 0 && j != -1)
            {
                ExMsgBox.Show(McMsg.MSG_MAPDRV, true);
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }

    #endregion

    private void OnOpenActivePaneClick(object i, EventArgs x)
    {
        this.AddTab(this.leftPaneActive);
    }
    private void OnShowActivePaneMenuClick(object i, EventArgs x)
    {
        this.RemoveTab(this.leftPaneActive);
    }

    private void OnToggleOrientationClick(object i, EventArgs x)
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
    private void OnFileListMouseUp(object i, MouseEventArgs x)
    {
        if (x.Button == MouseButtons.Right)
        {
            if (AppSettings.ActiveOptions.MarkWithRightClick)
                this.ToggleFocusedMark(leftPaneActive, false);
            else
                this.ShowContextMenu(Cursor.Position);
        }
    }
    private void OnFileListMouseDown(object i, MouseEventArgs x)
    {
        if (x.Button == MouseButtons.Right)
        {
            this.rightButtonDown = true;
            this.idleTicks = 0L;
            this.contextMenuTimer.Start();
        }
    }
    private void OnListMouseUp(object i, MouseEventArgs x)
    {
        this.rightButtonDown = false;
        this.contextMenuTimer.Stop();
    }
    // Apps key: the point below the focused item of the pane, else the middle of the pane.
    private Point GetPopupLocation(FilePane i, Form x)
    {
        ListView t1 = i.FileList;

        if (t1.FocusedItem != null)
            return t1.PointToScreen(new Point(t1.FocusedItem.Bounds.Left + 16, t1.FocusedItem.Bounds.Bottom));

        return i.PointToScreen(new Point(i.Width / 2, i.Height / 2));
    }
    private void ShowContextMenu(Point i)
    {
        try
        {
            List<string> ktv;
            ktv = new List<string>();

            FilePane y;
            ListView t1;

            y = this.GetActiveTab(leftPaneActive);
            t1 = y?.FileList;

            if (y != null)
            {
                ktv = this.GetSelectedPaths(false);

                if (ktv.Count > 0)
                {
                    this.StartWatchers();

                    ShellContextMenu k2 = new ShellContextMenu();
                    k2.SetCloseCallback(new ShellContextMenu.ShellMenuCallback(this.OnMenuClosed));

                    FileInfo[] k1;

                    k1 = new System.IO.FileInfo[ktv.Count];

                    for (int j = 0; j < ktv.Count; j++)
                        k1[j] = new System.IO.FileInfo(ktv[j]);

                    k2.Show(k1, i);
                }
                else
                {
                    this.StartWatchers();

                    ktv.Add(FileUtils.TrimTrailingSlash(y.CurrentPath));

                    ShellContextMenu k2 = new ShellContextMenu();
                    k2.SetCloseCallback(new ShellContextMenu.ShellMenuCallback(this.OnMenuClosed));

                    FileInfo[] k1;

                    k1 = new System.IO.FileInfo[ktv.Count];

                    for (int j = 0; j < ktv.Count; j++)
                        k1[j] = new System.IO.FileInfo(ktv[j]);

                    k2.Show(k1, i);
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
    private List<string> CollectSelectedPaths(bool i, bool x, bool y, bool z)
    {
        List<string> tl = new List<string>();

        try
        {
            FilePane t1;
            ListView t2;

            t1 = this.GetActiveTab(i);
            t2 = t1?.FileList;

            if (t1 != null)
            {
                // czy są zaznaczone pliki
                for (int j = 0; j < t2.Items.Count; j++)
                {
                    if (FileUtils.IsMarked(t2.Items[j]))
                    {
                        string ctj, cti;

                        // nazwij pliki
                        ctj = t2.Items[j].Text;
                        if (t2.Items[j].SubItems.Count > 1 && t2.Items[j].SubItems[1].Text.Length > 0)
                            ctj += StringTable.Get(-2119122181) + t2.Items[j].SubItems[1].Text;

                        if (z)
                            cti = Path.Combine(t1.CurrentPath, ctj);
                        else
                            cti = ctj;

                        if (x)
                        {
                            if (z)
                            {
                                if (File.Exists(cti))
                                    tl.Add(cti);
                            }
                            else
                            {
                                if (File.Exists(Path.Combine(t1.CurrentPath, ctj)))
                                    tl.Add(cti);
                            }
                        }
                        else
                            tl.Add(cti);
                    }
                }

                if (t2 != null)
                {
                    if (t2.FocusedItem != null)
                    {
                        // jeżeli nie to jest podświetlony element i jest to plik
                        if (y && tl.Count == 0 && t2.FocusedItem.Text != StringTable.Get(-2119114443))
                        {
                            string d1, path;

                            d1 = t2.FocusedItem.Text;
                            path = Path.Combine(t1.CurrentPath, t2.FocusedItem.Text);
                            if (t2.FocusedItem.SubItems.Count > 1 && t2.FocusedItem.SubItems[1].Text.Length > 0)
                            {
                                d1 += StringTable.Get(-2119122181) + t2.FocusedItem.SubItems[1].Text;
                                path += StringTable.Get(-2119122181) + t2.FocusedItem.SubItems[1].Text;
                            }
                            if (z)
                                d1 = path;

                            if (x)
                            {
                                if (File.Exists(path))
                                    tl.Add(d1);
                            }
                            else
                                tl.Add(d1);
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }

        return tl;
    }
    private List<string> GetItemPaths(bool i, bool x)
    {
        List<string> ktv;

        ktv = new List<string>();
        try
        {
            FilePane t1;
            ListView t2;

            t1 = this.GetActiveTab(i);
            t2 = t1?.FileList;

            if (t1 != null)
            {
                for (int j = 0; j < t2.Items.Count; j++)
                {
                    string d1, d2;

                    d1 = t2.Items[j].Text;
                    if (t2.Items[j].SubItems.Count > 1 && t2.Items[j].SubItems[1].Text.Length > 0)
                        d1 += StringTable.Get(-2119122181) + t2.Items[j].SubItems[1].Text;

                    d2 = Path.Combine(t1.CurrentPath, d1);

                    if (x)
                    {
                        if (File.Exists(d2))
                            ktv.Add(d1);
                    }
                    else
                        ktv.Add(d1);
                }
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }

        return ktv;
    }

    private List<string> GetSelectedPaths(bool i)
    {
        return this.CollectSelectedPaths(this.leftPaneActive, i, true, true);
    }
    private void OnCopyToOtherPaneClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;
            ListView t1;
            FilePane z;

            y = this.GetActiveTab(leftPaneActive);
            z = this.GetActiveTab(!leftPaneActive);

            t1 = y?.FileList;

            if (y == null || z == null)
                return;

            if (y.IsReady == false || z.IsReady == false)
                return;

            if (y.Kind != FilePane.PaneKind.Archive && y.Kind != FilePane.PaneKind.Remote)
            {
                List<string> kxs;
                kxs = this.GetSelectedPaths(true);

                if (kxs.Count > 0)
                {
                    CopyDialog k = new CopyDialog();
                    k.TargetTextBox.Text = z.CurrentPath;
                    if (k.ShowDialog() == DialogResult.OK)
                    {
                        OperationForm th = new OperationForm(FileUtils.ImageKind.Copy);

                        th.Left = this.Left + (this.Width - th.Width) / 2;
                        th.Top = this.Top + (this.Height - th.Height) / 2;
                        th.StartPosition = FormStartPosition.Manual;

                        th.SetCallback(new OperationForm.ItemCallback(this.OnTaskFinished));

                        th.TargetPath = k.TargetTextBox.Text;
                        th.ReplaceText = string.Empty;
                        th.PieceSize = k.PieceSizeBox.Value;

                        foreach (string l in kxs)
                            th.AddItem(l);

                        th.Show();
                    }
                }
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnMergeClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;
            ListView t1;
            FilePane z;

            y = this.GetActiveTab(leftPaneActive);
            z = this.GetActiveTab(!leftPaneActive);

            t1 = y?.FileList;

            if (y == null || z == null)
                return;

            if (y.IsReady == false || z.IsReady == false)
                return;

            if (y.Kind != FilePane.PaneKind.Archive && y.Kind != FilePane.PaneKind.Remote)
            {
                List<string> kxs;
                List<string> kxt;
                string ktk;

                kxs = this.GetSelectedPaths(true);
                kxt = new List<string>();

                if (kxs.Count > 0 && y.Kind == FilePane.PaneKind.Local)
                {
                    foreach (string l in kxs)
                    {
                        ktk = Path.GetExtension(l).ToLower();
                        if (ktk.Length == 4)
                        {
                            if (ktk == StringTable.Get(-2119122239) || (ktk[0] == '.' && ktk[1] >= '0' && ktk[1] <= '9' && ktk[2] >= '0' && ktk[2] <= '9' && ktk[3] >= '0' && ktk[3] <= '9'))
                                kxt.Add(l);
                        }
                    }

                    kxs.Clear();

                    string a1;
                    bool b1;
                    foreach (string m1 in kxt)
                    {
                        a1 = Path.GetFileNameWithoutExtension(m1).ToLower();
                        b1 = false;

                        foreach (string m in kxs)
                        {
                            if (a1 == Path.GetFileNameWithoutExtension(m).ToLower())
                            {
                                b1 = true;
                                break;
                            }
                        }

                        if (b1 == false)
                            kxs.Add(m1);
                    }

                    if (kxs.Count > 0)
                    {
                        OptionPickerDialog k = new OptionPickerDialog();

                        k.Text = kControls.McMsg.LBL_MERGE;
                        k.PromptLabel.Text = kControls.McMsg.LBL_MERGE_IN + StringTable.Get(-2119117868);
                        k.SelectionCombo.Text = z.CurrentPath;

                        k.SelectionCombo.Items.Clear();
                        k.SelectionCombo.Items.Add(y.CurrentPath);
                        k.SelectionCombo.Items.Add(z.CurrentPath);

                        if (k.ShowDialog() == DialogResult.OK)
                        {
                            OperationForm th = new OperationForm(FileUtils.ImageKind.Extract);

                            th.Left = this.Left + (this.Width - th.Width) / 2;
                            th.Top = this.Top + (this.Height - th.Height) / 2;
                            th.StartPosition = FormStartPosition.Manual;

                            th.SetCallback(new OperationForm.ItemCallback(this.OnTaskFinished));

                            th.TargetPath = k.SelectionCombo.Text;

                            foreach (string l in kxs)
                                th.AddItem(l);

                            th.Show();
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }
    private void OnTryRefreshClick(object i, EventArgs x)
    {
        this.TryRefreshActivePane();
    }
    private void TryRefreshActivePane()
    {
        FilePane y = this.GetActiveTab(leftPaneActive);

        if (y == null)
            return;

        if (y.RestorePreviousPath())
            this.ReloadPane(leftPaneActive);
    }
    private void TryRefreshActivePaneState()
    {
        FilePane y = this.GetActiveTab(leftPaneActive);

        if (y == null)
            return;

        if (y.RestoreNextPath())
            this.ReloadPane(leftPaneActive);
    }
    private void OnTryRefreshStateClick(object i, EventArgs x)
    {
        this.TryRefreshActivePaneState();
    }
    #region Odczyt właściwości

    private void OnSyncSelectionClick(object i, EventArgs x)
    {
        try
        {
            FilePane y;
            ListView lv;
            FilePane z;

            y = this.GetActiveTab(leftPaneActive);
            z = this.GetActiveTab(!leftPaneActive);

            lv = y?.FileList;

            if (y == null || z == null)
                return;

            if (y.IsReady && y.Kind != FilePane.PaneKind.Archive && y.Kind != FilePane.PaneKind.Remote)
            {
                if (y.Kind == FilePane.PaneKind.Local || y.Kind == FilePane.PaneKind.Network)
                {
                    FileUtils.RunOperation(FileUtils.ImageKind.Attributes, y.CurrentPath, z.CurrentPath, ref lv);
                }
            }
        }
        catch (Exception e)
        {
            kControls.ExMsgBox.Show(e);
        }
    }

    #endregion
}
