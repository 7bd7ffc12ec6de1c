// Stand-in for the diff engine's level enum ("A Generic, Reusable Diff Algorithm in C# - II"):
// only the value kCommander uses (DiffPlex, which does the work, has no levels).
public enum DiffEngineLevel
{
	SlowPerfect
}
