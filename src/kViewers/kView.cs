/*
 * Shows a list of files one at a time in one window and lets text be edited and saved. ViewList
 * stores the list and shows the form. ShowFile asks about unsaved changes and resets the encoding.
 * LoadFile then picks the display: a picture for image extensions that decode, a hex dump of the
 * first 16 KB when forced or when a zero byte appears early, and otherwise text in the current
 * encoding. The encoding, byte order mark and line break found while loading are what SaveFile
 * writes back, and UpdateStatus syncs the title, status bar and menus with that state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace kViewers
{
	/// <summary>
	/// The program's viewer and editor window. It shows a text file in a chosen encoding, an image file as an
	/// image and any other file as a hex dump; unless read-only it edits and saves text. View and ViewList fill
	/// the window and show it (non-modal); with a list, File > Next/Previous step through the files.
	/// </summary>
	public partial class kView : Form
	{
		/// <summary>A new, empty file of a code type starts with that type's skeleton.</summary>
		public enum xEditType { Text, HtmlCode, RtfCode, XmlCode, ShCode }

		public delegate void CloseMultiEdit();
		public delegate void DownloadThis();
		public delegate void TranslateThis(string path);

		/// <summary>Raised when the window has closed, so that the caller can reload its pane.</summary>
		public event CloseMultiEdit OnCloseMultiEdit;
		/// <summary>File > Download a file...: the host opens its download-from-URL dialog.</summary>
		public event DownloadThis OnDownloadThis;
		/// <summary>File > Show in panel: the host opens the folder of the given file with the file focused.</summary>
		public event TranslateThis OnTranslateThis;

		/// <summary>
		/// ReadHead reads at most this many bytes, so the hex dump never shows more; the binary
		/// test looks only at the first 8000 of them.
		/// </summary>
		private const int HexLimit = 16 * 1024;
		private static readonly string[] ImageExtensions = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".ico" };
		/// <summary>
		/// This array is parallel to CodePageNames: entry i of each makes one menu item.
		/// </summary>
		private static readonly int[] CodePages = { 65001, 1200, 1201, 1250, 1252, 28591, 28592, 1251, 20127 };
		private static readonly string[] CodePageNames = { "UTF-8", "UTF-16 LE", "UTF-16 BE", "Windows-1250 (Central European)",
			"Windows-1252 (Western European)", "ISO-8859-1 (Latin-1)", "ISO-8859-2 (Latin-2)", "Windows-1251 (Cyrillic)", "US-ASCII" };

		private List<string> files = new List<string>();
		private List<string> tempFiles = new List<string>();
		/// <summary>
		/// Position of the shown file in files. It is -1 until a file is shown, and UpdateStatus
		/// then shows the folder instead.
		/// </summary>
		private int index = -1;
		private string folder;
		private bool readOnly;
		private xEditType editType = xEditType.Text;
		private Encoding defaultEncoding = Encoding.Default;
		/// <summary>
		/// ShowFile resets this to defaultEncoding, loading replaces it with the encoding
		/// StreamReader detected, and SaveFile encodes with it.
		/// </summary>
		private Encoding encoding;
		/// <summary>
		/// Set when the user picks an encoding or turns hex off; it stops LoadFile from switching
		/// to hex because of zero bytes.
		/// </summary>
		private bool explicitEncoding;
		/// <summary>
		/// The line break found in the loaded text; SaveFile puts it back in place of the CRLF the
		/// text box uses.
		/// </summary>
		private string newLine = Environment.NewLine;
		private bool byteOrderMark;
		/// <summary>
		/// False for images and hex dumps, which keeps the text box read-only and Save disabled.
		/// </summary>
		private bool isText;
		private bool modified;
		/// <summary>
		/// True while LoadFile fills the text box, so OnTextChanged does not count that as an edit.
		/// </summary>
		private bool loading;

		public kView()
		{
			InitializeComponent();
			for (int i = 0; i < CodePages.Length; i++)
			{
				try
				{
					ToolStripMenuItem item = new ToolStripMenuItem(CodePageNames[i]);
					// UTF-8 is offered with no preamble, so picking it does not by itself make a
					// save start with a byte order mark.
					item.Tag = CodePages[i] == 65001 ? new UTF8Encoding(false) : Encoding.GetEncoding(CodePages[i]);
					item.Click += new EventHandler(this.OnEncodingClick);
					this.encodingMenu.DropDownItems.Add(item);
				}
				catch (Exception)
				{
					// the code page is not installed: it is not offered
				}
			}
		}

		/// <summary>Opens one file, or an empty editor whose File > Open starts in the given folder.</summary>
		public void View(bool readOnly, string path)
		{
			List<string> list = new List<string>();
			// A folder gives an empty list and becomes the starting folder. Any other path, even a
			// missing one, is one file, and its directory is used: for C:\a\b.txt, File > Open
			// starts in C:\a.
			if (!Directory.Exists(path))
				list.Add(path);
			ViewList(list, readOnly, list.Count > 0 ? Path.GetDirectoryName(path) : path, false);
		}

		/// <summary>Opens one file; an empty file of a code type gets that type's skeleton.</summary>
		public void View(string path, bool readOnly, string folder, xEditType type)
		{
			// editType stays set for every later file shown in this window.
			editType = type;
			ViewList(new List<string> { path }, readOnly, folder, false);
		}

		public void ViewList(List<string> files, bool readOnly, string folder)
		{
			ViewList(files, readOnly, folder, false);
		}

		/// <summary>Shows the files one at a time; temporary files are deleted when the window closes.</summary>
		public void ViewList(List<string> files, bool readOnly, string folder, bool isTemp)
		{
			this.files = new List<string>(files);
			// Only this initial list is deleted on close; files picked later with File > Open are
			// not.
			if (isTemp)
				tempFiles.AddRange(files);
			this.folder = folder;
			this.readOnly = readOnly;
			// Handlers must be attached before this call, because each menu item is shown only
			// when its event has a handler.
			this.downloadMenuItem.Visible = OnDownloadThis != null;
			this.showInPanelMenuItem.Visible = OnTranslateThis != null;
			Show();
			if (this.files.Count > 0)
				ShowFile(0);
			else
				UpdateStatus();
		}

		/// <summary>The encoding in which text files are read (unless they have a byte order mark) and saved.</summary>
		public void SetDefaultEncoding(Encoding encoding)
		{
			defaultEncoding = encoding;
		}

		private void ShowFile(int i)
		{
			if (!AskSave())
				return;
			index = i;
			// Each newly shown file starts from the default encoding and automatic hex detection.
			// OnEncodingClick and OnHexClick call LoadFile directly so that their choice is kept.
			encoding = defaultEncoding;
			explicitEncoding = false;
			hexMenuItem.Checked = false;
			LoadFile();
		}

		private void LoadFile()
		{
			string path = files[index];
			// Set before Clear, because Clear raises TextChanged.
			loading = true;
			isText = false;
			modified = false;
			try
			{
				ClearImage();
				textBox.Clear();
				string info;
				if (!hexMenuItem.Checked && Array.IndexOf(ImageExtensions, Path.GetExtension(path).ToLowerInvariant()) >= 0 && LoadImage(path))
				{
					info = "Image " + pictureBox.Image.Width + " x " + pictureBox.Image.Height;
				}
				else
				{
					long length;
					byte[] head = ReadHead(path, out length);
					// UTF-16 text with a byte order mark is full of zero bytes, so it is exempt
					// from the binary test that follows.
					bool unicodeBom = head.Length >= 2 && ((head[0] == 0xFF && head[1] == 0xFE) || (head[0] == 0xFE && head[1] == 0xFF));
					// A zero byte in the first 8000 bytes marks the file as binary; a 20000-byte
					// file whose first zero is at offset 9000 still opens as text.
					if (!hexMenuItem.Checked && !explicitEncoding && !unicodeBom && Array.IndexOf<byte>(head, 0, 0, Math.Min(head.Length, 8000)) >= 0)
						hexMenuItem.Checked = true;
					if (hexMenuItem.Checked)
					{
						textBox.Text = HexDump(head);
						// A 20000-byte file, for example, shows "Hex, first 16384 of 20000 bytes".
						info = length > head.Length ? "Hex, first " + head.Length + " of " + length + " bytes" : "Hex, " + length + " bytes";
					}
					else
					{
						string text;
						// Passing true lets a byte order mark in the file override the chosen
						// encoding, which CurrentEncoding then reports.
						using (StreamReader reader = new StreamReader(path, encoding, true))
						{
							text = reader.ReadToEnd();
							encoding = reader.CurrentEncoding;
						}
						byte[] preamble = encoding.GetPreamble();
						// An empty file gets a mark unless its encoding is UTF-8. Otherwise the
						// mark is kept only when the file's first bytes equal the encoding's
						// preamble, compared as hex strings such as EF-BB-BF.
						byteOrderMark = head.Length == 0 ? !(encoding is UTF8Encoding) : preamble.Length > 0 && head.Length >= preamble.Length
							&& BitConverter.ToString(head, 0, preamble.Length) == BitConverter.ToString(preamble);
						// CRLF wins if it appears anywhere, so a file that mixes both line breaks
						// is saved with CRLF throughout.
						newLine = text.Contains("\r\n") ? "\r\n" : text.Contains("\n") ? "\n" : Environment.NewLine;
						if (text.Length == 0 && editType != xEditType.Text && !readOnly)
						{
							text = Skeleton();
							// The skeleton counts as unsaved content, so moving on or closing asks
							// whether to save it.
							modified = true;
						}
						// The text box needs CRLF, so lone \n are widened here; SaveFile narrows
						// them back.
						textBox.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
						isText = true;
						info = encoding.WebName;
					}
				}
				textBox.Select(0, 0);
				statusInfoLabel.Text = info;
			}
			catch (Exception ex)
			{
				kControls.ExMsgBox.Show(ex);
			}
			// Reset outside the try so that a failed load does not leave later edits ignored.
			loading = false;
			UpdateStatus();
			textBox.Focus();
		}

		private bool LoadImage(string path)
		{
			try
			{
				// The file is decoded from a copy in memory and then drawn into a new Bitmap.
				// Because of this, neither the file nor the stream has to stay open for the
				// image's lifetime, as GDI+ requires for Image.FromStream.
				using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
				using (Image image = Image.FromStream(stream))
				{
					pictureBox.Image = new Bitmap(image);
				}
			}
			catch (Exception)
			{
				// not an image after all: shown as hex
				return false;
			}
			FitImage();
			return true;
		}

		private void ClearImage()
		{
			if (pictureBox.Image != null)
			{
				pictureBox.Image.Dispose();
				pictureBox.Image = null;
			}
		}

		private void FitImage()
		{
			// Images that fit are shown at their own size and centred; larger ones are scaled to
			// fit, so an 800 x 600 image in a 640 x 480 box is zoomed.
			if (pictureBox.Image != null)
				pictureBox.SizeMode = pictureBox.Image.Width <= pictureBox.Width && pictureBox.Image.Height <= pictureBox.Height
					? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
		}

		private static byte[] ReadHead(string path, out long length)
		{
			// FileShare.ReadWrite lets a file that another program has open for writing still be
			// viewed.
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				length = stream.Length;
				byte[] data = new byte[(int)Math.Min(stream.Length, HexLimit)];
				int read = 0;
				// Read can return fewer bytes than asked, so this loops until the buffer is full
				// or the stream ends.
				while (read < data.Length)
				{
					int n = stream.Read(data, read, data.Length - read);
					if (n == 0)
						break;
					read += n;
				}
				return data;
			}
		}

		private static string HexDump(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			// Each row holds the offset as eight hex digits, then sixteen byte columns with an
			// extra gap after the eighth, then the bytes as characters; the second row, for
			// example, begins 00000010.
			for (int offset = 0; offset < data.Length; offset += 16)
			{
				sb.Append(offset.ToString("X8")).Append("  ");
				for (int i = 0; i < 16; i++)
				{
					// Missing bytes of a short last row become three spaces, so its character
					// column lines up with the rows above.
					sb.Append(offset + i < data.Length ? data[offset + i].ToString("X2") + " " : "   ");
					if (i == 7)
						sb.Append(' ');
				}
				sb.Append(' ');
				for (int i = offset; i < data.Length && i < offset + 16; i++)
					sb.Append(data[i] >= 32 && data[i] < 127 ? (char)data[i] : '.');
				sb.Append("\r\n");
			}
			return sb.ToString();
		}

		private string Skeleton()
		{
			switch (editType)
			{
				case xEditType.HtmlCode:
					// The HTML and XML skeletons name the current encoding, which is the one
					// SaveFile will write with.
					return "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"" + encoding.WebName + "\">\n<title></title>\n</head>\n<body>\n</body>\n</html>\n";
				case xEditType.RtfCode:
					return "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\n\\f0\\fs20 \\par\n}\n";
				case xEditType.XmlCode:
					return "<?xml version=\"1.0\" encoding=\"" + encoding.WebName + "\"?>\n";
				case xEditType.ShCode:
					return "#!/bin/sh\n";
			}
			return string.Empty;
		}

		private void UpdateStatus()
		{
			string name = index >= 0 ? files[index] : folder;
			Text = "kView - " + (index >= 0 ? Path.GetFileName(name) : name) + (modified ? " *" : string.Empty);
			statusPathLabel.Text = name;
			// A position such as "2 / 5" appears only when there is more than one file.
			statusPositionLabel.Text = files.Count > 1 ? (index + 1) + " / " + files.Count : string.Empty;
			statusModeLabel.Text = readOnly || !isText ? "Read-only" : "Edit";
			textBox.ReadOnly = readOnly || !isText;
			textBox.Visible = pictureBox.Image == null;
			pictureBox.Visible = pictureBox.Image != null;
			saveMenuItem.Enabled = isText && !readOnly;
			previousMenuItem.Enabled = index > 0;
			nextMenuItem.Enabled = index < files.Count - 1;
			showInPanelMenuItem.Enabled = index >= 0;
			// Items are matched by code page, so one is checked even when the loaded encoding is a
			// different object, such as one StreamReader detected.
			foreach (ToolStripItem item in encodingMenu.DropDownItems)
				((ToolStripMenuItem)item).Checked = isText && ((Encoding)item.Tag).CodePage == encoding.CodePage;
		}

		/// <summary>Asks to save changed text; false when the user cancels or saving fails.</summary>
		private bool AskSave()
		{
			if (!modified)
				return true;
			DialogResult answer = MessageBox.Show(this, "Save changes to " + Path.GetFileName(files[index]) + "?", Text,
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes)
				return SaveFile();
			// No discards the changes and lets the caller go on. Cancel, or closing the box, keeps
			// them and stops the caller.
			modified = answer != DialogResult.No;
			return !modified;
		}

		private bool SaveFile()
		{
			try
			{
				// The byte order mark is written only when byteOrderMark was set at load. The text
				// that follows it has its original line breaks restored.
				byte[] preamble = byteOrderMark ? encoding.GetPreamble() : new byte[0];
				byte[] data = encoding.GetBytes(textBox.Text.Replace("\r\n", "\n").Replace("\n", newLine));
				using (FileStream stream = new FileStream(files[index], FileMode.Create, FileAccess.Write))
				{
					stream.Write(preamble, 0, preamble.Length);
					stream.Write(data, 0, data.Length);
				}
				modified = false;
				UpdateStatus();
				return true;
			}
			catch (Exception ex)
			{
				// A failed save leaves modified set, so AskSave returns false and the caller stays
				// on the file.
				kControls.ExMsgBox.Show(ex);
				return false;
			}
		}

		private void OnTextChanged(object sender, EventArgs e)
		{
			// Only the first edit needs a refresh, to add the asterisk to the title.
			if (!loading && !modified)
			{
				modified = true;
				UpdateStatus();
			}
		}

		private void OnOpenClick(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.InitialDirectory = folder;
				dialog.Multiselect = true;
				// AskSave runs only after files are chosen, so cancelling the dialog leaves the
				// current file alone. ShowFile's own AskSave then finds nothing left to ask.
				if (dialog.ShowDialog(this) == DialogResult.OK && AskSave())
				{
					files = new List<string>(dialog.FileNames);
					ShowFile(0);
				}
			}
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			SaveFile();
		}

		private void OnPreviousClick(object sender, EventArgs e)
		{
			// UpdateStatus disables Previous at the first file and Next at the last, so index
			// stays in range.
			ShowFile(index - 1);
		}

		private void OnNextClick(object sender, EventArgs e)
		{
			ShowFile(index + 1);
		}

		private void OnDownloadClick(object sender, EventArgs e)
		{
			// The menu item is visible only when a handler was attached before ViewList.
			OnDownloadThis();
		}

		private void OnShowInPanelClick(object sender, EventArgs e)
		{
			OnTranslateThis(files[index]);
		}

		private void OnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		private void OnEncodingClick(object sender, EventArgs e)
		{
			if (index >= 0 && AskSave())
			{
				// The Tag holds the Encoding made for this item in the constructor. LoadFile is
				// called directly so that ShowFile does not reset it.
				encoding = (Encoding)((ToolStripMenuItem)sender).Tag;
				explicitEncoding = true;
				hexMenuItem.Checked = false;
				LoadFile();
			}
		}

		private void OnHexClick(object sender, EventArgs e)
		{
			if (index >= 0 && AskSave())
			{
				// Checked is read as the requested mode; with hex off, explicitEncoding keeps
				// LoadFile from switching back to hex because of zero bytes.
				explicitEncoding = !hexMenuItem.Checked;
				LoadFile();
			}
			else
			{
				// With no file, or the save cancelled, the check mark is inverted and nothing
				// reloads.
				hexMenuItem.Checked = !hexMenuItem.Checked;
			}
		}

		private void OnKeyDownPreview(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		private void OnPictureResize(object sender, EventArgs e)
		{
			FitImage();
		}

		private void OnViewClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel in AskSave, or a failed save, keeps the window open.
			if (!AskSave())
				e.Cancel = true;
		}

		private void OnViewClosed(object sender, FormClosedEventArgs e)
		{
			// The bitmap is disposed first, then the temporary files are deleted, then the caller
			// is told.
			ClearImage();
			foreach (string file in tempFiles)
			{
				try
				{
					File.Delete(file);
				}
				catch (Exception)
				{
					// still in use elsewhere: left in the temporary folder
				}
			}
			if (OnCloseMultiEdit != null)
				OnCloseMultiEdit();
		}
	}
}
