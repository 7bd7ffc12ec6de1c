/*
 * Modal prompt: callers set PromptLabel's text and fill SelectionCombo through the public fields,
 * call ShowDialog, then read the combo and OptionCheck back. OK and Cancel close the dialog with
 * their DialogResult, and Enter and Esc press them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The prompt most commands use: a caption, a line of text with a list of choices, and (when asked for) one option.
/// </summary>
public sealed class OptionPickerDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    public System.Windows.Forms.Label PromptLabel;
    public System.Windows.Forms.ComboBox SelectionCombo;
    public System.Windows.Forms.CheckBox OptionCheck;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

    public OptionPickerDialog() : this(false)
    {
    }

    public OptionPickerDialog(bool showOption)
    {
        InitializeComponent();
        // Only visibility changes, so OptionCheck is always present and its Checked state can be
        // read even when hidden.
        OptionCheck.Visible = showOption;
    }

    void OptionPickerDialog_Load( object sender, EventArgs e )
    {
        btnOK.Text = kControls.McMsg.BTN_OK;
        btnCancel.Text = kControls.McMsg.BTN_CANCEL;
        SelectionCombo.Focus();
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
        this.PromptLabel = new System.Windows.Forms.Label();
        this.SelectionCombo = new System.Windows.Forms.ComboBox();
        this.OptionCheck = new System.Windows.Forms.CheckBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // PromptLabel
        // 
        this.PromptLabel.AutoSize = true;
        this.PromptLabel.Location = new System.Drawing.Point(12, 9);
        this.PromptLabel.Name = "PromptLabel";
        this.PromptLabel.Size = new System.Drawing.Size(0, 13);
        this.PromptLabel.TabIndex = 0;
        // 
        // SelectionCombo
        // 
        this.SelectionCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.SelectionCombo.Location = new System.Drawing.Point(15, 28);
        this.SelectionCombo.Name = "SelectionCombo";
        this.SelectionCombo.Size = new System.Drawing.Size(440, 21);
        this.SelectionCombo.TabIndex = 1;
        // 
        // OptionCheck
        // 
        this.OptionCheck.AutoSize = true;
        this.OptionCheck.Location = new System.Drawing.Point(15, 58);
        this.OptionCheck.Name = "OptionCheck";
        this.OptionCheck.Size = new System.Drawing.Size(15, 14);
        this.OptionCheck.TabIndex = 2;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(299, 84);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 3;
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(380, 84);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 4;
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // OptionPickerDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(467, 119);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.OptionCheck);
        this.Controls.Add(this.SelectionCombo);
        this.Controls.Add(this.PromptLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OptionPickerDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Load += new System.EventHandler(this.OptionPickerDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
