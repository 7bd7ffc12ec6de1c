/*
 * Creates a shortcut file through the shell's COM link object. The caller sets Path and,
 * optionally, WorkingDirectory, then Save writes them to the link path given to the constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace kControls
{
	/// <summary>
	/// A Windows shortcut (.lnk) file written through IShellLink / IPersistFile.
	/// </summary>
	public sealed class ShellShortcut
	{
		/// <summary>
		/// Save writes the shortcut here. It is fixed at construction, while the target and working
		/// directory can change between saves.
		/// </summary>
		private string linkPath;

		public string Path { get; set; }
		public string WorkingDirectory { get; set; }

		public ShellShortcut(string linkPath)
		{
			this.linkPath = linkPath;
		}

		/// <summary>Writes the shortcut file (the shell's ShellLink object; Windows only).</summary>
		public void Save()
		{
			IShellLinkW link = (IShellLinkW)new ShellLink();
			try
			{
				link.SetPath(Path);
				// A null working directory is not passed to the link object, so that field is left
				// unset in the file.
				if (WorkingDirectory != null)
				{
					link.SetWorkingDirectory(WorkingDirectory);
				}
				((IPersistFile)link).Save(linkPath, true);
			}
			finally
			{
				// This runs even when a setter or the save throws, so the COM object is released
				// on every path.
				Marshal.ReleaseComObject(link);
			}
		}

		/// <summary>
		/// With ComImport, new ShellLink() creates the COM class registered under this GUID instead
		/// of a managed object.
		/// </summary>
		[ComImport, Guid("00021401-0000-0000-C000-000000000046")]
		private class ShellLink
		{
		}

		/// <summary>
		/// Calls go through slots in declaration order, so these methods must keep this order even
		/// though Save uses only two of them.
		/// </summary>
		[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F9-0000-0000-C000-000000000046")]
		private interface IShellLinkW
		{
			void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder file, int maxPath, IntPtr findData, uint flags);
			void GetIDList(out IntPtr idList);
			void SetIDList(IntPtr idList);
			void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder name, int maxName);
			void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string name);
			void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder dir, int maxPath);
			void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string dir);
			void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder args, int maxPath);
			void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string args);
			void GetHotkey(out short hotkey);
			void SetHotkey(short hotkey);
			void GetShowCmd(out int showCmd);
			void SetShowCmd(int showCmd);
			void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder iconPath, int maxIconPath, out int icon);
			void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string iconPath, int icon);
			void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string relativePath, uint reserved);
			void Resolve(IntPtr hwnd, uint flags);
			void SetPath([MarshalAs(UnmanagedType.LPWStr)] string file);
		}
	}
}
