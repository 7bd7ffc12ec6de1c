// Stand-in for the Shell32 COM interop ("Microsoft Shell Controls And Automation"): only the members
// ShellPropertyReader calls.
namespace Shell32
{
	/// <summary>
	/// An item (file) of a Folder.
	/// </summary>
	public class FolderItem
	{
	}
}
