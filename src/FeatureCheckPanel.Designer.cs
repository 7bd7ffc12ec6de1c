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
        this.chkFunctionKeys = new System.Windows.Forms.CheckBox();
        this.chkCommandLine = new System.Windows.Forms.CheckBox();
        this.chkDriveList = new System.Windows.Forms.CheckBox();
        this.chkDriveBar = new System.Windows.Forms.CheckBox();
        this.chkPathBar = new System.Windows.Forms.CheckBox();
        this.chkBackButton = new System.Windows.Forms.CheckBox();
        this.chkForwardButton = new System.Windows.Forms.CheckBox();
        this.chkUpButton = new System.Windows.Forms.CheckBox();
        this.chkRefreshButton = new System.Windows.Forms.CheckBox();
        this.chkHomeButton = new System.Windows.Forms.CheckBox();
        this.chkColumnHeaders = new System.Windows.Forms.CheckBox();
        this.chkGridLines = new System.Windows.Forms.CheckBox();
        this.gbxGeneral.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxGeneral
        // 
        this.gbxGeneral.Controls.Add(this.chkFunctionKeys);
        this.gbxGeneral.Controls.Add(this.chkCommandLine);
        this.gbxGeneral.Controls.Add(this.chkDriveList);
        this.gbxGeneral.Controls.Add(this.chkDriveBar);
        this.gbxGeneral.Controls.Add(this.chkPathBar);
        this.gbxGeneral.Controls.Add(this.chkBackButton);
        this.gbxGeneral.Controls.Add(this.chkForwardButton);
        this.gbxGeneral.Controls.Add(this.chkUpButton);
        this.gbxGeneral.Controls.Add(this.chkRefreshButton);
        this.gbxGeneral.Controls.Add(this.chkHomeButton);
        this.gbxGeneral.Controls.Add(this.chkColumnHeaders);
        this.gbxGeneral.Controls.Add(this.chkGridLines);
        this.gbxGeneral.Location = new System.Drawing.Point(3, 3);
        this.gbxGeneral.Name = "gbxGeneral";
        this.gbxGeneral.Size = new System.Drawing.Size(384, 306);
        this.gbxGeneral.TabIndex = 0;
        this.gbxGeneral.TabStop = false;
        // 
        // chkFunctionKeys
        // 
        this.chkFunctionKeys.AutoSize = true;
        this.chkFunctionKeys.Location = new System.Drawing.Point(12, 22);
        this.chkFunctionKeys.Name = "chkFunctionKeys";
        this.chkFunctionKeys.Size = new System.Drawing.Size(360, 17);
        this.chkFunctionKeys.TabIndex = 0;
        this.chkFunctionKeys.UseVisualStyleBackColor = true;
        this.chkFunctionKeys.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkCommandLine
        // 
        this.chkCommandLine.AutoSize = true;
        this.chkCommandLine.Location = new System.Drawing.Point(12, 45);
        this.chkCommandLine.Name = "chkCommandLine";
        this.chkCommandLine.Size = new System.Drawing.Size(360, 17);
        this.chkCommandLine.TabIndex = 1;
        this.chkCommandLine.UseVisualStyleBackColor = true;
        this.chkCommandLine.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkDriveList
        // 
        this.chkDriveList.AutoSize = true;
        this.chkDriveList.Location = new System.Drawing.Point(12, 68);
        this.chkDriveList.Name = "chkDriveList";
        this.chkDriveList.Size = new System.Drawing.Size(360, 17);
        this.chkDriveList.TabIndex = 2;
        this.chkDriveList.UseVisualStyleBackColor = true;
        this.chkDriveList.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkDriveBar
        // 
        this.chkDriveBar.AutoSize = true;
        this.chkDriveBar.Location = new System.Drawing.Point(12, 91);
        this.chkDriveBar.Name = "chkDriveBar";
        this.chkDriveBar.Size = new System.Drawing.Size(360, 17);
        this.chkDriveBar.TabIndex = 3;
        this.chkDriveBar.UseVisualStyleBackColor = true;
        this.chkDriveBar.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkPathBar
        // 
        this.chkPathBar.AutoSize = true;
        this.chkPathBar.Location = new System.Drawing.Point(12, 114);
        this.chkPathBar.Name = "chkPathBar";
        this.chkPathBar.Size = new System.Drawing.Size(360, 17);
        this.chkPathBar.TabIndex = 4;
        this.chkPathBar.UseVisualStyleBackColor = true;
        this.chkPathBar.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkBackButton
        // 
        this.chkBackButton.AutoSize = true;
        this.chkBackButton.Location = new System.Drawing.Point(28, 137);
        this.chkBackButton.Name = "chkBackButton";
        this.chkBackButton.Size = new System.Drawing.Size(344, 17);
        this.chkBackButton.TabIndex = 5;
        this.chkBackButton.UseVisualStyleBackColor = true;
        this.chkBackButton.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkForwardButton
        // 
        this.chkForwardButton.AutoSize = true;
        this.chkForwardButton.Location = new System.Drawing.Point(28, 160);
        this.chkForwardButton.Name = "chkForwardButton";
        this.chkForwardButton.Size = new System.Drawing.Size(344, 17);
        this.chkForwardButton.TabIndex = 6;
        this.chkForwardButton.UseVisualStyleBackColor = true;
        this.chkForwardButton.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkUpButton
        // 
        this.chkUpButton.AutoSize = true;
        this.chkUpButton.Location = new System.Drawing.Point(28, 183);
        this.chkUpButton.Name = "chkUpButton";
        this.chkUpButton.Size = new System.Drawing.Size(344, 17);
        this.chkUpButton.TabIndex = 7;
        this.chkUpButton.UseVisualStyleBackColor = true;
        this.chkUpButton.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkRefreshButton
        // 
        this.chkRefreshButton.AutoSize = true;
        this.chkRefreshButton.Location = new System.Drawing.Point(28, 206);
        this.chkRefreshButton.Name = "chkRefreshButton";
        this.chkRefreshButton.Size = new System.Drawing.Size(344, 17);
        this.chkRefreshButton.TabIndex = 8;
        this.chkRefreshButton.UseVisualStyleBackColor = true;
        this.chkRefreshButton.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkHomeButton
        // 
        this.chkHomeButton.AutoSize = true;
        this.chkHomeButton.Location = new System.Drawing.Point(28, 229);
        this.chkHomeButton.Name = "chkHomeButton";
        this.chkHomeButton.Size = new System.Drawing.Size(344, 17);
        this.chkHomeButton.TabIndex = 9;
        this.chkHomeButton.UseVisualStyleBackColor = true;
        this.chkHomeButton.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkColumnHeaders
        // 
        this.chkColumnHeaders.AutoSize = true;
        this.chkColumnHeaders.Location = new System.Drawing.Point(12, 252);
        this.chkColumnHeaders.Name = "chkColumnHeaders";
        this.chkColumnHeaders.Size = new System.Drawing.Size(360, 17);
        this.chkColumnHeaders.TabIndex = 10;
        this.chkColumnHeaders.UseVisualStyleBackColor = true;
        this.chkColumnHeaders.Click += new System.EventHandler(this.CheckBoxClick);
        // 
        // chkGridLines
        // 
        this.chkGridLines.AutoSize = true;
        this.chkGridLines.Location = new System.Drawing.Point(12, 275);
        this.chkGridLines.Name = "chkGridLines";
        this.chkGridLines.Size = new System.Drawing.Size(360, 17);
        this.chkGridLines.TabIndex = 11;
        this.chkGridLines.UseVisualStyleBackColor = true;
        this.chkGridLines.Click += new System.EventHandler(this.CheckBoxClick);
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
