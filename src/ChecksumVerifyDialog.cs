/*
 * Shows a file list with a result column that the caller fills through the public FileListView,
 * while the dialog only sets its captions. The close button is both accept and cancel button, so
 * Enter, Escape and the button all return DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Verify checksums: each file listed in the checksum files with its result (equal, different, not found).
/// </summary>
public sealed class ChecksumVerifyDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.ColumnHeader fileColumn;
    private System.Windows.Forms.ColumnHeader resultColumn;
    private System.Windows.Forms.Button btnClose;
    public System.Windows.Forms.ListView FileListView;

    public ChecksumVerifyDialog()
    {
        InitializeComponent();
    }

    void ChecksumVerifyDialog_Load( object sender, EventArgs e )
    {
        Text = kControls.McMsg.MNU_FILE_CRCVERIFY.Replace( "&", string.Empty );
        // Only the file column gets a localized header; the result column header stays empty.
        fileColumn.Text = kControls.McMsg.LBL_FILES;
        btnClose.Text = kControls.McMsg.BTN_CLOSE;
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.FileListView = new System.Windows.Forms.ListView();
        this.fileColumn = new System.Windows.Forms.ColumnHeader();
        this.resultColumn = new System.Windows.Forms.ColumnHeader();
        this.btnClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // FileListView
        // 
        this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.fileColumn,
        this.resultColumn});
        this.FileListView.FullRowSelect = true;
        this.FileListView.Location = new System.Drawing.Point(12, 12);
        this.FileListView.Name = "FileListView";
        this.FileListView.Size = new System.Drawing.Size(460, 250);
        this.FileListView.TabIndex = 0;
        this.FileListView.UseCompatibleStateImageBehavior = false;
        this.FileListView.View = System.Windows.Forms.View.Details;
        // 
        // fileColumn
        // 
        this.fileColumn.Text = "File";
        this.fileColumn.Width = 300;
        // 
        // resultColumn
        // 
        this.resultColumn.Text = "";
        this.resultColumn.Width = 150;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnClose.Location = new System.Drawing.Point(397, 272);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = "Close";
        this.btnClose.UseVisualStyleBackColor = true;
        // 
        // ChecksumVerifyDialog
        // 
        this.AcceptButton = this.btnClose;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(484, 307);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.FileListView);
        this.MinimizeBox = false;
        this.Name = "ChecksumVerifyDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Verify checksums";
        this.Load += new System.EventHandler(this.ChecksumVerifyDialog_Load);
        this.ResumeLayout(false);
    }

    #endregion
}
