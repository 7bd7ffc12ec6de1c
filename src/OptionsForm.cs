/*
 * Shows a fixed licence text: the constructor puts the constant text into a read-only multiline
 * box, and Load sets the title and button text from kControls.McMsg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Help > Licence: shows the licence text.
/// </summary>
public sealed class OptionsForm : Form
{
    private const string LicenceText =
        "kCommander is free software.\r\n\r\n" +
        "You may use, copy and give away this program at no charge.\r\n\r\n" +
        "THE PROGRAM IS PROVIDED \"AS IS\", WITHOUT WARRANTY OF ANY KIND, EXPRESS OR IMPLIED. " +
        "IN NO EVENT SHALL THE AUTHORS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY " +
        "ARISING FROM THE USE OF THE PROGRAM.";

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.TextBox licenceTextBox;
    /// <summary>
    /// The single button is both AcceptButton and CancelButton, so Enter and Esc both close the
    /// form with DialogResult.OK.
    /// </summary>
    private System.Windows.Forms.Button btnOK;

    public OptionsForm()
    {
        InitializeComponent();
        licenceTextBox.Text = LicenceText;
    }

    void OptionsForm_Load( object sender, EventArgs e )
    {
        // Strips the ampersand accelerator mark from the menu caption, so text like "&Licence"
        // shows as "Licence" in the title bar.
        Text = kControls.McMsg.MNU_HELP_LICENCE.Replace( "&", string.Empty );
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
        this.licenceTextBox = new System.Windows.Forms.TextBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // licenceTextBox
        // 
        this.licenceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.licenceTextBox.BackColor = System.Drawing.SystemColors.Window;
        this.licenceTextBox.Location = new System.Drawing.Point(12, 12);
        this.licenceTextBox.Multiline = true;
        this.licenceTextBox.Name = "licenceTextBox";
        this.licenceTextBox.ReadOnly = true;
        this.licenceTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.licenceTextBox.Size = new System.Drawing.Size(460, 240);
        this.licenceTextBox.TabIndex = 0;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(397, 262);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 1;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // OptionsForm
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnOK;
        this.ClientSize = new System.Drawing.Size(484, 297);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.licenceTextBox);
        this.MinimizeBox = false;
        this.Name = "OptionsForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Licence";
        this.Load += new System.EventHandler(this.OptionsForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
