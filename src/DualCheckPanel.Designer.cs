public sealed partial class DualCheckPanel
{
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbxSercret = new System.Windows.Forms.GroupBox();
        this.cbxSecretComp = new System.Windows.Forms.CheckBox();
        this.cbxSecretService = new System.Windows.Forms.CheckBox();
        this.gbxSercret.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxSercret
        // 
        this.gbxSercret.Controls.Add(this.cbxSecretComp);
        this.gbxSercret.Controls.Add(this.cbxSecretService);
        this.gbxSercret.Location = new System.Drawing.Point(3, 3);
        this.gbxSercret.Name = "gbxSercret";
        this.gbxSercret.Size = new System.Drawing.Size(384, 76);
        this.gbxSercret.TabIndex = 0;
        this.gbxSercret.TabStop = false;
        // 
        // cbxSecretComp
        // 
        this.cbxSecretComp.AutoSize = true;
        this.cbxSecretComp.Location = new System.Drawing.Point(12, 22);
        this.cbxSecretComp.Name = "cbxSecretComp";
        this.cbxSecretComp.Size = new System.Drawing.Size(360, 17);
        this.cbxSecretComp.TabIndex = 0;
        this.cbxSecretComp.UseVisualStyleBackColor = true;
        this.cbxSecretComp.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // cbxSecretService
        // 
        this.cbxSecretService.AutoSize = true;
        this.cbxSecretService.Location = new System.Drawing.Point(12, 45);
        this.cbxSecretService.Name = "cbxSecretService";
        this.cbxSecretService.Size = new System.Drawing.Size(360, 17);
        this.cbxSecretService.TabIndex = 1;
        this.cbxSecretService.UseVisualStyleBackColor = true;
        this.cbxSecretService.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // DualCheckPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbxSercret);
        this.Name = "DualCheckPanel";
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.DualCheckPanel_Load);
        this.gbxSercret.ResumeLayout(false);
        this.gbxSercret.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
