using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class FeatureCheckPanel : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.GroupBox gbxGeneral;
    private System.Windows.Forms.CheckBox chkAppName;
    private System.Windows.Forms.CheckBox chkLogo;
    private System.Windows.Forms.CheckBox chkOption3;
    private System.Windows.Forms.CheckBox chkOption4;
    private System.Windows.Forms.CheckBox chkOption5;
    private System.Windows.Forms.CheckBox chkOption6;
    private System.Windows.Forms.CheckBox chkOption7;
    private System.Windows.Forms.CheckBox chkOption8;
    private System.Windows.Forms.CheckBox chkOption9;
    private System.Windows.Forms.CheckBox chkOption10;
    private System.Windows.Forms.CheckBox chkOption11;
    private System.Windows.Forms.CheckBox chkOption12;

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
        gbxGeneral.Text = "Show";
        chkAppName.Text = "Function key bar";
        chkLogo.Text = "Command line";
        chkOption3.Text = "Drive list";
        chkOption4.Text = "Drive bar";
        chkOption5.Text = "Path bar";
        chkOption6.Text = kControls.McMsg.TBS_BACK;
        chkOption7.Text = kControls.McMsg.TBS_FORWARD;
        chkOption8.Text = kControls.McMsg.TBS_UP;
        chkOption9.Text = kControls.McMsg.TBS_REFRESH;
        chkOption10.Text = "Home";
        chkOption11.Text = "Column headers";
        chkOption12.Text = "Grid lines";

        OptionsData options = SettingsDialog.Options;
        chkAppName.Checked = options.ShowFunctionKeys;
        chkLogo.Checked = options.ShowCommandLine;
        chkOption3.Checked = options.ShowDriveList;
        chkOption4.Checked = options.ShowDriveBar;
        chkOption5.Checked = options.ShowPathBar;
        chkOption6.Checked = options.ShowBackButton;
        chkOption7.Checked = options.ShowForwardButton;
        chkOption8.Checked = options.ShowUpButton;
        chkOption9.Checked = options.ShowRefreshButton;
        chkOption10.Checked = options.ShowHomeButton;
        chkOption11.Checked = options.ShowColumnHeaders;
        chkOption12.Checked = options.ShowGridLines;
    }

    private void CheckBoxClick(object sender, System.EventArgs e)
    {
        OptionsData options = SettingsDialog.Options;
        options.ShowFunctionKeys = chkAppName.Checked;
        options.ShowCommandLine = chkLogo.Checked;
        options.ShowDriveList = chkOption3.Checked;
        options.ShowDriveBar = chkOption4.Checked;
        options.ShowPathBar = chkOption5.Checked;
        options.ShowBackButton = chkOption6.Checked;
        options.ShowForwardButton = chkOption7.Checked;
        options.ShowUpButton = chkOption8.Checked;
        options.ShowRefreshButton = chkOption9.Checked;
        options.ShowHomeButton = chkOption10.Checked;
        options.ShowColumnHeaders = chkOption11.Checked;
        options.ShowGridLines = chkOption12.Checked;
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
