/*
 * Modal dialog that shows the source and target of a clashing copy or move, with their size and
 * time, and returns the user's pick in Choice. Each button goes through Choose, which stores the
 * choice and sets DialogResult, and that closes the dialog: OK for every choice except Cancel. The
 * constructor fills the labels, enables the all-files buttons only for multi-file jobs, and
 * enables Append only when allowed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The target of a copy or move exists: shows both files and asks what to do.
/// </summary>
public sealed class FileConflictDialog : Form
{
    public enum ConflictChoice
    {
        Overwrite,
        OverwriteAll,
        OverwriteOlder,
        Skip,
        SkipAll,
        Rename,
        Append,
        Cancel
    }

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label messageLabel;
    private System.Windows.Forms.Label sourceLabel;
    private System.Windows.Forms.Label targetLabel;
    private System.Windows.Forms.Button overwriteButton;
    private System.Windows.Forms.Button overwriteAllButton;
    private System.Windows.Forms.Button overwriteOlderButton;
    private System.Windows.Forms.Button skipButton;
    private System.Windows.Forms.Button skipAllButton;
    private System.Windows.Forms.Button renameButton;
    private System.Windows.Forms.Button appendButton;
    private System.Windows.Forms.Button cancelButton;

    /// <summary>
    /// Starts as Cancel, set in the constructor, so closing the window without pressing a button
    /// still reads as Cancel.
    /// </summary>
    public ConflictChoice Choice;

    public FileConflictDialog( string source, string target, bool multiple, bool allowAppend )
    {
        InitializeComponent();
        Choice = ConflictChoice.Cancel;
        messageLabel.Text = target;
        sourceLabel.Text = Describe( source );
        targetLabel.Text = Describe( target );
        // Overwrite all, Overwrite older and Skip all only make sense when more files follow, so
        // they stay disabled for a single file.
        overwriteAllButton.Enabled = multiple;
        overwriteOlderButton.Enabled = multiple;
        skipAllButton.Enabled = multiple;
        appendButton.Enabled = allowAppend;
    }

    /// <summary>
    /// Returns the bare path when the file is missing. Otherwise a 1234567-byte file gives
    /// "1,234,567 &lt;bytes text&gt;  &lt;write time&gt;  path", with the N0 grouping following the
    /// current culture.
    /// </summary>
    static string Describe( string path )
    {
        FileInfo info = new FileInfo( path );
        if ( !info.Exists )
        {
            return path;
        }
        return info.Length.ToString( "N0" ) + " " + kControls.McMsg.LBL_BYTES + "  " + info.LastWriteTime.ToString() + "  " + path;
    }

    void Choose( ConflictChoice choice )
    {
        Choice = choice;
        // Setting DialogResult on a modally shown form closes it. Esc reaches here too, because
        // the form's CancelButton is cancelButton.
        DialogResult = choice == ConflictChoice.Cancel ? DialogResult.Cancel : DialogResult.OK;
    }

    void FileConflictDialog_Load( object sender, EventArgs e )
    {
        cancelButton.Text = kControls.McMsg.BTN_CANCEL;
    }

    void overwriteButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.Overwrite ); }
    void overwriteAllButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.OverwriteAll ); }
    void overwriteOlderButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.OverwriteOlder ); }
    void skipButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.Skip ); }
    void skipAllButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.SkipAll ); }
    void renameButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.Rename ); }
    void appendButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.Append ); }
    void cancelButton_Click( object sender, EventArgs e ) { Choose( ConflictChoice.Cancel ); }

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
        this.messageLabel = new System.Windows.Forms.Label();
        this.sourceLabel = new System.Windows.Forms.Label();
        this.targetLabel = new System.Windows.Forms.Label();
        this.overwriteButton = new System.Windows.Forms.Button();
        this.overwriteAllButton = new System.Windows.Forms.Button();
        this.overwriteOlderButton = new System.Windows.Forms.Button();
        this.skipButton = new System.Windows.Forms.Button();
        this.skipAllButton = new System.Windows.Forms.Button();
        this.renameButton = new System.Windows.Forms.Button();
        this.appendButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // messageLabel
        // 
        this.messageLabel.AutoEllipsis = true;
        this.messageLabel.Location = new System.Drawing.Point(12, 9);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new System.Drawing.Size(460, 18);
        this.messageLabel.TabIndex = 0;
        // 
        // sourceLabel
        // 
        this.sourceLabel.AutoEllipsis = true;
        this.sourceLabel.Location = new System.Drawing.Point(12, 33);
        this.sourceLabel.Name = "sourceLabel";
        this.sourceLabel.Size = new System.Drawing.Size(460, 18);
        this.sourceLabel.TabIndex = 1;
        // 
        // targetLabel
        // 
        this.targetLabel.AutoEllipsis = true;
        this.targetLabel.Location = new System.Drawing.Point(12, 55);
        this.targetLabel.Name = "targetLabel";
        this.targetLabel.Size = new System.Drawing.Size(460, 18);
        this.targetLabel.TabIndex = 2;
        // 
        // overwriteButton
        // 
        this.overwriteButton.Location = new System.Drawing.Point(12, 84);
        this.overwriteButton.Name = "overwriteButton";
        this.overwriteButton.Size = new System.Drawing.Size(110, 23);
        this.overwriteButton.TabIndex = 3;
        this.overwriteButton.Text = "Overwrite";
        this.overwriteButton.UseVisualStyleBackColor = true;
        this.overwriteButton.Click += new System.EventHandler(this.overwriteButton_Click);
        // 
        // overwriteAllButton
        // 
        this.overwriteAllButton.Location = new System.Drawing.Point(128, 84);
        this.overwriteAllButton.Name = "overwriteAllButton";
        this.overwriteAllButton.Size = new System.Drawing.Size(110, 23);
        this.overwriteAllButton.TabIndex = 4;
        this.overwriteAllButton.Text = "Overwrite all";
        this.overwriteAllButton.UseVisualStyleBackColor = true;
        this.overwriteAllButton.Click += new System.EventHandler(this.overwriteAllButton_Click);
        // 
        // overwriteOlderButton
        // 
        this.overwriteOlderButton.Location = new System.Drawing.Point(244, 84);
        this.overwriteOlderButton.Name = "overwriteOlderButton";
        this.overwriteOlderButton.Size = new System.Drawing.Size(110, 23);
        this.overwriteOlderButton.TabIndex = 5;
        this.overwriteOlderButton.Text = "Overwrite older";
        this.overwriteOlderButton.UseVisualStyleBackColor = true;
        this.overwriteOlderButton.Click += new System.EventHandler(this.overwriteOlderButton_Click);
        // 
        // appendButton
        // 
        this.appendButton.Location = new System.Drawing.Point(360, 84);
        this.appendButton.Name = "appendButton";
        this.appendButton.Size = new System.Drawing.Size(110, 23);
        this.appendButton.TabIndex = 6;
        this.appendButton.Text = "Append";
        this.appendButton.UseVisualStyleBackColor = true;
        this.appendButton.Click += new System.EventHandler(this.appendButton_Click);
        // 
        // skipButton
        // 
        this.skipButton.Location = new System.Drawing.Point(12, 113);
        this.skipButton.Name = "skipButton";
        this.skipButton.Size = new System.Drawing.Size(110, 23);
        this.skipButton.TabIndex = 7;
        this.skipButton.Text = "Skip";
        this.skipButton.UseVisualStyleBackColor = true;
        this.skipButton.Click += new System.EventHandler(this.skipButton_Click);
        // 
        // skipAllButton
        // 
        this.skipAllButton.Location = new System.Drawing.Point(128, 113);
        this.skipAllButton.Name = "skipAllButton";
        this.skipAllButton.Size = new System.Drawing.Size(110, 23);
        this.skipAllButton.TabIndex = 8;
        this.skipAllButton.Text = "Skip all";
        this.skipAllButton.UseVisualStyleBackColor = true;
        this.skipAllButton.Click += new System.EventHandler(this.skipAllButton_Click);
        // 
        // renameButton
        // 
        this.renameButton.Location = new System.Drawing.Point(244, 113);
        this.renameButton.Name = "renameButton";
        this.renameButton.Size = new System.Drawing.Size(110, 23);
        this.renameButton.TabIndex = 9;
        this.renameButton.Text = "Rename";
        this.renameButton.UseVisualStyleBackColor = true;
        this.renameButton.Click += new System.EventHandler(this.renameButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(360, 113);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(110, 23);
        this.cancelButton.TabIndex = 10;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // FileConflictDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(484, 148);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.renameButton);
        this.Controls.Add(this.skipAllButton);
        this.Controls.Add(this.skipButton);
        this.Controls.Add(this.appendButton);
        this.Controls.Add(this.overwriteOlderButton);
        this.Controls.Add(this.overwriteAllButton);
        this.Controls.Add(this.overwriteButton);
        this.Controls.Add(this.targetLabel);
        this.Controls.Add(this.sourceLabel);
        this.Controls.Add(this.messageLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FileConflictDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "The file exists";
        this.Load += new System.EventHandler(this.FileConflictDialog_Load);
        this.ResumeLayout(false);
    }

    #endregion
}
