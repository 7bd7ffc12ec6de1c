using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The program's global state: the live options, the fixed icon indices and extensions,
/// and the lists that persist in the per-user settings file (saved by Save, read back by ConfigLoader).
/// </summary>
public static class AppSettings
{
	// indices into the main window's smallIcons/largeIcons lists (MainForm.Designer.cs: 11 fixed images)
	public const int UpIconIndex = 0;
	public const int FolderIconIndex = 1;
	public const int HiddenFolderIconIndex = 2;
	public const int DriveIconIndex = 3;
	public const int NetworkIconIndex = 4;
	public const int ComputerIconIndex = 5;
	public const int ShareIconIndex = 6;
	public const int SpecialIconIndex = 7; // encrypted files
	public const int ArchiveIconIndex = 8;
	public const int ZipIconIndex = 9; // kCommander list files (.kcm)
	public const int UnknownIconIndex = 10;
	// the first image after the fixed ones: file type icons cached by FileUtils.IconCache
	public const int FileIconOffset = 11;

	// extensions (lower case, without the dot) of the files EncryptionDialog writes; opening such a file opens the decryption
	public const string Base64Extension = "b64";
	public const string DesExtension = "des";
	public const string TripleDesExtension = "3des";
	public const string Aes128Extension = "aes128";
	public const string Aes256Extension = "aes256";
	public const string EncryptedExtension = "enc";

	// the file search's "find everything" mask
	public const string AllFilesMask = "*";

	public enum ViewKind
	{
		Classic,
		Modern
	}

	// Modern: the view buttons take their images from the main window's listIconList
	public static ViewKind ToolbarIconStyle = ViewKind.Classic;

	/// <summary>
	/// Below the per-user roaming application data folder.
	/// </summary>
	public static readonly string SettingsFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "kCommander"), "kCommander.xml");

	// what persists
	public static OptionsData ActiveOptions = new OptionsData();
	public static List<TabSnapshot> LeftTabStates = new List<TabSnapshot>();
	public static List<TabSnapshot> RightTabStates = new List<TabSnapshot>();
	public static int LeftTabIndex = 0;
	public static int RightTabIndex = 0;
	public static ProxyList Proxies = new ProxyList();
	/// <summary>
	/// -1 matches no index in Proxies.Entries.
	/// </summary>
	public static int SelectedProxy = -1;
	public static List<string> RecentConnections = new List<string>();
	public static List<string> SearchFolders = new List<string>();
	public static string RarPath = string.Empty;
	public static string SevenZipPath = string.Empty;
	public static int NewFileTypeIndex = 0;
	public static bool BrowseArchives = true;
	public static string DateFormat = "yyyy-MM-dd HH:mm";
	public static bool ViewerOptions = true;
	/// <summary>
	/// Size divisors: GetSizeFormat has a suffix for 1048576 and for 1024; any other value gets the
	/// suffix for 1.
	/// </summary>
	public static long DriveSizeUnit = 1048576L;
	public static long SelectionSizeUnit = 1024L;

	/// <summary>Puts a connection string at the top of the recent connections.</summary>
	public static void AddRecentConnection(string connection)
	{
		// Removing first keeps each connection in the list once; this method never shortens the
		// list.
		RecentConnections.Remove(connection);
		RecentConnections.Insert(0, connection);
	}

	/// <summary>The unit suffix that goes with a size divisor (1, 1024 or 1048576).</summary>
	public static string GetSizeFormat(long divisor)
	{
		if (divisor == 1048576L)
		{
			return StringTable.Get(-2119111830);
		}
		if (divisor == 1024L)
		{
			return StringTable.Get(-2119110979);
		}
		return StringTable.Get(-2119110988);
	}

	/// <summary>Writes everything that persists to SettingsFile.</summary>
	public static void Save()
	{
		// Creates the kCommander folder on the first save; an existing folder is left as is.
		Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
		XmlSerializer serializer = new XmlSerializer(typeof(SavedState));
		// FileMode.Create replaces any earlier contents of the file.
		using (FileStream stream = new FileStream(SettingsFile, FileMode.Create, FileAccess.Write))
		{
			serializer.Serialize(stream, SavedState.Capture());
		}
	}

	/// <summary>One tab of a side, as it is restored at the next start.</summary>
	public sealed class TabSnapshot
	{
		public string Path = string.Empty;
		public FilePane.IconSize IconMode;
		public int SortColumn = 0;
		public bool ShowHidden = false;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to read snapshots back.
		/// </summary>
		public TabSnapshot()
		{
		}

		public TabSnapshot(string path, FilePane.IconSize iconMode, int sortColumn, bool showHidden)
		{
			Path = path;
			IconMode = iconMode;
			SortColumn = sortColumn;
			ShowHidden = showHidden;
		}
	}

	/// <summary>A proxy server with its credentials.</summary>
	public sealed class ProxyEntry
	{
		public string Url = string.Empty;
		public string Username = string.Empty;
		public string Password = string.Empty;
	}

	/// <summary>The saved proxy servers.</summary>
	public sealed class ProxyList
	{
		public List<ProxyEntry> Entries = new List<ProxyEntry>();

		public int GetCount()
		{
			return Entries.Count;
		}

		/// <summary>
		/// An index outside 0..GetCount()-1 throws ArgumentOutOfRangeException from the list.
		/// </summary>
		public string GetItem(int index)
		{
			return Entries[index].Url;
		}

		public void GetProxy(int index, out string url, out string username, out string password)
		{
			url = Entries[index].Url;
			username = Entries[index].Username;
			password = Entries[index].Password;
		}

		public void Add(string url, string username, string password)
		{
			ProxyEntry entry = new ProxyEntry();
			entry.Url = url;
			entry.Username = username;
			entry.Password = password;
			Entries.Add(entry);
		}

		public void SetProxy(int index, string url, string username, string password)
		{
			Entries[index].Url = url;
			Entries[index].Username = username;
			Entries[index].Password = password;
		}

		public void Remove(int index)
		{
			Entries.RemoveAt(index);
		}

		/// <summary>The credentials saved with a proxy url; empty strings when there are none.</summary>
		public void Lookup(string url, out string username, out string password)
		{
			username = string.Empty;
			password = string.Empty;
			foreach (ProxyEntry entry in Entries)
			{
				// The comparison is exact and case-sensitive; the first entry with the url wins.
				if (entry.Url == url)
				{
					username = entry.Username;
					password = entry.Password;
					return;
				}
			}
		}
	}

	/// <summary>What the settings file holds (XmlSerializer).</summary>
	[XmlRoot("kCommander")]
	public sealed class SavedState
	{
		// a value missing from the file keeps the one the program has
		public OptionsData Options = new OptionsData();
		public List<TabSnapshot> LeftTabStates = new List<TabSnapshot>();
		public List<TabSnapshot> RightTabStates = new List<TabSnapshot>();
		/// <summary>
		/// These start from the live values, so a file lacking the element keeps them; the lists
		/// start empty, so a missing list is cleared by Apply.
		/// </summary>
		public int LeftTabIndex = AppSettings.LeftTabIndex;
		public int RightTabIndex = AppSettings.RightTabIndex;
		public ProxyList Proxies = new ProxyList();
		public int SelectedProxy = AppSettings.SelectedProxy;
		public List<string> RecentConnections = new List<string>();
		public List<ToolEntry> ServerProfiles = new List<ToolEntry>();
		public List<string> SearchFolders = new List<string>();
		public string RarPath = AppSettings.RarPath;
		public string SevenZipPath = AppSettings.SevenZipPath;
		public int NewFileTypeIndex = AppSettings.NewFileTypeIndex;
		public bool BrowseArchives = AppSettings.BrowseArchives;
		public string DateFormat = AppSettings.DateFormat;
		public bool ViewerOptions = AppSettings.ViewerOptions;
		public long DriveSizeUnit = AppSettings.DriveSizeUnit;
		public long SelectionSizeUnit = AppSettings.SelectionSizeUnit;

		public static SavedState Capture()
		{
			SavedState state = new SavedState();
			state.Options.CopyFrom(ActiveOptions);
			// AddRange gives new lists that hold the same TabSnapshot objects.
			state.LeftTabStates.AddRange(AppSettings.LeftTabStates);
			state.RightTabStates.AddRange(AppSettings.RightTabStates);
			state.LeftTabIndex = AppSettings.LeftTabIndex;
			state.RightTabIndex = AppSettings.RightTabIndex;
			// Proxies is shared, not copied, so the saved state and the live settings hold one
			// ProxyList.
			state.Proxies = AppSettings.Proxies;
			state.SelectedProxy = AppSettings.SelectedProxy;
			state.RecentConnections.AddRange(AppSettings.RecentConnections);
			state.ServerProfiles.AddRange(ToolEntry.Entries);
			state.SearchFolders.AddRange(AppSettings.SearchFolders);
			state.RarPath = AppSettings.RarPath;
			state.SevenZipPath = AppSettings.SevenZipPath;
			state.NewFileTypeIndex = AppSettings.NewFileTypeIndex;
			state.BrowseArchives = AppSettings.BrowseArchives;
			state.DateFormat = AppSettings.DateFormat;
			state.ViewerOptions = AppSettings.ViewerOptions;
			state.DriveSizeUnit = AppSettings.DriveSizeUnit;
			state.SelectionSizeUnit = AppSettings.SelectionSizeUnit;
			return state;
		}

		public void Apply()
		{
			// ActiveOptions keeps its instance and takes the values; the lists below are replaced,
			// so code holding the old list objects won't see the loaded ones.
			ActiveOptions.CopyFrom(Options);
			AppSettings.LeftTabStates = LeftTabStates;
			AppSettings.RightTabStates = RightTabStates;
			AppSettings.LeftTabIndex = LeftTabIndex;
			AppSettings.RightTabIndex = RightTabIndex;
			AppSettings.Proxies = Proxies;
			AppSettings.SelectedProxy = SelectedProxy;
			AppSettings.RecentConnections = RecentConnections;
			ToolEntry.Entries = ServerProfiles;
			AppSettings.SearchFolders = SearchFolders;
			AppSettings.RarPath = RarPath;
			AppSettings.SevenZipPath = SevenZipPath;
			AppSettings.NewFileTypeIndex = NewFileTypeIndex;
			AppSettings.BrowseArchives = BrowseArchives;
			AppSettings.DateFormat = DateFormat;
			AppSettings.ViewerOptions = ViewerOptions;
			AppSettings.DriveSizeUnit = DriveSizeUnit;
			AppSettings.SelectionSizeUnit = SelectionSizeUnit;
		}
	}
}
