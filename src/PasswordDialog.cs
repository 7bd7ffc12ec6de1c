/*
 * Asks for credentials with two layouts chosen by FormMode: Insert shows user name and password,
 * while UNPACKLOCATION hides the user name row and starts in the password box. Callers read
 * usernameTextBox and passwordTextBox directly after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a user name and password (Insert: FTP login) or for a password only (UNPACKLOCATION: archive password).
/// </summary>
public sealed class PasswordDialog : Form
{
    public enum FormMode
    {
        Insert,
        UNPACKLOCATION
    }

    private System.ComponentModel.IContainer components = null;

    private FormMode mode;
    private System.Windows.Forms.Label usernameLabel;
    private System.Windows.Forms.Label passwordLabel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox usernameTextBox;
    public System.Windows.Forms.TextBox passwordTextBox;

    public PasswordDialog( FormMode mode )
    {
        // Stored before the controls exist; it is only read in Load, once the form is about to
        // show.
        this.mode = mode;
        InitializeComponent();
    }

    void PasswordDialog_Load( object sender, EventArgs e )
    {
        Text = kControls.McMsg.LBL_PASSWORD;
        usernameLabel.Text = kControls.McMsg.LBL_USERNAME + ":";
        passwordLabel.Text = kControls.McMsg.LBL_PASSWORD + ":";
        btnOK.Text = kControls.McMsg.BTN_OK;
        btnCancel.Text = kControls.McMsg.BTN_CANCEL;
        if ( mode == FormMode.UNPACKLOCATION )
        {
            // The hidden row keeps its place in the layout; the password box does not move up.
            usernameLabel.Visible = false;
            usernameTextBox.Visible = false;
            // Focus starts in the password box when the form appears.
            ActiveControl = passwordTextBox;
        }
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
        this.usernameLabel = new System.Windows.Forms.Label();
        this.usernameTextBox = new System.Windows.Forms.TextBox();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.passwordTextBox = new System.Windows.Forms.TextBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // usernameLabel
        // 
        this.usernameLabel.AutoSize = true;
        this.usernameLabel.Location = new System.Drawing.Point(12, 9);
        this.usernameLabel.Name = "usernameLabel";
        this.usernameLabel.Size = new System.Drawing.Size(61, 13);
        this.usernameLabel.TabIndex = 0;
        this.usernameLabel.Text = "User name:";
        // 
        // usernameTextBox
        // 
        this.usernameTextBox.Location = new System.Drawing.Point(15, 25);
        this.usernameTextBox.Name = "usernameTextBox";
        this.usernameTextBox.Size = new System.Drawing.Size(280, 20);
        this.usernameTextBox.TabIndex = 1;
        // 
        // passwordLabel
        // 
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new System.Drawing.Point(12, 54);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new System.Drawing.Size(56, 13);
        this.passwordLabel.TabIndex = 2;
        this.passwordLabel.Text = "Password:";
        // 
        // passwordTextBox
        // 
        this.passwordTextBox.Location = new System.Drawing.Point(15, 70);
        this.passwordTextBox.Name = "passwordTextBox";
        this.passwordTextBox.PasswordChar = '*';
        this.passwordTextBox.Size = new System.Drawing.Size(280, 20);
        this.passwordTextBox.TabIndex = 3;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(139, 105);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 4;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(220, 105);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 5;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // PasswordDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(307, 140);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.passwordTextBox);
        this.Controls.Add(this.passwordLabel);
        this.Controls.Add(this.usernameTextBox);
        this.Controls.Add(this.usernameLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PasswordDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Password";
        this.Load += new System.EventHandler(this.PasswordDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
