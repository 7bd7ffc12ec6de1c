using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// Starts the real MainForm through its own start-up (OnFormLoad) on a folder made here, opens a subfolder with
// Enter and goes back up with Backspace, and checks what the left pane lists each time. Start-up reads the saved
// settings (AppSettings.SettingsFile, under $HOME/.config): run the tests with a HOME of their own, so that saved
// tabs do not replace the ones set here.
public class StartupBrowsingTests
{
    private static string[] Names(FilePane pane)
    {
        return pane.FileList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    [Fact]
    public void LeftPaneOpensASubfolderAndGoesBackUp()
    {
        string root = Path.Combine(Path.GetTempPath(), "kc-browse-" + Guid.NewGuid().ToString("N"));
        string data = Path.Combine(root, "data");
        Directory.CreateDirectory(Path.Combine(data, "sub", "inner"));
        File.WriteAllText(Path.Combine(data, "sub", "note.txt"), "x");
        File.WriteAllText(Path.Combine(data, "top.txt"), "x");
        // CurrentPath always ends in a separator, so the start path is given in that form to
        // compare equal.
        string start = data + Path.DirectorySeparatorChar;
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        try
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                FilePane pane = (FilePane)Call(form, "GetActiveTab", true);
                Assert.Equal(start, pane.CurrentPath);
                // Names are shown without extensions, ".." first and folders before files.
                Assert.Equal(new[] { "..", "sub", "top" }, Names(pane));

                ListViewItem sub = pane.FileList.Items.Cast<ListViewItem>().First(i => i.Text == "sub");
                // Enter acts on the focused item, so it is focused as well as selected.
                sub.Selected = true;
                sub.Focused = true;
                Call(form, "OnLeftListKeyDown", pane.FileList, new KeyEventArgs(Keys.Return));
                Assert.Equal(Path.Combine(data, "sub") + Path.DirectorySeparatorChar, pane.CurrentPath);
                Assert.Equal(new[] { "..", "inner", "note" }, Names(pane));

                Call(form, "OnLeftListKeyDown", pane.FileList, new KeyEventArgs(Keys.Back));
                Assert.Equal(start, pane.CurrentPath);
                Assert.Equal(new[] { "..", "sub", "top" }, Names(pane));
                // Going back up focuses the folder just left, not the first item.
                Assert.Equal("sub", pane.FileList.FocusedItem.Text);
            }
        }
        finally
        {
            // The whole tree is removed even when an assertion fails.
            Directory.Delete(root, true);
        }
    }
}
