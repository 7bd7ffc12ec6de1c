public sealed partial class DualCheckPanel
{
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbxMouse = new System.Windows.Forms.GroupBox();
        this.cbxMarkWithRightClick = new System.Windows.Forms.CheckBox();
        this.cbxDelayedContextMenu = new System.Windows.Forms.CheckBox();
        this.gbxMouse.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxMouse
        // 
        this.gbxMouse.Controls.Add(this.cbxMarkWithRightClick);
        this.gbxMouse.Controls.Add(this.cbxDelayedContextMenu);
        this.gbxMouse.Location = new System.Drawing.Point(3, 3);
        this.gbxMouse.Name = "gbxMouse";
        this.gbxMouse.Size = new System.Drawing.Size(384, 76);
        this.gbxMouse.TabIndex = 0;
        this.gbxMouse.TabStop = false;
        // 
        // cbxMarkWithRightClick
        // 
        this.cbxMarkWithRightClick.AutoSize = true;
        this.cbxMarkWithRightClick.Location = new System.Drawing.Point(12, 22);
        this.cbxMarkWithRightClick.Name = "cbxMarkWithRightClick";
        this.cbxMarkWithRightClick.Size = new System.Drawing.Size(360, 17);
        this.cbxMarkWithRightClick.TabIndex = 0;
        this.cbxMarkWithRightClick.UseVisualStyleBackColor = true;
        this.cbxMarkWithRightClick.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // cbxDelayedContextMenu
        // 
        this.cbxDelayedContextMenu.AutoSize = true;
        this.cbxDelayedContextMenu.Location = new System.Drawing.Point(12, 45);
        this.cbxDelayedContextMenu.Name = "cbxDelayedContextMenu";
        this.cbxDelayedContextMenu.Size = new System.Drawing.Size(360, 17);
        this.cbxDelayedContextMenu.TabIndex = 1;
        this.cbxDelayedContextMenu.UseVisualStyleBackColor = true;
        this.cbxDelayedContextMenu.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // DualCheckPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbxMouse);
        this.Name = "DualCheckPanel";
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.DualCheckPanel_Load);
        this.gbxMouse.ResumeLayout(false);
        this.gbxMouse.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
