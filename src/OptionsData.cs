/*
 * Holds the options as a plain record that XmlSerializer writes and reads. Each public field
 * becomes an element, and each Color field is stored instead as a signed ARGB integer through a
 * paired property that carries the colour's own element name. Field initializers are the defaults,
 * so a settings file missing an element leaves that option at its default. CopyFrom moves every
 * public field from one instance to another, so an edited copy and the live set can be exchanged
 * without sharing any object beyond immutable strings.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;

/// <summary>
/// The user's options: what is shown, colours, fonts and behaviour.
/// The live set is AppSettings.ActiveOptions; the settings dialog edits a copy (SettingsDialog.Options).
/// Public fields so that XmlSerializer saves them; a Color is saved through its ARGB twin.
/// </summary>
public sealed class OptionsData
{
	// what is shown
	public bool ShowFunctionKeys = true;
	public bool ShowDriveList = true;
	public bool ShowDriveBar = true;
	public bool ShowPathBar = true;
	public bool ShowForwardButton = true;
	public bool ShowUpButton = true;
	public bool ShowRefreshButton = true;
	public bool ShowHomeButton = true;
	public bool ShowBackButton = true;
	public bool ShowColumnHeaders = true;
	public bool ShowCommandLine = true;
	public bool ShowGridLines = false;
	/// <summary>
	/// No range check is made here, so any int loaded from the settings file is kept as is.
	/// </summary>
	public int DriveListIconSize = 26;
	public int ToolBarIconSize = 36;

	// fonts
	public string ListFontName = "Tahoma";
	/// <summary>
	/// Each font is kept as a name, a float size and three style flags, all plain values that
	/// XmlSerializer writes as separate elements; nothing here checks that the name is an installed
	/// font.
	/// </summary>
	public float ListFontSize = 9f;
	public bool ListFontBold = false;
	public bool ListFontItalic = false;
	public bool ListFontUnderline = false;
	public string TreeFontName = "Tahoma";
	public float TreeFontSize = 9f;
	public bool TreeFontBold = false;
	public bool TreeFontItalic = false;
	public bool TreeFontUnderline = false;
	public string MenuFontName = "Tahoma";
	public float MenuFontSize = 9f;
	public bool MenuFontBold = false;
	public bool MenuFontItalic = false;
	public bool MenuFontUnderline = false;
	public string ShortcutFontName = "Tahoma";
	public float ShortcutFontSize = 9f;
	public bool ShortcutFontBold = false;
	public bool ShortcutFontItalic = false;
	public bool ShortcutFontUnderline = false;
	public string DriveListFontName = "Tahoma";
	public float DriveListFontSize = 9f;
	/// <summary>
	/// The drive list is the only font whose default is bold.
	/// </summary>
	public bool DriveListFontBold = true;
	public bool DriveListFontItalic = false;
	public bool DriveListFontUnderline = false;

	// colours (the defaults of the Colors page's Default button)
	[XmlIgnore] public Color ListBackColor = Color.Teal;
	/// <summary>
	/// XmlIgnore keeps these Color fields out of the file; the ARGB properties below carry them
	/// instead.
	/// </summary>
	[XmlIgnore] public Color TreeBackColor = Color.Teal;
	[XmlIgnore] public Color ListForeColor = Color.Black;
	[XmlIgnore] public Color MarkedColor = Color.Red;
	[XmlIgnore] public Color TreeForeColor = Color.Black;
	[XmlIgnore] public Color MenuColor = Color.Black;
	[XmlIgnore] public Color ShortcutText = Color.Black;
	/// <summary>
	/// System colours are resolved to their current ARGB when saved, so after a load the option
	/// holds a fixed shade, not the live system colour.
	/// </summary>
	[XmlIgnore] public Color ShortcutBKColor = SystemColors.Control;
	[XmlIgnore] public Color MenuStripBKColor = SystemColors.ControlLight;
	[XmlIgnore] public Color ToolStripBKColor = SystemColors.Control;
	[XmlIgnore] public Color StatusStripBKColor = SystemColors.Control;
	[XmlIgnore] public Color DriveBarTextColor = Color.Black;
	[XmlIgnore] public Color DriveListBkColor = Color.LightSteelBlue;
	[XmlIgnore] public Color DriveListTextColor = Color.Black;
	[XmlIgnore] public Color MainBackColor = SystemColors.Control;
	[XmlIgnore] public Color CommandLineBKColor = Color.Teal;
	[XmlIgnore] public Color ProgressBarBkColor = Color.FromArgb(0, 219, 0);
	[XmlIgnore] public Color CommandLineColor = Color.Black;
	[XmlIgnore] public Color CurrentPathBackColor = Color.LightSteelBlue;
	[XmlIgnore] public Color CurrentPathTextColor = Color.Black;

	// background images, language, toolbar file, sounds
	public bool UseListBackgroundImages = false;
	public string LeftBackgroundImage = string.Empty;
	public string RightBackgroundImage = string.Empty;
	public string LanguageFile = "English.lng";
	public string ToolbarFile = string.Empty;
	public bool PlayFinishSound = false;
	/// <summary>
	/// Built from the Windows folder when an instance is constructed, e.g.
	/// C:\Windows\Media\tada.wav on a default install; a loaded file overrides it, so a path saved
	/// on another machine is kept as saved.
	/// </summary>
	public string FinishSound = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Media", "tada.wav");

	// behaviour
	public bool AutoRefresh = false;
	public bool DateColumnAscending = false;
	public bool ShowSortArrows = false;
	public int SizeUnit = 0;
	public bool MarkWithRightClick = false;
	public bool DelayedContextMenu = false;
	public bool UseProxy = false;
	public string CurrentArchiveType = "zip";

	// the colours as ARGB for the settings file
	[XmlElement("ListBackColor")] public int ListBackColorArgb { get { return ListBackColor.ToArgb(); } set { ListBackColor = Color.FromArgb(value); } }
	/// <summary>
	/// Color equality with == compares name as well as value, so a loaded colour differs from
	/// Color.Teal or SystemColors.Control even when the shade matches; comparing ToArgb values
	/// matches the shades.
	/// </summary>
	[XmlElement("TreeBackColor")] public int TreeBackColorArgb { get { return TreeBackColor.ToArgb(); } set { TreeBackColor = Color.FromArgb(value); } }
	[XmlElement("ListForeColor")] public int ListForeColorArgb { get { return ListForeColor.ToArgb(); } set { ListForeColor = Color.FromArgb(value); } }
	[XmlElement("MarkedColor")] public int MarkedColorArgb { get { return MarkedColor.ToArgb(); } set { MarkedColor = Color.FromArgb(value); } }
	[XmlElement("TreeForeColor")] public int TreeForeColorArgb { get { return TreeForeColor.ToArgb(); } set { TreeForeColor = Color.FromArgb(value); } }
	[XmlElement("MenuColor")] public int MenuColorArgb { get { return MenuColor.ToArgb(); } set { MenuColor = Color.FromArgb(value); } }
	[XmlElement("ShortcutText")] public int ShortcutTextArgb { get { return ShortcutText.ToArgb(); } set { ShortcutText = Color.FromArgb(value); } }
	[XmlElement("ShortcutBKColor")] public int ShortcutBKColorArgb { get { return ShortcutBKColor.ToArgb(); } set { ShortcutBKColor = Color.FromArgb(value); } }
	[XmlElement("MenuStripBKColor")] public int MenuStripBKColorArgb { get { return MenuStripBKColor.ToArgb(); } set { MenuStripBKColor = Color.FromArgb(value); } }
	[XmlElement("ToolStripBKColor")] public int ToolStripBKColorArgb { get { return ToolStripBKColor.ToArgb(); } set { ToolStripBKColor = Color.FromArgb(value); } }
	[XmlElement("StatusStripBKColor")] public int StatusStripBKColorArgb { get { return StatusStripBKColor.ToArgb(); } set { StatusStripBKColor = Color.FromArgb(value); } }
	[XmlElement("DriveBarTextColor")] public int DriveBarTextColorArgb { get { return DriveBarTextColor.ToArgb(); } set { DriveBarTextColor = Color.FromArgb(value); } }
	[XmlElement("DriveListBkColor")] public int DriveListBkColorArgb { get { return DriveListBkColor.ToArgb(); } set { DriveListBkColor = Color.FromArgb(value); } }
	[XmlElement("DriveListTextColor")] public int DriveListTextColorArgb { get { return DriveListTextColor.ToArgb(); } set { DriveListTextColor = Color.FromArgb(value); } }
	[XmlElement("MainBackColor")] public int MainBackColorArgb { get { return MainBackColor.ToArgb(); } set { MainBackColor = Color.FromArgb(value); } }
	[XmlElement("CommandLineBKColor")] public int CommandLineBKColorArgb { get { return CommandLineBKColor.ToArgb(); } set { CommandLineBKColor = Color.FromArgb(value); } }
	[XmlElement("ProgressBarBkColor")] public int ProgressBarBkColorArgb { get { return ProgressBarBkColor.ToArgb(); } set { ProgressBarBkColor = Color.FromArgb(value); } }
	[XmlElement("CommandLineColor")] public int CommandLineColorArgb { get { return CommandLineColor.ToArgb(); } set { CommandLineColor = Color.FromArgb(value); } }
	[XmlElement("CurrentPathBackColor")] public int CurrentPathBackColorArgb { get { return CurrentPathBackColor.ToArgb(); } set { CurrentPathBackColor = Color.FromArgb(value); } }
	[XmlElement("CurrentPathTextColor")] public int CurrentPathTextColorArgb { get { return CurrentPathTextColor.ToArgb(); } set { CurrentPathTextColor = Color.FromArgb(value); } }

	/// <summary>Copies every option of <paramref name="source"/> into this object.</summary>
	public void CopyFrom(OptionsData source)
	{
		// Reflects over public instance fields only; the ARGB properties are not copied directly
		// but follow from their Color fields, and any option added as a property instead of a
		// field would be skipped.
		foreach (FieldInfo field in typeof(OptionsData).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Every field is a value type or string, so this assignment leaves no mutable object
			// shared between the two instances; a null source makes GetValue throw.
			field.SetValue(this, field.GetValue(source));
		}
	}
}
