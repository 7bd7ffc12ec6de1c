/*
 * Renames a batch of files and directories that sit in one base directory, driven by two pattern
 * strings: one for the new base name and one for the new extension. The caller sets BaseDirectory
 * and calls AddFile for each entry before the form loads. On Load, LoadFiles fills the grid and
 * UpdatePreview runs every row's patterns through BuildName, applies the case option and
 * search/replace, and writes the result into the third column. Start moves each entry to the name
 * in that column and records the pairs in renamedItems, which Undo walks to move them back. Every
 * pattern edit, case change or digit change triggers a full preview recompute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;

using kControls;

public sealed class RenameForm : Form
  {
  private IContainer components;
  private Panel mainPanel;
  private ListView filesGrid;
  private ColumnHeader fileColumn;
  private ColumnHeader extColumn;
  private ColumnHeader newNameColumn;
  private ColumnHeader sizeColumn;
  private ColumnHeader dateColumn;
  private Button undoBtn;
  private Button closeButton;
  private GroupBox renamingMatrix;
  private GroupBox searchAndReplaceBox;
  private GroupBox baseValueEditBox;
  private Label fileNameLabel;
  private Button rangeNameButton;
  private Button fileNameButton;
  private Button rangeExtButton;
  private Button extButton;
  private Label fileExtLabel;
  private Button counterButton;
  private Button timeButton;
  private Button dateButton;
  private Label startLabel;
  private NumericUpDown additionValue;
  private Label additionValueLabel;
  private NumericUpDown startValue;
  private ComboBox digits;
  private Label digitsLabel;
  private ComboBox ignoreCase;
  private Label ignoreCaseLabel;
  private ComboBox replaceTo;
  private Label replaceToLabel;
  private ComboBox searchFor;
  private Label searchForLabel;
  private Button differentForExtButton;
  private Button differentNameButton;
  private ContextMenuStrip crtMenu;
  private ToolStripMenuItem crtmSizeExclude;
  private ToolStripMenuItem crtmNameExclude;
  private ToolStripMenuItem crtmNameInclude;
  private ToolStripMenuItem crtmNameRange;
  private ToolStripSeparator separator1;
  private ToolStripMenuItem crtmExtExclude;
  private ToolStripMenuItem crtmExtRange;
  private ToolStripSeparator separator2;
  private ToolStripMenuItem crtmDateExclude;
  private ToolStripMenuItem crtmTimeExclude;
  private ToolStripMenuItem crtmDateAndTimeExclude;
  private ToolStripSeparator separator3;
  private ToolStripMenuItem crtmCounterExclude;
  private ToolStripSeparator separator4;
  private ToolStripMenuItem crtmSummaryInfo;
  private TextBox editName;
  private TextBox editExt;
  private Button renameBtn;
  private ToolStripMenuItem crtmSIcompany;
  private ToolStripMenuItem crtmSIcategory;
  private ToolStripMenuItem crtmSItitle;
  private ToolStripMenuItem crtmSIsubject;
  private ToolStripMenuItem crtmSIauthor;
  private ToolStripMenuItem crtmSItemplate;
  private ToolStripMenuItem crtmSIlastAuthor;
  private ToolStripMenuItem crtmSIrevNumber;
  private ToolStripMenuItem crtmSIappName;
  private ToolStripMenuItem crtmSIcomment;
  private ToolStripMenuItem crtmVersionDLLEXE;
  private ToolStripMenuItem crtmVIcompanyName;
  private ToolStripMenuItem crtmVIcomments;
  private ToolStripMenuItem crtmVIfileDescription;
  private ToolStripMenuItem crtmVIfileVersion;
  private ToolStripMenuItem crtmVIinternalName;
  private ToolStripMenuItem crtmVIlanguage;
  private ToolStripMenuItem crtmVIlegalCopyright;
  private ToolStripMenuItem crtmVIlegalTrademarks;
  private ToolStripMenuItem crtmVIproductName;
  private ToolStripMenuItem crtmVIproductMajorPart;
  private ToolStripMenuItem crtmVIproductMinorPart;
  private ToolStripMenuItem crtmVIproductBuildPart;
  /// <summary>
  /// One planned move, holding full paths under BaseDirectory; RenameButton_Click fills these and
  /// UndoButton_Click moves newPath back to originalPath.
  /// </summary>
  private struct RenameItem
    {
    public string originalPath;
    public string newPath;
    }

  /// <summary>
  /// Each row's path is this value joined through AddTrailingSlash with the row's name, so it must
  /// be set before Load, when LoadFiles first runs.
  /// </summary>
  public string BaseDirectory;
  /// <summary>
  /// Names relative to BaseDirectory, in the order AddFile received them; LoadFiles skips any that
  /// exist neither as a file nor as a directory, and duplicates become duplicate rows.
  /// </summary>
  private List<string> files;
  /// <summary>
  /// Tells the shared context-menu handlers which pattern box gets the token: true for editName,
  /// false for editExt; the two Different buttons set it just before showing the menu.
  /// </summary>
  private bool editingName;
  /// <summary>
  /// Longest base name seen by LoadFiles; the range picker dialogs start with it so positions are
  /// chosen on a real example, and longestExt does the same for extensions.
  /// </summary>
  private string longestName;
  private string longestExt;
  /// <summary>
  /// Moves made by the last Start; cleared at the start of every rename, so Undo reverses only the
  /// most recent batch.
  /// </summary>
  private List<RenameItem> renamedItems;

  public RenameForm()
    {
    InitializeComponent();
    files = new List<string>();
    renamedItems = new List<RenameItem>();
    BaseDirectory = string.Empty;
    longestName = string.Empty;
    longestExt = string.Empty;
    editingName = true;
    }

  /// <summary>
  /// components owns crtMenu, which was created with it as container, so disposing components also
  /// frees the context menu.
  /// </summary>
  protected override void Dispose(bool disposing)
    {
    if (disposing && components != null)
      {
      components.Dispose();
      }
    base.Dispose(disposing);
    }

  /// <summary>
  /// Builds the layout and wires every handler. The captions and the ignoreCase items set here are
  /// replaced on Load by ApplyLanguage, which must re-add the case options in this same order
  /// because UpdatePreview switches on their index. The digits items at index i stand for i + 1
  /// digits, matching the format switch in UpdatePreview. Step (additionValue) has a minimum of 1,
  /// while Start may be 0; both stop at 1,000,000,000.
  /// </summary>
  private void InitializeComponent()
    {
    components = new Container();
    mainPanel = new Panel();
    searchAndReplaceBox = new GroupBox();
    ignoreCase = new ComboBox();
    ignoreCaseLabel = new Label();
    replaceTo = new ComboBox();
    replaceToLabel = new Label();
    searchFor = new ComboBox();
    searchForLabel = new Label();
    baseValueEditBox = new GroupBox();
    digits = new ComboBox();
    digitsLabel = new Label();
    additionValue = new NumericUpDown();
    additionValueLabel = new Label();
    startValue = new NumericUpDown();
    startLabel = new Label();
    renamingMatrix = new GroupBox();
    editExt = new TextBox();
    editName = new TextBox();
    differentForExtButton = new Button();
    rangeExtButton = new Button();
    extButton = new Button();
    fileExtLabel = new Label();
    differentNameButton = new Button();
    counterButton = new Button();
    timeButton = new Button();
    dateButton = new Button();
    rangeNameButton = new Button();
    fileNameButton = new Button();
    fileNameLabel = new Label();
    filesGrid = new ListView();
    fileColumn = new ColumnHeader();
    extColumn = new ColumnHeader();
    newNameColumn = new ColumnHeader();
    sizeColumn = new ColumnHeader();
    dateColumn = new ColumnHeader();
    undoBtn = new Button();
    closeButton = new Button();
    crtMenu = new ContextMenuStrip(components);
    crtmNameExclude = new ToolStripMenuItem();
    crtmNameInclude = new ToolStripMenuItem();
    crtmNameRange = new ToolStripMenuItem();
    separator1 = new ToolStripSeparator();
    crtmExtExclude = new ToolStripMenuItem();
    crtmExtRange = new ToolStripMenuItem();
    separator2 = new ToolStripSeparator();
    crtmDateExclude = new ToolStripMenuItem();
    crtmTimeExclude = new ToolStripMenuItem();
    crtmDateAndTimeExclude = new ToolStripMenuItem();
    separator3 = new ToolStripSeparator();
    crtmSizeExclude = new ToolStripMenuItem();
    crtmCounterExclude = new ToolStripMenuItem();
    separator4 = new ToolStripSeparator();
    crtmSummaryInfo = new ToolStripMenuItem();
    crtmSIcompany = new ToolStripMenuItem();
    crtmSIcategory = new ToolStripMenuItem();
    crtmSItitle = new ToolStripMenuItem();
    crtmSIsubject = new ToolStripMenuItem();
    crtmSIauthor = new ToolStripMenuItem();
    crtmSItemplate = new ToolStripMenuItem();
    crtmSIlastAuthor = new ToolStripMenuItem();
    crtmSIrevNumber = new ToolStripMenuItem();
    crtmSIappName = new ToolStripMenuItem();
    crtmSIcomment = new ToolStripMenuItem();
    crtmVersionDLLEXE = new ToolStripMenuItem();
    crtmVIcompanyName = new ToolStripMenuItem();
    crtmVIcomments = new ToolStripMenuItem();
    crtmVIfileDescription = new ToolStripMenuItem();
    crtmVIfileVersion = new ToolStripMenuItem();
    crtmVIinternalName = new ToolStripMenuItem();
    crtmVIlanguage = new ToolStripMenuItem();
    crtmVIlegalCopyright = new ToolStripMenuItem();
    crtmVIlegalTrademarks = new ToolStripMenuItem();
    crtmVIproductName = new ToolStripMenuItem();
    crtmVIproductMajorPart = new ToolStripMenuItem();
    crtmVIproductMinorPart = new ToolStripMenuItem();
    crtmVIproductBuildPart = new ToolStripMenuItem();
    renameBtn = new Button();
    mainPanel.SuspendLayout();
    searchAndReplaceBox.SuspendLayout();
    baseValueEditBox.SuspendLayout();
    ((ISupportInitialize) additionValue).BeginInit();
    ((ISupportInitialize) startValue).BeginInit();
    renamingMatrix.SuspendLayout();
    crtMenu.SuspendLayout();
    SuspendLayout();
    mainPanel.Controls.Add(searchAndReplaceBox);
    mainPanel.Controls.Add(baseValueEditBox);
    mainPanel.Controls.Add(renamingMatrix);
    mainPanel.Dock = DockStyle.Top;
    mainPanel.Location = new Point(0, 0);
    mainPanel.Name = "mainPanel";
    mainPanel.Size = new Size(798, 223);
    mainPanel.TabIndex = 0;
    searchAndReplaceBox.Controls.Add(ignoreCase);
    searchAndReplaceBox.Controls.Add(ignoreCaseLabel);
    searchAndReplaceBox.Controls.Add(replaceTo);
    searchAndReplaceBox.Controls.Add(replaceToLabel);
    searchAndReplaceBox.Controls.Add(searchFor);
    searchAndReplaceBox.Controls.Add(searchForLabel);
    searchAndReplaceBox.Location = new Point(471, 3);
    searchAndReplaceBox.Name = "searchAndReplaceBox";
    searchAndReplaceBox.Size = new Size(315, 215);
    searchAndReplaceBox.TabIndex = 2;
    searchAndReplaceBox.TabStop = false;
    searchAndReplaceBox.Text = "Search and replace";
    ignoreCase.DropDownStyle = ComboBoxStyle.DropDownList;
    ignoreCase.FormattingEnabled = true;
    ignoreCase.Items.AddRange(new object[] { "No change", "all small", "ALL BIG", "No Match small", "NO MATCH BIG", "Ex small", "EX BIG", "First word BIG", "First Word Big" });
    ignoreCase.Location = new Point(16, 150);
    ignoreCase.Name = "ignoreCase";
    ignoreCase.Size = new Size(279, 21);
    ignoreCase.TabIndex = 7;
    ignoreCase.SelectedIndexChanged += IgnoreCase_SelectedIndexChanged;
    ignoreCaseLabel.AutoSize = true;
    ignoreCaseLabel.Location = new Point(13, 134);
    ignoreCaseLabel.Name = "ignoreCaseLabel";
    ignoreCaseLabel.Size = new Size(73, 13);
    ignoreCaseLabel.TabIndex = 6;
    ignoreCaseLabel.Text = "Case intensive";
    replaceTo.FormattingEnabled = true;
    replaceTo.Location = new Point(16, 98);
    replaceTo.Name = "replaceTo";
    replaceTo.Size = new Size(279, 21);
    replaceTo.TabIndex = 5;
    replaceTo.TextChanged += ReplaceTo_TextChanged;
    replaceToLabel.AutoSize = true;
    replaceToLabel.Location = new Point(13, 82);
    replaceToLabel.Name = "replaceToLabel";
    replaceToLabel.Size = new Size(60, 13);
    replaceToLabel.TabIndex = 4;
    replaceToLabel.Text = "Replace to";
    searchFor.FormattingEnabled = true;
    searchFor.Location = new Point(16, 43);
    searchFor.Name = "searchFor";
    searchFor.Size = new Size(279, 21);
    searchFor.TabIndex = 3;
    searchFor.TextChanged += SearchFor_TextChanged;
    searchForLabel.AutoSize = true;
    searchForLabel.Location = new Point(13, 27);
    searchForLabel.Name = "searchForLabel";
    searchForLabel.Size = new Size(42, 13);
    searchForLabel.TabIndex = 2;
    searchForLabel.Text = "Search";
    baseValueEditBox.Controls.Add(digits);
    baseValueEditBox.Controls.Add(digitsLabel);
    baseValueEditBox.Controls.Add(additionValue);
    baseValueEditBox.Controls.Add(additionValueLabel);
    baseValueEditBox.Controls.Add(startValue);
    baseValueEditBox.Controls.Add(startLabel);
    baseValueEditBox.Location = new Point(324, 3);
    baseValueEditBox.Name = "baseValueEditBox";
    baseValueEditBox.Size = new Size(141, 215);
    baseValueEditBox.TabIndex = 1;
    baseValueEditBox.TabStop = false;
    baseValueEditBox.Text = "Numeration";
    digits.DropDownStyle = ComboBoxStyle.DropDownList;
    digits.FormattingEnabled = true;
    digits.Items.AddRange(new object[] { "0 to 9", "00 to 99", "000 to 999", "0000 to 9999", "00000 to 99999", "000000 to 999999", "0000000 to 9999999", "00000000 to 99999999", "000000000 to 999999999", "0000000000 to 9999999999" });
    digits.Location = new Point(8, 150);
    digits.Name = "digits";
    digits.Size = new Size(121, 21);
    digits.TabIndex = 5;
    digits.SelectedIndexChanged += Digits_SelectedIndexChanged;
    digitsLabel.AutoSize = true;
    digitsLabel.Location = new Point(6, 134);
    digitsLabel.Name = "digitsLabel";
    digitsLabel.Size = new Size(28, 13);
    digitsLabel.TabIndex = 4;
    digitsLabel.Text = "Digit";
    additionValue.Location = new Point(9, 99);
    additionValue.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
    additionValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
    additionValue.Name = "additionValue";
    additionValue.Size = new Size(120, 20);
    additionValue.TabIndex = 3;
    additionValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
    additionValueLabel.AutoSize = true;
    additionValueLabel.Location = new Point(6, 82);
    additionValueLabel.Name = "additionValueLabel";
    additionValueLabel.Size = new Size(32, 13);
    additionValueLabel.TabIndex = 2;
    additionValueLabel.Text = "Step";
    startValue.Location = new Point(9, 44);
    startValue.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
    startValue.Name = "start";
    startValue.Size = new Size(120, 20);
    startValue.TabIndex = 1;
    startValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
    startLabel.AutoSize = true;
    startLabel.Location = new Point(6, 27);
    startLabel.Name = "startLabel";
    startLabel.Size = new Size(55, 13);
    startLabel.TabIndex = 0;
    startLabel.Text = "Start from";
    renamingMatrix.Controls.Add(editExt);
    renamingMatrix.Controls.Add(editName);
    renamingMatrix.Controls.Add(differentForExtButton);
    renamingMatrix.Controls.Add(rangeExtButton);
    renamingMatrix.Controls.Add(extButton);
    renamingMatrix.Controls.Add(fileExtLabel);
    renamingMatrix.Controls.Add(differentNameButton);
    renamingMatrix.Controls.Add(counterButton);
    renamingMatrix.Controls.Add(timeButton);
    renamingMatrix.Controls.Add(dateButton);
    renamingMatrix.Controls.Add(rangeNameButton);
    renamingMatrix.Controls.Add(fileNameButton);
    renamingMatrix.Controls.Add(fileNameLabel);
    renamingMatrix.Location = new Point(12, 3);
    renamingMatrix.Name = "renamingMatrix";
    renamingMatrix.Size = new Size(306, 215);
    renamingMatrix.TabIndex = 0;
    renamingMatrix.TabStop = false;
    renamingMatrix.Text = "Renaming matrix";
    editExt.Location = new Point(9, 150);
    editExt.Name = "editExt";
    editExt.Size = new Size(279, 20);
    editExt.TabIndex = 14;
    editExt.TextChanged += EditExt_TextChanged;
    editName.Location = new Point(9, 44);
    editName.Name = "editName";
    editName.Size = new Size(279, 20);
    editName.TabIndex = 13;
    editName.TextChanged += EditName_TextChanged;
    differentForExtButton.Location = new Point(199, 177);
    differentForExtButton.Name = "differentForExtButton";
    differentForExtButton.Size = new Size(89, 23);
    differentForExtButton.TabIndex = 12;
    differentForExtButton.Text = "Different";
    differentForExtButton.UseVisualStyleBackColor = true;
    differentForExtButton.Click += DifferentExtButton_Click;
    rangeExtButton.Location = new Point(104, 177);
    rangeExtButton.Name = "rangeExtButton";
    rangeExtButton.Size = new Size(89, 23);
    rangeExtButton.TabIndex = 11;
    rangeExtButton.Text = "Ext range";
    rangeExtButton.UseVisualStyleBackColor = true;
    rangeExtButton.Click += RangeExtButton_Click;
    extButton.Location = new Point(9, 177);
    extButton.Name = "extButton";
    extButton.Size = new Size(89, 23);
    extButton.TabIndex = 10;
    extButton.Text = "Ext";
    extButton.UseVisualStyleBackColor = true;
    extButton.Click += ExtButton_Click;
    fileExtLabel.AutoSize = true;
    fileExtLabel.Location = new Point(6, 134);
    fileExtLabel.Name = "fileExtLabel";
    fileExtLabel.Size = new Size(73, 13);
    fileExtLabel.TabIndex = 8;
    fileExtLabel.Text = "File extention";
    differentNameButton.Location = new Point(199, 99);
    differentNameButton.Name = "differentNameButton";
    differentNameButton.Size = new Size(89, 23);
    differentNameButton.TabIndex = 7;
    differentNameButton.Text = "Different";
    differentNameButton.UseVisualStyleBackColor = true;
    differentNameButton.Click += DifferentNameButton_Click;
    counterButton.Location = new Point(199, 70);
    counterButton.Name = "counterButton";
    counterButton.Size = new Size(89, 23);
    counterButton.TabIndex = 6;
    counterButton.Text = "Counter";
    counterButton.UseVisualStyleBackColor = true;
    counterButton.Click += CounterButton_Click;
    timeButton.Location = new Point(104, 99);
    timeButton.Name = "timeLButton";
    timeButton.Size = new Size(89, 23);
    timeButton.TabIndex = 5;
    timeButton.Text = "Time";
    timeButton.UseVisualStyleBackColor = true;
    timeButton.Click += TimeButton_Click;
    dateButton.Location = new Point(104, 70);
    dateButton.Name = "dateButton";
    dateButton.Size = new Size(89, 23);
    dateButton.TabIndex = 4;
    dateButton.Text = "Date";
    dateButton.UseVisualStyleBackColor = true;
    dateButton.Click += DateButton_Click;
    rangeNameButton.Location = new Point(9, 99);
    rangeNameButton.Name = "rangeNameButton";
    rangeNameButton.Size = new Size(89, 23);
    rangeNameButton.TabIndex = 3;
    rangeNameButton.Text = "Name range";
    rangeNameButton.UseVisualStyleBackColor = true;
    rangeNameButton.Click += RangeNameButton_Click;
    fileNameButton.Location = new Point(9, 70);
    fileNameButton.Name = "fileNameButton";
    fileNameButton.Size = new Size(89, 23);
    fileNameButton.TabIndex = 2;
    fileNameButton.Text = "File name";
    fileNameButton.UseVisualStyleBackColor = true;
    fileNameButton.Click += FileNameButton_Click;
    fileNameLabel.AutoSize = true;
    fileNameLabel.Location = new Point(6, 27);
    fileNameLabel.Name = "fileNameLabel";
    fileNameLabel.Size = new Size(68, 13);
    fileNameLabel.TabIndex = 0;
    fileNameLabel.Text = "File Name";
    filesGrid.Columns.AddRange(new ColumnHeader[] { fileColumn, extColumn, newNameColumn, sizeColumn, dateColumn });
    filesGrid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
    filesGrid.FullRowSelect = true;
    filesGrid.Location = new Point(12, 229);
    filesGrid.Name = "filesGrid";
    filesGrid.Size = new Size(774, 344);
    filesGrid.TabIndex = 1;
    filesGrid.UseCompatibleStateImageBehavior = false;
    filesGrid.View = View.Details;
    fileColumn.Text = "File";
    fileColumn.Width = 150;
    extColumn.Text = "Ext";
    newNameColumn.Text = "New Name";
    newNameColumn.Width = 300;
    sizeColumn.Text = "Size";
    sizeColumn.TextAlign = HorizontalAlignment.Right;
    sizeColumn.Width = 120;
    dateColumn.Text = "Date";
    dateColumn.Width = 130;
    undoBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    undoBtn.Location = new Point(630, 579);
    undoBtn.Name = "undoBtn";
    undoBtn.Size = new Size(75, 23);
    undoBtn.TabIndex = 3;
    undoBtn.Text = "Undo";
    undoBtn.UseVisualStyleBackColor = true;
    undoBtn.Click += UndoButton_Click;
    closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    closeButton.DialogResult = DialogResult.Cancel;
    closeButton.Location = new Point(711, 579);
    closeButton.Name = "multiRenameOKButton";
    closeButton.Size = new Size(75, 23);
    closeButton.TabIndex = 4;
    closeButton.Text = "Close";
    closeButton.UseVisualStyleBackColor = true;
    closeButton.Click += CloseButton_Click;
    crtMenu.Items.AddRange(new ToolStripItem[] { crtmNameExclude, crtmNameInclude, crtmNameRange, separator1, crtmExtExclude, crtmExtRange, separator2, crtmDateExclude, crtmTimeExclude, crtmDateAndTimeExclude, separator3, crtmSizeExclude, crtmCounterExclude, separator4, crtmSummaryInfo, crtmVersionDLLEXE });
    crtMenu.Name = "crtMenu";
    crtMenu.Size = new Size(212, 292);
    crtmNameExclude.Name = "crtmNameExclude";
    crtmNameExclude.Size = new Size(211, 22);
    crtmNameExclude.Text = "File name";
    crtmNameExclude.Click += MenuName_Click;
    crtmNameInclude.Name = "crtmNameInclude";
    crtmNameInclude.Size = new Size(211, 22);
    crtmNameInclude.Text = "-FullName-";
    crtmNameInclude.Click += MenuFullName_Click;
    crtmNameRange.Name = "crtmNameRange";
    crtmNameRange.Size = new Size(211, 22);
    crtmNameRange.Text = "-Range-";
    crtmNameRange.Click += MenuNameRange_Click;
    separator1.Name = "toolStripMenuItem1";
    separator1.Size = new Size(208, 6);
    crtmExtExclude.Name = "crtmExtExclude";
    crtmExtExclude.Size = new Size(211, 22);
    crtmExtExclude.Text = "-Ext-";
    crtmExtExclude.Click += MenuExt_Click;
    crtmExtRange.Name = "crtmExtRange";
    crtmExtRange.Size = new Size(211, 22);
    crtmExtRange.Text = "-ExtRange-";
    crtmExtRange.Click += MenuExtRange_Click;
    separator2.Name = "toolStripMenuItem2";
    separator2.Size = new Size(208, 6);
    crtmDateExclude.Name = "crtmDateExclude";
    crtmDateExclude.Size = new Size(211, 22);
    crtmDateExclude.Text = "Date";
    crtmDateExclude.Click += MenuDate_Click;
    crtmTimeExclude.Name = "crtmTimeExclude";
    crtmTimeExclude.Size = new Size(211, 22);
    crtmTimeExclude.Text = "Time";
    crtmTimeExclude.Click += MenuTime_Click;
    crtmDateAndTimeExclude.Name = "crtmDateAndTimeExclude";
    crtmDateAndTimeExclude.Size = new Size(211, 22);
    crtmDateAndTimeExclude.Text = "-DateAndTime-";
    crtmDateAndTimeExclude.Click += MenuDateAndTime_Click;
    separator3.Name = "toolStripMenuItem3";
    separator3.Size = new Size(208, 6);
    crtmSizeExclude.Name = "crtmSizeExclude";
    crtmSizeExclude.Size = new Size(211, 22);
    crtmSizeExclude.Text = "-Size-";
    crtmSizeExclude.Click += MenuSize_Click;
    crtmCounterExclude.Name = "crtmCounterExclude";
    crtmCounterExclude.Size = new Size(211, 22);
    crtmCounterExclude.Text = "Counter";
    crtmCounterExclude.Click += MenuCounter_Click;
    separator4.Name = "toolStripMenuItem4";
    separator4.Size = new Size(208, 6);
    crtmSummaryInfo.DropDownItems.AddRange(new ToolStripItem[] { crtmSIcompany, crtmSIcategory, crtmSItitle, crtmSIsubject, crtmSIauthor, crtmSItemplate, crtmSIlastAuthor, crtmSIrevNumber, crtmSIappName, crtmSIcomment });
    crtmSummaryInfo.Name = "crtmSummaryInfo";
    crtmSummaryInfo.Size = new Size(211, 22);
    crtmSummaryInfo.Text = "Summary Info";
    crtmSummaryInfo.Click += MenuSummaryInfo_Click;
    crtmSIcompany.Name = "crtmSIcompany";
    crtmSIcompany.Size = new Size(229, 22);
    crtmSIcompany.Text = "-Company-";
    crtmSIcompany.Click += MenuSIcompany_Click;
    crtmSIcategory.Name = "crtmSIcategory";
    crtmSIcategory.Size = new Size(229, 22);
    crtmSIcategory.Text = "-Category-";
    crtmSIcategory.Click += MenuSIcategory_Click;
    crtmSItitle.Name = "crtmSItitle";
    crtmSItitle.Size = new Size(229, 22);
    crtmSItitle.Text = "-Title-";
    crtmSItitle.Click += MenuSItitle_Click;
    crtmSIsubject.Name = "crtmSIsubject";
    crtmSIsubject.Size = new Size(229, 22);
    crtmSIsubject.Text = "-Subject-";
    crtmSIsubject.Click += MenuSIsubject_Click;
    crtmSIauthor.Name = "crtmSIauthor";
    crtmSIauthor.Size = new Size(229, 22);
    crtmSIauthor.Text = "-Author-";
    crtmSIauthor.Click += MenuSIauthor_Click;
    crtmSItemplate.Name = "crtmSItemplate";
    crtmSItemplate.Size = new Size(229, 22);
    crtmSItemplate.Text = "-Template-";
    crtmSItemplate.Visible = false;
    crtmSItemplate.Click += MenuSItemplate_Click;
    crtmSIlastAuthor.Name = "crtmSIlastAuthor";
    crtmSIlastAuthor.Size = new Size(229, 22);
    crtmSIlastAuthor.Text = "-LastAuthor-";
    crtmSIlastAuthor.Visible = false;
    crtmSIlastAuthor.Click += MenuSIlastAuthor_Click;
    crtmSIrevNumber.Name = "crtmSIrevNumber";
    crtmSIrevNumber.Size = new Size(229, 22);
    crtmSIrevNumber.Text = "-RevNumber-";
    crtmSIrevNumber.Visible = false;
    crtmSIrevNumber.Click += MenuSIrevNumber_Click;
    crtmSIappName.Name = "crtmSIappName";
    crtmSIappName.Size = new Size(229, 22);
    crtmSIappName.Text = "-AppName-";
    crtmSIappName.Click += MenuSIappName_Click;
    crtmSIcomment.Name = "crtmSIcomment";
    crtmSIcomment.Size = new Size(229, 22);
    crtmSIcomment.Text = "-Comment-";
    crtmSIcomment.Click += MenuSIcomment_Click;
    crtmVersionDLLEXE.DropDownItems.AddRange(new ToolStripItem[] { crtmVIcompanyName, crtmVIcomments, crtmVIfileDescription, crtmVIfileVersion, crtmVIinternalName, crtmVIlanguage, crtmVIlegalCopyright, crtmVIlegalTrademarks, crtmVIproductName, crtmVIproductMajorPart, crtmVIproductMinorPart, crtmVIproductBuildPart });
    crtmVersionDLLEXE.Name = "crtmVersionDLLEXE";
    crtmVersionDLLEXE.Size = new Size(211, 22);
    crtmVersionDLLEXE.Text = "Version dll/exe";
    crtmVIcompanyName.Name = "crtmVIcompanyName";
    crtmVIcompanyName.Size = new Size(301, 22);
    crtmVIcompanyName.Text = "-CompanyName-";
    crtmVIcompanyName.Click += MenuVIcompanyName_Click;
    crtmVIcomments.Name = "crtmVIcomments";
    crtmVIcomments.Size = new Size(301, 22);
    crtmVIcomments.Text = "-Comments-";
    crtmVIcomments.Click += MenuVIcomments_Click;
    crtmVIfileDescription.Name = "crtmVIfileDescription";
    crtmVIfileDescription.Size = new Size(301, 22);
    crtmVIfileDescription.Text = "-FileDescription-";
    crtmVIfileDescription.Click += MenuVIfileDescription_Click;
    crtmVIfileVersion.Name = "crtmVIfileVersion";
    crtmVIfileVersion.Size = new Size(301, 22);
    crtmVIfileVersion.Text = "-FileVersion-";
    crtmVIfileVersion.Click += MenuVIfileVersion_Click;
    crtmVIinternalName.Name = "crtmVIinternalName";
    crtmVIinternalName.Size = new Size(301, 22);
    crtmVIinternalName.Text = "-InternalName-";
    crtmVIinternalName.Click += MenuVIinternalName_Click;
    crtmVIlanguage.Name = "crtmVIlanguage";
    crtmVIlanguage.Size = new Size(301, 22);
    crtmVIlanguage.Text = "-Language-";
    crtmVIlanguage.Click += MenuVIlanguage_Click;
    crtmVIlegalCopyright.Name = "crtmVIlegalCopyright";
    crtmVIlegalCopyright.Size = new Size(301, 22);
    crtmVIlegalCopyright.Text = "-LegalCopyright-";
    crtmVIlegalCopyright.Click += MenuVIlegalCopyright_Click;
    crtmVIlegalTrademarks.Name = "crtmVIlegalTrademarks";
    crtmVIlegalTrademarks.Size = new Size(301, 22);
    crtmVIlegalTrademarks.Text = "-LegalTrademarks-";
    crtmVIlegalTrademarks.Click += MenuVIlegalTrademarks_Click;
    crtmVIproductName.Name = "crtmVIproductName";
    crtmVIproductName.Size = new Size(301, 22);
    crtmVIproductName.Text = "-ProductName-";
    crtmVIproductName.Click += MenuVIproductName_Click;
    crtmVIproductMajorPart.Name = "crtmVIproductMajorPart";
    crtmVIproductMajorPart.Size = new Size(301, 22);
    crtmVIproductMajorPart.Text = "-ProductMajorPart-";
    crtmVIproductMajorPart.Click += MenuVIproductMajorPart_Click;
    crtmVIproductMinorPart.Name = "crtmVIproductMinorPart";
    crtmVIproductMinorPart.Size = new Size(301, 22);
    crtmVIproductMinorPart.Text = "-ProductMinorPart-";
    crtmVIproductMinorPart.Click += MenuVIproductMinorPart_Click;
    crtmVIproductBuildPart.Name = "crtmVIproductBuildPart";
    crtmVIproductBuildPart.Size = new Size(301, 22);
    crtmVIproductBuildPart.Text = "-ProductBuildPart-";
    crtmVIproductBuildPart.Click += MenuVIproductBuildPart_Click;
    renameBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    renameBtn.Location = new Point(549, 579);
    renameBtn.Name = "renameBtn";
    renameBtn.Size = new Size(75, 23);
    renameBtn.TabIndex = 5;
    renameBtn.Text = "Start";
    renameBtn.UseVisualStyleBackColor = true;
    renameBtn.Click += RenameButton_Click;
    AutoScaleDimensions = new SizeF(6F, 13F);
    AutoScaleMode = AutoScaleMode.Font;
    CancelButton = closeButton;
    ClientSize = new Size(798, 614);
    Controls.Add(renameBtn);
    Controls.Add(undoBtn);
    Controls.Add(closeButton);
    Controls.Add(filesGrid);
    Controls.Add(mainPanel);
    FormBorderStyle = FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "MultiRenameTool";
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    Text = "Multi Rename";
    Load += RenameForm_Load;
    mainPanel.ResumeLayout(false);
    searchAndReplaceBox.ResumeLayout(false);
    searchAndReplaceBox.PerformLayout();
    baseValueEditBox.ResumeLayout(false);
    baseValueEditBox.PerformLayout();
    ((ISupportInitialize) additionValue).EndInit();
    ((ISupportInitialize) startValue).EndInit();
    renamingMatrix.ResumeLayout(false);
    renamingMatrix.PerformLayout();
    crtMenu.ResumeLayout(false);
    ResumeLayout(false);
    }

  /// <summary>
  /// No duplicate or existence check here; LoadFiles filters missing entries later.
  /// </summary>
  public void AddFile(string fileName)
    {
    files.Add(fileName);
    }

  /// <summary>
  /// Counts every name added, including ones LoadFiles would skip because they no longer exist.
  /// </summary>
  public int GetFileCount()
    {
    return files.Count;
    }

  /// <summary>
  /// Rebuilds the grid from files and resets the editors so the first preview reproduces the
  /// original names. Setting SelectedIndex and the pattern texts each fire handlers that call
  /// UpdatePreview, which at that point still works on the old rows; the caller runs UpdatePreview
  /// again once the grid is filled.
  /// </summary>
  private void LoadFiles()
    {
    if (digits.Items.Count > 0)
      {
      digits.SelectedIndex = 0;
      }
    if (ignoreCase.Items.Count > 0)
      {
      ignoreCase.SelectedIndex = 0;
      }
    longestName = string.Empty;
    longestExt = string.Empty;
    editName.Text = string.Empty;
    editExt.Text = string.Empty;
    // editName is empty here, so its caret is at 0 and the box ends up holding exactly "-Name-".
    InsertIntoName("-Name-");
    InsertIntoExt("-Ext-");
    filesGrid.Items.Clear();
    foreach (string fileName in files)
      {
      string fullPath = FileUtils.AddTrailingSlash(BaseDirectory) + fileName;
      bool isDirectory = Directory.Exists(fullPath);
      bool isFile = File.Exists(fullPath);
      if (isFile || isDirectory)
        {
        // Path.GetExtension keeps the leading dot, so it is stripped: "report.tar.gz" gives name
        // "report.tar" and ext "gz", and a name without a dot gives an empty ext.
        string name = Path.GetFileNameWithoutExtension(fileName);
        string ext = Path.GetExtension(fileName);
        if (ext.IndexOf('.') == 0)
          {
          ext = ext.Remove(0, 1);
          }
        if (longestName.Length < name.Length)
          {
          longestName = name;
          }
        if (longestExt.Length < ext.Length)
          {
          longestExt = ext;
          }
        // Columns are name, ext, new name, size and date; the new-name cell starts as the
        // unchanged file name until UpdatePreview overwrites it.
        ListViewItem item = new ListViewItem(name);
        item.SubItems.Add(ext);
        item.SubItems.Add(fileName);
        if (isFile)
          {
          FileInfo info = new FileInfo(fullPath);
          // Files of 1024 bytes or more are formatted with a divisor of 1024 and one suffix,
          // smaller ones with a divisor of 1 and another.
          if (info.Length >= 1024)
            {
            item.SubItems.Add(FileUtils.FormatSize(info.Length, 1024, " Kg"));
            }
          else
            {
            item.SubItems.Add(FileUtils.FormatSize(info.Length, 1, " f"));
            }
          item.SubItems.Add(FileUtils.GetFileTime(fullPath, false).ToString(AppSettings.DateFormat));
          }
        else
          {
          // Directories show a fixed label instead of a size; GetFileTime is passed true for
          // directories and false for files.
          item.SubItems.Add("<" + McMsg.LBL_DIR + ">");
          item.SubItems.Add(FileUtils.GetFileTime(fullPath, true).ToString(AppSettings.DateFormat));
          }
        filesGrid.Items.Add(item);
        }
      }
    }

  /// <summary>
  /// Moves each recorded entry from newPath back to originalPath. A failure is reported and the
  /// loop goes on with the next entry. The grid is then rebuilt from files, which still holds the
  /// original names, because RenameButton_Click leaves the grid empty.
  /// </summary>
  private void UndoButton_Click(object sender, EventArgs e)
    {
    foreach (RenameItem item in renamedItems)
      {
      try
        {
        // An entry counts as a directory only if it exists as one and carries the directory
        // attribute; anything else goes through FileInfo.
        if (Directory.Exists(item.newPath) && (File.GetAttributes(item.newPath) & FileAttributes.Directory) > 0)
          {
          DirectoryInfo dirInfo = new DirectoryInfo(item.newPath);
          // Entries whose path did not change are skipped, so no move is attempted onto the same
          // path.
          if (item.newPath != item.originalPath)
            {
            dirInfo.MoveTo(item.originalPath);
            }
          }
        else
          {
          FileInfo fileInfo = new FileInfo(item.newPath);
          if (item.newPath != item.originalPath)
            {
            fileInfo.MoveTo(item.originalPath);
            }
          }
        }
      catch (Exception ex)
        {
        ExMsgBox.Show(ex);
        }
      }
    LoadFiles();
    UpdatePreview();
    }

  /// <summary>
  /// Closing comes from closeButton's DialogResult of Cancel, which ends a modal showing, and from
  /// it being the form's CancelButton, so the handler does nothing.
  /// </summary>
  private void CloseButton_Click(object sender, EventArgs e)
    {
    }

  /// <summary>
  /// ApplyLanguage must run before LoadFiles: it clears and refills ignoreCase, which would drop
  /// the index-0 selection that LoadFiles sets.
  /// </summary>
  private void RenameForm_Load(object sender, EventArgs e)
    {
    ApplyLanguage();
    LoadFiles();
    UpdatePreview();
    }

  /// <summary>
  /// Swaps every caption for its McMsg text; most token buttons and menu items get a leading "-".
  /// </summary>
  private void ApplyLanguage()
    {
    Text = McMsg.LBL_MULTIRENAMETOOL;
    renamingMatrix.Text = McMsg.LBL_RENAMEMATRIX;
    fileNameLabel.Text = McMsg.LBL_FILENEME + ":";
    fileExtLabel.Text = McMsg.LBL_FILEEXT + ":";
    fileNameButton.Text = "-" + McMsg.LBL_NAME;
    dateButton.Text = "-" + McMsg.LBL_DATE;
    counterButton.Text = "-" + McMsg.LBL_COUNTER;
    rangeNameButton.Text = "-" + McMsg.LBL_RANGE;
    timeButton.Text = "-" + McMsg.LBL_TIMEL;
    differentNameButton.Text = McMsg.LBL_DIFFERENT;
    extButton.Text = "-" + McMsg.LBL_EXT;
    rangeExtButton.Text = "-" + McMsg.LBL_RANGE;
    differentForExtButton.Text = McMsg.LBL_DIFFERENT;
    baseValueEditBox.Text = McMsg.LBL_COUNTER;
    startLabel.Text = McMsg.LBL_STARTFROM + ":";
    additionValueLabel.Text = McMsg.LBL_STEP + ":";
    digitsLabel.Text = McMsg.LBL_DIGITS + ":";
    searchAndReplaceBox.Text = McMsg.LBL_SEARCHANDREPLACE;
    searchForLabel.Text = McMsg.LBL_FIND + ":";
    replaceToLabel.Text = McMsg.LBL_REPLACETO + ":";
    ignoreCaseLabel.Text = McMsg.LBL_CASEINTENSIVE + ":";
    crtmNameExclude.Text = "-" + McMsg.LBL_NAME;
    crtmNameInclude.Text = "-" + McMsg.LBL_NAMEFULL;
    crtmNameRange.Text = "-" + McMsg.LBL_RANGE;
    crtmExtExclude.Text = "-" + McMsg.LBL_EXT;
    crtmExtRange.Text = "-" + McMsg.LBL_RANGE;
    crtmDateExclude.Text = "-" + McMsg.LBL_DATE;
    crtmTimeExclude.Text = "-" + McMsg.LBL_TIMEL;
    crtmDateAndTimeExclude.Text = "-" + McMsg.LBL_DATEANDTIME;
    crtmSizeExclude.Text = "-" + McMsg.LBL_SIZE;
    crtmCounterExclude.Text = "-" + McMsg.LBL_COUNTER;
    crtmSummaryInfo.Text = McMsg.LBL_SUMMARYINFO;
    crtmSIcompany.Text = "-" + McMsg.LBL_COMPANY;
    crtmSIcategory.Text = "-" + McMsg.LBL_CATEGORY;
    crtmSItitle.Text = "-" + McMsg.LBL_TITLE;
    crtmSIsubject.Text = "-" + McMsg.LBL_SISUBJECT;
    crtmSIauthor.Text = "-" + McMsg.LBL_AUTHOR;
    crtmSItemplate.Text = "-" + McMsg.LBL_TEMPLATE;
    crtmSIlastAuthor.Text = "-" + McMsg.LBL_LASTAUTHOR;
    crtmSIrevNumber.Text = "-" + McMsg.LBL_REVNUMBER;
    crtmSIappName.Text = "-" + McMsg.LBL_APPNAME;
    crtmSIcomment.Text = "-" + McMsg.LBL_COMMENT;
    crtmVersionDLLEXE.Text = McMsg.LBL_VERSIONDLLEXE;
    crtmVIcompanyName.Text = "-" + McMsg.LBL_COMPANYNAME;
    crtmVIcomments.Text = "-" + McMsg.LBL_COMMENTS;
    crtmVIfileDescription.Text = "-" + McMsg.LBL_FILEDESCRIPTION;
    crtmVIfileVersion.Text = "-" + McMsg.LBL_FILEVERSION;
    crtmVIinternalName.Text = "-" + McMsg.LBL_INTERNALNAME;
    crtmVIlanguage.Text = "-" + McMsg.LBL_LANGUAGEW;
    crtmVIlegalCopyright.Text = "-" + McMsg.LBL_LEGALCOPYRIGHT;
    crtmVIlegalTrademarks.Text = "-" + McMsg.LBL_LEGALTRADEMARKS;
    crtmVIproductName.Text = "-" + McMsg.LBL_PRODUCTNAME;
    crtmVIproductMajorPart.Text = "-" + McMsg.LBL_PRODUCTMAJOR;
    crtmVIproductMinorPart.Text = "-" + McMsg.LBL_PRODUCTMINOR;
    crtmVIproductBuildPart.Text = "-" + McMsg.LBL_PRODUCTBUILD;
    // Refilled in the order of cases 0 to 8 in UpdatePreview; reordering these lines changes which
    // case rule each entry applies.
    ignoreCase.Items.Clear();
    ignoreCase.Items.Add(McMsg.LBL_CASE_NOCH);
    ignoreCase.Items.Add(McMsg.LBL_CASE_ALLSM);
    ignoreCase.Items.Add(McMsg.LBL_CASE_ALLBG);
    ignoreCase.Items.Add(McMsg.LBL_CASE_NMSM);
    ignoreCase.Items.Add(McMsg.LBL_CASE_NMBG);
    ignoreCase.Items.Add(McMsg.LBL_CASE_EXSM);
    ignoreCase.Items.Add(McMsg.LBL_CASE_EXBG);
    ignoreCase.Items.Add(McMsg.LBL_CASE_FRBG);
    ignoreCase.Items.Add(McMsg.LBL_CASE_FWBG);
    // Column headers are renamed only when all five columns exist, so the fixed indexes 0 to 4 are
    // valid.
    if (filesGrid.Columns.Count >= 5)
      {
      filesGrid.Columns[0].Text = McMsg.LBL_NAME;
      filesGrid.Columns[1].Text = McMsg.LBL_EXT;
      filesGrid.Columns[2].Text = McMsg.LBL_NEWNAME;
      filesGrid.Columns[3].Text = McMsg.LBL_SIZE;
      filesGrid.Columns[4].Text = McMsg.LBL_DATE;
      }
    closeButton.Text = McMsg.BTN_CLOSE;
    undoBtn.Text = McMsg.BTN_UNDO;
    renameBtn.Text = McMsg.BTN_START;
    }

  /// <summary>
  /// The button's Left is relative to renamingMatrix, so the group box's Left is added to get a
  /// form point that PointToScreen turns into screen coordinates for the menu.
  /// </summary>
  private void DifferentNameButton_Click(object sender, EventArgs e)
    {
    editingName = true;
    Point menuPoint = PointToScreen(new Point(differentNameButton.Left + renamingMatrix.Left, differentNameButton.Bottom));
    crtMenu.Show(menuPoint);
    }

  /// <summary>
  /// Same as the name variant, but clears editingName so menu tokens go into the extension pattern.
  /// </summary>
  private void DifferentExtButton_Click(object sender, EventArgs e)
    {
    editingName = false;
    Point menuPoint = PointToScreen(new Point(differentForExtButton.Left + renamingMatrix.Left, differentForExtButton.Bottom));
    crtMenu.Show(menuPoint);
    }

  /// <summary>
  /// Turns one pattern into text for one file. Shell summary tokens and version tokens are read
  /// only when their prefix appears, and a failure reading them is swallowed, leaving those tokens
  /// as typed. Simple tokens are then replaced, and last the [Rfrom-to] tokens take characters of
  /// name and the [Cfrom-to] tokens take characters of ext. UpdatePreview calls this once for the
  /// name pattern and once for the extension pattern with the same arguments.
  /// </summary>
  private string BuildName(string pattern, string name, string ext, long size, DateTime date, string counter, string fullPath)
    {
    string result = pattern;
    if (result.IndexOf("[-S") >= 0)
      {
      try
        {
        // fullPath is passed without a trailing slash, so a directory path reaches
        // ShellPropertyReader in plain form.
        ShellPropertyReader summary = new ShellPropertyReader(FileUtils.TrimTrailingSlash(fullPath));
        result = result.Replace("[-SComments-]", summary.Comments);
        result = result.Replace("[-STitle-]", summary.Title);
        result = result.Replace("[-SCategory-]", summary.Category);
        result = result.Replace("[-SSubject-]", summary.Subject);
        result = result.Replace("[-SCompany-]", summary.Company);
        result = result.Replace("[-SKeywords-]", summary.Keywords);
        result = result.Replace("[-SAuthor-]", summary.Author);
        result = result.Replace("[-SCopyright-]", summary.Copyright);
        }
      catch
        {
        }
      }
    if (result.IndexOf("[-V") >= 0)
      {
      try
        {
        // For a file with no version resource the string properties can be null, and
        // String.Replace with a null replacement removes the token.
        FileVersionInfo version = FileVersionInfo.GetVersionInfo(FileUtils.TrimTrailingSlash(fullPath));
        result = result.Replace("[-VcompanyName-]", version.CompanyName);
        result = result.Replace("[-Vcomments-]", version.Comments);
        result = result.Replace("[-VfileDescription-]", version.FileDescription);
        result = result.Replace("[-VfileVersion-]", version.FileVersion);
        result = result.Replace("[-VinternalName-]", version.InternalName);
        result = result.Replace("[-Vlanguage-]", version.Language);
        result = result.Replace("[-VlegalCopyright-]", version.LegalCopyright);
        result = result.Replace("[-VlegalTrademarks-]", version.LegalTrademarks);
        result = result.Replace("[-VproductName-]", version.ProductName);
        result = result.Replace("[-VproductMajorPart-]", Convert.ToString(version.ProductMajorPart));
        result = result.Replace("[-VproductMinorPart-]", Convert.ToString(version.ProductMinorPart));
        result = result.Replace("[-VproductBuildPart-]", Convert.ToString(version.ProductBuildPart));
        }
      catch
        {
        }
      }
    result = result.Replace("-Name-", name);
    // The dot is added only for a non-empty ext, so "readme" with no extension yields "readme"
    // rather than "readme.".
    result = result.Replace("-FullName-", name + (ext.Length > 0 ? "." : string.Empty) + ext);
    result = result.Replace("-Ext-", ext);
    result = result.Replace("-Size-", size.ToString());
    result = result.Replace("-Counter-", counter);
    // [-Date-] becomes year, month and day as 4+2+2 digits; [-Time-] adds hour and minute for 12
    // digits; [-TimeL-] is hour and minute only, so 9:05 gives "0905".
    result = result.Replace("[-Date-]", date.Year.ToString("0000") + date.Month.ToString("00") + date.Day.ToString("00"));
    result = result.Replace("[-Time-]", date.Year.ToString("0000") + date.Month.ToString("00") + date.Day.ToString("00") + date.Hour.ToString("00") + date.Minute.ToString("00"));
    result = result.Replace("[-TimeL-]", date.Hour.ToString("00") + date.Minute.ToString("00"));
    // Each pass expands the first "[R" token. Up to three digits are read for from, and after "-"
    // up to three for to; extra digits are ignored. For name "report", "[R2-4]" gives from 2 and
    // to 4, and Substring(1, 3) yields "epo".
    int tokenStart = 0;
    do
      {
      tokenStart = result.IndexOf("[R");
      if (tokenStart < 0)
        {
        break;
        }
      int pos = tokenStart + 2;
      // A token not followed by a digit 1 to 9 ends the whole loop, since IndexOf would find the
      // same token again; it and any later "[R" tokens stay as text.
      if (result.Length <= pos || result[pos] < '1' || result[pos] > '9')
        {
        break;
        }
      bool readingFrom = true;
      int from = 0;
      int to = 0;
      int fromDigits = 1;
      int toDigits = 1;
      for (; pos < result.Length; pos++)
        {
        char ch = result[pos];
        if (ch >= '0' && ch <= '9')
          {
          if (readingFrom)
            {
            if (fromDigits < 1000)
              {
              from = from * 10 + (Convert.ToInt32(ch) - Convert.ToInt32('0'));
              fromDigits *= 10;
              }
            }
          else
            {
            if (toDigits < 1000)
              {
              to = to * 10 + (Convert.ToInt32(ch) - Convert.ToInt32('0'));
              toDigits *= 10;
              }
            }
          }
        else if (ch == '-')
          {
          readingFrom = false;
          }
        else if (ch == ']')
          {
          break;
          }
        else
          {
          break;
          }
        }
      string part = string.Empty;
      // to is clamped to the name length, so "[R3-99]" on "abc" gives "c". A missing or zero to,
      // or a from beyond the clamped to, gives an empty part: "[R5-9]" on "abc" ends with from 5
      // and to 3.
      if (to > name.Length)
        {
        to = name.Length;
        }
      if (from > 0 && to > 0 && from <= to)
        {
        part = name.Substring(from - 1, to - from + 1);
        }
      else
        {
        part = string.Empty;
        }
      // If the scan ran off the end with no "]", pos is pulled back to the last character so the
      // removal stays in range. Removal is inclusive of pos, which is normally the "]".
      if (pos > result.Length - 1)
        {
        pos = result.Length - 1;
        }
      result = result.Remove(tokenStart, pos - tokenStart + 1);
      result = result.Insert(tokenStart, part);
      }
    while (tokenStart >= 0);
    // Same scan as the "[R" loop, for "[C" tokens, but the characters come from ext and to is
    // clamped to ext's length.
    do
      {
      tokenStart = result.IndexOf("[C");
      if (tokenStart < 0)
        {
        break;
        }
      int pos = tokenStart + 2;
      if (result.Length <= pos || result[pos] < '1' || result[pos] > '9')
        {
        break;
        }
      bool readingFrom = true;
      int from = 0;
      int to = 0;
      int fromDigits = 1;
      int toDigits = 1;
      for (; pos < result.Length; pos++)
        {
        char ch = result[pos];
        if (ch >= '0' && ch <= '9')
          {
          if (readingFrom)
            {
            if (fromDigits < 1000)
              {
              from = from * 10 + (Convert.ToInt32(ch) - Convert.ToInt32('0'));
              fromDigits *= 10;
              }
            }
          else
            {
            if (toDigits < 1000)
              {
              to = to * 10 + (Convert.ToInt32(ch) - Convert.ToInt32('0'));
              toDigits *= 10;
              }
            }
          }
        else if (ch == '-')
          {
          readingFrom = false;
          }
        else if (ch == ']')
          {
          break;
          }
        else
          {
          break;
          }
        }
      string part = string.Empty;
      if (to > ext.Length)
        {
        to = ext.Length;
        }
      if (from > 0 && to > 0 && from <= to)
        {
        part = ext.Substring(from - 1, to - from + 1);
        }
      else
        {
        part = string.Empty;
        }
      if (pos > result.Length - 1)
        {
        pos = result.Length - 1;
        }
      result = result.Remove(tokenStart, pos - tokenStart + 1);
      result = result.Insert(tokenStart, part);
      }
    while (tokenStart >= 0);
    return result;
    }

  /// <summary>
  /// Recomputes the new-name column for every row from the current pattern boxes, counter settings,
  /// case option and search/replace text.
  /// </summary>
  private void UpdatePreview()
    {
    decimal start = startValue.Value;
    decimal step = additionValue.Value;
    int counter = 0;
    string format = "0";
    // Index i selects i + 1 zeros, so index 2 with start 1 and step 2 numbers the rows "001",
    // "003", "005". With no selection (-1) the format stays "0".
    switch (digits.SelectedIndex)
      {
      case 0:
        format = "0";
        break;
      case 1:
        format = "00";
        break;
      case 2:
        format = "000";
        break;
      case 3:
        format = "0000";
        break;
      case 4:
        format = "00000";
        break;
      case 5:
        format = "000000";
        break;
      case 6:
        format = "0000000";
        break;
      case 7:
        format = "00000000";
        break;
      case 8:
        format = "000000000";
        break;
      case 9:
        format = "0000000000";
        break;
      }
    counter = (int) start;
    foreach (ListViewItem item in filesGrid.Items)
      {
      string newName = string.Empty;
      string newExt = string.Empty;
      string name = item.Text;
      string ext = string.Empty;
      // The path is rebuilt from the name and ext cells, giving "name.ext" when ext is present,
      // which matches the path LoadFiles checked.
      string fullPath = FileUtils.AddTrailingSlash(BaseDirectory) + name;
      if (item.SubItems.Count > 0 && item.SubItems[1].Text.Length > 0)
        {
        ext = item.SubItems[1].Text;
        fullPath += "." + ext;
        }
      bool isDirectory = Directory.Exists(fullPath);
      bool isFile = File.Exists(fullPath);
      // Rows whose entry vanished since loading keep their old new-name cell and do not advance
      // the counter.
      if (isFile || isDirectory)
        {
        long size = 0;
        DateTime date = DateTime.Now;
        if (isFile)
          {
          FileInfo info = new FileInfo(fullPath);
          size = info.Length;
          date = FileUtils.GetFileTime(fullPath, false);
          }
        else if (isDirectory)
          {
          date = FileUtils.GetFileTime(fullPath, true);
          }
        // Both patterns get the same counter string, so -Counter- in the name and in the extension
        // agree within a row.
        newName = BuildName(editName.Text, name, ext, size, date, counter.ToString(format), fullPath);
        newExt = BuildName(editExt.Text, name, ext, size, date, counter.ToString(format), fullPath);
        // Index 0 or -1 leaves both parts unchanged. Indexes 3 and 4 change only the name, 5 and 6
        // only the extension. Index 7 uppercases the first character, and 8 also uppercases each
        // character after a space, so "my file" becomes "My File". Both skip names of one
        // character or fewer.
        switch (ignoreCase.SelectedIndex)
          {
          case 1:
            newName = newName.ToLower();
            newExt = newExt.ToLower();
            break;
          case 2:
            newName = newName.ToUpper();
            newExt = newExt.ToUpper();
            break;
          case 3:
            newName = newName.ToLower();
            break;
          case 4:
            newName = newName.ToUpper();
            break;
          case 5:
            newExt = newExt.ToLower();
            break;
          case 6:
            newExt = newExt.ToUpper();
            break;
          case 7:
            if (newName.Length > 1)
              {
              string first = newName.Substring(0, 1).ToUpper();
              newName = first + newName.Remove(0, 1);
              }
            break;
          case 8:
            if (newName.Length > 1)
              {
              string letter = newName.Substring(0, 1).ToUpper();
              newName = letter + newName.Remove(0, 1);
              // length is read once; the Remove and Insert pair keeps the length unchanged, so the
              // bound stays valid.
              for (int index = 0, length = newName.Length; index < length; index++)
                {
                if (newName[index] == ' ' && index + 1 < length)
                  {
                  letter = newName.Substring(index + 1, 1).ToUpper();
                  newName = newName.Remove(index + 1, 1);
                  newName = newName.Insert(index + 1, letter);
                  }
                }
              }
            break;
          }
        string newFileName = newName;
        // An empty extension result adds no dot, so the new name has no extension.
        if (newExt.Length > 0)
          {
          newFileName += "." + newExt;
          }
        // Search and replace acts on the whole new name, extension included. If the replacement
        // does not contain the search text, replacing repeats until none is left, catching matches
        // formed by a previous pass: "aa" to "a" turns "aaaa" into "aa" and then "a". Otherwise,
        // repeating would never end, so one pass is made, and none when the two texts are equal.
        if (searchFor.Text.Length > 0 && newFileName.Length > 0)
          {
          if (!replaceTo.Text.Contains(searchFor.Text))
            {
            int found;
            do
              {
              found = newFileName.IndexOf(searchFor.Text);
              if (found >= 0)
                {
                newFileName = newFileName.Replace(searchFor.Text, replaceTo.Text);
                }
              }
            while (found >= 0);
            }
          else if (searchFor.Text != replaceTo.Text)
            {
            int found = newFileName.IndexOf(searchFor.Text);
            if (found >= 0)
              {
              newFileName = newFileName.Replace(searchFor.Text, replaceTo.Text);
              }
            }
          }
        // RenameButton_Click takes this cell as the target name, so the preview is exactly what
        // gets applied.
        item.SubItems[2].Text = newFileName;
        counter += (int) step;
        }
      }
    }

  /// <summary>
  /// Replaces the current selection with the token at the caret, then moves the caret to the end so
  /// the next token is appended. Each Text assignment fires TextChanged and recomputes the preview,
  /// twice when a selection was replaced.
  /// </summary>
  private void InsertIntoName(string token)
    {
    int position = editName.SelectionStart;
    if (editName.SelectionLength > 0)
      {
      editName.Text = editName.Text.Remove(position, editName.SelectionLength);
      }
    editName.Text = editName.Text.Insert(position, token);
    if (editName.Text.Length > 0)
      {
      editName.SelectionStart = editName.Text.Length;
      }
    }

  private void InsertIntoExt(string token)
    {
    int position = editExt.SelectionStart;
    if (editExt.SelectionLength > 0)
      {
      editExt.Text = editExt.Text.Remove(position, editExt.SelectionLength);
      }
    editExt.Text = editExt.Text.Insert(position, token);
    if (editExt.Text.Length > 0)
      {
      editExt.SelectionStart = editExt.Text.Length;
      }
    }

  private void FileNameButton_Click(object sender, EventArgs e)
    {
    InsertIntoName("-Name-");
    }

  private void DateButton_Click(object sender, EventArgs e)
    {
    InsertIntoName("[-Date-]");
    }

  /// <summary>
  /// The dialog's zero-based selection becomes a one-based inclusive range: selecting "epo" in
  /// "report" gives start 1 and length 3, so from 2 and to 4 produce "[R2-4]". An empty selection
  /// yields to = from - 1, which BuildName expands to nothing.
  /// </summary>
  private void RangeNameButton_Click(object sender, EventArgs e)
    {
    using OptionPickerDialog dialog = new OptionPickerDialog();
    dialog.PromptLabel.Text = McMsg.LBL_SELECTTEXTRANGE + ":";
    dialog.SelectionCombo.Text = longestName;
    if (dialog.ShowDialog() == DialogResult.OK)
      {
      int from = dialog.SelectionCombo.SelectionStart + 1;
      int to = dialog.SelectionCombo.SelectionLength + from - 1;
      InsertIntoName("[R" + from.ToString() + "-" + to.ToString() + "]");
      }
    }

  private void MenuName_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("-Name-");
      }
    else
      {
      InsertIntoExt("-Name-");
      }
    }

  private void MenuFullName_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("-FullName-");
      }
    else
      {
      InsertIntoExt("-FullName-");
      }
    }

  /// <summary>
  /// Both branches build an "[R" token seeded with longestName, so a range inserted into the
  /// extension pattern still takes characters from the base name.
  /// </summary>
  private void MenuNameRange_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      using OptionPickerDialog dialog = new OptionPickerDialog();
      dialog.PromptLabel.Text = McMsg.LBL_SELECTTEXTRANGE + ":";
      dialog.SelectionCombo.Text = longestName;
      if (dialog.ShowDialog() == DialogResult.OK)
        {
        int from = dialog.SelectionCombo.SelectionStart + 1;
        int to = dialog.SelectionCombo.SelectionLength + from - 1;
        InsertIntoName("[R" + from.ToString() + "-" + to.ToString() + "]");
        }
      }
    else
      {
      using OptionPickerDialog dialog = new OptionPickerDialog();
      dialog.PromptLabel.Text = McMsg.LBL_SELECTTEXTRANGE + ":";
      dialog.SelectionCombo.Text = longestName;
      if (dialog.ShowDialog() == DialogResult.OK)
        {
        int from = dialog.SelectionCombo.SelectionStart + 1;
        int to = dialog.SelectionCombo.SelectionLength + from - 1;
        InsertIntoExt("[R" + from.ToString() + "-" + to.ToString() + "]");
        }
      }
    }

  private void CounterButton_Click(object sender, EventArgs e)
    {
    InsertIntoName("-Counter-");
    }

  /// <summary>
  /// Inserts the hour-and-minute token; the date-and-time menu item is the one that inserts
  /// [-Time-].
  /// </summary>
  private void TimeButton_Click(object sender, EventArgs e)
    {
    InsertIntoName("[-TimeL-]");
    }

  private void ExtButton_Click(object sender, EventArgs e)
    {
    InsertIntoExt("-Ext-");
    }

  /// <summary>
  /// Like the name range, but seeded with longestExt and emitting a "[C" token, which BuildName
  /// fills from the extension.
  /// </summary>
  private void RangeExtButton_Click(object sender, EventArgs e)
    {
    using OptionPickerDialog dialog = new OptionPickerDialog();
    dialog.PromptLabel.Text = McMsg.LBL_SELECTTEXTRANGE + ":";
    dialog.SelectionCombo.Text = longestExt;
    if (dialog.ShowDialog() == DialogResult.OK)
      {
      int from = dialog.SelectionCombo.SelectionStart + 1;
      int to = dialog.SelectionCombo.SelectionLength + from - 1;
      InsertIntoExt("[C" + from.ToString() + "-" + to.ToString() + "]");
      }
    }

  private void MenuExt_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("-Ext-");
      }
    else
      {
      InsertIntoExt("-Ext-");
      }
    }

  /// <summary>
  /// Both branches emit "[C" tokens, so either pattern box can take characters from the extension.
  /// </summary>
  private void MenuExtRange_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      using OptionPickerDialog dialog = new OptionPickerDialog();
      dialog.PromptLabel.Text = McMsg.LBL_SELECTTEXTRANGE + ":";
      dialog.SelectionCombo.Text = longestExt;
      if (dialog.ShowDialog() == DialogResult.OK)
        {
        int from = dialog.SelectionCombo.SelectionStart + 1;
        int to = dialog.SelectionCombo.SelectionLength + from - 1;
        InsertIntoName("[C" + from.ToString() + "-" + to.ToString() + "]");
        }
      }
    else
      {
      using OptionPickerDialog dialog = new OptionPickerDialog();
      dialog.PromptLabel.Text = McMsg.LBL_SELECTTEXTRANGE + ":";
      dialog.SelectionCombo.Text = longestExt;
      if (dialog.ShowDialog() == DialogResult.OK)
        {
        int from = dialog.SelectionCombo.SelectionStart + 1;
        int to = dialog.SelectionCombo.SelectionLength + from - 1;
        InsertIntoExt("[C" + from.ToString() + "-" + to.ToString() + "]");
        }
      }
    }

  private void MenuDate_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("[-Date-]");
      }
    else
      {
      InsertIntoExt("[-Date-]");
      }
    }

  private void MenuTime_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("[-TimeL-]");
      }
    else
      {
      InsertIntoExt("[-TimeL-]");
      }
    }

  private void MenuDateAndTime_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("[-Time-]");
      }
    else
      {
      InsertIntoExt("[-Time-]");
      }
    }

  private void MenuSize_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("-Size-");
      }
    else
      {
      InsertIntoExt("-Size-");
      }
    }

  private void MenuCounter_Click(object sender, EventArgs e)
    {
    if (editingName)
      {
      InsertIntoName("-Counter-");
      }
    else
      {
      InsertIntoExt("-Counter-");
      }
    }

  /// <summary>
  /// Builds one RenameItem per grid row from the name and ext cells and the previewed new name,
  /// then moves each entry. A failed move is reported and the loop goes on, and every row stays in
  /// renamedItems for Undo.
  /// </summary>
  private void RenameButton_Click(object sender, EventArgs e)
    {
    renamedItems.Clear();
    string name = string.Empty;
    string ext = string.Empty;
    string oldPath = string.Empty;
    string newPath = string.Empty;
    RenameItem renameItem;
    foreach (ListViewItem item in filesGrid.Items)
      {
      name = item.Text;
      ext = string.Empty;
      oldPath = FileUtils.AddTrailingSlash(BaseDirectory) + name;
      if (item.SubItems.Count > 0)
        {
        if (item.SubItems[1].Text.Length > 0)
          {
          ext = item.SubItems[1].Text;
          oldPath += "." + ext;
          }
        if (item.SubItems.Count > 2)
          {
          newPath = FileUtils.AddTrailingSlash(BaseDirectory) + item.SubItems[2].Text;
          }
        renameItem = new RenameItem();
        renameItem.originalPath = oldPath;
        renameItem.newPath = newPath;
        renamedItems.Add(renameItem);
        }
      }
    foreach (RenameItem entry in renamedItems)
      {
      try
        {
        if (Directory.Exists(entry.originalPath) && (File.GetAttributes(entry.originalPath) & FileAttributes.Directory) > 0)
          {
          DirectoryInfo dirInfo = new DirectoryInfo(entry.originalPath);
          // The case-insensitive comparison sends a directory whose name changes only in letter
          // case through the second branch instead of DirectoryInfo.MoveTo.
          if (entry.newPath.ToLower() != entry.originalPath.ToLower())
            {
            dirInfo.MoveTo(entry.newPath);
            }
          else if (entry.newPath != entry.originalPath)
            {
            FileInfo caseInfo = new FileInfo(entry.originalPath);
            caseInfo.MoveTo(entry.newPath);
            }
          }
        else
          {
          FileInfo fileInfo = new FileInfo(entry.originalPath);
          // An unchanged path is skipped, so rows whose preview equals the original cause no move.
          if (entry.newPath != entry.originalPath)
            {
            fileInfo.MoveTo(entry.newPath);
            }
          }
        }
      catch (Exception ex)
        {
        ExMsgBox.Show(ex);
        }
      }
    // The rows would now describe old names, so the grid is emptied; UndoButton_Click refills it
    // from files.
    filesGrid.Items.Clear();
    }

  /// <summary>
  /// Each of these handlers recomputes the whole preview, touching the file system once per row.
  /// </summary>
  private void EditName_TextChanged(object sender, EventArgs e)
    {
    UpdatePreview();
    }

  private void EditExt_TextChanged(object sender, EventArgs e)
    {
    UpdatePreview();
    }

  private void SearchFor_TextChanged(object sender, EventArgs e)
    {
    UpdatePreview();
    }

  private void ReplaceTo_TextChanged(object sender, EventArgs e)
    {
    UpdatePreview();
    }

  private void IgnoreCase_SelectedIndexChanged(object sender, EventArgs e)
    {
    UpdatePreview();
    }

  private void Digits_SelectedIndexChanged(object sender, EventArgs e)
    {
    UpdatePreview();
    }

  /// <summary>
  /// The item only opens its submenu, so its click does nothing.
  /// </summary>
  private void MenuSummaryInfo_Click(object sender, EventArgs e)
    {
    }

  /// <summary>
  /// Routes a token to the name or extension pattern by editingName, the same check the earlier
  /// menu handlers write out inline.
  /// </summary>
  private void InsertToken(string token)
    {
    if (editingName)
      {
      InsertIntoName(token);
      }
    else
      {
      InsertIntoExt(token);
      }
    }

  /// <summary>
  /// The token inserted comes from this body, not from the item's caption: this one inserts
  /// [-SComments-].
  /// </summary>
  private void MenuSIcompany_Click(object sender, EventArgs e)
    {
    InsertToken("[-SComments-]");
    }

  private void MenuSIcategory_Click(object sender, EventArgs e)
    {
    InsertToken("[-STitle-]");
    }

  private void MenuSItitle_Click(object sender, EventArgs e)
    {
    InsertToken("[-SCategory-]");
    }

  private void MenuSIsubject_Click(object sender, EventArgs e)
    {
    InsertToken("[-SSubject-]");
    }

  private void MenuSIauthor_Click(object sender, EventArgs e)
    {
    InsertToken("[-SAuthor-]");
    }

  /// <summary>
  /// BuildName has no replacement for [-STemplate-], so it would stay in the name as typed;
  /// InitializeComponent hides this item.
  /// </summary>
  private void MenuSItemplate_Click(object sender, EventArgs e)
    {
    InsertToken("[-STemplate-]");
    }

  private void MenuSIlastAuthor_Click(object sender, EventArgs e)
    {
    InsertToken("[-SCompany-]");
    }

  /// <summary>
  /// [-SRevNumber-] is likewise never replaced by BuildName, and this item is hidden too.
  /// </summary>
  private void MenuSIrevNumber_Click(object sender, EventArgs e)
    {
    InsertToken("[-SRevNumber-]");
    }

  private void MenuSIappName_Click(object sender, EventArgs e)
    {
    InsertToken("[-SCopyright-]");
    }

  /// <summary>
  /// Inserts [-SKeywords-], filled from the summary's Keywords property.
  /// </summary>
  private void MenuSIcomment_Click(object sender, EventArgs e)
    {
    InsertToken("[-SKeywords-]");
    }

  private void MenuVIcompanyName_Click(object sender, EventArgs e)
    {
    InsertToken("[-VcompanyName-]");
    }

  private void MenuVIcomments_Click(object sender, EventArgs e)
    {
    InsertToken("[-Vcomments-]");
    }

  private void MenuVIfileDescription_Click(object sender, EventArgs e)
    {
    InsertToken("[-VfileDescription-]");
    }

  private void MenuVIfileVersion_Click(object sender, EventArgs e)
    {
    InsertToken("[-VfileVersion-]");
    }

  private void MenuVIinternalName_Click(object sender, EventArgs e)
    {
    InsertToken("[-VinternalName-]");
    }

  private void MenuVIlanguage_Click(object sender, EventArgs e)
    {
    InsertToken("[-Vlanguage-]");
    }

  private void MenuVIlegalCopyright_Click(object sender, EventArgs e)
    {
    InsertToken("[-VlegalCopyright-]");
    }

  private void MenuVIlegalTrademarks_Click(object sender, EventArgs e)
    {
    InsertToken("[-VlegalTrademarks-]");
    }

  private void MenuVIproductName_Click(object sender, EventArgs e)
    {
    InsertToken("[-VproductName-]");
    }

  /// <summary>
  /// The three version-part tokens are replaced with the integer parts converted to text by
  /// Convert.ToString.
  /// </summary>
  private void MenuVIproductMajorPart_Click(object sender, EventArgs e)
    {
    InsertToken("[-VproductMajorPart-]");
    }

  private void MenuVIproductMinorPart_Click(object sender, EventArgs e)
    {
    InsertToken("[-VproductMinorPart-]");
    }

  private void MenuVIproductBuildPart_Click(object sender, EventArgs e)
    {
    InsertToken("[-VproductBuildPart-]");
    }
  }
