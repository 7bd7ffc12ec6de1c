// Stand-in for the Shell32 COM interop ("Microsoft Shell Controls And Automation"): only the members
// ShellPropertyReader calls.
namespace Shell32
{
	public interface IShellDispatch5
	{
		Folder NameSpace(object folder);
	}
}
