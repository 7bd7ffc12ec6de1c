// Stand-in for the Shell32 COM interop ("Microsoft Shell Controls And Automation"): only the members
// ShellPropertyReader calls.
namespace Shell32
{
	/// <summary>
	/// A folder: finds its items by name and gives the details columns of an item.
	/// </summary>
	public class Folder
	{
		private string path;

		public Folder(string path)
		{
			this.path = path;
		}

		public FolderItem ParseName(string name)
		{
			return null;
		}

		public string GetDetailsOf(object item, int column)
		{
			return string.Empty;
		}
	}
}
