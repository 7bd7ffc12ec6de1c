/*
 * Compares two folder trees by relative path and lets the user copy differing files across.
 * Compare builds case-insensitive maps from relative path to FileInfo for each side, lists every
 * file that is missing on one side or differs in size or time, and tags each row with its copy
 * direction. Start copies the checked rows, tells the callback set through SetCompletedCallback
 * whether anything was copied, then runs Compare again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Synchronise two folders: lists the files that are missing or older on one side; the checked ones
/// are copied over the other way. The completion callback is told whether files were copied.
/// </summary>
public sealed class CompareDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Optional; when null, nobody is told after a sync.
    /// </summary>
    private Action<bool> completedCallback;
    private System.Windows.Forms.Label leftLabel;
    private System.Windows.Forms.Label rightLabel;
    private System.Windows.Forms.CheckBox subfoldersCheckBox;
    private System.Windows.Forms.ListView resultListView;
    private System.Windows.Forms.ColumnHeader nameColumn;
    private System.Windows.Forms.ColumnHeader directionColumn;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.Button compareButton;
    private System.Windows.Forms.Button syncButton;
    private System.Windows.Forms.Button closeButton;
    public System.Windows.Forms.TextBox LeftPathBox;
    public System.Windows.Forms.TextBox RightPathBox;

    public CompareDialog()
    {
        InitializeComponent();
    }

    public void SetCompletedCallback( Action<bool> callback )
    {
        completedCallback = callback;
    }

    void CompareDialog_Load( object sender, EventArgs e )
    {
        Text = kControls.McMsg.MNU_DIR_SYNCDIRS.Replace( "&", string.Empty );
        leftLabel.Text = kControls.McMsg.LBL_DIRECTORY + " 1:";
        rightLabel.Text = kControls.McMsg.LBL_DIRECTORY + " 2:";
        subfoldersCheckBox.Text = kControls.McMsg.LBL_RECURSESUBDIRS;
        nameColumn.Text = kControls.McMsg.LBL_NAME;
        compareButton.Text = kControls.McMsg.BTN_COMPARE;
        syncButton.Text = kControls.McMsg.BTN_START;
        closeButton.Text = kControls.McMsg.BTN_CLOSE;
    }

    /// <summary>
    /// Keys are paths relative to root with the leading separator trimmed, e.g. root C:\a and file
    /// C:\a\sub\x.txt give sub\x.txt. This works because every folder passed down starts with the
    /// root string. Subfolders are walked only when recurse is set.
    /// </summary>
    static void ListFiles( string root, string folder, bool recurse, Dictionary<string, FileInfo> files )
    {
        foreach ( string file in Directory.GetFiles( folder ) )
        {
            files[file.Substring( root.Length ).TrimStart( Path.DirectorySeparatorChar )] = new FileInfo( file );
        }
        if ( recurse )
        {
            foreach ( string sub in Directory.GetDirectories( folder ) )
            {
                ListFiles( root, sub, recurse, files );
            }
        }
    }

    /// <summary>
    /// Equal lengths and write times less than 2 seconds apart count as the same file; e.g.
    /// 10:00:00 and 10:00:01.5 match, 10:00:00 and 10:00:02 do not.
    /// </summary>
    static bool SameFile( FileInfo left, FileInfo right )
    {
        return left.Length == right.Length && Math.Abs( ( left.LastWriteTimeUtc - right.LastWriteTimeUtc ).TotalSeconds ) < 2;
    }

    /// <summary>
    /// The Tag holds the direction as a bool that syncButton_Click reads back; true copies left to
    /// right. New rows start checked.
    /// </summary>
    void AddResult( string name, bool toRight )
    {
        ListViewItem item = new ListViewItem( name );
        item.SubItems.Add( toRight ? "->" : "<-" );
        item.Tag = toRight;
        item.Checked = true;
        resultListView.Items.Add( item );
    }

    void compareButton_Click( object sender, EventArgs e )
    {
        try
        {
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            resultListView.BeginUpdate();
            resultListView.Items.Clear();
            Dictionary<string, FileInfo> left = new Dictionary<string, FileInfo>( StringComparer.OrdinalIgnoreCase );
            Dictionary<string, FileInfo> right = new Dictionary<string, FileInfo>( StringComparer.OrdinalIgnoreCase );
            string leftRoot = Path.GetFullPath( LeftPathBox.Text );
            string rightRoot = Path.GetFullPath( RightPathBox.Text );
            ListFiles( leftRoot, leftRoot, subfoldersCheckBox.Checked, left );
            ListFiles( rightRoot, rightRoot, subfoldersCheckBox.Checked, right );
            List<string> names = new List<string>( left.Keys );
            names.Sort( StringComparer.OrdinalIgnoreCase );
            // Left pass: a file missing on the right is copied right, and a differing file is
            // copied from its newer side. Equal times with different lengths go right because of
            // >=.
            foreach ( string name in names )
            {
                FileInfo other;
                if ( !right.TryGetValue( name, out other ) )
                {
                    AddResult( name, true );
                }
                else if ( !SameFile( left[name], other ) )
                {
                    AddResult( name, left[name].LastWriteTimeUtc >= other.LastWriteTimeUtc );
                }
            }
            names = new List<string>( right.Keys );
            names.Sort( StringComparer.OrdinalIgnoreCase );
            // The right pass adds only files absent on the left, because files present on both
            // sides were already judged in the left pass.
            foreach ( string name in names )
            {
                if ( !left.ContainsKey( name ) )
                {
                    AddResult( name, false );
                }
            }
            resultListView.EndUpdate();
            Cursor.Current = current;
            // An empty result shows the equal-files message, otherwise the count; Start is enabled
            // only when there is something to copy.
            statusLabel.Text = resultListView.Items.Count == 0 ? kControls.McMsg.LBL_FILEEQ : kControls.McMsg.LBL_FOUND + ": " + resultListView.Items.Count;
            syncButton.Enabled = resultListView.Items.Count > 0;
        }
        catch ( Exception ex )
        {
            // Ends the update begun above so the list repaints; rows added before the failure
            // stay.
            resultListView.EndUpdate();
            kControls.ExMsgBox.Show( ex );
        }
    }

    void syncButton_Click( object sender, EventArgs e )
    {
        bool changed = false;
        // The first failing copy ends the loop; files already copied stay, and changed records
        // whether any copy succeeded.
        try
        {
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            foreach ( ListViewItem item in resultListView.CheckedItems )
            {
                bool toRight = (bool) item.Tag;
                string source = Path.Combine( toRight ? LeftPathBox.Text : RightPathBox.Text, item.Text );
                string target = Path.Combine( toRight ? RightPathBox.Text : LeftPathBox.Text, item.Text );
                // Creates any missing subfolders of the relative path on the target side.
                Directory.CreateDirectory( Path.GetDirectoryName( target ) );
                if ( File.Exists( target ) )
                {
                    // Clearing attributes lets File.Copy overwrite a read-only target, which it
                    // otherwise refuses.
                    File.SetAttributes( target, FileAttributes.Normal );
                }
                File.Copy( source, target, true );
                changed = true;
            }
            Cursor.Current = current;
        }
        catch ( Exception ex )
        {
            kControls.ExMsgBox.Show( ex );
        }
        // The callback runs even after a failure, and gets false when no row was checked.
        if ( completedCallback != null )
        {
            completedCallback( changed );
        }
        // Comparing again rebuilds the list, so copied files drop out and the remaining rows are
        // checked again.
        compareButton_Click( sender, e );
    }

    void closeButton_Click( object sender, EventArgs e )
    {
        Close();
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
        this.leftLabel = new System.Windows.Forms.Label();
        this.LeftPathBox = new System.Windows.Forms.TextBox();
        this.rightLabel = new System.Windows.Forms.Label();
        this.RightPathBox = new System.Windows.Forms.TextBox();
        this.subfoldersCheckBox = new System.Windows.Forms.CheckBox();
        this.resultListView = new System.Windows.Forms.ListView();
        this.nameColumn = new System.Windows.Forms.ColumnHeader();
        this.directionColumn = new System.Windows.Forms.ColumnHeader();
        this.statusLabel = new System.Windows.Forms.Label();
        this.compareButton = new System.Windows.Forms.Button();
        this.syncButton = new System.Windows.Forms.Button();
        this.closeButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // leftLabel
        // 
        this.leftLabel.AutoSize = true;
        this.leftLabel.Location = new System.Drawing.Point(12, 9);
        this.leftLabel.Name = "leftLabel";
        this.leftLabel.Size = new System.Drawing.Size(61, 13);
        this.leftLabel.TabIndex = 0;
        this.leftLabel.Text = "Directory 1:";
        // 
        // LeftPathBox
        // 
        this.LeftPathBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.LeftPathBox.Location = new System.Drawing.Point(15, 25);
        this.LeftPathBox.Name = "LeftPathBox";
        this.LeftPathBox.Size = new System.Drawing.Size(490, 20);
        this.LeftPathBox.TabIndex = 1;
        // 
        // rightLabel
        // 
        this.rightLabel.AutoSize = true;
        this.rightLabel.Location = new System.Drawing.Point(12, 54);
        this.rightLabel.Name = "rightLabel";
        this.rightLabel.Size = new System.Drawing.Size(61, 13);
        this.rightLabel.TabIndex = 2;
        this.rightLabel.Text = "Directory 2:";
        // 
        // RightPathBox
        // 
        this.RightPathBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.RightPathBox.Location = new System.Drawing.Point(15, 70);
        this.RightPathBox.Name = "RightPathBox";
        this.RightPathBox.Size = new System.Drawing.Size(490, 20);
        this.RightPathBox.TabIndex = 3;
        // 
        // subfoldersCheckBox
        // 
        this.subfoldersCheckBox.AutoSize = true;
        this.subfoldersCheckBox.Location = new System.Drawing.Point(15, 98);
        this.subfoldersCheckBox.Name = "subfoldersCheckBox";
        this.subfoldersCheckBox.Size = new System.Drawing.Size(127, 17);
        this.subfoldersCheckBox.TabIndex = 4;
        this.subfoldersCheckBox.Text = "Recurse subdirectories";
        this.subfoldersCheckBox.UseVisualStyleBackColor = true;
        // 
        // resultListView
        // 
        this.resultListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.resultListView.CheckBoxes = true;
        this.resultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.nameColumn,
        this.directionColumn});
        this.resultListView.FullRowSelect = true;
        this.resultListView.Location = new System.Drawing.Point(15, 121);
        this.resultListView.Name = "resultListView";
        this.resultListView.Size = new System.Drawing.Size(490, 220);
        this.resultListView.TabIndex = 5;
        this.resultListView.UseCompatibleStateImageBehavior = false;
        this.resultListView.View = System.Windows.Forms.View.Details;
        // 
        // nameColumn
        // 
        this.nameColumn.Text = "Name";
        this.nameColumn.Width = 400;
        // 
        // directionColumn
        // 
        this.directionColumn.Text = "";
        this.directionColumn.Width = 60;
        // 
        // statusLabel
        // 
        this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.statusLabel.AutoSize = true;
        this.statusLabel.Location = new System.Drawing.Point(12, 357);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(0, 13);
        this.statusLabel.TabIndex = 6;
        // 
        // compareButton
        // 
        this.compareButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.compareButton.Location = new System.Drawing.Point(268, 352);
        this.compareButton.Name = "compareButton";
        this.compareButton.Size = new System.Drawing.Size(75, 23);
        this.compareButton.TabIndex = 7;
        this.compareButton.Text = "Compare";
        this.compareButton.UseVisualStyleBackColor = true;
        this.compareButton.Click += new System.EventHandler(this.compareButton_Click);
        // 
        // syncButton
        // 
        this.syncButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.syncButton.Enabled = false;
        this.syncButton.Location = new System.Drawing.Point(349, 352);
        this.syncButton.Name = "syncButton";
        this.syncButton.Size = new System.Drawing.Size(75, 23);
        this.syncButton.TabIndex = 8;
        this.syncButton.Text = "Start";
        this.syncButton.UseVisualStyleBackColor = true;
        this.syncButton.Click += new System.EventHandler(this.syncButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.closeButton.Location = new System.Drawing.Point(430, 352);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(75, 23);
        this.closeButton.TabIndex = 9;
        this.closeButton.Text = "Close";
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // CompareDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(517, 387);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.syncButton);
        this.Controls.Add(this.compareButton);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.resultListView);
        this.Controls.Add(this.subfoldersCheckBox);
        this.Controls.Add(this.RightPathBox);
        this.Controls.Add(this.rightLabel);
        this.Controls.Add(this.LeftPathBox);
        this.Controls.Add(this.leftLabel);
        this.MinimizeBox = false;
        this.Name = "CompareDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Synchronize directories";
        this.Load += new System.EventHandler(this.CompareDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
