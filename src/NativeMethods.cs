/*
 * P/Invoke declarations for list view header items, natural string ordering, network drive
 * dialogs, symbolic links and enumeration of network resources.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Windows API declarations the program calls.
/// </summary>
internal static class NativeMethods
{
    /// <summary>
    /// Scope, type, usage and display type flags used with WNetOpenEnum and NetResource.
    /// </summary>
    public const int RESOURCE_GLOBALNET = 0x00000002;
    public const int RESOURCETYPE_DISK = 0x00000001;
    public const int RESOURCEUSAGE_CONTAINER = 0x00000002;
    public const int RESOURCEDISPLAYTYPE_SERVER = 0x00000002;
    /// <summary>
    /// Returned by WNetEnumResource when the enumeration has nothing left.
    /// </summary>
    public const int ERROR_NO_MORE_ITEMS = 259;

    /// <summary>
    /// HDITEM: an item of a list view's header control.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
    public struct HeaderItem
    {
        /// <summary>
        /// Sequential layout mirrors HDITEM, so these fields must keep this order and these types;
        /// Mask tells the header which fields are valid.
        /// </summary>
        public int Mask;
        public int Width;
        public string Text;
        public IntPtr Bitmap;
        public int TextMax;
        public int Format;
        public IntPtr LParam;
        public int Image;
        public int Order;
        public uint Type;
        public IntPtr Filter;
    }

    /// <summary>
    /// NETRESOURCE: a network resource met while enumerating the network.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
    public class NetResource
    {
        public int Scope;
        public int Type;
        public int DisplayType;
        public int Usage;
        public string LocalName;
        public string RemoteName;
        public string Comment;
        public string Provider;
    }

    [DllImport( "user32.dll", CharSet = CharSet.Unicode )]
    public static extern IntPtr SendMessage( IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam );

    /// <summary>
    /// Same SendMessage entry point, typed to pass a HeaderItem by reference for header messages.
    /// </summary>
    [DllImport( "user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode )]
    public static extern IntPtr SendHeaderItemMessage( IntPtr hWnd, int msg, IntPtr wParam, ref HeaderItem lParam );

    /// <summary>
    /// Reads digit runs as numbers, so "file2" sorts before "file10".
    /// </summary>
    [DllImport( "shlwapi.dll", CharSet = CharSet.Unicode )]
    public static extern int StrCmpLogicalW( string left, string right );

    [DllImport( "mpr.dll" )]
    public static extern int WNetConnectionDialog( IntPtr hwnd, uint type );

    [DllImport( "mpr.dll" )]
    public static extern int WNetDisconnectDialog( IntPtr hwnd, uint type );

    /// <summary>
    /// The native result is a one-byte BOOLEAN, hence I1. On false, the error can be read with
    /// Marshal.GetLastWin32Error because SetLastError is set.
    /// </summary>
    [DllImport( "kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true )]
    [return: MarshalAs( UnmanagedType.I1 )]
    public static extern bool CreateSymbolicLink( string symlinkFileName, string targetFileName, int flags );

    /// <summary>
    /// NetResource is a class, so it is marshaled as a pointer and may be passed as null.
    /// </summary>
    [DllImport( "mpr.dll", CharSet = CharSet.Unicode )]
    public static extern int WNetOpenEnum( int scope, int type, int usage, NetResource netResource, out IntPtr enumHandle );

    /// <summary>
    /// Fills buffer with up to count NETRESOURCE records and updates count with how many came back.
    /// The handle from WNetOpenEnum is released with WNetCloseEnum.
    /// </summary>
    [DllImport( "mpr.dll", CharSet = CharSet.Unicode )]
    public static extern int WNetEnumResource( IntPtr enumHandle, ref int count, IntPtr buffer, ref int bufferSize );

    [DllImport( "mpr.dll" )]
    public static extern int WNetCloseEnum( IntPtr enumHandle );
}
