/*
 * Settings page listing the available language files by display name, with the active one in bold.
 * Load sets the captions and fills the list from McMsg.EnumLngs, each row keeping its language
 * entry in Tag. Selecting a row stores that entry's file name in
 * SettingsDialog.Options.LanguageFile. Edit opens the focused row's file, or the active language
 * file when no row is focused, in a kView viewer, read from a language folder under the
 * executable's directory.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using kControls;

public sealed class LanguageSelectionPanel : System.Windows.Forms.UserControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox gbxLanguage;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.Button btnDownload;
    private System.Windows.Forms.ListView lsvLanguages;
    private System.Windows.Forms.ColumnHeader colLanguage;

    public LanguageSelectionPanel()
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

    private void InitializeComponent()
    {
        this.gbxLanguage = new System.Windows.Forms.GroupBox();
        this.lsvLanguages = new System.Windows.Forms.ListView();
        this.colLanguage = new System.Windows.Forms.ColumnHeader();
        this.btnEdit = new System.Windows.Forms.Button();
        this.btnDownload = new System.Windows.Forms.Button();
        this.gbxLanguage.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxLanguage
        // 
        this.gbxLanguage.Controls.Add(this.lsvLanguages);
        this.gbxLanguage.Controls.Add(this.btnEdit);
        this.gbxLanguage.Controls.Add(this.btnDownload);
        this.gbxLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbxLanguage.Location = new System.Drawing.Point(0, 0);
        this.gbxLanguage.Name = StringTable.Get(-2119117265);
        this.gbxLanguage.Size = new System.Drawing.Size(390, 370);
        this.gbxLanguage.TabIndex = 2;
        this.gbxLanguage.TabStop = false;
        this.gbxLanguage.Text = StringTable.Get(-2119119096);
        // 
        // lsvLanguages
        // 
        this.lsvLanguages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lsvLanguages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colLanguage});
        this.lsvLanguages.FullRowSelect = true;
        this.lsvLanguages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        this.lsvLanguages.Location = new System.Drawing.Point(9, 22);
        this.lsvLanguages.MultiSelect = false;
        this.lsvLanguages.Name = StringTable.Get(-2119118881);
        this.lsvLanguages.Size = new System.Drawing.Size(366, 304);
        this.lsvLanguages.TabIndex = 32;
        this.lsvLanguages.UseCompatibleStateImageBehavior = false;
        this.lsvLanguages.View = System.Windows.Forms.View.Details;
        this.lsvLanguages.SelectedIndexChanged += new System.EventHandler(this.lsvLanguages_SelectedIndexChanged);
        // 
        // colLanguage
        // 
        this.colLanguage.Text = StringTable.Get(-2119118895);
        this.colLanguage.Width = 260;
        // 
        // btnEdit
        // 
        this.btnEdit.Location = new System.Drawing.Point(300, 332);
        this.btnEdit.Name = StringTable.Get(-2119118765);
        this.btnEdit.Size = new System.Drawing.Size(75, 23);
        this.btnEdit.TabIndex = 3;
        this.btnEdit.Text = StringTable.Get(-2119118940);
        this.btnEdit.UseVisualStyleBackColor = true;
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        // 
        // btnDownload
        // 
        this.btnDownload.Location = new System.Drawing.Point(9, 332);
        this.btnDownload.Name = StringTable.Get(-2119115368);
        this.btnDownload.Size = new System.Drawing.Size(75, 23);
        this.btnDownload.TabIndex = 2;
        this.btnDownload.Text = StringTable.Get(-2119118922);
        this.btnDownload.UseVisualStyleBackColor = true;
        this.btnDownload.Visible = false;
        // 
        // LanguageSelectionPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbxLanguage);
        this.Name = StringTable.Get(-2119118969);
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.LanguageSelectionPanel_Load);
        this.gbxLanguage.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private void LanguageSelectionPanel_Load(object sender, System.EventArgs e)
    {
        RefreshTexts();
        PopulateLanguages();
    }

    public void RefreshTexts()
    {
        this.gbxLanguage.Text = McMsg.LBL_CHANGELANG;
        this.btnDownload.Text = McMsg.BTN_DOWNLOAD;
        this.btnEdit.Text = McMsg.BTN_EDIT;
    }

    private void btnEdit_Click(object sender, System.EventArgs e)
    {
        // Uses the focused row, which can differ from the selected one.
        ListViewItem lvi = this.lsvLanguages.FocusedItem;
        // The language folder is a fixed subfolder beside the first module of the running
        // assembly.
        string strAppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        string strLngDir = Path.Combine(strAppDir, StringTable.Get(-2119118954));
        if ((lvi != null) && (lvi.Tag != null))
        {
            string strFile = Path.Combine(strLngDir, (string)lvi.Tag);
            if (File.Exists(strFile))
            {
                kViewers.kView frmView = new kViewers.kView();
                frmView.View(false, strFile);
            }
        }
        else
        {
            // Without a focused row this reads AppSettings.ActiveOptions, not the
            // SettingsDialog.Options the page edits; a missing file opens nothing.
            string strCurrent = Path.Combine(strLngDir, AppSettings.ActiveOptions.LanguageFile);
            if (!string.IsNullOrEmpty(strCurrent) && File.Exists(strCurrent))
            {
                kViewers.kView frmView = new kViewers.kView();
                frmView.View(false, strCurrent);
            }
        }
    }

    public void PopulateLanguages()
    {
        string strCurrent = SettingsDialog.Options.LanguageFile;
        string[] strLngs = McMsg.EnumLngs();
        this.lsvLanguages.Items.Clear();
        // A null result leaves the list empty; entries without a display name are skipped.
        if (strLngs == null)
        {
            return;
        }
        foreach (string strLng in strLngs)
        {
            string strDisplay = McMsg.GetDisplay(strLng);
            if (strDisplay == null)
            {
                continue;
            }
            ListViewItem lvi = new ListViewItem(strDisplay);
            lvi.Tag = strLng;
            lvi.Font = new Font(lvi.Font, FontStyle.Regular);
            // the active language shows in bold
            if ((strCurrent != null) && (strCurrent.ToLower() == strDisplay.ToLower()))
            {
                Font regular = lvi.Font;
                lvi.Font = new Font(regular, FontStyle.Bold);
                // The regular font is replaced by the bold one and disposed, as the item no longer
                // uses it.
                regular.Dispose();
            }
            this.lsvLanguages.Items.Add(lvi);
        }
    }

    private void lsvLanguages_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ListViewItem lvi = this.lsvLanguages.FocusedItem;
        if ((lvi != null) && (lvi.Tag != null))
        {
            string strFile = (string)lvi.Tag;
            // Stores only the file name: "dir\name.ext" becomes "name.ext".
            string strName = Path.GetFileName(strFile);
            if (strName == null)
            {
                strName = strFile;
            }
            SettingsDialog.Options.LanguageFile = strName;
        }
    }
}
