/*
 * Drives MainForm's archive features end to end: each test builds fixtures under its own temporary
 * root, opens the form through WithForm, marks or opens items with Key and calls the form's
 * private handlers by name through Call. Run stores the answer for the dialogs a job opens, starts
 * the job and blocks until no OperationForm remains, so assertions see finished work. Message
 * boxes go to messages, not to answer, and tests assert on that list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DiscUtils.Iso9660;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static Reflect;

// The archive jobs through the real MainForm: Enter on an archive (browse), F5 out of an archive pane (extract),
// Alt+F5 (pack), Alt+F9 (unpack) and File > Create ISO image, on archives made here (SharpZipLib, the 7zz program,
// an RPM package written byte by byte). Modal dialogs (also those a task opens from its worker) are answered by Dialogs.
public class ArchiveTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance (xUnit builds one per test) keeps each test's tree apart; Dispose
    /// deletes it.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-arch-" + Guid.NewGuid().ToString("N"));
    private readonly string data, output;
    /// <summary>
    /// Filled by Dialogs.Record; the ISO test also adds its dialog's defaults here to compare them
    /// after the form closes.
    /// </summary>
    private readonly List<string> messages = new List<string>();

    public ArchiveTests()
    {
        data = Path.Combine(root, "data");
        output = Path.Combine(root, "out");
        Directory.CreateDirectory(Path.Combine(data, "src", "sub", "deep"));
        Directory.CreateDirectory(output);
        File.WriteAllText(Path.Combine(data, "src", "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(data, "src", "b.log"), "beta");
        File.WriteAllText(Path.Combine(data, "src", "sub", "c.txt"), "gamma");
        File.WriteAllText(Path.Combine(data, "src", "sub", "deep", "d.txt"), "delta");
    }

    public void Dispose()
    {
        // Tests set CurrentArchiveType on the shared active options, so these are reset before the
        // next test builds its form.
        AppSettings.ActiveOptions.CopyFrom(new OptionsData());
        Directory.Delete(root, true);
    }

    private static string[] Names(FilePane pane)
    {
        // The extension sits in the second column, so a name is rebuilt as Text, dot, extension: b
        // and log give b.log; folders and .. have none.
        return pane.FileList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.Length > 0 ? i.Text + "." + i.SubItems[1].Text : i.Text).ToArray();
    }

    // Focuses the item (name with extension) of the left pane and presses the key there.
    private static void Key(MainForm form, FilePane pane, string name, Keys key)
    {
        // First throws on an unknown name, failing the test at once; clearing the other selections
        // leaves only this item selected and focused for the handler.
        ListViewItem item = pane.FileList.Items.Cast<ListViewItem>().First(i => (i.SubItems[1].Text.Length > 0 ? i.Text + "." + i.SubItems[1].Text : i.Text) == name);
        foreach (ListViewItem other in pane.FileList.SelectedItems) other.Selected = false;
        item.Selected = true;
        item.Focused = true;
        Call(form, "OnLeftListKeyDown", pane.FileList, new KeyEventArgs(key));
    }

    // Runs the form with the left pane in folder and the right one in the output folder. Dialogs answers the modal
    // dialogs (also those a task opens from its worker): message boxes are recorded and closed, the others are
    // handed to the answer of Run, else cancelled.
    private void WithForm(string folder, Action<MainForm, FilePane> job)
    {
        // Each side gets exactly one saved tab before MainForm is built, left in folder, right in
        // output.
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(folder + Path.DirectorySeparatorChar, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(output + Path.DirectorySeparatorChar, FilePane.IconSize.Sync, 0, false));
        using (MainForm form = new MainForm())
        using (new Dialogs(dialog =>
        {
            if (Dialogs.Record(dialog, messages)) return;
            // answer is read when each dialog opens, so it belongs to whichever Run is waiting at
            // that moment.
            if (answer != null) answer(dialog);
            else dialog.DialogResult = DialogResult.Cancel;
        }))
        {
            form.Show();
            Application.DoEvents();
            job(form, (FilePane)Call(form, "GetActiveTab", true));
        }
    }

    private Action<Form> answer;

    // Starts a job whose dialogs get the answer, and waits until its task is done.
    private void Run(Action start, Action<Form> answer)
    {
        this.answer = answer;
        start();
        // Polls until no OperationForm is open, so answer stays set for dialogs the worker opens
        // late.
        Dialogs.WaitFor(() => !Application.OpenForms.OfType<OperationForm>().Any());
        this.answer = null;
    }

    /// <summary>
    /// A null password gives a plain zip; sub/deep has no entry of its own, so browsing also covers
    /// folders known only from entry paths.
    /// </summary>
    private void MakeZip(string path, string password)
    {
        using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
        {
            zip.Password = password;
            foreach (string name in new[] { "a.txt", "b.log", "sub/", "sub/c.txt", "sub/deep/d.txt" })
            {
                ZipEntry entry = new ZipEntry(name);
                if (name == "sub/") entry.ExternalFileAttributes = 0x12; // as Windows stores a hidden folder: Directory and Hidden
                zip.PutNextEntry(entry);
                if (!name.EndsWith("/")) { byte[] bytes = File.ReadAllBytes(Path.Combine(data, "src", name)); zip.Write(bytes, 0, bytes.Length); }
            }
        }
    }

    private void MakeTgz(string path)
    {
        // Both entries sit under tgz/, which unpacking keeps (output/tgz/sub/c.txt) and the copied
        // inner tar shows (tgz/a.txt).
        using (TarOutputStream tar = new TarOutputStream(new GZipOutputStream(File.Create(path)), Encoding.UTF8))
        {
            foreach (string name in new[] { "a.txt", "sub/c.txt" })
            {
                byte[] bytes = File.ReadAllBytes(Path.Combine(data, "src", name));
                TarEntry entry = TarEntry.CreateTarEntry("tgz/" + name);
                entry.Size = bytes.Length;
                tar.PutNextEntry(entry);
                tar.Write(bytes, 0, bytes.Length);
                tar.CloseEntry();
            }
        }
    }

    private static void SevenZip(string arguments, string folder)
    {
        // Standard output is read to its end before WaitForExit so a full pipe cannot stall 7zz.
        using (Process process = Process.Start(new ProcessStartInfo("/usr/bin/7zz", arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true }))
        {
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
        }
    }

    // An RPM package: lead, empty signature and header, gzip-compressed cpio ("newc") payload.
    private static void MakeRpm(string path)
    {
        MemoryStream cpio = new MemoryStream();
        Action<string, string, int> add = (name, text, mode) =>
        {
            byte[] body = Encoding.ASCII.GetBytes(text), key = Encoding.ASCII.GetBytes(name + "\0");
            // The magic and thirteen eight-digit hex fields make 6 + 13 × 8 = 110 bytes; the
            // fields include the body length and the name length with its trailing zero.
            string header = "070701" + string.Concat(new long[] { 0, mode, 0, 0, 1, 1700000000, body.Length, 0, 0, 0, 0, key.Length, 0 }.Select(v => v.ToString("X8")));
            cpio.Write(Encoding.ASCII.GetBytes(header), 0, 110);
            cpio.Write(key, 0, key.Length);
            // Header and name are padded to a multiple of four: ./usr/share/pkg/one.txt plus its
            // zero is 24 bytes, 110 + 24 = 134, so 2 zero bytes follow; the outer % 4 turns an
            // aligned 4 into 0.
            cpio.Write(new byte[(4 - (110 + key.Length) % 4) % 4], 0, (4 - (110 + key.Length) % 4) % 4);
            cpio.Write(body, 0, body.Length);
            // Same rule for the body: one is 3 bytes, so 1 zero byte follows.
            cpio.Write(new byte[(4 - body.Length % 4) % 4], 0, (4 - body.Length % 4) % 4);
        };
        // No entry is written for sub; the listing under pkg must still show it, from two.txt's
        // path.
        add("./usr/share/pkg", "", 0x41ED);
        add("./usr/share/pkg/one.txt", "one", 0x81A4);
        add("./usr/share/pkg/sub/two.txt", "two", 0x81A4);
        add("TRAILER!!!", "", 0);
        using (FileStream file = File.Create(path))
        {
            // A 96-byte lead, then two 16-byte header records at 96 and 112 whose bytes after the
            // magic stay zero, so signature and header are empty and the gzip payload starts at
            // byte 128.
            byte[] lead = new byte[96 + 32];
            new byte[] { 0xED, 0xAB, 0xEE, 0xDB }.CopyTo(lead, 0);
            new byte[] { 0x8E, 0xAD, 0xE8, 0x01 }.CopyTo(lead, 96);
            new byte[] { 0x8E, 0xAD, 0xE8, 0x01 }.CopyTo(lead, 112);
            file.Write(lead, 0, lead.Length);
            using (GZipOutputStream gzip = new GZipOutputStream(file)) cpio.WriteTo(gzip);
        }
    }

    [Fact]
    public void BrowseWalksTheZipsFoldersAndLeavesAtItsRoot()
    {
        MakeZip(Path.Combine(data, "test.zip"), null);
        WithForm(data, (form, pane) =>
        {
            Key(form, pane, "test.zip", Keys.Return);
            Assert.Equal(FilePane.PaneKind.Archive, pane.Kind);
            Assert.Equal(new[] { "..", "sub", "a.txt", "b.log" }, Names(pane));
            // sub carries the Directory and Hidden bits MakeZip set, hence the hidden-folder icon.
            Assert.Equal(AppSettings.HiddenFolderIconIndex, pane.FileList.Items[1].ImageIndex);
            Key(form, pane, "sub", Keys.Return);
            // deep is listed and entered though the zip has no entry for it.
            Key(form, pane, "deep", Keys.Return);
            Assert.Equal("sub/deep", pane.ArchiveFolder);
            Assert.Equal(new[] { "..", "d.txt" }, Names(pane));
            // Backspace goes up one folder whatever item is focused; at the archive root it leaves
            // the archive and focuses the zip, shown as test plus its extension column.
            Key(form, pane, "d.txt", Keys.Back);
            Key(form, pane, "deep", Keys.Back);
            Assert.Equal(new[] { "..", "sub", "a.txt", "b.log" }, Names(pane));
            Key(form, pane, "sub", Keys.Back);
            Assert.Equal(FilePane.PaneKind.Local, pane.Kind);
            Assert.Equal("test", pane.FileList.FocusedItem.Text);
        });
    }

    // Each kind goes to its LoadArchive branch: tgz lists NAME.tar, rpm its cpio payload, 7z and xz SevenZipExtractor.
    [Fact]
    public void TheOtherKindsListTheirEntries()
    {
        MakeTgz(Path.Combine(data, "pack.tgz"));
        MakeRpm(Path.Combine(data, "pkg.rpm"));
        // 7zz runs inside src, so pack.7z, written to data, stores a.txt and sub with paths
        // relative to src.
        SevenZip("a ../pack.7z a.txt sub", Path.Combine(data, "src"));
        SevenZip("a -txz ../b.log.xz b.log", Path.Combine(data, "src"));
        WithForm(data, (form, pane) =>
        {
            // Each array is the archive's name, then the names expected inside it: the tgz shows
            // its inner tar, the xz file its name less .xz.
            foreach (var listing in new[] { new[] { "pack.tgz", "..", "pack.tar" }, new[] { "pkg.rpm", "..", "usr" }, new[] { "pack.7z", "..", "sub", "a.txt" }, new[] { "b.log.xz", "..", "b.log" } })
            {
                Key(form, pane, listing[0], Keys.Return);
                Assert.Equal(FilePane.PaneKind.Archive, pane.Kind);
                Assert.Equal(listing.Skip(1).ToArray(), Names(pane));
                if (listing[0] == "pack.tgz")
                {
                    // The inner tar is marked and copied to output as one file with the copy
                    // dialog accepted.
                    Key(form, pane, "pack.tar", Keys.Insert);
                    Run(() => Call(form, "OnCopyClick", null, EventArgs.Empty), dialog => dialog.DialogResult = DialogResult.OK);
                }
                Key(form, pane, "..", Keys.Return);
            }
            using (TarInputStream tar = new TarInputStream(File.OpenRead(Path.Combine(output, "pack.tar")), Encoding.UTF8))
                Assert.Equal("tgz/a.txt", tar.GetNextEntry().Name);
            Key(form, pane, "pkg.rpm", Keys.Return);
            Key(form, pane, "usr", Keys.Return);
            Key(form, pane, "share", Keys.Return);
            Key(form, pane, "pkg", Keys.Return);
            Assert.Equal(new[] { "..", "sub", "one.txt" }, Names(pane));
            Assert.Empty(messages);
        });
    }

    [Fact]
    public void ExtractAsksThePasswordAndReportsAWrongOne()
    {
        MakeZip(Path.Combine(data, "secret.zip"), "right");
        WithForm(data, (form, pane) =>
        {
            Key(form, pane, "secret.zip", Keys.Return);
            // Each round starts by checking output has no a.txt, so the second check shows the
            // wrong password extracted nothing.
            foreach (string password in new[] { "wrong", "right" })
            {
                Assert.False(File.Exists(Path.Combine(output, "a.txt")));
                Key(form, pane, "sub", Keys.Insert);
                Key(form, pane, "a.txt", Keys.Insert);
                Run(() => Call(form, "OnCopyClick", null, EventArgs.Empty), dialog =>
                {
                    // The picker gets the target folder and the password dialog the tried
                    // password; every dialog is then accepted.
                    if (dialog is OptionPickerDialog picker) picker.SelectionCombo.Text = output;
                    if (dialog is PasswordDialog passwordDialog) passwordDialog.passwordTextBox.Text = password;
                    dialog.DialogResult = DialogResult.OK;
                });
            }
            // One message box, the wrong-password report, over both rounds.
            Assert.Contains("password", Assert.Single(messages), StringComparison.OrdinalIgnoreCase);
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(output, "a.txt")));
            Assert.Equal("delta", File.ReadAllText(Path.Combine(output, "sub", "deep", "d.txt")));
            // Only the marked items come out: sub with all below it, and a.txt, but not b.log.
            Assert.False(File.Exists(Path.Combine(output, "b.log")));
        });
    }

    // Zip by OperationForm, 7z by the program of the Compressors page, rar refused while no program is set.
    [Fact]
    public void PackMakesZipAnd7zAndAsksForTheRarProgram()
    {
        // 7z packing runs this program; with no rar program set, rar packing stops with a message.
        AppSettings.SevenZipPath = "/usr/bin/7zz";
        AppSettings.RarPath = string.Empty;
        WithForm(Path.Combine(data, "src"), (form, pane) =>
        {
            List<string> paths = new List<string>();
            foreach (string kind in new[] { "zip", "7z", "rar" })
            {
                Key(form, pane, "sub", Keys.Insert);
                Key(form, pane, "a.txt", Keys.Insert);
                AppSettings.ActiveOptions.CurrentArchiveType = kind;
                Run(() => Call(form, "OnPackClick", null, EventArgs.Empty), dialog =>
                {
                    paths.Add(((NewArchiveDialog)dialog).PathBox.Text);
                    dialog.DialogResult = DialogResult.OK;
                });
                // The 7z archive comes from a separate process, which must end before the next
                // round and before src.7z is read.
                if (kind == "7z") FileUtils.LastProcess.WaitForExit();
                foreach (ListViewItem item in pane.FileList.Items) item.Tag = string.Empty;
            }
            // The zip has folder entries with a trailing slash, sub/deep/ included; names are
            // sorted ordinally before comparing.
            using (ZipFile zip = new ZipFile(Path.Combine(output, "src.zip")))
                Assert.Equal(new[] { "a.txt", "sub/", "sub/c.txt", "sub/deep/", "sub/deep/d.txt" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n, StringComparer.Ordinal));
            using (SevenZip.SevenZipExtractor packed = new SevenZip.SevenZipExtractor(Path.Combine(output, "src.7z")))
                Assert.Equal(new[] { "a.txt", "sub", "sub/c.txt", "sub/deep", "sub/deep/d.txt" }, packed.ArchiveFileData.Select(e => e.FileName.Replace('\\', '/')).OrderBy(n => n, StringComparer.Ordinal));
            // Each proposed path names the archive after the folder, src, in the other pane's
            // folder; rar still shows its dialog before it is refused.
            Assert.Equal(new[] { "zip", "7z", "rar" }.Select(kind => Path.Combine(output, "src." + kind)), paths);
            Assert.False(File.Exists(Path.Combine(output, "src.rar")));
            Assert.Contains(kControls.McMsg.MSG_PATHRAR, Assert.Single(messages));
        });
    }

    [Fact]
    public void UnpackExtractsEachMarkedArchiveAndDeletesThem()
    {
        MakeZip(Path.Combine(data, "one.zip"), null);
        MakeTgz(Path.Combine(data, "two.tgz"));
        WithForm(data, (form, pane) =>
        {
            Key(form, pane, "one.zip", Keys.Insert);
            Key(form, pane, "two.tgz", Keys.Insert);
            Run(() => Call(form, "OnUnpackClick", null, EventArgs.Empty), dialog =>
            {
                OptionPickerDialog picker = (OptionPickerDialog)dialog;
                picker.SelectionCombo.Text = output;
                // Checking the option makes unpack delete the archives, as the last assertion
                // checks.
                picker.OptionCheck.Checked = true;
                dialog.DialogResult = DialogResult.OK;
            });
        });
        // Checked after the form is gone: the zip unpacks straight into output, while the tgz goes
        // through gzip and tar and keeps its tgz/ prefix.
        Assert.Equal("delta", File.ReadAllText(Path.Combine(output, "sub", "deep", "d.txt")));
        Assert.Equal("gamma", File.ReadAllText(Path.Combine(output, "tgz", "sub", "c.txt")));
        Assert.False(File.Exists(Path.Combine(data, "one.zip")) || File.Exists(Path.Combine(data, "two.tgz")));
    }

    [Fact]
    public void IsoImageHoldsTheMarkedItems()
    {
        WithForm(Path.Combine(data, "src"), (form, pane) =>
        {
            Key(form, pane, "sub", Keys.Insert);
            Key(form, pane, "a.txt", Keys.Insert);
            Run(() => Call(form, "CreateIsoImage", null, EventArgs.Empty), dialog =>
            {
                Asn1ExportDialog iso = (Asn1ExportDialog)dialog;
                messages.Add(iso.PathBox.Text + " " + iso.NameBox.Text);
                iso.NameBox.Text = "KCTEST";
                dialog.DialogResult = DialogResult.OK;
            });
        });
        // The defaults were output/src.iso and SRC, the folder's name in upper case.
        Assert.Equal(new[] { Path.Combine(output, "src.iso") + " SRC" }, messages);
        using (FileStream file = File.OpenRead(Path.Combine(output, "src.iso")))
        {
            CDReader image = new CDReader(file, true);
            Assert.Equal("KCTEST", image.VolumeLabel);
            // CDReader is told to read Joliet names; Split cuts any ;version suffix before
            // comparing.
            Assert.Equal(new[] { "\\a.txt", "\\sub" }, image.GetFileSystemEntries("\\").Select(n => n.Split(';')[0]).OrderBy(n => n));
            // d.txt two levels below sub shows a marked folder goes in with all it holds.
            using (StreamReader reader = new StreamReader(image.OpenFile("\\sub\\deep\\d.txt", FileMode.Open))) Assert.Equal("delta", reader.ReadToEnd());
        }
    }
}
