public sealed partial class ItemListDialog
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblDef = new System.Windows.Forms.Label();
        this.lsbApplies = new System.Windows.Forms.ListBox();
        this.btnAdd = new System.Windows.Forms.Button();
        this.btnRemove = new System.Windows.Forms.Button();
        this.btnClear = new System.Windows.Forms.Button();
        this.btnSetAsDef = new System.Windows.Forms.Button();
        this.btnImg = new System.Windows.Forms.Button();
        this.btnApply = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lblDef
        // 
        this.lblDef.AutoSize = true;
        this.lblDef.Location = new System.Drawing.Point(12, 9);
        this.lblDef.Name = "lblDef";
        this.lblDef.Size = new System.Drawing.Size(0, 13);
        this.lblDef.TabIndex = 0;
        // 
        // lsbApplies
        // 
        this.lsbApplies.Location = new System.Drawing.Point(12, 28);
        this.lsbApplies.Name = "lsbApplies";
        this.lsbApplies.Size = new System.Drawing.Size(300, 225);
        this.lsbApplies.TabIndex = 1;
        this.lsbApplies.DoubleClick += new System.EventHandler(this.lsbApplies_DoubleClick);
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
        // btnImg
        // 
        this.btnImg.Location = new System.Drawing.Point(320, 144);
        this.btnImg.Name = "btnImg";
        this.btnImg.Size = new System.Drawing.Size(95, 23);
        this.btnImg.TabIndex = 6;
        this.btnImg.Text = "Edit";
        this.btnImg.UseVisualStyleBackColor = true;
        this.btnImg.Click += new System.EventHandler(this.btnImg_Click);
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
        this.Controls.Add(this.btnImg);
        this.Controls.Add(this.btnSetAsDef);
        this.Controls.Add(this.btnClear);
        this.Controls.Add(this.btnRemove);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.lsbApplies);
        this.Controls.Add(this.lblDef);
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
