/*
 * Each test makes its own temporary tree (data with sub/inner and four files of 1, 2, 3 and 5000
 * bytes, plus an empty right folder), seeds the static AppSettings tab lists so start-up opens the
 * panes where the test wants, and then calls the form's private handlers through Reflect's Call
 * and Field. Every message box the program shows is recorded into messages. Dispose fails the test
 * if any recorded message is still there. So a test that expects a message reads it and clears the
 * list. Dispose also removes the tree and the settings file, so no state carries into the next
 * test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// The main window's jobs (drives, go to, command line, refresh, history, tabs, views and sorting, marking, names and
// paths, save and restore, auto-refresh), each run through the handler its menu item, button or key is wired to, on
// folders made here, in the real MainForm started by its own start-up. Modal dialogs are filled and closed by Dialogs,
// as a user would.
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// The Guid in "N" format gives each test instance its own folder, so tests never share or
    /// clash over files.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-main-" + Guid.NewGuid().ToString("N"));
    private readonly string data;
    private readonly string right;
    private MainForm form;
    private Dialogs dialogs;
    // the texts of the message boxes the program showed (each is closed at once, so no test waits on one)
    private readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();

    public MainWindowTests()
    {
        // Both paths keep a trailing separator because the tests compare them as plain strings
        // with the pane's CurrentPath, which carries one.
        data = Path.Combine(root, "data") + Path.DirectorySeparatorChar;
        right = Path.Combine(root, "right") + Path.DirectorySeparatorChar;
        // The inner folder gives sub some content, so a test can tell from the listing that the
        // pane really shows sub.
        Directory.CreateDirectory(Path.Combine(data, "sub", "inner"));
        Directory.CreateDirectory(right);
        File.WriteAllText(Path.Combine(data, "a.txt"), "a");
        File.WriteAllText(Path.Combine(data, "b.log"), "bb");
        File.WriteAllText(Path.Combine(data, "c.txt"), "ccc");
        // The sizes 1, 2, 3 and 5000 bytes fix the order that the sort-by-size test expects, with
        // big.dat the largest.
        File.WriteAllText(Path.Combine(data, "big.dat"), new string('x', 5000));
    }

    public void Dispose()
    {
        try
        {
            // The form is disposed in the finally block, so it goes away even if disposing Dialogs
            // throws.
            dialogs?.Dispose();
        }
        finally
        {
            form?.Dispose();
            // Saving settings writes this file, and start-up reads it, so a file left behind would
            // change the next test's panes.
            File.Delete(AppSettings.SettingsFile);
            Directory.Delete(root, true);
        }
        // This check comes after cleanup. An unexpected message box fails the test without leaving
        // the temporary folders behind.
        Assert.Empty(messages);
    }

    // Runs a handler wired as (object sender, EventArgs e).
    private void Click(string handler)
    {
        // The form itself is passed as sender, as if the form had raised the event.
        Call(form, handler, form, EventArgs.Empty);
    }

    private MainForm Start(string leftPath, string rightPath)
    {
        // Each message box is handed to Dialogs.Record, which puts its text into messages for
        // Dispose to check.
        dialogs = new Dialogs(box => Dialogs.Record(box, messages));
        // One tab per side at index 0 means MainForm's start-up opens the left pane on leftPath
        // and the right pane on rightPath.
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(leftPath, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(rightPath, FilePane.IconSize.Sync, 0, false));
        AppSettings.LeftTabIndex = AppSettings.RightTabIndex = 0;
        form = new MainForm();
        form.Show();
        // DoEvents lets the newly shown form handle its pending messages, so its lists are filled
        // before the test looks at them.
        Application.DoEvents();
        return form;
    }

    private FilePane Pane(bool left)
    {
        // GetActiveTab(true) gives the left side's selected pane and GetActiveTab(false) the right
        // side's.
        return (FilePane)Call(form, "GetActiveTab", left);
    }

    private string[] Names(bool left)
    {
        // An item's text is the name without its extension, and SubItems[1] holds the extension.
        // For example, "a" and "txt" give "a.txt", while folders and ".." have no extension and
        // keep their plain text.
        return Pane(left).FileList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.Length > 0 ? i.Text + "." + i.SubItems[1].Text : i.Text).ToArray();
    }

    private ListViewItem Focus(bool left, string text)
    {
        // The text is matched without the extension ("a" for a.txt). First throws if no item
        // matches.
        ListViewItem item = Pane(left).FileList.Items.Cast<ListViewItem>().First(i => i.Text == text);
        item.Selected = true;
        item.Focused = true;
        return item;
    }

    private string[] Marked(bool left)
    {
        // Marking is read through FileUtils.IsMarked, apart from ListView selection. The result
        // holds names without extensions.
        return Pane(left).FileList.Items.Cast<ListViewItem>().Where(FileUtils.IsMarked).Select(i => i.Text).ToArray();
    }

    private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
    {
        // The result is a depth-first walk: each control is followed by all of its descendants.
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    // Types a path into the open or save file dialog (Mono's own form) and presses its Open/Save button.
    private void AnswerFile(string path)
    {
        // One predicate covers both dialogs by finding the button whose text contains Save or
        // Open.
        Func<Form, Button> button = d => All(d).OfType<Button>().FirstOrDefault(b => b.Text.Contains("Save") || b.Text.Contains("Open"));
        // The second argument picks which form counts as this dialog: only one that has such a
        // button.
        dialogs.Expect<Form>(d =>
        {
            All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            button(d).PerformClick();
        }, d => button(d) != null);
    }

    private void Answer(string text)
    {
        // Setting DialogResult closes the modal picker as if OK were pressed. The answer must be
        // queued before the handler that opens the dialog runs.
        dialogs.Expect<OptionPickerDialog>(d => { d.SelectionCombo.Text = text; d.DialogResult = DialogResult.OK; });
    }

    [Fact]
    public void DrivesComeFromDriveInfoAndTheComboOpensTheChosenDrive()
    {
        // The left pane starts in data/sub and the right pane in data, so choosing the drive both
        // share shows that the left pane takes the right pane's folder.
        Start(Path.Combine(data, "sub") + "/", data);
        ToolStripComboBox combo = Field<ToolStripComboBox>(form, "leftDriveBox");
        string[] drives = DriveInfo.GetDrives().Select(d => d.Name).ToArray();
        // The combo lists DriveInfo's drives in order, followed by one NET entry.
        Assert.Equal(drives.Concat(new[] { "NET" }), combo.Items.Cast<MainForm.DriveComboItem>().Select(i => i.Key));
        ToolStrip strip = Field<ToolStrip>(form, "LeftDriveToolStrip");
        Assert.Equal(drives.Concat(new[] { "NET" }), strip.Items.Cast<ToolStripItem>().Select(i => i.Text));

        // the drive both panes are on: the pane takes the other pane's folder (as on Windows)
        combo.SelectedIndex = 0;
        Click("OnLeftDriveDropDownClosed"); // the drop-down closed on the chosen drive
        Assert.Equal(data, Pane(true).CurrentPath);
        Focus(true, "sub");
        // Return on the focused folder enters data/sub in the left pane.
        Call(form, "OnLeftListKeyDown", Pane(true).FileList, new KeyEventArgs(Keys.Return));
        // The right pane's first drive button makes the right pane take the left pane's folder and
        // become the active side.
        Field<ToolStrip>(form, "RightDriveToolStrip").Items[0].PerformClick();
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(false).CurrentPath);
        Assert.False(form.IsLeftActive());

        // the 1 s poll rebuilds the lists when the drives change
        typeof(MainForm).GetField("drives", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new DriveInfo[0]);
        // With both the cached drives and the combo emptied, the next tick sees a changed drive
        // set and rebuilds the list.
        combo.Items.Clear();
        Click("OnDriveTimerTick");
        // After the rebuild the combo again holds every drive plus NET.
        Assert.Equal(drives.Length + 1, combo.Items.Count);
    }

    [Fact]
    public void GoToTakesATypedFolderOrTwoDotsAndRefusesAMissingOne()
    {
        Start(data, right);
        Answer(Path.Combine(data, "sub"));
        Click("GoToDirectory");
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(true).CurrentPath);
        // ".." goes up one level from data/sub back to data.
        Answer("..");
        Click("GoToDirectory");
        Assert.Equal(data, Pane(true).CurrentPath);
        Assert.Contains("sub", Names(true));
        Answer(Path.Combine(root, "missing"));
        Click("GoToDirectory");
        // A missing folder shows exactly one message and leaves the pane where it was. The message
        // is cleared so Dispose's check passes.
        Assert.Single(messages);
        messages.Clear();
        Assert.Equal(data, Pane(true).CurrentPath);
    }

    [Fact]
    public void CommandLineChangesFolderWithCdAndRunsOtherCommandsInTheCurrentFolder()
    {
        Start(data, right);
        ComboBox box = Field<ComboBox>(form, "commandLineBox");
        box.Text = "cd sub"; // a relative folder is the pane's
        // Return runs the typed line. "cd sub" is resolved against the active pane's folder.
        Call(form, "OnCommandLineKeyDown", box, new KeyEventArgs(Keys.Return));
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(true).CurrentPath);
        box.Text = "cd ..";
        Call(form, "OnCommandLineKeyDown", box, new KeyEventArgs(Keys.Return));
        Assert.Equal(data, Pane(true).CurrentPath);

        // A line that is not cd runs as a process in the pane's folder, so touch creates made.txt
        // in data.
        box.Text = "touch made.txt";
        Call(form, "OnCommandLineKeyDown", box, new KeyEventArgs(Keys.Return));
        // The test waits up to 5 s for the process FileUtils started last, because it runs apart
        // from the form.
        FileUtils.LastProcess.WaitForExit(5000);
        Assert.True(File.Exists(Path.Combine(data, "made.txt")));
        // Every line that is run is added to the combo's history, in the order it was typed.
        Assert.Equal(new[] { "cd sub", "cd ..", "touch made.txt" }, box.Items.Cast<string>());
    }

    [Fact]
    public void ADoubleClickOnAFolderOpensItOnce()
    {
        Start(data, right);
        Focus(true, "sub");
        // If both the click and the command opened the folder, the pane would end up somewhere
        // other than data/sub.
        Call(form, "OnLeftItemClick", Pane(true).FileList, EventArgs.Empty); // a double click clicks first
        Call(form, "OnLeftItemCommand", Pane(true).FileList, EventArgs.Empty);
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(true).CurrentPath);
    }

    [Fact]
    public void RefreshShowsNewFilesAndBackForwardWalkTheHistory()
    {
        Start(data, right);
        // The file is written after the list was built, so only the reload can make it appear.
        File.WriteAllText(Path.Combine(data, "new.txt"), "n");
        Click("OnReloadClick");
        Assert.Contains("new.txt", Names(true));

        Focus(true, "sub");
        Call(form, "OnLeftListKeyDown", Pane(true).FileList, new KeyEventArgs(Keys.Return));
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(true).CurrentPath);
        Click("OnBackClick");
        Assert.Equal(data, Pane(true).CurrentPath);
        // Going back re-reads data, so the file written earlier still shows.
        Assert.Contains("new.txt", Names(true));
        // Alt+Right goes forward in the history, back to data/sub.
        Call(form, "OnLeftListKeyDown", Pane(true).FileList, new KeyEventArgs(Keys.Right | Keys.Alt));
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(true).CurrentPath);
        Assert.Contains("inner", Names(true));
    }

    [Fact]
    public void TabsOpenSwitchAndCloseButTheLastOneStays()
    {
        Start(data, right);
        TabControl tabs = Field<TabControl>(form, "LeftTabs");
        // The new tab becomes the active one, so GoToDirectory moves it, not the first tab, to
        // sub.
        Click("OnNewTabMenuClick");
        Answer(Path.Combine(data, "sub"));
        Click("GoToDirectory");
        // The third tab opens on the current folder, data/sub.
        Click("OnTabMenuNewTabClick"); // the tab strip's menu: new tab
        Assert.Equal(3, tabs.TabCount);
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(true).CurrentPath);
        // The right side is made active first, so the assertion shows that selecting a left tab
        // activates the left side again.
        form.SetLeftActive(false);
        tabs.SelectedIndex = 0;
        Assert.True(form.IsLeftActive());
        Assert.Equal(data, Pane(true).CurrentPath);
        // The path label shows the active pane's folder followed by ">".
        Assert.Equal(data + ">", Field<Label>(form, "PathLabel").Text);

        // Closing the first tab leaves the tab that was opened on sub selected and visible.
        Click("OnCloseTabMenuClick");
        Assert.Equal(2, tabs.TabCount);
        Assert.True(tabs.SelectedTab.Visible);
        Assert.Equal(Path.Combine(data, "sub") + "/", Pane(true).CurrentPath);
        // A middle click on the tab strip closes a tab.
        Call(form, "OnLeftTabsMouseClick", tabs, new MouseEventArgs(MouseButtons.Middle, 1, 0, 0, 0));
        Assert.Equal(1, tabs.TabCount);
        // With one tab left, closing does nothing.
        Click("OnCloseTabMenuClick");
        Assert.Equal(1, tabs.TabCount);
    }

    [Fact]
    public void ViewsLayoutsOrientationAndSorting()
    {
        Start(data, right);
        FilePane pane = Pane(true);
        Click("OnLargeIconsClick");
        Assert.Equal(View.LargeIcon, pane.FileList.View);
        Click("OnDetailsViewClick");
        Assert.Equal(View.Details, pane.FileList.View);
        // The split layout sets IconMode to Left and shows the tree. The tree layout sets Right
        // and hides the list, and the list layout hides the tree again.
        Click("OnSplitLayoutClick");
        Assert.Equal(FilePane.IconSize.Left, pane.IconMode);
        Assert.True(pane.TreePanel.Visible);
        Click("OnTreeLayoutClick");
        Assert.Equal(FilePane.IconSize.Right, pane.IconMode);
        Assert.False(pane.FileList.Visible);
        Click("OnListLayoutClick");
        Assert.False(pane.TreePanel.Visible);
        Assert.True(pane.FileList.Visible);
        SplitContainer split = Field<SplitContainer>(form, "MainSplitter");
        Orientation before = split.Orientation;
        Click("OnToggleOrientationClick");
        Assert.NotEqual(before, split.Orientation);

        Click("SortBySize");
        // ".." and folders stay on top, and the files follow by size: a.txt 1, b.log 2, c.txt 3,
        // big.dat 5000.
        Assert.Equal(new[] { "..", "sub", "a.txt", "b.log", "c.txt", "big.dat" }, Names(true));
        // Inverting reverses only the files. ".." and sub stay first.
        Click("InvertSortOrder");
        Assert.Equal(new[] { "..", "sub", "big.dat", "c.txt", "b.log", "a.txt" }, Names(true));
        // Column 1 is the extension, and the order comes out ascending: dat, then log, then txt,
        // so big.dat and then b.log lead the files.
        Call(form, "OnLeftColumnClick", pane.FileList, new ColumnClickEventArgs(1));
        Assert.Equal(new[] { "..", "sub", "big.dat", "b.log" }, Names(true).Take(4));

        // many files of one size, by size both ways
        for (int n = 0; n < 40; n++)
            File.WriteAllText(Path.Combine(data, "same" + n + ".txt"), "bb");
        // Forty more 2-byte files tie with b.log. The test checks only the two ends of the list,
        // not the order among the ties.
        Click("OnReloadClick");
        Click("SortBySize");
        // After these two clicks the sizes run downward: 5000, then 3, the 2-byte files, and a.txt
        // (1 byte) last.
        Click("SortBySize");
        Assert.Equal(new[] { "..", "sub", "big.dat", "c.txt" }, Names(true).Take(4));
        Assert.Equal("a.txt", Names(true).Last());
        Assert.Empty(messages);
    }

    [Fact]
    public void MarkingByKeyMaskInvertAllAndNone()
    {
        // The empty .md5 file gives the stored Md5 mask something to mark.
        File.WriteAllText(Path.Combine(data, "sums.md5"), "");
        Start(data, right);
        ListView list = Pane(true).FileList;
        Focus(true, "a");
        // Insert marks the focused item and moves the focus down one, from a to b.
        Call(form, "OnLeftListKeyDown", list, new KeyEventArgs(Keys.Insert));
        Assert.Equal(new[] { "a" }, Marked(true));
        Assert.Equal("b", list.FocusedItem.Text);

        // The mask marks a.txt and c.txt. a was already marked and stays marked.
        dialogs.Expect<MaskFileDialog>(d => { d.MaskCombo.Text = "*.txt"; d.DialogResult = DialogResult.OK; });
        Click("OnMarkByPatternClick");
        Assert.Equal(new[] { "a", "c" }, Marked(true));
        // "Selected 0 of 1 directories and 2 of 4 files: [..]"
        string status = Field<ToolStripStatusLabel>(form, "LeftStatusLabel").Text;
        // The first four numbers in the status are 0 of 1 folders and 2 of 5 files, counting
        // sums.md5 with the other four files.
        Assert.Equal("0 1 2 5", string.Join(" ", System.Text.RegularExpressions.Regex.Matches(status, @"\d+").Cast<System.Text.RegularExpressions.Match>().Take(4)));

        // a stored mask chosen from the list with a double click
        string chosen = null;
        dialogs.Expect<MaskFileDialog>(d =>
        {
            ListBox masks = d.Controls.OfType<ListBox>().First();
            // Selecting the stored mask whose entry starts with "Md5" fills MaskCombo. That text
            // is read before the double click accepts the dialog.
            masks.SelectedIndex = masks.Items.Cast<string>().ToList().FindIndex(m => m.StartsWith("Md5"));
            chosen = d.MaskCombo.Text;
            // OnDoubleClick is protected, so it is invoked through reflection to raise the list's
            // DoubleClick.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(masks, new object[] { EventArgs.Empty });
        });
        Click("OnMarkByPatternClick");
        Assert.Equal("*.md5", chosen);
        Assert.Equal(new[] { "a", "c", "sums" }, Marked(true));
        dialogs.Expect<MaskFileDialog>(d => { d.MaskCombo.Text = "*.txt"; d.DialogResult = DialogResult.OK; });
        // Unmarking by *.txt leaves only sums marked.
        Click("OnUnmarkByPatternClick");
        Assert.Equal(new[] { "sums" }, Marked(true));

        // Inverting marks everything that was unmarked, folder sub included, but never "..". The
        // result is sorted because marks come in list order.
        Click("OnInvertMarksClick");
        Assert.Equal(new[] { "a", "b", "big", "c", "sub" }, Marked(true).OrderBy(n => n));
        Click("OnUnmarkAllClick");
        Assert.Empty(Marked(true));
        Click("OnMarkAllClick");
        // Six entries: the five files and sub, with ".." left out.
        Assert.Equal(6, Marked(true).Length);
    }

    [Fact]
    public void NamesAndPathsGoToTheClipboardAndListsAreSavedAndLoadedBack()
    {
        // a.log shares a's name with a.txt, and e.TXT has an upper-case extension, so the checks
        // below cover name clashes and case.
        File.WriteAllText(Path.Combine(data, "a.log"), "");
        File.WriteAllText(Path.Combine(data, "e.TXT"), "");
        Start(data, right);
        ListView list = Pane(true).FileList;
        Focus(true, "c");
        Click("OnCopyNameClick");
        Assert.Equal("c.txt", Clipboard.GetText());
        Click("OnCopyPathClick");
        Assert.Equal(data + "c.txt", Clipboard.GetText());
        Click("OnCopyFolderPathClick");
        Assert.Equal(data, Clipboard.GetText());

        // The extension is compared in lower case, so a.txt, c.txt and e.TXT are marked. ToList
        // copies the matches before the loop changes focus.
        foreach (ListViewItem item in list.Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text.ToLower() == "txt").ToList())
        {
            item.Focused = true;
            Call(form, "OnLeftListKeyDown", list, new KeyEventArgs(Keys.Insert));
        }
        Click("CopyMarkedNames");
        // Each name is followed by CRLF, and copying the names also clears the marks.
        Assert.Equal("a.txt\r\nc.txt\r\ne.TXT\r\n", Clipboard.GetText());
        Assert.Empty(Marked(true));

        // With nothing marked, inverting marks every entry except "..".
        Click("OnInvertMarksClick");
        dialogs.Expect<MaskFileDialog>(d => { d.MaskCombo.Text = "*.log;*.dat;sub"; d.DialogResult = DialogResult.OK; });
        // Numpad minus opens the mask dialog. The semicolon list also matches the folder sub, so
        // only the three txt files stay marked.
        Call(form, "OnLeftListKeyDown", list, new KeyEventArgs(Keys.Subtract)); // numpad minus: unmark a group
        string lst = Path.Combine(root, "marked.lst");
        AnswerFile(lst);
        // The saved list holds one full path per line, in list order.
        Click("SaveMarkedPaths");
        Assert.Equal(new[] { data + "a.txt", data + "c.txt", data + "e.TXT" }, File.ReadAllLines(lst));
        Click("OnUnmarkAllClick");
        AnswerFile(lst);
        // Importing marks the entries whose paths are in the file.
        Click("ImportMarkedFiles");
        Assert.Equal(new[] { "a", "c", "e" }, Marked(true));
        // The first marked item is a.txt rather than a.log, so the import matches the extension as
        // well as the name.
        Assert.Equal("txt", list.Items.Cast<ListViewItem>().First(FileUtils.IsMarked).SubItems[1].Text);
    }

    [Fact]
    public void SaveNowAndExitKeepTheTabsWithFolderLayoutSortAndFilterForTheNextStart()
    {
        Start(data, right);
        Click("OnNewTabMenuClick");
        Answer(Path.Combine(data, "sub"));
        Click("GoToDirectory");
        Click("OnSplitLayoutClick");
        Pane(true).SortColumn = 3;
        Pane(true).ShowHidden = true;
        // Saving writes the settings file and stores both left tabs.
        Click("OnSaveSettingsClick");
        Assert.True(File.Exists(AppSettings.SettingsFile));
        Assert.Equal(2, AppSettings.LeftTabStates.Count);

        ComboBox box = Field<ComboBox>(form, "commandLineBox");
        // The line changes the second left tab, which is active, to right after the save. Exit has
        // to store this change for the restart to show it.
        box.Text = "cd " + right;
        Call(form, "OnCommandLineKeyDown", box, new KeyEventArgs(Keys.Return));
        Click("OnExitClick");
        Assert.True(form.IsDisposed);
        // The command history is kept in history.txt beside the program's assembly, and the
        // finally block removes it.
        string history = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "history.txt");
        try
        {
            // The lists are cleared so the restarted form has to take its tabs from the settings
            // file.
            AppSettings.LeftTabStates.Clear();
            AppSettings.RightTabStates.Clear();
            form = new MainForm();
            form.Show();
            Application.DoEvents();
            Assert.Equal(2, Field<TabControl>(form, "LeftTabs").TabCount);
            FilePane pane = Pane(true);
            Assert.Equal(right, pane.CurrentPath);
            Assert.Equal(FilePane.IconSize.Left, pane.IconMode);
            Assert.Equal(3, pane.SortColumn);
            Assert.True(pane.ShowHidden);
            Field<TabControl>(form, "LeftTabs").SelectedIndex = 0;
            // The first tab kept data, its own folder at the time of the save.
            Assert.Equal(data, Pane(true).CurrentPath);
            Assert.Contains("cd " + right, Field<ComboBox>(form, "commandLineBox").Items.Cast<string>());
        }
        finally
        {
            File.Delete(history);
        }
    }

    [Fact]
    public void AChangeMadeWhileTheWindowIsInactiveIsListedWhenItIsActiveAgain()
    {
        Start(data, right);
        // After this handler runs, changes in the panes' folders set filesChanged instead of
        // reloading the panes.
        Call(form, "ResetStateAndWatch", form, EventArgs.Empty);
        File.WriteAllText(Path.Combine(right, "outside.txt"), "o");
        // The test waits up to 50 × 100 ms = 5 s for the watcher to flag the write, handling
        // window messages meanwhile.
        for (int wait = 0; wait < 50 && !Field<bool>(form, "filesChanged"); wait++)
        {
            Thread.Sleep(100);
            Application.DoEvents();
        }
        // The watcher is taken before the reset so the test can check afterwards that the reset
        // disposed it.
        FileSystemWatcher watcher = Field<FileSystemWatcher>(form, "leftWatcher");
        Call(form, "ResetWatchers", form, EventArgs.Empty);
        Assert.Throws<ObjectDisposedException>(() => watcher.EnableRaisingEvents = true); // its inotify instance is freed
        // The timer tick reloads the panes once filesChanged is set, so the right pane lists the
        // new file.
        Click("OnDriveTimerTick");
        Assert.Contains("outside.txt", Names(false));
    }
}
