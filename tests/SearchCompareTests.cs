/*
 * Builds two temporary folders, opens the real MainForm on them and drives search, process
 * listing, file comparison and folder comparison through private handlers reached by reflection.
 * The tab settings are filled before the form is constructed, so the form starts on a and b. A
 * dialog opened by a handler is found through Application.OpenForms after pumping messages. The
 * search helper polls the search's worker thread while pumping, so results handed to the form
 * reach its list before they are read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// Search (Alt+F7), processes, compare files, compare and synchronise folders, each run through the MainForm
// handler its menu item is wired to, on folders made here: a (x.txt, note.txt, big.bin, sub/hello.md) and
// b (x.txt changed, onlyb.txt). The left pane shows a, the right pane b.
public class SearchCompareTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own GUID-named tree and no
    /// test sees another's files.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-search-" + Guid.NewGuid().ToString("N"));
    private readonly string a, b;
    private readonly MainForm form;

    public SearchCompareTests()
    {
        // The trailing separator matters: SearchFolder and CurrentPath are compared against these
        // strings exactly, separator included.
        a = Path.Combine(root, "a") + Path.DirectorySeparatorChar;
        b = Path.Combine(root, "b") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(Path.Combine(a, "sub"));
        Directory.CreateDirectory(b);
        File.WriteAllText(a + "x.txt", "line1\nline2\nline3\n");
        File.WriteAllText(a + "note.txt", "hello world\n");
        // At 3000 bytes this is the only file above 2 KB (2048 bytes), which the size filter test
        // relies on; the text files are a few dozen bytes at most.
        File.WriteAllBytes(a + "big.bin", new byte[3000]);
        File.WriteAllText(Path.Combine(a, "sub", "hello.md"), "say Hello again\n");
        File.WriteAllText(b + "x.txt", "line1\nchanged\nline3\nline4\n");
        File.WriteAllText(b + "onlyb.txt", "b");
        // Gives b's x.txt an older write time than a's, so the two copies differ in date as well
        // as in content.
        File.SetLastWriteTime(b + "x.txt", DateTime.Now.AddDays(-1));
        // Exactly one snapshot per side; the form is created only after both lists are filled.
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(a, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(b, FilePane.IconSize.Sync, 0, false));
        form = new MainForm();
        form.Show();
        // Lets the shown form handle its pending messages before any handler is called.
        Application.DoEvents();
    }

    public void Dispose()
    {
        // ToArray takes a snapshot, because disposing a form removes it from OpenForms while the
        // collection is being enumerated.
        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
            open.Dispose();
        form.Dispose();
        // Runs after the forms are disposed, then deletes the tree recursively.
        Directory.Delete(root, true);
    }

    private static T Opened<T>() where T : Form
    {
        // Pumping first lets a form opened by the handler just called appear in OpenForms; Single
        // throws if there is none or more than one.
        Application.DoEvents();
        return Application.OpenForms.OfType<T>().Single();
    }

    private FilePane Pane(bool left)
    {
        // GetActiveTab takes the side as a bool: true is the left pane.
        return (FilePane)Call(form, "GetActiveTab", left);
    }

    private static string[] Marked(FilePane pane)
    {
        // Rebuilds each marked name from the item text and the extension column, so "x" with "txt"
        // gives "x.txt"; the names are sorted so the asserts are order-independent.
        return pane.FileList.Items.Cast<ListViewItem>().Where(FileUtils.IsMarked)
            .Select(i => i.Text + "." + i.SubItems[1].Text).OrderBy(n => n).ToArray();
    }

    private static void Mark(FilePane pane, string name)
    {
        // Looks up the item by its text without the extension, so "x" finds x.txt; First throws if
        // the name is absent.
        pane.FileList.Items.Cast<ListViewItem>().First(i => i.Text == name).Tag = kControls.GlobalConstants.K_ESCAPEDELIM_STD;
    }

    // Search button: runs the search thread to its end, pumping the results it hands to the form
    private static string[] Search(SearchForm search, string mask)
    {
        Field<ComboBox>(search, "cbSearch").Text = mask;
        // The sender is passed as null, which Call accepts for any parameter type.
        Call(search, "DoSearch", null, EventArgs.Empty);
        // Read after DoSearch, so this is the thread that call started.
        Thread worker = Field<Thread>(search, "tWorkingThread");
        while (worker.IsAlive)
        {
            // Pumping while waiting lets results the worker hands to the form be applied; the 5 ms
            // sleep keeps the loop from spinning.
            Application.DoEvents();
            Thread.Sleep(5);
        }
        // One more pump drains any results handed over just before the thread ended.
        Application.DoEvents();
        // Keeps only the text after the last '/', so ".../sub/hello.md" becomes "hello.md".
        return Field<ListBox>(search, "lbFiles").Items.Cast<string>().Select(f => f.Substring(f.LastIndexOf('/') + 1))
            .OrderBy(n => n).ToArray();
    }

    [Fact]
    public void AltF7SearchesTheActiveFolderAndLocateGoesToTheFile()
    {
        Call(form, "OnSearchClick", null, EventArgs.Empty);
        SearchForm search = Opened<SearchForm>();
        Assert.Equal(a, search.SearchFolder);

        ListBox results = Field<ListBox>(search, "lbFiles");
        // The mask applies to names only: note.txt holds "hello" in its text but is not listed.
        Assert.Equal(new[] { "hello.md" }, Search(search, "hel"));
        results.SelectedIndex = 0;
        // Locate takes the selected result, moves the left pane into sub and focuses the file,
        // whose text is shown without its extension.
        Call(search, "btnSelectFile", null, EventArgs.Empty);
        FilePane left = Pane(true);
        Assert.Equal(Path.Combine(a, "sub") + Path.DirectorySeparatorChar, left.CurrentPath);
        Assert.Equal("hello", left.FileList.FocusedItem.Text);

        // closing the window stops a running search
        Call(search, "DoSearch", null, EventArgs.Empty);
        // Captured before Close; Join waits up to 5 seconds and returns false if the thread is
        // still running.
        Thread worker = Field<Thread>(search, "tWorkingThread");
        search.Close();
        Assert.True(worker.Join(5000));
    }

    [Fact]
    public void SearchFiltersByTextSizeAndAttributes()
    {
        SearchForm search = new SearchForm();
        // SearchFolder is set before Show.
        search.SearchFolder = a;
        search.Show();
        // "search subdirectories" (checked at start) also lists the folders that match
        Assert.Equal(new[] { "big.bin", "hello.md", "note.txt", "sub", "x.txt" }, Search(search, "*"));
        Assert.Equal(new[] { "note.txt", "x.txt" }, Search(search, "*.txt"));
        Field<CheckBox>(search, "chSearchInSubfolders").Checked = false;
        // With subfolders off, both sub and sub/hello.md disappear.
        Assert.Equal(new[] { "big.bin", "note.txt", "x.txt" }, Search(search, "*"));
        Field<CheckBox>(search, "chSearchInSubfolders").Checked = true;

        Field<ComboBox>(search, "cbFind").Text = "hello";
        // The text match ignores case by default: hello.md contains "Hello" and is still listed.
        Assert.Equal(new[] { "hello.md", "note.txt" }, Search(search, "*"));
        // a hit that begins inside a broken one; whole words: a hit after one inside a longer word, at the end of the file
        File.WriteAllText(a + "words.txt", "0001 worlds, world");
        Field<ComboBox>(search, "cbFind").Text = "001";
        Assert.Equal(new[] { "words.txt" }, Search(search, "*"));
        Field<ComboBox>(search, "cbFind").Text = "world";
        Field<CheckBox>(search, "chWholeWords").Checked = true;
        Call(search, "chWholeWords_Change", null, EventArgs.Empty);
        Assert.Equal(new[] { "note.txt", "words.txt" }, Search(search, "*"));
        Field<CheckBox>(search, "chWholeWords").Checked = false;
        Call(search, "chWholeWords_Change", null, EventArgs.Empty);
        File.Delete(a + "words.txt");
        Field<ComboBox>(search, "cbFind").Text = "hello";
        Field<CheckBox>(search, "chCaseSensitive").Checked = true;
        Call(search, "chCaseSensitive_Change", null, EventArgs.Empty);
        // With case sensitivity on, "Hello" in hello.md no longer matches "hello".
        Assert.Equal(new[] { "note.txt" }, Search(search, "*"));
        Field<CheckBox>(search, "chSearchFilesWithNoText").Checked = true;
        Call(search, "chSearchFilesWithNoText_Change", null, EventArgs.Empty);
        // Files with no text inverts the match and lists every file that lacks "hello" as written;
        // note.txt drops out.
        Assert.Equal(new[] { "big.bin", "hello.md", "x.txt" }, Search(search, "*"));
        Field<ComboBox>(search, "cbFind").Text = "";

        // bigger than 2 KB, then read-only files only
        Field<ComboBox>(search, "cbSizeEqualityType").SelectedIndex = 4;
        Field<NumericUpDown>(search, "numMinSize").Value = 2;
        Field<ComboBox>(search, "cbMinSizeUnit").SelectedIndex = 1;
        // 2 KB is 2048 bytes, so only big.bin at 3000 bytes passes.
        Assert.Equal(new[] { "big.bin" }, Search(search, "*"));
        Field<ComboBox>(search, "cbSizeEqualityType").SelectedIndex = 0;
        File.SetAttributes(a + "note.txt", FileAttributes.ReadOnly);
        Field<CheckBox>(search, "chAttrReadOnly").Checked = true;
        Call(search, "chAttrReadOnly_OnClick", null, EventArgs.Empty);
        Assert.Equal(new[] { "note.txt" }, Search(search, "*"));
        // Clears the read-only flag before Dispose removes the tree.
        File.SetAttributes(a + "note.txt", FileAttributes.Normal);
    }

    [Fact]
    public void ProcessesLocateGoesToTheProgramFile()
    {
        string program = Path.Combine(root, "kcsleeper");
        // A copy under a unique name makes the executable path identify this process alone; chmod
        // makes the copy executable.
        File.Copy("/bin/sleep", program);
        Process.Start("chmod", "755 " + program).WaitForExit();
        // The 30-second argument keeps the process alive for the whole test; the finally block
        // kills it.
        using (Process sleeper = Process.Start(program, "30"))
        {
            try
            {
                Call(form, "ShowProcesses", null, EventArgs.Empty);
                SearchDialog dialog = Opened<SearchDialog>();
                ListView list = Field<ListView>(dialog, "processListView");
                // The row is found by its PID in column 1, and column 3 holds the executable path.
                ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == sleeper.Id.ToString());
                Assert.Equal(program, item.SubItems[3].Text);
                item.Selected = true;
                Call(dialog, "btnLocate_Click", null, EventArgs.Empty);
                Assert.Equal(root + Path.DirectorySeparatorChar, Pane(true).CurrentPath);
                Assert.Equal("kcsleeper", Pane(true).FileList.FocusedItem.Text);
            }
            finally
            {
                sleeper.Kill();
            }
        }
    }

    [Fact]
    public void CompareToolDiffsOneMarkedFilePerPaneAndFreesTheFiles()
    {
        // One marked x.txt in each pane gives CompareFiles its two files.
        Mark(Pane(true), "x");
        Mark(Pane(false), "x");
        Call(form, "CompareFiles", null, EventArgs.Empty);
        FileCompareForm compare = Opened<FileCompareForm>();
        Assert.Equal(kControls.McMsg.LBL_CMPDIFFFILES, Field<Label>(compare, "statusLabel").Text);
        ListView right = Field<ListView>(compare, "rightListView");
        Assert.Equal(new[] { "line1", "changed", "line3", "line4" }, right.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        // Comparing clears the mark on the left.
        Assert.Empty(Marked(Pane(true)));

        // Copy on the blank line that stands for line4 on the left; then a file of one line on each side, a line chosen
        ListView left = Field<ListView>(compare, "leftListView");
        // a's x.txt has three lines, so row 3 on the left is the blank filler aligned with b's
        // line4.
        left.Items[3].Focused = true;
        left.Items[3].Selected = true;
        Call(compare, "leftCopyMenuItem_Click", null, EventArgs.Empty);
        ComboBox leftFile = Field<ComboBox>(compare, "leftComboBox"), rightFile = Field<ComboBox>(compare, "rightComboBox");
        // Items.Add returns the new index, and selecting it loads note.txt; with the same file on
        // both sides, each list has one line.
        leftFile.SelectedIndex = leftFile.Items.Add(a + "note.txt");
        rightFile.SelectedIndex = rightFile.Items.Add(a + "note.txt");
        Assert.Single(right.Items);
        left.Items[0].Focused = true;
        left.Items[0].Selected = true;
        // Selecting a row on the left selects the same row on the right.
        Assert.True(right.Items[0].Selected);
        // stepped past its last line, a list tells the line it is at
        ((kControls.ScrollingListBox)right).ScrollPosition = 5;
        Application.DoEvents();
        Assert.Equal(0, ((kControls.ScrollingListBox)right).ScrollPosition);

        Call(compare, "modeButton_Click", null, EventArgs.Empty);
        // The mode button switches the view to the hex boxes.
        Assert.True(Field<Control>(compare, "leftHexBox").Visible);
        compare.Close();
        // Makes b's x.txt equal to a's again.
        File.Copy(a + "x.txt", b + "x.txt", true);
    }

    [Fact]
    public void CompareFoldersMarksDifferencesAndSyncCopiesThem()
    {
        Call(form, "MarkDifferences", null, EventArgs.Empty);
        // Left marks are the files only in a (big.bin, note.txt) and the changed x.txt; the sub
        // folder is not marked.
        Assert.Equal(new[] { "big.bin", "note.txt", "x.txt" }, Marked(Pane(true)));
        Assert.Equal(new[] { "onlyb.txt", "x.txt" }, Marked(Pane(false)));

        Call(form, "SynchronizeFolders", null, EventArgs.Empty);
        CompareDialog sync = Opened<CompareDialog>();
        // The compare step runs first, and the sync step acts on what it found.
        Call(sync, "compareButton_Click", null, EventArgs.Empty);
        Call(sync, "syncButton_Click", null, EventArgs.Empty);
        // b's x.txt now holds a's content.
        Assert.Equal("line1\nline2\nline3\n", File.ReadAllText(b + "x.txt"));
        Assert.True(File.Exists(a + "onlyb.txt"));
        Assert.Equal(kControls.McMsg.LBL_FILEEQ, Field<Label>(sync, "statusLabel").Text);
        // The right pane shows note after the sync.
        Assert.Contains("note", Pane(false).FileList.Items.Cast<ListViewItem>().Select(i => i.Text));
    }
}
