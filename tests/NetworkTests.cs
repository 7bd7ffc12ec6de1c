/*
 * Every test except the site-list one runs inside Run. Run builds a temporary FTP root and local
 * folder, starts pyftpdlib on a free loopback port, opens MainForm with both panes on the local
 * folder, and afterwards kills the server and removes the folders and the settings file. Dialog
 * answers are (type, action) pairs built by On, Ok and OnMessage and queued in order by Answer.
 * They must be queued before the handler that opens the dialogs runs. Transfers and downloads
 * finish in the background, so the tests poll their results with Dialogs.WaitFor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// The network jobs through MainForm's own handlers, against servers started here on 127.0.0.1 (pyftpdlib, Python's
// http.server). The dialogs the code opens modally are filled and closed by Dialogs, in the order they come.
public class NetworkTests
{
    /// <summary>
    /// These flags reach private fields such as leftPaneActive and leftTabIndex.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    private static string[] Names(FilePane pane)
    {
        // Items show names without extensions, so a.txt appears as "a".
        return pane.FileList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    private static void Select(FilePane pane, string text)
    {
        // The old selection is cleared first so that the handler acts on this one item only.
        pane.FileList.SelectedItems.Clear();
        ListViewItem item = pane.FileList.Items.Cast<ListViewItem>().First(i => i.Text == text);
        item.Selected = true;
        item.Focused = true;
    }

    // Each step answers the next dialog, which must be of the step's type.
    private static Dialogs Answer(params Tuple<Type, Action<Form>>[] steps)
    {
        Dialogs dialogs = new Dialogs();
        foreach (Tuple<Type, Action<Form>> step in steps)
        {
            // IsInstanceOfType also accepts forms derived from the step's type.
            dialogs.Expect(step.Item1.IsInstanceOfType, step.Item2);
        }
        return dialogs;
    }

    private static Tuple<Type, Action<Form>> On<T>(Action<T> act) where T : Form
    {
        // The typed action is wrapped so it can run on a plain Form by casting it.
        return Tuple.Create<Type, Action<Form>>(typeof(T), f => act((T)f));
    }

    // a MessageBox: its text is read, then its button number `button` is clicked
    private static Tuple<Type, Action<Form>> OnMessage(Action<string> read, int button = 0)
    {
        // Mono shows a MessageBox as a private nested MessageBoxForm. Its text and buttons are
        // read from that form's private fields.
        Type box = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        return Tuple.Create<Type, Action<Form>>(box, f => { read(Field<string>(f, "msgbox_text")); Field<Button[]>(f, "buttons")[button].PerformClick(); });
    }

    private static Tuple<Type, Action<Form>> Ok<T>(Action<T> fill) where T : Form
    {
        // Setting DialogResult to OK after filling the fields closes the modal dialog as accepted.
        return On<T>(f => { fill(f); f.DialogResult = DialogResult.OK; });
    }

    private static Process StartServer(string arguments, int port)
    {
        // /usr/bin/python3 is used if it exists; otherwise python3 is looked up on the PATH.
        string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
        // stderr is redirected and read asynchronously into an empty handler, which discards the
        // server's log while keeping the pipe drained.
        Process server = Process.Start(new ProcessStartInfo(python, arguments) { UseShellExecute = false, RedirectStandardError = true });
        server.ErrorDataReceived += (s, e) => { };
        server.BeginErrorReadLine();
        // The loop tries to connect up to 100 times, 100 ms apart, so a server gets about 10 s to
        // start listening. A successful connection is closed at once.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return server;
            }
            catch (SocketException)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        server.Kill();
        throw new InvalidOperationException("server did not start: " + arguments);
    }

    private static int FreePort()
    {
        // Port 0 lets the system choose a free port. The listener is stopped so the server can
        // bind that port.
        TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // A main window whose both panes show local, with the left one active; the FTP root holds a.txt and docs/readme.md.
    private static void Run(Action<MainForm, string, string, int> test)
    {
        string root = Path.Combine(Path.GetTempPath(), "kc-net-" + Guid.NewGuid().ToString("N"));
        string ftp = Path.Combine(root, "ftp"), local = Path.Combine(root, "local");
        Directory.CreateDirectory(Path.Combine(ftp, "docs"));
        Directory.CreateDirectory(local);
        File.WriteAllText(Path.Combine(ftp, "a.txt"), "a");
        File.WriteAllText(Path.Combine(ftp, "docs", "readme.md"), "readme");
        File.WriteAllText(Path.Combine(local, "up.txt"), "up");
        string start = local + Path.DirectorySeparatorChar;
        // The folder path with a trailing separator is the form the pane reports as its current
        // folder.
        File.Delete(AppSettings.SettingsFile); // start-up reads it: the tabs set here must stay
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(start, FilePane.IconSize.Sync, 0, false));
        int port = FreePort();
        Process server = StartServer("-m pyftpdlib -i 127.0.0.1 -p " + port + " -u user -P pass -w -d " + ftp, port);
        try
        {
            // The using block disposes the form before the finally block kills the server and
            // deletes the folders.
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                // The field is set directly, so the left pane counts as active whatever has the
                // focus.
                typeof(MainForm).GetField("leftPaneActive", Any).SetValue(form, true);
                test(form, ftp, local, port);
            }
        }
        finally
        {
            server.Kill();
            server.WaitForExit();
            Directory.Delete(root, true);
            File.Delete(AppSettings.SettingsFile);
        }
    }

    private static Tuple<Type, Action<Form>> Connect(int port)
    {
        // Clearing anonymousCheck makes the connection ask for a login, which is answered by the
        // PasswordDialog step.
        return Ok<ConnectDialog>(d => { d.nameCombo.Text = "127.0.0.1:" + port; d.anonymousCheck.Checked = false; });
    }

    private static Tuple<Type, Action<Form>> Login(string password)
    {
        return Ok<PasswordDialog>(d => { d.usernameTextBox.Text = "user"; d.passwordTextBox.Text = password; });
    }

    [Fact]
    public void FtpPaneConnectsBrowsesTransfersAndDisconnectsWithItsTab()
    {
        Run((form, ftp, local, port) =>
        {
            FilePane pane = (FilePane)Call(form, "GetActiveTab", true);
            FilePane other = (FilePane)Call(form, "GetActiveTab", false);
            string error = null;
            // The wrong password fails: the server's reply, starting with FTP's 530 "not logged
            // in" code, is read from the message box. A second connect with the right password
            // then succeeds.
            using (Answer(Connect(port), Login("wrong"), OnMessage(t => error = t), Connect(port), Login("pass")))
            {
                Call(form, "ConnectRemote", form, EventArgs.Empty);
                Assert.StartsWith("530", error);
                // After the failed login the pane is still local and no open connection is
                // recorded.
                Assert.Equal(FilePane.PaneKind.Local, pane.Kind);
                Assert.Empty(Field<System.Collections.IList>(form, "openFolders"));

                Call(form, "ConnectRemote", form, EventArgs.Empty);
            }
            Assert.Equal(FilePane.PaneKind.Remote, pane.Kind);
            Assert.Equal(new[] { "..", "docs", "a" }, Names(pane));
            Assert.Equal("127.0.0.1:" + port, AppSettings.RecentConnections[0]);
            // The connection also appears in the right drive box, as an entry whose text starts
            // with "#0".
            Assert.Contains(Field<ToolStripComboBox>(form, "rightDriveBox").Items.Cast<object>(), i => i.ToString().StartsWith("#0"));

            Select(pane, "docs");
            Call(form, "OnLeftListKeyDown", pane.FileList, new KeyEventArgs(Keys.Return));
            // RemotePath keeps slashes at both ends, as in "/docs/".
            Assert.Equal("/docs/", pane.RemotePath);
            Assert.Equal(new[] { "..", "readme" }, Names(pane));

            // F5 from the server into the right pane, F5 and F6 from the right pane up to the server
            Select(pane, "readme");
            // One picker is accepted unchanged for each transfer: the copy down, the copy up and
            // the move up.
            using (Answer(Ok<OptionPickerDialog>(d => { }), Ok<OptionPickerDialog>(d => { }), Ok<OptionPickerDialog>(d => { })))
            {
                Call(form, "OnCopyClick", form, EventArgs.Empty);
                Dialogs.WaitFor(() => File.Exists(Path.Combine(local, "readme.md")));
                // With the right pane active, copy and move send the right pane's selection to the
                // FTP pane's current folder, /docs.
                typeof(MainForm).GetField("leftPaneActive", Any).SetValue(form, false);
                Select(other, "up");
                Call(form, "OnCopyClick", form, EventArgs.Empty);
                Dialogs.WaitFor(() => File.Exists(Path.Combine(ftp, "docs", "up.txt")));
                File.WriteAllText(Path.Combine(local, "mv.txt"), "mv");
                // The pane is reloaded so that the newly written mv.txt is in the list before it
                // is selected.
                Call(form, "ReloadPane", false);
                Select(other, "mv");
                Call(form, "OnMoveClick", form, EventArgs.Empty);
                // The move is finished only when the file is on the server and gone from the local
                // folder.
                Dialogs.WaitFor(() => File.Exists(Path.Combine(ftp, "docs", "mv.txt")) && !File.Exists(Path.Combine(local, "mv.txt")));
            }
            Assert.Equal("readme", File.ReadAllText(Path.Combine(local, "readme.md")));
            Assert.Equal("up", File.ReadAllText(Path.Combine(ftp, "docs", "up.txt")));

            // F7 and F8 on the server
            typeof(MainForm).GetField("leftPaneActive", Any).SetValue(form, true);
            using (Answer(Ok<OptionPickerDialog>(d => d.SelectionCombo.Text = "made")))
            {
                Call(form, "OnNewFolderClick", form, EventArgs.Empty);
            }
            Assert.True(Directory.Exists(Path.Combine(ftp, "docs", "made")));
            // The test waits until the remote listing shows the new folder before selecting it.
            Dialogs.WaitFor(() => Names(pane).Contains("made"));
            Select(pane, "made");
            // The delete confirmation is answered with its first button.
            using (Answer(OnMessage(t => { }, 0)))
            {
                Call(form, "DeleteSelected", true);
                Dialogs.WaitFor(() => !Directory.Exists(Path.Combine(ftp, "docs", "made")));
            }

            // closing the FTP tab closes the connection and its drive entry
            Call(form, "AddTab", true, local + Path.DirectorySeparatorChar);
            Field<TabControl>(form, "LeftTabs").SelectedIndex = 0;
            typeof(MainForm).GetField("leftTabIndex", Any).SetValue(form, 0);
            Call(form, "RemoveTab", true);
            Assert.Empty(Field<System.Collections.IList>(form, "openFolders"));
            Assert.Null(pane.Connection);
        });
    }

    [Fact]
    public void SiteManagerAddsAProfileSavesItAndConnectsToItsFolder()
    {
        Run((form, ftp, local, port) =>
        {
            // The site list starts empty, so the profile added here is its only entry.
            ToolEntry.Entries.Clear();
            // The sequence is: Add in the site list, the profile form filled in and confirmed,
            // then Apply, which connects the active pane to the profile's /docs folder.
            using (Answer(On<ItemListDialog>(d => Field<Button>(d, "btnAdd").PerformClick()),
                On<ServerProfileForm>(f =>
                {
                    Field<TextBox>(f, "nameTextBox").Text = "local";
                    Field<TextBox>(f, "serverTextBox").Text = "127.0.0.1:" + port;
                    Field<TextBox>(f, "userNameTextBox").Text = "user";
                    Field<TextBox>(f, "passwordTextBox").Text = "pass";
                    Field<TextBox>(f, "remoteDirTextBox").Text = "/docs";
                    Field<Button>(f, "okButton").PerformClick();
                }),
                On<ItemListDialog>(d => Field<Button>(d, "btnApply").PerformClick())))
            {
                Call(form, "OnFtpListClick", form, EventArgs.Empty);
            }
            FilePane pane = (FilePane)Call(form, "GetActiveTab", true);
            Assert.Equal(FilePane.PaneKind.Remote, pane.Kind);
            Assert.Equal("/docs/", pane.RemotePath);
            Assert.Equal(new[] { "..", "readme" }, Names(pane));

            // A fresh list is refilled by ConfigLoader from the settings file, which shows that
            // the profile was saved. Its Description holds the server address.
            ToolEntry.Entries = new System.Collections.Generic.List<ToolEntry>();
            new ConfigLoader(AppSettings.SettingsFile);
            Assert.Equal("127.0.0.1:" + port, ToolEntry.Entries.Single().Description);
        });
    }

    [Fact]
    public void SiteManagerListMovesTheDefaultFirstAndRemoves()
    {
        ToolEntry.Entries.Clear();
        foreach (string name in new[] { "a", "b", "c" })
        {
            ToolEntry.Entries.Add(new ToolEntry { DisplayName = name });
        }
        using (ItemListDialog dialog = new ItemListDialog())
        {
            dialog.Show();
            ListBox list = Field<ListBox>(dialog, "lsbProfiles");
            // The first entry is selected when the list opens.
            Assert.Equal(0, list.SelectedIndex);
            list.SelectedIndex = 2;
            // Setting c as default moves it to the front, and the selection follows it to index 0.
            Field<Button>(dialog, "btnSetAsDef").PerformClick();
            Assert.Equal("c a b", string.Join(" ", ToolEntry.Entries));
            Assert.Equal(0, list.SelectedIndex);
            list.SelectedIndex = 2;
            // Removing the last entry, b, moves the selection to the new last index, 1. The list
            // box shows the remaining entries.
            Field<Button>(dialog, "btnRemove").PerformClick();
            Assert.Equal("c a", string.Join(" ", ToolEntry.Entries));
            Assert.Equal(1, list.SelectedIndex);
            Assert.Equal("c a", string.Join(" ", list.Items.Cast<object>()));
        }
        File.Delete(AppSettings.SettingsFile); // the list saved the settings
    }

    [Fact]
    public void DownloadSavesAUrlIntoTheActiveFolderAndReportsAMissingFileLeavingTheOneThere()
    {
        Run((form, ftp, local, port) =>
        {
            // http.server serves the FTP root's docs folder, where readme.md lives.
            string web = Path.Combine(ftp, "docs");
            int httpPort = FreePort();
            Process http = StartServer("-m http.server --bind 127.0.0.1 " + httpPort + " --directory " + web, httpPort);
            try
            {
                Call(form, "ShowDownloadDialog", form, EventArgs.Empty);
                // The download dialog is not modal, so it is found among the open forms.
                FolderPropertiesForm dialog = Application.OpenForms.OfType<FolderPropertiesForm>().Single();
                Field<TextBox>(dialog, "urlTextBox").Text = "http://127.0.0.1:" + httpPort + "/readme.md";
                Call(dialog, "downloadButton_Click", dialog, EventArgs.Empty);
                // client is cleared when a download ends, which is what the test waits for.
                Dialogs.WaitFor(() => Field<object>(dialog, "client") == null);
                Assert.Equal("readme", File.ReadAllText(Path.Combine(local, "readme.md")));

                string error = null;
                // A file with the missing URL's name already exists. After the 404 it must still
                // hold its old content.
                File.WriteAllText(Path.Combine(local, "missing.bin"), "mine");
                using (Answer(OnMessage(t => error = t)))
                {
                    Field<TextBox>(dialog, "urlTextBox").Text = "http://127.0.0.1:" + httpPort + "/missing.bin";
                    Call(dialog, "downloadButton_Click", dialog, EventArgs.Empty);
                    Dialogs.WaitFor(() => error != null);
                }
                Assert.Contains("404", error);
                Assert.Equal("mine", File.ReadAllText(Path.Combine(local, "missing.bin")));
                dialog.Close();
            }
            finally
            {
                http.Kill();
                http.WaitForExit();
            }
        });
    }

    [Fact]
    public void PingAnswersForALocalHostAndIpInformationListsTheAdapters()
    {
        Run((form, ftp, local, port) =>
        {
            string answer = null, error = null;
            // Each ping run reads a host from a picker and reports it in a message box: first a
            // host that answers, then one that cannot be resolved.
            using (Answer(Ok<OptionPickerDialog>(d => d.SelectionCombo.Text = "127.0.0.1"), OnMessage(t => answer = t),
                Ok<OptionPickerDialog>(d => d.SelectionCombo.Text = "nosuchhost.invalid"), OnMessage(t => error = t)))
            {
                // the body of the thread that Ctrl+Shift+P starts
                Call(form, "RunPingTest");
                Call(form, "RunPingTest");
            }
            Assert.Contains(kControls.McMsg.LBL_HOSTIP + ": 127.0.0.1", answer);
            Assert.Contains("nosuchhost.invalid", error);

            // The IP information window lists addresses and adapters in two trees, and both get
            // nodes here.
            Call(form, "OnIpInfoClick", form, EventArgs.Empty);
            NetworkInfoForm info = Application.OpenForms.OfType<NetworkInfoForm>().Single();
            Assert.NotEmpty(Field<TreeView>(info, "addressesTreeView").Nodes);
            Assert.NotEmpty(Field<TreeView>(info, "adaptersTreeView").Nodes);
            info.Close();
        });
    }

    [Fact]
    public void SharingAndDriveMappingReportWhatTheSystemLacks()
    {
        Run((form, ftp, local, port) =>
        {
            string share = null, map = null;
            // Sharing and drive mapping each show one message box, which is read in turn.
            using (Answer(OnMessage(t => share = t), OnMessage(t => map = t)))
            {
                Call(form, "ShareFolder", form, EventArgs.Empty);
                Call(form, "OnMapNetworkDriveClick", form, EventArgs.Empty);
            }
            // WMI is not implemented by Mono, mpr.dll is a Windows library
            Assert.NotEmpty(share);
            Assert.Contains("mpr", map);
        });
    }
}
