/*
 * Runs the settings dialog against a real main window and checks that saved, applied and cancelled
 * changes reach the file panes, the menu, the settings file and a fresh start. The constructor
 * points both panes' remembered tabs at a temporary folder holding one file, so every window from
 * Start lists that folder. Dispose removes the settings file, resets the shared options and
 * language, and deletes the folder. RunSettings registers its handler with Dialogs before calling
 * OnOptionsClick, because the modal dialog blocks that call and only the handler can drive it
 * meanwhile.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// Options > Settings as the menu item runs it: MainForm.OnOptionsClick shows SettingsDialog modally; the dialog is
// driven by Dialogs (a page is picked in the tree, its controls clicked, then Save, Apply or Cancel).
// Each test starts from the default options and no settings file, and leaves them so.
public class SettingsTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own GUID-named folder,
    /// which Dispose deletes recursively.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-settings-" + Guid.NewGuid().ToString("N"));

    public SettingsTests()
    {
        Directory.CreateDirectory(root);
        File.WriteAllText(Path.Combine(root, "a.txt"), "x");
        // Tab paths carry a trailing separator, the same form the start-up test compares against
        // CurrentPath.
        string start = root + Path.DirectorySeparatorChar;
        // Both tab lists are cleared before adding, so the window opens one tab per side on the
        // temporary folder and not on tabs left by an earlier test.
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
    }

    public void Dispose()
    {
        // File.Delete does nothing when the file is absent, so tests that never save share this
        // clean-up.
        File.Delete(AppSettings.SettingsFile);
        // ActiveOptions is static and is reset in place from a new OptionsData, so one test's
        // changes do not carry into the next.
        AppSettings.ActiveOptions.CopyFrom(new OptionsData());
        kControls.McMsg.SetLang("English.lng");
        Directory.Delete(root, true);
    }

    // a user's click on a check box: it toggles and raises Click
    private static void Click(Control control)
    {
        // OnClick is protected and is reached through reflection; check boxes have no
        // PerformClick.
        Call(control, "OnClick", EventArgs.Empty);
    }

    // shows the page of the tree node whose Name is the given string id, and returns it
    private static T ShowPage<T>(SettingsDialog dialog, int nodeName) where T : Control
    {
        TreeView tree = Field<TreeView>(dialog, "settingsTree");
        // StringTable is looked up by name in the program's assembly, and its static Get turns the
        // numeric id into the string used as the node's Name.
        string name = (string)typeof(MainForm).Assembly.GetType("StringTable").GetMethod("Get").Invoke(null, new object[] { nodeName });
        // Searching with true also covers nested nodes; the first match is taken.
        TreeNode node = tree.Nodes.Find(name, true)[0];
        tree.SelectedNode = node;
        // The page is read back as the first control of contentPanel after the selection, so the
        // cast to T fails if another page is showing.
        return (T)Field<Panel>(dialog, "contentPanel").Controls[0];
    }

    // OnOptionsClick with the dialog driven by 'drive' once it is shown
    private static void RunSettings(MainForm form, Action<SettingsDialog> drive)
    {
        using (Dialogs dialogs = new Dialogs())
        {
            // The handler is registered before OnOptionsClick because the modal dialog blocks that
            // call until it closes.
            dialogs.Expect<SettingsDialog>(dialog =>
            {
                drive(dialog);
                // Closing a dialog the drive left open lets OnOptionsClick return instead of
                // blocking the test.
                if (dialog.Visible)
                    dialog.Close();
            });
            Call(form, "OnOptionsClick", form, EventArgs.Empty);
        }
    }

    private static MainForm Start()
    {
        MainForm form = new MainForm();
        form.Show();
        // DoEvents runs the pending load and layout messages so the panes are filled before a test
        // reads them.
        Application.DoEvents();
        return form;
    }

    private static FilePane LeftPane(MainForm form)
    {
        // GetActiveTab is private; the argument true selects the left side.
        return (FilePane)form.GetType().GetMethod("GetActiveTab", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { true });
    }

    [Fact]
    public void SavedBackgroundImageIsShownAtOnceAndAfterANewStart()
    {
        string image = Path.Combine(root, "bg.png");
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8))
            bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
        using (MainForm form = Start())
        {
            // Checked first so the later NotNull shows that the setting caused the image.
            Assert.Null(LeftPane(form).FileList.BackgroundImage);
            RunSettings(form, dialog =>
            {
                BackgroundImageSettingsControl page = ShowPage<BackgroundImageSettingsControl>(dialog, -2119111918);
                Click(Field<CheckBox>(page, "checkBoxUseBackgroundImages"));
                Field<TextBox>(page, "textBoxLeftImage").Text = image;
                // Save both applies the change and writes the file, so the open window shows the
                // image after RunSettings returns.
                Field<Button>(dialog, "saveButton").PerformClick();
            });
            Assert.NotNull(LeftPane(form).FileList.BackgroundImage);
        }
        // Read after the first window is disposed; the asserts look for the XML elements of the
        // two options.
        string saved = File.ReadAllText(AppSettings.SettingsFile);
        Assert.Contains("<UseListBackgroundImages>true</UseListBackgroundImages>", saved);
        Assert.Contains("<LeftBackgroundImage>" + image + "</LeftBackgroundImage>", saved);

        // Options are reset in memory before the second start, so the true value and the image can
        // only come from the saved file.
        AppSettings.ActiveOptions.CopyFrom(new OptionsData());
        using (MainForm form = Start())
        {
            Assert.True(AppSettings.ActiveOptions.UseListBackgroundImages);
            Assert.NotNull(LeftPane(form).FileList.BackgroundImage);
        }
    }

    [Fact]
    public void ApplyShowsAChangeWithoutClosingAndCancelDropsTheRest()
    {
        using (MainForm form = Start())
        {
            FilePane pane = LeftPane(form);
            bool openAfterApply = false;
            RunSettings(form, dialog =>
            {
                FeatureCheckPanel page = ShowPage<FeatureCheckPanel>(dialog, -2119111872);
                Click(Field<CheckBox>(page, "chkGridLines"));   // grid lines on
                Field<Button>(dialog, "applyButton").PerformClick();
                // Captured inside the handler, before Cancel, to prove that Apply left the dialog
                // open and that the grid lines already show in the pane.
                openAfterApply = dialog.Visible && pane.FileList.GridLines;
                Click(Field<CheckBox>(page, "chkFunctionKeys"));    // function key bar off, then Cancel
                Field<Button>(dialog, "cancelButton").PerformClick();
            });
            Assert.True(openAfterApply);
            // The applied grid lines survive Cancel, the later function-key change is dropped, and
            // with no Save pressed no settings file exists.
            Assert.True(AppSettings.ActiveOptions.ShowGridLines);
            Assert.True(AppSettings.ActiveOptions.ShowFunctionKeys);
            Assert.True(Field<Control>(form, "functionKeyBar").Visible);
            Assert.False(File.Exists(AppSettings.SettingsFile));
        }
    }

    [Fact]
    public void ChosenLanguageSwitchesTheMenuAndEditOpensItsFile()
    {
        // Languages are listed from a Languages folder beside the program's assembly, so the test
        // file is written there and removed in finally.
        string folder = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Languages");
        string file = Path.Combine(folder, "Zz-test.lng");
        File.WriteAllLines(file, new[] { "; test language", "MNU_MAIN_FILE=Fichier", "BTN_SAVE=Enregistrer" });
        try
        {
            using (MainForm form = Start())
            {
                ToolStripItem fileMenu = Field<ToolStripItem>(form, "fileMenu");
                // Checked before the switch so the later assert shows the change.
                Assert.Equal("File", fileMenu.Text);
                string saveText = null;
                kViewers.kView viewer = null;
                RunSettings(form, dialog =>
                {
                    LanguageSelectionPanel page = ShowPage<LanguageSelectionPanel>(dialog, -2119111900);
                    ListViewItem item = Field<ListView>(page, "lsvLanguages").Items.Cast<ListViewItem>().Single(i => i.Text == "Zz-test.lng");
                    // Both are set, as a mouse click would set them.
                    item.Focused = true;
                    item.Selected = true;
                    Field<Button>(dialog, "applyButton").PerformClick();
                    // Read right after Apply: the dialog's own button already shows the new
                    // language's text.
                    saveText = Field<Button>(dialog, "saveButton").Text;
                    // the list was filled again: nothing is focused, Edit opens the language in use
                    Field<Button>(page, "btnEdit").PerformClick();
                    // Edit opens a non-modal kView, so it is found among the open forms.
                    viewer = Application.OpenForms.OfType<kViewers.kView>().FirstOrDefault();
                    Field<Button>(dialog, "saveButton").PerformClick();
                });
                Assert.Equal("Enregistrer", saveText);
                Assert.NotNull(viewer);
                // The viewer's private files list must hold exactly the full path of the test
                // language file.
                Assert.Equal(new[] { file }, Field<System.Collections.Generic.List<string>>(viewer, "files"));
                viewer.Close();
                Assert.Equal("Fichier", fileMenu.Text);
                Assert.Contains("<LanguageFile>Zz-test.lng</LanguageFile>", File.ReadAllText(AppSettings.SettingsFile));
            }
        }
        finally
        {
            // Removed in finally so a failed assert does not leave the language in the program's
            // folder.
            File.Delete(file);
        }
    }
}
