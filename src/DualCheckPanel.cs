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
