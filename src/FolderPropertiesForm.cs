/*
 * Fetches one file from a URL into FolderPath. The click handler works out the target path and
 * starts an asynchronous WebClient download into a randomly named temporary file, passing the
 * target as the user state. Progress events move the bar. The completion handler copies the
 * temporary file over the target on success, or deletes it on cancel or error, and then releases
 * the client. Closing the dialog cancels a running download first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// Download a file: the URL typed is saved into FolderPath under the URL's file name.
/// </summary>
public sealed class FolderPropertiesForm : Form
{
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Set only while a download runs; closeButton_Click checks it for null to decide whether to
    /// cancel.
    /// </summary>
    private WebClient client;
    // the file that a download is written into, until it has all come
    private string part;
    private System.Windows.Forms.Label urlLabel;
    private System.Windows.Forms.TextBox urlTextBox;
    private System.Windows.Forms.Label folderLabel;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.Button downloadButton;
    private System.Windows.Forms.Button closeButton;

    public string FolderPath;

    public FolderPropertiesForm()
    {
        InitializeComponent();
    }

    void FolderPropertiesForm_Load( object sender, EventArgs e )
    {
        // In a menu caption the ampersand marks the access key, so it is removed for the window
        // title.
        Text = kControls.McMsg.MNU_NET_DOWNLOADFILE.Replace( "&", string.Empty );
        folderLabel.Text = kControls.McMsg.LBL_DSTDIR + ": " + FolderPath;
        downloadButton.Text = kControls.McMsg.BTN_DOWNLOAD;
        closeButton.Text = kControls.McMsg.BTN_CLOSE;
    }

    void downloadButton_Click( object sender, EventArgs e )
    {
        try
        {
            Uri uri = new Uri( urlTextBox.Text.Trim() );
            // A URL path such as /dir/file.zip gives file.zip; a path of only / gives an empty
            // name, so the host name is used instead.
            string name = Path.GetFileName( uri.LocalPath );
            if ( name.Length == 0 )
            {
                name = uri.Host;
            }
            string target = Path.Combine( FolderPath, name );
            client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler( OnProgress );
            client.DownloadFileCompleted += new AsyncCompletedEventHandler( OnCompleted );
            // The button stays disabled until OnCompleted, so only one download runs at a time and
            // part is not replaced mid-download.
            downloadButton.Enabled = false;
            progressBar.Value = 0;
            statusLabel.Text = target;
            // into a file of its own: a failed download leaves a file of the target's name as it was
            part = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            client.DownloadFileAsync( uri, part, target );
        }
        catch ( Exception ex )
        {
            // Reached when the URL cannot be parsed or the download cannot start, so the button is
            // made usable again.
            downloadButton.Enabled = true;
            kControls.ExMsgBox.Show( ex );
        }
    }

    void OnProgress( object sender, DownloadProgressChangedEventArgs e )
    {
        progressBar.Value = e.ProgressPercentage;
    }

    void OnCompleted( object sender, AsyncCompletedEventArgs e )
    {
        downloadButton.Enabled = true;
        // Cleared so that a later close does not cancel a finished client.
        client.Dispose();
        client = null;
        if ( e.Cancelled || e.Error != null )
        {
            statusLabel.Text = string.Empty;
            try
            {
                File.Delete( part );
            }
            catch
            {
            }
            if ( e.Error != null )
            {
                kControls.ExMsgBox.Show( e.Error );
            }
        }
        else
        {
            try
            {
                // The target path arrives as the user state given to DownloadFileAsync; an
                // existing file of that name is overwritten.
                File.Copy( part, (string) e.UserState, true );
                File.Delete( part );
                progressBar.Value = 100;
            }
            catch ( Exception ex )
            {
                try
                {
                    File.Delete( part );
                }
                catch
                {
                }
                kControls.ExMsgBox.Show( ex );
            }
        }
    }

    void closeButton_Click( object sender, EventArgs e )
    {
        if ( client != null )
        {
            client.CancelAsync();
        }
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

    /// <summary>
    /// AcceptButton and CancelButton make Enter start a download and Escape run the close handler,
    /// which cancels a running download.
    /// </summary>
    private void InitializeComponent()
    {
        this.urlLabel = new System.Windows.Forms.Label();
        this.urlTextBox = new System.Windows.Forms.TextBox();
        this.folderLabel = new System.Windows.Forms.Label();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.statusLabel = new System.Windows.Forms.Label();
        this.downloadButton = new System.Windows.Forms.Button();
        this.closeButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // urlLabel
        // 
        this.urlLabel.AutoSize = true;
        this.urlLabel.Location = new System.Drawing.Point(12, 9);
        this.urlLabel.Name = "urlLabel";
        this.urlLabel.Size = new System.Drawing.Size(32, 13);
        this.urlLabel.TabIndex = 0;
        this.urlLabel.Text = "URL:";
        // 
        // urlTextBox
        // 
        this.urlTextBox.Location = new System.Drawing.Point(15, 25);
        this.urlTextBox.Name = "urlTextBox";
        this.urlTextBox.Size = new System.Drawing.Size(440, 20);
        this.urlTextBox.TabIndex = 1;
        // 
        // folderLabel
        // 
        this.folderLabel.AutoEllipsis = true;
        this.folderLabel.Location = new System.Drawing.Point(12, 54);
        this.folderLabel.Name = "folderLabel";
        this.folderLabel.Size = new System.Drawing.Size(443, 18);
        this.folderLabel.TabIndex = 2;
        // 
        // progressBar
        // 
        this.progressBar.Location = new System.Drawing.Point(15, 76);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(440, 16);
        this.progressBar.TabIndex = 3;
        // 
        // statusLabel
        // 
        this.statusLabel.AutoEllipsis = true;
        this.statusLabel.Location = new System.Drawing.Point(12, 96);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(443, 18);
        this.statusLabel.TabIndex = 4;
        // 
        // downloadButton
        // 
        this.downloadButton.Location = new System.Drawing.Point(299, 122);
        this.downloadButton.Name = "downloadButton";
        this.downloadButton.Size = new System.Drawing.Size(75, 23);
        this.downloadButton.TabIndex = 5;
        this.downloadButton.Text = "Download";
        this.downloadButton.UseVisualStyleBackColor = true;
        this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.Location = new System.Drawing.Point(380, 122);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(75, 23);
        this.closeButton.TabIndex = 6;
        this.closeButton.Text = "Close";
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // FolderPropertiesForm
        // 
        this.AcceptButton = this.downloadButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(467, 157);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.downloadButton);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.folderLabel);
        this.Controls.Add(this.urlTextBox);
        this.Controls.Add(this.urlLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FolderPropertiesForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Download file";
        this.Load += new System.EventHandler(this.FolderPropertiesForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
