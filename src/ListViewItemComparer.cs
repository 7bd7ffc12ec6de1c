/*
 * Sorts ListView rows for a file list, used as the list's IComparer. Compare reads the text of the
 * sort column from both rows. With no base path it returns a plain logical comparison. With a base
 * path, folder rows come before file rows. Rows of the same kind are then ordered by column text,
 * or by parsed byte size for column 2. All text comparisons go through CompareLogical.
 */
using System;
using System.Collections;
using System.Windows.Forms;

internal sealed class ListViewItemComparer : IComparer
{
	/// <summary>
	/// Index of the sub-item whose text is compared; index 1 is also read directly, so every row
	/// needs at least two sub-items.
	/// </summary>
	private int column;
	/// <summary>
	/// Null selects the plain text comparison in Compare; otherwise it is prefixed to row names to
	/// build paths for folder detection.
	/// </summary>
	private string basePath;
	/// <summary>
	/// Reverses same-kind comparisons by swapping operands; the folder-before-file order does not
	/// depend on it.
	/// </summary>
	private bool ascending;
	/// <summary>
	/// When true, folders are recognised by icon index instead of by querying the file system.
	/// </summary>
	private bool useImageIndex;
	public ListViewItemComparer()
	{
		this.column = 0;
		this.basePath = null;
		this.useImageIndex = false;
	}
	/// <summary>
	/// basePath stays null, so this comparer only compares column text.
	/// </summary>
	public ListViewItemComparer(int column)
	{
		this.column = column;
		this.useImageIndex = false;
	}
	public ListViewItemComparer(int column, string basePath, bool ascending)
	{
		this.column = column;
		this.basePath = basePath;
		this.ascending = ascending;
		this.useImageIndex = false;
	}
	public ListViewItemComparer(int column, string basePath, bool ascending, bool useImageIndex)
	{
		this.column = column;
		this.basePath = basePath;
		this.ascending = ascending;
		this.useImageIndex = useImageIndex;
	}
	/// <summary>
	/// Returns the native logical comparison, or string.Compare if that call throws.
	/// </summary>
	private int CompareLogical(string left, string right)
	{
		int result;
		try
		{
			result = NativeMethods.StrCmpLogicalW(left, right);
		}
		catch
		{
			result = string.Compare(left, right);
		}
		return result;
	}
	/// <summary>
	/// Starts at -1, which is returned for any column above 4 in the base-path branch.
	/// </summary>
	public int Compare(object x, object y)
	{
		int result = -1;
		string leftText = ((ListViewItem)x).SubItems[this.column].Text;
		string rightText = ((ListViewItem)y).SubItems[this.column].Text;
		string leftSecond = string.Empty;
		string rightSecond = string.Empty;
		// The second sub-item text is kept only when sorting by column 0, as a tie-breaker for
		// equal names.
		if (this.column == 0)
		{
			if (((ListViewItem)x).SubItems[1].Text.Length > 0)
			{
				leftSecond = ((ListViewItem)x).SubItems[1].Text;
			}
			if (((ListViewItem)y).SubItems[1].Text.Length > 0)
			{
				rightSecond = ((ListViewItem)y).SubItems[1].Text;
			}
		}
		if (this.basePath == null)
		{
			// Uses forward order only; the ascending flag is not consulted here.
			result = this.CompareLogical(leftText, rightText);
		}
		else
		{
			bool leftIsFolder = false;
			bool rightIsFolder = false;
			string leftPath = string.Empty;
			string rightPath = string.Empty;
			if (this.useImageIndex)
			{
				if (((ListViewItem)x).ImageIndex == AppSettings.FolderIconIndex || ((ListViewItem)x).ImageIndex == AppSettings.HiddenFolderIconIndex || ((ListViewItem)x).ImageIndex == AppSettings.UpIconIndex)
				{
					leftIsFolder = true;
				}
			}
			else
			{
				// Builds the full path from the base path, the name, and the second sub-item when
				// that is non-empty.
				leftPath = this.basePath + ((ListViewItem)x).SubItems[0].Text;
				if (((ListViewItem)x).SubItems[1].Text.Length > 0)
				{
					leftPath = leftPath + StringTable.Get(-2119122181) + ((ListViewItem)x).SubItems[1].Text;
				}
				// GetAttributes runs only after Directory.Exists succeeds, because &&
				// short-circuits.
				if (System.IO.Directory.Exists(FileUtils.TrimTrailingSlash(leftPath)) && (System.IO.File.GetAttributes(leftPath) & System.IO.FileAttributes.Directory) != 0)
				{
					leftIsFolder = true;
				}
			}
			if (this.useImageIndex)
			{
				if (((ListViewItem)y).ImageIndex == AppSettings.FolderIconIndex || ((ListViewItem)y).ImageIndex == AppSettings.HiddenFolderIconIndex || ((ListViewItem)y).ImageIndex == AppSettings.UpIconIndex)
				{
					rightIsFolder = true;
				}
			}
			else
			{
				rightPath = this.basePath + ((ListViewItem)y).SubItems[0].Text;
				if (((ListViewItem)y).SubItems[1].Text.Length > 0)
				{
					rightPath = rightPath + StringTable.Get(-2119122181) + ((ListViewItem)y).SubItems[1].Text;
				}
				if (System.IO.Directory.Exists(FileUtils.TrimTrailingSlash(rightPath)) && (System.IO.File.GetAttributes(rightPath) & System.IO.FileAttributes.Directory) != 0)
				{
					rightIsFolder = true;
				}
			}
			// Within the folder group, a row whose name equals the StringTable entry is placed
			// first in either sort direction.
			if (leftIsFolder && rightIsFolder)
			{
				if (((ListViewItem)x).SubItems[0].Text == StringTable.Get(-2119114443))
				{
					result = -1;
				}
				else if (((ListViewItem)y).SubItems[0].Text == StringTable.Get(-2119114443))
				{
					result = 1;
				}
				else if (this.ascending)
				{
					result = this.CompareLogical(leftText, rightText);
				}
				else
				{
					result = this.CompareLogical(rightText, leftText);
				}
			}
			else if (leftIsFolder && !rightIsFolder)
			{
				result = -1;
			}
			else if (rightIsFolder && !leftIsFolder)
			{
				result = 1;
			}
			else if (this.column == 0)
			{
				if (this.ascending)
				{
					result = this.CompareLogical(leftText, rightText);
				}
				else
				{
					result = this.CompareLogical(rightText, leftText);
				}
				// Example: names "a" and "a" are equal, so the rows are ordered by their second
				// sub-item texts.
				if (result == 0)
				{
					if (this.ascending)
					{
						result = this.CompareLogical(leftSecond, rightSecond);
					}
					else
					{
						result = this.CompareLogical(rightSecond, leftSecond);
					}
				}
			}
			else if (this.column == 1)
			{
				if (this.ascending)
				{
					result = this.CompareLogical(leftText, rightText);
				}
				else
				{
					result = this.CompareLogical(rightText, leftText);
				}
			}
			else if (this.column == 2)
			{
				// Each unit string in the text sets a factor that is a power of 1024, from 1024 up
				// to 1024^4. The first match in order wins. All unit strings are removed before
				// the number is parsed. Example: "3" with the second unit gives 3 × 1048576 =
				// 3145728.
				ulong leftSize = 0uL;
				ulong rightSize = 0uL;
				try
				{
					ulong leftFactor = 1uL;
					ulong rightFactor = 1uL;
					if (leftText.Contains(StringTable.Get(-2119110979)))
					{
						leftFactor = 1024uL;
					}
					else if (leftText.Contains(StringTable.Get(-2119111830)))
					{
						leftFactor = 1048576uL;
					}
					else if (leftText.Contains(StringTable.Get(-2119133823)))
					{
						leftFactor = 1073741824uL;
					}
					else if (leftText.Contains(StringTable.Get(-2119133800)))
					{
						leftFactor = 1099511627776uL;
					}
					if (rightText.Contains(StringTable.Get(-2119110979)))
					{
						rightFactor = 1024uL;
					}
					else if (rightText.Contains(StringTable.Get(-2119111830)))
					{
						rightFactor = 1048576uL;
					}
					else if (rightText.Contains(StringTable.Get(-2119133823)))
					{
						rightFactor = 1073741824uL;
					}
					else if (rightText.Contains(StringTable.Get(-2119133800)))
					{
						rightFactor = 1099511627776uL;
					}
					leftText = leftText.Replace(StringTable.Get(-2119122063), string.Empty);
					leftText = leftText.Replace(StringTable.Get(-2119133800), string.Empty);
					leftText = leftText.Replace(StringTable.Get(-2119133823), string.Empty);
					leftText = leftText.Replace(StringTable.Get(-2119111830), string.Empty);
					leftText = leftText.Replace(StringTable.Get(-2119110979), string.Empty);
					leftText = leftText.Replace(StringTable.Get(-2119110988), string.Empty);
					rightText = rightText.Replace(StringTable.Get(-2119122063), string.Empty);
					rightText = rightText.Replace(StringTable.Get(-2119133800), string.Empty);
					rightText = rightText.Replace(StringTable.Get(-2119133823), string.Empty);
					rightText = rightText.Replace(StringTable.Get(-2119111830), string.Empty);
					rightText = rightText.Replace(StringTable.Get(-2119110979), string.Empty);
					rightText = rightText.Replace(StringTable.Get(-2119110988), string.Empty);
					// Convert.ToUInt64 throws on text that is not all digits. The empty catch then
					// leaves result at its earlier value.
					leftSize = System.Convert.ToUInt64(leftText) * leftFactor;
					rightSize = System.Convert.ToUInt64(rightText) * rightFactor;
					if (leftSize == rightSize)
					{
						result = 0;
					}
					else if (this.ascending)
					{
						if (leftSize < rightSize)
						{
							result = -1;
						}
						else
						{
							result = 1;
						}
					}
					else if (leftSize < rightSize)
					{
						result = 1;
					}
					else
					{
						result = -1;
					}
				}
				catch (System.Exception)
				{
				}
			}
			else if (this.column == 3)
			{
				if (this.ascending)
				{
					result = this.CompareLogical(leftText, rightText);
				}
				else
				{
					result = this.CompareLogical(rightText, leftText);
				}
			}
			else if (this.column == 4)
			{
				if (this.ascending)
				{
					result = this.CompareLogical(leftText, rightText);
				}
				else
				{
					result = this.CompareLogical(rightText, leftText);
				}
			}
		}
		return result;
	}
}
