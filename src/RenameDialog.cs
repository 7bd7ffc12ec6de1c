/*
 * Modal dialog that shows a path and lets the user type a new name and extension. The caller fills
 * and reads the public text boxes, and the Load handler swaps the designer captions for localized
 * ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class RenameDialog : Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label pathLabel;
    private System.Windows.Forms.Label newNameLabel;
    private System.Windows.Forms.Label extensionLabel;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    /// <summary>
    /// Public so the caller can prefill these before showing the dialog and read them back after it
    /// closes. OK and Cancel set the dialog result, and Enter and Escape trigger them.
    /// </summary>
    public System.Windows.Forms.TextBox newNameTextBox;
    public System.Windows.Forms.TextBox extensionTextBox;
    /// <summary>
    /// Disabled in the designer, so it only displays the path.
    /// </summary>
    public System.Windows.Forms.TextBox pathTextBox;

    public RenameDialog()
    {
        InitializeComponent();
    }

    void RenameDialog_Load( object sender, EventArgs e )
    {
        Localize();
    }

    /// <summary>
    /// Runs on Load, after InitializeComponent, so these captions replace the designer defaults.
    /// </summary>
    void Localize()
    {
        Text = kControls.McMsg.LBL_RENAME;
        pathLabel.Text = kControls.McMsg.LBL_PATHTOFILE + ":"; //PathToFile
        newNameLabel.Text = kControls.McMsg.LBL_NEWNAME + ":";    //NewName
        extensionLabel.Text = kControls.McMsg.LBL_EXTENSION + ":";  //Extension
        btnCancel.Text = kControls.McMsg.BTN_CANCEL; //Cancel
        btnOK.Text = kControls.McMsg.BTN_OK;         //OK
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.pathLabel = new System.Windows.Forms.Label();
        this.pathTextBox = new System.Windows.Forms.TextBox();
        this.newNameLabel = new System.Windows.Forms.Label();
        this.newNameTextBox = new System.Windows.Forms.TextBox();
        this.extensionLabel = new System.Windows.Forms.Label();
        this.extensionTextBox = new System.Windows.Forms.TextBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOK = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // pathLabel
        // 
        this.pathLabel.AutoSize = true;
        this.pathLabel.Location = new System.Drawing.Point(12, 9);
        this.pathLabel.Name = "label1";
        this.pathLabel.Size = new System.Drawing.Size(88, 13);
        this.pathLabel.TabIndex = 0;
        this.pathLabel.Text = "Path to Folder:";
        // 
        // pathTextBox
        // 
        this.pathTextBox.Enabled = false;
        this.pathTextBox.Location = new System.Drawing.Point(15, 25);
        this.pathTextBox.Name = "tb1";
        this.pathTextBox.Size = new System.Drawing.Size(488, 20);
        this.pathTextBox.TabIndex = 1;
        // 
        // newNameLabel
        // 
        this.newNameLabel.AutoSize = true;
        this.newNameLabel.Location = new System.Drawing.Point(12, 58);
        this.newNameLabel.Name = "label2";
        this.newNameLabel.Size = new System.Drawing.Size(72, 13);
        this.newNameLabel.TabIndex = 2;
        this.newNameLabel.Text = "New Name:";
        // 
        // newNameTextBox
        // 
        this.newNameTextBox.Location = new System.Drawing.Point(15, 74);
        this.newNameTextBox.Name = "tb2";
        this.newNameTextBox.Size = new System.Drawing.Size(314, 20);
        this.newNameTextBox.TabIndex = 3;
        // 
        // extensionLabel
        // 
        this.extensionLabel.AutoSize = true;
        this.extensionLabel.Location = new System.Drawing.Point(344, 58);
        this.extensionLabel.Name = "label3";
        this.extensionLabel.Size = new System.Drawing.Size(73, 13);
        this.extensionLabel.TabIndex = 4;
        this.extensionLabel.Text = "Extension for ";
        // 
        // extensionTextBox
        // 
        this.extensionTextBox.Location = new System.Drawing.Point(347, 74);
        this.extensionTextBox.Name = "tb3";
        this.extensionTextBox.Size = new System.Drawing.Size(156, 20);
        this.extensionTextBox.TabIndex = 5;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(428, 113);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 6;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(347, 112);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 7;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // RenameDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(515, 147);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.extensionTextBox);
        this.Controls.Add(this.extensionLabel);
        this.Controls.Add(this.newNameTextBox);
        this.Controls.Add(this.newNameLabel);
        this.Controls.Add(this.pathTextBox);
        this.Controls.Add(this.pathLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SetBaseName";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Set Base Name";
        this.Load += new System.EventHandler(this.RenameDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
