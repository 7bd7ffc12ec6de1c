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
        this.cbxUseProxy = new System.Windows.Forms.CheckBox();
        this.gbxNetwork.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxNetwork
        // 
        this.gbxNetwork.Controls.Add(this.cbxUseProxy);
        this.gbxNetwork.Location = new System.Drawing.Point(3, 3);
        this.gbxNetwork.Name = "gbxNetwork";
        this.gbxNetwork.Size = new System.Drawing.Size(384, 53);
        this.gbxNetwork.TabIndex = 0;
        this.gbxNetwork.TabStop = false;
        // 
        // cbxUseProxy
        // 
        this.cbxUseProxy.AutoSize = true;
        this.cbxUseProxy.Location = new System.Drawing.Point(12, 22);
        this.cbxUseProxy.Name = "cbxUseProxy";
        this.cbxUseProxy.Size = new System.Drawing.Size(360, 17);
        this.cbxUseProxy.TabIndex = 0;
        this.cbxUseProxy.UseVisualStyleBackColor = true;
        this.cbxUseProxy.Click += new System.EventHandler(this.CheckBoxClick);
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
