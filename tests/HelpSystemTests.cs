using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// Help > Licence and About, Tools > Burn CD/DVD, Directory > Edit volume label and the delayed shell menu, each
// through the handler its menu item, key or mouse event is wired to on the real MainForm. Modal dialogs are read
// and closed by Dialogs.
public class HelpSystemTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-help-" + Guid.NewGuid().ToString("N"));
    private readonly MainForm form;

    public HelpSystemTests()
    {
        Directory.CreateDirectory(Path.Combine(root, "folder"));
        File.WriteAllText(Path.Combine(root, "a.txt"), "a");
        File.WriteAllText(Path.Combine(root, "b.txt"), "b");
        // Both panes start on the same folder.
        string start = root + Path.DirectorySeparatorChar;
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        form = new MainForm();
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        form.Dispose();
        // AppSettings is static; the options one test changes are reset so later tests start from
        // the defaults.
        AppSettings.ActiveOptions.CopyFrom(new OptionsData());
        Directory.Delete(root, true);
    }

    // calls the handler; once a visible form of type T is up, 'read' gets it, then it is closed
    private static void RunModal<T>(Action handler, Action<T> read, Action<Dialogs> more = null) where T : Form
    {
        // Disposing fails the test if the expected dialog never came or an answer threw.
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.Expect<T>(dialog =>
            {
                read(dialog);
                // Setting DialogResult closes a modal form, so Close is needed only when read gave
                // none.
                if (dialog.DialogResult == DialogResult.None)
                    dialog.Close();
            });
            // Further answers are queued after the T one, for dialogs the handler opens later.
            more?.Invoke(dialogs);
            handler();
        }
    }

    [Fact]
    public void LicenceMenuShowsTheLicenceText()
    {
        RunModal<OptionsForm>(() => Call(form, "ShowLicence", null, EventArgs.Empty), dialog =>
        {
            Assert.Equal(kControls.McMsg.MNU_HELP_LICENCE.Replace("&", ""), dialog.Text);
            Assert.Contains("kCommander", Field<TextBox>(dialog, "licenceTextBox").Text);
        });
    }

    [Fact]
    public void AboutMenuShowsNameAndVersion()
    {
        RunModal<AboutDialog>(() => Call(form, "ShowAbout", null, EventArgs.Empty), dialog =>
        {
            Assert.Equal("kCommander", Field<Label>(dialog, "nameLabel").Text);
            Assert.EndsWith(typeof(MainForm).Assembly.GetName().Version.ToString(), Field<Label>(dialog, "versionLabel").Text);
        });
    }

    // Help > Keyboard shortcuts hands the English help file beside the exe to Mono's help viewer (MONO_HELP_VIEWER)
    [Fact]
    public void KeyboardHelpOpensTheEnglishHelpFile()
    {
        string viewer = Path.Combine(root, "viewer.sh"), opened = Path.Combine(root, "opened");
        File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > " + opened + "\n");
        // The script must be executable for the viewer to run it.
        System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
        Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
        try
        {
            Call(form, "OnHelpRequested", null, EventArgs.Empty);
            Dialogs.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0);
        }
        finally
        {
            // Unset in a finally, so later tests do not start the script.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
        }
        string help = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "kCommander_en.chm");
        Assert.Contains(help, File.ReadAllText(opened));
        Assert.True(File.Exists(help));
    }

    // the marked file and folder (not the focused, unmarked one) go to the burner form; the marks are cleared
    [Fact]
    public void BurnListsTheMarkedFilesAndFoldersAndUnmarksThem()
    {
        FilePane pane = (FilePane)Call(form, "GetActiveTab", true);
        foreach (string name in new[] { "folder", "a" })
        {
            pane.FileList.Items.Cast<ListViewItem>().First(i => i.Text == name).Focused = true;
            Call(form, "ToggleFocusedMark", true, false);
        }
        // b is focused but unmarked, so it must not be listed.
        pane.FileList.Items.Cast<ListViewItem>().First(i => i.Text == "b").Focused = true;

        Call(form, "OnBurnClicked", null, EventArgs.Empty);
        // The burner form is not modal: it is already open when the handler returns, and the using
        // closes it.
        using (BurnUtils.BurnFrm burn = Application.OpenForms.OfType<BurnUtils.BurnFrm>().Single())
        {
            string[] listed = Field<ListView>(burn, "itemListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            Assert.Equal(new[] { Path.Combine(root, "folder"), Path.Combine(root, "a.txt") }, listed);
            Assert.Same(form, burn.Owner);
        }
        Assert.DoesNotContain(pane.FileList.Items.Cast<ListViewItem>(), FileUtils.IsMarked);
    }

    // a label the system refuses (Mono cannot set one) is reported with MSG_LABELEDIT
    [Fact]
    public void VolumeLabelThatCannotBeSetIsReported()
    {
        string caption = null;
        RunModal<OptionPickerDialog>(() => Call(form, "RenameVolumeLabel", null, EventArgs.Empty), picker =>
        {
            picker.SelectionCombo.Text = "DATA";
            picker.DialogResult = DialogResult.OK;
        }, dialogs => dialogs.Expect<Form>(box =>
        {
            caption = box.Text;
            box.Close();
        }));
        Assert.Equal(kControls.McMsg.MSG_WARNING, caption);
    }

    // right button held in a list: contextMenuTimer runs; on the fourth tick the shell menu is asked for (Explorer's menu
    // over COM, which fails under Mono and is passed over), and the timer stops
    [Fact]
    public void HeldRightButtonOpensTheDelayedShellMenu()
    {
        AppSettings.ActiveOptions.DelayedContextMenu = true;
        FilePane pane = (FilePane)Call(form, "GetActiveTab", true);
        Timer contextMenuTimer = Field<Timer>(form, "contextMenuTimer");

        Call(form, "OnFileListMouseDown", pane.FileList, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
        Assert.True(contextMenuTimer.Enabled);
        // Three ticks leave the timer running and the button still held down.
        for (int tick = 0; tick < 3; tick++)
            Call(form, "OnPollTimerTick", contextMenuTimer, EventArgs.Empty);
        Assert.True(contextMenuTimer.Enabled);
        Assert.True(Field<bool>(form, "rightButtonDown"));

        Call(form, "OnPollTimerTick", contextMenuTimer, EventArgs.Empty);
        Assert.False(contextMenuTimer.Enabled);
        Assert.False(Field<bool>(form, "rightButtonDown"));
    }
}
