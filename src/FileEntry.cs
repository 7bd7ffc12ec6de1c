using System;
using System.IO;

/// <summary>
/// An entry of an archive: its path inside the archive ('/'-separated), size, attributes and time.
/// </summary>
public sealed class FileEntry
{
    public string Name;
    public long Size;
    public FileAttributes Attributes;
    public DateTime Modified;
    public bool IsDirectory;
}
