using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using kControls;

public sealed partial class MainForm : Form {
    /// <summary>
    /// Chooses a link from the string table by the active language file and opens it with the
    /// system's default handler; any failure is shown in a message box instead of propagating.
    /// </summary>
    private void OpenDonateLink(Object sender, EventArgs e) {
        try {
            String url = StringTable.Get(-2119154877);
            if (AppSettings.ActiveOptions.LanguageFile != null) {
                // The prefix test is case-insensitive because the file name is lowered first; a
                // null language file takes the else branch below instead.
                if (AppSettings.ActiveOptions.LanguageFile.ToLower().StartsWith(StringTable.Get(-2119155070))) {
                    url = StringTable.Get(-2119154877);
                } else {
                    url = StringTable.Get(-2119154893);
                }
            } else {
                url = StringTable.Get(-2119154877);
            }
            // An empty table entry leaves nothing to open, so Process.Start is not called.
            if (url.Length > 0) {
                Process.Start(url);
            }
        } catch (Exception exc) {
            ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Builds a burn window from the active pane's selection and shows it without blocking, so the
    /// main form stays usable.
    /// </summary>
    private void StartBurn() {
        try {
            FilePane tab = GetActiveTab(leftPaneActive);

            // No active tab, or one that is not ready, returns quietly and opens no window.
            if (tab == null || !tab.IsReady) {
                return;
            }

            // Archive and remote panes open no burn window.
            if (tab.Kind != FilePane.PaneKind.Archive && tab.Kind != FilePane.PaneKind.Remote) { //ISO sau 7z
                List<String> paths = CollectSelectedPaths(leftPaneActive, false, false, true);
                BurnUtils.BurnFrm burnForm = new BurnUtils.BurnFrm();

                if (paths.Count > 0) {
                    // Each path is checked on disk: files and folders are added by their kind, and
                    // a path that no longer exists is dropped.
                    foreach (String item in paths) {
                        if (System.IO.File.Exists(item)) {
                            burnForm.AddFile(item);
                        } else if (System.IO.Directory.Exists(item)) {
                            burnForm.AddDirectory(item);
                        }
                    }
                }

                FileUtils.CenterForm(this, burnForm);

                burnForm.Show();

                // Marks are cleared as soon as Show returns, while the burn window is still open.
                ClearActivePaneMarks();
            }
        } catch (Exception exc) {
            ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// Utilizatorul face clic pe butonul "Burn"
    /// </summary>
    private void OnBurnClicked(Object sender, EventArgs e) {
        StartBurn();
    }

    private void OnFtpListClick(Object sender, EventArgs e) {
        OpenToolConnection();
    }

    private void OnIpInfoClick(Object sender, EventArgs e) {
        try {
            ShowNetworkInfo();
        } catch (Exception exc) {
            ExMsgBox.Show(exc);
        }
    }

    /// <summary>
    /// ToString returns Label, so a WinForms list or combo box shows the label while Key stays
    /// available on the selected item.
    /// </summary>
    public sealed class DriveComboItem {
        public String Key;
        public String Label;


        public DriveComboItem(String key, String label) {
            Key = key;
            Label = label;
        }

        public override String ToString() {
            return Label;
        }
    }

    private struct NavigationEntry {
        public String Root;
        public String LastPath;
    }

    public delegate void VoidAction();
}
