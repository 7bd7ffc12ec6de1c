/*
 * Collects the servers of the network neighbourhood as list rows by walking WNet enumeration
 * handles depth-first, recursing into every container resource. Open shows a SearchProgressDialog,
 * hands it this object as Searcher and registers OnResults as its results handler. OnResults
 * forwards the items, plus IsLeftPane, to the callback set through SetCallback; until SetCallback
 * is called, results are dropped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Finds the computers of the network neighbourhood behind a SearchProgressDialog and hands the
/// found items to the pane through the callback.
/// </summary>
public sealed class PickerDialog
{
    public delegate void PickerCallback( ref ListViewItem[] items, bool left );

    public bool IsLeftPane;
    public ListViewItem[] ServerItems;

    private PickerCallback callback;

    public void SetCallback( PickerCallback callback )
    {
        this.callback = callback;
    }

    public void Open( IWin32Window owner )
    {
        SearchProgressDialog progress = new SearchProgressDialog();
        progress.Searcher = this;
        progress.AddResultsHandler( new SearchProgressDialog.ResultsHandler( OnResults ) );
        progress.ShowDialog( owner );
    }

    /// <summary>
    /// The partial flag is ignored; the items array is passed on by reference, so the callback may
    /// replace it.
    /// </summary>
    private void OnResults( ref ListViewItem[] items, bool partial )
    {
        if ( callback != null )
        {
            callback( ref items, IsLeftPane );
        }
    }

    /// <summary>
    /// Walks the network (WNetOpenEnum / WNetEnumResource) and collects its servers in ServerItems.
    /// </summary>
    public void EnumServers()
    {
        List<ListViewItem> found = new List<ListViewItem>();
        // A null container makes WNetOpenEnum start at the top of the network.
        EnumContainer( null, found );
        ServerItems = found.ToArray();
    }

    private void EnumContainer( NativeMethods.NetResource container, List<ListViewItem> found )
    {
        IntPtr handle;
        // Any nonzero status means no handle was opened, so nothing is added and the finally block
        // is never reached.
        if ( NativeMethods.WNetOpenEnum( NativeMethods.RESOURCE_GLOBALNET, 0, 0, container, out handle ) != 0 )
        {
            return;
        }
        int bufferSize = 16384;
        IntPtr buffer = Marshal.AllocHGlobal( bufferSize );
        try
        {
            while ( true )
            {
                // A count of -1 asks for as many entries as fit in the buffer; size carries the
                // buffer size in.
                int count = -1;
                int size = bufferSize;
                int result = NativeMethods.WNetEnumResource( handle, ref count, buffer, ref size );
                // Any nonzero result, the end of the enumeration included, ends the loop.
                if ( result != 0 )
                {
                    break;
                }
                IntPtr entry = buffer;
                for ( int i = 0; i < count; i++ )
                {
                    NativeMethods.NetResource resource = new NativeMethods.NetResource();
                    Marshal.PtrToStructure( entry, resource );
                    // Entries are read back to back, one NetResource size apart.
                    entry = new IntPtr( entry.ToInt64() + Marshal.SizeOf( typeof( NativeMethods.NetResource ) ) );
                    if ( resource.DisplayType == NativeMethods.RESOURCEDISPLAYTYPE_SERVER )
                    {
                        // Each row has five columns: the name with the computer icon, then only
                        // the third filled, holding the computer label between two StringTable
                        // entries.
                        ListViewItem item = new ListViewItem( resource.RemoteName, AppSettings.ComputerIconIndex );
                        item.SubItems.Add( string.Empty );
                        item.SubItems.Add( StringTable.Get( -2119154388 ) + kControls.McMsg.LBL_COMPUTER + StringTable.Get( -2119153871 ) );
                        item.SubItems.Add( string.Empty );
                        item.SubItems.Add( string.Empty );
                        found.Add( item );
                    }
                    else if ( ( resource.Usage & NativeMethods.RESOURCEUSAGE_CONTAINER ) != 0 )
                    {
                        // Each nested call opens its own handle and buffer.
                        EnumContainer( resource, found );
                    }
                }
            }
        }
        finally
        {
            // Runs even if marshalling throws, so the buffer and handle are always released.
            Marshal.FreeHGlobal( buffer );
            NativeMethods.WNetCloseEnum( handle );
        }
    }
}
