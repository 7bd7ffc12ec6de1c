/*
 * Lists running processes in a details view and hands a chosen program path to a caller-supplied
 * callback. Load sets the captions and fills the list; Refresh rebuilds it, and Locate or a
 * double-click passes the fourth column of the selected row to the callback set by
 * SetLocateCallback.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Tools > Processes: the running processes (name, id, memory, program file); Locate goes to the
/// selected process's program file in the active pane.
/// </summary>
public sealed class SearchDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    private Action<string> locateCallback;
    private System.Windows.Forms.ListView processListView;
    private System.Windows.Forms.ColumnHeader nameColumn;
    private System.Windows.Forms.ColumnHeader idColumn;
    private System.Windows.Forms.ColumnHeader memoryColumn;
    private System.Windows.Forms.ColumnHeader pathColumn;
    private System.Windows.Forms.Button btnRefresh;
    private System.Windows.Forms.Button btnLocate;
    private System.Windows.Forms.Button btnClose;

    public SearchDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Must be set before Locate does anything; with no callback, Locate and double-click are
    /// ignored.
    /// </summary>
    public void SetLocateCallback( Action<string> callback )
    {
        locateCallback = callback;
    }

    void SearchDialog_Load( object sender, EventArgs e )
    {
        Text = kControls.McMsg.MNU_TOOLS_PROCESSES.Replace( "&", string.Empty );
        nameColumn.Text = kControls.McMsg.LBL_NAME;
        pathColumn.Text = kControls.McMsg.LBL_PATH;
        btnRefresh.Text = kControls.McMsg.BTN_REFRESH;
        btnLocate.Text = kControls.McMsg.BTN_LOCATE;
        btnClose.Text = kControls.McMsg.BTN_CLOSE;
        FillList();
    }

    void FillList()
    {
        processListView.BeginUpdate();
        processListView.Items.Clear();
        // Each Process is a snapshot; a process that exits during the loop can throw on its
        // properties.
        foreach ( Process process in Process.GetProcesses() )
        {
            ListViewItem item;
            try
            {
                item = new ListViewItem( process.ProcessName );
                item.SubItems.Add( process.Id.ToString() );
                // Bytes to whole kilobytes, grouped by the current culture: 52,428,800 bytes gives
                // "51,200 KB".
                item.SubItems.Add( ( process.WorkingSet64 / 1024 ).ToString( "N0" ) + " KB" );
            }
            catch
            {
                // the process has ended meanwhile
                continue;
            }
            string file = string.Empty;
            try
            {
                // Reading the main module can throw, for example when access is denied; the row is
                // still added with an empty path.
                file = process.MainModule.FileName;
            }
            catch
            {
            }
            // The path must stay the fourth subitem (index 3), because btnLocate_Click reads it
            // from there.
            item.SubItems.Add( file );
            processListView.Items.Add( item );
        }
        processListView.EndUpdate();
    }

    void btnRefresh_Click( object sender, EventArgs e )
    {
        try
        {
            FillList();
        }
        catch ( Exception ex )
        {
            kControls.ExMsgBox.Show( ex );
        }
    }

    void btnLocate_Click( object sender, EventArgs e )
    {
        if ( locateCallback != null && processListView.SelectedItems.Count > 0 )
        {
            // For a row whose path could not be read, the callback receives an empty string.
            locateCallback( processListView.SelectedItems[0].SubItems[3].Text );
        }
    }

    void btnClose_Click( object sender, EventArgs e )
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
        this.processListView = new System.Windows.Forms.ListView();
        this.nameColumn = new System.Windows.Forms.ColumnHeader();
        this.idColumn = new System.Windows.Forms.ColumnHeader();
        this.memoryColumn = new System.Windows.Forms.ColumnHeader();
        this.pathColumn = new System.Windows.Forms.ColumnHeader();
        this.btnRefresh = new System.Windows.Forms.Button();
        this.btnLocate = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // processListView
        // 
        this.processListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.processListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.nameColumn,
        this.idColumn,
        this.memoryColumn,
        this.pathColumn});
        this.processListView.FullRowSelect = true;
        this.processListView.HideSelection = false;
        this.processListView.Location = new System.Drawing.Point(12, 12);
        this.processListView.MultiSelect = false;
        this.processListView.Name = "processListView";
        this.processListView.Size = new System.Drawing.Size(560, 300);
        this.processListView.TabIndex = 0;
        this.processListView.UseCompatibleStateImageBehavior = false;
        this.processListView.View = System.Windows.Forms.View.Details;
        this.processListView.DoubleClick += new System.EventHandler(this.btnLocate_Click);
        // 
        // nameColumn
        // 
        this.nameColumn.Text = "Name";
        this.nameColumn.Width = 140;
        // 
        // idColumn
        // 
        this.idColumn.Text = "PID";
        this.idColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.idColumn.Width = 60;
        // 
        // memoryColumn
        // 
        this.memoryColumn.Text = "Memory";
        this.memoryColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.memoryColumn.Width = 90;
        // 
        // pathColumn
        // 
        this.pathColumn.Text = "Path";
        this.pathColumn.Width = 260;
        // 
        // btnRefresh
        // 
        this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnRefresh.Location = new System.Drawing.Point(335, 322);
        this.btnRefresh.Name = "btnRefresh";
        this.btnRefresh.Size = new System.Drawing.Size(75, 23);
        this.btnRefresh.TabIndex = 1;
        this.btnRefresh.Text = "Refresh";
        this.btnRefresh.UseVisualStyleBackColor = true;
        this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
        // 
        // btnLocate
        // 
        this.btnLocate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnLocate.Location = new System.Drawing.Point(416, 322);
        this.btnLocate.Name = "btnLocate";
        this.btnLocate.Size = new System.Drawing.Size(75, 23);
        this.btnLocate.TabIndex = 2;
        this.btnLocate.Text = "Locate";
        this.btnLocate.UseVisualStyleBackColor = true;
        this.btnLocate.Click += new System.EventHandler(this.btnLocate_Click);
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.Location = new System.Drawing.Point(497, 322);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 3;
        this.btnClose.Text = "Close";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // SearchDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(584, 357);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnLocate);
        this.Controls.Add(this.btnRefresh);
        this.Controls.Add(this.processListView);
        this.MinimizeBox = false;
        this.Name = "SearchDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Processes";
        this.Load += new System.EventHandler(this.SearchDialog_Load);
        this.ResumeLayout(false);
    }

    #endregion
}
