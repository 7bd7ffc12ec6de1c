/*
 * Settings page with a single proxy check box: Load sets localized captions and the box from
 * SettingsDialog.Options.UseProxy, and a click writes the box state back.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class GroupCheckPanel : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.GroupBox gbxNetwork;
    private System.Windows.Forms.CheckBox cbxUseProxy;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public GroupCheckPanel()
    {
        InitializeComponent();            
    }

    private void GroupCheckPanel_Load(object sender, System.EventArgs e)
    {
        gbxNetwork.Text = kControls.McMsg.LBL_PROXY;
        cbxUseProxy.Text = kControls.McMsg.LBL_USEPROXY;
        cbxUseProxy.Checked = SettingsDialog.Options.UseProxy;
    }

    private void CheckBoxClick(object sender, System.EventArgs e)
    {
        // Only a click writes the flag; setting Checked during Load raises no Click, so opening
        // the page changes nothing.
        SettingsDialog.Options.UseProxy = cbxUseProxy.Checked;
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
