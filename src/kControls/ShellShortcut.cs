namespace kControls
{
	/// <summary>
	/// A Windows shortcut (.lnk) file written through IShellLink / IPersistFile.
	/// </summary>
	public sealed class ShellShortcut
	{
		private string linkPath;

		public string Path { get; set; }
		public string WorkingDirectory { get; set; }

		public ShellShortcut(string linkPath)
		{
			this.linkPath = linkPath;
		}

		public void Save()
		{
		}
	}
}
