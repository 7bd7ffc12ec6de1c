/*
 * Collects a path and a volume name in a fixed-size modal dialog whose OK and Cancel buttons close
 * it through their DialogResult values, so Enter and Escape do the same. The caller reads the
 * public PathBox and NameBox after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// ISO image: the image file to write and its volume name.
/// </summary>
public sealed class Asn1ExportDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label pathLabel;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox PathBox;
    public System.Windows.Forms.TextBox NameBox;

    public Asn1ExportDialog()
    {
        InitializeComponent();
    }

    void Asn1ExportDialog_Load( object sender, EventArgs e )
    {
        // Every ampersand is removed from the menu caption so no access-key marker reaches the
        // title bar.
        Text = kControls.McMsg.MNU_FILE_ISOCREATE.Replace( "&", string.Empty );
        pathLabel.Text = kControls.McMsg.LBL_PATH + ":";
        btnOK.Text = kControls.McMsg.BTN_OK;
        btnCancel.Text = kControls.McMsg.BTN_CANCEL;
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

    /// <summary>
    /// NameBox upper-cases typed text and accepts at most 32 characters.
    /// </summary>
    private void InitializeComponent()
    {
        this.pathLabel = new System.Windows.Forms.Label();
        this.PathBox = new System.Windows.Forms.TextBox();
        this.nameLabel = new System.Windows.Forms.Label();
        this.NameBox = new System.Windows.Forms.TextBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // pathLabel
        // 
        this.pathLabel.AutoSize = true;
        this.pathLabel.Location = new System.Drawing.Point(12, 9);
        this.pathLabel.Name = "pathLabel";
        this.pathLabel.Size = new System.Drawing.Size(32, 13);
        this.pathLabel.TabIndex = 0;
        this.pathLabel.Text = "Path:";
        // 
        // PathBox
        // 
        this.PathBox.Location = new System.Drawing.Point(15, 25);
        this.PathBox.Name = "PathBox";
        this.PathBox.Size = new System.Drawing.Size(400, 20);
        this.PathBox.TabIndex = 1;
        // 
        // nameLabel
        // 
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(12, 56);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new System.Drawing.Size(74, 13);
        this.nameLabel.TabIndex = 2;
        this.nameLabel.Text = "Volume name:";
        // 
        // NameBox
        // 
        this.NameBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.NameBox.Location = new System.Drawing.Point(15, 72);
        this.NameBox.MaxLength = 32;
        this.NameBox.Name = "NameBox";
        this.NameBox.Size = new System.Drawing.Size(200, 20);
        this.NameBox.TabIndex = 3;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(259, 108);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 4;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(340, 108);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 5;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // Asn1ExportDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(427, 143);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.NameBox);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.PathBox);
        this.Controls.Add(this.pathLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Asn1ExportDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Create ISO image";
        this.Load += new System.EventHandler(this.Asn1ExportDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
