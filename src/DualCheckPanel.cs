using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DualCheckPanel : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.GroupBox gbxSercret;
    private System.Windows.Forms.CheckBox cbxSecretComp;
    private System.Windows.Forms.CheckBox cbxSecretService;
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
        gbxSercret.Text = "Mouse";
        cbxSecretComp.Text = "Mark files with the right mouse button";
        cbxSecretService.Text = "Open the context menu by holding the right mouse button";
        cbxSecretComp.Checked = SettingsDialog.Options.MarkWithRightClick;
        cbxSecretService.Checked = SettingsDialog.Options.DelayedContextMenu;
    }

    private void CheckBoxClick(object sender, System.EventArgs e)
    {
        SettingsDialog.Options.MarkWithRightClick = cbxSecretComp.Checked;
        SettingsDialog.Options.DelayedContextMenu = cbxSecretService.Checked;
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
