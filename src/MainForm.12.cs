using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using kControls;

public sealed partial class MainForm : Form {
    private void OpenHelpLink(Object sender, EventArgs e) {
        try {
            String url = StringTable.Get(-2119154877);
            if (AppSettings.ActiveOptions.LanguageFile != null) {
                if (AppSettings.ActiveOptions.LanguageFile.ToLower().StartsWith(StringTable.Get(-2119155070))) {
                    url = StringTable.Get(-2119154877);
                } else {
                    url = StringTable.Get(-2119154893);
                }
            } else {
                url = StringTable.Get(-2119154877);
            }
            if (url.Length > 0) {
                Process.Start(url);
            }
        } catch (Exception exc) {
            ExMsgBox.Show(exc);
        }
    }

    private void StartBurn() {
        try {
            FilePane tab = GetActiveTab(leftPaneActive);
            var location = tab?.Location;

            if (tab == null || !tab.IsReady) {
                return;
            }

            if (tab.Kind != FilePane.PaneKind.Archive && tab.Kind != FilePane.PaneKind.Remote) { //ISO sau 7z
                List<String> folders = CollectSelectedPaths(leftPaneActive, false, false, true);
                BurnUtils.BurnFrm bbfrm = new BurnUtils.BurnFrm();

                if (folders.Count > 0) {
                    foreach (String item in folders) {
                        if (System.IO.File.Exists(item)) {
                            bbfrm.AddFile(item);
                        } else if (System.IO.Directory.Exists(item)) {
                            bbfrm.AddDirectory(item);
                        }
                    }
                }

                FileUtils.CenterForm(this, bbfrm);

                bbfrm.Show();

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

    private void OnCommandTwoClick(Object sender, EventArgs e) {
        OpenToolConnection();
    }

    private void OnCommandThreeClick(Object sender, EventArgs e) {
        try {
            ShowNetworkInfo();
        } catch (Exception exc) {
            ExMsgBox.Show(exc);
        }
    }

    public sealed class DriveComboItem {
        public String Key;
        public String Label;


        public DriveComboItem(String val, String disp) {
            Key = val;
            Label = disp;
        }

        public override String ToString() {
            return Label;
        }
    }

    private struct NavigationEntry {
        public String First;
        public String Second;
    }

    public delegate void VoidAction();
}
