/*
 * Settings page with one path box and browse button for each of two external tools, kept in
 * AppSettings.RarPath and AppSettings.SevenZipPath. Load fills the boxes from those settings. A
 * browse button opens a file dialog seeded from its box's current path and, once the user picks a
 * file that exists, writes it both to the box and to the setting. Typing into a box changes only
 * its text, which stays readable through the public text box fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using kControls;

public sealed class CompressorPathPanel : System.Windows.Forms.UserControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox gbxCompressors;
    private System.Windows.Forms.Button btnBrowseRar;
    public System.Windows.Forms.TextBox rarPathTextBox;
    private System.Windows.Forms.Label lblRarPath;
    private System.Windows.Forms.Button btnBrowseZip;
    public System.Windows.Forms.TextBox zipPathTextBox;
    private System.Windows.Forms.Label lblZipPath;

    public CompressorPathPanel()
    {
        InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if(components != null)
                components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Lays out a group box filling the panel with a label, text box and browse button per tool;
    /// the captions set here are replaced by RefreshTexts on Load, and both browse buttons get the
    /// same text.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbxCompressors = new System.Windows.Forms.GroupBox();
        this.btnBrowseZip = new System.Windows.Forms.Button();
        this.zipPathTextBox = new System.Windows.Forms.TextBox();
        this.lblZipPath = new System.Windows.Forms.Label();
        this.btnBrowseRar = new System.Windows.Forms.Button();
        this.rarPathTextBox = new System.Windows.Forms.TextBox();
        this.lblRarPath = new System.Windows.Forms.Label();
        this.gbxCompressors.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxCompressors
        // 
        this.gbxCompressors.Controls.Add(this.btnBrowseZip);
        this.gbxCompressors.Controls.Add(this.zipPathTextBox);
        this.gbxCompressors.Controls.Add(this.lblZipPath);
        this.gbxCompressors.Controls.Add(this.btnBrowseRar);
        this.gbxCompressors.Controls.Add(this.rarPathTextBox);
        this.gbxCompressors.Controls.Add(this.lblRarPath);
        this.gbxCompressors.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbxCompressors.Location = new System.Drawing.Point(0, 0);
        this.gbxCompressors.Name = StringTable.Get(-2119117265);
        this.gbxCompressors.Size = new System.Drawing.Size(390, 370);
        this.gbxCompressors.TabIndex = 3;
        this.gbxCompressors.TabStop = false;
        this.gbxCompressors.Text = StringTable.Get(-2119114980);
        // 
        // btnBrowseZip
        // 
        this.btnBrowseZip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnBrowseZip.Location = new System.Drawing.Point(342, 80);
        this.btnBrowseZip.Name = StringTable.Get(-2119114773);
        this.btnBrowseZip.Size = new System.Drawing.Size(38, 23);
        this.btnBrowseZip.TabIndex = 18;
        this.btnBrowseZip.Text = StringTable.Get(-2119114754);
        this.btnBrowseZip.UseVisualStyleBackColor = true;
        this.btnBrowseZip.Click += new System.EventHandler(this.btnBrowseZip_Click);
        // 
        // zipPathTextBox
        // 
        this.zipPathTextBox.Location = new System.Drawing.Point(10, 83);
        this.zipPathTextBox.Name = StringTable.Get(-2119114764);
        this.zipPathTextBox.Size = new System.Drawing.Size(329, 20);
        this.zipPathTextBox.TabIndex = 17;
        // 
        // lblZipPath
        // 
        this.lblZipPath.AutoSize = true;
        this.lblZipPath.Location = new System.Drawing.Point(7, 67);
        this.lblZipPath.Name = StringTable.Get(-2119114809);
        this.lblZipPath.Size = new System.Drawing.Size(90, 13);
        this.lblZipPath.TabIndex = 16;
        this.lblZipPath.Text = StringTable.Get(-2119114795);
        // 
        // btnBrowseRar
        // 
        this.btnBrowseRar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnBrowseRar.Location = new System.Drawing.Point(342, 35);
        this.btnBrowseRar.Name = StringTable.Get(-2119114868);
        this.btnBrowseRar.Size = new System.Drawing.Size(38, 23);
        this.btnBrowseRar.TabIndex = 15;
        this.btnBrowseRar.Text = StringTable.Get(-2119114754);
        this.btnBrowseRar.UseVisualStyleBackColor = true;
        this.btnBrowseRar.Click += new System.EventHandler(this.btnBrowseRar_Click);
        // 
        // rarPathTextBox
        // 
        this.rarPathTextBox.Location = new System.Drawing.Point(10, 38);
        this.rarPathTextBox.Name = StringTable.Get(-2119114852);
        this.rarPathTextBox.Size = new System.Drawing.Size(329, 20);
        this.rarPathTextBox.TabIndex = 14;
        // 
        // lblRarPath
        // 
        this.lblRarPath.AutoSize = true;
        this.lblRarPath.Location = new System.Drawing.Point(7, 22);
        this.lblRarPath.Name = StringTable.Get(-2119114864);
        this.lblRarPath.Size = new System.Drawing.Size(108, 13);
        this.lblRarPath.TabIndex = 13;
        this.lblRarPath.Text = StringTable.Get(-2119115649);
        // 
        // CompressorPathPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbxCompressors);
        this.Name = StringTable.Get(-2119115692);
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.CompressorPathPanel_Load);
        this.gbxCompressors.ResumeLayout(false);
        this.gbxCompressors.PerformLayout();
        this.ResumeLayout(false);
    }

    //
    // events
    //
    private void btnBrowseRar_Click(object sender, System.EventArgs e)
    {
        OpenFileDialog dlgOpen = new OpenFileDialog();
        // An empty box leaves the dialog's default folder; otherwise environment variables are
        // expanded first, so "%ProgramFiles%\Tools\x.exe" opens in the expanded Tools folder.
        if (this.rarPathTextBox.Text.Length > 0)
            dlgOpen.InitialDirectory = Path.GetDirectoryName(Environment.ExpandEnvironmentVariables(this.rarPathTextBox.Text));
        dlgOpen.FileName = Environment.ExpandEnvironmentVariables(this.rarPathTextBox.Text);
        dlgOpen.Filter = McMsg.LBL_FLTAPPLST;
        dlgOpen.FilterIndex = 0;
        if (dlgOpen.ShowDialog() == DialogResult.OK)
        {
            this.rarPathTextBox.Text = dlgOpen.FileName;
            // The box takes the chosen name in any case, but only a file that exists at this
            // moment updates AppSettings.
            if (File.Exists(this.rarPathTextBox.Text))
            {
                AppSettings.RarPath = this.rarPathTextBox.Text;
            }
        }
        dlgOpen.Dispose();
    }

    private void btnBrowseZip_Click(object sender, System.EventArgs e)
    {
        OpenFileDialog dlgOpen = new OpenFileDialog();
        if (this.zipPathTextBox.Text.Length > 0)
            dlgOpen.InitialDirectory = Path.GetDirectoryName(Environment.ExpandEnvironmentVariables(this.zipPathTextBox.Text));
        dlgOpen.FileName = Environment.ExpandEnvironmentVariables(this.zipPathTextBox.Text);
        dlgOpen.Filter = McMsg.LBL_FLTAPPLST;
        dlgOpen.FilterIndex = 0;
        if (dlgOpen.ShowDialog() == DialogResult.OK)
        {
            this.zipPathTextBox.Text = dlgOpen.FileName;
            if (File.Exists(this.zipPathTextBox.Text))
            {
                AppSettings.SevenZipPath = this.zipPathTextBox.Text;
            }
        }
        dlgOpen.Dispose();
    }

    private void CompressorPathPanel_Load(object sender, System.EventArgs e)
    {
        RefreshTexts();
        this.rarPathTextBox.Text = AppSettings.RarPath;
        this.zipPathTextBox.Text = AppSettings.SevenZipPath;
    }

    private void RefreshTexts()
    {
        this.gbxCompressors.Text = McMsg.LBL_COMPRESSORS;
        // Each label gets the same suffix string after its localized caption.
        this.lblRarPath.Text = McMsg.LBL_PATHRAR + StringTable.Get(-2119117868);
        this.lblZipPath.Text = McMsg.LBL_PATHSZIP + StringTable.Get(-2119117868);
    }
}
