using System.ComponentModel;
using System.Windows.Forms;

public sealed class ToolEntry
{
    public string DisplayName = null;
    public string Description = null;
    public string ExecutablePath = null;
    public string Arguments = null;
    public string Checksum = null;
    public bool IsEnabled = false;
    public bool IsDefault = false;
    public bool IsInstalled = false;
    public bool IsHidden = false;
    public string Category = null;

    // all, the list
    public static System.Collections.Generic.List<ToolEntry> Entries = new System.Collections.Generic.List<ToolEntry>();
    // is loaded
    public static bool IsLoaded = false;

    public override string ToString()
    {
        return DisplayName;
    }
}


public sealed partial class ItemListDialog : System.Windows.Forms.Form
{
    private ToolEntry axPreset;

    private System.Windows.Forms.Label lblDef;
    private System.Windows.Forms.ListBox lsbApplies;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnSetAsDef;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.Button btnImg;
    private System.Windows.Forms.Button btnApply;
    private System.ComponentModel.IContainer components = null;

    public ItemListDialog()
    {
        InitializeComponent();
        axPreset = null;
    }

    public ToolEntry GetSelectedItem()
    {
        return axPreset;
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
