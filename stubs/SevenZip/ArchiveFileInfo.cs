// Stand-in for SevenZipSharp's ArchiveFileInfo (SevenZipSharp is not served by the package registry):
// only the members kCommander calls.
using System;

namespace SevenZip
{
	/// <summary>
	/// One entry of an archive read by SevenZipExtractor. FileName is the entry's path inside the archive,
	/// Attributes its Windows attribute bits, Encrypted whether extracting it needs the password.
	/// </summary>
	public struct ArchiveFileInfo
	{
		public string FileName { get; set; }
		public ulong Size { get; set; }
		public uint Attributes { get; set; }
		public bool IsDirectory { get; set; }
		public DateTime LastWriteTime { get; set; }
		public bool Encrypted { get; set; }
	}
}
