/*
 * Settings page that edits two icon sizes in SettingsDialog.Options through two spin boxes limited
 * to 16 to 64.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using kControls;

/// <summary>
/// Settings page: the icon sizes of the main toolbar and of the drive lists (16 to 64 pixels).
/// </summary>
public sealed class IconsPage : UserControl
{
    private GroupBox groupBoxIcons;
    private Label labelToolBar;
    private NumericUpDown toolBarSizeBox;
    private Label labelDriveList;
    private NumericUpDown driveListSizeBox;
    private bool loading;

    public IconsPage()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.groupBoxIcons = new GroupBox();
        this.labelToolBar = new Label();
        this.toolBarSizeBox = new NumericUpDown();
        this.labelDriveList = new Label();
        this.driveListSizeBox = new NumericUpDown();
        this.groupBoxIcons.SuspendLayout();
        this.SuspendLayout();
        this.groupBoxIcons.Controls.Add(this.labelToolBar);
        this.groupBoxIcons.Controls.Add(this.toolBarSizeBox);
        this.groupBoxIcons.Controls.Add(this.labelDriveList);
        this.groupBoxIcons.Controls.Add(this.driveListSizeBox);
        this.groupBoxIcons.Location = new Point(3, 3);
        this.groupBoxIcons.Name = "groupBoxIcons";
        this.groupBoxIcons.Size = new Size(384, 84);
        this.groupBoxIcons.TabStop = false;
        this.labelToolBar.AutoSize = true;
        this.labelToolBar.Location = new Point(12, 26);
        this.labelToolBar.Name = "labelToolBar";
        this.toolBarSizeBox.Location = new Point(300, 22);
        this.toolBarSizeBox.Minimum = 16;
        this.toolBarSizeBox.Maximum = 64;
        this.toolBarSizeBox.Name = "toolBarSizeBox";
        this.toolBarSizeBox.Size = new Size(72, 20);
        this.toolBarSizeBox.TabIndex = 0;
        this.toolBarSizeBox.ValueChanged += new EventHandler(this.SizeBoxValueChanged);
        this.labelDriveList.AutoSize = true;
        this.labelDriveList.Location = new Point(12, 54);
        this.labelDriveList.Name = "labelDriveList";
        this.driveListSizeBox.Location = new Point(300, 50);
        this.driveListSizeBox.Minimum = 16;
        this.driveListSizeBox.Maximum = 64;
        this.driveListSizeBox.Name = "driveListSizeBox";
        this.driveListSizeBox.Size = new Size(72, 20);
        this.driveListSizeBox.TabIndex = 1;
        this.driveListSizeBox.ValueChanged += new EventHandler(this.SizeBoxValueChanged);
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.groupBoxIcons);
        this.Name = "IconsPage";
        this.Size = new Size(390, 370);
        this.Load += new EventHandler(this.IconsPageLoad);
        this.groupBoxIcons.ResumeLayout(false);
        this.groupBoxIcons.PerformLayout();
        this.ResumeLayout(false);
    }

    private void IconsPageLoad(object sender, EventArgs e)
    {
        groupBoxIcons.Text = McMsg.LBL_ICONS;
        labelToolBar.Text = McMsg.LBL_TOOLBAR;
        labelDriveList.Text = "Drive list";
        loading = true;
        // Values are clamped first because a NumericUpDown throws when Value falls outside Minimum
        // and Maximum, so a stored 8 shows as 16. The loading flag keeps these assignments from
        // writing back to the options.
        toolBarSizeBox.Value = Math.Max(16, Math.Min(64, SettingsDialog.Options.ToolBarIconSize));
        driveListSizeBox.Value = Math.Max(16, Math.Min(64, SettingsDialog.Options.DriveListIconSize));
        loading = false;
    }

    private void SizeBoxValueChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        // Either box writes both options, so the sender needs no check.
        SettingsDialog.Options.ToolBarIconSize = (int)toolBarSizeBox.Value;
        SettingsDialog.Options.DriveListIconSize = (int)driveListSizeBox.Value;
    }
}
