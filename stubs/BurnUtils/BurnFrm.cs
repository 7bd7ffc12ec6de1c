// Stand-in for the disc burner form of the BurnUtils library (a CD/DVD recorder, which these machines
// lack, driven over IMAPI; the library is served by no package registry): it lists the files and folders
// handed to it and says that no recorder is present.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BurnUtils
{
	/// <summary>
	/// Each Add call only appends its path as one list row, without checking it.
	/// </summary>
	public sealed class BurnFrm : Form
	{
		private ListView itemListView;
		private ColumnHeader pathColumn;
		private Label recorderLabel;
		private Button closeButton;

		public BurnFrm()
		{
			InitializeComponent();
		}

		public void AddFile(string path)
		{
			itemListView.Items.Add(path);
		}

		public void AddDirectory(string path)
		{
			itemListView.Items.Add(path);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.itemListView = new ListView();
			this.pathColumn = new ColumnHeader();
			this.recorderLabel = new Label();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// itemListView
			// 
			this.itemListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.itemListView.Columns.AddRange(new ColumnHeader[] { this.pathColumn });
			this.itemListView.FullRowSelect = true;
			this.itemListView.HeaderStyle = ColumnHeaderStyle.None;
			this.itemListView.Location = new Point(12, 12);
			this.itemListView.Name = "itemListView";
			this.itemListView.Size = new Size(460, 220);
			this.itemListView.TabIndex = 0;
			this.itemListView.UseCompatibleStateImageBehavior = false;
			this.itemListView.View = View.Details;
			// 
			// pathColumn
			// 
			this.pathColumn.Width = 440;
			// 
			// recorderLabel
			// 
			this.recorderLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.recorderLabel.AutoSize = true;
			this.recorderLabel.Location = new Point(12, 245);
			this.recorderLabel.Name = "recorderLabel";
			this.recorderLabel.TabIndex = 1;
			this.recorderLabel.Text = "No CD/DVD recorder is present.";
			// 
			// closeButton
			// 
			this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.closeButton.Location = new Point(397, 240);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			// 
			// BurnFrm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(484, 275);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.recorderLabel);
			this.Controls.Add(this.itemListView);
			this.MinimizeBox = false;
			this.Name = "BurnFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Burn";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
