public sealed class FileEntry3
{
	public string FilePath;
	public bool Enabled = true;

	public FileEntry3(string path)
	{
		FilePath = path;
	}
}
