/*
 * Settings page for choosing the toolbar XML file kept in SettingsDialog.Options.ToolbarFile. On
 * load it sets the localized caption and fills the text box from the stored path. The browse
 * button opens a file dialog seeded from that text. Only a chosen file that exists is written back
 * to the options, followed by ReloadFile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SevenZip;
using System.IO;

using kControls;

public sealed class XmlSettingsControl : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBoxToolbar;
    private System.Windows.Forms.TextBox textBoxToolbarFile;
    private System.Windows.Forms.Button buttonBrowse;
    private System.Windows.Forms.ListView listView;
    private System.Windows.Forms.ImageList imageList;

    public XmlSettingsControl()
    {
        InitializeComponent();
    }

    private void Control_Load(object sender, System.EventArgs e)
    {
        ApplyLanguage();

        // A null or empty stored path leaves the text box empty.
        if (SettingsDialog.Options.ToolbarFile != null && SettingsDialog.Options.ToolbarFile.Length > 0)
            textBoxToolbarFile.Text = SettingsDialog.Options.ToolbarFile;
    }

    private void ApplyLanguage()
    {
        groupBoxToolbar.Text = kControls.McMsg.LBL_TOOLBAR;
    }

    private void buttonBrowse_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        // Only a non-empty path sets the starting folder, which is the directory part of the
        // trimmed path.
        if (textBoxToolbarFile.Text.Length > 0)
            dialog.InitialDirectory = Path.GetDirectoryName(FileUtils.TrimTrailingSlash(textBoxToolbarFile.Text));
        dialog.FileName = FileUtils.TrimTrailingSlash(textBoxToolbarFile.Text);
        dialog.Filter = kControls.McMsg.LBL_FILTERXML;
        dialog.FilterIndex = 0;

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            textBoxToolbarFile.Text = dialog.FileName;

            // The text box keeps the picked name even when the file is missing, but in that case
            // the options stay unchanged.
            if (File.Exists(textBoxToolbarFile.Text))
            {
                SettingsDialog.Options.ToolbarFile = textBoxToolbarFile.Text;
                ReloadFile();
            }
        }
    }

    private void ReloadFile()
    {
    }

    protected override void Dispose(bool disposing)
    {
        // The container owns the image list, so disposing it here releases that list before the
        // base control is disposed.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlSettingsControl));
        this.groupBoxToolbar = new System.Windows.Forms.GroupBox();
        this.textBoxToolbarFile = new System.Windows.Forms.TextBox();
        this.buttonBrowse = new System.Windows.Forms.Button();
        this.listView = new System.Windows.Forms.ListView();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.groupBoxToolbar.SuspendLayout();
        this.SuspendLayout();

        this.groupBoxToolbar.Controls.Add(this.listView);
        this.groupBoxToolbar.Controls.Add(this.buttonBrowse);
        this.groupBoxToolbar.Controls.Add(this.textBoxToolbarFile);
        this.groupBoxToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxToolbar.Location = new System.Drawing.Point(0, 0);
        this.groupBoxToolbar.Name = "groupBoxToolbar";
        this.groupBoxToolbar.Size = new System.Drawing.Size(390, 370);
        this.groupBoxToolbar.TabIndex = 4;
        this.groupBoxToolbar.TabStop = false;
        this.groupBoxToolbar.Text = "Live System Recovery file";

        this.textBoxToolbarFile.Location = new System.Drawing.Point(7, 22);
        this.textBoxToolbarFile.Name = "textBoxToolbarFile";
        this.textBoxToolbarFile.Size = new System.Drawing.Size(330, 20);
        this.textBoxToolbarFile.TabIndex = 1;

        this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.buttonBrowse.Location = new System.Drawing.Point(343, 19);
        this.buttonBrowse.Name = "buttonBrowse";
        this.buttonBrowse.Size = new System.Drawing.Size(38, 23);
        this.buttonBrowse.TabIndex = 16;
        this.buttonBrowse.Text = "...";
        this.buttonBrowse.UseVisualStyleBackColor = true;
        this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);

        this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] { listViewItem3 });
        this.listView.LargeImageList = this.imageList;
        this.listView.Location = new System.Drawing.Point(7, 60);
        this.listView.Name = "listView1";
        this.listView.Size = new System.Drawing.Size(374, 63);
        this.listView.TabIndex = 17;
        this.listView.UseCompatibleStateImageBehavior = false;

        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "");

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        this.Controls.Add(this.groupBoxToolbar);
        this.Name = "Control";
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.Control_Load);
        this.groupBoxToolbar.ResumeLayout(false);
        this.groupBoxToolbar.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
