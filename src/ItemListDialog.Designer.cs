public sealed partial class ItemListDialog
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblProfile = new System.Windows.Forms.Label();
        this.lsbProfiles = new System.Windows.Forms.ListBox();
        this.btnAdd = new System.Windows.Forms.Button();
        this.btnRemove = new System.Windows.Forms.Button();
        this.btnClear = new System.Windows.Forms.Button();
        this.btnSetAsDef = new System.Windows.Forms.Button();
        this.btnEdit = new System.Windows.Forms.Button();
        this.btnApply = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lblProfile
        // 
        this.lblProfile.AutoSize = true;
        this.lblProfile.Location = new System.Drawing.Point(12, 9);
        this.lblProfile.Name = "lblProfile";
        this.lblProfile.Size = new System.Drawing.Size(0, 13);
        this.lblProfile.TabIndex = 0;
        // 
        // lsbProfiles
        // 
        this.lsbProfiles.Location = new System.Drawing.Point(12, 28);
        this.lsbProfiles.Name = "lsbProfiles";
        this.lsbProfiles.Size = new System.Drawing.Size(300, 225);
        this.lsbProfiles.TabIndex = 1;
        this.lsbProfiles.DoubleClick += new System.EventHandler(this.lsbProfiles_DoubleClick);
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new System.Drawing.Point(320, 28);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(95, 23);
        this.btnAdd.TabIndex = 2;
        this.btnAdd.Text = "Add";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // btnRemove
        // 
        this.btnRemove.Location = new System.Drawing.Point(320, 57);
        this.btnRemove.Name = "btnRemove";
        this.btnRemove.Size = new System.Drawing.Size(95, 23);
        this.btnRemove.TabIndex = 3;
        this.btnRemove.Text = "Remove";
        this.btnRemove.UseVisualStyleBackColor = true;
        this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
        // 
        // btnClear
        // 
        this.btnClear.Location = new System.Drawing.Point(320, 86);
        this.btnClear.Name = "btnClear";
        this.btnClear.Size = new System.Drawing.Size(95, 23);
        this.btnClear.TabIndex = 4;
        this.btnClear.Text = "Clear";
        this.btnClear.UseVisualStyleBackColor = true;
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        // 
        // btnSetAsDef
        // 
        this.btnSetAsDef.Location = new System.Drawing.Point(320, 115);
        this.btnSetAsDef.Name = "btnSetAsDef";
        this.btnSetAsDef.Size = new System.Drawing.Size(95, 23);
        this.btnSetAsDef.TabIndex = 5;
        this.btnSetAsDef.Text = "Default";
        this.btnSetAsDef.UseVisualStyleBackColor = true;
        this.btnSetAsDef.Click += new System.EventHandler(this.btnSetAsDef_Click);
        // 
        // btnEdit
        // 
        this.btnEdit.Location = new System.Drawing.Point(320, 144);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new System.Drawing.Size(95, 23);
        this.btnEdit.TabIndex = 6;
        this.btnEdit.Text = "Edit";
        this.btnEdit.UseVisualStyleBackColor = true;
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        // 
        // btnApply
        // 
        this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnApply.Location = new System.Drawing.Point(320, 230);
        this.btnApply.Name = "btnApply";
        this.btnApply.Size = new System.Drawing.Size(95, 23);
        this.btnApply.TabIndex = 7;
        this.btnApply.Text = "Connect";
        this.btnApply.UseVisualStyleBackColor = true;
        this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
        // 
        // ItemListDialog
        // 
        this.AcceptButton = this.btnApply;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(427, 265);
        this.Controls.Add(this.btnApply);
        this.Controls.Add(this.btnEdit);
        this.Controls.Add(this.btnSetAsDef);
        this.Controls.Add(this.btnClear);
        this.Controls.Add(this.btnRemove);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.lsbProfiles);
        this.Controls.Add(this.lblProfile);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ItemListDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "FTP sites";
        this.Load += new System.EventHandler(this.ItemListDialog_Load);
        this.ResumeLayout(false);
    }

    #endregion
}
