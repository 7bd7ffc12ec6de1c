/*
 * Settings page of twelve check boxes, one per show flag of OptionsData reached through
 * SettingsDialog.Options. Load sets the captions, then the check states from the flags;
 * CheckBoxClick copies all twelve states back in the same order. Adding a flag means a field here,
 * a caption and a read in Load, and a write in CheckBoxClick.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class FeatureCheckPanel : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.GroupBox gbxGeneral;
    private System.Windows.Forms.CheckBox chkFunctionKeys;
    private System.Windows.Forms.CheckBox chkCommandLine;
    private System.Windows.Forms.CheckBox chkDriveList;
    private System.Windows.Forms.CheckBox chkDriveBar;
    private System.Windows.Forms.CheckBox chkPathBar;
    private System.Windows.Forms.CheckBox chkBackButton;
    private System.Windows.Forms.CheckBox chkForwardButton;
    private System.Windows.Forms.CheckBox chkUpButton;
    private System.Windows.Forms.CheckBox chkRefreshButton;
    private System.Windows.Forms.CheckBox chkHomeButton;
    private System.Windows.Forms.CheckBox chkColumnHeaders;
    private System.Windows.Forms.CheckBox chkGridLines;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public FeatureCheckPanel()
    {
        InitializeComponent();
    }

    private void FeatureCheckPanel_Load(object sender, System.EventArgs e)
    {
        // Captions go first, then states; setting Checked in code raises no Click event, so
        // loading the page does not write the flags back.
        gbxGeneral.Text = "Show";
        chkFunctionKeys.Text = "Function key bar";
        chkCommandLine.Text = "Command line";
        chkDriveList.Text = "Drive list";
        chkDriveBar.Text = "Drive bar";
        chkPathBar.Text = "Path bar";
        // Back, forward, up and refresh use the localized toolbar texts; home and the other
        // captions stay in English.
        chkBackButton.Text = kControls.McMsg.TBS_BACK;
        chkForwardButton.Text = kControls.McMsg.TBS_FORWARD;
        chkUpButton.Text = kControls.McMsg.TBS_UP;
        chkRefreshButton.Text = kControls.McMsg.TBS_REFRESH;
        chkHomeButton.Text = "Home";
        chkColumnHeaders.Text = "Column headers";
        chkGridLines.Text = "Grid lines";

        OptionsData options = SettingsDialog.Options;
        chkFunctionKeys.Checked = options.ShowFunctionKeys;
        chkCommandLine.Checked = options.ShowCommandLine;
        chkDriveList.Checked = options.ShowDriveList;
        chkDriveBar.Checked = options.ShowDriveBar;
        chkPathBar.Checked = options.ShowPathBar;
        chkBackButton.Checked = options.ShowBackButton;
        chkForwardButton.Checked = options.ShowForwardButton;
        chkUpButton.Checked = options.ShowUpButton;
        chkRefreshButton.Checked = options.ShowRefreshButton;
        chkHomeButton.Checked = options.ShowHomeButton;
        chkColumnHeaders.Checked = options.ShowColumnHeaders;
        chkGridLines.Checked = options.ShowGridLines;
    }

    private void CheckBoxClick(object sender, System.EventArgs e)
    {
        // Writes every flag, not only the clicked one, so a single handler can serve all twelve
        // boxes.
        OptionsData options = SettingsDialog.Options;
        options.ShowFunctionKeys = chkFunctionKeys.Checked;
        options.ShowCommandLine = chkCommandLine.Checked;
        options.ShowDriveList = chkDriveList.Checked;
        options.ShowDriveBar = chkDriveBar.Checked;
        options.ShowPathBar = chkPathBar.Checked;
        options.ShowBackButton = chkBackButton.Checked;
        options.ShowForwardButton = chkForwardButton.Checked;
        options.ShowUpButton = chkUpButton.Checked;
        options.ShowRefreshButton = chkRefreshButton.Checked;
        options.ShowHomeButton = chkHomeButton.Checked;
        options.ShowColumnHeaders = chkColumnHeaders.Checked;
        options.ShowGridLines = chkGridLines.Checked;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if(components != null)
                components.Dispose();
        }
        base.Dispose( disposing );
    }
}
