// Stand-in for the diff engine's result span ("A Generic, Reusable Diff Algorithm in C# - II").
/// <summary>
/// A run of Length items starting at SourceIndex and DestIndex, with its status.
/// </summary>
public sealed class DiffResultSpan
{
	public DiffResultSpanStatus Status { get; private set; }
	public int SourceIndex { get; private set; }
	public int DestIndex { get; private set; }
	public int Length { get; private set; }

	public DiffResultSpan(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
	{
		Status = status;
		SourceIndex = sourceIndex;
		DestIndex = destIndex;
		Length = length;
	}
}
