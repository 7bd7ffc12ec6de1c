// Stand-in for the diff engine's text line ("A Generic, Reusable Diff Algorithm in C# - II").
using System;

/// <summary>
/// One line of a text file, compared by its text.
/// </summary>
public sealed class TextLine : IComparable
{
	public string Line;

	public TextLine(string line)
	{
		Line = line;
	}

	public int CompareTo(object obj)
	{
		return string.CompareOrdinal(Line, ((TextLine)obj).Line);
	}
}
