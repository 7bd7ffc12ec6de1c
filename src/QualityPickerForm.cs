/*
 * Modal dialog that offers a fixed list of six format choices in a drop-down list. Buttons
 * carrying DialogResult values let ShowDialog return OK or Cancel without click handlers. The
 * caller reads the public formatComboBox for the chosen entry.
 */
using System;
using System.Collections.Generic;

public sealed class QualityPickerForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label formatLabel;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	public System.Windows.Forms.ComboBox formatComboBox;
	public QualityPickerForm()
	{
		InitializeComponent();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.formatLabel = new System.Windows.Forms.Label();
		this.formatComboBox = new System.Windows.Forms.ComboBox();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.formatLabel.AutoSize = true;
		this.formatLabel.Location = new System.Drawing.Point(9, 9);
		this.formatLabel.Name = StringTable.Get(-2119134031);
		this.formatLabel.Size = new System.Drawing.Size(80, 13);
		this.formatLabel.TabIndex = 0;
		this.formatLabel.Text = StringTable.Get(-2119134053);
		this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.formatComboBox.FormattingEnabled = true;
		object[] formats = new object[6];
		formats[0] = StringTable.Get(-2119133851);
		formats[1] = StringTable.Get(-2119133877);
		formats[2] = StringTable.Get(-2119133905);
		formats[3] = StringTable.Get(-2119133902);
		formats[4] = StringTable.Get(-2119133930);
		formats[5] = StringTable.Get(-2119133703);
		this.formatComboBox.Items.AddRange(formats);
		this.formatComboBox.Location = new System.Drawing.Point(12, 25);
		this.formatComboBox.Name = StringTable.Get(-2119133733);
		this.formatComboBox.Size = new System.Drawing.Size(318, 21);
		this.formatComboBox.TabIndex = 1;
		this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(174, 55);
		this.okButton.Name = StringTable.Get(-2119115125);
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 6;
		this.okButton.Text = StringTable.Get(-2119115105);
		this.okButton.UseVisualStyleBackColor = true;
		this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(255, 55);
		this.cancelButton.Name = StringTable.Get(-2119118596);
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 5;
		this.cancelButton.Text = StringTable.Get(-2119118644);
		this.cancelButton.UseVisualStyleBackColor = true;
		base.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new System.Drawing.Size(342, 90);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.formatComboBox);
		base.Controls.Add(this.formatLabel);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(-2119133778);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(-2119133792);
		base.TopMost = true;
		base.Load += new System.EventHandler(this.QualityPickerForm_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	/// <summary>
	/// Localized texts replace the designer texts when the form loads.
	/// </summary>
	private void QualityPickerForm_Load(object sender, System.EventArgs e)
	{
		this.Text = kControls.McMsg.LBL_MOVIEQUALITY;
		this.formatLabel.Text = kControls.McMsg.LBL_CHOOSEFORMAT + StringTable.Get(-2119117868);
		this.cancelButton.Text = kControls.McMsg.BTN_CANCEL;
		this.okButton.Text = kControls.McMsg.BTN_OK;
		// Preselects the second entry; the guard avoids an out-of-range index if the list holds
		// fewer than two items.
		if (this.formatComboBox.Items.Count > 1)
		{
			this.formatComboBox.SelectedIndex = 1;
		}
	}
}
