public sealed partial class FeatureCheckPanel
{
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbxGeneral = new System.Windows.Forms.GroupBox();
        this.chkAppName = new System.Windows.Forms.CheckBox();
        this.chkLogo = new System.Windows.Forms.CheckBox();
        this.chkOption3 = new System.Windows.Forms.CheckBox();
        this.chkOption4 = new System.Windows.Forms.CheckBox();
        this.chkOption5 = new System.Windows.Forms.CheckBox();
        this.chkOption6 = new System.Windows.Forms.CheckBox();
        this.chkOption7 = new System.Windows.Forms.CheckBox();
        this.chkOption8 = new System.Windows.Forms.CheckBox();
        this.chkOption9 = new System.Windows.Forms.CheckBox();
        this.chkOption10 = new System.Windows.Forms.CheckBox();
        this.chkOption11 = new System.Windows.Forms.CheckBox();
        this.chkOption12 = new System.Windows.Forms.CheckBox();
        this.gbxGeneral.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxGeneral
        // 
        this.gbxGeneral.Controls.Add(this.chkAppName);
        this.gbxGeneral.Controls.Add(this.chkLogo);
        this.gbxGeneral.Controls.Add(this.chkOption3);
        this.gbxGeneral.Controls.Add(this.chkOption4);
        this.gbxGeneral.Controls.Add(this.chkOption5);
        this.gbxGeneral.Controls.Add(this.chkOption6);
        this.gbxGeneral.Controls.Add(this.chkOption7);
        this.gbxGeneral.Controls.Add(this.chkOption8);
        this.gbxGeneral.Controls.Add(this.chkOption9);
        this.gbxGeneral.Controls.Add(this.chkOption10);
        this.gbxGeneral.Controls.Add(this.chkOption11);
        this.gbxGeneral.Controls.Add(this.chkOption12);
        this.gbxGeneral.Location = new System.Drawing.Point(3, 3);
        this.gbxGeneral.Name = "gbxGeneral";
        this.gbxGeneral.Size = new System.Drawing.Size(384, 306);
        this.gbxGeneral.TabIndex = 0;
        this.gbxGeneral.TabStop = false;
        // 
        // chkAppName
        // 
        this.chkAppName.AutoSize = true;
        this.chkAppName.Location = new System.Drawing.Point(12, 22);
        this.chkAppName.Name = "chkAppName";
        this.chkAppName.Size = new System.Drawing.Size(360, 17);
        this.chkAppName.TabIndex = 0;
        this.chkAppName.UseVisualStyleBackColor = true;
        this.chkAppName.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkLogo
        // 
        this.chkLogo.AutoSize = true;
        this.chkLogo.Location = new System.Drawing.Point(12, 45);
        this.chkLogo.Name = "chkLogo";
        this.chkLogo.Size = new System.Drawing.Size(360, 17);
        this.chkLogo.TabIndex = 1;
        this.chkLogo.UseVisualStyleBackColor = true;
        this.chkLogo.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption3
        // 
        this.chkOption3.AutoSize = true;
        this.chkOption3.Location = new System.Drawing.Point(12, 68);
        this.chkOption3.Name = "chkOption3";
        this.chkOption3.Size = new System.Drawing.Size(360, 17);
        this.chkOption3.TabIndex = 2;
        this.chkOption3.UseVisualStyleBackColor = true;
        this.chkOption3.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption4
        // 
        this.chkOption4.AutoSize = true;
        this.chkOption4.Location = new System.Drawing.Point(12, 91);
        this.chkOption4.Name = "chkOption4";
        this.chkOption4.Size = new System.Drawing.Size(360, 17);
        this.chkOption4.TabIndex = 3;
        this.chkOption4.UseVisualStyleBackColor = true;
        this.chkOption4.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption5
        // 
        this.chkOption5.AutoSize = true;
        this.chkOption5.Location = new System.Drawing.Point(12, 114);
        this.chkOption5.Name = "chkOption5";
        this.chkOption5.Size = new System.Drawing.Size(360, 17);
        this.chkOption5.TabIndex = 4;
        this.chkOption5.UseVisualStyleBackColor = true;
        this.chkOption5.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption6
        // 
        this.chkOption6.AutoSize = true;
        this.chkOption6.Location = new System.Drawing.Point(28, 137);
        this.chkOption6.Name = "chkOption6";
        this.chkOption6.Size = new System.Drawing.Size(344, 17);
        this.chkOption6.TabIndex = 5;
        this.chkOption6.UseVisualStyleBackColor = true;
        this.chkOption6.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption7
        // 
        this.chkOption7.AutoSize = true;
        this.chkOption7.Location = new System.Drawing.Point(28, 160);
        this.chkOption7.Name = "chkOption7";
        this.chkOption7.Size = new System.Drawing.Size(344, 17);
        this.chkOption7.TabIndex = 6;
        this.chkOption7.UseVisualStyleBackColor = true;
        this.chkOption7.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption8
        // 
        this.chkOption8.AutoSize = true;
        this.chkOption8.Location = new System.Drawing.Point(28, 183);
        this.chkOption8.Name = "chkOption8";
        this.chkOption8.Size = new System.Drawing.Size(344, 17);
        this.chkOption8.TabIndex = 7;
        this.chkOption8.UseVisualStyleBackColor = true;
        this.chkOption8.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption9
        // 
        this.chkOption9.AutoSize = true;
        this.chkOption9.Location = new System.Drawing.Point(28, 206);
        this.chkOption9.Name = "chkOption9";
        this.chkOption9.Size = new System.Drawing.Size(344, 17);
        this.chkOption9.TabIndex = 8;
        this.chkOption9.UseVisualStyleBackColor = true;
        this.chkOption9.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption10
        // 
        this.chkOption10.AutoSize = true;
        this.chkOption10.Location = new System.Drawing.Point(28, 229);
        this.chkOption10.Name = "chkOption10";
        this.chkOption10.Size = new System.Drawing.Size(344, 17);
        this.chkOption10.TabIndex = 9;
        this.chkOption10.UseVisualStyleBackColor = true;
        this.chkOption10.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption11
        // 
        this.chkOption11.AutoSize = true;
        this.chkOption11.Location = new System.Drawing.Point(12, 252);
        this.chkOption11.Name = "chkOption11";
        this.chkOption11.Size = new System.Drawing.Size(360, 17);
        this.chkOption11.TabIndex = 10;
        this.chkOption11.UseVisualStyleBackColor = true;
        this.chkOption11.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkOption12
        // 
        this.chkOption12.AutoSize = true;
        this.chkOption12.Location = new System.Drawing.Point(12, 275);
        this.chkOption12.Name = "chkOption12";
        this.chkOption12.Size = new System.Drawing.Size(360, 17);
        this.chkOption12.TabIndex = 11;
        this.chkOption12.UseVisualStyleBackColor = true;
        this.chkOption12.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // FeatureCheckPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbxGeneral);
        this.Name = "FeatureCheckPanel";
        this.Size = new System.Drawing.Size(390, 370);
        this.Load += new System.EventHandler(this.FeatureCheckPanel_Load);
        this.gbxGeneral.ResumeLayout(false);
        this.gbxGeneral.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
