// Stand-in for the Shell32 COM interop ("Microsoft Shell Controls And Automation"), which no package
// registry serves: only the members ShellPropertyReader calls.
namespace Shell32
{
	/// <summary>
	/// The shell application object.
	/// </summary>
	public class ShellClass : IShellDispatch5
	{
		public Folder NameSpace(object folder)
		{
			return new Folder(folder as string);
		}
	}
}
