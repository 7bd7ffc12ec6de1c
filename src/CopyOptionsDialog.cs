/*
 * A dialog that picks the two code pages of a conversion. The constructor fills both drop-down
 * lists from Encoding.GetEncodings() in the same order, so an item's list index is also its index
 * into encodings. SourceCodePage and TargetCodePage map the selected indices back through that
 * array. The Load handler replaces the designer captions with McMsg texts. TargetBox is public and
 * read-only, so its text is set from outside the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Code page conversion: the target folder, the code page of the files (SourceCodePage) and the one to write (TargetCodePage).
/// </summary>
public sealed class CopyOptionsDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    private EncodingInfo[] encodings;
    private System.Windows.Forms.Label targetLabel;
    private System.Windows.Forms.Label sourcePageLabel;
    private System.Windows.Forms.Label targetPageLabel;
    private System.Windows.Forms.ComboBox sourcePageComboBox;
    private System.Windows.Forms.ComboBox targetPageComboBox;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox TargetBox;

    public CopyOptionsDialog()
    {
        InitializeComponent();
        encodings = Encoding.GetEncodings();
        foreach ( EncodingInfo info in encodings )
        {
            string name = info.CodePage + " " + info.DisplayName;
            sourcePageComboBox.Items.Add( name );
            targetPageComboBox.Items.Add( name );
        }
        // Preselects the system default code page as the source and UTF-8 as the target.
        sourcePageComboBox.SelectedIndex = IndexOf( Encoding.Default.CodePage );
        targetPageComboBox.SelectedIndex = IndexOf( Encoding.UTF8.CodePage );
    }

    /// <summary>
    /// Code page the files are read in.
    /// </summary>
    public int SourceCodePage
    {
        get { return CodePageAt( sourcePageComboBox.SelectedIndex ); }
    }

    /// <summary>
    /// Code page the files are written in.
    /// </summary>
    public int TargetCodePage
    {
        get { return CodePageAt( targetPageComboBox.SelectedIndex ); }
    }

    int IndexOf( int codePage )
    {
        for ( int i = 0; i < encodings.Length; i++ )
        {
            if ( encodings[i].CodePage == codePage )
            {
                return i;
            }
        }
        // When the code page is not listed, the first entry is chosen, so a non-empty list always
        // has a selection. The result is -1 only when there are no encodings.
        return encodings.Length > 0 ? 0 : -1;
    }

    int CodePageAt( int index )
    {
        // An out-of-range index, such as -1 with no selection, yields code page 0 instead of
        // throwing.
        if ( index < 0 || index >= encodings.Length )
        {
            return 0;
        }
        return encodings[index].CodePage;
    }

    void CopyOptionsDialog_Load( object sender, EventArgs e )
    {
        // Removes the '&' access-key marker, since a title bar would show it literally.
        Text = kControls.McMsg.MNU_FILE_CDPCONVERT.Replace( "&", string.Empty );
        targetLabel.Text = kControls.McMsg.LBL_DSTDIR + ":";
        btnOK.Text = kControls.McMsg.BTN_OK;
        btnCancel.Text = kControls.McMsg.BTN_CANCEL;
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
        this.targetLabel = new System.Windows.Forms.Label();
        this.TargetBox = new System.Windows.Forms.TextBox();
        this.sourcePageLabel = new System.Windows.Forms.Label();
        this.sourcePageComboBox = new System.Windows.Forms.ComboBox();
        this.targetPageLabel = new System.Windows.Forms.Label();
        this.targetPageComboBox = new System.Windows.Forms.ComboBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // targetLabel
        // 
        this.targetLabel.AutoSize = true;
        this.targetLabel.Location = new System.Drawing.Point(12, 9);
        this.targetLabel.Name = "targetLabel";
        this.targetLabel.Size = new System.Drawing.Size(41, 13);
        this.targetLabel.TabIndex = 0;
        this.targetLabel.Text = "Target:";
        // 
        // TargetBox
        // 
        this.TargetBox.Location = new System.Drawing.Point(15, 25);
        this.TargetBox.Name = "TargetBox";
        this.TargetBox.ReadOnly = true;
        this.TargetBox.Size = new System.Drawing.Size(400, 20);
        this.TargetBox.TabIndex = 1;
        // 
        // sourcePageLabel
        // 
        this.sourcePageLabel.AutoSize = true;
        this.sourcePageLabel.Location = new System.Drawing.Point(12, 56);
        this.sourcePageLabel.Name = "sourcePageLabel";
        this.sourcePageLabel.Size = new System.Drawing.Size(33, 13);
        this.sourcePageLabel.TabIndex = 2;
        this.sourcePageLabel.Text = "From:";
        // 
        // sourcePageComboBox
        // 
        this.sourcePageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.sourcePageComboBox.Location = new System.Drawing.Point(15, 72);
        this.sourcePageComboBox.Name = "sourcePageComboBox";
        this.sourcePageComboBox.Size = new System.Drawing.Size(195, 21);
        this.sourcePageComboBox.TabIndex = 3;
        // 
        // targetPageLabel
        // 
        this.targetPageLabel.AutoSize = true;
        this.targetPageLabel.Location = new System.Drawing.Point(217, 56);
        this.targetPageLabel.Name = "targetPageLabel";
        this.targetPageLabel.Size = new System.Drawing.Size(23, 13);
        this.targetPageLabel.TabIndex = 4;
        this.targetPageLabel.Text = "To:";
        // 
        // targetPageComboBox
        // 
        this.targetPageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.targetPageComboBox.Location = new System.Drawing.Point(220, 72);
        this.targetPageComboBox.Name = "targetPageComboBox";
        this.targetPageComboBox.Size = new System.Drawing.Size(195, 21);
        this.targetPageComboBox.TabIndex = 5;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(259, 108);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 6;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(340, 108);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 7;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // CopyOptionsDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(427, 143);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.targetPageComboBox);
        this.Controls.Add(this.targetPageLabel);
        this.Controls.Add(this.sourcePageComboBox);
        this.Controls.Add(this.sourcePageLabel);
        this.Controls.Add(this.TargetBox);
        this.Controls.Add(this.targetLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CopyOptionsDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Code page conversion";
        this.Load += new System.EventHandler(this.CopyOptionsDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
