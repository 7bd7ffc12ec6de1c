using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// About: the program's name, version and copyright.
/// </summary>
public sealed class AboutDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label versionLabel;
    private System.Windows.Forms.Label copyrightLabel;
    private System.Windows.Forms.Button btnOK;

    public AboutDialog()
    {
        InitializeComponent();
    }

    void AboutDialog_Load( object sender, EventArgs e )
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        // The '&' marks the menu item's access key; it is removed so the window title shows plain
        // text.
        Text = kControls.McMsg.MNU_HELP_ABOUT.Replace( "&", string.Empty );
        // Replaces the product name the designer sets as placeholder text.
        nameLabel.Text = Application.ProductName;
        versionLabel.Text = kControls.McMsg.LBL_FILEVERSION + ": " + assembly.GetName().Version;
        object[] copyright = assembly.GetCustomAttributes( typeof( AssemblyCopyrightAttribute ), false );
        copyrightLabel.Text = copyright.Length > 0 ? ( (AssemblyCopyrightAttribute) copyright[0] ).Copyright : string.Empty;
        btnOK.Text = kControls.McMsg.BTN_OK;
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.nameLabel = new System.Windows.Forms.Label();
        this.versionLabel = new System.Windows.Forms.Label();
        this.copyrightLabel = new System.Windows.Forms.Label();
        this.btnOK = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // nameLabel
        // 
        this.nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
        this.nameLabel.Location = new System.Drawing.Point(12, 12);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new System.Drawing.Size(300, 24);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = "kCommander";
        // 
        // versionLabel
        // 
        this.versionLabel.Location = new System.Drawing.Point(12, 44);
        this.versionLabel.Name = "versionLabel";
        this.versionLabel.Size = new System.Drawing.Size(300, 18);
        this.versionLabel.TabIndex = 1;
        // 
        // copyrightLabel
        // 
        this.copyrightLabel.Location = new System.Drawing.Point(12, 66);
        this.copyrightLabel.Name = "copyrightLabel";
        this.copyrightLabel.Size = new System.Drawing.Size(300, 18);
        this.copyrightLabel.TabIndex = 2;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(237, 97);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 3;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // AboutDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnOK;
        this.ClientSize = new System.Drawing.Size(324, 132);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.copyrightLabel);
        this.Controls.Add(this.versionLabel);
        this.Controls.Add(this.nameLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About";
        this.Load += new System.EventHandler(this.AboutDialog_Load);
        this.ResumeLayout(false);
    }

    #endregion
}
