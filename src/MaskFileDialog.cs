/*
 * A form for choosing a file mask, either typed into MaskCombo or taken from a stored list of
 * "description=mask" entries. The caller reads MaskCombo after the dialog closes. Load empties the
 * built-in list unless the archive type is null or starts with "zip". Load then replaces the list
 * with a UTF-16 text file beside the executable when that file exists. Add and Del edit the list,
 * and FormClosing writes it back only if it changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

public sealed class MaskFileDialog : Form {
    /// <summary>
    /// Set only by Add and Del. While it is false, SaveList writes nothing, so simply opening and
    /// closing the dialog leaves the file alone.
    /// </summary>
    private bool listChanged;
    private IContainer components;
    private Label labelMask;
    private Label labelStored;
    private ListBox listBoxMasks;
    private Button buttonCancel;
    private Button buttonOk;
    public ComboBox MaskCombo;
    private Button buttonAdd;
    private Button buttonRemove;

    public MaskFileDialog() {
        InitializeComponent();
        listChanged=false;
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.labelMask=new Label();
        this.MaskCombo=new ComboBox();
        this.labelStored=new Label();
        this.listBoxMasks=new ListBox();
        this.buttonCancel=new Button();
        this.buttonOk=new Button();
        this.buttonAdd=new Button();
        this.buttonRemove=new Button();
        this.SuspendLayout();
        //
        // labelMask
        //
        this.labelMask.AutoSize=true;
        this.labelMask.Location=new System.Drawing.Point(12, 9);
        this.labelMask.Name="labelMask";
        this.labelMask.Size=new System.Drawing.Size(90, 13);
        this.labelMask.TabIndex=0;
        this.labelMask.Text="Specify file mask:";
        //
        // MaskCombo
        //
        this.MaskCombo.Anchor=((AnchorStyles)(((AnchorStyles.Top|AnchorStyles.Left)
                    |AnchorStyles.Right)));
        this.MaskCombo.FormattingEnabled=true;
        this.MaskCombo.Location=new System.Drawing.Point(15, 25);
        this.MaskCombo.Name="comboMask";
        this.MaskCombo.Size=new System.Drawing.Size(317, 21);
        this.MaskCombo.TabIndex=1;
        //
        // labelStored
        //
        this.labelStored.AutoSize=true;
        this.labelStored.Location=new System.Drawing.Point(12, 59);
        this.labelStored.Name="labelStored";
        this.labelStored.Size=new System.Drawing.Size(153, 13);
        this.labelStored.TabIndex=2;
        this.labelStored.Text="Or select one from the stored:";
        //
        // listBoxMasks
        //
        this.listBoxMasks.Anchor=((AnchorStyles)(((AnchorStyles.Top|AnchorStyles.Left)
                    |AnchorStyles.Right)));
        this.listBoxMasks.FormattingEnabled=true;
        this.listBoxMasks.Items.AddRange(new object[] {
        "Build File base64 encoded (*.b64)=*.b64",
        "Epub (e-book) files(*.epub)=*.epub",
        "Excel Spreadsheet 97-2003 (*.xls;*.xlt)=*.xls?;*.xlt",
        "Excel Spreadsheet 2007-2011 (*.xlsx;*.xlsm;*.xltx;*.xltm)=*.xls?;*.xlt?",
        "Flash movie (*.swf)=*.swf",
        "HTML base64 encoded (*.html)=*.html",
        "HTML Documents (*.html;*.htm)=*.htm?",
        "Md5 check sums (*.md5)=*.md5",
        "Music files (*.mp3;*.mp2;*.ac3;*.wav)=*.mp3;*.mp2;*.ac3;*.wav",
        "*.msg - possible mail* messages (Outlook)=*.msg",
        "Photo Files (*.jpg;*.png;*.gif;*.bmp)=*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff;*.ico;*." +
            "bmp;*.webp",
        "Possible mail messages (*.emlx)=*.emlx",
        "PostScript documents (*.spf)=*.spf",
        "Presentations (*.pptm;*.pptx;*.ppsx;*.ppsm;*.potx;*.potm)=*.pp*"
        });
        this.listBoxMasks.Location=new System.Drawing.Point(15, 75);
        this.listBoxMasks.Name="listBoxMasks";
        this.listBoxMasks.Size=new System.Drawing.Size(317, 147);
        this.listBoxMasks.TabIndex=3;
        this.listBoxMasks.SelectedIndexChanged+=new System.EventHandler(this.listBoxMasks_SelectedIndexChanged);
        this.listBoxMasks.DoubleClick+=new System.EventHandler(this.listBoxMasks_DoubleClick);
        //
        // buttonCancel
        //
        this.buttonCancel.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
        this.buttonCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Location=new System.Drawing.Point(257, 232);
        this.buttonCancel.Name="buttonCancel";
        this.buttonCancel.Size=new System.Drawing.Size(75, 23);
        this.buttonCancel.TabIndex=4;
        this.buttonCancel.Text="C&ANCEL";
        this.buttonCancel.UseVisualStyleBackColor=true;
        //
        // buttonOk
        //
        this.buttonOk.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
        this.buttonOk.DialogResult=System.Windows.Forms.DialogResult.OK;
        this.buttonOk.Location=new System.Drawing.Point(176, 232);
        this.buttonOk.Name="buttonOk";
        this.buttonOk.Size=new System.Drawing.Size(75, 23);
        this.buttonOk.TabIndex=5;
        this.buttonOk.Text="&OK";
        this.buttonOk.UseVisualStyleBackColor=true;
        this.buttonOk.Click+=new System.EventHandler(this.buttonOk_Click);
        //
        // buttonAdd
        //
        this.buttonAdd.Location=new System.Drawing.Point(15, 232);
        this.buttonAdd.Name="buttonAdd";
        this.buttonAdd.Size=new System.Drawing.Size(75, 23);
        this.buttonAdd.TabIndex=6;
        this.buttonAdd.Text="&Add";
        this.buttonAdd.UseVisualStyleBackColor=true;
        this.buttonAdd.Click+=new System.EventHandler(this.buttonAdd_Click);
        //
        // buttonRemove
        //
        this.buttonRemove.Location=new System.Drawing.Point(96, 232);
        this.buttonRemove.Name="buttonRemove";
        this.buttonRemove.Size=new System.Drawing.Size(75, 23);
        this.buttonRemove.TabIndex=7;
        this.buttonRemove.Text="&Del";
        this.buttonRemove.UseVisualStyleBackColor=true;
        this.buttonRemove.Click+=new System.EventHandler(this.buttonRemove_Click);
        //
        // frmFileMaskEdit
        //
        this.AcceptButton=this.buttonOk;
        this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton=this.buttonCancel;
        this.CausesValidation=false;
        this.ClientSize=new System.Drawing.Size(347, 267);
        this.Controls.Add(this.buttonRemove);
        this.Controls.Add(this.buttonAdd);
        this.Controls.Add(this.buttonOk);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.listBoxMasks);
        this.Controls.Add(this.labelStored);
        this.Controls.Add(this.MaskCombo);
        this.Controls.Add(this.labelMask);
        this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox=false;
        this.MinimizeBox=false;
        this.Name="frmFileMaskEdit";
        this.ShowIcon=false;
        this.ShowInTaskbar=false;
        this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text="File mask selection";
        this.Load+=new System.EventHandler(this.frmFileMaskEdit_Load);
        this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.frmFileMaskEdit_FormClosing);
        this.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.frmFileMaskEdit_KeyDown);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    private void listBoxMasks_SelectedIndexChanged(object sender, EventArgs e) {
        // With no selection the entry is empty and nothing is copied, but focus still moves to the
        // combo.
        string entry = listBoxMasks.SelectedIndex>=0 ? (string)listBoxMasks.Items[listBoxMasks.SelectedIndex] : string.Empty;
        if (entry.Length>0) {
            int i = entry.IndexOf("=");
            // User-added entries end in ";*.", which is cut off here. For example, "Logs=*.log;*."
            // has its '=' at index 4 and end 10, which yields "*.log". Built-in entries keep
            // everything after the first '='.
            int end = entry.EndsWith(";*.") ? entry.Length-3 : entry.Length;
            if (i>=0 && end>=0 && i<end) {
                MaskCombo.Text=entry.Substring(i+1, end-i-1);
            }
        }
        MaskCombo.Focus();
        return;
    }
    /// <summary>
    /// The click has already selected the item, so SelectedIndexChanged has already filled
    /// MaskCombo before the form closes with OK.
    /// </summary>
    private void listBoxMasks_DoubleClick(object sender, EventArgs e) {
        if (listBoxMasks.SelectedIndex>=0 && listBoxMasks.SelectedIndex<listBoxMasks.Items.Count) {
            DialogResult=DialogResult.OK;
            Close();
        }
    }
    private void buttonOk_Click(object sender, EventArgs e) {
    }
    private void frmFileMaskEdit_KeyDown(object sender, KeyEventArgs e) {
    }

    /// <summary>
    /// Stores the combo text under a name asked for through OptionPickerDialog. An empty mask or
    /// blank name adds nothing, and duplicate names are appended without any check.
    /// </summary>
    private void buttonAdd_Click(object sender, EventArgs e) {
        try {
            string mask = MaskCombo.Text;
            if (mask.Length==0) {
                kControls.ExMsgBox.Show(kControls.McMsg.MSG_NOFILEMASK, true);
                return;

            }
            OptionPickerDialog dlg = new OptionPickerDialog();
            dlg.Text=kControls.McMsg.LBL_SAVEFILEMASK;
            dlg.PromptLabel.Text=kControls.McMsg.LBL_MASKNAME+":";
            if (dlg.ShowDialog()==DialogResult.OK) {
                string name = dlg.SelectionCombo.Text.Trim();
                if (name.Length>0) {
                    // The ";*." suffix is the one that listBoxMasks_SelectedIndexChanged strips
                    // when the entry is selected.
                    string entry = name+"="+mask+";*.";
                    listBoxMasks.Items.Add(entry);
                    listChanged=true;
                }
            }
            dlg.Dispose();
        } catch {
        }
    }
    /// <summary>
    /// FormClosing runs for OK, Cancel, double-click and the close box alike, so edits are saved
    /// even when the dialog is cancelled.
    /// </summary>
    private void frmFileMaskEdit_FormClosing(object sender, FormClosingEventArgs e) {
        e.Cancel=false;
        SaveList();
    }

    private void buttonRemove_Click(object sender, EventArgs e) {
        try {
            if (listBoxMasks.SelectedIndex>=0 && listBoxMasks.SelectedIndex<listBoxMasks.Items.Count) {
                listBoxMasks.Items.RemoveAt(listBoxMasks.SelectedIndex);
                listChanged=true;
            }
        } catch {
        }
    }

    private void frmFileMaskEdit_Load(object sender, EventArgs e) {
        // For a non-zip archive type the list starts empty unless the mask file exists.
        if (AppSettings.ActiveOptions.CurrentArchiveType!=null && !AppSettings.ActiveOptions.CurrentArchiveType.ToLower().StartsWith("zip")) {
            listBoxMasks.Items.Clear();
        }
        this.Text=kControls.McMsg.LBL_MASKFILESELECTION;
        labelMask.Text=kControls.McMsg.LBL_SPECIFYMASK+":";
        labelStored.Text=kControls.McMsg.LBL_ORSELECTMASK+":";
        buttonAdd.Text=kControls.McMsg.BTN_ADD;
        buttonRemove.Text=kControls.McMsg.BTN_REMOVE;
        buttonOk.Text=kControls.McMsg.BTN_OK;
        buttonCancel.Text=kControls.McMsg.BTN_CANCEL;
        LoadList();
        MaskCombo.Focus();
    }
    private void LoadList() {
        try {
            string exedir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            string fn = Path.Combine(exedir, "MasterCommander.MaskList.txt");
            if (File.Exists(fn)) {
                // Read as UTF-16 to match SaveList. Lines starting with ';' are skipped, while
                // blank lines become empty items that select to nothing.
                string[] ss = File.ReadAllLines(fn, Encoding.Unicode);
                listBoxMasks.Items.Clear();
                foreach (string s in ss) {
                    string line = s.Trim();
                    if (!line.StartsWith(";")) {
                        listBoxMasks.Items.Add(line);
                    }
                }
            }
        } catch (Exception ex) {
            kControls.ExMsgBox.Show(ex);
        }
    }
    private void SaveList() {
        if (!listChanged) return;
        try {
            string exedir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            string fn = Path.Combine(exedir, "MasterCommander.MaskList.txt");
            // The file is overwritten. The header begins with ';' so LoadList skips it, and then
            // each item follows in list order.
            using (StreamWriter sw = new StreamWriter(fn, false, Encoding.Unicode)) {
                sw.WriteLine("; Mask added by user ["+kControls.McMsg.LBL_MUSTBEUNICODE);
                foreach (object s in listBoxMasks.Items) {
                    sw.WriteLine(s.ToString());
                }
            }
        } catch (Exception ex) {
            kControls.ExMsgBox.Show(ex);
        }
    }
}
