/*
 * Shows and edits five font settings held in SettingsDialog.Options. Each row has a caption, a
 * sample label drawn in the stored font, and a button whose Tag holds the row index. GetFont and
 * SetFont switch on that index to read or write the matching group of name, size and style fields.
 * Clicking a button opens a font dialog preset to the stored font, writes the choice back into the
 * options and redraws that row's sample.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using kControls;

/// <summary>
/// Settings page: the fonts of the file list, folder tree, menu, function-key bar and drive list.
/// </summary>
public sealed class FontsPage : UserControl
{
    /// <summary>
    /// Sets the length of the three control arrays and the loop bounds; indices 0 to 4 match the
    /// switch cases in GetFont and SetFont.
    /// </summary>
    private const int FontCount = 5;

    private GroupBox groupBoxFonts;
    private Label[] nameLabels = new Label[FontCount];
    private Label[] sampleLabels = new Label[FontCount];
    private Button[] fontButtons = new Button[FontCount];

    public FontsPage()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.groupBoxFonts = new GroupBox();
        this.groupBoxFonts.SuspendLayout();
        this.SuspendLayout();
        for (int i = 0; i < FontCount; i++)
        {
            Label nameLabel = new Label();
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(12, 22 + i * 56);
            nameLabel.Name = "nameLabel" + i;
            nameLabels[i] = nameLabel;

            Label sampleLabel = new Label();
            sampleLabel.BorderStyle = BorderStyle.Fixed3D;
            sampleLabel.BackColor = SystemColors.Window;
            sampleLabel.Location = new Point(12, 38 + i * 56);
            sampleLabel.Name = "sampleLabel" + i;
            sampleLabel.Size = new Size(268, 30);
            sampleLabel.TextAlign = ContentAlignment.MiddleLeft;
            sampleLabels[i] = sampleLabel;

            Button fontButton = new Button();
            fontButton.Location = new Point(288, 41 + i * 56);
            fontButton.Name = "fontButton" + i;
            fontButton.Size = new Size(84, 23);
            fontButton.Tag = i;
            fontButton.UseVisualStyleBackColor = true;
            fontButton.Click += new EventHandler(this.FontButtonClick);
            fontButtons[i] = fontButton;

            this.groupBoxFonts.Controls.Add(nameLabel);
            this.groupBoxFonts.Controls.Add(sampleLabel);
            this.groupBoxFonts.Controls.Add(fontButton);
        }
        this.groupBoxFonts.Location = new Point(3, 3);
        this.groupBoxFonts.Name = "groupBoxFonts";
        this.groupBoxFonts.Size = new Size(384, 300);
        this.groupBoxFonts.TabStop = false;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.groupBoxFonts);
        this.Name = "FontsPage";
        this.Size = new Size(390, 370);
        this.Load += new EventHandler(this.FontsPageLoad);
        this.groupBoxFonts.ResumeLayout(false);
        this.groupBoxFonts.PerformLayout();
        this.ResumeLayout(false);
    }

    private void FontsPageLoad(object sender, EventArgs e)
    {
        groupBoxFonts.Text = McMsg.LBL_FONTS;
        nameLabels[0].Text = McMsg.MNU_VIEW_FILELIST;
        nameLabels[1].Text = McMsg.MNU_VIEW_DIRTREE;
        nameLabels[2].Text = McMsg.LBL_MENU;
        nameLabels[3].Text = "Function key bar";
        nameLabels[4].Text = "Drive list";
        for (int i = 0; i < FontCount; i++)
        {
            fontButtons[i].Text = McMsg.BTN_FONT;
            ShowFont(i);
        }
    }

    private void ShowFont(int i)
    {
        Font font = GetFont(i);
        sampleLabels[i].Font = font;
        // Sizes print with at most one decimal, so 9 shows as "9" and 9.75 as "9.8".
        sampleLabels[i].Text = font.Name + ", " + font.SizeInPoints.ToString("0.#");
    }

    private void FontButtonClick(object sender, EventArgs e)
    {
        // The Tag was set to the row index when the buttons were built.
        int i = (int)((Button)sender).Tag;
        using (FontDialog dialog = new FontDialog())
        using (Font font = GetFont(i))
        {
            dialog.Font = font;
            dialog.ShowEffects = true;
            // On Cancel nothing is written, so the options keep their earlier font.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SetFont(i, dialog.Font);
                ShowFont(i);
            }
        }
    }

    private static Font GetFont(int i)
    {
        OptionsData o = SettingsDialog.Options;
        switch (i)
        {
            case 0:
                return MakeFont(o.ListFontName, o.ListFontSize, o.ListFontBold, o.ListFontItalic, o.ListFontUnderline);
            case 1:
                return MakeFont(o.TreeFontName, o.TreeFontSize, o.TreeFontBold, o.TreeFontItalic, o.TreeFontUnderline);
            case 2:
                return MakeFont(o.MenuFontName, o.MenuFontSize, o.MenuFontBold, o.MenuFontItalic, o.MenuFontUnderline);
            case 3:
                return MakeFont(o.ShortcutFontName, o.ShortcutFontSize, o.ShortcutFontBold, o.ShortcutFontItalic, o.ShortcutFontUnderline);
            // Index 4, and any index outside 0 to 3, reads the drive list font.
            default:
                return MakeFont(o.DriveListFontName, o.DriveListFontSize, o.DriveListFontBold, o.DriveListFontItalic, o.DriveListFontUnderline);
        }
    }

    private static Font MakeFont(string name, float size, bool bold, bool italic, bool underline)
    {
        // Each flag adds its own style bit, so bold plus italic gives Bold | Italic.
        FontStyle style = FontStyle.Regular;
        if (bold)
        {
            style |= FontStyle.Bold;
        }
        if (italic)
        {
            style |= FontStyle.Italic;
        }
        if (underline)
        {
            style |= FontStyle.Underline;
        }
        return FileUtils.CreateFont(name, size, style);
    }

    private static void SetFont(int i, Font font)
    {
        OptionsData o = SettingsDialog.Options;
        string name = font.Name;
        // The size is stored in points, the same unit ShowFont displays.
        float size = font.SizeInPoints;
        bool bold = font.Bold;
        bool italic = font.Italic;
        bool underline = font.Underline;
        switch (i)
        {
            case 0:
                o.ListFontName = name; o.ListFontSize = size; o.ListFontBold = bold; o.ListFontItalic = italic; o.ListFontUnderline = underline;
                break;
            case 1:
                o.TreeFontName = name; o.TreeFontSize = size; o.TreeFontBold = bold; o.TreeFontItalic = italic; o.TreeFontUnderline = underline;
                break;
            case 2:
                o.MenuFontName = name; o.MenuFontSize = size; o.MenuFontBold = bold; o.MenuFontItalic = italic; o.MenuFontUnderline = underline;
                break;
            case 3:
                o.ShortcutFontName = name; o.ShortcutFontSize = size; o.ShortcutFontBold = bold; o.ShortcutFontItalic = italic; o.ShortcutFontUnderline = underline;
                break;
            // As in GetFont, every index other than 0 to 3 writes the drive list fields.
            default:
                o.DriveListFontName = name; o.DriveListFontSize = size; o.DriveListFontBold = bold; o.DriveListFontItalic = italic; o.DriveListFontUnderline = underline;
                break;
        }
    }
}
