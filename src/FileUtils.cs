using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using kControls;

/// <summary>
/// The program's helpers for paths, sizes, dates, marks, folder listings, processes and checksums.
/// </summary>
public static class FileUtils
{
	/// <summary>The task kind of an OperationForm and of RunOperation (Attributes is the wipe task).</summary>
	public enum ImageKind
	{
		None,
		Copy,
		Move,
		Delete,
		NewFolder,
		Attributes,
		Extract,
		Unpack,
		Asn1,
		Upload,
		Download,
		RemoteDelete,
		RemoteMove,
		Zip,
		Rar,
		SevenZip,
		GZip,
		BZip2,
		Xz,
		Tar
	}

	/// <summary>Shell icons of the listed files, one per extension, kept in the panes' image lists.</summary>
	public static class IconCache
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		private const uint SHGFI_ICON = 0x100;
		private const uint SHGFI_LARGEICON = 0x0;
		private const uint SHGFI_SMALLICON = 0x1;
		private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
		private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		private static Dictionary<string, int> indices = new Dictionary<string, int>();

		public static int FindIndex(string ext, ref ImageList small, ref ImageList large)
		{
			int index;
			if (indices.TryGetValue(ext.ToLower(), out index))
			{
				return index;
			}
			return -1;
		}

		public static int AddIcon(string name, string ext, ref ImageList small, ref ImageList large)
		{
			return Add(ext.ToLower(), name, true, ref small, ref large);
		}

		public static int GetExtensionIcon(string ext, ref ImageList small, ref ImageList large)
		{
			return Add(ext.ToLower(), "file." + ext, true, ref small, ref large);
		}

		/// <summary>Programs, icons and shortcuts show their own icon; other files the icon of their extension.</summary>
		public static int GetFileIcon(string fullPath, string ext, ref ImageList small, ref ImageList large)
		{
			string lower = ext.ToLower();
			if (lower == "exe" || lower == "ico" || lower == "lnk")
			{
				// Programs, icons and shortcuts are keyed by their full path, so each one keeps
				// its own icon instead of sharing one per extension.
				return Add(fullPath.ToLower(), fullPath, false, ref small, ref large);
			}
			return GetExtensionIcon(ext, ref small, ref large);
		}

		private static int Add(string key, string path, bool byExtension, ref ImageList small, ref ImageList large)
		{
			int index;
			if (indices.TryGetValue(key, out index))
			{
				return index;
			}
			index = -1;
			try
			{
				Icon smallIcon = GetIcon(path, byExtension, SHGFI_SMALLICON);
				Icon largeIcon = GetIcon(path, byExtension, SHGFI_LARGEICON);
				// An icon is added only when both sizes exist, so the small and large lists always
				// keep the same count and the same index.
				if (smallIcon != null && largeIcon != null)
				{
					small.Images.Add(smallIcon);
					large.Images.Add(largeIcon);
					// The cached index counts from FileIconOffset, not from the start of the list,
					// and GetFileImageIndex adds the offset back. For example, with an offset of
					// 20 and 25 images after the add, the cached index is 4, which is image 24.
					index = small.Images.Count - 1 - AppSettings.FileIconOffset;
				}
			}
			catch (Exception)
			{
				index = -1;
			}
			// Failures are cached as -1 too, so the shell is asked only once per key.
			indices[key] = index;
			return index;
		}

		private static Icon GetIcon(string path, bool byExtension, uint size)
		{
			SHFILEINFO info = new SHFILEINFO();
			uint flags = SHGFI_ICON | size;
			if (byExtension)
			{
				// With this flag the shell goes by the name alone, so the "file.ext" name built
				// for an extension need not exist.
				flags |= SHGFI_USEFILEATTRIBUTES;
			}
			SHGetFileInfo(path, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
			if (info.hIcon == IntPtr.Zero)
			{
				return null;
			}
			// Icon.FromHandle does not own the handle. The clone is taken first so the handle can
			// be destroyed right after.
			Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
			DestroyIcon(info.hIcon);
			return icon;
		}
	}

	/// <summary>The main window (set by MainForm when it is made).</summary>
	public static MainForm MainWindow;

	/// <summary>The name of the folder made by the last RunOperation(NewFolder, ...).</summary>
	public static string LastCreatedName = string.Empty;

	/// <summary>The process started by the last RunExternal.</summary>
	public static Process LastProcess;

	// ---- paths ----

	public static string TrimTrailingSlash(string path)
	{
		// The length check keeps a lone separator as it is. "C:\" still becomes "C:", and that is
		// what makes GetParentPath return a root unchanged.
		if (path != null && path.Length > 1 && (path[path.Length - 1] == Path.DirectorySeparatorChar || path[path.Length - 1] == Path.AltDirectorySeparatorChar))
		{
			return path.Substring(0, path.Length - 1);
		}
		return path;
	}

	public static string AddTrailingSlash(string path)
	{
		if (path != null && path.Length > 0 && path[path.Length - 1] != Path.DirectorySeparatorChar && path[path.Length - 1] != Path.AltDirectorySeparatorChar)
		{
			return path + Path.DirectorySeparatorChar;
		}
		return path;
	}

	/// <summary>Folder inside an archive or on a server, written with '/' ("" stays "").</summary>
	public static string AddSlash(string folder)
	{
		if (folder.Length > 0 && !folder.EndsWith("/"))
		{
			return folder + "/";
		}
		return folder;
	}

	public static string GetParentPath(string path)
	{
		// "C:\a\b\" gives "C:\a\". At a root GetDirectoryName returns null, so the path itself
		// comes back.
		string parent = Path.GetDirectoryName(TrimTrailingSlash(path));
		if (parent == null)
		{
			return path;
		}
		return AddTrailingSlash(parent);
	}

	/// <summary>The last folder name of an archive or server path.</summary>
	public static string GetLastSegment(string path)
	{
		string trimmed = path.TrimEnd('/', '\\');
		int index = trimmed.LastIndexOfAny(new char[] { '/', '\\' });
		return index < 0 ? trimmed : trimmed.Substring(index + 1);
	}

	/// <summary>Goes up one folder in an archive or server path ("a/b/.." gives "a", "/a/b/.." gives "/a").</summary>
	public static string CollapseParent(string path)
	{
		string folder = path;
		if (folder.EndsWith(".."))
		{
			folder = folder.Substring(0, folder.Length - 2);
		}
		folder = folder.TrimEnd('/');
		int index = folder.LastIndexOf('/');
		// "/a/.." gives "" and "a/b" gives "a". A path without ".." goes up one folder as well.
		return index < 0 ? string.Empty : folder.Substring(0, index);
	}

	/// <summary>The "ftp://host" part of a server pane's location.</summary>
	public static string FormatAddress(string address)
	{
		if (!address.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
		{
			address = "ftp://" + address;
		}
		return address.TrimEnd('/');
	}

	public static string GetDriveTitle(string root)
	{
		string label = string.Empty;
		try
		{
			DriveInfo drive = new DriveInfo(root);
			if (drive.IsReady)
			{
				label = drive.VolumeLabel;
			}
		}
		catch (Exception)
		{
		}
		// For example "Data (D:)". A drive without a label, or one that is not ready, shows its
		// root unchanged.
		return label.Length > 0 ? label + " (" + TrimTrailingSlash(root) + ")" : root;
	}

	public static bool IsDriveReady(string root)
	{
		try
		{
			return new DriveInfo(root).IsReady;
		}
		catch (Exception)
		{
			return false;
		}
	}

	// ---- sizes, dates, attributes ----

	/// <summary>A byte count in a unit: value / divisor, a space and the unit's text.</summary>
	public static string FormatSize(long value, long divisor, string suffix)
	{
		// The value is rounded to the nearest whole unit. 1536 bytes with divisor 1024 gives (1536
		// + 512) / 1024 = 2, and 1535 gives 1. With divisor 1 the value stays exact.
		string number = ((value + divisor / 2) / divisor).ToString();
		// A unit text that starts with white space supplies its own gap, and an empty one leaves
		// the bare number.
		if (suffix.Length > 0 && !char.IsWhiteSpace(suffix[0]))
		{
			return number + " " + suffix;
		}
		return number + suffix;
	}

	/// <summary>The number of a size column text, and in multiplier the factor of its unit.</summary>
	public static string SplitSize(string sizeText, out long multiplier)
	{
		multiplier = 1L;
		if (sizeText.Contains(StringTable.Get(-2119110979)))
		{
			multiplier = 1024L;
		}
		else if (sizeText.Contains(StringTable.Get(-2119111830)))
		{
			multiplier = 1048576L;
		}
		else if (sizeText.Contains(StringTable.Get(-2119133823)))
		{
			multiplier = 1073741824L;
		}
		else if (sizeText.Contains(StringTable.Get(-2119133800)))
		{
			multiplier = 1099511627776L;
		}
		string number = sizeText.Replace(StringTable.Get(-2119122063), string.Empty);
		number = number.Replace(StringTable.Get(-2119133800), string.Empty);
		number = number.Replace(StringTable.Get(-2119133823), string.Empty);
		number = number.Replace(StringTable.Get(-2119111830), string.Empty);
		number = number.Replace(StringTable.Get(-2119110979), string.Empty);
		number = number.Replace(StringTable.Get(-2119110988), string.Empty);
		return number;
	}

	/// <summary>The size column text of a file in the unit the options choose (0 automatic, 1 B, 2 KB, 3 MB).</summary>
	private static string FormatFileSize(long size)
	{
		int unit = AppSettings.ActiveOptions.SizeUnit;
		long divisor = 1048576L;
		// In automatic mode, sizes below 1024 show in bytes and sizes below 1048576 in KB.
		// Anything else, and any other unit setting, shows in MB. For example, 5000000 bytes gives
		// (5000000 + 524288) / 1048576 = 5.
		if (unit == 1 || (unit == 0 && size < 1024L))
		{
			divisor = 1L;
		}
		else if (unit == 2 || (unit == 0 && size < 1048576L))
		{
			divisor = 1024L;
		}
		return FormatSize(size, divisor, AppSettings.GetSizeFormat(divisor));
	}

	public static long GetFileSize(string path)
	{
		try
		{
			return new FileInfo(path).Length;
		}
		catch (Exception)
		{
			return 0L;
		}
	}

	/// <summary>
	/// The sum is added to total, so the caller has to start it at zero.
	/// </summary>
	public static void GetDirectorySize(string path, ref long total)
	{
		DirectoryInfo folder = new DirectoryInfo(path);
		foreach (FileInfo file in folder.GetFiles())
		{
			total += file.Length;
		}
		foreach (DirectoryInfo sub in folder.GetDirectories())
		{
			// Reparse points such as junctions are not followed, so no folder is counted twice and
			// no loop occurs. Nothing is caught: an unreadable folder throws to the caller, and
			// total keeps what was added so far.
			if ((sub.Attributes & FileAttributes.ReparsePoint) == 0)
			{
				GetDirectorySize(sub.FullName, ref total);
			}
		}
	}

	public static DateTime GetFileTime(string path, bool isDirectory)
	{
		return isDirectory ? Directory.GetLastWriteTime(path) : File.GetLastWriteTime(path);
	}

	public static bool IsSameDate(DateTime first, DateTime second)
	{
		// Only the calendar day is compared; the times of day are ignored.
		return first.Date == second.Date;
	}

	public static bool IsNewer(string source, string target)
	{
		return File.GetLastWriteTime(source) > File.GetLastWriteTime(target);
	}

	/// <summary>The attribute column: r, a, h, s or '-' for each.</summary>
	public static string FormatAttributes(FileAttributes attributes)
	{
		StringBuilder text = new StringBuilder();
		text.Append((attributes & FileAttributes.ReadOnly) != 0 ? 'r' : '-');
		text.Append((attributes & FileAttributes.Archive) != 0 ? 'a' : '-');
		text.Append((attributes & FileAttributes.Hidden) != 0 ? 'h' : '-');
		text.Append((attributes & FileAttributes.System) != 0 ? 's' : '-');
		return text.ToString();
	}

	/// <summary>
	/// Applies the Attributes dialog: a checked box sets the attribute, an unchecked one clears it, an undecided
	/// one leaves it; the date and the time replace those of the last write when their box is checked.
	/// </summary>
	public static void SetAttributes(List<string> paths, bool recurse, CheckState archive, CheckState readOnly, CheckState hidden, CheckState system, bool setDate, DateTime date, bool setTime, DateTime time)
	{
		foreach (string path in paths)
		{
			bool isDirectory = Directory.Exists(path);
			FileAttributes attributes = File.GetAttributes(path);
			attributes = ApplyState(attributes, FileAttributes.Archive, archive);
			attributes = ApplyState(attributes, FileAttributes.ReadOnly, readOnly);
			attributes = ApplyState(attributes, FileAttributes.Hidden, hidden);
			attributes = ApplyState(attributes, FileAttributes.System, system);
			// Read-only is cleared first so that setting the last-write time cannot fail on a
			// read-only file. The full set, read-only included, is applied only afterwards.
			File.SetAttributes(path, attributes & ~FileAttributes.ReadOnly);
			if (setDate || setTime)
			{
				DateTime written = GetFileTime(path, isDirectory);
				if (setDate)
				{
					// Only the calendar day is replaced and the time of day is kept. For example,
					// a date of 5 March and a file written on 1 January at 14:30 give 5 March,
					// 14:30.
					written = date.Date + written.TimeOfDay;
				}
				if (setTime)
				{
					written = written.Date + time.TimeOfDay;
				}
				if (isDirectory)
				{
					Directory.SetLastWriteTime(path, written);
				}
				else
				{
					File.SetLastWriteTime(path, written);
				}
			}
			// The attributes chosen in the dialog take effect only here, after the time has been
			// written.
			File.SetAttributes(path, attributes);
			if (isDirectory && recurse)
			{
				// The children are listed after the folder itself is done, and each one gets the
				// same four states and the same date and time.
				List<string> children = new List<string>(Directory.GetFileSystemEntries(path));
				SetAttributes(children, recurse, archive, readOnly, hidden, system, setDate, date, setTime, time);
			}
		}
	}

	private static FileAttributes ApplyState(FileAttributes attributes, FileAttributes flag, CheckState state)
	{
		if (state == CheckState.Checked)
		{
			return attributes | flag;
		}
		if (state == CheckState.Unchecked)
		{
			return attributes & ~flag;
		}
		return attributes;
	}

	// ---- list items ----

	/// <summary>A marked item carries the marked tag (MainForm sets it with the marked colour).</summary>
	public static bool IsMarked(ListViewItem item)
	{
		return item.Tag != null && item.Tag.ToString() == GlobalConstants.K_ESCAPEDELIM_STD;
	}

	/// <summary>Items that are no file or folder (parent, drive, network, share, computer) are never marked.</summary>
	public static bool IsExcluded(ListViewItem item)
	{
		int index = item.ImageIndex;
		return index == AppSettings.UpIconIndex || index == AppSettings.DriveIconIndex || index == AppSettings.NetworkIconIndex || index == AppSettings.ShareIconIndex || index == AppSettings.ComputerIconIndex;
	}

	/// <summary>True when an image index shows a file (not a folder, the parent, a drive or a network place).</summary>
	public static bool IsFileIcon(int imageIndex)
	{
		return imageIndex != AppSettings.FolderIconIndex && imageIndex != AppSettings.HiddenFolderIconIndex && imageIndex != AppSettings.UpIconIndex && imageIndex != AppSettings.DriveIconIndex && imageIndex != AppSettings.NetworkIconIndex && imageIndex != AppSettings.ShareIconIndex && imageIndex != AppSettings.ComputerIconIndex;
	}

	/// <summary>
	/// Wildcard match of a name: '*' any run of characters, '?' one character (none at the end of a part, so
	/// "*.htm?" also takes "a.htm"); several masks are separated by ';'.
	/// </summary>
	public static bool MatchesMask(string name, string mask)
	{
		foreach (string part in mask.Split(';'))
		{
			string one = part.Trim();
			if (one.Length == 0)
			{
				continue;
			}
			// "*.*" takes every name, including names without a dot.
			if (one == "*.*")
			{
				return true;
			}
			StringBuilder pattern = new StringBuilder("^");
			for (int i = 0; i < one.Length; i++)
			{
				if (one[i] == '*')
				{
					pattern.Append(".*");
				}
				else if (one[i] == '?')
				{
					// A '?' at the end, or before a dot or another '?', may match nothing. So
					// "*.htm?" becomes ^.*\.htm.?$, which takes both "a.htm" and "a.html".
					pattern.Append(i == one.Length - 1 || one[i + 1] == '.' || one[i + 1] == '?' ? ".?" : ".");
				}
				else
				{
					// Every other character is escaped, so a '.' or a '+' in a mask matches only
					// itself.
					pattern.Append(Regex.Escape(one[i].ToString()));
				}
			}
			pattern.Append("$");
			if (Regex.IsMatch(name, pattern.ToString(), RegexOptions.IgnoreCase))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>The extensions of the tar family (tar, tgz, tbz, tbz2, tb2, taz, rpm), without the dot.</summary>
	public static bool IsArchiveExtension(string ext)
	{
		return ext == StringTable.Get(-2119153749) || ext == StringTable.Get(-2119153758) || ext == StringTable.Get(-2119153736) || ext == StringTable.Get(-2119153778) || ext == StringTable.Get(-2119153788) || ext == StringTable.Get(-2119153766) || ext == StringTable.Get(-2119153776);
	}

	/// <summary>An existing file whose extension is one the program opens as an archive.</summary>
	public static bool IsArchive(string path)
	{
		if (!File.Exists(path))
		{
			return false;
		}
		return IsArchiveType(Path.GetExtension(path).ToLower().TrimStart('.'));
	}

	// zip, rar, 7z, gz, bz2, xz and the tar group
	private static bool IsArchiveType(string ext)
	{
		return ext == StringTable.Get(-2119153690) || ext == StringTable.Get(-2119153668) || ext == StringTable.Get(-2119153720) || ext == StringTable.Get(-2119153678) || ext == StringTable.Get(-2119153697) || ext == StringTable.Get(-2119153707) || IsArchiveExtension(ext);
	}

	/// <summary>
	/// Lists a folder into a pane's ListView: the parent item "..", the folders, then the files, with the columns
	/// name, extension, size, date and attributes, sorted by the pane's column and order. Hidden and system entries
	/// are left out unless showHidden. False when the folder cannot be read (the list is then left as it was).
	/// </summary>
	public static bool FillFileList(string path, ListView list, bool left, ref ImageList small, ref ImageList large, bool showHidden, int sortColumn, bool sortDescending)
	{
		DirectoryInfo folder;
		DirectoryInfo[] folders;
		FileInfo[] files;
		try
		{
			folder = new DirectoryInfo(path);
			folders = folder.GetDirectories();
			files = folder.GetFiles();
		}
		catch (Exception)
		{
			// The listing is read in full before the list is touched, so on a failure the pane
			// keeps its old items.
			return false;
		}
		string dirText = StringTable.Get(-2119154388) + McMsg.LBL_DIR + StringTable.Get(-2119153871);
		Color color = AppSettings.ActiveOptions.ListForeColor;
		List<ListViewItem> items = new List<ListViewItem>();
		// A drive root has no parent, so it lists without "..".
		if (folder.Parent != null)
		{
			ListViewItem up = new ListViewItem(StringTable.Get(-2119114443), AppSettings.UpIconIndex);
			up.ForeColor = color;
			// An empty tag means the item is not marked, so a fresh listing always starts
			// unmarked.
			up.Tag = string.Empty;
			up.SubItems.Add(string.Empty);
			up.SubItems.Add(StringTable.Get(-2119154388) + McMsg.LBL_UP + StringTable.Get(-2119153871));
			up.SubItems.Add(folder.LastWriteTime.ToString(AppSettings.DateFormat));
			up.SubItems.Add(FormatAttributes(folder.Attributes));
			items.Add(up);
		}
		foreach (DirectoryInfo sub in folders)
		{
			// System folders count as hidden as well and get the hidden-folder icon.
			bool hidden = (sub.Attributes & (FileAttributes.Hidden | FileAttributes.System)) != 0;
			if (hidden && !showHidden)
			{
				continue;
			}
			ListViewItem item = new ListViewItem(sub.Name, hidden ? AppSettings.HiddenFolderIconIndex : AppSettings.FolderIconIndex);
			item.ForeColor = color;
			item.Tag = string.Empty;
			item.SubItems.Add(string.Empty);
			item.SubItems.Add(dirText);
			item.SubItems.Add(sub.LastWriteTime.ToString(AppSettings.DateFormat));
			item.SubItems.Add(FormatAttributes(sub.Attributes));
			items.Add(item);
		}
		foreach (FileInfo file in files)
		{
			if ((file.Attributes & (FileAttributes.Hidden | FileAttributes.System)) != 0 && !showHidden)
			{
				continue;
			}
			string name = Path.GetFileNameWithoutExtension(file.Name);
			string extension = Path.GetExtension(file.Name);
			// For a name such as ".profile" the name part is empty. The whole name is then kept as
			// the name, with no extension.
			if (name.Length == 0)
			{
				name = file.Name;
				extension = string.Empty;
			}
			if (extension.StartsWith("."))
			{
				extension = extension.Substring(1);
			}
			// The extension is lower-cased only for the icon lookup; the column shows it as
			// written.
			ListViewItem item = new ListViewItem(name, GetFileImageIndex(file.FullName, extension.ToLower(), ref small, ref large));
			item.ForeColor = color;
			item.Tag = string.Empty;
			item.SubItems.Add(extension);
			item.SubItems.Add(FormatFileSize(file.Length));
			item.SubItems.Add(file.LastWriteTime.ToString(AppSettings.DateFormat));
			item.SubItems.Add(FormatAttributes(file.Attributes));
			items.Add(item);
		}
		list.BeginUpdate();
		// With the sorter removed, AddRange does not sort. Setting the new comparer afterwards
		// sorts the new items once.
		list.ListViewItemSorter = null;
		list.Items.Clear();
		list.Items.AddRange(items.ToArray());
		list.ListViewItemSorter = new ListViewItemComparer(sortColumn, AddTrailingSlash(path), sortDescending);
		list.EndUpdate();
		return true;
	}

	/// <summary>The image of a file as the server listing picks it: unknown, special, archive, list, else its shell icon.</summary>
	private static int GetFileImageIndex(string fullPath, string ext, ref ImageList small, ref ImageList large)
	{
		// The order of the checks decides the icon: no extension comes first, then the special
		// extensions, the archive types, and the shell icon last.
		if (ext.Length == 0)
		{
			return AppSettings.UnknownIconIndex;
		}
		if (ext == AppSettings.Base64Extension || ext == AppSettings.DesExtension || ext == AppSettings.TripleDesExtension || ext == AppSettings.Aes128Extension || ext == AppSettings.Aes256Extension)
		{
			return AppSettings.SpecialIconIndex;
		}
		if (IsArchiveType(ext))
		{
			return AppSettings.ArchiveIconIndex;
		}
		if (ext == StringTable.Get(-2119154564))
		{
			return AppSettings.ZipIconIndex;
		}
		int index = IconCache.GetFileIcon(fullPath, ext, ref small, ref large);
		if (index == -1)
		{
			return AppSettings.UnknownIconIndex;
		}
		// The cache holds indices without the offset; adding it here gives the position in the
		// image list.
		return index + AppSettings.FileIconOffset;
	}

	/// <summary>Puts an archive entry into the archive's tree, making the folders of its '/' path on the way.</summary>
	internal static void AddEntry(FileEntry entry, ref FileTree<FileEntry> tree, bool isDirectory)
	{
		// Leading and trailing slashes are dropped, so "/a/b/" and "a/b" build the same path.
		string[] parts = entry.Name.Trim('/').Split('/');
		FileTree<FileEntry> node = tree;
		string folderPath = string.Empty;
		for (int i = 0; i < parts.Length; i++)
		{
			folderPath = folderPath.Length == 0 ? parts[i] : folderPath + "/" + parts[i];
			bool last = i == parts.Length - 1;
			FileTree<FileEntry> child = FindChild(node, parts[i]);
			// A file always gets a new node. Existing children are looked up only for folders.
			if (last && !isDirectory)
			{
				entry.Name = folderPath;
				node.Children().Add(new FileTree<FileEntry>(entry));
				return;
			}
			if (child == null)
			{
				FileEntry folder = new FileEntry();
				folder.Name = folderPath;
				folder.Attributes = FileAttributes.Directory;
				folder.IsDirectory = true;
				// A folder made on the way takes the date of the entry that caused it.
				folder.Modified = entry.Modified;
				child = new FileTree<FileEntry>(folder);
				node.Children().Add(child);
			}
			// A folder entry that arrives after its folder was made on the way gives it its own
			// date and attributes. The Directory flag is kept.
			if (last)
			{
				child.Data().Modified = entry.Modified;
				child.Data().Attributes = entry.Attributes | FileAttributes.Directory;
			}
			node = child;
		}
	}

	/// <summary>The tree node of a folder inside an archive ("" is the root); null when there is none.</summary>
	internal static FileTree<FileEntry> FindNode(string archiveFolder, FileTree<FileEntry> tree)
	{
		FileTree<FileEntry> node = tree;
		// Empty parts are skipped, so "", "/" and "a//b" all work; "" gives the root.
		foreach (string part in archiveFolder.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
		{
			node = FindChild(node, part);
			if (node == null)
			{
				return null;
			}
		}
		return node;
	}

	private static FileTree<FileEntry> FindChild(FileTree<FileEntry> node, string name)
	{
		foreach (FileTree<FileEntry> child in node.Children())
		{
			// Names hold the full path inside the archive, so only the last segment is compared,
			// with a case-sensitive match.
			if (child.Data() != null && GetLastSegment(child.Data().Name) == name)
			{
				return child;
			}
		}
		return null;
	}

	// ---- forms, fonts, images, colours ----

	/// <summary>Makes child owned by owner and centred over it, before Show or ShowDialog.</summary>
	public static void CenterForm(Form owner, Form child)
	{
		child.Owner = owner;
		child.StartPosition = FormStartPosition.Manual;
		// The child is centred by its size. An owner at Left 100, Width 800 and a child of Width
		// 400 give a Left of 300.
		child.Location = new Point(owner.Left + (owner.Width - child.Width) / 2, owner.Top + (owner.Height - child.Height) / 2);
	}

	public static Font CreateFont(string name, float size, FontStyle style)
	{
		try
		{
			return new Font(name, size, style);
		}
		catch (Exception)
		{
			return new Font(FontFamily.GenericSansSerif, size, style);
		}
	}

	/// <summary>A list's background picture; null when there is no such picture.</summary>
	public static Image LoadImage(string file)
	{
		try
		{
			if (file != null && File.Exists(file))
			{
				return Image.FromFile(file);
			}
		}
		catch (Exception)
		{
		}
		return null;
	}

	/// <summary>The opposite of a colour component (a highlighted drive button).</summary>
	public static int AdjustColorComponent(byte component)
	{
		// For example, 200 gives 55.
		return 255 - component;
	}

	// ---- processes ----

	/// <summary>Opens a document with its program, or starts a program, as the shell does.</summary>
	public static void OpenFile(string file, string workingDir = null)
	{
		ProcessStartInfo info = new ProcessStartInfo(file);
		info.UseShellExecute = true;
		if (workingDir != null)
		{
			info.WorkingDirectory = workingDir;
		}
		Process.Start(info);
	}

	/// <summary>Starts a program with arguments in a folder; false when it could not be started.</summary>
	public static bool RunExternal(string program, string arguments, string workingDir)
	{
		// LastProcess is cleared first, so a failure leaves it null. A shell start can also return
		// null when no new process is made, even on success.
		LastProcess = null;
		try
		{
			// ParseCommand may hand over a quoted program name, and the quotes are removed here.
			ProcessStartInfo info = new ProcessStartInfo(program.Trim('"'), arguments);
			info.UseShellExecute = true;
			info.WorkingDirectory = workingDir;
			LastProcess = Process.Start(info);
			return true;
		}
		catch (Exception ex)
		{
			ExMsgBox.Show(ex);
			return false;
		}
	}

	/// <summary>Splits a command line into the program (quoted or up to the first space) and its arguments.</summary>
	public static void ParseCommand(string line, out string program, out string arguments)
	{
		string text = line.Trim();
		int end;
		if (text.StartsWith("\""))
		{
			// "\"C:\P F\x.exe\" -a" gives the program C:\P F\x.exe and the arguments -a. Without a
			// closing quote, the rest of the line is the program.
			end = text.IndexOf('"', 1);
			if (end < 0)
			{
				end = text.Length;
			}
			program = text.Substring(1, end - 1);
			end++;
		}
		else
		{
			end = text.IndexOf(' ');
			if (end < 0)
			{
				end = text.Length;
			}
			program = text.Substring(0, end);
		}
		arguments = end < text.Length ? text.Substring(end).Trim() : string.Empty;
	}

	private static readonly string[] ShellCommands = { "assoc", "cls", "copy", "date", "del", "dir", "echo", "erase", "ftype", "md", "mkdir", "mklink", "move", "path", "rd", "ren", "rename", "rmdir", "set", "start", "time", "title", "type", "ver", "vol" };

	/// <summary>Commands of the command interpreter itself run in it; false for any other command.</summary>
	public static bool TryRunInternal(string command, string arguments, string workingDir)
	{
		// The lookup ignores case, and only the listed built-in commands run in the interpreter.
		if (Array.IndexOf(ShellCommands, command.ToLower()) < 0)
		{
			return false;
		}
		string shell = Environment.GetEnvironmentVariable("ComSpec");
		// /k keeps the interpreter's window open, so the output stays visible. When ComSpec is
		// unset, cmd.exe is used.
		return RunExternal(shell ?? "cmd.exe", "/k " + command + " " + arguments, workingDir);
	}

	/// <summary>
	/// Runs a file task of the active pane on its marked items (else the selected ones) in an OperationForm:
	/// Copy and Move ask for the target, Delete and Attributes (wipe) for a confirmation; NewFolder asks for a
	/// name and makes the folder in source. False when nothing was started.
	/// </summary>
	public static bool RunOperation(ImageKind kind, string source, string target, ref ListView list)
	{
		if (kind == ImageKind.NewFolder)
		{
			// The name is cleared first, so a cancelled or failed NewFolder leaves it empty.
			LastCreatedName = string.Empty;
			OptionPickerDialog dialog = new OptionPickerDialog();
			dialog.Text = McMsg.LBL_NEWFOLDER;
			dialog.PromptLabel.Text = McMsg.LBL_NAME + StringTable.Get(-2119117868);
			if (dialog.ShowDialog() != DialogResult.OK || dialog.SelectionCombo.Text.Trim().Length == 0)
			{
				return false;
			}
			string name = dialog.SelectionCombo.Text.Trim();
			string folder = Path.Combine(source, name);
			if (Directory.Exists(folder))
			{
				ExMsgBox.Show(McMsg.MSG_DIREXISTS, true);
				return false;
			}
			// Errors from CreateDirectory reach the caller, and LastCreatedName is set only after
			// a success.
			Directory.CreateDirectory(folder);
			LastCreatedName = name;
			return true;
		}
		List<string> paths = new List<string>();
		foreach (ListViewItem item in list.Items)
		{
			if (IsMarked(item))
			{
				paths.Add(Path.Combine(source, MainForm.GetItemFileName(item)));
			}
		}
		// Selected items count only when nothing is marked, and the ".." item is never taken.
		if (paths.Count == 0)
		{
			foreach (ListViewItem item in list.SelectedItems)
			{
				if (item.Text != StringTable.Get(-2119114443))
				{
					paths.Add(Path.Combine(source, MainForm.GetItemFileName(item)));
				}
			}
		}
		if (paths.Count == 0)
		{
			return false;
		}
		if (kind == ImageKind.Copy || kind == ImageKind.Move)
		{
			OptionPickerDialog dialog = new OptionPickerDialog();
			dialog.Text = McMsg.LBL_APP;
			dialog.PromptLabel.Text = kind == ImageKind.Copy ? McMsg.LBL_COPYFILES : McMsg.LBL_MOVEFILES;
			dialog.SelectionCombo.Text = target;
			if (dialog.ShowDialog() != DialogResult.OK || dialog.SelectionCombo.Text.Trim().Length == 0)
			{
				return false;
			}
			target = dialog.SelectionCombo.Text.Trim();
		}
		else
		{
			// Every kind other than Copy, Move and NewFolder goes through this delete question.
			string caption = kind == ImageKind.Attributes ? McMsg.MNU_FILE_WIPEOUT : McMsg.LBL_APP;
			// The message shows the single path, or the source folder when there are several. Both
			// No and Cancel stop the task.
			if (MessageBox.Show(McMsg.LBL_ASKDELETE + (paths.Count == 1 ? paths[0] : source) + StringTable.Get(-2119154424), caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return false;
			}
		}
		OperationForm operation = new OperationForm(kind);
		CenterForm(MainWindow, operation);
		// The callback is set before any item is added or the form is shown.
		operation.SetCallback(new OperationForm.ItemCallback(MainWindow.OnTaskFinished));
		operation.SourcePath = source;
		operation.TargetPath = target;
		foreach (string path in paths)
		{
			operation.AddItem(path);
		}
		operation.Show();
		return true;
	}

	// ---- checksums, copying, conversions ----

	/// <summary>The CRC-32 (IEEE) of a file, as 8 hex digits (the form of .sfv files).</summary>
	public static string ComputeCrc32(string file)
	{
		ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
		byte[] buffer = new byte[65536];
		using (FileStream stream = File.OpenRead(file))
		{
			int read;
			while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
			{
				crc.Update(new ArraySegment<byte>(buffer, 0, read));
			}
		}
		// Eight upper-case hex digits, zero-padded. MD5 gives 32 lower-case digits.
		return crc.Value.ToString("X8");
	}

	public static string ComputeMd5(string file)
	{
		using (MD5 md5 = MD5.Create())
		{
			return ComputeHash(md5, file);
		}
	}

	private static string ComputeHash(HashAlgorithm algorithm, string file)
	{
		byte[] hash;
		using (FileStream stream = File.OpenRead(file))
		{
			hash = algorithm.ComputeHash(stream);
		}
		StringBuilder text = new StringBuilder();
		foreach (byte b in hash)
		{
			text.Append(b.ToString("x2"));
		}
		return text.ToString();
	}

	/// <summary>Copies a text file from one code page into another.</summary>
	public static void CopyFile(string source, string target, int sourceCodePage, int targetCodePage)
	{
		string text = File.ReadAllText(source, Encoding.GetEncoding(sourceCodePage));
		File.WriteAllText(target, text, Encoding.GetEncoding(targetCodePage));
	}

	/// <summary>Writes a certificate or signature file of folder in its ASN.1 (DER) form to targetFolder as name.asn1 (PEM text is decoded).</summary>
	public static void ExportAsn1(string name, string folder, string targetFolder)
	{
		byte[] data = File.ReadAllBytes(Path.Combine(folder, name));
		// ASCII gives one character per byte, so the marker positions found here match the byte
		// data. A file without a BEGIN marker is written unchanged.
		string text = Encoding.ASCII.GetString(data);
		int begin = text.IndexOf("-----BEGIN");
		if (begin >= 0)
		{
			// The Base64 text runs from the line after BEGIN up to END. Convert.FromBase64String
			// skips the line breaks in it.
			int start = text.IndexOf('\n', begin) + 1;
			int end = text.IndexOf("-----END", start);
			data = Convert.FromBase64String(text.Substring(start, end - start));
		}
		File.WriteAllBytes(Path.Combine(targetFolder, name + ".asn1"), data);
	}

	/// <summary>A shell property text without the zero and direction marks Windows puts in it.</summary>
	public static string StripMarks(string text)
	{
		if (text == null)
		{
			return string.Empty;
		}
		StringBuilder clean = new StringBuilder();
		foreach (char c in text)
		{
			// NUL, the left-to-right and right-to-left marks, and U+202A to U+202E are removed.
			if (c != '\0' && c != '\u200E' && c != '\u200F' && (c < '\u202A' || c > '\u202E'))
			{
				clean.Append(c);
			}
		}
		return clean.ToString().Trim();
	}

	/// <summary>Turns the escapes "\uXXXX" and "&amp;#NNN;" / "&amp;#xHH;" of a text into their characters.</summary>
	public static string DecodeEscapes(string text)
	{
		text = Regex.Replace(text, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
		// ConvertFromUtf32 turns code points above FFFF into surrogate pairs and throws for a
		// surrogate or an out-of-range value. For example, "&#233;" gives "é".
		text = Regex.Replace(text, @"&#x([0-9a-fA-F]+);", m => char.ConvertFromUtf32(Convert.ToInt32(m.Groups[1].Value, 16)));
		return Regex.Replace(text, @"&#([0-9]+);", m => char.ConvertFromUtf32(Convert.ToInt32(m.Groups[1].Value)));
	}
}
