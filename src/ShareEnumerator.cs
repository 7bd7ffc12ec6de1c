/*
 * Lists the shares of one server through the netapi32 NetShareEnum call at information level 1 and
 * keeps them as an in-memory list of ShareEntry objects. All the native work happens in the
 * constructor. It calls NetShareEnum again with a resume handle while more data is reported, turns
 * each returned record into a ShareEntry, and frees each buffer. Enumerating afterwards only walks
 * the collected list, so it never touches the network again. The static Throttled flag is shared
 * by all instances and reflects only the most recently constructed one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// The shares of a server (NetShareEnum), enumerated as ShareEntry items.
/// </summary>
public sealed class ShareEnumerator : IEnumerable<ShareEntry>
{
    private const int NERR_Success = 0;
    private const int ERROR_NETWORK_BUSY = 54;
    private const int ERROR_REQ_NOT_ACCEP = 71;
    private const int ERROR_MORE_DATA = 234;
    private const int MAX_PREFERRED_LENGTH = -1;
    private const uint STYPE_SPECIAL = 0x80000000;

    // SHARE_INFO_1: name, type and remark (level 1 needs no administrator rights)
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
    private struct ShareInfo1
    {
        public string NetName;
        public uint Type;
        public string Remark;
    }

    [DllImport( "netapi32.dll", CharSet = CharSet.Unicode )]
    private static extern int NetShareEnum( string serverName, int level, out IntPtr buffer, int preferredMaxLength, out int entriesRead, out int totalEntries, ref int resumeHandle );

    [DllImport( "netapi32.dll" )]
    private static extern int NetApiBufferFree( IntPtr buffer );

    /// <summary>True when the last server asked would not list its shares now (busy, no more connections).</summary>
    public static bool Throttled;

    private string server;
    private List<ShareEntry> shares = new List<ShareEntry>();

    public ShareEnumerator( string server )
    {
        // Trailing backslashes are stripped, so a name given as \\srv\ is passed to NetShareEnum
        // as \\srv.
        this.server = server.TrimEnd( '\\' );
        Throttled = false;
        int resume = 0;
        int result;
        do
        {
            IntPtr buffer;
            int read;
            int total;
            // MAX_PREFERRED_LENGTH (-1) asks for all the data in one buffer, and resume carries
            // the position from one pass to the next.
            result = NetShareEnum( this.server, 1, out buffer, MAX_PREFERRED_LENGTH, out read, out total, ref resume );
            if ( result == ERROR_NETWORK_BUSY || result == ERROR_REQ_NOT_ACCEP )
            {
                Throttled = true;
                // Shares read in earlier passes stay in the list, so the caller may see a partial
                // list with Throttled set.
                return;
            }
            if ( result != NERR_Success && result != ERROR_MORE_DATA )
            {
                throw new Win32Exception( result );
            }
            try
            {
                // The record stride follows the platform: two string pointers and a uint take 12
                // bytes in a 32-bit process and 24 in a 64-bit one, with padding after Type.
                int size = Marshal.SizeOf( typeof( ShareInfo1 ) );
                for ( int i = 0; i < read; i++ )
                {
                    ShareInfo1 info = (ShareInfo1) Marshal.PtrToStructure( new IntPtr( buffer.ToInt64() + i * size ), typeof( ShareInfo1 ) );
                    // The high bit marks a special share; otherwise only the low byte is cast, so
                    // a Type of 0x80000000 gives Special and 0 gives (ShareType)0.
                    kCommander.ShareType type = ( info.Type & STYPE_SPECIAL ) != 0 ? kCommander.ShareType.Special : (kCommander.ShareType) ( info.Type & 0xFF );
                    shares.Add( new ShareEntry( info.NetName, type ) );
                }
            }
            finally
            {
                // Each pass frees its own buffer, including passes that returned no entries.
                if ( buffer != IntPtr.Zero )
                {
                    NetApiBufferFree( buffer );
                }
            }
        }
        while ( result == ERROR_MORE_DATA );
    }

    public IEnumerator<ShareEntry> GetEnumerator()
    {
        return shares.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
