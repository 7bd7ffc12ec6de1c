/*
 * Settings page with two mouse check boxes bound to SettingsDialog.Options: Load sets the captions
 * and current values, and a click copies both check states back.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DualCheckPanel : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.GroupBox gbxMouse;
    private System.Windows.Forms.CheckBox cbxMarkWithRightClick;
    private System.Windows.Forms.CheckBox cbxDelayedContextMenu;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public DualCheckPanel()
    {
        InitializeComponent();          
    }

    private void DualCheckPanel_Load(object sender, System.EventArgs e)
    {
        // The captions are fixed English text, unlike pages that read theirs from McMsg.
        gbxMouse.Text = "Mouse";
        cbxMarkWithRightClick.Text = "Mark files with the right mouse button";
        cbxDelayedContextMenu.Text = "Open the context menu by holding the right mouse button";
        cbxMarkWithRightClick.Checked = SettingsDialog.Options.MarkWithRightClick;
        cbxDelayedContextMenu.Checked = SettingsDialog.Options.DelayedContextMenu;
    }

    private void CheckBoxClick(object sender, System.EventArgs e)
    {
        // Both flags are written whichever box was clicked, so one handler can serve both boxes.
        SettingsDialog.Options.MarkWithRightClick = cbxMarkWithRightClick.Checked;
        SettingsDialog.Options.DelayedContextMenu = cbxDelayedContextMenu.Checked;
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
