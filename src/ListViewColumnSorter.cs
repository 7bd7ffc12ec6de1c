using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Implemetns the IComparer interface.
/// </summary>
sealed partial class ListViewColumnSorter : IComparer
{
  int columnIndex; bool sortAscending;
  /// <summary>
  /// The two shorter constructors leave sortAscending false and sortMode at its default value.
  /// </summary>
  SortMode sortMode;
  // Default comparison uses first column.
  public ListViewColumnSorter()
  {columnIndex = 0;}
  // Comparison sorts a specified column.
  public ListViewColumnSorter(int column)
  {
    columnIndex = column;
  }
  /// <summary>
  /// Comparison sorts and specifies sort order of a specified column.
  /// </summary>
  /// <param name="column">The column number to sort by.</param>
  /// <param name="ascending">The sort order, if true then ascending, if false then descending.</param>
  public ListViewColumnSorter(int column, bool ascending)
  {columnIndex = column; sortAscending = ascending; sortMode = SortMode.Text;}
  /// <summary>
  /// Comparison sorts and specifies sort order of a specified column.
  /// </summary>
  /// <param name="column">The column number to sort by.</param>
  /// <param name="ascending">The sort order, if true then ascending, if false then descending.</param>
  /// <param name="mode">The sort order type</param>
  public ListViewColumnSorter(int column, bool ascending, SortMode mode)
  {
    columnIndex = column; sortAscending = ascending; sortMode = mode;
  }
  /// <summary>
  /// Compares two objects. Returns whether one is equal to, less than, or greater than the other.
  /// </summary>
  public int Compare(Object x, Object y)
  {
    // If no mode matches or a value fails to convert, the result stays -1, whatever the sort
    // order.
    int result = -1; // Safe default.
    if (sortMode == SortMode.Text)
    {
      // Descending order is produced by swapping the arguments.
      if (sortAscending == true) 
      result = String.Compare(((ListViewItem)x).SubItems[columnIndex].Text, ((ListViewItem)y).SubItems[columnIndex].Text); 
      else
      result = String.Compare(((ListViewItem)y).SubItems[columnIndex].Text, ((ListViewItem)x).SubItems[columnIndex].Text);
    }
    else if (sortMode == SortMode.Size) 
    {
      UInt64 leftSize = 0, rightSize = 0;
      try
      {
        string leftText = ((ListViewItem)x).SubItems[columnIndex].Text;
        string rightText = ((ListViewItem)y).SubItems[columnIndex].Text;
        // Units must be read before the suffixes are stripped below.
        UInt64 leftUnit = UnitBytes(leftText), rightUnit = UnitBytes(rightText);
        leftText = leftText.Replace(" GB", String.Empty);
        leftText = leftText.Replace(" KB", String.Empty);
        leftText = leftText.Replace(" MB", String.Empty);
        leftText = leftText.Replace(" TB", String.Empty);
        leftText = leftText.Replace(" B", String.Empty);
        leftText = leftText.Replace(" EB", String.Empty);
        
        rightText = rightText.Replace(" GB", String.Empty);
        rightText = rightText.Replace(" KB", String.Empty);
        rightText = rightText.Replace(" MB", String.Empty);
        rightText = rightText.Replace(" TB", String.Empty);
        rightText = rightText.Replace(" B", String.Empty);
        rightText = rightText.Replace(" EB", String.Empty);
        // Example: "15 MB" becomes 15 × 1048576 = 15728640. A fractional value such as "1.5 MB"
        // fails to convert to an integer.
        leftSize = Convert.ToUInt64(leftText) * leftUnit;
        rightSize = Convert.ToUInt64(rightText) * rightUnit;
        if (leftSize == rightSize) result = 0;
        else if (sortAscending == true)
        {
          if (leftSize < rightSize) result = -1; else result = +1;
        }
        else
        {
          if (leftSize < rightSize) result = +1; else result = -1;
        }
      }
      catch (Exception){}
    }
    else if (sortMode == SortMode.Number) 
    {
      UInt32 leftNumber = 0, rightNumber = 0;
      try
      {
        string leftText = ((ListViewItem)x).SubItems[columnIndex].Text;
        string rightText = ((ListViewItem)y).SubItems[columnIndex].Text;
        // Text that is negative, fractional, or above 4294967295 fails here and leaves the default
        // result.
        leftNumber = Convert.ToUInt32(leftText);
        rightNumber = Convert.ToUInt32(rightText);
        if (leftNumber == rightNumber) result = 0;
        else if (sortAscending == true)
        {
          if (leftNumber < rightNumber) result = -1; else result = +1;
        }
        else
        {
          if (leftNumber < rightNumber) result = +1; else result = -1;
        }
      }
      catch (Exception){}
    }
    return result;
  }
  // The bytes of the unit a size is given in: " KB" 1024, " MB" 1024 KB and so on; 1 for " B".
  static UInt64 UnitBytes(string sizeText)
  {
    // Text with no recognized unit counts as bytes. " EB" is 2^60.
    if (sizeText.Contains(" KB")) return 1UL << 10;
    if (sizeText.Contains(" MB")) return 1UL << 20;
    if (sizeText.Contains(" GB")) return 1UL << 30;
    if (sizeText.Contains(" TB")) return 1UL << 40;
    if (sizeText.Contains(" EB")) return 1UL << 60;
    return 1;
  }
}
