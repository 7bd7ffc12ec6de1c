/*
 * Tests MainForm's file operations on two fresh temporary folders, opened as the only left and
 * right tabs. Each test queues its dialog answers before calling a handler by name through Call.
 * The shared Dialogs instance hands each modal form the next queued answer, so answers must be
 * queued in the order the dialogs appear. Work that finishes after the handler returns is awaited
 * with Dialogs.WaitFor. Dispose reports unused or failed answers, then removes the window and the
 * folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// The file operations of the main window, each through the handler its menu item, button or key is
// wired to, on a left folder "a" and a right folder "b" made here. The dialogs the jobs open are answered by
// Dialogs: each answer gets the next modal form, fills it and closes it.
public class FileOperationTests : IDisposable
{
    /// <summary>
    /// A fresh GUID in "N" form (32 hex digits, no dashes) gives each test instance its own folder,
    /// so runs never see each other's files.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-ops-" + Guid.NewGuid().ToString("N"));
    private readonly string a, b;
    private readonly MainForm form;
    private readonly Dialogs dialogs = new Dialogs();

    public FileOperationTests()
    {
        // The trailing separator lets tests build paths by concatenation, such as a + "one.txt".
        // It also lets them compare with folder paths the program reports, such as Assert.Equal(b,
        // target).
        a = Path.Combine(root, "a") + Path.DirectorySeparatorChar;
        b = Path.Combine(root, "b") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(a);
        Directory.CreateDirectory(b);
        // The tab lists are static settings, so they are reset here, before MainForm is built, to
        // open exactly one tab per side on a and b.
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(a, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(b, FilePane.IconSize.Sync, 0, false));
        form = new MainForm();
        // Showing the window and pumping messages creates and loads the panes before any handler
        // is called.
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        try
        {
            // Inside try so that its AggregateException about unused or failed answers still fails
            // the test, while finally always cleans up.
            dialogs.Dispose();
        }
        finally
        {
            form.Dispose();
            // The attributes test leaves files read-only, so every entry is set back to Normal
            // before the recursive delete.
            foreach (string entry in Directory.GetFileSystemEntries(root, "*", SearchOption.AllDirectories)) File.SetAttributes(entry, FileAttributes.Normal);
            Directory.Delete(root, true);
        }
    }

    /// <summary>
    /// The handler gets the form as sender and empty event args, as a menu item or button would
    /// pass them.
    /// </summary>
    private void Click(string handler) { Call(form, handler, form, EventArgs.Empty); }

    // the next modal form: fill it, then close it with result
    private void Answer(DialogResult result, Action<Form> fill = null)
    {
        // Expect<Form> matches any form, so answers go strictly in queue order to whatever modal
        // form shows next. Setting DialogResult is what closes that modal form.
        dialogs.Expect<Form>(f => { fill?.Invoke(f); f.DialogResult = result; });
    }

    // the next modal form is a message box (Mono draws its text: only its kind is seen)
    private void AnswerMessage(List<string> seen)
    {
        // Only the type name is recorded; the tests check that it contains "MessageBox".
        Answer(DialogResult.OK, f => seen.Add(f.GetType().FullName));
    }

    /// <summary>
    /// Searches all nested controls; indexing [0] throws when no control has that name.
    /// </summary>
    private static T Find<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

    private FilePane Pane(bool left) { return (FilePane)Call(form, "GetActiveTab", left); }

    private void Reload() { Call(form, "RefreshPanes"); }

    private ListViewItem Item(bool left, string text)
    {
        // First throws when no item has that text. Items show names without their extension, such
        // as "one" for one.txt.
        return Pane(left).FileList.Items.Cast<ListViewItem>().First(i => i.Text == text);
    }

    // marks items of a pane as Insert does (the marked tag)
    private void Mark(bool left, params string[] names)
    {
        // Reloading first makes files written after construction appear as items; the tag constant
        // is what counts as marked.
        Call(form, "ReloadPane", left);
        foreach (string name in names) Item(left, name).Tag = kControls.GlobalConstants.K_ESCAPEDELIM_STD;
    }

    private void Focus(bool left, string text)
    {
        // The selection is cleared so that the item becomes the only selected and focused one.
        Call(form, "ReloadPane", left);
        ListViewItem item = Item(left, text);
        Pane(left).FileList.SelectedItems.Clear();
        item.Selected = item.Focused = true;
    }

    private string Write(string folder, string name, string text)
    {
        string path = Path.Combine(folder, name);
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void CopyF5AsksForTheTargetAndTheConflictThenMoveF6MovesTheRest()
    {
        Write(a, "one.txt", "1");
        Write(a, "two.txt", "2");
        Write(b, "two.txt", "old");
        Mark(true, "one", "two");
        string target = null;
        // Two dialogs come in order: the target picker, whose preset text is captured, then the
        // conflict for two.txt, where Skip keeps "old".
        Answer(DialogResult.OK, f => target = ((OptionPickerDialog)f).SelectionCombo.Text);
        Answer(DialogResult.OK, f => ((FileConflictDialog)f).Choice = FileConflictDialog.ConflictChoice.Skip);
        Click("OnCopyClick");
        // The pane count is waited for too, so the right pane has reloaded before the next step
        // reads it.
        Dialogs.WaitFor(() => File.Exists(b + "one.txt") && dialogs.Pending == 0 && Pane(false).FileList.Items.Count == 3);
        Assert.Equal(b, target);
        Assert.Equal("old", File.ReadAllText(b + "two.txt"));

        Focus(true, "one");
        // Giving a file name as the target moves one.txt and renames it to moved.txt in one step.
        Answer(DialogResult.OK, f => ((OptionPickerDialog)f).SelectionCombo.Text = b + "moved.txt");
        Click("OnMoveClick");
        Dialogs.WaitFor(() => !File.Exists(a + "one.txt"));
        Assert.Equal("1", File.ReadAllText(b + "moved.txt"));
    }

    [Fact]
    public void DelKeyDeletesTheMarkedItemsAfterTheQuestion()
    {
        Write(a, "one.txt", "1");
        Directory.CreateDirectory(a + "dir");
        Write(a + "dir", "inner.txt", "x");
        Write(a, "keep.txt", "k");
        Mark(true, "one", "dir");
        // The first question is answered No, and nothing is deleted. This is checked at once
        // because the answer runs inside the dialog's own loop, so the handler has returned by
        // then.
        Answer(DialogResult.No);
        Call(form, "OnLeftListKeyDown", Pane(true).FileList, new KeyEventArgs(Keys.Delete));
        Assert.True(File.Exists(a + "one.txt"));
        Answer(DialogResult.Yes);
        // Yes deletes both marked entries, including the non-empty folder; the unmarked keep.txt
        // stays.
        Call(form, "OnLeftListKeyDown", Pane(true).FileList, new KeyEventArgs(Keys.Delete));
        Dialogs.WaitFor(() => !File.Exists(a + "one.txt") && !Directory.Exists(a + "dir"));
        Assert.True(File.Exists(a + "keep.txt"));
    }

    [Fact]
    public void NewFolderF7IsMadeAndFocusedAndAnExistingNameIsRefused()
    {
        Write(a, "file.txt", "f");
        Focus(true, "file");
        Answer(DialogResult.OK, f => ((OptionPickerDialog)f).SelectionCombo.Text = "new folder");
        Click("OnNewFolderClick");
        // Creation is synchronous: the new folder exists, and is the only selected and focused
        // item, as soon as the handler returns.
        Assert.True(Directory.Exists(a + "new folder"));
        Assert.Equal(new[] { "new folder" }, Pane(true).FileList.SelectedItems.Cast<ListViewItem>().Select(i => i.Text));
        Assert.Equal("new folder", Pane(true).FileList.FocusedItem.Text);

        var seen = new List<string>();
        Answer(DialogResult.OK, f => ((OptionPickerDialog)f).SelectionCombo.Text = "new folder");
        // The existing name brings a message box after the picker, and no second folder is made.
        AnswerMessage(seen);
        Click("OnNewFolderClick");
        Assert.Contains("MessageBox", seen.Single());
        Assert.Single(Directory.GetDirectories(a));
    }

    [Fact]
    public void RenameF2UsesTheRenameDialogAndTheLabelEditKeepsTheExtension()
    {
        Write(a, "one.txt", "1");
        Write(a, "two.txt", "2");
        Focus(true, "one");
        string[] shown = null;
        Answer(DialogResult.OK, f =>
        {
            RenameDialog d = (RenameDialog)f;
            // The dialog opens with the folder, the name without extension, and the extension in
            // separate boxes.
            shown = new[] { d.pathTextBox.Text, d.newNameTextBox.Text, d.extensionTextBox.Text };
            d.newNameTextBox.Text = "first";
            d.extensionTextBox.Text = "md";
        });
        Click("OnRenameClick");
        Assert.Equal(new[] { a, "one", "txt" }, shown);
        Assert.True(File.Exists(a + "first.md"));
        Assert.Equal("first", Pane(true).FileList.FocusedItem.Text);

        var seen = new List<string>();
        Answer(DialogResult.OK, f => { ((RenameDialog)f).newNameTextBox.Text = "two"; ((RenameDialog)f).extensionTextBox.Text = "txt"; });
        AnswerMessage(seen);
        // Renaming onto the existing two.txt is refused with a message box, and both files keep
        // their names and content.
        Click("OnRenameButtonClick");
        Assert.Contains("MessageBox", seen.Single());
        Assert.True(File.Exists(a + "first.md") && File.ReadAllText(a + "two.txt") == "2");

        ListView list = Pane(true).FileList;
        // A label edit changes only the name part: "second" gives second.txt, keeping the .txt
        // extension.
        Call(form, "OnLeftAfterLabelEdit", list, new LabelEditEventArgs(Item(true, "two").Index, "second"));
        Assert.True(File.Exists(a + "second.txt"));
        // A label of only a space leaves the file as it is.
        Call(form, "OnLeftAfterLabelEdit", list, new LabelEditEventArgs(Item(true, "second").Index, " "));
        Assert.True(File.Exists(a + "second.txt"));
        LabelEditEventArgs up = new LabelEditEventArgs(Item(true, "..").Index);
        // Editing the ".." item is cancelled before it starts.
        Call(form, "OnLeftBeforeLabelEdit", list, up);
        Assert.True(up.CancelEdit);
    }

    [Fact]
    public void MultiRenameCtrlMRenamesByPatternWithTheFilesTitleAndUndoes()
    {
        Write(a, "p1.txt", "1");
        Write(a, "p2.txt", "22");
        // A minimal .docx: a zip whose only entry, docProps/core.xml, holds a dc:title of "Year
        // End".
        using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(a + "report.docx")))
        {
            zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("docProps/core.xml"));
            byte[] xml = Encoding.UTF8.GetBytes("<cp:coreProperties xmlns:cp=\"urn:c\" xmlns:dc=\"urn:d\"><dc:title>Year End</dc:title></cp:coreProperties>");
            zip.Write(xml, 0, xml.Length);
        }
        Mark(true, "p1", "p2", "report");
        string[] preview = null, renamed = null, afterUndo = null;
        // The answer clicks rename and undo while the dialog is still open, then closes it with
        // Cancel. The file lists are read between the clicks.
        Answer(DialogResult.Cancel, f =>
        {
            ListView grid = Find<ListView>(f, "filesGrid");
            Find<TextBox>(f, "editName").Text = "[-SCategory-]-Name--Counter-";
            // The third choice gives three-digit counters. For example, p1 with counter 1 becomes
            // p1001.
            Find<ComboBox>(f, "digits").SelectedIndex = 2;
            Find<ComboBox>(f, "searchFor").Text = " ";
            Find<ComboBox>(f, "replaceTo").Text = "_";
            preview = grid.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
            Find<Button>(f, "renameBtn").PerformClick();
            renamed = Directory.GetFiles(a).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Find<Button>(f, "undoBtn").PerformClick();
            afterUndo = Directory.GetFiles(a).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        });
        Click("OpenMultiRename");
        // Only the .docx has a title, so only it gets the bracketed part, "Year End", with its
        // space replaced by "_". The text files keep just their name and counter.
        Assert.Equal(new[] { "p1001.txt", "p2002.txt", "Year_Endreport003.docx" }, preview);
        Assert.Equal(preview, renamed);
        Assert.Equal(new[] { "p1.txt", "p2.txt", "report.docx" }, afterUndo);
    }

    [Fact]
    public void AttributesF9SetReadOnlyAndTheDateIntoSubfolders()
    {
        Directory.CreateDirectory(a + "dir");
        string inner = Write(a + "dir", "inner.txt", "x");
        string top = Write(a, "top.txt", "t");
        // The time is read before the change so the expected stamp can keep the file's time of
        // day.
        DateTime time = File.GetLastWriteTime(inner);
        Mark(true, "dir", "top");
        Answer(DialogResult.OK, f =>
        {
            AttributesDialog d = (AttributesDialog)f;
            // Recursion carries read-only and the date into the marked folder's inner.txt as well
            // as the marked top.txt.
            d.RecurseSubdirsCheckBox.Checked = true;
            d.ReadOnlyCheckBox.CheckState = CheckState.Checked;
            d.DatePicker.Checked = true;
            d.DatePicker.Value = new DateTime(2001, 2, 3);
        });
        Click("OnAttributesClick");
        foreach (string path in new[] { inner, top }) Assert.True((File.GetAttributes(path) & FileAttributes.ReadOnly) != 0);
        // Only the date part is replaced, so the expected value is 2001-02-03 plus the original
        // time of day, within one second.
        Assert.Equal(new DateTime(2001, 2, 3) + time.TimeOfDay, File.GetLastWriteTime(inner), TimeSpan.FromSeconds(1));
    }

    [Fact]
    public void WipeOverwritesAndDeletesTheMarkedFiles()
    {
        Write(a, "secret.txt", "secret");
        Write(a, "secret2.txt", "secret2");
        Write(a, "keep.txt", "k");
        Mark(true, "secret", "secret2");
        Answer(DialogResult.Yes);
        Click("OnWipeClick");
        Dialogs.WaitFor(() => !File.Exists(a + "secret.txt") && !File.Exists(a + "secret2.txt"));
        Assert.True(File.Exists(a + "keep.txt"));
    }

    [Fact]
    public void FilesDroppedOnAListGoIntoItsFolderOrIntoTheFolderItemTheyAreDroppedOn()
    {
        string outside = Path.Combine(root, "outside");
        Directory.CreateDirectory(outside);
        string[] files = { Write(outside, "d1.txt", "1"), Write(outside, "d2.txt", "2") };
        Directory.CreateDirectory(b + "sub");
        Reload();
        ListView list = Pane(false).FileList;
        // With BatchMode off, a drop on the list copies into the pane's folder without asking.
        form.BatchMode = false;
        Call(form, "OnListDragDrop", list, new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
        Dialogs.WaitFor(() => File.Exists(b + "d1.txt") && File.Exists(b + "d2.txt"));

        form.BatchMode = true;
        System.Drawing.Rectangle bounds = Item(false, "sub").Bounds;
        // The drop point is given in screen coordinates, taken 5 pixels into the "sub" item at
        // half its height, so the drop lands on that folder.
        System.Drawing.Point point = list.PointToScreen(new System.Drawing.Point(bounds.Left + 5, bounds.Top + bounds.Height / 2));
        string target = null;
        Answer(DialogResult.OK, f => target = ((OptionPickerDialog)f).SelectionCombo.Text);
        // With BatchMode on, the picker asks first and shows b + "sub". The Move effect removes
        // the sources, which the wait checks through files[0].
        Call(form, "OnListDragDrop", list, new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.Move));
        Dialogs.WaitFor(() => File.Exists(b + "sub/d1.txt") && File.Exists(b + "sub/d2.txt") && !File.Exists(files[0]));
        Assert.Equal(b + "sub", target);
    }

    [Fact]
    public void SplitCutsPiecesWithACrcFileAndMergeJoinsThemIntoTheOtherPane()
    {
        byte[] data = new byte[5000];
        // The fixed seed 7 makes the 5000 bytes the same on every run.
        new Random(7).NextBytes(data);
        File.WriteAllBytes(a + "big.bin", data);
        Focus(true, "big");
        // A piece size of 2 gives 2048-byte pieces: 2048 + 2048 + 904 = 5000, so three pieces go
        // to the other pane with big.crc.
        Answer(DialogResult.OK, f => ((CopyDialog)f).PieceSizeBox.Value = 2);
        Click("OnSplitFileClick");
        Dialogs.WaitFor(() => File.Exists(b + "big.crc") && dialogs.Pending == 0);
        Assert.Equal(new long[] { 2048, 2048, 904 }, new[] { "001", "002", "003" }.Select(n => new FileInfo(b + "big." + n).Length));

        // Rewriting big.bin makes the merge meet an existing file, which the conflict answer then
        // overwrites.
        File.WriteAllText(a + "big.bin", "older");
        // Entering the right list makes it the active pane, so the merge target offered is the
        // left folder a.
        Call(form, "OnRightEnter", Pane(false).FileList, EventArgs.Empty);
        Mark(false, "big");
        string target = null;
        Answer(DialogResult.OK, f => target = ((OptionPickerDialog)f).SelectionCombo.Text);
        Answer(DialogResult.OK, f => ((FileConflictDialog)f).Choice = FileConflictDialog.ConflictChoice.Overwrite);
        Click("OnMergeClick");
        Dialogs.WaitFor(() => new FileInfo(a + "big.bin").Length == 5000);
        Assert.Equal(a, target);
        Assert.Equal(data, File.ReadAllBytes(a + "big.bin"));

        // a .crc that names the file with a folder: the joined file goes into the target folder all the same
        File.WriteAllText(b + "big.crc", File.ReadAllText(b + "big.crc").Replace("filename=big.bin", "filename=" + Path.Combine("parts", "joined.bin")));
        Mark(false, "big");
        // This time only the picker comes, because no joined.bin exists yet to conflict with.
        Answer(DialogResult.OK);
        Click("OnMergeClick");
        Dialogs.WaitFor(() => File.Exists(a + "joined.bin") && new FileInfo(a + "joined.bin").Length == 5000);
        Assert.Equal(data, File.ReadAllBytes(a + "joined.bin"));
    }

    [Fact]
    public void CodePageConversionRewritesTheMarkedTextFilesIntoTheOtherPane()
    {
        Encoding latin2 = Encoding.GetEncoding(1250);
        // The files hold code page 1250 bytes. Reading the output as UTF-8 and getting the same
        // text shows the conversion took place.
        File.WriteAllBytes(a + "pl.txt", latin2.GetBytes("zażółć"));
        File.WriteAllBytes(a + "pl2.txt", latin2.GetBytes("gęślą"));
        Directory.CreateDirectory(a + "dir");
        Mark(true, "pl", "pl2", "dir");
        string target = null;
        Answer(DialogResult.OK, f =>
        {
            ComboBox from = Find<ComboBox>(f, "sourcePageComboBox");
            // The source page is picked as the entry whose text starts with "1250 ".
            from.SelectedIndex = from.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("1250 "));
            target = ((CopyOptionsDialog)f).TargetBox.Text;
        });
        Click("ConvertCodePage");
        Assert.Equal(b, target);
        Assert.Equal("zażółć", File.ReadAllText(b + "pl.txt", Encoding.UTF8));
        Assert.Equal("gęślą", File.ReadAllText(b + "pl2.txt", Encoding.UTF8));
        // The marked folder is passed over: no folder of that name is made in b.
        Assert.False(Directory.Exists(b + "dir"));
    }

    [Fact]
    public void ShortcutsAndSymbolicLinksReportTheWindowsCallsFailingUnderMono()
    {
        Write(a, "one.txt", "1");
        Focus(true, "one");
        var seen = new List<string>();
        foreach (string handler in new[] { "CreateShortcuts", "CreateSymbolicLinks" })
        {
            // Each handler shows the picker, whose text b is recorded, then a message box, so the
            // entries in seen alternate.
            Answer(DialogResult.OK, f => seen.Add(((OptionPickerDialog)f).SelectionCombo.Text));
            AnswerMessage(seen);
            Click(handler);
        }
        Assert.Equal(new[] { b, "MessageBox", b, "MessageBox" }, seen.Select(t => t.Contains("MessageBox") ? "MessageBox" : t));
        // Neither handler leaves anything in b.
        Assert.Empty(Directory.GetFileSystemEntries(b));
    }
}
