using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// Checksums, encryption and signatures, run through the real MainForm on folders made here: the left
// pane shows L, the right pane R. Files are marked with Insert and the menu or key handlers are called; the modal
// dialogs they open are answered by Dialogs, which also closes each message box and records its text.
public class SecurityTests : IDisposable
{
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    private readonly string root = Path.Combine(Path.GetTempPath(), "kc-sec-" + Guid.NewGuid().ToString("N"));
    private readonly string left, right;
    private readonly MainForm form;

    public SecurityTests()
    {
        left = Path.Combine(root, "L") + Path.DirectorySeparatorChar;
        right = Path.Combine(root, "R") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(left);
        Directory.CreateDirectory(right);
        File.WriteAllText(left + "a.txt", "hello one\n");
        File.WriteAllText(left + "b.txt", "second file\n");
        File.WriteAllBytes(left + "c.bin", Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray());
        AppSettings.LeftTabStates.Clear();
        AppSettings.LeftTabStates.Add(new AppSettings.TabSnapshot(left, FilePane.IconSize.Sync, 0, false));
        AppSettings.RightTabStates.Clear();
        AppSettings.RightTabStates.Add(new AppSettings.TabSnapshot(right, FilePane.IconSize.Sync, 0, false));
        form = new MainForm();
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(root, true);
    }

    private FilePane Pane(bool isLeft)
    {
        // The handlers act on the active pane, so it is set first; the reload lists files written
        // since, such as L.sfv.
        form.GetType().GetField("leftPaneActive", Any).SetValue(form, isLeft);
        FilePane pane = (FilePane)Call(form, "GetActiveTab", isLeft);
        Call(form, "ReloadPane", isLeft);
        return pane;
    }

    private static string Name(ListViewItem item)
    {
        // Only entries with an extension get the dot: "L" and "sfv" give "L.sfv", while ".." stays
        // "..".
        return item.SubItems[1].Text.Length > 0 ? item.Text + "." + item.SubItems[1].Text : item.Text;
    }

    // Reloads the pane, focuses each named file and presses key (Insert marks it, Return opens it, None: focus only).
    private void Press(bool isLeft, Keys key, params string[] names)
    {
        FilePane pane = Pane(isLeft);
        foreach (string name in names)
        {
            ListViewItem item = pane.FileList.Items.Cast<ListViewItem>().First(i => Name(i) == name);
            // Only the focused item stays selected, so each key acts on that one file.
            pane.FileList.SelectedItems.Clear();
            item.Selected = true;
            item.Focused = true;
            // The list is passed as sender, as its own KeyDown would pass it.
            if (key != Keys.None) Call(form, isLeft ? "OnLeftListKeyDown" : "OnRightListKeyDown", pane.FileList, new KeyEventArgs(key));
        }
    }

    // Runs action; every dialog it opens is handed to answer (which must close it), every message box is closed.
    private static List<string> Answering(Action<Form> answer, Action action)
    {
        List<string> boxes = new List<string>();
        using (new Dialogs(open =>
        {
            string text = Dialogs.MessageText(open);
            // A message box, known by its text, is recorded and closed with OK; any other dialog
            // that answer leaves open would block action.
            if (text != null)
            {
                boxes.Add(text);
                open.DialogResult = DialogResult.OK;
            }
            else
            {
                answer(open);
            }
        }))
        {
            action();
        }
        return boxes;
    }

    private static void Click(Form dialog, string button)
    {
        // PerformClick runs the button's Click handlers as a user's click does.
        Field<Button>(dialog, button).PerformClick();
    }

    private static string[][] Report(Form dialog)
    {
        // One row per listed file: its name and its status text.
        return ((ChecksumVerifyDialog)dialog).FileListView.Items.Cast<ListViewItem>()
            .Select(i => new[] { i.Text, i.SubItems[1].Text }).ToArray();
    }

    [Fact]
    public void CreatedChecksumsAreSfvAndMd5ListsOfTheMarkedFiles()
    {
        Press(true, Keys.Insert, "a.txt", "b.txt", "c.bin");
        Answering(d => d.DialogResult = DialogResult.OK, () => Call(form, "CreateChecksumFiles", null, EventArgs.Empty));
        // The list is named after the folder, L.sfv: a "; CRC32" header, then each marked file,
        // four spaces and its CRC.
        Assert.Equal(new[] { "; CRC32", "a.txt    " + FileUtils.ComputeCrc32(left + "a.txt"), "b.txt    " + FileUtils.ComputeCrc32(left + "b.txt"),
            "c.bin    " + FileUtils.ComputeCrc32(left + "c.bin") }, File.ReadAllLines(left + "L.sfv"));

        // one MD5 file per marked file: the user ticks both boxes, which rewrites the path
        Press(true, Keys.Insert, "a.txt", "c.bin");
        string path = null;
        Answering(d =>
        {
            ChecksumDialog dialog = (ChecksumDialog)d;
            // OnClick is protected, so it is called through reflection; it raises Click, whose
            // handler rewrites the path.
            Call(dialog.SeparateFilesBox, "OnClick", EventArgs.Empty);
            Call(dialog.UseMd5Box, "OnClick", EventArgs.Empty);
            path = dialog.FilePathBox.Text;
            dialog.DialogResult = DialogResult.OK;
        }, () => Call(form, "CreateChecksumFiles", null, EventArgs.Empty));
        // The placeholder takes each file's name without its extension: c.bin is written to c.md5.
        Assert.Equal(left + "#FILENAME..md5", path);
        // A line is the hash, two spaces, '*' and the name; TrimEnd drops the line break.
        Assert.Equal(FileUtils.ComputeMd5(left + "c.bin") + "  *c.bin", File.ReadAllText(left + "c.md5").TrimEnd());
        Assert.True(File.Exists(left + "a.md5"));
        Assert.False(File.Exists(left + "b.md5"));

        // only the ".." entry focused: nothing to sum, no error
        Assert.Empty(Answering(d => d.Close(), () => { Press(true, Keys.None, ".."); Call(form, "CreateChecksumFiles", null, EventArgs.Empty); }));
    }

    [Fact]
    public void VerifyReportsEachListedFileAsOkChangedOrMissing()
    {
        Press(true, Keys.Insert, "a.txt", "b.txt", "c.bin");
        Answering(d => d.DialogResult = DialogResult.OK, () => Call(form, "CreateChecksumFiles", null, EventArgs.Empty));
        string[][] report = null;
        // Return on a checksum list opens the verify dialog, whose rows follow the list's order.
        Answering(d => { report = Report(d); d.Close(); }, () => Press(true, Keys.Return, "L.sfv"));
        string ok = kControls.McMsg.LBL_CRCEQ;
        Assert.Equal(new[] { new[] { "a.txt", ok }, new[] { "b.txt", ok }, new[] { "c.bin", ok } }, report);

        // The same length with a different case still changes the CRC.
        File.WriteAllText(left + "b.txt", "second FILE\n");
        File.Delete(left + "c.bin");
        // The second line holds 32 hex zeros, an MD5's length, which do not match b.txt.
        File.WriteAllText(left + "x.md5", FileUtils.ComputeMd5(left + "a.txt") + "  *a.txt\r\n" + new string('0', 32) + "  *b.txt\r\n");
        Press(true, Keys.Insert, "L.sfv", "x.md5");
        Answering(d => { report = Report(d); d.Close(); }, () => Call(form, "VerifyChecksumsClick", null, EventArgs.Empty));
        // The rows of both marked lists, L.sfv first, the deleted c.bin as not found.
        Assert.Equal(new[] { new[] { "a.txt", ok }, new[] { "b.txt", kControls.McMsg.LBL_CRCNEQ }, new[] { "c.bin", kControls.McMsg.MSG_FILENOTFOUND },
            new[] { "a.txt", kControls.McMsg.LBL_MD5EQ }, new[] { "b.txt", kControls.McMsg.LBL_MD5NEQ } }, report);

        // a marked file that is no checksum list is refused with a message
        Press(true, Keys.Insert, "a.txt");
        Assert.Equal(new[] { kControls.McMsg.LBL_VERCRCFTYPE }, Answering(d => d.Close(), () => Call(form, "VerifyChecksumsClick", null, EventArgs.Empty)));
    }

    private static void Fill(Form dialog, string destination, int algorithm, string password)
    {
        EncryptionDialog crypt = (EncryptionDialog)dialog;
        // null keeps the proposed destination and -1 the selected algorithm; both password boxes
        // get the same text.
        if (destination != null) crypt.destinationBox.Text = destination;
        if (algorithm >= 0) crypt.algorithmBox.SelectedIndex = algorithm;
        Field<TextBox>(crypt, "passwordTextBox").Text = password;
        Field<TextBox>(crypt, "verifyPasswordTextBox").Text = password;
        // clicked after the timer's tick: a message box it opens must let the timer tick again
        crypt.BeginInvoke(new Action(() => Click(crypt, "okButton")));
    }

    [Fact]
    public void EncryptedFilesDecryptByEnterOnlyWithTheirPassword()
    {
        Press(true, Keys.Insert, "a.txt", "c.bin");
        // Index 4 writes .aes256 files into the other pane; no message box means success.
        Assert.Empty(Answering(d => Fill(d, null, 4, "secret12"), () => Call(form, "OnEncryptClick", null, EventArgs.Empty)));
        // The first 32 bytes differ, so the content was not copied as it stands.
        Assert.NotEqual(File.ReadAllBytes(left + "c.bin").Take(32), File.ReadAllBytes(right + "c.bin.aes256").Take(32));

        string target = Path.Combine(root, "D");
        Directory.CreateDirectory(target);
        // A wrong password yields exactly one message box.
        Assert.Single(Answering(d => Fill(d, target, -1, "wrong"), () => Press(false, Keys.Return, "c.bin.aes256")));

        Assert.Empty(Answering(d => Fill(d, target, -1, "secret12"), () => Press(false, Keys.Return, "c.bin.aes256")));
        Assert.Equal(File.ReadAllBytes(left + "c.bin"), File.ReadAllBytes(Path.Combine(target, "c.bin")));

        // Base64 needs no password; decrypting picks the algorithm by extension
        Press(true, Keys.Insert, "b.txt");
        // Index 0 writes .b64 files.
        Answering(d => Fill(d, null, 0, ""), () => Call(form, "OnEncryptClick", null, EventArgs.Empty));
        Press(false, Keys.Insert, "b.txt.b64");
        Assert.Empty(Answering(d => Fill(d, target, -1, ""), () => Call(form, "OnDecryptClick", null, EventArgs.Empty)));
        Assert.Equal("second file\n", File.ReadAllText(Path.Combine(target, "b.txt")));
    }

    private static void Run(string program, string arguments, string folder)
    {
        // Standard output is read to its end before WaitForExit, so the child cannot stall on a
        // full output pipe.
        using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true }))
        {
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // A non-zero exit fails the test.
            Assert.Equal(0, process.ExitCode);
        }
    }

    // A self-signed certificate with its key, added to the current user's store as a user imports one
    // (Mono's X509Store.Add keeps no key, its certmgr does); the PEM copy is left in the left pane.
    private X509Certificate2 AddCertificate()
    {
        // a fixed key: Mono refuses about one generated RSA key in a hundred ("Incomplete private key - missing CRT")
        string key = Path.Combine(Path.GetDirectoryName(typeof(SecurityTests).Assembly.Location), "signer.key");
        // Run in the left folder, so signer.pem appears in the left pane; the certificate is valid
        // for two days.
        Run("openssl", "req -x509 -key " + key + " -days 2 -subj /CN=kCommanderTest -out signer.pem", left);
        Run("openssl", "pkcs12 -export -in signer.pem -inkey " + key + " -out " + root + "/c.pfx -passout pass:pw -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1", left);
        // PersistKeySet keeps the private key with the certificate.
        X509Certificate2 cert = new X509Certificate2(root + "/c.pfx", "pw", X509KeyStorageFlags.PersistKeySet);
        // The Mono.Runtime type is present only when running on Mono.
        if (Type.GetType("Mono.Runtime") != null)
        {
            Run("certmgr", "-add -c -p pw My " + root + "/c.pfx", root);
        }
        else
        {
            AddToStore(StoreName.My, cert);
        }
        return cert;
    }

    private static void AddToStore(StoreName name, X509Certificate2 cert)
    {
        using (X509Store store = new X509Store(name, StoreLocation.CurrentUser)) { store.Open(OpenFlags.ReadWrite); store.Add(cert); }
    }

    private static void RemoveCertificate(X509Certificate2 cert)
    {
        foreach (StoreName name in new[] { StoreName.My, StoreName.Root })
        {
            using (X509Store store = new X509Store(name, StoreLocation.CurrentUser)) { store.Open(OpenFlags.ReadWrite); store.Remove(cert); }
        }
    }

    [Fact]
    public void MarkedFilesAreSignedWithTheChosenCertificateAndVerified()
    {
        X509Certificate2 cert = AddCertificate(), ec = null;
        try
        {
            Press(true, Keys.Insert, "a.txt", "c.bin");
            string[] listed = null;
            Answering(d => { listed = Field<ListView>(d, "lsvWindowsCert").SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray(); Click(d, "btnOk"); },
                () => Call(form, "OnSignClick", null, EventArgs.Empty));
            Assert.Equal(new[] { "kCommanderTest" }, listed);
            Assert.True(File.Exists(right + "a.txt.p7m"));

            // Verify signature on a file of the right pane: the message boxes it shows
            Func<string, List<string>> verify = name => Answering(d => d.Close(), () => { Press(false, Keys.None, name); Call(form, "OnVerifySignatureClick", null, EventArgs.Empty); });
            // signed with a self-signed certificate that the user has not trusted: not reported valid
            List<string> boxes = verify("c.bin.p7m");
            // Assert.Single also asserts that exactly one message box was shown.
            Assert.NotEqual(kControls.McMsg.LBL_SIGNOK, Assert.Single(boxes));
            // the user trusts it (the current user's root store): valid
            AddToStore(StoreName.Root, new X509Certificate2(cert.RawData));
            Assert.Equal(new[] { kControls.McMsg.LBL_SIGNOK }, verify("c.bin.p7m"));
            byte[] content = null;
            X509Certificate2 signer = null;
            // content returns the signed bytes and signer the certificate that signed them.
            Assert.True(form.VerifyCmsSignature(null, File.ReadAllBytes(right + "c.bin.p7m"), false, ref content, ref signer));
            Assert.Equal(File.ReadAllBytes(left + "c.bin"), content);
            Assert.Equal(cert.Thumbprint, signer.Thumbprint);

            // a changed byte of the signed content: the signature does not verify
            byte[] damaged = File.ReadAllBytes(right + "a.txt.p7m");
            // The signed text is found by its ASCII bytes; 'h' (0x68) becomes 'H' (0x48), one
            // changed byte.
            damaged[System.Text.Encoding.ASCII.GetString(damaged).IndexOf("hello one")] = (byte)'H';
            // Called directly it throws; through the menu the user gets a message box instead.
            Assert.Throws<CryptographicException>(() => form.VerifyCmsSignature(null, damaged, false, ref content, ref signer));
            File.WriteAllBytes(right + "bad.p7m", damaged);
            boxes = verify("bad.p7m");
            Assert.NotEqual(kControls.McMsg.LBL_SIGNOK, Assert.Single(boxes));

            // a certificate with an elliptic-curve key in the store: listed beside the other one, with no error
            Run("openssl", "req -x509 -newkey ec -pkeyopt ec_paramgen_curve:prime256v1 -nodes -days 2 -subj /CN=kCommanderEc -keyout ec.key -out ec.pem", root);
            ec = new X509Certificate2(root + "/ec.pem");
            AddToStore(StoreName.My, ec);
            Assert.Empty(Answering(d => { listed = Field<ListView>(d, "lsvWindowsCert").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray(); d.Close(); },
                () => { Press(true, Keys.None, "a.txt"); Call(form, "OnSignClick", null, EventArgs.Empty); }));
            // The list is sorted before comparing, since store order is not fixed.
            Assert.Equal(new[] { "kCommanderEc", "kCommanderTest" }, listed);
        }
        finally
        {
            // Both are removed from My and Root so the user's stores keep no test certificates; ec
            // stays null if the test failed before making it.
            RemoveCertificate(cert);
            if (ec != null) RemoveCertificate(ec);
        }
    }

    [Fact]
    public void ExportAsn1WritesTheDerFormIntoTheOtherPane()
    {
        // The key goes to root, so the left pane gets only signer.pem.
        Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=kCommanderTest -keyout " + root + "/key.pem -out signer.pem", left);
        Press(true, Keys.Insert, "signer.pem");
        Answering(d => d.DialogResult = DialogResult.OK, () => Call(form, "ExportSelectionTo", null, EventArgs.Empty));
        // The .asn1 file holds the certificate's DER bytes, the same as RawData.
        Assert.Equal(new X509Certificate2(left + "signer.pem").RawData, File.ReadAllBytes(right + "signer.pem.asn1"));
        // The list shows names without their last extension: "signer.pem.asn1" is listed as
        // "signer.pem".
        Assert.Contains("signer.pem", ((FilePane)Call(form, "GetActiveTab", false)).FileList.Items.Cast<ListViewItem>().Select(i => i.Text));

        // a PEM file whose base64 is broken is reported
        File.WriteAllText(left + "broken.pem", "-----BEGIN CERTIFICATE-----\nnot*base64\n-----END CERTIFICATE-----\n");
        Press(true, Keys.Insert, "broken.pem");
        // Exactly one message box reports the broken base64.
        Assert.Single(Answering(d => d.DialogResult = DialogResult.OK, () => Call(form, "ExportSelectionTo", null, EventArgs.Empty)));
    }
}
