/// <summary>
/// Pairs a file path with an enabled flag that starts as true.
/// </summary>
public sealed class PathEntry
{
	public string FilePath;
	public bool Enabled = true;

	public PathEntry(string path)
	{
		FilePath = path;
	}
}
