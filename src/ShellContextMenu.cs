/*
 * Subclasses NativeWindow so that a hidden window, alive only while Show runs, can own the popup
 * menu and receive its messages. The contextMenu fields are also set only during Show. WndProc
 * forwards menu messages to them in that time and passes everything through once they are cleared.
 * Show acquires the item id lists, the parent folder, the COM menu handler and a native menu in
 * that order. It releases all of them in one finally block and then calls the close callback.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Shows Explorer's context menu (IContextMenu over COM) for files at a screen point.
/// The files are parsed into item id lists, their parent folder gives the menu (IShellFolder.GetUIObjectOf),
/// the menu is tracked on a hidden window that hands the owner-drawn submenus to IContextMenu2/3,
/// and the chosen command is invoked by the shell.
/// </summary>
public sealed class ShellContextMenu : NativeWindow
{
    /// <summary>
    /// The signature of the callback that Show runs after the menu has closed and its resources are
    /// freed.
    /// </summary>
    public delegate void ShellMenuCallback();

    /// <summary>
    /// Shell commands receive ids 1 to 30000, which keeps id 0 free, since TrackPopupMenuEx returns
    /// 0 when nothing is chosen.
    /// </summary>
    private const uint CMD_FIRST = 1;
    private const uint CMD_LAST = 30000;

    private const uint CMF_NORMAL = 0x00000000;
    private const uint CMF_EXPLORE = 0x00000004;
    /// <summary>
    /// Requested only when Shift is held while the menu opens.
    /// </summary>
    private const uint CMF_EXTENDEDVERBS = 0x00000100;

    private const uint CMIC_MASK_UNICODE = 0x00004000;
    private const uint CMIC_MASK_PTINVOKE = 0x20000000;
    private const uint CMIC_MASK_SHIFT_DOWN = 0x10000000;
    private const uint CMIC_MASK_CONTROL_DOWN = 0x40000000;

    private const uint TPM_RETURNCMD = 0x0100;
    private const uint TPM_LEFTALIGN = 0x0000;

    private const int SW_SHOWNORMAL = 1;
    private const int S_OK = 0;

    private const int WM_DRAWITEM = 0x002B;
    private const int WM_MEASUREITEM = 0x002C;
    private const int WM_INITMENUPOPUP = 0x0117;
    private const int WM_MENUCHAR = 0x0120;

    /// <summary>
    /// These are passed by ref to SHBindToParent and GetUIObjectOf, which a readonly field would
    /// not allow.
    /// </summary>
    private static Guid IID_IShellFolder = new Guid( "000214E6-0000-0000-C000-000000000046" );
    private static Guid IID_IContextMenu = new Guid( "000214E4-0000-0000-C000-000000000046" );

    /// <summary>
    /// Set through SetCloseCallback; when it is null, Show calls nothing after closing.
    /// </summary>
    private ShellMenuCallback closeCallback;

    /// <summary>
    /// Non-null only inside Show. WndProc tests contextMenu2 and contextMenu3 for null, so messages
    /// at other times go straight to the default handler.
    /// </summary>
    private IContextMenu contextMenu;
    private IContextMenu2 contextMenu2;
    private IContextMenu3 contextMenu3;

    public void SetCloseCallback( ShellMenuCallback callback )
    {
        closeCallback = callback;
    }

    /// <summary>
    /// Shows the menu of the files (all in one folder) at the screen point and runs the command chosen.
    /// </summary>
    public void Show( FileInfo[] files, Point screenPoint )
    {
        // The absolute id lists own their memory and are freed in finally. The child entries point
        // into them and are never freed separately.
        IntPtr[] pidls = new IntPtr[files.Length];
        IntPtr[] childPidls = new IntPtr[files.Length];
        IShellFolder parentFolder = null;
        IntPtr menu = IntPtr.Zero;
        IntPtr menuObject = IntPtr.Zero;

        try
        {
            // A file that fails to parse throws, and finally still frees the lists already made,
            // because unset entries stay IntPtr.Zero.
            for ( int i = 0; i < files.Length; i++ )
            {
                uint attributes;
                Marshal.ThrowExceptionForHR( SHParseDisplayName( files[i].FullName, IntPtr.Zero, out pidls[i], 0, out attributes ) );
                childPidls[i] = ILFindLastID( pidls[i] );
            }

            IntPtr lastId;
            // Only the first file's parent is bound, so every file must sit in that folder for the
            // child ids to be valid for it. With an empty array this indexing throws
            // IndexOutOfRangeException before any window or menu exists.
            Marshal.ThrowExceptionForHR( SHBindToParent( pidls[0], ref IID_IShellFolder, out parentFolder, out lastId ) );

            // The hidden window must exist before GetUIObjectOf and TrackPopupMenuEx, which both
            // take its Handle as owner, and it is the window that receives the submenu drawing
            // messages.
            CreateHandle( new CreateParams() );

            Marshal.ThrowExceptionForHR( parentFolder.GetUIObjectOf( Handle, (uint) childPidls.Length, childPidls, ref IID_IContextMenu, IntPtr.Zero, out menuObject ) );
            // The wrapper and the raw menuObject pointer each hold a reference, so finally
            // releases both.
            contextMenu = (IContextMenu) Marshal.GetTypedObjectForIUnknown( menuObject, typeof( IContextMenu ) );
            // The as casts query for the richer interfaces, and each is null when the handler does
            // not implement it.
            contextMenu2 = contextMenu as IContextMenu2;
            contextMenu3 = contextMenu as IContextMenu3;

            menu = CreatePopupMenu();
            uint flags = CMF_NORMAL | CMF_EXPLORE;
            if ( ( Control.ModifierKeys & Keys.Shift ) == Keys.Shift )
            {
                flags |= CMF_EXTENDEDVERBS;
            }
            // The shell fills the empty menu from position 0, using ids in the CMD_FIRST to
            // CMD_LAST range.
            Marshal.ThrowExceptionForHR( contextMenu.QueryContextMenu( menu, 0, CMD_FIRST, CMD_LAST, flags ) );

            // TPM_RETURNCMD makes the call return the chosen id instead of posting WM_COMMAND, and
            // it returns 0 when the menu is dismissed.
            uint selected = TrackPopupMenuEx( menu, TPM_RETURNCMD | TPM_LEFTALIGN, screenPoint.X, screenPoint.Y, Handle, IntPtr.Zero );
            if ( selected != 0 )
            {
                // The menu id becomes the handler's offset, so choosing id 5 invokes command 4.
                // The first file's folder is passed as the working directory.
                InvokeCommand( selected - CMD_FIRST, files[0].DirectoryName, screenPoint );
            }
        }
        finally
        {
            // The native menu is destroyed before the COM objects that filled it are released, and
            // the window goes last.
            if ( menu != IntPtr.Zero )
            {
                DestroyMenu( menu );
            }
            if ( contextMenu != null )
            {
                Marshal.ReleaseComObject( contextMenu );
                contextMenu = null;
                contextMenu2 = null;
                contextMenu3 = null;
            }
            if ( menuObject != IntPtr.Zero )
            {
                Marshal.Release( menuObject );
            }
            if ( parentFolder != null )
            {
                Marshal.ReleaseComObject( parentFolder );
            }
            foreach ( IntPtr pidl in pidls )
            {
                if ( pidl != IntPtr.Zero )
                {
                    Marshal.FreeCoTaskMem( pidl );
                }
            }
            if ( Handle != IntPtr.Zero )
            {
                DestroyHandle();
            }
        }

        // Reached only when Show finishes without an exception, because it sits after the finally
        // block.
        if ( closeCallback != null )
        {
            closeCallback();
        }
    }

    private void InvokeCommand( uint command, string folder, Point screenPoint )
    {
        CMINVOKECOMMANDINFOEX invoke = new CMINVOKECOMMANDINFOEX();
        invoke.cbSize = Marshal.SizeOf( typeof( CMINVOKECOMMANDINFOEX ) );
        // PTINVOKE makes ptInvoke count, so a command that opens a window can place it at the
        // click point. UNICODE tells the handler to read the W fields.
        invoke.fMask = CMIC_MASK_UNICODE | CMIC_MASK_PTINVOKE;
        if ( ( Control.ModifierKeys & Keys.Control ) == Keys.Control )
        {
            invoke.fMask |= CMIC_MASK_CONTROL_DOWN;
        }
        if ( ( Control.ModifierKeys & Keys.Shift ) == Keys.Shift )
        {
            invoke.fMask |= CMIC_MASK_SHIFT_DOWN;
        }
        invoke.hwnd = Handle;
        // A verb given as a small integer rather than a string pointer selects the command by its
        // offset from idCmdFirst, and both verb fields carry the same offset.
        invoke.lpVerb = (IntPtr) command;
        invoke.lpVerbW = (IntPtr) command;
        invoke.lpDirectory = folder;
        invoke.lpDirectoryW = folder;
        invoke.nShow = SW_SHOWNORMAL;
        invoke.ptInvoke = new POINT( screenPoint.X, screenPoint.Y );

        // A failing HRESULT throws out of Show after its finally block, so the close callback is
        // then skipped.
        Marshal.ThrowExceptionForHR( contextMenu.InvokeCommand( ref invoke ) );
    }

    /// <summary>
    /// The "Send to", "Open with" and "New" submenus are filled and drawn by the shell.
    /// </summary>
    protected override void WndProc( ref Message m )
    {
        // Handing these to the shell is what fills and paints submenus that are built on demand.
        // When the handler does not return S_OK, the message gets default handling.
        if ( contextMenu2 != null && ( m.Msg == WM_INITMENUPOPUP || m.Msg == WM_MEASUREITEM || m.Msg == WM_DRAWITEM ) )
        {
            if ( contextMenu2.HandleMenuMsg( (uint) m.Msg, m.WParam, m.LParam ) == S_OK )
            {
                return;
            }
        }

        // Only IContextMenu3 can answer WM_MENUCHAR, and its result value must be copied into
        // m.Result for the menu to use it.
        if ( contextMenu3 != null && m.Msg == WM_MENUCHAR )
        {
            IntPtr result;
            if ( contextMenu3.HandleMenuMsg2( (uint) m.Msg, m.WParam, m.LParam, out result ) == S_OK )
            {
                m.Result = result;
                return;
            }
        }

        base.WndProc( ref m );
    }

    #region Shell and user32 declarations

    [DllImport( "shell32.dll", CharSet = CharSet.Unicode )]
    private static extern int SHParseDisplayName( string pszName, IntPtr pbc, out IntPtr ppidl, uint sfgaoIn, out uint psfgaoOut );

    [DllImport( "shell32.dll" )]
    private static extern int SHBindToParent( IntPtr pidl, [In] ref Guid riid, [MarshalAs( UnmanagedType.Interface )] out IShellFolder ppv, out IntPtr ppidlLast );

    [DllImport( "shell32.dll" )]
    private static extern IntPtr ILFindLastID( IntPtr pidl );

    [DllImport( "user32.dll" )]
    private static extern IntPtr CreatePopupMenu();

    [DllImport( "user32.dll" )]
    private static extern bool DestroyMenu( IntPtr hMenu );

    [DllImport( "user32.dll" )]
    private static extern uint TrackPopupMenuEx( IntPtr hmenu, uint fuFlags, int x, int y, IntPtr hwnd, IntPtr lptpm );

    [StructLayout( LayoutKind.Sequential )]
    private struct POINT
    {
        public int x;
        public int y;

        public POINT( int x, int y )
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Field order and marshalling follow the native structure. cbSize tells the handler it has the
    /// extended form, with the W fields and ptInvoke.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
    private struct CMINVOKECOMMANDINFOEX
    {
        public int cbSize;
        public uint fMask;
        public IntPtr hwnd;
        public IntPtr lpVerb;
        [MarshalAs( UnmanagedType.LPStr )]
        public string lpParameters;
        [MarshalAs( UnmanagedType.LPStr )]
        public string lpDirectory;
        public int nShow;
        public int dwHotKey;
        public IntPtr hIcon;
        [MarshalAs( UnmanagedType.LPStr )]
        public string lpTitle;
        public IntPtr lpVerbW;
        [MarshalAs( UnmanagedType.LPWStr )]
        public string lpParametersW;
        [MarshalAs( UnmanagedType.LPWStr )]
        public string lpDirectoryW;
        [MarshalAs( UnmanagedType.LPWStr )]
        public string lpTitleW;
        public POINT ptInvoke;
    }

    /// <summary>
    /// The methods must follow the native vtable order, so all of them are declared even though
    /// only GetUIObjectOf is called. PreserveSig keeps HRESULTs as return values, which Show checks
    /// with ThrowExceptionForHR.
    /// </summary>
    [ComImport]
    [InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    [Guid( "000214E6-0000-0000-C000-000000000046" )]
    private interface IShellFolder
    {
        [PreserveSig]
        int ParseDisplayName( IntPtr hwnd, IntPtr pbc, [MarshalAs( UnmanagedType.LPWStr )] string pszDisplayName, ref uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes );

        [PreserveSig]
        int EnumObjects( IntPtr hwnd, uint grfFlags, out IntPtr enumIDList );

        [PreserveSig]
        int BindToObject( IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv );

        [PreserveSig]
        int BindToStorage( IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv );

        [PreserveSig]
        int CompareIDs( IntPtr lParam, IntPtr pidl1, IntPtr pidl2 );

        [PreserveSig]
        int CreateViewObject( IntPtr hwndOwner, ref Guid riid, out IntPtr ppv );

        [PreserveSig]
        int GetAttributesOf( uint cidl, [MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 0 )] IntPtr[] apidl, ref uint rgfInOut );

        [PreserveSig]
        int GetUIObjectOf( IntPtr hwndOwner, uint cidl, [MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 1 )] IntPtr[] apidl, ref Guid riid, IntPtr rgfReserved, out IntPtr ppv );

        [PreserveSig]
        int GetDisplayNameOf( IntPtr pidl, uint uFlags, IntPtr pName );

        [PreserveSig]
        int SetNameOf( IntPtr hwnd, IntPtr pidl, [MarshalAs( UnmanagedType.LPWStr )] string pszName, uint uFlags, out IntPtr ppidlOut );
    }

    [ComImport]
    [InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    [Guid( "000214E4-0000-0000-C000-000000000046" )]
    private interface IContextMenu
    {
        [PreserveSig]
        int QueryContextMenu( IntPtr hmenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, uint uFlags );

        [PreserveSig]
        int InvokeCommand( ref CMINVOKECOMMANDINFOEX info );

        [PreserveSig]
        int GetCommandString( UIntPtr idCmd, uint uType, IntPtr pReserved, IntPtr pszName, uint cchMax );
    }

    [ComImport]
    [InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    [Guid( "000214F4-0000-0000-C000-000000000046" )]
    private interface IContextMenu2
    {
        [PreserveSig]
        int QueryContextMenu( IntPtr hmenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, uint uFlags );

        [PreserveSig]
        int InvokeCommand( ref CMINVOKECOMMANDINFOEX info );

        [PreserveSig]
        int GetCommandString( UIntPtr idCmd, uint uType, IntPtr pReserved, IntPtr pszName, uint cchMax );

        [PreserveSig]
        int HandleMenuMsg( uint uMsg, IntPtr wParam, IntPtr lParam );
    }

    [ComImport]
    [InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    [Guid( "BCFCE0A0-EC17-11D0-8D10-00A0C90F2719" )]
    private interface IContextMenu3
    {
        [PreserveSig]
        int QueryContextMenu( IntPtr hmenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, uint uFlags );

        [PreserveSig]
        int InvokeCommand( ref CMINVOKECOMMANDINFOEX info );

        [PreserveSig]
        int GetCommandString( UIntPtr idCmd, uint uType, IntPtr pReserved, IntPtr pszName, uint cchMax );

        [PreserveSig]
        int HandleMenuMsg( uint uMsg, IntPtr wParam, IntPtr lParam );

        [PreserveSig]
        int HandleMenuMsg2( uint uMsg, IntPtr wParam, IntPtr lParam, out IntPtr plResult );
    }

    #endregion
}
