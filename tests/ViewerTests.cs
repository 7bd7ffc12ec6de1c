/*
 * Checks viewing and editing through the real main window: F3 over marked files, F3 inside a zip,
 * F4 with a chosen code page, Shift+F10 and Shift+F4. The constructor writes a fixed set of files
 * into a temporary folder. Each test calls Start, which points both panes at that folder, shows
 * the window and returns the left pane, then focuses items and invokes handlers through
 * reflection. Viewer pumps messages and expects exactly one kView open. Dispose disposes every
 * other open form before the main window and the folder, so windows left by one test do not reach
 * the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static Reflect;

// The viewer jobs as the program runs them: the real MainForm on a folder made here, the handler each key or menu
// item is wired to, and the non-modal kView window found in Application.OpenForms. Modal dialogs are filled and
// closed by Dialogs.
public class ViewerTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-view-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Set by Start and kept so Dispose can skip it while clearing the other forms and dispose it
    /// last.
    /// </summary>
    private MainForm form;

    public ViewerTests()
    {
        Directory.CreateDirectory(Path.Combine(root, "sub"));
        // Written without a byte-order mark; the F3 test still expects the text shown correctly.
        File.WriteAllText(Path.Combine(root, "utf8.txt"), "Zażółć gęślą jaźń\n", new UTF8Encoding(false));
        // Bytes in code page 1250; the F4 test picks that code page in the viewer before comparing
        // the text.
        File.WriteAllBytes(Path.Combine(root, "cp1250.txt"), Encoding.GetEncoding(1250).GetBytes("Łódź\n"));
        // 512 bytes counting 0 to 255 twice, so a hex dump starts 00 01 02.
        File.WriteAllBytes(Path.Combine(root, "data.bin"), Enumerable.Range(0, 512).Select(i => (byte)i).ToArray());
        using (Bitmap bitmap = new Bitmap(8, 6))
            bitmap.Save(Path.Combine(root, "image.png"), System.Drawing.Imaging.ImageFormat.Png);
    }

    public void Dispose()
    {
        // ToList copies the open forms first, because disposing a form removes it from
        // Application.OpenForms during the enumeration.
        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
            open.Dispose();
        if (form != null)
            form.Dispose();
        Directory.Delete(root, true);
    }

    private FilePane Start()
    {
        string start = root + Path.DirectorySeparatorChar;
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        form = new MainForm();
        form.Show();
        Application.DoEvents();
        // The left side is made active so handlers called with a null sender act on the left pane.
        form.SetLeftActive(true);
        return (FilePane)Call(form, "GetActiveTab", true);
    }

    private static ListViewItem Focus(FilePane pane, string text)
    {
        ListViewItem item = pane.FileList.Items.Cast<ListViewItem>().First(i => i.Text == text);
        item.Selected = true;
        item.Focused = true;
        return item;
    }

    private static kViewers.kView Viewer()
    {
        Application.DoEvents();
        // Single fails the test when no viewer or more than one is open.
        return Application.OpenForms.OfType<kViewers.kView>().Single();
    }

    private static T Control<T>(Form viewer, string name) where T : Control
    {
        // Find with true searches nested containers; Single requires the name to be unique in the
        // window.
        return (T)viewer.Controls.Find(name, true).Single();
    }

    [Fact]
    public void F3ShowsTheMarkedFilesReadOnlyAsHexImageAndText()
    {
        FilePane pane = Start();
        foreach (string name in new[] { "data", "image", "utf8" })
            Focus(pane, name).Tag = kControls.GlobalConstants.K_ESCAPEDELIM_STD;
        Call(form, "OnViewClick", null, EventArgs.Empty);
        kViewers.kView viewer = Viewer();
        TextBox text = Control<TextBox>(viewer, "textBox");
        // Offset 00000000 followed by the first bytes of data.bin.
        Assert.StartsWith("00000000  00 01 02", text.Text);
        Call(viewer, "OnNextClick", null, EventArgs.Empty);
        Assert.True(Control<PictureBox>(viewer, "pictureBox").Visible);
        // 8 by 6 matches the bitmap written in the constructor.
        Assert.Equal(new Size(8, 6), Control<PictureBox>(viewer, "pictureBox").Image.Size);
        Call(viewer, "OnNextClick", null, EventArgs.Empty);
        // The file ends in \n, but the text box is expected to hold \r\n.
        Assert.Equal("Zażółć gęślą jaźń\r\n", text.Text);
        Assert.True(text.ReadOnly);
    }

    [Fact]
    public void F3InAnArchiveExtractsToTempAndShowInPanelLeavesTheArchive()
    {
        // A GUID in the entry name keeps the extracted file unique in the shared temp folder,
        // where the asserts look for it.
        string name = "kc-entry-" + Guid.NewGuid().ToString("N");
        // Disposing ZipOutputStream finishes the archive and closes the file before the window
        // lists it.
        using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(root, "pack.zip"))))
        {
            zip.PutNextEntry(new ZipEntry(name + ".txt"));
            byte[] data = Encoding.ASCII.GetBytes("inside the zip");
            zip.Write(data, 0, data.Length);
        }
        FilePane pane = Start();
        Focus(pane, "pack");
        // Enter on the zip opens it inside the pane as an archive.
        Call(form, "OnLeftListKeyDown", pane.FileList, new KeyEventArgs(Keys.Return));
        Assert.Equal(FilePane.PaneKind.Archive, pane.Kind);
        Focus(pane, name);
        Call(form, "OnViewClick", null, EventArgs.Empty);
        kViewers.kView viewer = Viewer();
        // The extracted copy is expected directly under the temp folder with the entry's name.
        string temp = Path.Combine(Path.GetTempPath(), name + ".txt");
        Assert.Equal("inside the zip", Control<TextBox>(viewer, "textBox").Text);
        Field<ToolStripMenuItem>(viewer, "showInPanelMenuItem").PerformClick();
        Assert.Equal(FilePane.PaneKind.Local, pane.Kind);
        // Show in panel leaves the archive for the temp folder and focuses the extracted copy,
        // listed without its extension.
        Assert.Equal(FileUtils.AddTrailingSlash(Path.GetTempPath()), pane.CurrentPath);
        Assert.Equal(name, pane.FileList.FocusedItem.Text);
        viewer.Close();
        Application.DoEvents();
        // Once the viewer has closed and its messages have run, the extracted copy is gone.
        Assert.False(File.Exists(temp));
    }

    [Fact]
    public void F4EditsInTheChosenEncodingAndClosingReloadsThePane()
    {
        FilePane pane = Start();
        ListViewItem item = Focus(pane, "cp1250");
        Call(form, "OnEditClick", null, EventArgs.Empty);
        kViewers.kView viewer = Viewer();
        TextBox text = Control<TextBox>(viewer, "textBox");
        Assert.False(text.ReadOnly);
        // Encoding menu items carry an Encoding in Tag; the one with code page 1250 is clicked.
        Field<ToolStripMenuItem>(viewer, "encodingMenu").DropDownItems.Cast<ToolStripItem>()
            .First(i => ((Encoding)i.Tag).CodePage == 1250).PerformClick();
        Assert.Equal("Łódź\r\n", text.Text);
        text.AppendText("żółw");
        Field<ToolStripMenuItem>(viewer, "saveMenuItem").PerformClick();
        // The box holds Łódź\r\nżółw, but the saved bytes use \n: 4 letters, one \n and 4 letters,
        // 9 single-byte characters in code page 1250.
        Assert.Equal(Encoding.GetEncoding(1250).GetBytes("Łódź\nżółw"), File.ReadAllBytes(Path.Combine(root, "cp1250.txt")));
        Field<ToolStripMenuItem>(viewer, "downloadMenuItem").PerformClick();
        // This menu item opens a FolderPropertiesForm on the pane's folder; it stays open until
        // Dispose.
        Assert.Equal(pane.CurrentPath, Application.OpenForms.OfType<FolderPropertiesForm>().Single().FolderPath);
        viewer.Close();
        Application.DoEvents();
        // Closing the viewer makes the pane list the folder again, so the size column shows the 9
        // bytes just saved.
        Assert.Equal("9 B", pane.FileList.Items.Cast<ListViewItem>().First(i => i.Text == "cp1250").SubItems[2].Text);
    }

    [Fact]
    public void ShiftF10OpensAnEmptyEditorOnTheFolder()
    {
        FilePane pane = Start();
        Call(form, "OpenMultiEdit", null, EventArgs.Empty);
        kViewers.kView viewer = Viewer();
        Assert.Equal("", Control<TextBox>(viewer, "textBox").Text);
        // The status bar shows the folder the empty editor was opened on.
        Assert.Equal(pane.CurrentPath, Field<ToolStripStatusLabel>(viewer, "statusPathLabel").Text);
    }

    [Fact]
    public void ShiftF4CreatesTheFileAndEditsItAsCodeButRefusesAFolderName()
    {
        FilePane pane = Start();
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.Expect<NewFileDialog>(newFile =>
            {
                newFile.NameTextBox.Text = "new.xml";
                newFile.CodeCheckBox.Checked = true;
                newFile.TypeCombo.SelectedIndex = 2;
                // Setting DialogResult closes the modal dialog with OK once the fields are filled.
                newFile.DialogResult = DialogResult.OK;
            });
            Call(form, "OnLeftListKeyDown", pane.FileList, new KeyEventArgs(Keys.F4 | Keys.Shift));
        }
        // The file already exists, empty, before anything is saved.
        Assert.Equal(0, new FileInfo(Path.Combine(root, "new.xml")).Length);
        kViewers.kView viewer = Viewer();
        Field<ToolStripMenuItem>(viewer, "saveMenuItem").PerformClick();
        // Saving the untouched editor writes an XML declaration, so the editor started with
        // content for the chosen type.
        Assert.StartsWith("<?xml version=\"1.0\" encoding=", File.ReadAllText(Path.Combine(root, "new.xml")));
        viewer.Close();
        Application.DoEvents();

        bool warned = false;
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.Expect<NewFileDialog>(dialog =>
            {
                dialog.NameTextBox.Text = "sub";
                dialog.DialogResult = DialogResult.OK;
            });
            // The name of the existing sub folder brings a message box, closed here; the test only
            // records that it appeared.
            dialogs.Expect(Dialogs.IsMessageBox, box => { warned = true; box.Close(); });
            Call(form, "OnLeftListKeyDown", pane.FileList, new KeyEventArgs(Keys.F4 | Keys.Shift));
        }
        Assert.True(warned);
        // No editor opens after the refusal.
        Assert.Empty(Application.OpenForms.OfType<kViewers.kView>());
    }
}
