/*
 * Dialog asking for a new file's name, whether to edit it as code and with which type, and its
 * encoding. Callers read NameTextBox, CodeCheckBox, TypeCombo and SelectedEncoding after OK.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// New text file: its name, its kind (for the code editor) and its encoding.
/// </summary>
public sealed class NewFileDialog : Form
{
    /// <summary>
    /// Parallel to the encoding combo items by index, so Encoding.Default pairs with the ANSI
    /// entry.
    /// </summary>
    private static readonly Encoding[] Encodings = { Encoding.Default, Encoding.UTF8, Encoding.Unicode, Encoding.BigEndianUnicode, Encoding.ASCII };

    private System.ComponentModel.IContainer components = null;

    private bool showEncoding;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label typeLabel;
    private System.Windows.Forms.Label encodingLabel;
    private System.Windows.Forms.ComboBox encodingComboBox;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox NameTextBox;
    public System.Windows.Forms.ComboBox TypeCombo;
    public System.Windows.Forms.CheckBox CodeCheckBox;

    public NewFileDialog( bool showEncoding )
    {
        // Stored before InitializeComponent and applied at Load, where the encoding controls are
        // hidden when it is false.
        this.showEncoding = showEncoding;
        InitializeComponent();
        // Items exist only after InitializeComponent, so the first entries are selected here.
        TypeCombo.SelectedIndex = 0;
        encodingComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// The encoding the new file is written in.
    /// </summary>
    public Encoding SelectedEncoding
    {
        get
        {
            if ( encodingComboBox.SelectedIndex < 0 )
            {
                // With no selection, falls back to the first encoding.
                return Encodings[0];
            }
            return Encodings[encodingComboBox.SelectedIndex];
        }
    }

    void NewFileDialog_Load( object sender, EventArgs e )
    {
        nameLabel.Text = kControls.McMsg.LBL_NAME + ":";
        encodingLabel.Text = kControls.McMsg.LBL_CODINGTYPE + ":";
        btnOK.Text = kControls.McMsg.BTN_OK;
        btnCancel.Text = kControls.McMsg.BTN_CANCEL;
        encodingLabel.Visible = showEncoding;
        encodingComboBox.Visible = showEncoding;
        // CheckedChanged fires only on a change, so the type list is synced here to the check
        // box's starting state.
        TypeCombo.Enabled = CodeCheckBox.Checked;
    }

    void CodeCheckBox_CheckedChanged( object sender, EventArgs e )
    {
        TypeCombo.Enabled = CodeCheckBox.Checked;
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
        this.nameLabel = new System.Windows.Forms.Label();
        this.NameTextBox = new System.Windows.Forms.TextBox();
        this.CodeCheckBox = new System.Windows.Forms.CheckBox();
        this.typeLabel = new System.Windows.Forms.Label();
        this.TypeCombo = new System.Windows.Forms.ComboBox();
        this.encodingLabel = new System.Windows.Forms.Label();
        this.encodingComboBox = new System.Windows.Forms.ComboBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // nameLabel
        // 
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(12, 9);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new System.Drawing.Size(38, 13);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = "Name:";
        // 
        // NameTextBox
        // 
        this.NameTextBox.Location = new System.Drawing.Point(15, 25);
        this.NameTextBox.Name = "NameTextBox";
        this.NameTextBox.Size = new System.Drawing.Size(340, 20);
        this.NameTextBox.TabIndex = 1;
        // 
        // CodeCheckBox
        // 
        this.CodeCheckBox.AutoSize = true;
        this.CodeCheckBox.Location = new System.Drawing.Point(15, 56);
        this.CodeCheckBox.Name = "CodeCheckBox";
        this.CodeCheckBox.Size = new System.Drawing.Size(92, 17);
        this.CodeCheckBox.TabIndex = 2;
        this.CodeCheckBox.Text = "Edit as code";
        this.CodeCheckBox.UseVisualStyleBackColor = true;
        this.CodeCheckBox.CheckedChanged += new System.EventHandler(this.CodeCheckBox_CheckedChanged);
        // 
        // typeLabel
        // 
        this.typeLabel.AutoSize = true;
        this.typeLabel.Location = new System.Drawing.Point(12, 82);
        this.typeLabel.Name = "typeLabel";
        this.typeLabel.Size = new System.Drawing.Size(34, 13);
        this.typeLabel.TabIndex = 3;
        this.typeLabel.Text = "Type:";
        // 
        // TypeCombo
        // 
        this.TypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.TypeCombo.Items.AddRange(new object[] {
        "HTML",
        "RTF",
        "XML",
        "Shell script"});
        this.TypeCombo.Location = new System.Drawing.Point(15, 98);
        this.TypeCombo.Name = "TypeCombo";
        this.TypeCombo.Size = new System.Drawing.Size(165, 21);
        this.TypeCombo.TabIndex = 4;
        // 
        // encodingLabel
        // 
        this.encodingLabel.AutoSize = true;
        this.encodingLabel.Location = new System.Drawing.Point(187, 82);
        this.encodingLabel.Name = "encodingLabel";
        this.encodingLabel.Size = new System.Drawing.Size(55, 13);
        this.encodingLabel.TabIndex = 5;
        this.encodingLabel.Text = "Encoding:";
        // 
        // encodingComboBox
        // 
        this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.encodingComboBox.Items.AddRange(new object[] {
        "ANSI",
        "UTF-8",
        "Unicode",
        "Unicode big endian",
        "ASCII"});
        this.encodingComboBox.Location = new System.Drawing.Point(190, 98);
        this.encodingComboBox.Name = "encodingComboBox";
        this.encodingComboBox.Size = new System.Drawing.Size(165, 21);
        this.encodingComboBox.TabIndex = 6;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(199, 135);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 7;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(280, 135);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 8;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // NewFileDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(367, 170);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.encodingComboBox);
        this.Controls.Add(this.encodingLabel);
        this.Controls.Add(this.TypeCombo);
        this.Controls.Add(this.typeLabel);
        this.Controls.Add(this.CodeCheckBox);
        this.Controls.Add(this.NameTextBox);
        this.Controls.Add(this.nameLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "NewFileDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "New file";
        this.Load += new System.EventHandler(this.NewFileDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
