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

	private ColumnHeader columnHeader1;

	private ComboBox comboBox1;

	private Label label4;

	private ColorComboBox colorComboBox4;

	private Label label5;

	private ToolStrip toolStrip;

	private ToolStripButton toolStripButton1;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripButton toolStripButton2;

	private MenuStrip menuStrip;

	private ToolStripMenuItem menuToolStripMenuItem;

	private ToolStripMenuItem clearDirectoriesToolStripMenuItem;

	private ToolStripMenuItem clearAllToolStripMenuItem;

	private ToolStripMenuItem optionsToolStripMenuItem;

	private ToolStripMenuItem setupToolStripMenuItem;

	private ToolStripMenuItem fullScreenToolStripMenuItem;

	private ToolStripButton toolStripButton4;

	private ToolStripSeparator toolStripSeparator3;

	private ToolStripButton toolStripButton7;

	private ColorComboBox colorComboBox2;

	private Label label2;

	private ColorComboBox colorComboBox6;

	private Label label6;

	private StatusStrip statusStrip;

	private ToolStripDropDownButton toolStripDropDownButton2;

	private ToolStripDropDownButton toolStripDropDownButton3;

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
		this.colorComboBox6 = new kControls.ColorComboBox();
		this.label6 = new System.Windows.Forms.Label();
		this.colorComboBox2 = new kControls.ColorComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.colorComboBoxMarkedList = new kControls.ColorComboBox();
		this.labelMarkedList = new System.Windows.Forms.Label();
		this.colorComboBoxList = new kControls.ColorComboBox();
		this.labelList = new System.Windows.Forms.Label();
		this.colorComboBoxMain = new kControls.ColorComboBox();
		this.labelMain = new System.Windows.Forms.Label();
		this.groupBoxPreview = new System.Windows.Forms.GroupBox();
		this.statusStrip = new System.Windows.Forms.StatusStrip();
		this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
		this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
		this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
		this.listViewPreview = new System.Windows.Forms.ListView();
		this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		this.menuStrip = new System.Windows.Forms.MenuStrip();
		this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.clearDirectoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
		this.label5 = new System.Windows.Forms.Label();
		this.colorComboBox4 = new kControls.ColorComboBox();
		this.label4 = new System.Windows.Forms.Label();
		this.comboBox1 = new System.Windows.Forms.ComboBox();
		this.groupBoxMain.SuspendLayout();
		this.groupBoxPreview.SuspendLayout();
		this.statusStrip.SuspendLayout();
		this.toolStrip.SuspendLayout();
		this.menuStrip.SuspendLayout();
		this.groupBoxAdvanced.SuspendLayout();
		this.SuspendLayout();
		this.groupBoxMain.Controls.Add(this.buttonDefault);
		this.groupBoxMain.Controls.Add(this.colorComboBox6);
		this.groupBoxMain.Controls.Add(this.label6);
		this.groupBoxMain.Controls.Add(this.colorComboBox2);
		this.groupBoxMain.Controls.Add(this.label2);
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
		
		this.colorComboBox6.Extended = false;
		this.colorComboBox6.Location = new System.Drawing.Point(9, 220);
		this.colorComboBox6.Name = "colorComboBox6";
		this.colorComboBox6.SelectedColor = System.Drawing.Color.Black;
		this.colorComboBox6.Size = new System.Drawing.Size(106, 23);
		this.colorComboBox6.TabIndex = 9;
		this.colorComboBox6.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBox6ColorChanged);
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(6, 204);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(109, 13);
		this.label6.TabIndex = 8;
		this.label6.Text = "Shortcut buttons";
		this.colorComboBox2.Extended = false;
		this.colorComboBox2.Location = new System.Drawing.Point(9, 174);
		this.colorComboBox2.Name = "colorComboBox2";
		this.colorComboBox2.SelectedColor = System.Drawing.Color.Black;
		this.colorComboBox2.Size = new System.Drawing.Size(106, 23);
		this.colorComboBox2.TabIndex = 7;
		this.colorComboBox2.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBox2ColorChanged);
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(6, 158);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(66, 13);
		this.label2.TabIndex = 6;
		this.label2.Text = "Menus";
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
				this.toolStripDropDownButton2,
				this.toolStripDropDownButton3});
		this.statusStrip.Location = new System.Drawing.Point(3, 261);
		this.statusStrip.Name = "statusStrip";
		this.statusStrip.Size = new System.Drawing.Size(250, 22);
		this.statusStrip.SizingGrip = false;
		this.statusStrip.TabIndex = 3;
		this.statusStrip.Text = "statusStrip";
		this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
		this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
		this.toolStripDropDownButton2.Size = new System.Drawing.Size(106, 20);
		this.toolStripDropDownButton2.Text = "Press F7 - MKDIR";
		this.toolStripDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton3.Image")));
		this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
		this.toolStripDropDownButton3.Size = new System.Drawing.Size(106, 20);
		this.toolStripDropDownButton3.Text = "Alt+F8 - HISTORY";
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
				this.columnHeader1});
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
		this.columnHeader1.Text = "Header";
		this.columnHeader1.Width = 236;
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
				this.setupToolStripMenuItem,
				this.fullScreenToolStripMenuItem});
		this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
		this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
		this.optionsToolStripMenuItem.Text = "Options";
		this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
		this.setupToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.setupToolStripMenuItem.Text = "Select item";
		this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
		this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.fullScreenToolStripMenuItem.Text = "Unselect item";
		this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.clearDirectoriesToolStripMenuItem,
				this.clearAllToolStripMenuItem});
		this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
		this.menuToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
		this.menuToolStripMenuItem.Text = "Menu";
		this.clearDirectoriesToolStripMenuItem.Checked = true;
		this.clearDirectoriesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.clearDirectoriesToolStripMenuItem.Name = "clearDirectoriesToolStripMenuItem";
		this.clearDirectoriesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.clearDirectoriesToolStripMenuItem.Text = "Select item";
		this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
		this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.clearAllToolStripMenuItem.Text = "Unselect item";
		this.groupBoxAdvanced.Controls.Add(this.label5);
		this.groupBoxAdvanced.Controls.Add(this.colorComboBox4);
		this.groupBoxAdvanced.Controls.Add(this.label4);
		this.groupBoxAdvanced.Controls.Add(this.comboBox1);
		this.groupBoxAdvanced.Location = new System.Drawing.Point(3, 295);
		this.groupBoxAdvanced.Name = "groupBoxAdvanced";
		this.groupBoxAdvanced.Size = new System.Drawing.Size(387, 72);
		this.groupBoxAdvanced.TabIndex = 3;
		this.groupBoxAdvanced.TabStop = false;
		this.groupBoxAdvanced.Text = "Advanced";
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(271, 23);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(34, 13);
		this.label5.TabIndex = 3;
		this.label5.Text = "Color";
		this.colorComboBox4.Extended = false;
		this.colorComboBox4.Location = new System.Drawing.Point(274, 39);
		this.colorComboBox4.Name = "colorComboBox4";
		this.colorComboBox4.SelectedColor = System.Drawing.Color.Teal;
		this.colorComboBox4.Size = new System.Drawing.Size(100, 23);
		this.colorComboBox4.TabIndex = 2;
		this.colorComboBox4.ColorChanged += new kControls.ColorChangedHandler(this.ColorComboBox4ColorChanged);
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(6, 25);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(48, 13);
		this.label4.TabIndex = 1;
		this.label4.Text = "Element";
		this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox1.FormattingEnabled = true;
		this.comboBox1.Items.AddRange(new object[] {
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
		this.comboBox1.Location = new System.Drawing.Point(9, 41);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(259, 21);
		this.comboBox1.TabIndex = 0;
		this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1SelectedIndexChanged);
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

		if ((this.comboBox1.Items.Count > 0) && (this.comboBox1.SelectedIndex == 0))
		{
			this.colorComboBox4.SelectedColor = this.colorComboBoxMain.SelectedColor;
			this.colorComboBox4.Refresh();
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

		if ((this.comboBox1.Items.Count > 1) && (this.comboBox1.SelectedIndex == 1))
		{
			this.colorComboBox4.SelectedColor = this.colorComboBoxList.SelectedColor;
			this.colorComboBox4.Refresh();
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

		if ((this.comboBox1.Items.Count > 2) && (this.comboBox1.SelectedIndex == 2))
		{
			this.colorComboBox4.SelectedColor = this.colorComboBoxMarkedList.SelectedColor;
			this.colorComboBox4.Refresh();
		}
	}

	private void ColorComboBox2ColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		this.menuStrip.ForeColor = this.colorComboBox2.SelectedColor;

		SettingsDialog.Options.MenuColor = this.colorComboBox2.SelectedColor;

		if ((this.comboBox1.Items.Count > 6) && (this.comboBox1.SelectedIndex == 6))
		{
			this.colorComboBox4.SelectedColor = this.colorComboBox2.SelectedColor;
			this.colorComboBox4.Refresh();
		}
	}

	private void ColorComboBox6ColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		this.statusStrip.ForeColor = this.colorComboBox6.SelectedColor;

		SettingsDialog.Options.ShortcutText = this.colorComboBox6.SelectedColor;

		if ((this.comboBox1.Items.Count > 4) && (this.comboBox1.SelectedIndex == 4))
		{
			this.colorComboBox4.SelectedColor = this.colorComboBox6.SelectedColor;
			this.colorComboBox4.Refresh();
		}
	}

	private void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
	{
		switch (this.comboBox1.SelectedIndex)
		{
            case 0:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.ListBackColor;
					break;
				}
            case 1:
				{
                    this.colorComboBox4.SelectedColor = SettingsDialog.Options.ListForeColor;
					break;
				}
            case 2:
				{
                    this.colorComboBox4.SelectedColor = SettingsDialog.Options.MarkedColor;
					break;
				}
            case 3:
				{
                    this.colorComboBox4.SelectedColor = SettingsDialog.Options.TreeForeColor;
					break;
				}
            case 4:
				{
                    this.colorComboBox4.SelectedColor = SettingsDialog.Options.ShortcutText;
					break;
				}
            case 5:
				{
                    this.colorComboBox4.SelectedColor = SettingsDialog.Options.ShortcutBKColor;
					break;
				}
            case 6:
				{
                    this.colorComboBox4.SelectedColor = SettingsDialog.Options.MenuColor;
					break;
				}
            case 7:
				{
                    this.colorComboBox4.SelectedColor = SettingsDialog.Options.MenuStripBKColor;
					break;
				}
            case 8:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.ToolStripBKColor;
					break;
				}
            case 9:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.StatusStripBKColor;
					break;
				}
            case 10:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.DriveListBkColor;
					break;
				}
            case 11:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.DriveListTextColor;
					break;
				}
            case 12:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.MainBackColor;
					break;
				}
            case 13:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.CommandLineBKColor;
					break;
				}
            case 14:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.ProgressBarBkColor;
					break;
				}
            case 15:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.DriveBarTextColor;
					break;
				}
            case 16:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.CommandLineColor;
					break;
				}
            case 17:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.CurrentPathBackColor;
					break;
				}
            case 18:
				{
					this.colorComboBox4.SelectedColor = SettingsDialog.Options.CurrentPathTextColor;
					break;
				}
		}

		this.colorComboBox4.Refresh();
	}

	private void ColorComboBox4ColorChanged(object sender, kControls.ColorChangeArgs e)
	{
		switch (this.comboBox1.SelectedIndex)
		{
            case 0:
				{
                    SettingsDialog.Options.ListBackColor = this.colorComboBox4.SelectedColor;

                    this.colorComboBoxMain.SelectedColor = this.colorComboBox4.SelectedColor;
                    
					this.colorComboBoxMain.Refresh();

					this.ColorComboBoxMainColorChanged(sender, e);
					break;
				}
            case 1:
				{
                    SettingsDialog.Options.ListForeColor = this.colorComboBox4.SelectedColor;

                    this.colorComboBoxList.SelectedColor = this.colorComboBox4.SelectedColor;
                    
					this.colorComboBoxList.Refresh();

					this.ColorComboBoxListColorChanged(sender, e);
					break;
				}
            case 2:
				{
                    SettingsDialog.Options.MarkedColor = this.colorComboBox4.SelectedColor;

                    this.colorComboBoxMarkedList.SelectedColor = this.colorComboBox4.SelectedColor;
                    
					this.colorComboBoxMarkedList.Refresh();

					this.ColorComboBoxMarkedListColorChanged(sender, e);
					break;
				}
            case 3:
				{
                    SettingsDialog.Options.TreeForeColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 4:
				{
                    SettingsDialog.Options.ShortcutText = this.colorComboBox4.SelectedColor;

                    this.colorComboBox6.SelectedColor = this.colorComboBox4.SelectedColor;

					this.colorComboBox6.Refresh();

					this.ColorComboBox6ColorChanged(sender, e);
					break;
				}
            case 5:
				{
                    SettingsDialog.Options.ShortcutBKColor = this.colorComboBox4.SelectedColor;

					this.statusStrip.BackColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 6:
				{
                    SettingsDialog.Options.MenuColor = this.colorComboBox4.SelectedColor;

                    this.colorComboBox2.SelectedColor = this.colorComboBox4.SelectedColor;

					this.colorComboBox2.Refresh();

					this.ColorComboBox2ColorChanged(sender, e);
					break;
				}
            case 7:
				{
                    SettingsDialog.Options.MenuStripBKColor = this.colorComboBox4.SelectedColor;

					this.menuStrip.BackColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 8:
				{
                    SettingsDialog.Options.ToolStripBKColor = this.colorComboBox4.SelectedColor;

					this.toolStrip.BackColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 9:
				{
					SettingsDialog.Options.StatusStripBKColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 10:
				{
					SettingsDialog.Options.DriveListBkColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 11:
				{
					SettingsDialog.Options.DriveListTextColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 12:
				{
					SettingsDialog.Options.MainBackColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 13:
				{
					SettingsDialog.Options.CommandLineBKColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 14:
				{
					SettingsDialog.Options.ProgressBarBkColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 15:
				{
					SettingsDialog.Options.DriveBarTextColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 16:
				{
					SettingsDialog.Options.CommandLineColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 17:
				{
					SettingsDialog.Options.CurrentPathBackColor = this.colorComboBox4.SelectedColor;
					break;
				}
            case 18:
				{
					SettingsDialog.Options.CurrentPathTextColor = this.colorComboBox4.SelectedColor;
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

        this.colorComboBox6.SelectedColor = SettingsDialog.Options.ShortcutText;
        this.colorComboBox6.Refresh();
		this.ColorComboBox6ColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ShortcutText));

        this.statusStrip.BackColor = SettingsDialog.Options.ShortcutBKColor;

        this.colorComboBox2.SelectedColor = SettingsDialog.Options.MenuColor;
        this.colorComboBox2.Refresh();
		this.ColorComboBox2ColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.MenuColor));

        this.menuStrip.BackColor = SettingsDialog.Options.MenuStripBKColor;

        this.toolStrip.BackColor = SettingsDialog.Options.ToolStripBKColor;

		this.comboBox1.SelectedIndex = 0;
	}

	private void SetResources()
	{
		this.groupBoxMain.Text = kControls.McMsg.LBL_BASE;

		this.groupBoxPreview.Text = kControls.McMsg.LBL_PREVIEW;

		this.groupBoxAdvanced.Text = kControls.McMsg.LBL_ADVANCED;

		this.labelMain.Text = kControls.McMsg.LBL_BACKGROUND + ":";

		this.labelList.Text = kControls.McMsg.LBL_LISTITEM + ":";

		this.labelMarkedList.Text = kControls.McMsg.LBL_SELECTION + ":";

		this.label4.Text = kControls.McMsg.LBL_ELEMENT + ":";

		this.label5.Text = kControls.McMsg.LBL_COLOR + ":";

		this.label2.Text = kControls.McMsg.LBL_MENUTEXT + ":";

		this.label6.Text = kControls.McMsg.LBL_SHORTCUTTEXT + ":";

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

		this.setupToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": mkdir";

		this.fullScreenToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": history";

		this.clearDirectoriesToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": mkdir";

		this.clearAllToolStripMenuItem.Text = kControls.McMsg.LBL_OPTION + ": history";

		this.toolStripDropDownButton2.Text = "F7" + " - " + kControls.McMsg.LBL_FUNCTION + ": mkdir";

		this.toolStripDropDownButton3.Text = "Alt+F8" + " - " + kControls.McMsg.LBL_FUNCTION + ": history";

		this.comboBox1.Items.Clear();
        this.comboBox1.Items.Add(kControls.McMsg.LBL_BACKGROUND);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_LISTITEM);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_SELECTION);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_TREEITEM);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_SHORTCUTTEXT);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_SHORTCUTBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_MENUTEXT);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_MENUBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_TOOLBARBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_DRVBARBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_LISTDRVBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_LISTDRVTEXT);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_MAINBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_CMDLINEBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_PROGRESSBARBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_DRVBARTEXT);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_CMDLINETEXT);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_CURRDIRBKG);
        this.comboBox1.Items.Add(kControls.McMsg.LBL_CURRDIRTEXT);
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
		
		this.colorComboBox6.SelectedColor = SettingsDialog.Options.ShortcutText;
		this.colorComboBox6.Refresh();
		this.ColorComboBox6ColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.ShortcutText));
		
		this.statusStrip.BackColor = SettingsDialog.Options.ShortcutBKColor;
		
		this.colorComboBox2.SelectedColor = SettingsDialog.Options.MenuColor;
		this.colorComboBox2.Refresh();
		this.ColorComboBox2ColorChanged(sender, new kControls.ColorChangeArgs(SettingsDialog.Options.MenuColor));
		
		this.menuStrip.BackColor = SettingsDialog.Options.MenuStripBKColor;
		
		this.toolStrip.BackColor = SettingsDialog.Options.ToolStripBKColor;

		this.comboBox1.SelectedIndex = 0;
	}
}
