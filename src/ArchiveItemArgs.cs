using System;

/// <summary>
/// Raised by ArchiveReader for each item it reads; setting Cancel stops the reading.
/// </summary>
public sealed class ArchiveItemArgs : EventArgs
{
	/// <summary>
	/// The entry path, with a leading "./" or "/" already removed.
	/// </summary>
	public string Name;
	public bool Cancel;

	public ArchiveItemArgs(string name)
	{
		Name = name;
	}
}
