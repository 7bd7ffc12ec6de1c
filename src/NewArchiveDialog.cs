/*
 * Dialog that picks an archive path and format. The combo items, Extensions and Kinds share one
 * index, so the selected index maps to all of them. Load preselects the last used format, which
 * rewrites the path's extension, and OK stores the chosen extension back into
 * AppSettings.ActiveOptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Pack: the archive file to create and its format.
/// </summary>
public sealed class NewArchiveDialog : Form
{
    /// <summary>
    /// Must stay in the same order as the combo items and Kinds, since all three share one index.
    /// </summary>
    private static readonly string[] Extensions = { "zip", "tar", "gz", "bz2", "rar", "7z" };
    private static readonly FileUtils.ImageKind[] Kinds = { FileUtils.ImageKind.Zip, FileUtils.ImageKind.Tar, FileUtils.ImageKind.GZip, FileUtils.ImageKind.BZip2, FileUtils.ImageKind.Rar, FileUtils.ImageKind.SevenZip };

    private System.ComponentModel.IContainer components = null;

    public string TargetFolder;
    public string ArchiveName;

    private System.Windows.Forms.Label pathLabel;
    private System.Windows.Forms.Label formatLabel;
    private System.Windows.Forms.ComboBox formatComboBox;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox PathBox;

    public NewArchiveDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The chosen format.
    /// </summary>
    public FileUtils.ImageKind ArchiveKind
    {
        get
        {
            if ( formatComboBox.SelectedIndex < 0 )
            {
                // With no selection, falls back to the first format, ZIP.
                return Kinds[0];
            }
            return Kinds[formatComboBox.SelectedIndex];
        }
    }

    void NewArchiveDialog_Load( object sender, EventArgs e )
    {
        Text = kControls.McMsg.MNU_FILE_COMPRESS.Replace( "&", string.Empty );
        pathLabel.Text = kControls.McMsg.LBL_PATH + ":";
        formatLabel.Text = kControls.McMsg.LBL_CHOOSEFORMAT + ":";
        btnOK.Text = kControls.McMsg.BTN_OK;
        btnCancel.Text = kControls.McMsg.BTN_CANCEL;
        int index = 0;
        string current = AppSettings.ActiveOptions.CurrentArchiveType;
        for ( int i = 0; i < Extensions.Length; i++ )
        {
            // Case-insensitive match, so a stored "7Z" selects index 5; no match leaves ZIP.
            if ( current != null && current.ToLower() == Extensions[i] )
            {
                index = i;
            }
        }
        // The index starts at -1, so this assignment always raises SelectedIndexChanged, and a
        // path placed in PathBox before showing gets its extension at load.
        formatComboBox.SelectedIndex = index;
    }

    void formatComboBox_SelectedIndexChanged( object sender, EventArgs e )
    {
        string path = PathBox.Text;
        // Strips at most one known extension, then appends the new one. With 7z chosen, "docs.zip"
        // gives "docs.7z" and "docs" gives "docs.7z"; with zip chosen, "x.tar.gz" gives
        // "x.tar.zip".
        foreach ( string extension in Extensions )
        {
            if ( path.ToLower().EndsWith( "." + extension ) )
            {
                path = path.Substring( 0, path.Length - extension.Length - 1 );
                break;
            }
        }
        PathBox.Text = path + "." + Extensions[formatComboBox.SelectedIndex];
    }

    void btnOK_Click( object sender, EventArgs e )
    {
        // btnOK's DialogResult closes the dialog after this handler, so the format is saved only
        // on OK.
        AppSettings.ActiveOptions.CurrentArchiveType = Extensions[formatComboBox.SelectedIndex];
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
        this.pathLabel = new System.Windows.Forms.Label();
        this.PathBox = new System.Windows.Forms.TextBox();
        this.formatLabel = new System.Windows.Forms.Label();
        this.formatComboBox = new System.Windows.Forms.ComboBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // pathLabel
        // 
        this.pathLabel.AutoSize = true;
        this.pathLabel.Location = new System.Drawing.Point(12, 9);
        this.pathLabel.Name = "pathLabel";
        this.pathLabel.Size = new System.Drawing.Size(32, 13);
        this.pathLabel.TabIndex = 0;
        this.pathLabel.Text = "Path:";
        // 
        // PathBox
        // 
        this.PathBox.Location = new System.Drawing.Point(15, 25);
        this.PathBox.Name = "PathBox";
        this.PathBox.Size = new System.Drawing.Size(420, 20);
        this.PathBox.TabIndex = 1;
        // 
        // formatLabel
        // 
        this.formatLabel.AutoSize = true;
        this.formatLabel.Location = new System.Drawing.Point(12, 56);
        this.formatLabel.Name = "formatLabel";
        this.formatLabel.Size = new System.Drawing.Size(42, 13);
        this.formatLabel.TabIndex = 2;
        this.formatLabel.Text = "Format:";
        // 
        // formatComboBox
        // 
        this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.formatComboBox.Items.AddRange(new object[] {
        "ZIP",
        "TAR",
        "GZIP",
        "BZIP2",
        "RAR",
        "7-ZIP"});
        this.formatComboBox.Location = new System.Drawing.Point(15, 72);
        this.formatComboBox.Name = "formatComboBox";
        this.formatComboBox.Size = new System.Drawing.Size(140, 21);
        this.formatComboBox.TabIndex = 3;
        this.formatComboBox.SelectedIndexChanged += new System.EventHandler(this.formatComboBox_SelectedIndexChanged);
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(279, 108);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 4;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(360, 108);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 5;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // NewArchiveDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(447, 143);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.formatComboBox);
        this.Controls.Add(this.formatLabel);
        this.Controls.Add(this.PathBox);
        this.Controls.Add(this.pathLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "NewArchiveDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Pack";
        this.Load += new System.EventHandler(this.NewArchiveDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
