/*
 * Handles column sorting with header arrows, share and picker listings, archive browsing, and some
 * drive-button, tab and command-history events for the two file panes of the main form. Most
 * methods take a left flag, fetch that side's pane through GetActiveTab, rebuild its ListView
 * items, and then call ShowTabLocation and UpdateStatus. LoadArchive reads an archive into the
 * pane's ArchiveTree and records archivePath. LoadArchiveFolder lists the node of that tree named
 * by ArchiveFolder, so it shows only the up item until a tree has been loaded. The field
 * driveListReady is cleared while drive boxes are changed in code, and the tab-change handlers
 * return early while it is false. Most handlers catch exceptions and show them with ExMsgBox.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using SevenZip;

public sealed partial class MainForm : System.Windows.Forms.Form
{
  /// <summary>
  /// Win32 list-view message that returns the handle of the list's header control. SortByColumn
  /// sends it to reach the column headers it marks.
  /// </summary>
  private const uint LVM_GETHEADER = 0x101F;
  /// <summary>
  /// Win32 header messages that read and write one header item. SortByColumn always sends them as a
  /// get then a set on the same index, so only the bits it changes differ from what the header
  /// already held.
  /// </summary>
  private const int HDM_GETITEM = 0x120B;
  private const int HDM_SETITEM = 0x120C;
  /// <summary>
  /// Mask bit that limits the get and set messages to the format field of the header item, so
  /// column text and width are neither read nor overwritten.
  /// </summary>
  private const int HDI_FORMAT = 0x0004;
  /// <summary>
  /// Header format flags for the down and up sort arrows. Every column first has both flags
  /// cleared, then exactly one is set on the sorted column.
  /// </summary>
  private const int HDF_SORTDOWN = 0x0200;
  private const int HDF_SORTUP = 0x0400;
  #region Funcs_Defintons
  #region Events_Events
  /// <summary>
  /// Focused item handler of the right list; works out the path of the focused item.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnRightItemActivate(object sender, System.EventArgs e)
  {
    try
    {
      // Only the right pane is used. The null-conditional reads let the item and path be fetched
      // before the null check that ends the handler.
      FilePane pane = GetActiveTab(false);
      System.Windows.Forms.ListViewItem item = pane?.FileList.FocusedItem;
      string path = pane?.CurrentPath;
      if (pane == null)
      {
        return;
      }
      // Item is not the Parent Directory item.
      if (item.Text != StringTable.Get(-2119114443))
      {
        // For a normal entry, the path is the pane path followed by the item name. When the second
        // column (the extension column in these lists) holds text, the StringTable separator and
        // that text are appended as well.
        path = path+item.Text;
        if (item.SubItems.Count>1 && item.SubItems[1].Text.Length>0)
        {
          path+=StringTable.Get(-2119122181)+item.SubItems[1].Text;
        }
      }
      // Item is the Parent Directory item.
      else
      {
        // For the parent entry, the trailing slash is trimmed before GetParentPath is asked for
        // the folder above.
        path = FileUtils.TrimTrailingSlash(path);
        path = FileUtils.GetParentPath(path);
      }
      // The actual opening is left to ActivateSelectedItem with the right-pane flag.
      ActivateSelectedItem(false);
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  /// <summary>
  /// Item selection changing event.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnItemSelectionChanged(object sender, System.EventArgs e)
  {
  }
  /// <summary>
  /// Item focus changed event.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnItemFocusChanged(object sender, System.EventArgs e)
  {
  }
  /// <summary>
  /// Single function to handle list sorting.
  /// </summary>
  /// <param name="left">Bool for left or right.</param>
  /// <param name="column">Main column.</param>
  private void SortByColumn(bool left, int column)
  {
    try
    {
      // The left and right branches are identical except for the pane, the drive-side sort field
      // (leftSortColumn or rightSortColumn) and the flag passed to GetActiveTab.
      if (left)
      {
        FilePane pane = GetActiveTab(true);
        System.Windows.Forms.ListView list = pane?.FileList;
        if (pane == null)
        {
          return;
        }
        // Clicking the column that is already sorted flips the direction. Clicking a new column
        // always starts descending. For example, a first click on column 1 sorts it descending, a
        // second click ascending, and a third descending again.
        if (leftSortColumn == column)
        {
          pane.SortDescending = !pane.SortDescending;
        }
        else
        {
          pane.SortDescending = true;
        }
        // When the DateColumnAscending option is on, a first click on column 3 starts ascending
        // instead. Later clicks on the same column still toggle through the branch above.
        if (AppSettings.ActiveOptions.DateColumnAscending && column == 3 && leftSortColumn != column)
        {
          pane.SortDescending = false;
        }
        // Archive and Remote panes both set the comparer's last argument to true, the same value
        // LoadArchiveFolder passes when it lists archive contents.
        bool archiveView = false;
        if (pane.Kind==FilePane.PaneKind.Archive)
        {
          archiveView = true;
        }
        if (pane.Kind==FilePane.PaneKind.Remote)
        {
          archiveView = true;
        }
        pane.SortColumn = column;
        // In WinForms, assigning ListViewItemSorter sorts the list at once, so this line also
        // reorders the items.
        list.ListViewItemSorter = new ListViewItemComparer(column, pane.CurrentPath, pane.SortDescending, archiveView);
        // Tag header and reset all others.
        if (AppSettings.ActiveOptions.ShowSortArrows)
        {
          // The arrow drawing runs only when ShowSortArrows is set. With the option off, any
          // arrows left from earlier sorts stay as they were.
          IntPtr header = NativeMethods.SendMessage(list.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
          IntPtr columnIndex = new IntPtr(column);
          NativeMethods.HeaderItem headerItem;
          // Clears both arrow flags on every column, so only the column sorted now carries an
          // arrow afterwards.
          for (int index = 0; index < list.Columns.Count; index++)
          {
            headerItem = new NativeMethods.HeaderItem();
            headerItem.Mask = HDI_FORMAT;
            NativeMethods.SendHeaderItemMessage(header, HDM_GETITEM, new IntPtr(index), ref headerItem);
            headerItem.Format &= ~HDF_SORTDOWN;
            headerItem.Format &= ~HDF_SORTUP;
            NativeMethods.SendHeaderItemMessage(header, HDM_SETITEM, new IntPtr(index), ref headerItem);
          }
          headerItem = new NativeMethods.HeaderItem();
          headerItem.Mask = HDI_FORMAT;
          NativeMethods.SendHeaderItemMessage(header, HDM_GETITEM, columnIndex, ref headerItem);
          // A descending sort sets the up-arrow flag and an ascending sort sets the down-arrow
          // flag, each after clearing the other.
          if (pane.SortDescending)
          {
            headerItem.Format &= ~HDF_SORTDOWN;
            headerItem.Format |= HDF_SORTUP;
          }
          else
          {
            headerItem.Format &= ~HDF_SORTUP;
            headerItem.Format |= HDF_SORTDOWN;
          }

          NativeMethods.SendHeaderItemMessage(header, HDM_SETITEM, columnIndex, ref headerItem);
        }
        // Recording the column last is what makes the next click on it count as a repeat in the
        // toggle test above.
        leftSortColumn = column;
      }
      else
      {
        // Mirror of the left branch for the right pane, using rightSortColumn.
        FilePane pane = GetActiveTab(false);
        System.Windows.Forms.ListView list = pane?.FileList;
        if (pane == null)
        {
          return;
        }
        if (rightSortColumn == column)
        {
          pane.SortDescending = !pane.SortDescending;
        }
        else
        {
          pane.SortDescending = true;
        }
        if (AppSettings.ActiveOptions.DateColumnAscending && column == 3 && rightSortColumn != column)
        {
          pane.SortDescending = false;
        }
        bool archiveView = false;
        if (pane.Kind==FilePane.PaneKind.Archive)
        {
          archiveView = true;
        }
        if (pane.Kind==FilePane.PaneKind.Remote)
        {
          archiveView = true;
        }
        pane.SortColumn = column;
        list.ListViewItemSorter = new ListViewItemComparer(column, pane.CurrentPath, pane.SortDescending, archiveView);
        // Tag header and reset all others.
        if (AppSettings.ActiveOptions.ShowSortArrows)
        {
          IntPtr header = NativeMethods.SendMessage(list.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
          IntPtr columnIndex = new IntPtr(column);
          NativeMethods.HeaderItem headerItem;
          for (int index = 0; index < list.Columns.Count; index++)
          {
            headerItem = new NativeMethods.HeaderItem();
            headerItem.Mask = HDI_FORMAT;
            NativeMethods.SendHeaderItemMessage(header, HDM_GETITEM, new IntPtr(index), ref headerItem);
            headerItem.Format &= ~HDF_SORTDOWN;
            headerItem.Format &= ~HDF_SORTUP;
            NativeMethods.SendHeaderItemMessage(header, HDM_SETITEM, new IntPtr(index), ref headerItem);
          }
          headerItem = new NativeMethods.HeaderItem();
          headerItem.Mask = HDI_FORMAT;
          NativeMethods.SendHeaderItemMessage(header, HDM_GETITEM, columnIndex, ref headerItem);
          if (pane.SortDescending)
          {
            headerItem.Format &= ~HDF_SORTDOWN;
            headerItem.Format |= HDF_SORTUP;
          }
          else
          {
            headerItem.Format &= ~HDF_SORTUP;
            headerItem.Format |= HDF_SORTDOWN;
          }
          NativeMethods.SendHeaderItemMessage(header, HDM_SETITEM, columnIndex, ref headerItem);
        }
        // Stores the right side's sorted column for the next toggle test.
        rightSortColumn = column;
      }
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  /// <summary>
  /// Column header click event.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnLeftColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
  {
    SortByColumn(true, e.Column);
  }
  /// <summary>
  /// Column header click event.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnRightColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
  {
    SortByColumn(false, e.Column);
  }
  #endregion
  #region Load_Functions
  /// <summary>
  /// Load up the specified list with all the shared resource paths for this computer.
  /// </summary>
  /// <param name="left">Bool for left or right.</param>
  /// <param name="path">Resource path.</param>
  private void ShowShares(bool left, string path)
  {
    try
    {
      FilePane pane = GetActiveTab(left);
      System.Windows.Forms.ListView list = pane?.FileList;
      if (pane == null)
      {
        return;
      }
      // Turns the pane into a Network view rooted at the given path and leaves explorer mode. The
      // existing items are cleared below before the shares are added.
      pane.Kind = FilePane.PaneKind.Network;
      pane.CurrentPath = path;
      pane.ExplorerMode = false;
      // driveListReady is false while the drive box selection is moved in code, so handlers that
      // test it return early during the change. It is set back to true right after.
      driveListReady = false;
      if (left)
      {
        // FindString returns the first entry that starts with the table string, or -1 when none
        // does. A -1 result leaves the box with no selection.
        leftDriveBox.SelectedIndex = leftDriveBox.FindString(StringTable.Get(-2119117225));
      }
      else
      {
        rightDriveBox.SelectedIndex = rightDriveBox.FindString(StringTable.Get(-2119117225));
      }
      driveListReady = true;
      list.Items.Clear();
      // ShareEnumerator is built from the same path the pane now shows, and the foreach below
      // walks the entries it yields.
      ShareEnumerator shares = new ShareEnumerator(path);
      int imageIndex = 0;
      string name;
      System.Windows.Forms.ListViewItem item;
      foreach (ShareEntry share in shares)
      {
        // The icon depends on the share type. Special, device and IPC shares use the network icon,
        // disk and printer shares use the share icon, and any other type falls back to the unknown
        // icon.
        switch (share.GetShareType())
        {
          case kCommander.ShareType.Special:
          case kCommander.ShareType.Device:
          case kCommander.ShareType.IPC:
            imageIndex = AppSettings.NetworkIconIndex;
            break;
          case kCommander.ShareType.Disk:
            imageIndex = AppSettings.ShareIconIndex;
            break;
          case kCommander.ShareType.Printer:
            imageIndex = AppSettings.ShareIconIndex;
            break;
          default:
            imageIndex = AppSettings.UnknownIconIndex;
            break;
        }
        name = share.GetName();
        // One share name, compared in upper case against a table string, is left out of the list.
        // Every other share becomes a row.
        if (name.ToUpper() != StringTable.Get(-2119154345))
        {
          item = new ListViewItem(share.GetName(), imageIndex);
          item.SubItems.Add(string.Empty);
          // Each share row has five columns: the name, an empty extension, a bracketed share label
          // in the size column, and empty date and attribute columns. This matches the column
          // count used for files.
          item.SubItems.Add(StringTable.Get(-2119154388)+kControls.McMsg.LBL_SHARE+StringTable.Get(-2119153871));
          item.SubItems.Add(string.Empty);
          item.SubItems.Add(string.Empty);
          list.Items.Add(item);
        }
      }
      ShowTabLocation(left, ref pane);
      pane.UpdateStatus();
      // When the enumerator reports throttling, the UI thread sleeps for 3000 ms before returning.
      if (ShareEnumerator.Throttled)
      {
        System.Threading.Thread.Sleep(3000);
        driveListReady = true;
      }
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  /// <summary>
  /// Reset the pane and open the picker for it.
  /// </summary>
  /// <param name="left">Bool for left or right.</param>
  private void OpenPicker(bool left)
  {
    try
    {
      FilePane pane = GetActiveTab(left);
      if (pane==null)
      {
        return;
      }
      // The pane is reset before the dialog opens, so its old state is gone even if the user picks
      // nothing.
      pane.Reset();
      PickerDialog picker = new PickerDialog();
      picker.IsLeftPane = left;
      // The dialog later hands its result to ShowPickedItems through this callback. IsLeftPane
      // tells it which side to pass back.
      picker.SetCallback(new PickerDialog.PickerCallback(ShowPickedItems));
      picker.Open(this);
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  #endregion
  #region Main_Functions
  /// <summary>
  /// Set picked items on lists.
  /// </summary>
  /// <param name="items">List items for list.</param>
  /// <param name="left">Bool for left or right.</param>
  private void ShowPickedItems(ref System.Windows.Forms.ListViewItem[] items, bool left)
  {
    // The previous cursor is saved so it can be restored after the items are loaded.
    System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
    try
    {
      FilePane pane = GetActiveTab(left);
      if (pane==null)
      {
        return;
      }
      System.Windows.Forms.ListView list = pane.FileList;
      // Only a non-empty result changes the pane. A null or empty array leaves the current items,
      // and only the location and status are refreshed.
      if (items!=null && items.Length>0)
      {
        pane.Kind = FilePane.PaneKind.Network;
        pane.CurrentPath = StringTable.Get(-2119153681);
        pane.ExplorerMode = false;
        // Layout is suspended around the clear and AddRange so the list redraws once for the whole
        // batch rather than once per item.
        list.SuspendLayout();
        list.Items.Clear();
        list.Items.AddRange(items);
        list.ResumeLayout(true);
      }
      // Location and status are refreshed even when no items were picked.
      ShowTabLocation(left, ref pane);
      pane.UpdateStatus();
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
    // Restores the saved cursor after both success and a caught exception.
    System.Windows.Forms.Cursor.Current = cursor;
  }
  /// <summary>
  /// Fill the list with the current folder of the open archive.
  /// </summary>
  /// <param name="left">Bool for left or right.</param>
  private bool LoadArchiveFolder(bool left)
  {
    // Returns true only when the list was refilled. A null pane, a folder that FindNode cannot
    // locate, or a caught exception leaves it false.
    bool loaded = false;
    try
    {
      FilePane pane = GetActiveTab(left);
      System.Windows.Forms.ListView list = pane?.FileList;
      // imageIndex is carried across loop passes, but every branch below sets it before use, so
      // the starting value 3 is never shown.
      int imageIndex = 3;
      int index = 0;
      if (pane==null)
      {
        return false;
      }
      // A tree with children is listed from the current folder. A null or empty tree goes to the
      // else branch, which shows just the up item.
      if (pane.ArchiveTree!=null && pane.ArchiveTree.Children().Count>0)
      {
        // ArchiveFolder names the folder inside the archive that the pane is showing, and FindNode
        // looks it up in the pane's tree.
        FileTree<FileEntry> folder = FileUtils.FindNode(pane.ArchiveFolder, pane.ArchiveTree);
        if (folder==null)
        {
          return false;
        }
        // Lists the node when it has no data (a root) or its data is a directory. A node for a
        // file falls through, so loaded stays false.
        if (folder==null || folder.Data()==null || (folder.Data().Attributes&System.IO.FileAttributes.Directory)>0)
        {
          ListViewItem[] items = null;
          // items stays null for an empty folder. The foreach then runs zero times and the
          // AddRange below is skipped.
          if (folder.Children().Count>0)
          {
            items = new ListViewItem[folder.Children().Count];
          }
          foreach (FileTree<FileEntry> node in folder.Children())
          {
            // Files split into name and lower-case extension. For example, "Docs/Report.PDF" gives
            // the name "Report" and the extension ".pdf" before the trim below.
            string name = Path.GetFileNameWithoutExtension(node.Data().Name);
            string extension = Path.GetExtension(node.Data().Name).ToLower();
            // When the extension begins with the StringTable separator, its first character is
            // removed so the extension matches the AppSettings extensions and the icon cache keys.
            if (extension.IndexOf(StringTable.Get(-2119122181))==0)
            {
              extension = extension.Remove(0, 1);
            }
            // Directories keep their full name with no extension split. Hidden or system folders
            // get their own icon.
            if ((node.Data().Attributes&FileAttributes.Directory)>0)
            {
              name = Path.GetFileName(node.Data().Name);
              extension = string.Empty;
              imageIndex = AppSettings.FolderIconIndex;
              if ((node.Data().Attributes&System.IO.FileAttributes.Hidden)>0 ||
                (node.Data().Attributes&System.IO.FileAttributes.System)>0)
              {
                imageIndex = AppSettings.HiddenFolderIconIndex;
              }
            }
            else if (extension==AppSettings.Base64Extension || extension==AppSettings.DesExtension || extension==AppSettings.TripleDesExtension || extension==AppSettings.Aes128Extension || extension==AppSettings.Aes256Extension)
            {
              // The five AppSettings extensions listed above share the special icon.
              imageIndex = AppSettings.SpecialIconIndex;
            }
            else if (extension==StringTable.Get(-2119153690) || extension==StringTable.Get(-2119153668) || extension==StringTable.Get(-2119153720) ||
              extension==StringTable.Get(-2119153697) || extension==StringTable.Get(-2119153678) || extension==StringTable.Get(-2119153707) || FileUtils.IsArchiveExtension(extension))
            {
              imageIndex = AppSettings.ArchiveIconIndex;
            }
            else
            {
              // Other files look up their extension in the icon cache. On a miss, AddIcon loads
              // one from the entry name. A cache index i is shown as i + FileIconOffset, and -1
              // from both calls gives the unknown icon.
              int cachedIndex = FileUtils.IconCache.FindIndex(extension, ref smallIcons, ref largeIcons);
              if (cachedIndex==-1)
              {
                cachedIndex = FileUtils.IconCache.AddIcon(node.Data().Name, extension, ref smallIcons, ref largeIcons);
                if (cachedIndex==-1)
                {
                  imageIndex = AppSettings.UnknownIconIndex;
                }
                else
                {
                  imageIndex = cachedIndex+AppSettings.FileIconOffset;
                }
              }
              else
              {
                imageIndex = cachedIndex+AppSettings.FileIconOffset;
              }
            }
            // Row columns are name, extension, size or a bracketed directory label, modified time
            // in DateFormat, and formatted attributes.
            items[index] = new ListViewItem(name, imageIndex);
            items[index].SubItems.Add(extension);
            if ((node.Data().Attributes&FileAttributes.Directory)>0)
            {
              items[index].SubItems.Add(StringTable.Get(-2119154388)+kControls.McMsg.LBL_DIR+StringTable.Get(-2119153871));
            }
            else if (AppSettings.ActiveOptions.SizeUnit==0)
            {
              // SizeUnit 0 picks the unit by size. For example, 5,000,000 bytes is at least
              // 1048576 and is passed with divisor 1048576; 2,048 bytes uses divisor 1024; 500
              // bytes uses divisor 1.
              if (node.Data().Size>=1048576)
              {
                items[index].SubItems.Add(FileUtils.FormatSize(node.Data().Size, 1048576, StringTable.Get(-2119111830)));
              }
              else if (node.Data().Size>=1024)
              {
                items[index].SubItems.Add(FileUtils.FormatSize(node.Data().Size, 1024, StringTable.Get(-2119110979)));
              }
              else
              {
                items[index].SubItems.Add(FileUtils.FormatSize(node.Data().Size, 1, StringTable.Get(-2119110988)));
              }
            }
            else if (AppSettings.ActiveOptions.SizeUnit==1)
            {
              // SizeUnit 1, 2 and 3 force divisors 1, 1024 and 1048576. Any other value adds no
              // size sub-item, so the date and attributes land one column to the left.
              items[index].SubItems.Add(FileUtils.FormatSize(node.Data().Size, 1, StringTable.Get(-2119110988)));
            }
            else if (AppSettings.ActiveOptions.SizeUnit==2)
            {
              items[index].SubItems.Add(FileUtils.FormatSize(node.Data().Size, 1024, StringTable.Get(-2119110979)));
            }
            else if (AppSettings.ActiveOptions.SizeUnit==3)
            {
              items[index].SubItems.Add(FileUtils.FormatSize(node.Data().Size, 1048576, StringTable.Get(-2119111830)));
            }
            // index counts only rows filled so far and ends equal to the child count, the length
            // the array was made with.
            items[index].SubItems.Add(node.Data().Modified.ToString(AppSettings.DateFormat));
            items[index].SubItems.Add(FileUtils.FormatAttributes(node.Data().Attributes));
            index++;
          }
          // The list is cleared only after all rows are built, so an exception while building
          // leaves the old contents on screen.
          list.Items.Clear();
          System.IO.FileInfo archiveFile = new System.IO.FileInfo(pane.ArchiveFile);
          // The up row uses the archive file's own last write time and attributes, taken from the
          // file on disk rather than from the tree.
          System.Windows.Forms.ListViewItem upItem = new ListViewItem(StringTable.Get(-2119114443), AppSettings.UpIconIndex);
          upItem.SubItems.Add(string.Empty);
          upItem.SubItems.Add(StringTable.Get(-2119154388)+kControls.McMsg.LBL_UP+StringTable.Get(-2119153871));
          upItem.SubItems.Add(archiveFile.LastWriteTime.ToString());
          upItem.SubItems.Add(FileUtils.FormatAttributes(archiveFile.Attributes));
          list.Items.Add(upItem);
          if (items!=null)
          {
            list.Items.AddRange(items);
          }
          // The pane's stored column and direction are reapplied, with the last argument true as
          // for archive views in SortByColumn.
          list.ListViewItemSorter = new ListViewItemComparer(pane.SortColumn, pane.CurrentPath, pane.SortDescending, true);
          UpdateSelectionStatus(left);
          loaded = true;
        }
      }
      else
      {
        // With no tree content, the list holds only the up row, built the same way as above.
        list.Items.Clear();
        System.IO.FileInfo archiveFile = new System.IO.FileInfo(pane.ArchiveFile);
        System.Windows.Forms.ListViewItem upItem = new ListViewItem(StringTable.Get(-2119114443), AppSettings.UpIconIndex);
        upItem.SubItems.Add(string.Empty);
        upItem.SubItems.Add(StringTable.Get(-2119154388)+kControls.McMsg.LBL_UP+StringTable.Get(-2119153871));
        upItem.SubItems.Add(archiveFile.LastWriteTime.ToString());
        upItem.SubItems.Add(FileUtils.FormatAttributes(archiveFile.Attributes));
        list.Items.Add(upItem);
        UpdateSelectionStatus(left);
        loaded = true;
      }
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
    return loaded;
  }
  #endregion
  #region Extract
  /// <summary>
  /// Asks for the folder to extract the archive into.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Request args.</param>
  private void OnExtractFolderRequest(object sender, PasswordRequestArgs e)
  {
    // Serves as the folder request handler for ArchiveReader. The answer is taken from
    // pane.ArchivePassword, which is reused only while passwordArchivePath equals the archivePath
    // set by LoadArchive.
    FilePane pane = GetActiveTab(leftPaneActive);
    string folder = null;
    if (pane!=null && passwordArchivePath==archivePath)
    {
      folder = pane.ArchivePassword;
    }
    // A null or empty stored value opens the dialog in UNPACKLOCATION mode. Otherwise the stored
    // value is returned at once without asking.
    if (folder==null || folder.Length==0)
    {
      PasswordDialog dialog = new PasswordDialog(PasswordDialog.FormMode.UNPACKLOCATION);
      FileUtils.CenterForm(this, dialog);
      if (dialog.ShowDialog()==System.Windows.Forms.DialogResult.OK)
      {
        e.Value = dialog.passwordTextBox.Text;
        e.Accepted = true;
        // The accepted text is stored on the pane along with the archive path, so later requests
        // for the same archive skip the dialog.
        if (pane!=null)
        {
          pane.ArchivePassword = dialog.passwordTextBox.Text;
          passwordArchivePath = archivePath;
        }
      }
      else
      {
        // Cancelling marks the request as not accepted and leaves the stored value unchanged.
        e.Accepted = false;
      }
    }
    else
    {
      e.Value = folder;
      e.Accepted = true;
    }
  }
  #endregion
  #region Load_Archive
  /// <summary>
  /// Load the archive into the list.
  /// </summary>
  /// <param name="left">Bool for left or right.</param>
  /// <param name="path">Path to the archive.</param>
  /// <param name="kind">Type of archive.</param>
  private bool LoadArchive(bool left, string path, FilePane.ArchiveKind kind)
  {
    // Returns true when one of the known kinds produced a tree. Any other kind leaves it false
    // after the old tree has been cleared.
    bool loaded = false;
    System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
    try
    {
      FilePane pane = GetActiveTab(left);
      if (pane==null)
      {
        System.Windows.Forms.Cursor.Current = cursor;
        return false;
      }
      // archivePath is set before reading, because OnExtractFolderRequest compares it with
      // passwordArchivePath during an RPM read.
      archivePath = path;
      // The old tree's children are cleared first. On success each branch replaces ArchiveTree
      // with a newly built tree.
      pane.ArchiveTree.Children().Clear();
      if (kind==FilePane.ArchiveKind.Zip)
      {
        FileTree<FileEntry> tree = new FileTree<FileEntry>();
        // Zip entries are walked from the central directory. Backslashes become forward slashes so
        // AddEntry sees one separator style.
        ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ZipFile(System.IO.File.OpenRead(path));
        foreach (ZipEntry zipEntry in zip)
        {
          FileEntry entry = new FileEntry();
          entry.Name = zipEntry.Name.Replace('\\', '/');
          entry.Size = zipEntry.Size;
          entry.Modified = zipEntry.DateTime;
          // Zip external attributes are cast straight to FileAttributes. LoadArchiveFolder later
          // tests these bits for Directory, Hidden and System.
          entry.Attributes = (FileAttributes)zipEntry.ExternalFileAttributes;
          FileUtils.AddEntry(entry, ref tree, zipEntry.IsDirectory);
        }
        zip.Close();
        pane.ArchiveTree = tree;
        loaded = true;
      }
      else if (kind==FilePane.ArchiveKind.Tar)
      {
        FileTree<FileEntry> tree = new FileTree<FileEntry>();
        // Tar is read sequentially. GetNextEntry returns null after the last header, which ends
        // the loop.
        ICSharpCode.SharpZipLib.Tar.TarInputStream input = new ICSharpCode.SharpZipLib.Tar.TarInputStream(System.IO.File.OpenRead(path));
        ICSharpCode.SharpZipLib.Tar.TarEntry tarEntry;
        while ((tarEntry = input.GetNextEntry())!=null)
        {
          FileEntry entry = new FileEntry();
          entry.Name = tarEntry.Name.Replace('\\', '/');
          entry.Size = tarEntry.Size;
          entry.Modified = tarEntry.ModTime;
          // Tar entries carry no Windows attributes, so each gets Archive. Directories are marked
          // through AddEntry's flag instead.
          entry.Attributes = FileAttributes.Archive;
          FileUtils.AddEntry(entry, ref tree, tarEntry.IsDirectory);
        }
        input.Close();
        pane.ArchiveTree = tree;
        loaded = true;
      }
      else if (kind==FilePane.ArchiveKind.GZip)
      {
        System.IO.FileStream file = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        ICSharpCode.SharpZipLib.GZip.GZipInputStream input = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(file);
        // A gzip file holds one stream, so its uncompressed size is found by decompressing all of
        // it in 128000-byte reads. For example, 300,000 bytes might arrive as 128000, 128000 and
        // 44000, followed by a 0 that ends the loop.
        long total = 0;
        long bufferSize = 128000;
        long read = 0;
        byte[] buffer = new byte[bufferSize];
        do
        {
          read = input.Read(buffer, 0, (int) bufferSize);
          total += read;
        }
        while(read!=0);
        input.Close();
        file.Close();
        FileTree<FileEntry> tree = new FileTree<FileEntry>();
        FileEntry entry = new FileEntry();
        // The single entry is named after the archive without its last extension. For example,
        // "data.txt.gz" gives "data.txt". Its time is the archive file's time from GetFileTime.
        entry.Name = Path.GetFileNameWithoutExtension(path);
        entry.Attributes = System.IO.FileAttributes.Archive;
        entry.Size = total;
        entry.Modified = FileUtils.GetFileTime(path, false);
        FileUtils.AddEntry(entry, ref tree, false);
        pane.ArchiveTree = tree;
        loaded = true;
      }
      else if (kind==FilePane.ArchiveKind.BZip2)
      {
        // Same counting scheme as gzip, using the BZip2 decoder. The single entry is named the
        // same way.
        System.IO.FileStream file = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        ICSharpCode.SharpZipLib.BZip2.BZip2InputStream input = new ICSharpCode.SharpZipLib.BZip2.BZip2InputStream(file);
        long total = 0;
        long bufferSize = 128000;
        long read = 0;
        byte[] buffer = new byte[bufferSize];
        do
        {
          read = input.Read(buffer, 0, (int) bufferSize);
          total += read;
        }
        while(read!=0);
        input.Close();
        file.Close();
        FileTree<FileEntry> tree = new FileTree<FileEntry>();
        FileEntry entry = new FileEntry();
        entry.Name = Path.GetFileNameWithoutExtension(path);
        entry.Attributes = System.IO.FileAttributes.Archive;
        entry.Size = total;
        entry.Modified = FileUtils.GetFileTime(path, false);
        FileUtils.AddEntry(entry, ref tree, false);
        pane.ArchiveTree = tree;
        loaded = true;
      }
      else if (kind==FilePane.ArchiveKind.TGZ)
      {
        // The decompressed size is counted the same way as for gzip.
        System.IO.FileStream file = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        ICSharpCode.SharpZipLib.GZip.GZipInputStream input = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(file);
        long total = 0;
        long bufferSize = 128000;
        long read = 0;
        byte[] buffer = new byte[bufferSize];
        do
        {
          read = input.Read(buffer, 0, (int) bufferSize);
          total += read;
        }
        while(read!=0);
        input.Close();
        file.Close();
        FileTree<FileEntry> tree = new FileTree<FileEntry>();
        FileEntry entry = new FileEntry();
        // The single entry keeps the archive's file name with its extension replaced by a
        // StringTable value, so one entry stands for the inner archive.
        entry.Name = Path.ChangeExtension(Path.GetFileName(path), StringTable.Get(-2119115860));
        entry.Attributes = System.IO.FileAttributes.Archive;
        entry.Size = total;
        entry.Modified = FileUtils.GetFileTime(path, false);
        FileUtils.AddEntry(entry, ref tree, false);
        pane.ArchiveTree = tree;
        System.Windows.Forms.Cursor.Current = cursor;
        loaded = true;
      }
      else if (kind==FilePane.ArchiveKind.RPM)
      {
        // ArchiveReader reports progress through OnArchiveStatus and asks for values through
        // OnExtractFolderRequest while the archive is opened and read.
        ArchiveReader reader = new ArchiveReader();
        reader.AddStatusHandler(new StatusEventHandler(this.OnArchiveStatus));
        reader.AddPasswordHandler(new FolderEventHandler(this.OnExtractFolderRequest));
        reader.Open(path, ArchiveReader.ArchiveReaderOption.UNDEFINED);
        FileTree<FileEntry> tree = new FileTree<FileEntry>();
        while(reader.HasMore())
        {
          // A null current entry is skipped, but MoveNext still runs, so the loop keeps going
          // until HasMore is false.
          if (reader.CurrentEntry()!=null)
          {
            FileEntry entry = new FileEntry();
            entry.Name = reader.CurrentEntry().Name.Replace('\\', '/');
            entry.Size = reader.CurrentEntry().Size;
            entry.Attributes = reader.CurrentEntry().Attributes;
            entry.Modified = reader.CurrentEntry().Modified;
            FileUtils.AddEntry(entry, ref tree, reader.CurrentEntry().IsDirectory);
          }
          reader.MoveNext();
        }
        reader.Close();
        pane.ArchiveTree = tree;
        System.Windows.Forms.Cursor.Current = cursor;
        loaded = true;
      }
      else if (kind==FilePane.ArchiveKind.SevenZip || kind==FilePane.ArchiveKind.Rar || kind==FilePane.ArchiveKind.Xz)
      {
        // 7z, RAR and xz are all listed through SevenZipExtractor's ArchiveFileData. The extractor
        // is disposed once the tree is built.
        SevenZipExtractor extractor = new SevenZipExtractor(path);
        FileTree<FileEntry> tree = new FileTree<FileEntry>();
        foreach(SevenZip.ArchiveFileInfo info in extractor.ArchiveFileData)
        {
          FileEntry entry = new FileEntry();
          entry.Name = info.FileName.Replace('\\', '/');
          // Size is converted to long for FileEntry. A value above long.MaxValue throws, and the
          // catch below reports it.
          entry.Size = Convert.ToInt64(info.Size);
          entry.Attributes = (System.IO.FileAttributes) info.Attributes;
          entry.IsDirectory = info.IsDirectory;
          entry.Modified = info.LastWriteTime;
          FileUtils.AddEntry(entry, ref tree, info.IsDirectory);
        }
        pane.ArchiveTree = tree;
        System.Windows.Forms.Cursor.Current = cursor;
        extractor.Dispose();
        loaded = true;
      }
    }
    catch (System.Exception ex)
    {
      // On failure, the cursor is restored and the stored archive value is cleared, so the next
      // folder request for the archive opens the dialog again.
      System.Windows.Forms.Cursor.Current = cursor;
      FilePane failedPane = GetActiveTab(left);
      if (failedPane!=null)
      {
        failedPane.ArchivePassword = null;
      }
      kControls.ExMsgBox.Show(ex);
    }
    return loaded;
  }
  /// <summary>
  /// Status of an archive item; reading goes on.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Item args.</param>
  private void OnArchiveStatus(object sender, ArchiveItemArgs e)
  {
    // Always clears Cancel, so every archive item reported during a read lets reading continue.
    e.Cancel = false;
  }
  #endregion
  #region Util_General
  /// <summary>
  /// Highlight the button of the selected drive.
  /// </summary>
  /// <param name="left">Bool for left or right.</param>
  private void HighlightDriveButton(bool left)
  {
    System.Drawing.Color color;
    // Both sides run the same loop. A button matches when its text, after the StringTable
    // replacement, equals GetSelectedDrive for that side's drive box.
    if (left)
    {
      foreach (ToolStripButton button in LeftDriveToolStrip.Items)
      {
        if (button.Text.Replace(StringTable.Get(-2119118560), StringTable.Get(-2119153793))==GetSelectedDrive(ref leftDriveBox))
        {
          // The matching button gets the strip's fore and back colours with each channel passed
          // through AdjustColorComponent.
          color = LeftDriveToolStrip.ForeColor;
          int foreRed = FileUtils.AdjustColorComponent(color.R);
          color = LeftDriveToolStrip.ForeColor;
          int foreGreen = FileUtils.AdjustColorComponent(color.G);
          color = LeftDriveToolStrip.ForeColor;
          int foreBlue = FileUtils.AdjustColorComponent(color.B);
          color = LeftDriveToolStrip.BackColor;
          int backRed = FileUtils.AdjustColorComponent(color.R);
          color = LeftDriveToolStrip.BackColor;
          int backGreen = FileUtils.AdjustColorComponent(color.G);
          color = LeftDriveToolStrip.BackColor;
          int backBlue = FileUtils.AdjustColorComponent(color.B);
          button.ForeColor = System.Drawing.Color.FromArgb(foreRed, foreGreen, foreBlue);
          button.BackColor = System.Drawing.Color.FromArgb(backRed, backGreen, backBlue);
        }
        else
        {
          // Every non-matching button is reset to the strip colours, so at most the buttons
          // matching the selected drive stay highlighted.
          button.ForeColor = LeftDriveToolStrip.ForeColor;
          button.BackColor = LeftDriveToolStrip.BackColor;
        }
      }
    }
    else
    {
      // Same as the left loop, using the right strip and rightDriveBox.
      foreach (ToolStripButton button in RightDriveToolStrip.Items)
      {
        if (button.Text.Replace(StringTable.Get(-2119118560), StringTable.Get(-2119153793))==GetSelectedDrive(ref rightDriveBox))
        {
          color = RightDriveToolStrip.ForeColor;
          int foreRed = FileUtils.AdjustColorComponent(color.R);
          color = RightDriveToolStrip.ForeColor;
          int foreGreen = FileUtils.AdjustColorComponent(color.G);
          color = RightDriveToolStrip.ForeColor;
          int foreBlue = FileUtils.AdjustColorComponent(color.B);
          color = RightDriveToolStrip.BackColor;
          int backRed = FileUtils.AdjustColorComponent(color.R);
          color = RightDriveToolStrip.BackColor;
          int backGreen = FileUtils.AdjustColorComponent(color.G);
          color = RightDriveToolStrip.BackColor;
          int backBlue = FileUtils.AdjustColorComponent(color.B);
          button.ForeColor = System.Drawing.Color.FromArgb(foreRed, foreGreen, foreBlue);
          button.BackColor = System.Drawing.Color.FromArgb(backRed, backGreen, backBlue);
        }
        else
        {
          button.ForeColor = RightDriveToolStrip.ForeColor;
          button.BackColor = RightDriveToolStrip.BackColor;
        }
      }
    }
  }
  #endregion
  #region Events_Controls
  #region Files_Events
  /// <summary>
  /// Load left list.
  /// </summary>
  private void OnLeftDriveButtonClick(object sender, System.EventArgs e)
  {
    try
    {
      // Marks the left pane active first. The Tag decides the action, and the button text is used
      // when Tag is null.
      System.Windows.Forms.ToolStripButton button = (System.Windows.Forms.ToolStripButton) sender;
      leftPaneActive = true;
      string tag = (string) button.Tag;
      if (tag==null)
      {
        tag = button.Text;
      }
      // One tag value selects the button's entry in the drive box and opens the picker for the
      // left pane.
      if (tag==StringTable.Get(-2119153853))
      {
        driveListReady = false;
        leftDriveBox.SelectedIndex = leftDriveBox.FindString(button.Text);
        driveListReady = true;
        OpenPicker(true);
      }
      else if (tag==StringTable.Get(-2119153843))
      {
        // Another tag value is used only when IsDriveReady accepts the button text. Otherwise a
        // not-ready message is shown and nothing is selected.
        if (FileUtils.IsDriveReady(button.Text))
        {
          driveListReady = false;
          leftDriveBox.SelectedIndex = leftDriveBox.FindString(button.Text);
          driveListReady = true;
          NavigateDrive(true, true);
        }
        else
        {
          kControls.ExMsgBox.Show(kControls.McMsg.MSG_DRVNOTREADY, true);
        }
      }
      else
      {
        // Any other tag selects the drive box entry matching the button text after the StringTable
        // replacement, the same text form HighlightDriveButton compares, and opens the left
        // connection.
        driveListReady = false;
        leftDriveBox.SelectedIndex = leftDriveBox.FindString(button.Text.Replace
          (StringTable.Get(-2119118560), StringTable.Get(-2119153793)));
        driveListReady = true;
        OpenLeftConnection();
      }
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  /// <summary>
  /// Load right list.
  /// </summary>
  private void OnRightDriveButtonClick(object sender, System.EventArgs e)
  {
    try
    {
      // Mirror of the left handler for the right pane, ending in NavigateDrive(false, true),
      // OpenPicker(false) or OpenRightConnection.
      System.Windows.Forms.ToolStripButton button = (System.Windows.Forms.ToolStripButton) sender;
      leftPaneActive = false;
      string tag = (string) button.Tag;
      if (tag==null)
      {
        tag = button.Text;
      }
      if (tag==StringTable.Get(-2119153853))
      {
        driveListReady = false;
        rightDriveBox.SelectedIndex = rightDriveBox.FindString(button.Text);
        driveListReady = true;
        OpenPicker(false);
      }
      else if (tag==StringTable.Get(-2119153843))
      {
        if (FileUtils.IsDriveReady(button.Text))
        {
          driveListReady = false;
          rightDriveBox.SelectedIndex = rightDriveBox.FindString(button.Text);
          driveListReady = true;
          NavigateDrive(false, true);
        }
        else
        {
          kControls.ExMsgBox.Show(kControls.McMsg.MSG_DRVNOTREADY, true);
        }
      }
      else
      {
        driveListReady = false;
        rightDriveBox.SelectedIndex = rightDriveBox.FindString(button.Text.Replace
          (StringTable.Get(-2119118560), StringTable.Get(-2119153793)));
        driveListReady = true;
        OpenRightConnection();
      }
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  /// <summary>
  /// Handle close.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnMainFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
  {
    // History and tab state are saved when the form closes.
    SaveCommandHistory();
    SaveTabState();
  }
  /// <summary>
  /// Load the command history.
  /// </summary>
  private void LoadCommandHistory()
  {
    try
    {
      // Does nothing when the command box does not exist or the file is missing. Any exception
      // while reading is swallowed, so the box simply keeps its current entries.
      if (commandLineBox!=null)
      {
        // The history file sits in the folder of the running assembly's first module, the same
        // location SaveCommandHistory writes to.
        string folder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        string file = System.IO.Path.Combine(folder, StringTable.Get(-2119154396));
        if (System.IO.File.Exists(file))
        {
          // The file is read as UTF-16 (Encoding.Unicode), the encoding SaveCommandHistory writes
          // with.
          string[] lines = System.IO.File.ReadAllLines(file, System.Text.Encoding.Unicode);
          string entry;
          foreach (string line in lines)
          {
            entry = line.Trim();
            // Lines are trimmed, and lines starting with the StringTable prefix are skipped, as
            // are lines already in the box, so repeated entries appear once.
            if (!entry.StartsWith(StringTable.Get(-2119153793)) && !commandLineBox.Items.Contains(entry))
            {
              commandLineBox.Items.Add(entry);
              if (commandLineBox.Items.Count>0)
              {
                // historyIndex ends at the last added entry. For example, three new entries in an
                // empty box leave it at 2.
                historyIndex = commandLineBox.Items.Count-1;
              }
            }
          }
        }
      }
    }
    catch
    {
    }
  }
  /// <summary>
  /// Save the command history.
  /// </summary>
  private void SaveCommandHistory()
  {
    try
    {
      // An empty or missing command box writes nothing, so an existing history file is kept as it
      // was.
      if (commandLineBox!=null && commandLineBox.Items.Count > 0)
      {
        string folder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        string file = System.IO.Path.Combine(folder, StringTable.Get(-2119154396));
        // The file is overwritten (append is false). Errors while writing are swallowed by the
        // empty catch.
        System.IO.StreamWriter writer = new System.IO.StreamWriter(file, false, System.Text.Encoding.Unicode);
        if (writer == null)
        {
          return;
        }
        // A header line built from a StringTable value and a label is written before the entries.
        writer.WriteLine(StringTable.Get(-2119154383)+kControls.McMsg.LBL_MUSTBEUNICODE);
        string text;
        // Entries are written in box order, one per line, skipping null items and null text.
        foreach (object item in commandLineBox.Items)
        {
          if (item != null)
          {
            text = item.ToString();
            if (text != null)
            {
              writer.WriteLine(text);
            }
          }
        }
        writer.Close();
      }
    }
    catch
    {
    }
  }
  /// <summary>
  /// Key down.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnLeftTabsKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
  }
  private void OnCommandLineSelected(object sender, System.EventArgs e)
  {
  }
  /// <summary>
  /// Tab focus event of the left tabs.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnLeftTabChanged(object sender, System.EventArgs e)
  {
    try
    {
      // Returns early while driveListReady is false, so tab changes caused by code that is
      // changing a drive box are ignored.
      if (!driveListReady)
      {
        return;
      }
      System.Windows.Forms.TabControl tabs = (System.Windows.Forms.TabControl) sender;
      // leftTabIndex records the selected tab, and GetActiveTab(true) then returns the pane of
      // that tab.
      leftTabIndex = tabs.SelectedIndex;
      FilePane pane = GetActiveTab(true);
      if (pane!=null)
      {
        // GetDirectoryRoot gives the root of the pane path, for example "C:\" for "C:\Data\x". A
        // path it rejects throws and is reported by the catch.
        string root = System.IO.Directory.GetDirectoryRoot(pane.CurrentPath);
        int driveIndex = leftDriveBox.FindString(root);
        // The drive box is updated only when FindString finds the root, and driveListReady is
        // cleared around the change as in the drive-button handlers.
        driveListReady = false;
        if (driveIndex!=-1)
        {
          leftDriveBox.SelectedIndex = driveIndex;
        }
        driveListReady = true;
        leftPaneActive = true;
        pane.FileList.Select();
        // The view menu check marks are synced to the newly selected pane, one mark per matching
        // ViewMode.
        detailsMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.Details;
        largeIconsMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.LargeIcon;
        smallIconsMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.SmallIcon;
        listMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.List;
        // These three items track IconMode: Sync, Left and Right map in that order to the file
        // list, list and tree, and directory tree items.
        fileListMenuItem.Checked = pane.IconMode==FilePane.IconSize.Sync;
        fileListAndTreeMenuItem.Checked = pane.IconMode==FilePane.IconSize.Left;
        directoryTreeMenuItem.Checked = pane.IconMode==FilePane.IconSize.Right;
        // The tab location is shown last, after focus, drive box and menus reflect the new tab.
        ShowTabLocation(true, ref pane);
      }
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  /// <summary>
  /// Tab focus event of the right tabs.
  /// </summary>
  /// <param name="sender">Base object.</param>
  /// <param name="e">Event args.</param>
  private void OnRightTabChanged(object sender, System.EventArgs e)
  {
    try
    {
      if (!driveListReady)
      {
        return;
      }
      System.Windows.Forms.TabControl tabs = (System.Windows.Forms.TabControl) sender;
      // Mirror of the left handler, setting rightTabIndex, rightDriveBox and leftPaneActive to
      // false.
      rightTabIndex = tabs.SelectedIndex;
      FilePane pane = GetActiveTab(false);
      if (pane!=null)
      {
        string root = System.IO.Directory.GetDirectoryRoot(pane.CurrentPath);
        int driveIndex = rightDriveBox.FindString(root);
        driveListReady = false;
        if (driveIndex!=-1)
        {
          rightDriveBox.SelectedIndex = driveIndex;
        }
        driveListReady = true;
        leftPaneActive = false;
        pane.FileList.Select();
        detailsMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.Details;
        largeIconsMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.LargeIcon;
        smallIconsMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.SmallIcon;
        listMenuItem.Checked = pane.ViewMode==System.Windows.Forms.View.List;
        fileListMenuItem.Checked = pane.IconMode==FilePane.IconSize.Sync;
        fileListAndTreeMenuItem.Checked = pane.IconMode==FilePane.IconSize.Left;
        directoryTreeMenuItem.Checked = pane.IconMode==FilePane.IconSize.Right;
        ShowTabLocation(false, ref pane);
      }
    }
    catch (System.Exception ex)
    {
      kControls.ExMsgBox.Show(ex);
    }
  }
  #endregion
  #endregion
  #endregion
}
