/*
 * Collects a destination folder and a piece size in KB for splitting a file. Its two input
 * controls are public fields, so a caller can read them once the dialog closes, with OK or Cancel
 * as the DialogResult. The designer limits the piece size to 1 through 4194304, starting at 1024,
 * and Load swaps in captions from kControls.McMsg but leaves the size label's text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Split: the folder that receives the pieces and the size of one piece in KB.
/// </summary>
public sealed class CopyDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label targetLabel;
    private System.Windows.Forms.Label sizeLabel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox TargetTextBox;
    public System.Windows.Forms.NumericUpDown PieceSizeBox;

    public CopyDialog()
    {
        InitializeComponent();
    }

    void CopyDialog_Load( object sender, EventArgs e )
    {
        // Drops the "&" mnemonic marker of the menu caption so the title does not show it.
        Text = kControls.McMsg.MNU_FILE_SPLIT.Replace( "&", string.Empty );
        targetLabel.Text = kControls.McMsg.LBL_DSTDIR + ":";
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

    private void InitializeComponent()
    {
        this.targetLabel = new System.Windows.Forms.Label();
        this.TargetTextBox = new System.Windows.Forms.TextBox();
        this.sizeLabel = new System.Windows.Forms.Label();
        this.PieceSizeBox = new System.Windows.Forms.NumericUpDown();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.PieceSizeBox)).BeginInit();
        this.SuspendLayout();
        // 
        // targetLabel
        // 
        this.targetLabel.AutoSize = true;
        this.targetLabel.Location = new System.Drawing.Point(12, 9);
        this.targetLabel.Name = "targetLabel";
        this.targetLabel.Size = new System.Drawing.Size(41, 13);
        this.targetLabel.TabIndex = 0;
        this.targetLabel.Text = "Target:";
        // 
        // TargetTextBox
        // 
        this.TargetTextBox.Location = new System.Drawing.Point(15, 25);
        this.TargetTextBox.Name = "TargetTextBox";
        this.TargetTextBox.Size = new System.Drawing.Size(400, 20);
        this.TargetTextBox.TabIndex = 1;
        // 
        // sizeLabel
        // 
        this.sizeLabel.AutoSize = true;
        this.sizeLabel.Location = new System.Drawing.Point(12, 56);
        this.sizeLabel.Name = "sizeLabel";
        this.sizeLabel.Size = new System.Drawing.Size(86, 13);
        this.sizeLabel.TabIndex = 2;
        this.sizeLabel.Text = "Piece size (KB):";
        // 
        // PieceSizeBox
        // 
        this.PieceSizeBox.Location = new System.Drawing.Point(15, 72);
        this.PieceSizeBox.Maximum = new decimal(new int[] {
        4194304,
        0,
        0,
        0});
        this.PieceSizeBox.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.PieceSizeBox.Name = "PieceSizeBox";
        this.PieceSizeBox.Size = new System.Drawing.Size(120, 20);
        this.PieceSizeBox.TabIndex = 3;
        this.PieceSizeBox.ThousandsSeparator = true;
        this.PieceSizeBox.Value = new decimal(new int[] {
        1024,
        0,
        0,
        0});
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
        // CopyDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(427, 143);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.PieceSizeBox);
        this.Controls.Add(this.sizeLabel);
        this.Controls.Add(this.TargetTextBox);
        this.Controls.Add(this.targetLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CopyDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Split";
        this.Load += new System.EventHandler(this.CopyDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.PieceSizeBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
