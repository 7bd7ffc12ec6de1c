/*
 * A modal form that asks where to save checksums, with options for one file per sum and for MD5
 * instead of SFV. The caller can preset ChecksumName and FilePathBox and read them, along with
 * both checkboxes, afterwards. Toggling either checkbox rewrites the path in place. OK and Cancel
 * close through their DialogResult, since their Click handlers are empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class ChecksumDialog : Form {
    /// <summary>
    /// This is the base file name restored when SeparateFilesBox is unchecked. While it is empty,
    /// checkEach_Click leaves the path untouched.
    /// </summary>
    public string ChecksumName;
    private IContainer components;
    private Button buttonOk;
    private Button buttonCancel;
    public TextBox FilePathBox;
    public Label PromptLabel;
    public CheckBox SeparateFilesBox;
    public CheckBox UseMd5Box;

    public ChecksumDialog() {
        InitializeComponent();
        ChecksumName=string.Empty;
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.buttonOk=new Button();
        this.buttonCancel=new Button();
        this.FilePathBox=new TextBox();
        this.PromptLabel=new Label();
        this.SeparateFilesBox=new CheckBox();
        this.UseMd5Box=new CheckBox();
        this.SuspendLayout();
        //
        // buttonOk
        //
        this.buttonOk.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
        this.buttonOk.DialogResult=System.Windows.Forms.DialogResult.OK;
        this.buttonOk.Location=new System.Drawing.Point(184, 105);
        this.buttonOk.Name="buttonOk";
        this.buttonOk.Size=new System.Drawing.Size(75, 23);
        this.buttonOk.TabIndex=9;
        this.buttonOk.Text="&OK";
        this.buttonOk.UseVisualStyleBackColor=true;
        this.buttonOk.Click+=new System.EventHandler(this.buttonOk_Click);
        //
        // buttonCancel
        //
        this.buttonCancel.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
        this.buttonCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Location=new System.Drawing.Point(265, 105);
        this.buttonCancel.Name="buttonCancel";
        this.buttonCancel.Size=new System.Drawing.Size(75, 23);
        this.buttonCancel.TabIndex=8;
        this.buttonCancel.Text="C&ANCEL";
        this.buttonCancel.UseVisualStyleBackColor=true;
        this.buttonCancel.Click+=new System.EventHandler(this.buttonCancel_Click);
        //
        // FilePathBox
        //
        this.FilePathBox.Location=new System.Drawing.Point(12, 25);
        this.FilePathBox.Name="textPath";
        this.FilePathBox.Size=new System.Drawing.Size(327, 20);
        this.FilePathBox.TabIndex=7;
        //
        // PromptLabel
        //
        this.PromptLabel.AutoSize=true;
        this.PromptLabel.Location=new System.Drawing.Point(9, 9);
        this.PromptLabel.Name="label1";
        this.PromptLabel.Size=new System.Drawing.Size(83, 13);
        this.PromptLabel.TabIndex=6;
        this.PromptLabel.Text="Save sums to:";
        //
        // SeparateFilesBox
        //
        this.SeparateFilesBox.AutoSize=true;
        this.SeparateFilesBox.Location=new System.Drawing.Point(12, 51);
        this.SeparateFilesBox.Name="checkEach";
        this.SeparateFilesBox.Size=new System.Drawing.Size(165, 17);
        this.SeparateFilesBox.TabIndex=10;
        this.SeparateFilesBox.Text="Each sum in separate file";
        this.SeparateFilesBox.UseVisualStyleBackColor=true;
        this.SeparateFilesBox.Click+=new System.EventHandler(this.checkEach_Click);
        //
        // UseMd5Box
        //
        this.UseMd5Box.AutoSize=true;
        this.UseMd5Box.Location=new System.Drawing.Point(12, 74);
        this.UseMd5Box.Name="checkMd5";
        this.UseMd5Box.Size=new System.Drawing.Size(72, 17);
        this.UseMd5Box.TabIndex=11;
        this.UseMd5Box.Text="Use MD5";
        this.UseMd5Box.UseVisualStyleBackColor=true;
        this.UseMd5Box.Click+=new System.EventHandler(this.checkMd5_Click);
        //
        // frmBuildSums
        //
        this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize=new System.Drawing.Size(352, 140);
        this.Controls.Add(this.UseMd5Box);
        this.Controls.Add(this.SeparateFilesBox);
        this.Controls.Add(this.buttonOk);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.FilePathBox);
        this.Controls.Add(this.PromptLabel);
        this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox=false;
        this.MinimizeBox=false;
        this.Name="frmBuildSums";
        this.ShowInTaskbar=false;
        this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text="Create checksum";
        this.Load+=new System.EventHandler(this.frmBuildSums_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    private void buttonOk_Click(object sender, EventArgs e) {
    }
    private void buttonCancel_Click(object sender, EventArgs e) {
    }
    private void checkMd5_Click(object sender, EventArgs e) {
        if (UseMd5Box.Checked) {
            // Path.ChangeExtension swaps only the last extension, so "C:\sums\disk.sfv" becomes
            // "C:\sums\disk.md5".
            FilePathBox.Text=Path.ChangeExtension(FilePathBox.Text, ".md5");

        } else {
            FilePathBox.Text=Path.ChangeExtension(FilePathBox.Text, ".sfv");

        }
    }


    private void checkEach_Click(object sender, EventArgs e) {
        if (ChecksumName.Length>0 && FilePathBox.Text.Length>0) {
            string folder = string.Empty;
            // Keeps everything up to and including the last separator, so "C:\sums\old.md5" gives
            // "C:\sums\". With no separator, the folder stays empty.
            int i = FilePathBox.Text.LastIndexOf(Path.DirectorySeparatorChar);
            if (i>=0) {
                folder=FilePathBox.Text.Substring(0, i+1);
            }
            string extension = Path.GetExtension(FilePathBox.Text);
            if (SeparateFilesBox.Checked) {
                FilePathBox.Text=folder+@"#FILENAME."+extension;
            } else {
                // With ChecksumName "disk", the path "C:\sums\old.md5" becomes "C:\sums\disk.md5".
                FilePathBox.Text=folder+ChecksumName+extension;
            }
        }
    }
    private void frmBuildSums_Load(object sender, EventArgs e) {
        this.Text=kControls.McMsg.LBL_CREATECHECKSUM;
        PromptLabel.Text=kControls.McMsg.LBL_SAVECHECKSUMSTO+":";
        SeparateFilesBox.Text=kControls.McMsg.LBL_EACHSUMSEPARATEFILE;
        UseMd5Box.Text=kControls.McMsg.LBL_USEMD5;
        buttonCancel.Text=kControls.McMsg.BTN_CANCEL;
        buttonOk.Text=kControls.McMsg.BTN_OK;
    }
}
