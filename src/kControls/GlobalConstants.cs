namespace kControls
{
	public static class GlobalConstants
	{
		// the system tools started by the Tools menu
		public const string K_EXEC_WINXP = "regedit.exe";
		public const string K_EXEC_WIN7 = "regedit.exe";
		public const string K_EXEC_WIN32 = "mmc.exe";

		// the keyboard help beside the program, one file a language
		public const string K_HELP_EN = "kCommander_en.chm";
		public const string K_HELP_ES = "kCommander_es.chm";
		public const string K_HELP_CA = "kCommander_ca.chm";

		public const string K_LBL_COMPUTER = "Computer";

		// the tag of a marked list item, as the other files write it
		public static readonly string K_ESCAPEDELIM_STD = StringTable.Get(-2119153897);
	}
}
