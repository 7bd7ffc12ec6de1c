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
