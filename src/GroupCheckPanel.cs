using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class GroupCheckPanel : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.GroupBox gbxNetwork;
    private System.Windows.Forms.CheckBox cbxNetworkEnable;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public GroupCheckPanel()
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
