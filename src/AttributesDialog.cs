/*
 * A modal Windows Forms dialog collects attribute changes and an optional date and time for the
 * selected items, exposing its check boxes and pickers as public fields for the caller. The four
 * attribute check boxes start Indeterminate with AutoCheck off, and each one's Click handler moves
 * it through three states. OK and Cancel close the dialog through their DialogResult values. On
 * Load, every caption is replaced with McMsg strings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using kControls;
#pragma warning disable 1591

public sealed class AttributesDialog : Form {
	private IContainer components;

	private GroupBox attributesGroupBox;

	private GroupBox dateTimeGroupBox;

	private Button cancelButton;

	private Button okButton;

	public CheckBox RecurseSubdirsCheckBox;

	public CheckBox HiddenCheckBox;

	public CheckBox ReadOnlyCheckBox;

	public CheckBox ArchiveCheckBox;

	public CheckBox SystemCheckBox;

	/// <summary>
	/// Both pickers show a check box and start unchecked, so the caller can read Checked to see
	/// whether a date or time was chosen.
	/// </summary>
	public DateTimePicker DatePicker;

	public DateTimePicker TimePicker;

	public AttributesDialog() {
		InitializeComponent();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		RecurseSubdirsCheckBox = new CheckBox();
		attributesGroupBox = new GroupBox();
		SystemCheckBox = new CheckBox();
		HiddenCheckBox = new CheckBox();
		ReadOnlyCheckBox = new CheckBox();
		ArchiveCheckBox = new CheckBox();
		dateTimeGroupBox = new GroupBox();
		TimePicker = new DateTimePicker();
		DatePicker = new DateTimePicker();
		cancelButton = new Button();
		okButton = new Button();
		attributesGroupBox.SuspendLayout();
		dateTimeGroupBox.SuspendLayout();
		SuspendLayout();
		RecurseSubdirsCheckBox.AutoSize = true;
		RecurseSubdirsCheckBox.Location = new Point(12, 12);
		RecurseSubdirsCheckBox.Name = "_chkRecurse";
		RecurseSubdirsCheckBox.Size = new Size(171, 17);
		RecurseSubdirsCheckBox.TabIndex = 0;
		RecurseSubdirsCheckBox.Text = "Recurse into subdirectories";
		RecurseSubdirsCheckBox.UseVisualStyleBackColor = true;
		attributesGroupBox.Controls.Add(SystemCheckBox);
		attributesGroupBox.Controls.Add(HiddenCheckBox);
		attributesGroupBox.Controls.Add(ReadOnlyCheckBox);
		attributesGroupBox.Controls.Add(ArchiveCheckBox);
		attributesGroupBox.Location = new Point(12, 35);
		attributesGroupBox.Name = "_grpAttrs";
		attributesGroupBox.Size = new Size(317, 116);
		attributesGroupBox.TabIndex = 1;
		attributesGroupBox.TabStop = false;
		attributesGroupBox.Text = "Change attributes of all selected items to:";
		SystemCheckBox.AutoCheck = false;
		SystemCheckBox.AutoSize = true;
		SystemCheckBox.Checked = true;
		SystemCheckBox.CheckState = CheckState.Indeterminate;
		SystemCheckBox.Location = new Point(16, 92);
		SystemCheckBox.Name = "_chkSystem";
		SystemCheckBox.Size = new Size(93, 17);
		SystemCheckBox.TabIndex = 3;
		SystemCheckBox.Text = "System (-,+,=)";
		SystemCheckBox.UseVisualStyleBackColor = true;
		SystemCheckBox.Click += new EventHandler(SystemCheckBox_Click);
		HiddenCheckBox.AutoCheck = false;
		HiddenCheckBox.AutoSize = true;
		HiddenCheckBox.Checked = true;
		HiddenCheckBox.CheckState = CheckState.Indeterminate;
		HiddenCheckBox.Location = new Point(16, 69);
		HiddenCheckBox.Name = "_chkHidden";
		HiddenCheckBox.Size = new Size(71, 17);
		HiddenCheckBox.TabIndex = 2;
		HiddenCheckBox.Text = "Hidden (-,+,=)";
		HiddenCheckBox.UseVisualStyleBackColor = true;
		HiddenCheckBox.Click += new EventHandler(HiddenCheckBox_Click);
		ReadOnlyCheckBox.AutoCheck = false;
		ReadOnlyCheckBox.AutoSize = true;
		ReadOnlyCheckBox.Checked = true;
		ReadOnlyCheckBox.CheckState = CheckState.Indeterminate;
		ReadOnlyCheckBox.Location = new Point(16, 46);
		ReadOnlyCheckBox.Name = "_chkReadOnly";
		ReadOnlyCheckBox.Size = new Size(119, 17);
		ReadOnlyCheckBox.TabIndex = 1;
		ReadOnlyCheckBox.Text = "Read-only (-,+,=)";
		ReadOnlyCheckBox.UseVisualStyleBackColor = true;
		ReadOnlyCheckBox.Click += new EventHandler(ReadOnlyCheckBox_Click);
		ArchiveCheckBox.AutoCheck = false;
		ArchiveCheckBox.AutoSize = true;
		ArchiveCheckBox.Checked = true;
		ArchiveCheckBox.CheckState = CheckState.Indeterminate;
		ArchiveCheckBox.Location = new Point(16, 23);
		ArchiveCheckBox.Name = "_chkArchive";
		ArchiveCheckBox.Size = new Size(92, 17);
		ArchiveCheckBox.TabIndex = 0;
		ArchiveCheckBox.Text = "Archive (-,+,=)";
		ArchiveCheckBox.UseVisualStyleBackColor = true;
		ArchiveCheckBox.Click += new EventHandler(ArchiveCheckBox_Click);
		dateTimeGroupBox.Controls.Add(TimePicker);
		dateTimeGroupBox.Controls.Add(DatePicker);
		dateTimeGroupBox.Location = new Point(12, 157);
		dateTimeGroupBox.Name = "_grpTimes";
		dateTimeGroupBox.Size = new Size(317, 54);
		dateTimeGroupBox.TabIndex = 2;
		dateTimeGroupBox.TabStop = false;
		dateTimeGroupBox.Text = "...and set their Date and Time properties to:";
		TimePicker.Checked = false;
		TimePicker.Format = DateTimePickerFormat.Time;
		TimePicker.Location = new Point(187, 19);
		TimePicker.Name = "_dtmTime";
		TimePicker.ShowCheckBox = true;
		TimePicker.ShowUpDown = true;
		TimePicker.Size = new Size(124, 20);
		TimePicker.TabIndex = 2;
		DatePicker.Checked = false;
		DatePicker.Location = new Point(6, 19);
		DatePicker.Name = "_dtmDate";
		DatePicker.ShowCheckBox = true;
		DatePicker.Size = new Size(175, 20);
		DatePicker.TabIndex = 1;
		cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(254, 219);
		cancelButton.Name = "_btnCancel";
		cancelButton.Size = new Size(75, 23);
		cancelButton.TabIndex = 3;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = true;
		okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(173, 219);
		okButton.Name = "_btnOK";
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 4;
		okButton.Text = "OK";
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += new EventHandler(OkButton_Click);
		base.AcceptButton = okButton;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = cancelButton;
		base.ClientSize = new Size(341, 254);
		base.Controls.Add(okButton);
		base.Controls.Add(cancelButton);
		base.Controls.Add(dateTimeGroupBox);
		base.Controls.Add(attributesGroupBox);
		base.Controls.Add(RecurseSubdirsCheckBox);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "_dlgChangeAttribs";
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		Text = "Change attributes";
		base.Load += new EventHandler(AttributesDialog_Load);
		attributesGroupBox.ResumeLayout(false);
		attributesGroupBox.PerformLayout();
		dateTimeGroupBox.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// AutoCheck is false, so only this handler changes the state: Indeterminate becomes Unchecked,
	/// Unchecked becomes Checked, and Checked goes back to Indeterminate. Each return stops a
	/// second branch from advancing the state again in the same click.
	/// </summary>
	private void ArchiveCheckBox_Click(object sender, EventArgs e) {
		if (ArchiveCheckBox.CheckState == CheckState.Indeterminate) {
			ArchiveCheckBox.CheckState = CheckState.Unchecked;
			return;
		}
		if (ArchiveCheckBox.CheckState == CheckState.Unchecked) {
			ArchiveCheckBox.CheckState = CheckState.Checked;
			return;
		}
		if (ArchiveCheckBox.CheckState == CheckState.Checked) {
			ArchiveCheckBox.CheckState = CheckState.Indeterminate;
		}
	}

	/// <summary>
	/// Same three-state cycle as the Archive handler.
	/// </summary>
	private void ReadOnlyCheckBox_Click(object sender, EventArgs e) {
		if (ReadOnlyCheckBox.CheckState == CheckState.Indeterminate) {
			ReadOnlyCheckBox.CheckState = CheckState.Unchecked;
			return;
		}
		if (ReadOnlyCheckBox.CheckState == CheckState.Unchecked) {
			ReadOnlyCheckBox.CheckState = CheckState.Checked;
			return;
		}
		if (ReadOnlyCheckBox.CheckState == CheckState.Checked) {
			ReadOnlyCheckBox.CheckState = CheckState.Indeterminate;
		}
	}

	/// <summary>
	/// Same three-state cycle as the Archive handler.
	/// </summary>
	private void HiddenCheckBox_Click(object sender, EventArgs e) {
		if (HiddenCheckBox.CheckState == CheckState.Indeterminate) {
			HiddenCheckBox.CheckState = CheckState.Unchecked;
			return;
		}
		if (HiddenCheckBox.CheckState == CheckState.Unchecked) {
			HiddenCheckBox.CheckState = CheckState.Checked;
			return;
		}
		if (HiddenCheckBox.CheckState == CheckState.Checked) {
			HiddenCheckBox.CheckState = CheckState.Indeterminate;
		}
	}

	/// <summary>
	/// Same three-state cycle as the Archive handler.
	/// </summary>
	private void SystemCheckBox_Click(object sender, EventArgs e) {
		if (SystemCheckBox.CheckState == CheckState.Indeterminate) {
			SystemCheckBox.CheckState = CheckState.Unchecked;
			return;
		}
		if (SystemCheckBox.CheckState == CheckState.Unchecked) {
			SystemCheckBox.CheckState = CheckState.Checked;
			return;
		}
		if (SystemCheckBox.CheckState == CheckState.Checked) {
			SystemCheckBox.CheckState = CheckState.Indeterminate;
		}
	}

	private void OkButton_Click(object sender, EventArgs e) {
	}

	/// <summary>
	/// Runs after InitializeComponent, so these strings replace the captions set there before the
	/// dialog is shown.
	/// </summary>
	private void AttributesDialog_Load(object sender, EventArgs e) {
		Text = McMsg.LBL_CHANGEATTR;
		RecurseSubdirsCheckBox.Text = McMsg.LBL_RECURSESUBDIRS;
		attributesGroupBox.Text = McMsg.LBL_CHANGEATTRSET;
		ArchiveCheckBox.Text = McMsg.LBL_ATTRARCHIVE;
		ReadOnlyCheckBox.Text = McMsg.LBL_ATTRREADONLY;
		HiddenCheckBox.Text = McMsg.LBL_ATTRHIDDEN;
		SystemCheckBox.Text = McMsg.LBL_ATTRSYSTEM;
		dateTimeGroupBox.Text = McMsg.LBL_SETDATETIME;
		cancelButton.Text = McMsg.BTN_CANCEL;
		okButton.Text = McMsg.BTN_OK;
	}
}
