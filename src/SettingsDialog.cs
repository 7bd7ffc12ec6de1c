/*
 * A settings dialog that keeps a working copy of the application options in the shared static
 * Options. The copy is taken from AppSettings.ActiveOptions on load, and Apply or Save copy it
 * back. A tree of sections drives a content panel: each selection disposes the current page and
 * builds a fresh page for the selected node. Nodes are told apart by their Name keys from
 * StringTable, and their visible Text is replaced with McMsg labels on load and again after Apply.
 */
using kControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Windows.Forms;

public sealed partial class SettingsDialog : Form
{

    private IContainer components;
    private TreeView settingsTree;
    private Panel contentPanel;
    private Button cancelButton;
    private Button saveButton;
    private Panel headerPanel;
    private Label headerLabel;
    private Button applyButton;

    public SettingsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Static, so every dialog instance and its pages share one working copy, which Load overwrites
    /// from ActiveOptions each time the dialog opens.
    /// </summary>
    public static OptionsData Options = new OptionsData();

    /// <summary>
    /// Static, so it can be read without a dialog instance.
    /// </summary>
    public static string ImageDialogTitle { get { return McMsg.LBL_BACKGROUNDIMAGES; } }

    private void SettingsDialog_Load(object sender, EventArgs e)
    {
        LocalizeTexts();
        // Edits go to this copy, and ActiveOptions changes only when Apply or Save copies it back.
        Options.CopyFrom(AppSettings.ActiveOptions);
        settingsTree.ExpandAll();
    }

    /// <summary>
    /// Walks just the root nodes and their direct children, matching on Name because Text is what
    /// gets replaced here. A node whose Name matches no key keeps its current text. Running it
    /// again after a language change re-labels the tree and the buttons.
    /// </summary>
    private void LocalizeTexts()
    {
        Text = kControls.McMsg.LBL_SETTINGS;
        TreeNode node;
        var rootNodes = settingsTree.Nodes.GetEnumerator();
        while (rootNodes.MoveNext())
        {
            node = (TreeNode)rootNodes.Current;
            if ((node.Name == StringTable.Get(-2119111872)))
            {
                node.Text = McMsg.LBL_LOOKANDAPEAR;
            }
            else if ((node.Name == StringTable.Get(-2119111853)))
            {
                node.Text = McMsg.LBL_FILEOPERATIONS;
            }
            else if ((node.Name == StringTable.Get(-2119111900)))
            {
                node.Text = McMsg.LBL_LANGUAGE;
            }
            else if ((node.Name == StringTable.Get(-2119111880)))
            {
                node.Text = McMsg.LBL_NET;
            }

            foreach (TreeNode child in node.Nodes)
            {
                if ((child.Name == StringTable.Get(-2119119745)))
                {
                    child.Text = McMsg.LBL_FONTS;
                }
                else if ((child.Name == StringTable.Get(-2119111923)))
                {
                    child.Text = McMsg.LBL_COLORS;
                }
                else if ((child.Name == StringTable.Get(-2119111936)))
                {
                    child.Text = McMsg.LBL_SOUNDS;
                }
                else if ((child.Name == StringTable.Get(-2119114980)))
                {
                    child.Text = McMsg.LBL_COMPRESSORS;
                }
                else if ((child.Name == StringTable.Get(-2119118443)))
                {
                    child.Text = McMsg.LBL_PROXY;
                }
                else if ((child.Name == StringTable.Get(-2119111240)))
                {
                    child.Text = McMsg.LBL_COLUMNS;
                }
                else if ((child.Name == StringTable.Get(-2119111918)))
                {
                    child.Text = McMsg.LBL_BACKGROUNDIMAGES;
                }
                else if ((child.Name == StringTable.Get(-2119111711)))
                {
                    child.Text = McMsg.LBL_TOOLBAR;
                }
                else if ((child.Name == StringTable.Get(-2119116494)))
                {
                    child.Text = McMsg.LBL_ICONS;
                }
            }
        }

        applyButton.Text = McMsg.BTN_APPLY;
        cancelButton.Text = McMsg.BTN_CANCEL;
        saveButton.Text = McMsg.BTN_SAVE;
    }

    /// <summary>
    /// Copies the working options into ActiveOptions, persists them, then closes with OK. Unlike
    /// Apply, it does not call ApplyViewSettings.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        AppSettings.ActiveOptions.CopyFrom(Options);
        AppSettings.Save();
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Swaps the content panel to the page for the selected node, showing a wait cursor while the
    /// page is built.
    /// </summary>
    private void SettingsTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        var previousCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        headerLabel.Text = e.Node.Text;
        // The controls are copied out before Clear, because Clear only detaches them. Without this
        // snapshot the old pages could not be reached to dispose them afterwards.
        var previousPages = new Control[contentPanel.Controls.Count];
        contentPanel.Controls.CopyTo(previousPages, 0);
        contentPanel.Controls.Clear();
        foreach (var previousPage in previousPages)
        {
            previousPage.Dispose();
        }
        // Each branch builds a new page, so a page's state does not survive moving to another
        // node. A Name with no branch here leaves the panel empty, with only the header changed.
        if ((e.Node.Name == StringTable.Get(-2119111872)))
        {
            FeatureCheckPanel featurePanel = new FeatureCheckPanel();
            contentPanel.Controls.Add(featurePanel);
        }
        else if ((e.Node.Name == StringTable.Get(-2119119745)))
        {
            FontsPage fontsPage = new FontsPage();
            contentPanel.Controls.Add(fontsPage);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111923)))
        {
            ThemeSettingsPanel themePanel = new ThemeSettingsPanel();
            contentPanel.Controls.Add(themePanel);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111853)))
        {
            DualCheckPanel dualPanel = new DualCheckPanel();
            contentPanel.Controls.Add(dualPanel);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111936)))
        {
            SoundOptionsPanel soundPanel = new SoundOptionsPanel();
            contentPanel.Controls.Add(soundPanel);
        }
        else if ((e.Node.Name == StringTable.Get(-2119114980)))
        {
            CompressorPathPanel compressorPanel = new CompressorPathPanel();
            contentPanel.Controls.Add(compressorPanel);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111880)))
        {
            GroupCheckPanel groupPanel = new GroupCheckPanel();
            contentPanel.Controls.Add(groupPanel);
        }
        else if ((e.Node.Name == StringTable.Get(-2119118443)))
        {
            ProxySettingsControl proxyControl = new ProxySettingsControl();
            contentPanel.Controls.Add(proxyControl);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111900)))
        {
            LanguageSelectionPanel languagePanel = new LanguageSelectionPanel();
            contentPanel.Controls.Add(languagePanel);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111240)))
        {
            ColumnsPage columnsPage = new ColumnsPage();
            contentPanel.Controls.Add(columnsPage);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111918)))
        {
            BackgroundImageSettingsControl backgroundControl = new BackgroundImageSettingsControl();
            contentPanel.Controls.Add(backgroundControl);
        }
        else if ((e.Node.Name == StringTable.Get(-2119111711)))
        {
            XmlSettingsControl xmlControl = new XmlSettingsControl();
            contentPanel.Controls.Add(xmlControl);
        }
        else if ((e.Node.Name == StringTable.Get(-2119116494)))
        {
            IconsPage iconsPage = new IconsPage();
            contentPanel.Controls.Add(iconsPage);
        }

        // Restores whatever cursor was current before the wait cursor was set, rather than forcing
        // the default.
        Cursor.Current = previousCursor;
    }

    /// <summary>
    /// Pushes the working options live without closing the dialog. If the language page is showing,
    /// it refills and re-labels that page and resets the header. LocalizeTexts then re-labels the
    /// tree and buttons in the newly active language.
    /// </summary>
    private void ApplyButton_Click(object sender, EventArgs e)
    {
        AppSettings.ActiveOptions.CopyFrom(Options);
        FileUtils.MainWindow.ApplyViewSettings(true, true);
        LanguageSelectionPanel languagePanel;
        foreach (Control control in contentPanel.Controls)
        {
            if (control != null && control is LanguageSelectionPanel)
            {
                languagePanel = (LanguageSelectionPanel)control;
                languagePanel.PopulateLanguages();
                languagePanel.RefreshTexts();
                headerLabel.Text = McMsg.LBL_LANGUAGE;
            }
        }

        LocalizeTexts();
    }

    /// <summary>
    /// Cancel closes the dialog through the button's DialogResult set in InitializeComponent.
    /// Options is never copied back here, so ActiveOptions keeps its earlier values.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// components is disposed only on an explicit dispose and only when it is non-null, and the
    /// base form is always disposed after it.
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
    /// Builds a two-level tree of four roots with children. Each node's Name is the key that
    /// LocalizeTexts and SettingsTree_AfterSelect compare against. For some nodes the initial Text
    /// key differs from the Name key, and that Text is replaced on load anyway. Layout stays
    /// suspended until every control is configured and added.
    /// </summary>
    private void InitializeComponent()
    {
        TreeNode fontsNode = new TreeNode(StringTable.Get(-2119119745));
        TreeNode colorsNode = new TreeNode(StringTable.Get(-2119111923));
        TreeNode backgroundsNode = new TreeNode(StringTable.Get(-2119111693));
        TreeNode iconsNode = new TreeNode(StringTable.Get(-2119116494));
        TreeNode soundsNode = new TreeNode(StringTable.Get(-2119111720));
        TreeNode columnsNode = new TreeNode(StringTable.Get(-2119111240));
        TreeNode toolbarNode = new TreeNode(StringTable.Get(-2119111773));
        TreeNode lookNode = new TreeNode(StringTable.Get(-2119116811), new TreeNode[] { fontsNode, colorsNode, backgroundsNode, iconsNode, soundsNode, columnsNode, toolbarNode });
        TreeNode compressorsNode = new TreeNode(StringTable.Get(-2119114980));
        TreeNode fileOperationsNode = new TreeNode(StringTable.Get(-2119117116), new TreeNode[] { compressorsNode });
        TreeNode proxyNode = new TreeNode(StringTable.Get(-2119118443));
        TreeNode netNode = new TreeNode(StringTable.Get(-2119117250), new TreeNode[] { proxyNode });
        TreeNode languageNode = new TreeNode(StringTable.Get(-2119111808));
        settingsTree = new TreeView();
        contentPanel = new Panel();
        cancelButton = new Button();
        saveButton = new Button();
        headerPanel = new Panel();
        headerLabel = new Label();
        applyButton = new Button();
        headerPanel.SuspendLayout();
        SuspendLayout();
        settingsTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        settingsTree.Location = new Point(12, 12);
        settingsTree.Name = StringTable.Get(-2119112583);
        fontsNode.Name = StringTable.Get(-2119119745);
        fontsNode.Text = StringTable.Get(-2119119745);
        colorsNode.Name = StringTable.Get(-2119111923);
        colorsNode.Text = StringTable.Get(-2119111923);
        backgroundsNode.Name = StringTable.Get(-2119111918);
        backgroundsNode.Text = StringTable.Get(-2119111693);
        iconsNode.Name = StringTable.Get(-2119116494);
        iconsNode.Text = StringTable.Get(-2119116494);
        soundsNode.Name = StringTable.Get(-2119111936);
        soundsNode.Text = StringTable.Get(-2119111720);
        columnsNode.Name = StringTable.Get(-2119111240);
        columnsNode.Text = StringTable.Get(-2119111240);
        toolbarNode.Name = StringTable.Get(-2119111711);
        toolbarNode.Text = StringTable.Get(-2119111773);
        lookNode.Name = StringTable.Get(-2119111872);
        lookNode.Text = StringTable.Get(-2119116811);
        compressorsNode.Name = StringTable.Get(-2119114980);
        compressorsNode.Text = StringTable.Get(-2119114980);
        fileOperationsNode.Name = StringTable.Get(-2119111853);
        fileOperationsNode.Text = StringTable.Get(-2119117116);
        proxyNode.Name = StringTable.Get(-2119118443);
        proxyNode.Text = StringTable.Get(-2119118443);
        netNode.Name = StringTable.Get(-2119111880);
        netNode.Text = StringTable.Get(-2119117250);
        languageNode.Name = StringTable.Get(-2119111900);
        languageNode.Text = StringTable.Get(-2119111808);
        settingsTree.Nodes.AddRange(new TreeNode[] { lookNode, fileOperationsNode, netNode, languageNode });
        settingsTree.Size = new Size(205, 402);
        settingsTree.TabIndex = 0;
        settingsTree.AfterSelect += new TreeViewEventHandler(SettingsTree_AfterSelect);
        contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        contentPanel.BackColor = SystemColors.Control;
        contentPanel.Location = new Point(223, 44);
        contentPanel.Name = StringTable.Get(-2119112629);
        contentPanel.Size = new Size(390, 370);
        contentPanel.TabIndex = 1;
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(538, 424);
        cancelButton.Name = StringTable.Get(-2119118596);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 2;
        cancelButton.Text = StringTable.Get(-2119115080);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += new EventHandler(CancelButton_Click);
        saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        saveButton.Location = new Point(457, 424);
        saveButton.Name = StringTable.Get(-2119112613);
        saveButton.Size = new Size(75, 23);
        saveButton.TabIndex = 3;
        saveButton.Text = StringTable.Get(-2119112659);
        saveButton.UseVisualStyleBackColor = true;
        saveButton.Click += new EventHandler(SaveButton_Click);
        headerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        headerPanel.BackColor = Color.SteelBlue;
        headerPanel.Controls.Add(headerLabel);
        headerPanel.Location = new Point(223, 12);
        headerPanel.Name = StringTable.Get(-2119112672);
        headerPanel.Size = new Size(390, 26);
        headerPanel.TabIndex = 4;
        headerLabel.BackColor = Color.LightSteelBlue;
        headerLabel.Dock = DockStyle.Fill;
        headerLabel.Font = new Font(StringTable.Get(-2119115208), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        headerLabel.Location = new Point(0, 0);
        headerLabel.Name = StringTable.Get(-2119112656);
        headerLabel.Size = new Size(390, 26);
        headerLabel.TabIndex = 0;
        headerLabel.Text = StringTable.Get(-2119112702);
        headerLabel.TextAlign = ContentAlignment.MiddleCenter;
        applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        applyButton.Location = new Point(376, 424);
        applyButton.Name = StringTable.Get(-2119112683);
        applyButton.Size = new Size(75, 23);
        applyButton.TabIndex = 5;
        applyButton.Text = StringTable.Get(-2119112475);
        applyButton.UseVisualStyleBackColor = true;
        applyButton.Click += new EventHandler(ApplyButton_Click);
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(628, 459);
        Controls.Add(applyButton);
        Controls.Add(headerPanel);
        Controls.Add(saveButton);
        Controls.Add(cancelButton);
        Controls.Add(contentPanel);
        Controls.Add(settingsTree);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(-2119112458);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(-2119112503);
        Load += new EventHandler(SettingsDialog_Load);
        headerPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
