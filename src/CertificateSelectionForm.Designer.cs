public sealed partial class CertificateSelectionForm
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.lsvWindowsCert = new System.Windows.Forms.ListView();
        this.colIssuedTo = new System.Windows.Forms.ColumnHeader();
        this.colIssuedBy = new System.Windows.Forms.ColumnHeader();
        this.colFriendly = new System.Windows.Forms.ColumnHeader();
        this.colExpDate = new System.Windows.Forms.ColumnHeader();
        this.colBits = new System.Windows.Forms.ColumnHeader();
        this.btnOk = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(0, 13);
        this.label1.TabIndex = 0;
        // 
        // lsvWindowsCert
        // 
        this.lsvWindowsCert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.lsvWindowsCert.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colIssuedTo,
        this.colIssuedBy,
        this.colFriendly,
        this.colExpDate,
        this.colBits});
        this.lsvWindowsCert.FullRowSelect = true;
        this.lsvWindowsCert.HideSelection = false;
        this.lsvWindowsCert.Location = new System.Drawing.Point(12, 28);
        this.lsvWindowsCert.MultiSelect = false;
        this.lsvWindowsCert.Name = "lsvWindowsCert";
        this.lsvWindowsCert.Size = new System.Drawing.Size(560, 250);
        this.lsvWindowsCert.TabIndex = 1;
        this.lsvWindowsCert.UseCompatibleStateImageBehavior = false;
        this.lsvWindowsCert.View = System.Windows.Forms.View.Details;
        // 
        // colIssuedTo
        // 
        this.colIssuedTo.Text = "Issued to";
        this.colIssuedTo.Width = 140;
        // 
        // colIssuedBy
        // 
        this.colIssuedBy.Text = "Issued by";
        this.colIssuedBy.Width = 140;
        // 
        // colFriendly
        // 
        this.colFriendly.Text = "Friendly name";
        this.colFriendly.Width = 110;
        // 
        // colExpDate
        // 
        this.colExpDate.Text = "Expiration date";
        this.colExpDate.Width = 100;
        // 
        // colBits
        // 
        this.colBits.Text = "Bits";
        this.colBits.Width = 50;
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOk.Location = new System.Drawing.Point(416, 288);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 23);
        this.btnOk.TabIndex = 2;
        this.btnOk.Text = "OK";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(497, 288);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // CertificateSelectionForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(584, 323);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.lsvWindowsCert);
        this.Controls.Add(this.label1);
        this.MinimizeBox = false;
        this.Name = "CertificateSelectionForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Certificates";
        this.Load += new System.EventHandler(this.CertificateSelectionForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
