// Stand-in for the Shell32 COM interop ("Microsoft Shell Controls And Automation"): only the members
// ShellPropertyReader calls.
using System.IO;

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

		/// <summary>The file of that name in the folder, else null.</summary>
		public FolderItem ParseName(string name)
		{
			string file = Path.Combine(path, name);
			return File.Exists(file) ? new FolderItem(file) : null;
		}

		/// <summary>
		/// The text of a details column of the shell (Windows Vista and later numbering) for an item: 20 Authors,
		/// 21 Title, 22 Subject, 23 Categories, 24 Comments, 25 Copyright, 33 Company, 34 File description,
		/// 35 Program name; "" for the others and when the file does not hold the value.
		/// </summary>
		public string GetDetailsOf(object item, int column)
		{
			FolderItem file = item as FolderItem;
			if (file == null)
			{
				return string.Empty;
			}
			switch (column)
			{
				case 20: return file.GetProperty("creator", "initial-creator");
				case 21: return file.GetProperty("title");
				case 22: return file.GetProperty("subject");
				case 23: return file.GetProperty("category");
				case 24: return file.GetProperty("description");
				case 25: return file.GetProperty("Copyright");
				case 33: return file.GetProperty("Company");
				case 34: return file.GetProperty("FileDescription");
				case 35: return file.GetProperty("Application", "generator");
				default: return string.Empty;
			}
		}
	}
}
