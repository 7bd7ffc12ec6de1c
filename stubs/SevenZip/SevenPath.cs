// Stand-in for the holder of the native 7-zip library path used with SevenZipSharp
// (SevenZipSharp is not served by the package registry). The SevenZipExtractor stand-in reads through
// SharpCompress, which needs no native library, so nothing reads LibPath.
namespace SevenZip
{
	public static class SevenPath
	{
		public static string LibPath;
	}
}
