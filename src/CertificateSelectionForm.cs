using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

public sealed partial class CertificateSelectionForm : System.Windows.Forms.Form
{
    private List<X509Certificate2> col;
    private List<string> TBS;
    public string SelectedSubject;
    public string SelectedIssuer;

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
        this.SelectedSubject = null;
        this.SelectedIssuer = null;
        this.TBS = new List<string>();
    }

    public void AddFile(string fileName)
    {
        this.TBS.Add(fileName);
    }

    public int GetFileCount()
    {
        return this.TBS.Count;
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
