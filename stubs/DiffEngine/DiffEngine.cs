// Stand-in for the diff engine of "A Generic, Reusable Diff Algorithm in C# - II" (Michael Potter),
// which no package registry serves: only the members kCommander calls. The diff itself is DiffPlex's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using DiffPlex;
using DiffPlex.Chunkers;
using DiffPlex.Model;

/// <summary>
/// Compares two lists and reports the runs of equal, deleted, added and replaced items.
/// </summary>
public sealed class DiffEngine
{
	private ArrayList report = new ArrayList();

	/// <summary>
	/// Compares the lines of source and destination; returns the seconds it took.
	/// </summary>
	public double ProcessDiff(DiffList_TextFile source, DiffList_TextFile destination, DiffEngineLevel level)
	{
		Stopwatch watch = Stopwatch.StartNew();
		List<TextLine> src = source.Lines;
		List<TextLine> dst = destination.Lines;

		// Lines hold no '\n' (ReadLine splits there): each is written with one after it, and split back.
		CustomFunctionChunker chunker = new CustomFunctionChunker(Split);
		DiffResult result = Differ.Instance.CreateDiffs(Join(src), Join(dst), false, false, chunker);

		report = new ArrayList();
		int s = 0;
		int d = 0;
		foreach (DiffBlock block in result.DiffBlocks)
		{
			Add(DiffResultSpanStatus.NoChange, s, d, block.DeleteStartA - s);
			int replaced = Math.Min(block.DeleteCountA, block.InsertCountB);
			Add(DiffResultSpanStatus.Replace, block.DeleteStartA, block.InsertStartB, replaced);
			Add(DiffResultSpanStatus.DeleteSource, block.DeleteStartA + replaced, block.InsertStartB + replaced, block.DeleteCountA - replaced);
			Add(DiffResultSpanStatus.AddDestination, block.DeleteStartA + replaced, block.InsertStartB + replaced, block.InsertCountB - replaced);
			s = block.DeleteStartA + block.DeleteCountA;
			d = block.InsertStartB + block.InsertCountB;
		}
		Add(DiffResultSpanStatus.NoChange, s, d, src.Count - s);
		return watch.Elapsed.TotalSeconds;
	}

	public ArrayList DiffReport()
	{
		return report;
	}

	private void Add(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
	{
		if (length > 0)
		{
			report.Add(new DiffResultSpan(status, sourceIndex, destIndex, length));
		}
	}

	private static string Join(List<TextLine> lines)
	{
		StringBuilder text = new StringBuilder();
		foreach (TextLine line in lines)
		{
			text.Append(line.Line).Append('\n');
		}
		return text.ToString();
	}

	private static IReadOnlyList<string> Split(string text)
	{
		string[] pieces = text.Split('\n');
		Array.Resize(ref pieces, pieces.Length - 1);
		return pieces;
	}
}
