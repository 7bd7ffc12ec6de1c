/// <summary>
/// How ListViewColumnSorter compares a column: as text, as a size or as a number.
/// </summary>
public enum SortMode
{
	/// <summary>
	/// The members take the values 0, 1 and 2 in this order.
	/// </summary>
	Text,
	Size,
	Number
}
