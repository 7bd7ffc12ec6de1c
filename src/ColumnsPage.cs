/*
 * Binds three column options to the shared SettingsDialog.Options object. On load the controls are
 * filled from the options. Each click or committed combo selection then writes all three values
 * back. The page writes only to that object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using kControls;

/// <summary>
/// Settings page: the columns of the file lists (sort arrows, first sort order of the date column, unit of the size column).
/// </summary>
public sealed class ColumnsPage : UserControl
{
    private GroupBox groupBoxColumns;
    private CheckBox checkBoxSortArrows;
    private CheckBox checkBoxDateAscending;
    private Label labelSizeUnit;
    private ComboBox comboBoxSizeUnit;

    public ColumnsPage()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.groupBoxColumns = new GroupBox();
        this.checkBoxSortArrows = new CheckBox();
        this.checkBoxDateAscending = new CheckBox();
        this.labelSizeUnit = new Label();
        this.comboBoxSizeUnit = new ComboBox();
        this.groupBoxColumns.SuspendLayout();
        this.SuspendLayout();
        this.groupBoxColumns.Controls.Add(this.checkBoxSortArrows);
        this.groupBoxColumns.Controls.Add(this.checkBoxDateAscending);
        this.groupBoxColumns.Controls.Add(this.labelSizeUnit);
        this.groupBoxColumns.Controls.Add(this.comboBoxSizeUnit);
        this.groupBoxColumns.Location = new Point(3, 3);
        this.groupBoxColumns.Name = "groupBoxColumns";
        this.groupBoxColumns.Size = new Size(384, 104);
        this.groupBoxColumns.TabStop = false;
        this.checkBoxSortArrows.AutoSize = true;
        this.checkBoxSortArrows.Location = new Point(12, 22);
        this.checkBoxSortArrows.Name = "checkBoxSortArrows";
        this.checkBoxSortArrows.TabIndex = 0;
        this.checkBoxSortArrows.UseVisualStyleBackColor = true;
        this.checkBoxSortArrows.Click += new EventHandler(this.OptionClick);
        this.checkBoxDateAscending.AutoSize = true;
        this.checkBoxDateAscending.Location = new Point(12, 45);
        this.checkBoxDateAscending.Name = "checkBoxDateAscending";
        this.checkBoxDateAscending.TabIndex = 1;
        this.checkBoxDateAscending.UseVisualStyleBackColor = true;
        this.checkBoxDateAscending.Click += new EventHandler(this.OptionClick);
        this.labelSizeUnit.AutoSize = true;
        this.labelSizeUnit.Location = new Point(12, 74);
        this.labelSizeUnit.Name = "labelSizeUnit";
        this.comboBoxSizeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBoxSizeUnit.Location = new Point(252, 70);
        this.comboBoxSizeUnit.Name = "comboBoxSizeUnit";
        this.comboBoxSizeUnit.Size = new Size(120, 21);
        this.comboBoxSizeUnit.TabIndex = 2;
        this.comboBoxSizeUnit.SelectionChangeCommitted += new EventHandler(this.OptionClick);
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.groupBoxColumns);
        this.Name = "ColumnsPage";
        this.Size = new Size(390, 370);
        this.Load += new EventHandler(this.ColumnsPageLoad);
        this.groupBoxColumns.ResumeLayout(false);
        this.groupBoxColumns.PerformLayout();
        this.ResumeLayout(false);
    }

    private void ColumnsPageLoad(object sender, EventArgs e)
    {
        groupBoxColumns.Text = McMsg.LBL_COLUMNS;
        checkBoxSortArrows.Text = "Show the sort arrow in the column header";
        checkBoxDateAscending.Text = "Sort by date oldest first";
        labelSizeUnit.Text = McMsg.LBL_SIZE;
        // SizeUnit: 0 automatic, 1 B, 2 KB, 3 MB
        comboBoxSizeUnit.Items.Clear();
        // Items are added in SizeUnit order, so the stored number is the item index; the unit
        // entries are captions built by AppSettings.GetSizeFormat for 1, 1024 and 1048576 bytes.
        comboBoxSizeUnit.Items.AddRange(new object[] { "Automatic", AppSettings.GetSizeFormat(1L), AppSettings.GetSizeFormat(1024L), AppSettings.GetSizeFormat(1048576L) });
        checkBoxSortArrows.Checked = SettingsDialog.Options.ShowSortArrows;
        checkBoxDateAscending.Checked = SettingsDialog.Options.DateColumnAscending;
        // A stored value outside 0 to 3 is clamped, e.g. 7 shows the MB entry and -1 shows
        // Automatic, so SelectedIndex never gets an invalid index. Setting it here does not raise
        // SelectionChangeCommitted, which fires only on user changes.
        comboBoxSizeUnit.SelectedIndex = Math.Max(0, Math.Min(3, SettingsDialog.Options.SizeUnit));
    }

    /// <summary>
    /// One handler serves all three controls and copies the whole page state, not only the control
    /// that changed.
    /// </summary>
    private void OptionClick(object sender, EventArgs e)
    {
        SettingsDialog.Options.ShowSortArrows = checkBoxSortArrows.Checked;
        SettingsDialog.Options.DateColumnAscending = checkBoxDateAscending.Checked;
        SettingsDialog.Options.SizeUnit = comboBoxSizeUnit.SelectedIndex;
    }
}
