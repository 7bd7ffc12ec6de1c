/*
 * Holds a carriage-return line-feed string constant for the kControls namespace.
 */
namespace kControls
{
	public static class Constants
	{
		public const string vbCrLf = "\r\n";
	}
}
