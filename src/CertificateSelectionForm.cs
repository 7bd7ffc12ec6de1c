/*
 * Lets the user pick a certificate from the current user's personal store and signs a batch of
 * files with it, writing each result as a CMS file with ".p7m" added to its name. The caller
 * queues file names with AddFile and sets both folders before showing the form. Load fills the
 * list view and a parallel certificate list in the same order, so a row index is also a
 * certificate index. The OK handler then signs every queued file in turn with the selected
 * certificate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

public sealed partial class CertificateSelectionForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Holds the certificate behind each list view row at the same index; reordering or removing
    /// rows in the view alone would make the OK handler sign with the wrong certificate.
    /// </summary>
    private List<X509Certificate2> certificates;
    /// <summary>
    /// File names relative to SourceFolder, in the order AddFile queued them; duplicates are kept
    /// and signed again, overwriting the same output.
    /// </summary>
    private List<string> filesToSign;
    // the caller (MainForm "File > Sign") puts the folder of the files to sign here...
    public string SourceFolder;
    // ...and the folder the signed files (name + ".p7m") are written to here
    public string TargetFolder;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ListView lsvWindowsCert;
    private System.Windows.Forms.ColumnHeader colIssuedTo;
    private System.Windows.Forms.ColumnHeader colIssuedBy;
    private System.Windows.Forms.ColumnHeader colFriendly;
    private System.Windows.Forms.ColumnHeader colExpDate;
    private System.Windows.Forms.ColumnHeader colBits;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;

    public CertificateSelectionForm()
    {
        this.InitializeComponent();
        this.SourceFolder = null;
        this.TargetFolder = null;
        this.filesToSign = new List<string>();
    }

    public void AddFile(string fileName)
    {
        this.filesToSign.Add(fileName);
    }

    public int GetFileCount()
    {
        return this.filesToSign.Count;
    }

    /// <summary>
    /// lists the certificates of the current user's personal store
    /// </summary>
    private void CertificateSelectionForm_Load(object sender, EventArgs e)
    {
        // Strips menu mnemonic ampersands so the menu caption reads as a plain window title.
        this.Text = kControls.McMsg.MNU_FILE_SIGN.Replace("&", string.Empty);
        this.btnOk.Text = kControls.McMsg.BTN_OK;
        this.btnCancel.Text = kControls.McMsg.BTN_CANCEL;
        this.certificates = new List<X509Certificate2>();
        try
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                // Columns in order: subject simple name, issuer simple name (the true flag),
                // friendly name, expiry date, key size.
                ListViewItem item = new ListViewItem(cert.GetNameInfo(X509NameType.SimpleName, false));
                item.SubItems.Add(cert.GetNameInfo(X509NameType.SimpleName, true));
                item.SubItems.Add(cert.FriendlyName);
                item.SubItems.Add(cert.NotAfter.ToShortDateString());
                string bits = string.Empty;
                try
                {
                    bits = cert.PublicKey.Key.KeySize.ToString();
                }
                catch (NotSupportedException)
                {
                    // PublicKey.Key reads RSA and DSA keys only: an elliptic-curve key is listed without its size
                }
                item.SubItems.Add(bits);
                this.lsvWindowsCert.Items.Add(item);
                this.certificates.Add(cert);
            }
            store.Close();
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
        // Preselecting the first row lets OK work without a click; an empty or unreadable store
        // leaves nothing selected.
        if (this.lsvWindowsCert.Items.Count > 0)
        {
            this.lsvWindowsCert.Items[0].Selected = true;
        }
    }

    /// <summary>
    /// signs every file with the chosen certificate (CMS/PKCS #7, content attached)
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        if (this.lsvWindowsCert.SelectedIndices.Count == 0)
        {
            // Setting None keeps the dialog open instead of closing it with the button's result.
            this.DialogResult = DialogResult.None;
            return;
        }
        X509Certificate2 cert = this.certificates[this.lsvWindowsCert.SelectedIndices[0]];
        try
        {
            foreach (string fileName in this.filesToSign)
            {
                // For example "a.txt" is read whole from SourceFolder and written as "a.txt.p7m"
                // in TargetFolder, replacing any file of that name; a null folder makes
                // Path.Combine throw.
                SignedCms cms = new SignedCms(new ContentInfo(File.ReadAllBytes(Path.Combine(this.SourceFolder, fileName))), false);
                // Signing needs the certificate's private key; an exception on any file ends the
                // loop, leaves the files already written in place and is shown to the user.
                cms.ComputeSignature(new CmsSigner(cert));
                File.WriteAllBytes(Path.Combine(this.TargetFolder, fileName + ".p7m"), cms.Encode());
            }
        }
        catch (Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// clean up
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
}
