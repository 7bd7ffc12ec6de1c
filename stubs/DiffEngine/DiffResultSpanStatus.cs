// Stand-in for the diff engine's span status ("A Generic, Reusable Diff Algorithm in C# - II").
public enum DiffResultSpanStatus
{
	NoChange,
	Replace,
	DeleteSource,
	AddDestination
}
