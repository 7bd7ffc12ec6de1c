// Stand-in for the diff engine's text-file list ("A Generic, Reusable Diff Algorithm in C# - II"),
// with kCommander's LineLen(): only the members kCommander calls.
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The lines of a text file as a diff list.
/// </summary>
public sealed class DiffList_TextFile
{
	private List<TextLine> lines = new List<TextLine>();
	private int lineLen;

	public DiffList_TextFile(string fileName)
	{
		using (StreamReader reader = new StreamReader(fileName))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				lines.Add(new TextLine(line));
				lineLen = Math.Max(lineLen, line.Length);
			}
		}
	}

	internal List<TextLine> Lines
	{
		get { return lines; }
	}

	public IComparable GetByIndex(int index)
	{
		return lines[index];
	}

	/// <summary>
	/// Length of the longest line.
	/// </summary>
	public int LineLen()
	{
		return lineLen;
	}
}
