using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The shares of a server (NetShareEnum), enumerated as ShareEntry items.
/// </summary>
public sealed class ShareEnumerator : IEnumerable<ShareEntry>
{
    public static bool Throttled;

    private string server;

    public ShareEnumerator( string server )
    {
        this.server = server;
    }

    public IEnumerator<ShareEntry> GetEnumerator()
    {
        return new List<ShareEntry>().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
