public sealed partial class GroupCheckPanel
{
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbxNetwork = new System.Windows.Forms.GroupBox();
        this.cbxNetworkEnable = new System.Windows.Forms.CheckBox();
        this.gbxNetwork.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxNetwork
        // 
        this.gbxNetwork.Controls.Add(this.cbxNetworkEnable);
        this.gbxNetwork.Location = new System.Drawing.Point(3, 3);
        this.gbxNetwork.Name = "gbxNetwork";
        this.gbxNetwork.Size = new System.Drawing.Size(384, 53);
        this.gbxNetwork.TabIndex = 0;
        this.gbxNetwork.TabStop = false;
        // 
        // cbxNetworkEnable
        // 
        this.cbxNetworkEnable.AutoSize = true;
        this.cbxNetworkEnable.Location = new System.Drawing.Point(12, 22);
        this.cbxNetworkEnable.Name = "cbxNetworkEnable";
        this.cbxNetworkEnable.Size = new System.Drawing.Size(360, 17);
        this.cbxNetworkEnable.TabIndex = 0;
        this.cbxNetworkEnable.UseVisualStyleBackColor = true;
        this.cbxNetworkEnable.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // GroupCheckPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbxNetwork);
        this.Name = "GroupCheckPanel";
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.GroupCheckPanel_Load);
        this.gbxNetwork.ResumeLayout(false);
        this.gbxNetwork.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
