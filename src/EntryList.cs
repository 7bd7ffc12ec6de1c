using System.Collections.Generic;

/// <summary>
/// The entries of a remote (FTP) directory listing that a pane shows.
/// </summary>
public class EntryList : List<FtpEntry>
{
}
