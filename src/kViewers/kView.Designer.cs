namespace kViewers
{
	public partial class kView
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem openMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previousMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downloadMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showInPanelMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem encodingMenu;
		private System.Windows.Forms.ToolStripMenuItem viewMenu;
		private System.Windows.Forms.ToolStripMenuItem hexMenuItem;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusPathLabel;
		private System.Windows.Forms.ToolStripStatusLabel statusPositionLabel;
		private System.Windows.Forms.ToolStripStatusLabel statusInfoLabel;
		private System.Windows.Forms.ToolStripStatusLabel statusModeLabel;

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
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.previousMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showInPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.encodingMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.hexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.textBox = new System.Windows.Forms.TextBox();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusPathLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusPositionLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusModeLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileMenu,
				this.encodingMenu,
				this.viewMenu});
			this.menuStrip.Name = "menuStrip";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openMenuItem,
				this.saveMenuItem,
				new System.Windows.Forms.ToolStripSeparator(),
				this.previousMenuItem,
				this.nextMenuItem,
				new System.Windows.Forms.ToolStripSeparator(),
				this.downloadMenuItem,
				this.showInPanelMenuItem,
				new System.Windows.Forms.ToolStripSeparator(),
				this.closeMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Text = "&File";
			this.openMenuItem.Name = "openMenuItem";
			this.openMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O);
			this.openMenuItem.Text = "&Open...";
			this.openMenuItem.Click += new System.EventHandler(this.OnOpenClick);
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
			this.saveMenuItem.Text = "&Save";
			this.saveMenuItem.Click += new System.EventHandler(this.OnSaveClick);
			this.previousMenuItem.Name = "previousMenuItem";
			this.previousMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.PageUp);
			this.previousMenuItem.Text = "&Previous file";
			this.previousMenuItem.Click += new System.EventHandler(this.OnPreviousClick);
			this.nextMenuItem.Name = "nextMenuItem";
			this.nextMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.PageDown);
			this.nextMenuItem.Text = "&Next file";
			this.nextMenuItem.Click += new System.EventHandler(this.OnNextClick);
			this.downloadMenuItem.Name = "downloadMenuItem";
			this.downloadMenuItem.Text = "&Download a file...";
			this.downloadMenuItem.Click += new System.EventHandler(this.OnDownloadClick);
			this.showInPanelMenuItem.Name = "showInPanelMenuItem";
			this.showInPanelMenuItem.Text = "Show &in panel";
			this.showInPanelMenuItem.Click += new System.EventHandler(this.OnShowInPanelClick);
			this.closeMenuItem.Name = "closeMenuItem";
			this.closeMenuItem.ShortcutKeyDisplayString = "Esc";
			this.closeMenuItem.Text = "&Close";
			this.closeMenuItem.Click += new System.EventHandler(this.OnCloseClick);
			// 
			// encodingMenu
			// 
			this.encodingMenu.Name = "encodingMenu";
			this.encodingMenu.Text = "&Encoding";
			// 
			// viewMenu
			// 
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.hexMenuItem});
			this.viewMenu.Name = "viewMenu";
			this.viewMenu.Text = "&View";
			this.hexMenuItem.CheckOnClick = true;
			this.hexMenuItem.Name = "hexMenuItem";
			this.hexMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H);
			this.hexMenuItem.Text = "&Hex";
			this.hexMenuItem.Click += new System.EventHandler(this.OnHexClick);
			// 
			// textBox
			// 
			this.textBox.AcceptsTab = true;
			this.textBox.BackColor = System.Drawing.SystemColors.Window;
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.textBox.HideSelection = false;
			this.textBox.MaxLength = int.MaxValue;
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox.WordWrap = false;
			this.textBox.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Visible = false;
			this.pictureBox.Resize += new System.EventHandler(this.OnPictureResize);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.statusPathLabel,
				this.statusPositionLabel,
				this.statusInfoLabel,
				this.statusModeLabel});
			this.statusStrip.Name = "statusStrip";
			this.statusPathLabel.Name = "statusPathLabel";
			this.statusPathLabel.Spring = true;
			this.statusPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.statusPositionLabel.Name = "statusPositionLabel";
			this.statusInfoLabel.Name = "statusInfoLabel";
			this.statusModeLabel.Name = "statusModeLabel";
			// 
			// kView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(760, 520);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "kView";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "kView";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnViewClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnViewClosed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownPreview);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
