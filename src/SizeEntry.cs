/// <summary>
/// A size rule read by SizeInfoParser: the tag text, its description and the size in bytes.
/// </summary>
public sealed class SizeEntry
{
    public string Tag;
    public bool IgnoreCase;
    public string Description;
    public long Value;
}
