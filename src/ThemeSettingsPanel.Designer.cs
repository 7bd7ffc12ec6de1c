using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using kControls;

public sealed class ThemeSettingsPanel : UserControl
{
	private IContainer components;

	private GroupBox groupBoxMain;

	private ColorComboBox colorComboBoxMain;

	private Label labelMain;

	private Label labelList;

	private ColorComboBox colorComboBoxList;

	private Label labelMarkedList;

	private ColorComboBox colorComboBoxMarkedList;

	private GroupBox groupBoxPreview;

	private GroupBox groupBoxAdvanced;

	private ListView listViewPreview;

	private ColumnHeader columnHeaderPreview;

	private ComboBox comboBoxElement;

	private Label labelElement;

	private ColorComboBox colorComboBoxElement;

	private Label labelColor;

	private ToolStrip toolStrip;

	private ToolStripButton toolStripButton1;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripButton toolStripButton2;

	private MenuStrip menuStrip;

	private ToolStripMenuItem menuToolStripMenuItem;

	private ToolStripMenuItem menuMkdirToolStripMenuItem;

	private ToolStripMenuItem menuHistoryToolStripMenuItem;

	private ToolStripMenuItem optionsToolStripMenuItem;

	private ToolStripMenuItem optionsMkdirToolStripMenuItem;

	private ToolStripMenuItem optionsHistoryToolStripMenuItem;

	private ToolStripButton toolStripButton4;

	private ToolStripSeparator toolStripSeparator3;

	private ToolStripButton toolStripButton7;

	private ColorComboBox colorComboBoxMenu;

	private Label labelMenu;

	private ColorComboBox colorComboBoxShortcut;

	private Label labelShortcut;

	private StatusStrip statusStrip;

	private ToolStripDropDownButton mkdirToolStripDropDownButton;

	private ToolStripDropDownButton historyToolStripDropDownButton;

	private Button buttonDefault;

	public ThemeSettingsPanel()
	{
		this.InitializeComponent();
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThemeSettingsPanel));
        
        ListViewItem listViewItem1 = new ListViewItem("1");
		ListViewItem listViewItem2 = new ListViewItem("1");
	    ListViewItem listViewItem3 = new ListViewItem(new string[]
	        {
	            "2"
	        }, -1, Color.Red, Color.Empty, null);
		ListViewItem listViewItem4 = new ListViewItem("1");
		ListViewItem listViewItem5 = new ListViewItem(new string[]
	        {
	            "2"
	        }, -1, Color.Red, Color.Empty, null);
		ListViewItem listViewItem6 = new ListViewItem("1");
		ListViewItem listViewItem7 = new ListViewItem("1");
		this.groupBoxMain = new System.Windows.Forms.GroupBox();
		this.buttonDefault = new System.Windows.Forms.Button();
		this.colorComboBoxShortcut = new kControls.ColorComboBox();
		this.labelShortcut = new System.Windows.Forms.Label();
		this.colorComboBoxMenu = new kControls.ColorComboBox();
		this.labelMenu = new System.Windows.Forms.Label();
		this.colorComboBoxMarkedList = new kControls.ColorComboBox();
		this.labelMarkedList = new System.Windows.Forms.Label();
		this.colorComboBoxList = new kControls.ColorComboBox();
		this.labelList = new System.Windows.Forms.Label();
		this.colorComboBoxMain = new kControls.ColorComboBox();
		this.labelMain = new System.Windows.Forms.Label();
		this.groupBoxPreview = new System.Windows.Forms.GroupBox();
		this.statusStrip = new System.Windows.Forms.StatusStrip();
		this.mkdirToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
		this.historyToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
		this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
		this.listViewPreview = new System.Windows.Forms.ListView();
		this.columnHeaderPreview = new System.Windows.Forms.ColumnHeader();
		this.menuStrip = new System.Windows.Forms.MenuStrip();
		this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.optionsMkdirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.optionsHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuMkdirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
		this.labelColor = new System.Windows.Forms.Label();
		this.colorComboBoxElement = new kControls.ColorComboBox();
		this.labelElement = new System.Windows.Forms.Label();
		this.comboBoxElement = new System.Windows.Forms.ComboBox();
		this.groupBoxMain.SuspendLayout();
		this.groupBoxPreview.SuspendLayout();
		this.statusStrip.SuspendLayout();
		this.toolStrip.SuspendLayout();
		this.menuStrip.SuspendLayout();
		this.groupBoxAdvanced.SuspendLayout();
		this.SuspendLayout();
		this.groupBoxMain.Controls.Add(this.buttonDefault);
		this.groupBoxMain.Controls.Add(this.colorComboBoxShortcut);
		this.groupBoxMain.Controls.Add(this.labelShortcut);
		this.groupBoxMain.Controls.Add(this.colorComboBoxMenu);
		this.groupBoxMain.Controls.Add(this.labelMenu);
		this.groupBoxMain.Controls.Add(this.colorComboBoxMarkedList);
		this.groupBoxMain.Controls.Add(this.labelMarkedList);
		this.groupBoxMain.Controls.Add(this.colorComboBoxList);
		this.groupBoxMain.Controls.Add(this.labelList);
		this.groupBoxMain.Controls.Add(this.labelMain);
		this.groupBoxMain.Controls.Add(this.colorComboBoxMain);
		this.groupBoxMain.Location = new System.Drawing.Point(3, 3);
		this.groupBoxMain.Name = "groupBoxMain";
		this.groupBoxMain.Size = new System.Drawing.Size(122, 286);
		this.groupBoxMain.TabIndex = 1;
		this.groupBoxMain.TabStop = false;
		this.groupBoxMain.Text = "Base colors";

		this.buttonDefault.Location = new System.Drawing.Point(10, 257);
		this.buttonDefault.Name = "buttonDefault";
		this.buttonDefault.Size = new System.Drawing.Size(106, 23);
		this.buttonDefault.TabIndex = 10;
		this.buttonDefault.Text = "Default";
		this.buttonDefault.UseVisualStyleBackColor = true;
		this.buttonDefault.Click += new System.EventHandler(this.ButtonDefaultClick);
		
		this.colorComboBoxShortcut.Extended = false;
		this.colorComboBoxShortcut.Location = new System.Drawing.Point(9, 220);
		this.colorComboBoxShortcut.Name = "colorComboBoxShortcut";
		this.colorComboBoxShortcut.SelectedColor = System.Drawing.Color.Black;
		this.colorComboBoxShortcut.Size = new System.Drawing.Size(106, 23);
		this.colorComboBoxShortcut.TabIndex = 9;
		this.colorComboBoxShortcut.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBoxShortcutColorChanged);
		this.labelShortcut.AutoSize = true;
		this.labelShortcut.Location = new System.Drawing.Point(6, 204);
		this.labelShortcut.Name = "labelShortcut";
		this.labelShortcut.Size = new System.Drawing.Size(109, 13);
		this.labelShortcut.TabIndex = 8;
		this.labelShortcut.Text = "Shortcut buttons";
		this.colorComboBoxMenu.Extended = false;
		this.colorComboBoxMenu.Location = new System.Drawing.Point(9, 174);
		this.colorComboBoxMenu.Name = "colorComboBoxMenu";
		this.colorComboBoxMenu.SelectedColor = System.Drawing.Color.Black;
		this.colorComboBoxMenu.Size = new System.Drawing.Size(106, 23);
		this.colorComboBoxMenu.TabIndex = 7;
		this.colorComboBoxMenu.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBoxMenuColorChanged);
		this.labelMenu.AutoSize = true;
		this.labelMenu.Location = new System.Drawing.Point(6, 158);
		this.labelMenu.Name = "labelMenu";
		this.labelMenu.Size = new System.Drawing.Size(66, 13);
		this.labelMenu.TabIndex = 6;
		this.labelMenu.Text = "Menus";
		this.colorComboBoxMarkedList.Extended = false;
		this.colorComboBoxMarkedList.Location = new System.Drawing.Point(9, 128);
		this.colorComboBoxMarkedList.Name = "colorComboBoxMarkedList";
		this.colorComboBoxMarkedList.SelectedColor = System.Drawing.Color.Red;
		this.colorComboBoxMarkedList.Size = new System.Drawing.Size(106, 23);
		this.colorComboBoxMarkedList.TabIndex = 5;
		this.colorComboBoxMarkedList.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBoxMarkedListColorChanged);
		this.labelMarkedList.AutoSize = true;
		this.labelMarkedList.Location = new System.Drawing.Point(6, 112);
		this.labelMarkedList.Name = "labelMarkedList";
		this.labelMarkedList.Size = new System.Drawing.Size(71, 13);
		this.labelMarkedList.TabIndex = 4;
		this.labelMarkedList.Text = "Selected";
		this.colorComboBoxList.Extended = false;
		this.colorComboBoxList.Location = new System.Drawing.Point(9, 84);
		this.colorComboBoxList.Name = "colorComboBoxList";
		this.colorComboBoxList.SelectedColor = System.Drawing.Color.Black;
		this.colorComboBoxList.Size = new System.Drawing.Size(106, 23);
		this.colorComboBoxList.TabIndex = 3;
		this.colorComboBoxList.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBoxListColorChanged);
		this.labelList.AutoSize = true;
		this.labelList.Location = new System.Drawing.Point(6, 68);
		this.labelList.Name = "labelList";
		this.labelList.Size = new System.Drawing.Size(68, 13);
		this.labelList.TabIndex = 2;
		this.labelList.Text = "File";
		this.labelMain.AutoSize = true;
		this.labelMain.Location = new System.Drawing.Point(6, 25);
		this.labelMain.Name = "labelMain";
		this.labelMain.Size = new System.Drawing.Size(27, 13);
		this.labelMain.TabIndex = 1;
		this.labelMain.Text = "Background";
		this.colorComboBoxMain.Extended = false;
		this.colorComboBoxMain.Location = new System.Drawing.Point(9, 41);
		this.colorComboBoxMain.Name = "colorComboBoxMain";
		this.colorComboBoxMain.SelectedColor = System.Drawing.Color.Teal;
		this.colorComboBoxMain.Size = new System.Drawing.Size(106, 23);
		this.colorComboBoxMain.TabIndex = 0;
		this.colorComboBoxMain.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBoxMainColorChanged);
		this.groupBoxPreview.Controls.Add(this.statusStrip);
		this.groupBoxPreview.Controls.Add(this.toolStrip);
		this.groupBoxPreview.Controls.Add(this.listViewPreview);
		this.groupBoxPreview.Controls.Add(this.menuStrip);
		this.groupBoxPreview.Location = new System.Drawing.Point(131, 3);
		this.groupBoxPreview.Name = "groupBoxPreview";
		this.groupBoxPreview.Size = new System.Drawing.Size(256, 286);
		this.groupBoxPreview.TabIndex = 2;
		this.groupBoxPreview.TabStop = false;
		this.groupBoxPreview.Text = "Preview";
		this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mkdirToolStripDropDownButton,
				this.historyToolStripDropDownButton});
		this.statusStrip.Location = new System.Drawing.Point(3, 261);
		this.statusStrip.Name = "statusStrip";
		this.statusStrip.Size = new System.Drawing.Size(250, 22);
		this.statusStrip.SizingGrip = false;
		this.statusStrip.TabIndex = 3;
		this.statusStrip.Text = "statusStrip";
		this.mkdirToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("mkdirToolStripDropDownButton.Image")));
		this.mkdirToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.mkdirToolStripDropDownButton.Name = "mkdirToolStripDropDownButton";
		this.mkdirToolStripDropDownButton.Size = new System.Drawing.Size(106, 20);
		this.mkdirToolStripDropDownButton.Text = "Press F7 - MKDIR";
		this.historyToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("historyToolStripDropDownButton.Image")));
		this.historyToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.historyToolStripDropDownButton.Name = "historyToolStripDropDownButton";
		this.historyToolStripDropDownButton.Size = new System.Drawing.Size(106, 20);
		this.historyToolStripDropDownButton.Text = "Alt+F8 - HISTORY";
		this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButton1,
				this.toolStripSeparator1,
				this.toolStripButton2,
				this.toolStripButton4,
				this.toolStripSeparator3,
				this.toolStripButton7});
		this.toolStrip.Location = new System.Drawing.Point(3, 40);
		this.toolStrip.Name = "toolStrip";
		this.toolStrip.Size = new System.Drawing.Size(250, 39);
		this.toolStrip.TabIndex = 2;
		this.toolStrip.Text = "toolStrip";
		this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
		this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripButton1.Name = "toolStripButton1";
		this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
		this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
		this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripButton2.Name = "toolStripButton2";
		this.toolStripButton2.Size = new System.Drawing.Size(36, 36);
		this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
		this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripButton4.Name = "toolStripButton4";
		this.toolStripButton4.Size = new System.Drawing.Size(36, 36);
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
		this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
		this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripButton7.Name = "toolStripButton7";
		this.toolStripButton7.Size = new System.Drawing.Size(36, 36);
		this.listViewPreview.BackColor = System.Drawing.Color.Teal;
		this.listViewPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.listViewPreview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderPreview});
		this.listViewPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.listViewPreview.ForeColor = System.Drawing.SystemColors.WindowText;
		this.listViewPreview.FullRowSelect = true;
		this.listViewPreview.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
				listViewItem1,
				listViewItem2,
				listViewItem3,
				listViewItem4,
				listViewItem5,
				listViewItem6,
				listViewItem7});
		this.listViewPreview.Location = new System.Drawing.Point(6, 82);
		this.listViewPreview.MultiSelect = false;
		this.listViewPreview.Name = "listViewPreview";
		this.listViewPreview.Scrollable = false;
		this.listViewPreview.Size = new System.Drawing.Size(240, 176);
		this.listViewPreview.TabIndex = 0;
		this.listViewPreview.UseCompatibleStateImageBehavior = false;
		this.listViewPreview.View = System.Windows.Forms.View.Details;
		this.columnHeaderPreview.Text = "Header";
		this.columnHeaderPreview.Width = 236;
		this.menuStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
		this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.optionsToolStripMenuItem,
				this.menuToolStripMenuItem});
		this.menuStrip.Location = new System.Drawing.Point(3, 16);
		this.menuStrip.Name = "menuStrip";
		this.menuStrip.Size = new System.Drawing.Size(250, 24);
		this.menuStrip.TabIndex = 1;
		this.menuStrip.Text = "menuStrip";
		this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.optionsMkdirToolStripMenuItem,
				this.optionsHistoryToolStripMenuItem});
		this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
		this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
		this.optionsToolStripMenuItem.Text = "Options";
		this.optionsMkdirToolStripMenuItem.Name = "optionsMkdirToolStripMenuItem";
		this.optionsMkdirToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.optionsMkdirToolStripMenuItem.Text = "Select item";
		this.optionsHistoryToolStripMenuItem.Name = "optionsHistoryToolStripMenuItem";
		this.optionsHistoryToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.optionsHistoryToolStripMenuItem.Text = "Unselect item";
		this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuMkdirToolStripMenuItem,
				this.menuHistoryToolStripMenuItem});
		this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
		this.menuToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
		this.menuToolStripMenuItem.Text = "Menu";
		this.menuMkdirToolStripMenuItem.Checked = true;
		this.menuMkdirToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.menuMkdirToolStripMenuItem.Name = "menuMkdirToolStripMenuItem";
		this.menuMkdirToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.menuMkdirToolStripMenuItem.Text = "Select item";
		this.menuHistoryToolStripMenuItem.Name = "menuHistoryToolStripMenuItem";
		this.menuHistoryToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.menuHistoryToolStripMenuItem.Text = "Unselect item";
		this.groupBoxAdvanced.Controls.Add(this.labelColor);
		this.groupBoxAdvanced.Controls.Add(this.colorComboBoxElement);
		this.groupBoxAdvanced.Controls.Add(this.labelElement);
		this.groupBoxAdvanced.Controls.Add(this.comboBoxElement);
		this.groupBoxAdvanced.Location = new System.Drawing.Point(3, 295);
		this.groupBoxAdvanced.Name = "groupBoxAdvanced";
		this.groupBoxAdvanced.Size = new System.Drawing.Size(387, 72);
		this.groupBoxAdvanced.TabIndex = 3;
		this.groupBoxAdvanced.TabStop = false;
		this.groupBoxAdvanced.Text = "Advanced";
		this.labelColor.AutoSize = true;
		this.labelColor.Location = new System.Drawing.Point(271, 23);
		this.labelColor.Name = "labelColor";
		this.labelColor.Size = new System.Drawing.Size(34, 13);
		this.labelColor.TabIndex = 3;
		this.labelColor.Text = "Color";
		this.colorComboBoxElement.Extended = false;
		this.colorComboBoxElement.Location = new System.Drawing.Point(274, 39);
		this.colorComboBoxElement.Name = "colorComboBoxElement";
		this.colorComboBoxElement.SelectedColor = System.Drawing.Color.Teal;
		this.colorComboBoxElement.Size = new System.Drawing.Size(100, 23);
		this.colorComboBoxElement.TabIndex = 2;
		this.colorComboBoxElement.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBoxElementColorChanged);
		this.labelElement.AutoSize = true;
		this.labelElement.Location = new System.Drawing.Point(6, 25);
		this.labelElement.Name = "labelElement";
		this.labelElement.Size = new System.Drawing.Size(48, 13);
		this.labelElement.TabIndex = 1;
		this.labelElement.Text = "Element";
		this.comboBoxElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxElement.FormattingEnabled = true;
		this.comboBoxElement.Items.AddRange(new object[] {
				"Background",
				"1",
				"2",
				"File name",
				"Shortcut buttons",
				"Back shortcuts",
				"Menus",
				"Back of menus",
				"Back of Toolbar",
				"Back of Driveline",
				"List of drives",
				"Text of drives",
				"Main interface",
				"Command line background",
				"Progressbar background",
				"Text of driveline",
				"Command line text",
				"Path text",
				"Path background"});
		this.comboBoxElement.Location = new System.Drawing.Point(9, 41);
		this.comboBoxElement.Name = "comboBoxElement";
		this.comboBoxElement.Size = new System.Drawing.Size(259, 21);
		this.comboBoxElement.TabIndex = 0;
		this.comboBoxElement.SelectedIndexChanged += new System.EventHandler(this.ComboBoxElementSelectedIndexChanged);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.groupBoxAdvanced);
		this.Controls.Add(this.groupBoxPreview);
		this.Controls.Add(this.groupBoxMain);
		this.Name = "OptionsCommon";
		this.Size = new System.Drawing.Size(390, 370);
		this.Load += new System.EventHandler(this.ThemePanelLoad);
		this.groupBoxMain.ResumeLayout(false);
		this.groupBoxMain.PerformLayout();
		this.groupBoxPreview.ResumeLayout(false);
		this.groupBoxPreview.PerformLayout();
		this.statusStrip.ResumeLayout(false);
		this.statusStrip.PerformLayout();
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.menuStrip.ResumeLayout(false);
		this.menuStrip.PerformLayout();
		this.groupBoxAdvanced.ResumeLayout(false);
		this.groupBoxAdvanced.PerformLayout();
		this.ResumeLayout(false);

	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}

	private void ColorComboBoxMainColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		this.listViewPreview.BackColor = this.colorComboBoxMain.SelectedColor;

		SettingsDialog.Options.ListBackColor = this.colorComboBoxMain.SelectedColor;
		
		SettingsDialog.Options.TreeBackColor = this.colorComboBoxMain.SelectedColor;

		if ((this.comboBoxElement.Items.Count > 0) && (this.comboBoxElement.SelectedIndex == 0))
		{
			this.colorComboBoxElement.SelectedColor = this.colorComboBoxMain.SelectedColor;
			this.colorComboBoxElement.Refresh();
		}
	}

	private void ColorComboBoxListColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		if (this.colorComboBoxList.SelectedColor == this.colorComboBoxMarkedList.SelectedColor)
		{
			byte red = this.colorComboBoxList.SelectedColor.R;
			byte green = this.colorComboBoxList.SelectedColor.G;
			byte single = this.colorComboBoxList.SelectedColor.B;
			if (red <= 0)
			{
				red += 1;
			}
			else
			{
				red -= 1;
			}
			if (green <= 0)
			{
				green += 1;
			}
			else
			{
				green -= 1;
			}
			if (single <= 0)
			{
				single += 1;
			}
			else
			{
				single -= 1;
			}
			this.colorComboBoxList.SelectedColor = Color.FromArgb(red, green, single);
		}

		this.listViewPreview.Items[0].ForeColor = this.colorComboBoxList.SelectedColor;
		this.listViewPreview.Items[1].ForeColor = this.colorComboBoxList.SelectedColor;
		this.listViewPreview.Items[3].ForeColor = this.colorComboBoxList.SelectedColor;
		this.listViewPreview.Items[5].ForeColor = this.colorComboBoxList.SelectedColor;
		this.listViewPreview.Items[6].ForeColor = this.colorComboBoxList.SelectedColor;

		SettingsDialog.Options.ListForeColor = this.colorComboBoxList.SelectedColor;

		if ((this.comboBoxElement.Items.Count > 1) && (this.comboBoxElement.SelectedIndex == 1))
		{
			this.colorComboBoxElement.SelectedColor = this.colorComboBoxList.SelectedColor;
			this.colorComboBoxElement.Refresh();
		}
	}

	private void ColorComboBoxMarkedListColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		if (this.colorComboBoxMarkedList.SelectedColor == this.colorComboBoxList.SelectedColor)
		{
			byte red = this.colorComboBoxMarkedList.SelectedColor.R;
			byte green = this.colorComboBoxMarkedList.SelectedColor.G;
			byte single = this.colorComboBoxMarkedList.SelectedColor.B;
			if (red <= 0)
			{
				red += 1;
			}
			else
			{
				red -= 1;
			}
			if (green <= 0)
			{
				green += 1;
			}
			else
			{
				green -= 1;
			}
			if (single <= 0)
			{
				single += 1;
			}
			else
			{
				single -= 1;
			}
			this.colorComboBoxMarkedList.SelectedColor = Color.FromArgb(red, green, single);
		}
		this.listViewPreview.Items[2].ForeColor = this.colorComboBoxMarkedList.SelectedColor;
		this.listViewPreview.Items[4].ForeColor = this.colorComboBoxMarkedList.SelectedColor;

		SettingsDialog.Options.MarkedColor = this.colorComboBoxMarkedList.SelectedColor;

		if ((this.comboBoxElement.Items.Count > 2) && (this.comboBoxElement.SelectedIndex == 2))
		{
			this.colorComboBoxElement.SelectedColor = this.colorComboBoxMarkedList.SelectedColor;
			this.colorComboBoxElement.Refresh();
		}
	}

	private void ColorComboBoxMenuColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		this.menuStrip.ForeColor = this.colorComboBoxMenu.SelectedColor;

		SettingsDialog.Options.MenuColor = this.colorComboBoxMenu.SelectedColor;

		if ((this.comboBoxElement.Items.Count > 6) && (this.comboBoxElement.SelectedIndex == 6))
		{
			this.colorComboBoxElement.SelectedColor = this.colorComboBoxMenu.SelectedColor;
			this.colorComboBoxElement.Refresh();
		}
	}

	private void ColorComboBoxShortcutColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		this.statusStrip.ForeColor = this.colorComboBoxShortcut.SelectedColor;

		SettingsDialog.Options.ShortcutText = this.colorComboBoxShortcut.SelectedColor;

		if ((this.comboBoxElement.Items.Count > 4) && (this.comboBoxElement.SelectedIndex == 4))
		{
			this.colorComboBoxElement.SelectedColor = this.colorComboBoxShortcut.SelectedColor;
			this.colorComboBoxElement.Refresh();
		}
	}

	private void ComboBoxElementSelectedIndexChanged(object sender, EventArgs e)
	{
		switch (this.comboBoxElement.SelectedIndex)
		{
            case 0:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.ListBackColor;
					break;
				}
            case 1:
				{
                    this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.ListForeColor;
					break;
				}
            case 2:
				{
                    this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.MarkedColor;
					break;
				}
            case 3:
				{
                    this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.TreeForeColor;
					break;
				}
            case 4:
				{
                    this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.ShortcutText;
					break;
				}
            case 5:
				{
                    this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.ShortcutBKColor;
					break;
				}
            case 6:
				{
                    this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.MenuColor;
					break;
				}
            case 7:
				{
                    this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.MenuStripBKColor;
					break;
				}
            case 8:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.ToolStripBKColor;
					break;
				}
            case 9:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.StatusStripBKColor;
					break;
				}
            case 10:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.DriveListBkColor;
					break;
				}
            case 11:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.DriveListTextColor;
					break;
				}
            case 12:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.MainBackColor;
					break;
				}
            case 13:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.CommandLineBKColor;
					break;
				}
            case 14:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.ProgressBarBkColor;
					break;
				}
            case 15:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.DriveBarTextColor;
					break;
				}
            case 16:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.CommandLineColor;
					break;
				}
            case 17:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.CurrentPathBackColor;
					break;
				}
            case 18:
				{
					this.colorComboBoxElement.SelectedColor = SettingsDialog.Options.CurrentPathTextColor;
					break;
				}
		}

		this.colorComboBoxElement.Refresh();
	}

	private void ColorComboBoxElementColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		switch (this.comboBoxElement.SelectedIndex)
		{
            case 0:
				{
                    SettingsDialog.Options.ListBackColor = this.colorComboBoxElement.SelectedColor;

                    this.colorComboBoxMain.SelectedColor = this.colorComboBoxElement.SelectedColor;
                    
					this.colorComboBoxMain.Refresh();

					this.ColorComboBoxMainColorChanged(sender, e);
					break;
				}
            case 1:
				{
                    SettingsDialog.Options.ListForeColor = this.colorComboBoxElement.SelectedColor;

                    this.colorComboBoxList.SelectedColor = this.colorComboBoxElement.SelectedColor;
                    
					this.colorComboBoxList.Refresh();

					this.ColorComboBoxListColorChanged(sender, e);
					break;
				}
            case 2:
				{
                    SettingsDialog.Options.MarkedColor = this.colorComboBoxElement.SelectedColor;

                    this.colorComboBoxMarkedList.SelectedColor = this.colorComboBoxElement.SelectedColor;
                    
					this.colorComboBoxMarkedList.Refresh();

					this.ColorComboBoxMarkedListColorChanged(sender, e);
					break;
				}
            case 3:
				{
                    SettingsDialog.Options.TreeForeColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 4:
				{
                    SettingsDialog.Options.ShortcutText = this.colorComboBoxElement.SelectedColor;

                    this.colorComboBoxShortcut.SelectedColor = this.colorComboBoxElement.SelectedColor;

					this.colorComboBoxShortcut.Refresh();

					this.ColorComboBoxShortcutColorChanged(sender, e);
					break;
				}
            case 5:
				{
                    SettingsDialog.Options.ShortcutBKColor = this.colorComboBoxElement.SelectedColor;

					this.statusStrip.BackColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 6:
				{
                    SettingsDialog.Options.MenuColor = this.colorComboBoxElement.SelectedColor;

                    this.colorComboBoxMenu.SelectedColor = this.colorComboBoxElement.SelectedColor;

					this.colorComboBoxMenu.Refresh();

					this.ColorComboBoxMenuColorChanged(sender, e);
					break;
				}
            case 7:
				{
                    SettingsDialog.Options.MenuStripBKColor = this.colorComboBoxElement.SelectedColor;

					this.menuStrip.BackColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 8:
				{
                    SettingsDialog.Options.ToolStripBKColor = this.colorComboBoxElement.SelectedColor;

					this.toolStrip.BackColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 9:
				{
					SettingsDialog.Options.StatusStripBKColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 10:
				{
					SettingsDialog.Options.DriveListBkColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 11:
				{
					SettingsDialog.Options.DriveListTextColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 12:
				{
					SettingsDialog.Options.MainBackColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 13:
				{
					SettingsDialog.Options.CommandLineBKColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 14:
				{
					SettingsDialog.Options.ProgressBarBkColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 15:
				{
					SettingsDialog.Options.DriveBarTextColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 16:
				{
					SettingsDialog.Options.CommandLineColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 17:
				{
					SettingsDialog.Options.CurrentPathBackColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
            case 18:
				{
					SettingsDialog.Options.CurrentPathTextColor = this.colorComboBoxElement.SelectedColor;
					break;
				}
		}
	}

	private void ThemePanelLoad(object sender, EventArgs e)
	{
		this.SetResources();

        this.colorComboBoxMain.SelectedColor = SettingsDialog.Options.ListBackColor;
        this.colorComboBoxMain.Refresh();
		this.ColorComboBoxMainColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ListBackColor));

        this.colorComboBoxList.SelectedColor = SettingsDialog.Options.ListForeColor;
        this.colorComboBoxList.Refresh();
		this.ColorComboBoxListColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ListForeColor));

        this.colorComboBoxMarkedList.SelectedColor = SettingsDialog.Options.MarkedColor;
        this.colorComboBoxMarkedList.Refresh();
		this.ColorComboBoxMarkedListColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.MarkedColor));

        this.colorComboBoxShortcut.SelectedColor = SettingsDialog.Options.ShortcutText;
        this.colorComboBoxShortcut.Refresh();
		this.ColorComboBoxShortcutColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ShortcutText));

        this.statusStrip.BackColor = SettingsDialog.Options.ShortcutBKColor;

        this.colorComboBoxMenu.SelectedColor = SettingsDialog.Options.MenuColor;
        this.colorComboBoxMenu.Refresh();
		this.ColorComboBoxMenuColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.MenuColor));

        this.menuStrip.BackColor = SettingsDialog.Options.MenuStripBKColor;

        this.toolStrip.BackColor = SettingsDialog.Options.ToolStripBKColor;

		this.comboBoxElement.SelectedIndex = 0;
	}

	private void SetResources()
	{
		this.groupBoxMain.Text = kControls.McMsg.LBL_BASE;

		this.groupBoxPreview.Text = kControls.McMsg.LBL_PREVIEW;

		this.groupBoxAdvanced.Text = kControls.McMsg.LBL_ADVANCED;

		this.labelMain.Text = kControls.McMsg.LBL_BACKGROUND + ":";

		this.labelList.Text = kControls.McMsg.LBL_LISTITEM + ":";

		this.labelMarkedList.Text = kControls.McMsg.LBL_SELECTION + ":";

		this.labelElement.Text = kControls.McMsg.LBL_ELEMENT + ":";

		this.labelColor.Text = kControls.McMsg.LBL_COLOR + ":";

		this.labelMenu.Text = kControls.McMsg.LBL_MENUTEXT + ":";

		this.labelShortcut.Text = kControls.McMsg.LBL_SHORTCUTTEXT + ":";

        if (listViewPreview != null)
        {
            if (this.listViewPreview.Columns.Count > 0)
            {
                this.listViewPreview.Columns[0].Text = kControls.McMsg.LBL_HEADER;
            }
            if (this.listViewPreview.Items.Count >= 7)
            {
                this.listViewPreview.Items[0].Text = kControls.McMsg.LBL_LISTITEM;
                this.listViewPreview.Items[1].Text = kControls.McMsg.LBL_LISTITEM;
                this.listViewPreview.Items[2].Text = kControls.McMsg.LBL_SELECTION;
                this.listViewPreview.Items[3].Text = kControls.McMsg.LBL_LISTITEM;
                this.listViewPreview.Items[4].Text = kControls.McMsg.LBL_SELECTION;
                this.listViewPreview.Items[5].Text = kControls.McMsg.LBL_LISTITEM;
                this.listViewPreview.Items[6].Text = kControls.McMsg.LBL_LISTITEM;
            }
        }

		this.buttonDefault.Text = kControls.McMsg.BTN_DEFAULT;			

		this.optionsToolStripMenuItem.Text = kControls.McMsg.LBL_MENU + ": mkdir";

		this.menuToolStripMenuItem.Text = kControls.McMsg.LBL_MENU + ": history";

		this.optionsMkdirToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": mkdir";

		this.optionsHistoryToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": history";

		this.menuMkdirToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": mkdir";

		this.menuHistoryToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": history";

		this.mkdirToolStripDropDownButton.Text = "F7" + " - " + kControls.McMsg.LBL_FUNCTION + ": mkdir";

		this.historyToolStripDropDownButton.Text = "Alt+F8" + " - " + kControls.McMsg.LBL_FUNCTION + ": history";

		this.comboBoxElement.Items.Clear();
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_BACKGROUND);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_LISTITEM);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_SELECTION);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_TREEITEM);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_SHORTCUTTEXT);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_SHORTCUTBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_MENUTEXT);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_MENUBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_TOOLBARBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_DRVBARBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_LISTDRVBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_LISTDRVTEXT);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_MAINBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_CMDLINEBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_PROGRESSBARBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_DRVBARTEXT);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_CMDLINETEXT);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_CURRDIRBKG);
        this.comboBoxElement.Items.Add(kControls.McMsg.LBL_CURRDIRTEXT);
	}

	private void ButtonDefaultClick(object sender, EventArgs e)
	{
        SettingsDialog.Options.ListBackColor = Color.Teal;
        SettingsDialog.Options.TreeBackColor = Color.Teal;
        SettingsDialog.Options.ListForeColor = Color.Black;
        SettingsDialog.Options.MarkedColor = Color.Red;
        SettingsDialog.Options.TreeForeColor = Color.Black;
        SettingsDialog.Options.MenuColor = Color.Black;
        SettingsDialog.Options.ShortcutText = Color.Black;

        SettingsDialog.Options.ShortcutBKColor = SystemColors.Control;
        SettingsDialog.Options.MenuStripBKColor = SystemColors.ControlLight;
        SettingsDialog.Options.ToolStripBKColor = SystemColors.Control;
        SettingsDialog.Options.StatusStripBKColor = SystemColors.Control;
        SettingsDialog.Options.DriveBarTextColor = Color.Black;
        SettingsDialog.Options.DriveListBkColor = Color.LightSteelBlue;
        SettingsDialog.Options.DriveListTextColor = Color.Black;
        SettingsDialog.Options.MainBackColor = SystemColors.Control;
        SettingsDialog.Options.CommandLineBKColor = Color.Teal;
        SettingsDialog.Options.ProgressBarBkColor = Color.FromArgb(0, 219, 0);
        SettingsDialog.Options.CommandLineColor = Color.Black;
        SettingsDialog.Options.CurrentPathBackColor = Color.LightSteelBlue;
        SettingsDialog.Options.CurrentPathTextColor = Color.Black;
		
		this.colorComboBoxMain.SelectedColor = SettingsDialog.Options.ListBackColor;
		this.colorComboBoxMain.Refresh();
		this.ColorComboBoxMainColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ListBackColor));
		
		this.colorComboBoxList.SelectedColor = SettingsDialog.Options.ListForeColor;
		this.colorComboBoxList.Refresh();
		this.ColorComboBoxListColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ListForeColor));
		
		this.colorComboBoxMarkedList.SelectedColor = SettingsDialog.Options.MarkedColor;
		this.colorComboBoxMarkedList.Refresh();
		this.ColorComboBoxMarkedListColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.MarkedColor));
		
		this.colorComboBoxShortcut.SelectedColor = SettingsDialog.Options.ShortcutText;
		this.colorComboBoxShortcut.Refresh();
		this.ColorComboBoxShortcutColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ShortcutText));
		
		this.statusStrip.BackColor = SettingsDialog.Options.ShortcutBKColor;
		
		this.colorComboBoxMenu.SelectedColor = SettingsDialog.Options.MenuColor;
		this.colorComboBoxMenu.Refresh();
		this.ColorComboBoxMenuColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.MenuColor));
		
		this.menuStrip.BackColor = SettingsDialog.Options.MenuStripBKColor;
		
		this.toolStrip.BackColor = SettingsDialog.Options.ToolStripBKColor;

		this.comboBoxElement.SelectedIndex = 0;
	}
}
