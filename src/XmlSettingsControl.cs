using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SevenZip;
using System.IO;

using kControls;

public sealed class XmlSettingsControl : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBoxCommon;
    private System.Windows.Forms.TextBox textBoxCommon;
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

        if (SettingsDialog.Options.ToolbarFile != null && SettingsDialog.Options.ToolbarFile.Length > 0)
            textBoxCommon.Text = SettingsDialog.Options.ToolbarFile;
    }

    private void ApplyLanguage()
    {
        groupBoxCommon.Text = kControls.McMsg.LBL_TOOLBAR;
    }

    private void buttonBrowse_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        if (textBoxCommon.Text.Length > 0)
            dialog.InitialDirectory = Path.GetDirectoryName(FileUtils.TrimTrailingSlash(textBoxCommon.Text));
        dialog.FileName = FileUtils.TrimTrailingSlash(textBoxCommon.Text);
        dialog.Filter = kControls.McMsg.LBL_FILTERXML;
        dialog.FilterIndex = 0;

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            textBoxCommon.Text = dialog.FileName;

            if (File.Exists(textBoxCommon.Text))
            {
                SettingsDialog.Options.ToolbarFile = textBoxCommon.Text;
                ReloadFile();
            }
        }
    }

    private void ReloadFile()
    {
    }

    protected override void Dispose(bool disposing)
    {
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
        this.groupBoxCommon = new System.Windows.Forms.GroupBox();
        this.textBoxCommon = new System.Windows.Forms.TextBox();
        this.buttonBrowse = new System.Windows.Forms.Button();
        this.listView = new System.Windows.Forms.ListView();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.groupBoxCommon.SuspendLayout();
        this.SuspendLayout();

        this.groupBoxCommon.Controls.Add(this.listView);
        this.groupBoxCommon.Controls.Add(this.buttonBrowse);
        this.groupBoxCommon.Controls.Add(this.textBoxCommon);
        this.groupBoxCommon.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxCommon.Location = new System.Drawing.Point(0, 0);
        this.groupBoxCommon.Name = "groupBoxCommon";
        this.groupBoxCommon.Size = new System.Drawing.Size(390, 370);
        this.groupBoxCommon.TabIndex = 4;
        this.groupBoxCommon.TabStop = false;
        this.groupBoxCommon.Text = "Live System Recovery file";

        this.textBoxCommon.Location = new System.Drawing.Point(7, 22);
        this.textBoxCommon.Name = "textBoxCommon";
        this.textBoxCommon.Size = new System.Drawing.Size(330, 20);
        this.textBoxCommon.TabIndex = 1;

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

        this.Controls.Add(this.groupBoxCommon);
        this.Name = "Control";
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.Control_Load);
        this.groupBoxCommon.ResumeLayout(false);
        this.groupBoxCommon.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
