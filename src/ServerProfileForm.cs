/*
 * Dialog that edits a server profile stored in a ToolEntry, whose properties hold the form's
 * fields one-to-one. The caller may pass an existing entry with SetProfile before showing the
 * form. Load applies localized texts, fills the proxy list from AppSettings, then copies the entry
 * into the controls. OK validates the form, builds a new ToolEntry from the controls, and closes
 * with DialogResult.OK. GetProfile then returns that entry.
 */
using System;

public sealed class ServerProfileForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Null means a new profile. OK replaces this reference instead of changing the passed-in
	/// object.
	/// </summary>
	private ToolEntry profile;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Label nameLabel;
	private System.Windows.Forms.TextBox nameTextBox;
	private System.Windows.Forms.Label serverLabel;
	private System.Windows.Forms.TextBox serverTextBox;
	public System.Windows.Forms.CheckBox sslCheck;
	public System.Windows.Forms.CheckBox anonymousCheck;
	private System.Windows.Forms.Label userNameLabel;
	private System.Windows.Forms.TextBox userNameTextBox;
	private System.Windows.Forms.TextBox passwordTextBox;
	private System.Windows.Forms.Label passwordLabel;
	public System.Windows.Forms.CheckBox keepAliveCheck;
	private System.Windows.Forms.TextBox remoteDirTextBox;
	private System.Windows.Forms.Label remoteDirLabel;
	private System.Windows.Forms.Button editProxyButton;
	private System.Windows.Forms.ComboBox proxyComboBox;
	public System.Windows.Forms.CheckBox useProxyCheck;
	public ServerProfileForm()
	{
		this.InitializeComponent();
		this.profile = null;
	}
	/// <summary>
	/// After Cancel this is still whatever SetProfile supplied, possibly null.
	/// </summary>
	public ToolEntry GetProfile()
	{
		return this.profile;
	}
	public void SetProfile(ToolEntry value)
	{
		this.profile = value;
	}
	/// <summary>
	/// Reloads the proxy list after the edit dialog closes so the combo box matches
	/// AppSettings.Proxies. Any exception is shown in a message box instead of propagating.
	/// </summary>
	private void EditProxyButton_Click(object sender, System.EventArgs e)
	{
		try
		{
			using FavoriteEditDialog dialog = new FavoriteEditDialog();
			dialog.ShowDialog();
			this.LoadProxies();
		}
		catch (System.Exception ex)
		{
			kControls.ExMsgBox.Show(ex);
		}
	}
	/// <summary>
	/// Refills the combo box from scratch. AppSettings.SelectedProxy is applied only when it is a
	/// valid index; otherwise nothing is selected.
	/// </summary>
	private void LoadProxies()
	{
		int count = AppSettings.Proxies.GetCount();
		this.proxyComboBox.Items.Clear();
		for (int index = 0; index < count; index++)
		{
			this.proxyComboBox.Items.Add(AppSettings.Proxies.GetItem(index));
		}
		if (AppSettings.SelectedProxy >= 0 && AppSettings.SelectedProxy < this.proxyComboBox.Items.Count)
		{
			this.proxyComboBox.SelectedIndex = AppSettings.SelectedProxy;
		}
	}
	/// <summary>
	/// Proxies must be loaded before the profile is copied in, so the Category lookup finds
	/// existing items.
	/// </summary>
	private void ServerProfileForm_Load(object sender, System.EventArgs e)
	{
		this.ApplyLanguage();
		this.LoadProxies();
		if (this.profile != null)
		{
			this.nameTextBox.Text = this.profile.DisplayName;
			this.serverTextBox.Text = this.profile.Description;
			// Setting Checked fires AnonymousCheck_CheckedChanged. The next two lines then
			// overwrite the texts that handler wrote with the stored values.
			this.anonymousCheck.Checked = this.profile.IsEnabled;
			this.userNameTextBox.Text = this.profile.ExecutablePath;
			this.passwordTextBox.Text = this.profile.Arguments;
			this.remoteDirTextBox.Text = this.profile.Checksum;
			this.sslCheck.Checked = this.profile.IsDefault;
			this.keepAliveCheck.Checked = this.profile.IsHidden;
			// Setting Checked fires UseProxyCheck_CheckedChanged, which enables the proxy controls
			// that start disabled.
			this.useProxyCheck.Checked = this.profile.IsInstalled;
			int index = this.proxyComboBox.Items.IndexOf(this.profile.Category);
			if (index != -1)
			{
				this.proxyComboBox.SelectedIndex = index;
			}
			else if (!string.IsNullOrEmpty(this.profile.Category))
			{
				// a drop-down list shows no text that is not in its list
				this.proxyComboBox.SelectedIndex = this.proxyComboBox.Items.Add(this.profile.Category);
			}
		}
	}
	private void ApplyLanguage()
	{
		this.Text = kControls.McMsg.LBL_FTPPROFILE;
		this.nameLabel.Text = kControls.McMsg.LBL_NAME + StringTable.Get(-2119117868);
		this.serverLabel.Text = kControls.McMsg.LBL_ADDSVR + StringTable.Get(-2119117868);
		this.userNameLabel.Text = kControls.McMsg.LBL_USERNAME + StringTable.Get(-2119117868);
		this.passwordLabel.Text = kControls.McMsg.LBL_PASSWORD + StringTable.Get(-2119117868);
		this.remoteDirLabel.Text = kControls.McMsg.LBL_REMOTEDIR + StringTable.Get(-2119117868);
		this.anonymousCheck.Text = kControls.McMsg.LBL_ANONYMOUSCONN;
		this.keepAliveCheck.Text = kControls.McMsg.LBL_KEEPALIVE;
		this.useProxyCheck.Text = kControls.McMsg.LBL_USEPROXY;
		this.cancelButton.Text = kControls.McMsg.BTN_CANCEL;
		this.editProxyButton.Text = kControls.McMsg.BTN_EDIT;
		this.okButton.Text = kControls.McMsg.BTN_OK;
	}
	/// <summary>
	/// The combo box and edit button are usable only while the proxy option is checked.
	/// </summary>
	private void UseProxyCheck_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.useProxyCheck.Checked)
		{
			this.proxyComboBox.Enabled = true;
			this.editProxyButton.Enabled = true;
			return;
		}
		this.proxyComboBox.Enabled = false;
		this.editProxyButton.Enabled = false;
	}
	/// <summary>
	/// Checking the box fills fixed StringTable texts and locks the user name. Unchecking clears
	/// both fields and unlocks the user name.
	/// </summary>
	private void AnonymousCheck_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.anonymousCheck.Checked)
		{
			this.userNameTextBox.Text = StringTable.Get(-2119113502);
			this.userNameTextBox.ReadOnly = true;
			this.passwordTextBox.Text = StringTable.Get(-2119113486);
			return;
		}
		this.userNameTextBox.Text = string.Empty;
		this.userNameTextBox.ReadOnly = false;
		this.passwordTextBox.Text = string.Empty;
	}
	/// <summary>
	/// The OK button has no designer DialogResult, so the dialog stays open until this handler sets
	/// one.
	/// </summary>
	private void OkButton_Click(object sender, System.EventArgs e)
	{
		// A missing name or server keeps the dialog open and puts focus on the name box.
		if (this.nameTextBox.Text.Length == 0 || this.serverTextBox.Text.Length == 0)
		{
			this.nameTextBox.Focus();
			return;
		}
		// An empty user name turns on anonymous mode, whose handler fills both credential boxes
		// before they are copied.
		if (this.userNameTextBox.Text.Length == 0)
		{
			this.anonymousCheck.Checked = true;
		}
		this.profile = new ToolEntry();
		this.profile.DisplayName = this.nameTextBox.Text;
		this.profile.Description = this.serverTextBox.Text;
		this.profile.IsEnabled = this.anonymousCheck.Checked;
		this.profile.ExecutablePath = this.userNameTextBox.Text;
		this.profile.Arguments = this.passwordTextBox.Text;
		this.profile.Checksum = this.remoteDirTextBox.Text;
		this.profile.IsDefault = this.sslCheck.Checked;
		this.profile.IsHidden = this.keepAliveCheck.Checked;
		this.profile.IsInstalled = this.useProxyCheck.Checked;
		// The combo box text, which is empty when no proxy is selected.
		this.profile.Category = this.proxyComboBox.Text;
		base.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}
	private void CancelButton_Click(object sender, System.EventArgs e)
	{
		base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Close();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ServerProfileForm));
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.nameLabel = new System.Windows.Forms.Label();
		this.nameTextBox = new System.Windows.Forms.TextBox();
		this.serverLabel = new System.Windows.Forms.Label();
		this.serverTextBox = new System.Windows.Forms.TextBox();
		this.sslCheck = new System.Windows.Forms.CheckBox();
		this.anonymousCheck = new System.Windows.Forms.CheckBox();
		this.userNameLabel = new System.Windows.Forms.Label();
		this.userNameTextBox = new System.Windows.Forms.TextBox();
		this.passwordTextBox = new System.Windows.Forms.TextBox();
		this.passwordLabel = new System.Windows.Forms.Label();
		this.keepAliveCheck = new System.Windows.Forms.CheckBox();
		this.remoteDirTextBox = new System.Windows.Forms.TextBox();
		this.remoteDirLabel = new System.Windows.Forms.Label();
		this.editProxyButton = new System.Windows.Forms.Button();
		this.proxyComboBox = new System.Windows.Forms.ComboBox();
		this.useProxyCheck = new System.Windows.Forms.CheckBox();
		this.SuspendLayout();
		this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.okButton.Location = new System.Drawing.Point(251, 350);
		this.okButton.Name = StringTable.Get(-2119115125);
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 11;
		this.okButton.Text = StringTable.Get(-2119115105);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.OkButton_Click);
		this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(332, 350);
		this.cancelButton.Name = StringTable.Get(-2119118596);
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 12;
		this.cancelButton.Text = StringTable.Get(-2119118644);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
		this.nameLabel.AutoSize = true;
		this.nameLabel.Location = new System.Drawing.Point(12, 9);
		this.nameLabel.Name = StringTable.Get(-2119131668);
		this.nameLabel.Size = new System.Drawing.Size(43, 13);
		this.nameLabel.TabIndex = 6;
		this.nameLabel.Text = StringTable.Get(-2119131653);
		this.nameTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.nameTextBox.Location = new System.Drawing.Point(15, 25);
		this.nameTextBox.Name = StringTable.Get(-2119131698);
		this.nameTextBox.Size = new System.Drawing.Size(392, 20);
		this.nameTextBox.TabIndex = 0;
		this.serverLabel.AutoSize = true;
		this.serverLabel.Location = new System.Drawing.Point(12, 49);
		this.serverLabel.Name = StringTable.Get(-2119117908);
		this.serverLabel.Size = new System.Drawing.Size(77, 13);
		this.serverLabel.TabIndex = 9;
		this.serverLabel.Text = StringTable.Get(-2119131682);
		this.serverTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.serverTextBox.Location = new System.Drawing.Point(15, 65);
		this.serverTextBox.Name = StringTable.Get(-2119131735);
		this.serverTextBox.Size = new System.Drawing.Size(392, 20);
		this.serverTextBox.TabIndex = 1;
		this.sslCheck.AutoSize = true;
		this.sslCheck.Location = new System.Drawing.Point(15, 91);
		this.sslCheck.Name = StringTable.Get(-2119115629);
		this.sslCheck.Size = new System.Drawing.Size(46, 17);
		this.sslCheck.TabIndex = 2;
		this.sslCheck.Text = StringTable.Get(-2119115418);
		this.sslCheck.UseVisualStyleBackColor = true;
		this.anonymousCheck.AutoSize = true;
		this.anonymousCheck.Location = new System.Drawing.Point(15, 137);
		this.anonymousCheck.Name = StringTable.Get(-2119115570);
		this.anonymousCheck.Size = new System.Drawing.Size(137, 17);
		this.anonymousCheck.TabIndex = 4;
		this.anonymousCheck.Text = StringTable.Get(-2119115553);
		this.anonymousCheck.UseVisualStyleBackColor = true;
		this.anonymousCheck.CheckedChanged += new System.EventHandler(this.AnonymousCheck_CheckedChanged);
		this.userNameLabel.AutoSize = true;
		this.userNameLabel.Location = new System.Drawing.Point(12, 164);
		this.userNameLabel.Name = StringTable.Get(-2119131716);
		this.userNameLabel.Size = new System.Drawing.Size(65, 13);
		this.userNameLabel.TabIndex = 15;
		this.userNameLabel.Text = StringTable.Get(-2119131762);
		this.userNameTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.userNameTextBox.Location = new System.Drawing.Point(15, 180);
		this.userNameTextBox.Name = StringTable.Get(-2119131759);
		this.userNameTextBox.Size = new System.Drawing.Size(392, 20);
		this.userNameTextBox.TabIndex = 5;
		this.passwordTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.passwordTextBox.Location = new System.Drawing.Point(15, 224);
		this.passwordTextBox.Name = StringTable.Get(-2119108405);
		this.passwordTextBox.PasswordChar = '*';
		this.passwordTextBox.Size = new System.Drawing.Size(392, 20);
		this.passwordTextBox.TabIndex = 6;
		this.passwordLabel.AutoSize = true;
		this.passwordLabel.Location = new System.Drawing.Point(12, 208);
		this.passwordLabel.Name = StringTable.Get(-2119132572);
		this.passwordLabel.Size = new System.Drawing.Size(39, 13);
		this.passwordLabel.TabIndex = 17;
		this.passwordLabel.Text = StringTable.Get(-2119108354);
		this.keepAliveCheck.AutoSize = true;
		this.keepAliveCheck.Location = new System.Drawing.Point(15, 114);
		this.keepAliveCheck.Name = StringTable.Get(-2119115396);
		this.keepAliveCheck.Size = new System.Drawing.Size(122, 17);
		this.keepAliveCheck.TabIndex = 3;
		this.keepAliveCheck.Text = StringTable.Get(-2119115444);
		this.keepAliveCheck.UseVisualStyleBackColor = true;
		this.remoteDirTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.remoteDirTextBox.Location = new System.Drawing.Point(15, 269);
		this.remoteDirTextBox.Name = StringTable.Get(-2119132554);
		this.remoteDirTextBox.Size = new System.Drawing.Size(392, 20);
		this.remoteDirTextBox.TabIndex = 7;
		this.remoteDirTextBox.Text = StringTable.Get(-2119122381);
		this.remoteDirLabel.AutoSize = true;
		this.remoteDirLabel.Location = new System.Drawing.Point(12, 253);
		this.remoteDirLabel.Name = StringTable.Get(-2119132604);
		this.remoteDirLabel.Size = new System.Drawing.Size(80, 13);
		this.remoteDirLabel.TabIndex = 20;
		this.remoteDirLabel.Text = StringTable.Get(-2119132591);
		this.editProxyButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.editProxyButton.Enabled = false;
		this.editProxyButton.Location = new System.Drawing.Point(332, 320);
		this.editProxyButton.Name = StringTable.Get(-2119115646);
		this.editProxyButton.Size = new System.Drawing.Size(75, 23);
		this.editProxyButton.TabIndex = 10;
		this.editProxyButton.Text = StringTable.Get(-2119118811);
		this.editProxyButton.UseVisualStyleBackColor = true;
		this.editProxyButton.Click += new System.EventHandler(this.EditProxyButton_Click);
		this.proxyComboBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.proxyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.proxyComboBox.Enabled = false;
		this.proxyComboBox.FormattingEnabled = true;
		this.proxyComboBox.Location = new System.Drawing.Point(15, 320);
		this.proxyComboBox.Name = StringTable.Get(-2119115600);
		this.proxyComboBox.Size = new System.Drawing.Size(311, 21);
		this.proxyComboBox.TabIndex = 9;
		this.useProxyCheck.AutoSize = true;
		this.useProxyCheck.Location = new System.Drawing.Point(15, 297);
		this.useProxyCheck.Name = StringTable.Get(-2119117297);
		this.useProxyCheck.Size = new System.Drawing.Size(114, 17);
		this.useProxyCheck.TabIndex = 8;
		this.useProxyCheck.Text = StringTable.Get(-2119117312);
		this.useProxyCheck.UseVisualStyleBackColor = true;
		this.useProxyCheck.CheckedChanged += new System.EventHandler(this.UseProxyCheck_CheckedChanged);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(419, 385);
		base.Controls.Add(this.editProxyButton);
		base.Controls.Add(this.proxyComboBox);
		base.Controls.Add(this.useProxyCheck);
		base.Controls.Add(this.remoteDirTextBox);
		base.Controls.Add(this.remoteDirLabel);
		base.Controls.Add(this.keepAliveCheck);
		base.Controls.Add(this.passwordTextBox);
		base.Controls.Add(this.passwordLabel);
		base.Controls.Add(this.userNameTextBox);
		base.Controls.Add(this.userNameLabel);
		base.Controls.Add(this.anonymousCheck);
		base.Controls.Add(this.sslCheck);
		base.Controls.Add(this.serverTextBox);
		base.Controls.Add(this.serverLabel);
		base.Controls.Add(this.nameTextBox);
		base.Controls.Add(this.nameLabel);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.cancelButton);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.Icon = ((System.Drawing.Icon)componentResourceManager.GetObject(StringTable.Get(-2119118626)));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(-2119132613);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(-2119132662);
		base.Load += new System.EventHandler(this.ServerProfileForm_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
