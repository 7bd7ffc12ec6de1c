/*
 * A Windows Forms control that edits the proxy list in AppSettings.Proxies and picks the default
 * through AppSettings.SelectedProxy. On Load it sets its texts and fills the list view. Each
 * button handler changes AppSettings and then calls RefreshProxyList, which rebuilds the view from
 * the store. Selecting a row copies that proxy's URL, user name and password into the text boxes,
 * which Add and Modify then read.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using kControls;

#endregion

public sealed class ProxySettingsControl : UserControl
{
	#region Private Fields

	/// <summary>
	/// Holds the SelectedProxy value read by the last refresh; -1 until then.
	/// </summary>
	private Int32 defaultIndex;

	#endregion

	#region Private Components

	private IContainer components = null;

	private GroupBox proxyGroupBox;
	public TextBox Password;
	private Label passwordLabel;
	public TextBox Username;
	private Label usernameLabel;
	private TextBox proxyUrlTextBox;
	private Label proxyUrlLabel;
	private Button addButton;
	private Button modifyButton;
	private Button removeButton;
	private Button defaultButton;
	private ListView proxyListView;
	private ColumnHeader proxyColumnHeader;

	#endregion

	#region Constructor

	public ProxySettingsControl()
	{
		InitializeComponent();

		defaultIndex = -1;
	}

	#endregion

	#region Private Methods

	/// <summary>
	/// Rows are added in store order, so row i is store entry i, which every handler relies on. A
	/// SelectedProxy out of range, such as -1, or 5 with three proxies, shades no row.
	/// </summary>
	private void RefreshProxyList()
	{
		Int32 count = AppSettings.Proxies.GetCount();

		proxyListView.Items.Clear();

		for (Int32 index = 0; index < count; ++index)
		{
			proxyListView.Items.Add(AppSettings.Proxies.GetItem(index));
		}

		defaultIndex = AppSettings.SelectedProxy;

		if (defaultIndex >= 0 && defaultIndex < proxyListView.Items.Count)
		{
			proxyListView.Items[defaultIndex].BackColor = Color.DarkGray;
		}
	}

	/// <summary>
	/// Runs on Load, after the constructor has built the child controls.
	/// </summary>
	private void ProxySettingsControl_Load(Object sender, EventArgs e)
	{
		ApplyLocalizedText();

		RefreshProxyList();
	}

	private void ApplyLocalizedText()
	{
		proxyGroupBox.Text	= McMsg.LBL_PROXYLIST;
		addButton.Text		= McMsg.BTN_ADD;
		modifyButton.Text	= McMsg.BTN_MODIFY;
		removeButton.Text	= McMsg.BTN_REMOVE;
		defaultButton.Text	= McMsg.BTN_DEFAULT;
		proxyUrlLabel.Text	= McMsg.LBL_PROXYURL + StringTable.Get(-2119117868);
		usernameLabel.Text	= McMsg.LBL_USERNAME + StringTable.Get(-2119117868);
		passwordLabel.Text	= McMsg.LBL_PASSWORD;
	}

	private void AddButton_Click(Object sender, EventArgs e)
	{
		AppSettings.Proxies.Add(proxyUrlTextBox.Text, Username.Text, Password.Text);

		RefreshProxyList();
	}

	private void ModifyButton_Click(Object sender, EventArgs e)
	{
		// Handlers act on FocusedItem, not on the selection, and do nothing if no row has focus.
		if (proxyListView.FocusedItem == null) { return; }


		Int32 index = proxyListView.FocusedItem.Index;

		// The index is checked against both the view and the store, so a row without a matching
		// store entry is ignored.
		if (index >= 0 && index < proxyListView.Items.Count && index < AppSettings.Proxies.GetCount())
		{
			AppSettings.Proxies.SetProxy(index, proxyUrlTextBox.Text, Username.Text, Password.Text);

			RefreshProxyList();
		}
	}

	private void ProxyListView_SelectedIndexChanged(Object sender, EventArgs e)
	{
		if (proxyListView.FocusedItem == null) { return; }


		Int32 index = proxyListView.FocusedItem.Index;

		if (index >= 0 && index < proxyListView.Items.Count && index < AppSettings.Proxies.GetCount())
		{
			String url, username, password;

			AppSettings.Proxies.GetProxy(index, out url, out username, out password);

			proxyUrlTextBox.Text	= url;
			Username.Text			= username;
			Password.Text			= password;
		}
	}

	private void RemoveButton_Click(Object sender, EventArgs e)
	{
		if (proxyListView.FocusedItem == null) { return; }


		Int32 index = proxyListView.FocusedItem.Index;

		if (index >= 0 && index < proxyListView.Items.Count && index < AppSettings.Proxies.GetCount())
		{
			AppSettings.Proxies.Remove(index);

			// Clears the boxes, which would otherwise still show the removed entry.
			proxyUrlTextBox.Text	= String.Empty;
			Username.Text			= String.Empty;
			Password.Text			= String.Empty;

			RefreshProxyList();
		}
	}

	private void DefaultButton_Click(Object sender, EventArgs e)
	{
		if (proxyListView.FocusedItem == null) { return; }


		Int32 index = proxyListView.FocusedItem.Index;

		if (index >= 0 && index < proxyListView.Items.Count && index < AppSettings.Proxies.GetCount())
		{
			// The refresh then re-reads SelectedProxy and moves the shading to this row.
			AppSettings.SelectedProxy = index;

			RefreshProxyList();
		}
	}

	#endregion

	#region Protected Methods

	/// <summary>
	/// Disposes the components container only on an explicit Dispose call.
	/// </summary>
	protected override void Dispose(Boolean disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#endregion

	#region Windows Forms Designer

	/// <summary>
	/// Creates, places and wires the child controls; ApplyLocalizedText replaces the button and
	/// label texts set here on Load.
	/// </summary>
	private void InitializeComponent()
	{
		proxyGroupBox		= new GroupBox();
		proxyListView		= new ListView();
		proxyColumnHeader	= new ColumnHeader();
		defaultButton		= new Button();
		removeButton		= new Button();
		modifyButton		= new Button();
		addButton			= new Button();
		Password			= new TextBox();
		passwordLabel		= new Label();
		Username			= new TextBox();
		usernameLabel		= new Label();
		proxyUrlTextBox		= new TextBox();
		proxyUrlLabel		= new Label();

		proxyGroupBox.SuspendLayout();
		SuspendLayout();

		proxyGroupBox.Controls.Add(proxyListView);
		proxyGroupBox.Controls.Add(defaultButton);
		proxyGroupBox.Controls.Add(removeButton);
		proxyGroupBox.Controls.Add(modifyButton);
		proxyGroupBox.Controls.Add(addButton);
		proxyGroupBox.Controls.Add(Password);
		proxyGroupBox.Controls.Add(passwordLabel);
		proxyGroupBox.Controls.Add(Username);
		proxyGroupBox.Controls.Add(usernameLabel);
		proxyGroupBox.Controls.Add(proxyUrlTextBox);
		proxyGroupBox.Controls.Add(proxyUrlLabel);
		proxyGroupBox.Dock						= DockStyle.Fill;
		proxyGroupBox.Location					= new Point(0, 0);
		proxyGroupBox.Name						= StringTable.Get(-2119117265);
		proxyGroupBox.Size						= new Size(390, 370);
		proxyGroupBox.TabIndex					= 3;
		proxyGroupBox.TabStop					= false;
		proxyGroupBox.Text						= StringTable.Get(-2119167567);

		proxyListView.BorderStyle				= BorderStyle.FixedSingle;
		proxyListView.Columns.AddRange(new ColumnHeader[] { proxyColumnHeader });
		proxyListView.FullRowSelect				= true;
		proxyListView.HeaderStyle				= ColumnHeaderStyle.None;
		proxyListView.Location					= new Point(9, 19);
		proxyListView.MultiSelect				= false;
		proxyListView.Name						= StringTable.Get(-2119167594);
		proxyListView.Size						= new Size(283, 189);
		proxyListView.TabIndex					= 31;
		proxyListView.UseCompatibleStateImageBehavior = false;
		proxyListView.View						= View.Details;
		proxyListView.SelectedIndexChanged		+= ProxyListView_SelectedIndexChanged;

		proxyColumnHeader.Text					= StringTable.Get(-2119118895);
		proxyColumnHeader.Width					= 260;

		defaultButton.Location					= new Point(298, 106);
		defaultButton.Name						= StringTable.Get(-2119164314);
		defaultButton.Size						= new Size(75, 23);
		defaultButton.TabIndex					= 30;
		defaultButton.Text						= StringTable.Get(-2119164299);
		defaultButton.UseVisualStyleBackColor	= true;
		defaultButton.Click						+= DefaultButton_Click;

		removeButton.Anchor						= AnchorStyles.Bottom | AnchorStyles.Right;
		removeButton.Location					= new Point(298, 77);
		removeButton.Name						= StringTable.Get(-2119115356);
		removeButton.Size						= new Size(75, 23);
		removeButton.TabIndex					= 29;
		removeButton.Text						= StringTable.Get(-2119118613);
		removeButton.UseVisualStyleBackColor	= true;
		removeButton.Click						+= RemoveButton_Click;

		modifyButton.Anchor						= AnchorStyles.Bottom | AnchorStyles.Right;
		modifyButton.Location					= new Point(298, 48);
		modifyButton.Name						= StringTable.Get(-2119141608);
		modifyButton.Size						= new Size(75, 23);
		modifyButton.TabIndex					= 28;
		modifyButton.Text						= StringTable.Get(-2119141397);
		modifyButton.UseVisualStyleBackColor	= true;
		modifyButton.Click						+= ModifyButton_Click;

		addButton.Anchor						= AnchorStyles.Bottom | AnchorStyles.Right;
		addButton.Location						= new Point(298, 19);
		addButton.Name							= StringTable.Get(-2119141708);
		addButton.Size							= new Size(75, 23);
		addButton.TabIndex						= 27;
		addButton.Text							= StringTable.Get(-2119118753);
		addButton.UseVisualStyleBackColor		= true;
		addButton.Click							+= AddButton_Click;

		Password.Location						= new Point(9, 329);
		Password.Name							= StringTable.Get(-2119108405);
		Password.PasswordChar					= '*';
		Password.Size							= new Size(364, 20);
		Password.TabIndex						= 19;

		passwordLabel.AutoSize					= true;
		passwordLabel.Location					= new Point(4, 313);
		passwordLabel.Name						= StringTable.Get(-2119132572);
		passwordLabel.Size						= new Size(39, 13);
		passwordLabel.TabIndex					= 25;
		passwordLabel.Text						= StringTable.Get(-2119108354);

		Username.Location						= new Point(9, 283);
		Username.Name							= StringTable.Get(-2119132510);
		Username.Size							= new Size(364, 20);
		Username.TabIndex						= 18;

		usernameLabel.AutoSize					= true;
		usernameLabel.Location					= new Point(4, 267);
		usernameLabel.Name						= StringTable.Get(-2119164322);
		usernameLabel.Size						= new Size(105, 13);
		usernameLabel.TabIndex					= 24;
		usernameLabel.Text						= StringTable.Get(-2119132467);

		proxyUrlTextBox.Location				= new Point(9, 238);
		proxyUrlTextBox.Name					= StringTable.Get(-2119141626);
		proxyUrlTextBox.Size					= new Size(364, 20);
		proxyUrlTextBox.TabIndex				= 17;

		proxyUrlLabel.AutoSize					= true;
		proxyUrlLabel.Location					= new Point(6, 222);
		proxyUrlLabel.Name						= StringTable.Get(-2119164372);
		proxyUrlLabel.Size						= new Size(229, 13);
		proxyUrlLabel.TabIndex					= 23;
		proxyUrlLabel.Text						= StringTable.Get(-2119141540);

		AutoScaleDimensions						= new SizeF(6F, 13F);
		AutoScaleMode							= AutoScaleMode.Font;
		Controls.Add(proxyGroupBox);
		Name									= StringTable.Get(-2119164358);
		Size									= new Size(390, 370);
		Load									+= ProxySettingsControl_Load;

		proxyGroupBox.ResumeLayout(false);
		proxyGroupBox.PerformLayout();
		ResumeLayout(false);
	}

	#endregion
}
