/*
 * Shows two files side by side and marks where they differ, either as aligned text rows from a
 * line diff or as hex dumps whose mismatched bytes are painted red. The constructors only store
 * candidate file names. The Load handler fills both combo boxes, picks hex mode when either file
 * exceeds 500000 bytes, and runs CompareFiles once. CompareFiles switches the visible views and
 * rebuilds the shared state (diffLines, compareLength, hasDifferences, leftPath, rightPath) that
 * the navigation buttons, the compare button and the combo and browse handlers later read. Further
 * handlers mirror selection and scrolling from one side to the other, so both views stay in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using kControls;

public sealed class FileCompareForm: Form
{
  /// <summary>
  /// Candidate paths for each side, loaded into the combo boxes by the Load handler.
  /// </summary>
  List< string > leftFiles;
  List< string > rightFiles;
  /// <summary>
  /// Paths of the last comparison that got past its checks. They stay empty until CompareFiles
  /// first succeeds, and that emptiness decides whether the combo box and browse handlers compare.
  /// </summary>
  string         leftPath;
  string         rightPath;
  /// <summary>
  /// Set by CompareFiles. In hex mode it starts out true only when the sizes differ, and
  /// compareButton_Click sets it when its byte scan finds a mismatch.
  /// </summary>
  bool           hasDifferences;
  /// <summary>
  /// True shows the line diff in the list views; false shows the hex views.
  /// </summary>
  bool           textMode;
  /// <summary>
  /// One flag per text row, true where the row is not drawn black (deleted, added or replaced). Its
  /// length is the row count plus one, so the last entry stays false.
  /// </summary>
  bool[]         diffLines;
  /// <summary>
  /// Row and byte index of the last difference jumped to. A value of -1 means none, so the next
  /// forward search starts at 0.
  /// </summary>
  int            currentDiffLine;
  long           currentDiffByte;
  /// <summary>
  /// Bytes compared in hex mode: the smaller of the two file sizes, so the scans never read past
  /// the end of the shorter file.
  /// </summary>
  long           compareLength;
  /// <summary>
  /// Row last mirrored into the other list by the selection handlers, or -1 for none. The text
  /// branch of CompareFiles resets both when it refills the lists.
  /// </summary>
  int            lastLeftIndex;
  int            lastRightIndex;
  System.ComponentModel.IContainer components;

  StatusStrip       statusStrip;
  Panel             mainPanel;
  SplitContainer    splitContainer;
  Panel             topPanel;
  Label             statusLabel;
  Button            rightBrowseButton;
  ComboBox          rightComboBox;
  Label             rightLabel;
  Button            leftBrowseButton;
  ComboBox          leftComboBox;
  Label             leftLabel;
  Button            fontButton;
  HexBox            leftHexBox;
  HexBox            rightHexBox;
  Button            modeButton;
  Button            compareButton;
  Button            prevDiffButton;
  Button            nextDiffButton;
  Button            closeButton;
  ScrollingListBox  leftListView;
  ColumnHeader      leftLineColumn;
  ColumnHeader      leftTextColumn;
  ScrollingListBox  rightListView;
  ColumnHeader      rightLineColumn;
  ColumnHeader      rightTextColumn;
  ContextMenuStrip  leftContextMenu;
  ToolStripMenuItem leftCopyMenuItem;
  ContextMenuStrip  rightContextMenu;
  ToolStripMenuItem rightCopyMenuItem;
  ImageList         imageList;

  /// <summary>
  /// Creates a form with no candidate files. Both combo boxes stay empty, so the comparison on Load
  /// stops at the empty left name check.
  /// </summary>
  public FileCompareForm()
  {
    InitializeComponent();

    leftFiles      = new List< string >();
    rightFiles     = new List< string >();
    leftPath       = String.Empty;
    rightPath      = String.Empty;

    hasDifferences = true;
    textMode       = true;

    lastLeftIndex  = -1;
    lastRightIndex = -1;

    currentDiffLine = -1;
    currentDiffByte = -1;
    compareLength   = 0;
  }

  /// <summary>
  /// Seeds one candidate per side; Load selects them and compares at once.
  /// </summary>
  public FileCompareForm( string leftFile, string rightFile )
  {
    InitializeComponent();

    leftFiles      = new List< string >();
    rightFiles     = new List< string >();
    leftPath       = String.Empty;
    rightPath      = String.Empty;

    hasDifferences = true;
    textMode       = true;

    currentDiffLine = -1;
    currentDiffByte = -1;
    compareLength   =  0;

    leftFiles.Add(leftFile);
    rightFiles.Add(rightFile);
  }

  /// <summary>
  /// Copies each list item by item, so the form keeps its own lists. The first entry of each list
  /// becomes the initial selection on Load.
  /// </summary>
  public FileCompareForm( List< string > left, List< string > right )
  {
    InitializeComponent();

    leftFiles      = new List< string >();
    rightFiles     = new List< string >();
    leftPath       = String.Empty;
    rightPath      = String.Empty;

    hasDifferences  = true;
    textMode        = true;

    currentDiffLine = -1;
    currentDiffByte = -1;
    compareLength   =  0;

    foreach (string s in left)
    {
      leftFiles.Add(s);
    }
    foreach (string s in right)
    {
      rightFiles.Add(s);
    }
  }

  /// <summary>
  /// Puts the splitter in the middle along the container's current orientation; a vertical
  /// container 1301 pixels wide gets a distance of 650.
  /// </summary>
  private void CenterSplitter()
  {
    if (splitContainer.Orientation == Orientation.Vertical)
    {
      splitContainer.SplitterDistance = splitContainer.Size.Width / 2;
    }
    else
    {
      splitContainer.SplitterDistance = splitContainer.Size.Height / 2;
    }
  }

  /// <summary>
  /// Stretches the left combo box to fill Panel1 minus its browse button, then places the right
  /// label, combo box and browse button just past the splitter. Example with a Panel1 width of 618,
  /// browse button 49, combo Left 8 and splitter 7: 618 - 49 - 8 - 7 - 5 = 549 pixels for the left
  /// combo box, and its browse button sits 5 pixels after that box's right edge.
  /// </summary>
  private void LayoutHeader()
  {
    leftComboBox.Width      = splitContainer.Panel1.Width - leftBrowseButton.Width - leftComboBox.Left - splitContainer.SplitterWidth - 5;
    leftBrowseButton.Left   = leftComboBox.Right + 5;
    rightLabel.Left         = leftBrowseButton.Right + splitContainer.SplitterWidth;
    rightComboBox.Left      = leftBrowseButton.Right + splitContainer.SplitterWidth;
    rightComboBox.Width     = splitContainer.Panel2.Width - rightBrowseButton.Width - splitContainer.SplitterWidth - 5;
    rightBrowseButton.Left  = rightComboBox.Right + 5;
  }

  /// <summary>
  /// Sets the texts, fits the window and lays out the header before filling the combo boxes, so the
  /// single comparison at the end sees the final sizes.
  /// </summary>
  private void FileCompareForm_Load(object sender, EventArgs e)
  {
    ApplyTexts();

    // A form larger than the primary screen's working area in either direction is maximized
    // instead.
    if (this.Size.Width  > Screen.PrimaryScreen.WorkingArea.Width ||
        this.Size.Height > Screen.PrimaryScreen.WorkingArea.Height)
    {
      this.WindowState = FormWindowState.Maximized;
    }

    CenterSplitter();
    LayoutHeader();

    foreach(string s in leftFiles)
    {
      leftComboBox.Items.Add(s);
    }
    foreach (string s in rightFiles)
    {
      rightComboBox.Items.Add(s);
    }
    // Selecting index 0 raises SelectedIndexChanged, but leftPath and rightPath are still empty at
    // that point, so those handlers do not compare. The one comparison happens at the end of this
    // method.
    if (leftComboBox.Items.Count > 0)
    {
      leftComboBox.SelectedIndex = 0;
    }
    if (rightComboBox.Items.Count > 0)
    {
      rightComboBox.SelectedIndex = 0;
    }

    statusLabel.ForeColor  = SystemColors.WindowText;
    statusLabel.Text       = McMsg.LBL_PLEASEWAIT;

    textMode = true;

    string leftFile;
    string rightFile;
    long   lsize;
    long   rsize;

    leftFile               = leftComboBox.Text;
    rightFile              = rightComboBox.Text;

    lsize                  = FileUtils.GetFileSize(leftFile);
    rsize                  = FileUtils.GetFileSize(rightFile);

    // Either file above 500000 bytes opens in hex mode. CompareFiles has its own, higher limit for
    // text mode.
    if (lsize > 500000 || rsize > 500000)
    {
      textMode             = false;
    }

    // The mode button is labelled with the mode it would switch to, not the current one.
    if (!textMode)
    {
      modeButton.Text      = McMsg.BTN_TEXTMODE;
    }
    else
    {
      modeButton.Text      = McMsg.BTN_HEXMODE;
    }

    CompareFiles();
  }

  /// <summary>
  /// Replaces the designer's literal captions with the McMsg texts.
  /// </summary>
  private void ApplyTexts()
  {
    this.Text              = McMsg.LBL_CMPFILES;
    leftLabel.Text         = McMsg.LBL_FILESCMP + ":";
    rightLabel.Text        = McMsg.LBL_FILESCMP + ":";
    statusLabel.Text       = McMsg.LBL_PLEASEWAIT;

    compareButton.Text     = McMsg.BTN_COMPARE;
    nextDiffButton.Text    = McMsg.BTN_NEXTDIFF;
    prevDiffButton.Text    = McMsg.BTN_PREVDIFF;
    modeButton.Text        = McMsg.BTN_HEXMODE;
    fontButton.Text        = McMsg.BTN_FONT;
    closeButton.Text       = McMsg.BTN_CLOSE;

    leftCopyMenuItem.Text  = McMsg.CTX_MNU_TEXTCOPY;
    rightCopyMenuItem.Text = McMsg.CTX_MNU_TEXTCOPY;
  }

  /// <summary>
  /// Keeps the header controls fitted to the panel widths after the form is resized.
  /// </summary>
  private void FileCompareForm_Resize(object sender, EventArgs e)
  {
    LayoutHeader();
  }

  private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
  {
    LayoutHeader();
  }

  /// <summary>
  /// Adds the picked file to the left list and selects it. If a comparison has already run,
  /// selecting the new entry raises leftComboBox_SelectedIndexChanged, and that handler compares.
  /// This handler compares itself only while leftPath is still empty, so one pick triggers at most
  /// one comparison.
  /// </summary>
  private void leftBrowseButton_Click(object sender, EventArgs e)
  {
    OpenFileDialog  dialog  = new OpenFileDialog();

    dialog.Multiselect      = false;

    if (dialog.ShowDialog() == DialogResult.OK)
    {
      if (File.Exists(dialog.FileName))
      {
        int n               = leftComboBox.Items.Add(dialog.FileName);

        // Items.Add returns the new item's index; the range check guards the assignment to
        // SelectedIndex.
        if (n >= 0 && n < leftComboBox.Items.Count)
        {
          leftComboBox.SelectedIndex = n;

          if (leftPath.Length == 0)
          {
            statusLabel.ForeColor = SystemColors.WindowText;
            statusLabel.Text      = McMsg.LBL_PLEASEWAIT;

            this.Refresh();

            leftPath              = leftComboBox.Text;

            // A large left file switches to hex mode here; a small one leaves the current mode as
            // it is.
            if (FileUtils.GetFileSize(leftPath) > 500000)
            {
              textMode            = false;
              modeButton.Text     = McMsg.BTN_TEXTMODE;
            }

            CompareFiles();
          }
        }
      }
    }
  }

  /// <summary>
  /// Same flow as the left browse handler, for the right list and rightPath.
  /// </summary>
  private void rightBrowseButton_Click(object sender, EventArgs e)
  {
    OpenFileDialog  dialog  = new OpenFileDialog();

    dialog.Multiselect      = false;

    if (dialog.ShowDialog() == DialogResult.OK)
    {
      if (File.Exists(dialog.FileName))
      {
        int n               = rightComboBox.Items.Add(dialog.FileName);

        if (n >= 0 && n < rightComboBox.Items.Count)
        {
          rightComboBox.SelectedIndex = n;

          if (rightPath.Length == 0)
          {
            statusLabel.ForeColor = SystemColors.WindowText;
            statusLabel.Text      = McMsg.LBL_PLEASEWAIT;

            this.Refresh();

            rightPath             = rightComboBox.Text;

            if (FileUtils.GetFileSize(rightPath) > 500000)
            {
              textMode            = false;
              modeButton.Text     = McMsg.BTN_TEXTMODE;
            }

            CompareFiles();
          }
        }
      }
    }
  }

  /// <summary>
  /// Validates both names, chooses the text or hex view and rebuilds the comparison state. Any
  /// early return leaves the previous views in place with both navigation buttons disabled.
  /// leftPath and rightPath are updated only after a comparison has been set up.
  /// </summary>
  private void CompareFiles()
  {
    try
    {
      // The buttons are disabled first so they stay off on every early return. Only the text
      // branch with differences, or compareButton_Click, turns them back on.
      nextDiffButton.Enabled  = false;
      prevDiffButton.Enabled  = false;

      string leftFile       = leftComboBox.Text;
      string rightFile      = rightComboBox.Text;

      // An empty name is reported in red in the status label, and nothing else changes.
      if (leftFile.Length == 0)
      {
        statusLabel.ForeColor = Color.Red;
        statusLabel.Text      = McMsg.LBL_CMPLEFTEMPTY;
        return;
      }

      if (rightFile.Length == 0)
      {
        statusLabel.ForeColor = Color.Red;
        statusLabel.Text      = McMsg.LBL_CMPRIGHTEMPTY;
        return;
      }

      // Missing files are reported in a message box rather than in the status label.
      if (!File.Exists(leftFile))
      {
        MessageBox.Show(McMsg.LBL_CMPLNOFILE, McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      if (!File.Exists(rightFile))
      {
        MessageBox.Show(McMsg.LBL_CMPRNOFILE, McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      Cursor lastcsr        = Cursor.Current;
      Cursor.Current        = Cursors.WaitCursor;

      long lsize            = FileUtils.GetFileSize(leftFile);
      long rsize            = FileUtils.GetFileSize(rightFile);

      // Text mode is refused above 5000000 bytes per file. The user is warned and the comparison
      // continues in hex mode.
      if (textMode)
      {
        if (lsize > 5000000 || rsize > 5000000)
        {
          MessageBox.Show(McMsg.LBL_CMPTOOBIGTEXT, McMsg.LBL_WARN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          textMode          = false;
          modeButton.Text   = McMsg.BTN_TEXTMODE;
        }
      }

      if (textMode)
      {
        leftListView.Visible          = true;
        rightListView.Visible         = true;

        leftHexBox.Visible            = false;
        rightHexBox.Visible           = false;

        // Repainting is suspended while every row is added. The matching EndUpdate calls come
        // after the flags are built, or in the catch block.
        leftListView.BeginUpdate();
        rightListView.BeginUpdate();

        leftListView.Items.Clear();
        rightListView.Items.Clear();
        // The old rows are gone, so the mirrored row indexes are cleared with them.
        lastLeftIndex                 = -1;
        lastRightIndex                = -1;

        DiffList_TextFile      dlLeft = null;
        DiffList_TextFile      dlRight= null;

        dlLeft                        = new DiffList_TextFile( leftFile );
        dlRight                       = new DiffList_TextFile( rightFile );

        // The text column width is the larger LineLen of the two files times the font size in
        // points, plus two characters of slack. Example with a 9 point font: a left LineLen of 40
        // gives (40 + 2) * 9 = 378. A right LineLen of 45 gives 45 * 9 = 405, which is more than
        // 378, so the width becomes (45 + 2) * 9 = 423.
        int  colwidth                 = (dlLeft.LineLen() + 2) * (int)leftListView.Font.SizeInPoints;
        if ( colwidth < (dlRight.LineLen() * (int)rightListView.Font.SizeInPoints) )
        {
          colwidth = (dlRight.LineLen() + 2) * (int)rightListView.Font.SizeInPoints;
        }

        // Column 1 holds the line text; column 0 holds the row number.
        if (leftListView.Columns.Count > 1)
        {
          leftListView.Columns[1].Width  = colwidth;
        }
        if (rightListView.Columns.Count > 1)
        {
          rightListView.Columns[1].Width = colwidth;
        }

        // DiffReport yields the spans in order, each with one status and a Length count of rows.
        DiffEngine    de              = new DiffEngine();
        de.ProcessDiff( dlLeft, dlRight, DiffEngineLevel.SlowPerfect );

        ArrayList     arr             = de.DiffReport();

        // Row numbers count rows of the aligned view, including blank filler rows, not lines of
        // either file.
        int           lineNo          = 1;
        string        lineNoText;

        hasDifferences                = false;

        // Every span adds the same number of rows to both lists, so row i on the left lines up
        // with row i on the right. The selection, scroll and navigation handlers depend on this.
        foreach( DiffResultSpan dr in arr )
        {
          switch(dr.Status)
          {
            // Lines only in the left file appear as red text with image 1 on the left and an empty
            // gray row with image 2 on the right. The image indexes follow the imageList order set
            // in InitializeComponent.
            case DiffResultSpanStatus.DeleteSource:
              for( int i = 0 ; i < dr.Length ; i++ )
              {
                lineNoText            = lineNo.ToString();

                ListViewItem leftLine = new ListViewItem(lineNoText + ":");
                ListViewItem rightLine = new ListViewItem(lineNoText + ":");

                leftLine.ForeColor    = Color.Red;
                leftLine.SubItems.Add( ((TextLine)dlLeft.GetByIndex( dr.SourceIndex + i )).Line );
                leftLine.ImageIndex   = 1;

                rightLine.ForeColor   = Color.DarkGray;
                rightLine.ImageIndex  = 2;
                rightLine.SubItems.Add( String.Empty );

                leftListView.Items.Add(leftLine);
                rightListView.Items.Add(rightLine);
                lineNo++;
              }
              hasDifferences   = true;
              break;
            // Unchanged lines are black on both sides with image 0. Black is what later marks a
            // row as having no difference.
            case DiffResultSpanStatus.NoChange:
              for( int i = 0 ; i < dr.Length ; i++ )
              {
                lineNoText            = lineNo.ToString();

                ListViewItem leftLine = new ListViewItem(lineNoText + ":");
                ListViewItem rightLine = new ListViewItem(lineNoText + ":");

                leftLine.ForeColor    = Color.Black;
                leftLine.ImageIndex   = 0;
                leftLine.SubItems.Add( ((TextLine)dlLeft.GetByIndex( dr.SourceIndex + i )).Line );

                rightLine.ForeColor   = Color.Black;
                rightLine.ImageIndex  = 0;
                rightLine.SubItems.Add( ((TextLine)dlRight.GetByIndex( dr.DestIndex + i )).Line );

                leftListView.Items.Add(leftLine);
                rightListView.Items.Add(rightLine);

                lineNo++;
              }
              break;
            // Lines only in the right file appear as empty gray filler on the left and green text
            // with image 3 on the right.
            case DiffResultSpanStatus.AddDestination:
              for( int i = 0 ; i < dr.Length ; i++ )
              {
                lineNoText            = lineNo.ToString();

                ListViewItem leftLine = new ListViewItem(lineNoText + ":");
                ListViewItem rightLine = new ListViewItem(lineNoText + ":");

                leftLine.ForeColor    = Color.DarkGray;
                leftLine.ImageIndex   = 2;
                leftLine.SubItems.Add( String.Empty );

                rightLine.ForeColor   = Color.Green;
                rightLine.ImageIndex  = 3;
                rightLine.SubItems.Add( ((TextLine)dlRight.GetByIndex( dr.DestIndex + i )).Line );

                leftListView.Items.Add(leftLine);
                rightListView.Items.Add(rightLine);

                lineNo++;
              }
              hasDifferences   = true;
              break;
            // Each of the Length rows pairs source line SourceIndex + i, in red, with destination
            // line DestIndex + i, in green.
            case DiffResultSpanStatus.Replace:
              for( int i = 0 ; i < dr.Length ; i++ )
              {
                lineNoText            = lineNo.ToString();

                ListViewItem leftLine = new ListViewItem(lineNoText + ":");
                ListViewItem rightLine = new ListViewItem(lineNoText + ":");

                leftLine.ForeColor    = Color.Red;
                leftLine.ImageIndex   = 1;
                leftLine.SubItems.Add( ((TextLine)dlLeft.GetByIndex( dr.SourceIndex + i )).Line );

                rightLine.ForeColor   = Color.Green;
                rightLine.ImageIndex  = 3;
                rightLine.SubItems.Add( ((TextLine)dlRight.GetByIndex( dr.DestIndex + i )).Line );

                leftListView.Items.Add(leftLine);
                rightListView.Items.Add(rightLine);

                lineNo++;
              }
              hasDifferences   = true;
              break;
          }
        }

        // The flags come from the row colors: any row not drawn black counts as a difference.
        // Example: spans NoChange 2 and Replace 1 give rows 1 to 3 and lineNo 4, so the flags are
        // false, false, true, and an unset false.
        diffLines       = new bool[lineNo];

        for( int j = 0 ; j < leftListView.Items.Count ; j++ )
        {
          if( leftListView.Items[j].ForeColor != Color.Black )
            diffLines[j]       = true;
          else
            diffLines[j]       = false;
        }

        leftListView.EndUpdate();
        rightListView.EndUpdate();

        // With differences found, the navigation buttons are enabled again.
        if( !hasDifferences )
        {
          statusLabel.ForeColor   = Color.Green;
          statusLabel.Text        = McMsg.LBL_CMPEQFILES;
        }
        else
        {
          nextDiffButton.Enabled  = true;
          prevDiffButton.Enabled  = true;

          statusLabel.ForeColor   = Color.Red;
          statusLabel.Text        = McMsg.LBL_CMPDIFFFILES;
        }
      }
      else
      {
        // Hex mode only compares sizes here. The byte comparison happens through the brush
        // callbacks as the views paint, and in compareButton_Click.
        leftListView.Visible          = false;
        rightListView.Visible         = false;

        leftHexBox.Visible            = true;
        rightHexBox.Visible           = true;

        // Example: sizes 1000 and 800 give compareLength 800. Left bytes 800 to 999 are painted
        // red by the brush callback instead of being scanned.
        long size                     = lsize;
        if( rsize < size )
        {
          size                        = rsize;
        }
        compareLength                 = size;

        DynamicFileByteProvider dynamicFileByteProvider;

        // The providers from the previous comparison are disposed before new ones open the files.
        ReleaseFile( leftHexBox );
        ReleaseFile( rightHexBox );
        dynamicFileByteProvider       = new DynamicFileByteProvider( leftFile, true );
        // Removing the handler before adding it keeps a single subscription per view however often
        // CompareFiles runs.
        leftHexBox.OnSelectBrushColor -= new HexBox.BrushSelector( leftHexBox_SelectBrushColor );
        leftHexBox.OnSelectBrushColor += new HexBox.BrushSelector( leftHexBox_SelectBrushColor );

        leftHexBox.ByteProvider       = dynamicFileByteProvider;
        leftHexBox.ReadOnly           = true;

        dynamicFileByteProvider       = new DynamicFileByteProvider( rightFile, true );
        rightHexBox.OnSelectBrushColor -= new HexBox.BrushSelector( rightHexBox_SelectBrushColor );
        rightHexBox.OnSelectBrushColor += new HexBox.BrushSelector( rightHexBox_SelectBrushColor );

        rightHexBox.ByteProvider      = dynamicFileByteProvider;
        rightHexBox.ReadOnly          = true;

        // Equal sizes leave hasDifferences false and show a prompt text, since equal length alone
        // does not show equal content.
        hasDifferences      = false;

        if (lsize != rsize)
        {
          hasDifferences    = true;
        }

        if (!hasDifferences)
        {
          statusLabel.ForeColor       = Color.Blue;
          statusLabel.Text            = McMsg.LBL_CMPUSECPMFNC;
        }
        else
        {
          statusLabel.ForeColor       = Color.Red;
          statusLabel.Text            = McMsg.LBL_CMPDIFFSIZE;
        }
      }

      leftPath                        = leftFile;
      rightPath                       = rightFile;

      Cursor.Current                  = lastcsr;
    }
    catch ( Exception ex )
    {
      // BeginUpdate is called only in the text branch, so EndUpdate is needed only then to resume
      // painting.
      if (textMode)
      {
        leftListView.EndUpdate();
        rightListView.EndUpdate();
      }
      ExMsgBox.Show( ex );
    }
  }

  /// <summary>
  /// Receives a byte position and a brush from the left hex view and may swap in a red brush. Red
  /// is used where the position lies past the end of either file or the two bytes differ. A
  /// difference also rewrites the status label.
  /// </summary>
  private void leftHexBox_SelectBrushColor(long position, ref Brush brush)
  {
    if (leftHexBox.ByteProvider != null && rightHexBox.ByteProvider != null)
    {
      // Example: with sizes 1000 and 800, every position from 800 up is red without a read, since
      // the right file has no byte there.
      if (position >= leftHexBox.ByteProvider.Length || position >= rightHexBox.ByteProvider.Length)
      {
        brush = new SolidBrush(Color.Red);
        return;
      }

      byte lbyte = leftHexBox.ByteProvider.ReadByte(position);
      byte rbyte = rightHexBox.ByteProvider.ReadByte(position);

      // Matching bytes leave the brush as it came in.
      if (lbyte != rbyte)
      {
        statusLabel.ForeColor  = Color.Red;
        statusLabel.Text       = McMsg.LBL_CMPHEXFILES;
        brush                  = new SolidBrush(Color.Red);
      }
    }
  }

  /// <summary>
  /// Same test as the left callback, so a given position gets the same color in both views.
  /// </summary>
  private void rightHexBox_SelectBrushColor(long position, ref Brush brush)
  {
    if (leftHexBox.ByteProvider != null && rightHexBox.ByteProvider != null)
    {
      if (position >= leftHexBox.ByteProvider.Length || position >= rightHexBox.ByteProvider.Length)
      {
        brush  = new SolidBrush(Color.Red);
        return;
      }

      byte lbyte = leftHexBox.ByteProvider.ReadByte(position);
      byte rbyte = rightHexBox.ByteProvider.ReadByte(position);

      if (lbyte != rbyte)
      {
        statusLabel.ForeColor  = Color.Red;
        statusLabel.Text       = McMsg.LBL_CMPHEXFILES;
        brush                  = new SolidBrush(Color.Red);
      }
    }
  }

  /// <summary>
  /// Recompares only after a first comparison has set leftPath, and only when the selection names
  /// another file. This keeps the initial fills in Load and in the browse handlers from comparing
  /// twice.
  /// </summary>
  private void leftComboBox_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (leftPath.Length > 0)
    {
      if (leftPath != leftComboBox.Text)
      {
        statusLabel.ForeColor  = SystemColors.WindowText;
        statusLabel.Text       = McMsg.LBL_PLEASEWAIT;

        this.Refresh();

        // The old difference positions mean nothing for another file, so navigation restarts from
        // the top.
        currentDiffLine        = -1;
        currentDiffByte        = -1;

        CompareFiles();
      }
    }
  }

  /// <summary>
  /// Counterpart of the left handler, gated by rightPath.
  /// </summary>
  private void rightComboBox_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (rightPath.Length > 0)
    {
      if (rightPath != rightComboBox.Text)
      {
        statusLabel.ForeColor  = SystemColors.WindowText;
        statusLabel.Text       = McMsg.LBL_PLEASEWAIT;

        this.Refresh();

        currentDiffLine        = -1;
        currentDiffByte        = -1;

        CompareFiles();
      }
    }
  }

  /// <summary>
  /// Edits the font of whichever pair of views is active and gives both sides of that pair the
  /// chosen font. The hidden pair keeps its font.
  /// </summary>
  private void fontButton_Click(object sender, EventArgs e)
  {
    FontDialog font             = new FontDialog();

    if (textMode)
    {
      font.Font                 = leftListView.Font;
    }
    else
    {
      font.Font                 = leftHexBox.Font;
    }
    if (font.ShowDialog() == DialogResult.OK)
    {
      if (textMode)
      {
        leftListView.Font       = font.Font;
        rightListView.Font      = font.Font;
      }
      else
      {
        leftHexBox.Font         = font.Font;
        rightHexBox.Font        = font.Font;
      }
    }
  }

  /// <summary>
  /// Each hex view scrolls the other to the same line, so equal offsets stay side by side.
  /// </summary>
  private void leftHexBox_VScroll(long line)
  {
    rightHexBox.PerformScrollToLine(line);
  }

  private void rightHexBox_VScroll(long line)
  {
    leftHexBox.PerformScrollToLine(line);
  }

  /// <summary>
  /// Flips between the text and hex views and rebuilds the comparison for the current files.
  /// </summary>
  private void modeButton_Click(object sender, EventArgs e)
  {
    if (textMode)
    {
      textMode         = false;
      modeButton.Text  = McMsg.BTN_TEXTMODE;
      CompareFiles();
    }
    else
    {
      textMode         = true;
      modeButton.Text  = McMsg.BTN_HEXMODE;
      CompareFiles();
    }
  }

  /// <summary>
  /// In text mode it searches diffLines forward from the row after currentDiffLine, then selects
  /// the found row on both sides and scrolls both to it. With no later difference nothing changes.
  /// Example: flags false, true, false, true with currentDiffLine 1 land on row 3.
  /// </summary>
  private void nextDiffButton_Click(object sender, EventArgs e)
  {
    if (textMode)
    {
      bool found        = false;
      if (currentDiffLine + 1 < diffLines.Length)
      {
        for (int k = currentDiffLine + 1 ; k < diffLines.Length ; k++)
        {
          if (diffLines[k] == true)
          {
            currentDiffLine = k;
            found           = true;
            break;
          }
        }
      }

      if (found)
      {
        leftListView.Items[currentDiffLine].Focused   = true;
        leftListView.Items[currentDiffLine].Selected  = true;

        rightListView.Items[currentDiffLine].Focused  = true;
        rightListView.Items[currentDiffLine].Selected = true;

        leftListView.Items[currentDiffLine].EnsureVisible();
        rightListView.Items[currentDiffLine].EnsureVisible();
      }
    }
    else
    {
      // In hex mode it reads both providers byte by byte from currentDiffByte + 1 up to
      // compareLength and selects the first mismatch in both views. Starting from -1, the first
      // press checks byte 0.
      bool found        = false;
      if (currentDiffByte + 1 < compareLength)
      {
        for (long k = currentDiffByte + 1 ; k < compareLength ; k++)
        {
          if (leftHexBox.ByteProvider.ReadByte(k) != rightHexBox.ByteProvider.ReadByte(k))
          {
            currentDiffByte = k;
            found           = true;
            break;
          }
        }
      }
      if (found)
      {
        leftHexBox.SelectionStart   = currentDiffByte;
        leftHexBox.SelectionLength  = 1;

        rightHexBox.SelectionStart  = currentDiffByte;
        rightHexBox.SelectionLength = 1;
      }
    }
  }

  /// <summary>
  /// Mirror of the forward search, scanning backwards from the row or byte before the current one.
  /// A position of 0 or -1 has nothing before it, so nothing moves.
  /// </summary>
  private void prevDiffButton_Click(object sender, EventArgs e)
  {
    if (textMode)
    {
      bool found      = false;
      if (currentDiffLine > 0)
      {
        for (int k = currentDiffLine - 1 ; k >= 0 ; k--)
        {
          if (diffLines[k])
          {
            currentDiffLine = k;
            found           = true;
            break;
          }
        }
      }
      if (found)
      {
        leftListView.Items[currentDiffLine].Focused   = true;
        leftListView.Items[currentDiffLine].Selected  = true;

        rightListView.Items[currentDiffLine].Focused  = true;
        rightListView.Items[currentDiffLine].Selected = true;

        leftListView.Items[currentDiffLine].EnsureVisible();
        rightListView.Items[currentDiffLine].EnsureVisible();
      }
    }
    else
    {
      bool found         = false;
      if (currentDiffByte > 0)
      {
        for (long k = currentDiffByte - 1 ; k >= 0 ; k--)
        {
          if (rightHexBox.ByteProvider.ReadByte(k) != leftHexBox.ByteProvider.ReadByte(k))
          {
            currentDiffByte = k;
            found           = true;
            break;
          }
        }
      }
      if (found)
      {
        leftHexBox.SelectionStart   = currentDiffByte;
        leftHexBox.SelectionLength  = 1;

        rightHexBox.SelectionStart  = currentDiffByte;
        rightHexBox.SelectionLength = 1;
      }
    }
  }

  private void compareButton_Click(object sender, EventArgs e)
  {
    statusLabel.ForeColor       = SystemColors.WindowText;
    statusLabel.Text            = McMsg.LBL_PLEASEWAIT;

    this.Refresh();

    Cursor Current              = Cursor.Current;
    Cursor.Current              = Cursors.WaitCursor;

    CompareFiles();

    if (!textMode)
    {
      // Every one of the compareLength positions is read, even after a mismatch is found.
      for (long k = 0 ; k < compareLength ; k++)
      {
        if (leftHexBox.ByteProvider.ReadByte(k) != rightHexBox.ByteProvider.ReadByte(k))
        {
          if (!hasDifferences)
          {
            hasDifferences      = true;
            leftHexBox.PerformScrollToLine(k / leftHexBox.BytesPerLine);
            rightHexBox.PerformScrollToLine(k / leftHexBox.BytesPerLine);
          }
        }
      }

      // The status text and the buttons reflect the scan result, since CompareFiles left both
      // buttons disabled in hex mode.
      if (!hasDifferences)
      {
        statusLabel.ForeColor   = Color.Green;
        statusLabel.Text        = McMsg.LBL_CMPHEXFILESEQ;
        nextDiffButton.Enabled  = false;
        prevDiffButton.Enabled  = false;
      }
      else
      {
        statusLabel.ForeColor   = Color.Red;
        statusLabel.Text        = McMsg.LBL_CMPHEXFILES;
        nextDiffButton.Enabled  = true;
        prevDiffButton.Enabled  = true;
      }
    }

    Cursor.Current              = Current;
  }

  private void closeButton_Click(object sender, EventArgs e)
  {
    this.Close();
  }

  /// <summary>
  /// Wired to the hex view's CurrentLineChanged event in InitializeComponent; takes no action.
  /// </summary>
  private void leftHexBox_CurrentLineChanged(object sender, EventArgs e)
  {
  }

  private void rightHexBox_CurrentLineChanged(object sender, EventArgs e)
  {
  }

  /// <summary>
  /// Mirrors the focused left row onto the same index in the right list, which the equal row counts
  /// make the matching line. The right row in lastRightIndex is deselected first unless it is the
  /// same row. The left index is then stored in lastLeftIndex for the right-side handler to clear.
  /// </summary>
  private void leftListView_SelectedIndexChanged(object sender, EventArgs e)
  {
    if ( leftListView != null && leftListView.FocusedItem != null)
    {
      int index                = leftListView.FocusedItem.Index;
      // The bounds check skips the mirror when the right list has no row at that index.
      if (index >= 0 && index < rightListView.Items.Count)
      {
        rightListView.BeginUpdate();

        if (lastRightIndex >= 0 && lastRightIndex != index)
        {
          rightListView.Items[lastRightIndex].Focused   = false;
          rightListView.Items[lastRightIndex].Selected  = false;
        }

        rightListView.Items[index].Focused   = true;
        rightListView.Items[index].Selected  = true;
        lastLeftIndex                        = index;

        rightListView.EndUpdate();
      }
    }
  }

  /// <summary>
  /// Counterpart of the left handler: the right row selects the same left row, and the left row in
  /// lastLeftIndex is cleared first.
  /// </summary>
  private void rightListView_SelectedIndexChanged(object sender, EventArgs e)
  {
    if ( rightListView != null && rightListView.FocusedItem != null)
    {
      int index                = rightListView.FocusedItem.Index;
      if (index >= 0 && index < leftListView.Items.Count)
      {
        leftListView.BeginUpdate();

        if (lastLeftIndex >= 0 && lastLeftIndex != index)
        {
          leftListView.Items[lastLeftIndex].Focused   = false;
          leftListView.Items[lastLeftIndex].Selected  = false;
        }

        leftListView.Items[index].Focused   = true;
        leftListView.Items[index].Selected  = true;
        lastRightIndex                      = index;

        leftListView.EndUpdate();
      }
    }
  }

  /// <summary>
  /// Keeps the right list at the left list's scroll position. A jump to the start selects and shows
  /// the first right row, then steps the right list by 1 until the positions match. A jump to the
  /// end selects and shows the last right row. Any other scroll steps by the right font's height.
  /// The step's sign is the opposite of the gap's: a right position greater than the left's gives a
  /// negative step.
  /// </summary>
  private void leftListView_Scroll(object sender, ScrollEventArgs e)
  {
    if (e.Type == ScrollEventType.First)
    {
      rightListView.Items[0].Focused     = true;
      rightListView.Items[0].Selected    = true;
      rightListView.Items[0].EnsureVisible();

      int inc                  = rightListView.ScrollPosition - leftListView.ScrollPosition;
      int scr                  = 1;
      if (inc > 0)
      {
        scr                    = -1;
      }

      while (rightListView.ScrollPosition != leftListView.ScrollPosition)
      {
        rightListView.Scroll(scr);
      }
    }
    else
    if (e.Type == ScrollEventType.Last)
    {
      rightListView.Items[rightListView.Items.Count - 1].Focused  = true;
      rightListView.Items[rightListView.Items.Count - 1].Selected = true;
      rightListView.Items[rightListView.Items.Count - 1].EnsureVisible();
    }
    else
    {
      int inc                  = rightListView.ScrollPosition - leftListView.ScrollPosition;
      int scr                  = 1;
      if (inc > 0)
      {
        scr                    = -1;
      }

      while (rightListView.ScrollPosition != leftListView.ScrollPosition)
      {
        rightListView.Scroll(scr * rightListView.Font.Height);
      }
    }
  }

  /// <summary>
  /// Counterpart for scrolls of the right list. The first-row and last-row cases select the
  /// matching row in the left list; the last-row case indexes the left list with the right list's
  /// count, which equals the left's because both are filled in step. Other scrolls step the left
  /// list by its font height until its position equals the right's.
  /// </summary>
  private void rightListView_Scroll(object sender, ScrollEventArgs e)
  {
    if (e.Type == ScrollEventType.First)
    {
      leftListView.Items[0].Focused     = true;
      leftListView.Items[0].Selected    = true;
      leftListView.Items[0].EnsureVisible();

      int inc                  = rightListView.ScrollPosition - leftListView.ScrollPosition;
      int scr                  = 1;
      if (inc > 0)
      {
        scr                    = -1;
      }

      while (rightListView.ScrollPosition != leftListView.ScrollPosition)
      {
        rightListView.Scroll(scr);
      }
    }
    else
    if (e.Type == ScrollEventType.Last)
    {
      leftListView.Items[rightListView.Items.Count - 1].Focused    = true;
      leftListView.Items[rightListView.Items.Count - 1].Selected   = true;
      leftListView.Items[rightListView.Items.Count - 1].EnsureVisible();
    }
    else
    {
      int inc                  = leftListView.ScrollPosition - rightListView.ScrollPosition;
      int scr                  = 1;
      if (inc > 0)
      {
        scr                    = -1;
      }

      while (leftListView.ScrollPosition != rightListView.ScrollPosition)
      {
        leftListView.Scroll(scr * leftListView.Font.Height);
      }
    }
  }

  /// <summary>
  /// Copies the text column of the selected left rows to the clipboard, joined with CR LF. With no
  /// selection it falls back to the focused row's text. An empty result leaves the clipboard
  /// untouched. Example: selected rows a and b copy a, CR LF, b.
  /// </summary>
  private void leftCopyMenuItem_Click(object sender, EventArgs e)
  {
    if (leftListView.FocusedItem != null)
    {
      string txt              = String.Empty;
      if (leftListView.FocusedItem.SubItems != null && leftListView.FocusedItem.SubItems.Count > 0)
      {
        if (leftListView.SelectedItems.Count == 0)
        {
          txt = leftListView.FocusedItem.SubItems[1].Text;
        }
      }

      foreach( ListViewItem li in leftListView.SelectedItems )
      {
        if ( txt.Length > 0)
        {
          txt += "\r\n";
        }
        txt += li.SubItems[1].Text;
      }
      if (txt.Length > 0)
      {
        Clipboard.SetText( txt );
      }
    }
  }

  /// <summary>
  /// Same as the left copy handler, for the right list.
  /// </summary>
  private void rightCopyMenuItem_Click(object sender, EventArgs e)
  {
    if (rightListView.FocusedItem != null)
    {
      string txt              = String.Empty;
      if (rightListView.FocusedItem.SubItems != null && rightListView.FocusedItem.SubItems.Count > 0)
      {
        if (rightListView.SelectedItems.Count == 0)
        {
          txt = rightListView.FocusedItem.SubItems[1].Text;
        }
      }

      foreach( ListViewItem li in rightListView.SelectedItems )
      {
        if ( txt.Length > 0)
        {
          txt += "\r\n";
        }
        txt += li.SubItems[1].Text;
      }
      if (txt.Length > 0)
      {
        Clipboard.SetText( txt );
      }
    }
  }

  /// <summary>
  /// The copy item is enabled only while the list has rows.
  /// </summary>
  private void leftContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
  {
    if ( leftListView != null )
    {
      if (leftListView.Items.Count > 0)
      {
        leftCopyMenuItem.Enabled = true;
      }
      else
      {
        leftCopyMenuItem.Enabled = false;
      }
    }
  }

  /// <summary>
  /// Same rule for the right list's copy item.
  /// </summary>
  private void rightContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
  {
    if ( rightListView != null )
    {
      if (rightListView.Items.Count > 0)
      {
        rightCopyMenuItem.Enabled = true;
      }
      else
      {
        rightCopyMenuItem.Enabled = false;
      }
    }
  }

  // the hex views keep their files open: close them when the views get other files or the form goes
  static void ReleaseFile(HexBox hexBox)
  {
    // A provider that is not IDisposable, or no provider at all, gives null here and is skipped.
    IDisposable provider = hexBox.ByteProvider as IDisposable;
    if (provider != null)
    {
      provider.Dispose();
    }
  }

  /// <summary>
  /// The hex file providers are disposed along with the designer components, and only on an
  /// explicit Dispose, never from a finalizer.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      ReleaseFile(leftHexBox);
      ReleaseFile(rightHexBox);
    }
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds and places every control with designer values. Each split panel holds both a list view
  /// and a hex view docked to fill it, and CompareFiles shows one pair and hides the other. The row
  /// icons rely on the imageList indexes 0 to 3 set here. The hex views show 8 bytes per line,
  /// which compareButton_Click uses to find a line. Most handlers are attached here; the brush
  /// callbacks are attached in CompareFiles.
  /// </summary>
  void InitializeComponent()
  {
    this.components                = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCompareForm));

    this.statusStrip       = new System.Windows.Forms.StatusStrip();

    this.mainPanel         = new System.Windows.Forms.Panel();
    this.splitContainer    = new System.Windows.Forms.SplitContainer();
    this.leftListView      = new kControls.ScrollingListBox();
    this.leftLineColumn    = new System.Windows.Forms.ColumnHeader();
    this.leftTextColumn    = new System.Windows.Forms.ColumnHeader();
    this.leftContextMenu   = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.leftCopyMenuItem  = new System.Windows.Forms.ToolStripMenuItem();
    this.imageList         = new System.Windows.Forms.ImageList(this.components);
    this.leftHexBox        = new kControls.HexBox();
    this.rightListView     = new kControls.ScrollingListBox();
    this.rightLineColumn   = new System.Windows.Forms.ColumnHeader();
    this.rightTextColumn   = new System.Windows.Forms.ColumnHeader();
    this.rightContextMenu  = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.rightCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.rightHexBox       = new kControls.HexBox();
    this.topPanel          = new System.Windows.Forms.Panel();
    this.closeButton       = new System.Windows.Forms.Button();
    this.prevDiffButton    = new System.Windows.Forms.Button();
    this.nextDiffButton    = new System.Windows.Forms.Button();
    this.compareButton     = new System.Windows.Forms.Button();
    this.modeButton        = new System.Windows.Forms.Button();
    this.fontButton        = new System.Windows.Forms.Button();
    this.statusLabel       = new System.Windows.Forms.Label();
    this.rightBrowseButton = new System.Windows.Forms.Button();
    this.rightComboBox     = new System.Windows.Forms.ComboBox();
    this.rightLabel        = new System.Windows.Forms.Label();
    this.leftBrowseButton  = new System.Windows.Forms.Button();
    this.leftComboBox      = new System.Windows.Forms.ComboBox();
    this.leftLabel         = new System.Windows.Forms.Label();

    this.mainPanel.SuspendLayout();
    this.splitContainer.Panel1.SuspendLayout();
    this.splitContainer.Panel2.SuspendLayout();
    this.splitContainer.SuspendLayout();
    this.leftContextMenu.SuspendLayout();
    this.rightContextMenu.SuspendLayout();
    this.topPanel.SuspendLayout();
    this.SuspendLayout();

    this.statusStrip.Location    = new System.Drawing.Point(0, 804);
    this.statusStrip.Name        = "statusStrip";
    this.statusStrip.Padding     = new System.Windows.Forms.Padding(1, 0, 19, 0);
    this.statusStrip.Size        = new System.Drawing.Size(1301, 22);
    this.statusStrip.TabIndex    = 1;
    this.statusStrip.Text        = "statusStrip1";

    this.mainPanel.Controls.Add(this.splitContainer);
    this.mainPanel.Controls.Add(this.topPanel);
    this.mainPanel.Dock          = System.Windows.Forms.DockStyle.Fill;
    this.mainPanel.Location      = new System.Drawing.Point(0, 0);
    this.mainPanel.Margin        = new System.Windows.Forms.Padding(4);
    this.mainPanel.Name          = "mainPanel";
    this.mainPanel.Size          = new System.Drawing.Size(1301, 804);
    this.mainPanel.TabIndex      = 4;

    this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.splitContainer.Dock        = System.Windows.Forms.DockStyle.Fill;
    this.splitContainer.Location    = new System.Drawing.Point(0, 183);
    this.splitContainer.Margin      = new System.Windows.Forms.Padding(4);
    this.splitContainer.Name        = "splitContainer";

    this.splitContainer.Panel1.Controls.Add(this.leftListView);
    this.splitContainer.Panel1.Controls.Add(this.leftHexBox);

    this.splitContainer.Panel2.Controls.Add(this.rightListView);
    this.splitContainer.Panel2.Controls.Add(this.rightHexBox);

    this.splitContainer.Size             = new System.Drawing.Size(1301, 621);
    this.splitContainer.SplitterDistance = 618;
    this.splitContainer.SplitterWidth    = 7;
    this.splitContainer.TabIndex         = 3;

    this.leftListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.leftLineColumn, this.leftTextColumn});
    this.leftListView.ContextMenuStrip = this.leftContextMenu;
    this.leftListView.Dock           = System.Windows.Forms.DockStyle.Fill;
    this.leftListView.Font           = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.leftListView.FullRowSelect  = true;
    this.leftListView.HeaderStyle    = System.Windows.Forms.ColumnHeaderStyle.None;
    this.leftListView.HideSelection  = false;
    this.leftListView.Location       = new System.Drawing.Point(0, 0);
    this.leftListView.Margin         = new System.Windows.Forms.Padding(4);
    this.leftListView.Name           = "leftListView";
    this.leftListView.ScrollPosition = 0;
    this.leftListView.Size           = new System.Drawing.Size(616, 619);
    this.leftListView.SmallImageList = this.imageList;
    this.leftListView.TabIndex       = 10;
    this.leftListView.UseCompatibleStateImageBehavior = false;
    this.leftListView.View           = System.Windows.Forms.View.Details;

    this.leftListView.onScroll      += new System.Windows.Forms.ScrollEventHandler(this.leftListView_Scroll);
    this.leftListView.SelectedIndexChanged += new System.EventHandler(leftListView_SelectedIndexChanged);

    this.leftLineColumn.Text         = "Line";
    this.leftLineColumn.Width        = 70;

    this.leftTextColumn.Text         = "Text";
    this.leftTextColumn.Width        = 404;

    this.leftContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.leftCopyMenuItem});
    this.leftContextMenu.Name        = "leftContextMenu";
    this.leftContextMenu.Size        = new System.Drawing.Size(163, 28);

    this.leftContextMenu.Opening    += new System.ComponentModel.CancelEventHandler(this.leftContextMenu_Opening);

    this.leftCopyMenuItem.Name       = "leftCopyMenuItem";
    this.leftCopyMenuItem.Size       = new System.Drawing.Size(162, 24);
    this.leftCopyMenuItem.Text       = "Copy";
    this.leftCopyMenuItem.Click     += new System.EventHandler(this.leftCopyMenuItem_Click);

    this.imageList.ImageStream       = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
    this.imageList.TransparentColor  = System.Drawing.Color.Transparent;
    this.imageList.Images.SetKeyName(0, "mc_sc");
    this.imageList.Images.SetKeyName(1, "mc_dl");
    this.imageList.Images.SetKeyName(2, "mc_em");
    this.imageList.Images.SetKeyName(3, "mc_ad");

    this.leftHexBox.AllowDrop      = true;
    this.leftHexBox.BorderStyle    = System.Windows.Forms.BorderStyle.FixedSingle;
    this.leftHexBox.BytesPerLine   = 8;
    this.leftHexBox.Dock           = System.Windows.Forms.DockStyle.Fill;
    this.leftHexBox.Font           = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.leftHexBox.InsertMode     = false;
    this.leftHexBox.LineInfoBackColor = System.Drawing.Color.Khaki;
    this.leftHexBox.LineInfoForeColor = System.Drawing.Color.Black;
    this.leftHexBox.LineInfoVisible = true;
    this.leftHexBox.Location       = new System.Drawing.Point(0, 0);
    this.leftHexBox.Margin         = new System.Windows.Forms.Padding(4);
    this.leftHexBox.Name           = "leftHexBox";
    this.leftHexBox.OddHexColor    = System.Drawing.Color.AntiqueWhite;
    this.leftHexBox.PosInfoColor   = System.Drawing.Color.White;
    this.leftHexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
    this.leftHexBox.Size           = new System.Drawing.Size(616, 619);
    this.leftHexBox.StringBinBackColor = System.Drawing.Color.LightGoldenrodYellow;
    this.leftHexBox.StringViewVisible = true;
    this.leftHexBox.TabIndex       = 9;
    this.leftHexBox.UseFixedBytesPerLine = true;
    this.leftHexBox.VScrollBarVisible = true;

    this.leftHexBox.OnVScroll           += new kControls.HexBox.VScroll(this.leftHexBox_VScroll);
    this.leftHexBox.CurrentLineChanged  += new System.EventHandler(this.leftHexBox_CurrentLineChanged);

    this.rightListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.rightLineColumn, this.rightTextColumn});
    this.rightListView.ContextMenuStrip = this.rightContextMenu;
    this.rightListView.Dock           = System.Windows.Forms.DockStyle.Fill;
    this.rightListView.Font           = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.rightListView.FullRowSelect  = true;
    this.rightListView.HeaderStyle    = System.Windows.Forms.ColumnHeaderStyle.None;
    this.rightListView.HideSelection  = false;
    this.rightListView.Location       = new System.Drawing.Point(0, 0);
    this.rightListView.Margin         = new System.Windows.Forms.Padding(4);
    this.rightListView.Name           = "rightListView";
    this.rightListView.ScrollPosition = 0;
    this.rightListView.Size           = new System.Drawing.Size(674, 619);
    this.rightListView.SmallImageList = this.imageList;
    this.rightListView.TabIndex       = 11;
    this.rightListView.UseCompatibleStateImageBehavior = false;
    this.rightListView.View           = System.Windows.Forms.View.Details;

    this.rightListView.onScroll      += new System.Windows.Forms.ScrollEventHandler(this.rightListView_Scroll);
    this.rightListView.SelectedIndexChanged += new System.EventHandler(rightListView_SelectedIndexChanged);

    this.rightLineColumn.Text         = "Line";
    this.rightLineColumn.Width        = 70;

    this.rightTextColumn.Text         = "Text";
    this.rightTextColumn.Width        = 450;

    this.rightContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.rightCopyMenuItem});
    this.rightContextMenu.Name        = "rightContextMenu";
    this.rightContextMenu.Size        = new System.Drawing.Size(163, 28);

    this.rightContextMenu.Opening    += new System.ComponentModel.CancelEventHandler(this.rightContextMenu_Opening);

    this.rightCopyMenuItem.Name       = "rightCopyMenuItem";
    this.rightCopyMenuItem.Size       = new System.Drawing.Size(162, 24);
    this.rightCopyMenuItem.Text       = "Copy";
    this.rightCopyMenuItem.Click     += new System.EventHandler(this.rightCopyMenuItem_Click);

    this.rightHexBox.AllowDrop      = true;
    this.rightHexBox.BorderStyle    = System.Windows.Forms.BorderStyle.FixedSingle;
    this.rightHexBox.BytesPerLine   = 8;
    this.rightHexBox.Dock           = System.Windows.Forms.DockStyle.Fill;
    this.rightHexBox.Font           = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.rightHexBox.InsertMode     = false;
    this.rightHexBox.LineInfoBackColor = System.Drawing.Color.Khaki;
    this.rightHexBox.LineInfoForeColor = System.Drawing.Color.Black;
    this.rightHexBox.LineInfoVisible = true;
    this.rightHexBox.Location       = new System.Drawing.Point(0, 0);
    this.rightHexBox.Margin         = new System.Windows.Forms.Padding(4);
    this.rightHexBox.Name           = "rightHexBox";
    this.rightHexBox.OddHexColor    = System.Drawing.Color.AntiqueWhite;
    this.rightHexBox.PosInfoColor   = System.Drawing.Color.White;
    this.rightHexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
    this.rightHexBox.Size           = new System.Drawing.Size(674, 619);
    this.rightHexBox.StringBinBackColor = System.Drawing.Color.LightGoldenrodYellow;
    this.rightHexBox.StringViewVisible = true;
    this.rightHexBox.TabIndex       = 9;
    this.rightHexBox.UseFixedBytesPerLine = true;
    this.rightHexBox.VScrollBarVisible = true;

    this.rightHexBox.OnVScroll           += new kControls.HexBox.VScroll(this.rightHexBox_VScroll);
    this.rightHexBox.CurrentLineChanged  += new System.EventHandler(this.rightHexBox_CurrentLineChanged);

    this.topPanel.BorderStyle    = System.Windows.Forms.BorderStyle.FixedSingle;
    this.topPanel.Controls.Add(this.closeButton);
    this.topPanel.Controls.Add(this.prevDiffButton);
    this.topPanel.Controls.Add(this.nextDiffButton);
    this.topPanel.Controls.Add(this.compareButton);
    this.topPanel.Controls.Add(this.modeButton);
    this.topPanel.Controls.Add(this.fontButton);
    this.topPanel.Controls.Add(this.statusLabel);
    this.topPanel.Controls.Add(this.rightBrowseButton);
    this.topPanel.Controls.Add(this.rightComboBox);
    this.topPanel.Controls.Add(this.rightLabel);
    this.topPanel.Controls.Add(this.leftBrowseButton);
    this.topPanel.Controls.Add(this.leftComboBox);
    this.topPanel.Controls.Add(this.leftLabel);
    this.topPanel.Dock           = System.Windows.Forms.DockStyle.Top;
    this.topPanel.Location       = new System.Drawing.Point(0, 0);
    this.topPanel.Margin         = new System.Windows.Forms.Padding(4);
    this.topPanel.Name           = "topPanel";
    this.topPanel.Size           = new System.Drawing.Size(1301, 183);
    this.topPanel.TabIndex       = 1;

    this.closeButton.Image       = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
    this.closeButton.ImageAlign  = System.Drawing.ContentAlignment.MiddleLeft;
    this.closeButton.Location    = new System.Drawing.Point(1089, 79);
    this.closeButton.Margin      = new System.Windows.Forms.Padding(4);
    this.closeButton.Name        = "closeButton";
    this.closeButton.Size        = new System.Drawing.Size(200, 49);
    this.closeButton.TabIndex    = 15;
    this.closeButton.Text        = "&Close";
    this.closeButton.UseVisualStyleBackColor = true;

    this.closeButton.Click      += new System.EventHandler(this.closeButton_Click);

    this.prevDiffButton.Image       = ((System.Drawing.Image)(resources.GetObject("prevDiffButton.Image")));
    this.prevDiffButton.ImageAlign  = System.Drawing.ContentAlignment.MiddleLeft;
    this.prevDiffButton.Location    = new System.Drawing.Point(445, 79);
    this.prevDiffButton.Margin      = new System.Windows.Forms.Padding(4);
    this.prevDiffButton.Name        = "prevDiffButton";
    this.prevDiffButton.Size        = new System.Drawing.Size(220, 49);
    this.prevDiffButton.TabIndex    = 14;
    this.prevDiffButton.Text        = "&Previous Diff";
    this.prevDiffButton.UseVisualStyleBackColor = true;

    this.prevDiffButton.Click      += new System.EventHandler(this.prevDiffButton_Click);

    this.nextDiffButton.Image       = ((System.Drawing.Image)(resources.GetObject("nextDiffButton.Image")));
    this.nextDiffButton.ImageAlign  = System.Drawing.ContentAlignment.MiddleLeft;
    this.nextDiffButton.Location    = new System.Drawing.Point(216, 79);
    this.nextDiffButton.Margin      = new System.Windows.Forms.Padding(4);
    this.nextDiffButton.Name        = "nextDiffButton";
    this.nextDiffButton.Size        = new System.Drawing.Size(221, 49);
    this.nextDiffButton.TabIndex    = 13;
    this.nextDiffButton.Text        = "&Next Diff";
    this.nextDiffButton.UseVisualStyleBackColor = true;

    this.nextDiffButton.Click      += new System.EventHandler(this.nextDiffButton_Click);

    this.compareButton.Image       = ((System.Drawing.Image)(resources.GetObject("compareButton.Image")));
    this.compareButton.ImageAlign  = System.Drawing.ContentAlignment.MiddleLeft;
    this.compareButton.Location    = new System.Drawing.Point(8, 79);
    this.compareButton.Margin      = new System.Windows.Forms.Padding(4);
    this.compareButton.Name        = "compareButton";
    this.compareButton.Size        = new System.Drawing.Size(200, 49);
    this.compareButton.TabIndex    = 12;
    this.compareButton.Text        = "&Compare";
    this.compareButton.UseVisualStyleBackColor = true;

    this.compareButton.Click      += new System.EventHandler(this.compareButton_Click);

    this.modeButton.Image          = ((System.Drawing.Image)(resources.GetObject("modeButton.Image")));
    this.modeButton.ImageAlign     = System.Drawing.ContentAlignment.MiddleLeft;
    this.modeButton.Location       = new System.Drawing.Point(673, 79);
    this.modeButton.Margin         = new System.Windows.Forms.Padding(4);
    this.modeButton.Name           = "modeButton";
    this.modeButton.Size           = new System.Drawing.Size(200, 49);
    this.modeButton.TabIndex       = 11;
    this.modeButton.Text           = "Hex Mode";
    this.modeButton.UseVisualStyleBackColor = true;

    this.modeButton.Click         += new System.EventHandler(this.modeButton_Click);

    this.fontButton.Image          = ((System.Drawing.Image)(resources.GetObject("fontButton.Image")));
    this.fontButton.ImageAlign     = System.Drawing.ContentAlignment.MiddleLeft;
    this.fontButton.Location       = new System.Drawing.Point(881, 79);
    this.fontButton.Margin         = new System.Windows.Forms.Padding(4);
    this.fontButton.Name           = "fontButton";
    this.fontButton.Size           = new System.Drawing.Size(200, 49);
    this.fontButton.TabIndex       = 10;
    this.fontButton.Text           = "&Font";
    this.fontButton.UseVisualStyleBackColor = true;

    this.fontButton.Click         += new System.EventHandler(this.fontButton_Click);

    this.statusLabel.AutoSize      = true;
    this.statusLabel.Font          = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.statusLabel.Location      = new System.Drawing.Point(4, 143);
    this.statusLabel.Margin        = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.statusLabel.Name          = "statusLabel";
    this.statusLabel.Size          = new System.Drawing.Size(337, 25);
    this.statusLabel.TabIndex      = 9;
    this.statusLabel.Text          = "...";

    this.rightBrowseButton.Location = new System.Drawing.Point(1220, 32);
    this.rightBrowseButton.Margin   = new System.Windows.Forms.Padding(4);
    this.rightBrowseButton.Name     = "rightBrowseButton";
    this.rightBrowseButton.Size     = new System.Drawing.Size(49, 28);
    this.rightBrowseButton.TabIndex = 5;
    this.rightBrowseButton.Text     = "...";
    this.rightBrowseButton.UseVisualStyleBackColor = true;

    this.rightBrowseButton.Click   += new System.EventHandler(this.rightBrowseButton_Click);

    this.rightComboBox.DropDownStyle  = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.rightComboBox.FormattingEnabled = true;
    this.rightComboBox.Location       = new System.Drawing.Point(628, 33);
    this.rightComboBox.Margin         = new System.Windows.Forms.Padding(4);
    this.rightComboBox.Name           = "rightComboBox";
    this.rightComboBox.Size           = new System.Drawing.Size(583, 24);
    this.rightComboBox.TabIndex       = 4;

    this.rightComboBox.SelectedIndexChanged += new System.EventHandler(this.rightComboBox_SelectedIndexChanged);

    this.rightLabel.AutoSize       = true;
    this.rightLabel.Location       = new System.Drawing.Point(624, 11);
    this.rightLabel.Margin         = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.rightLabel.Name           = "rightLabel";
    this.rightLabel.Size           = new System.Drawing.Size(84, 17);
    this.rightLabel.TabIndex       = 3;
    this.rightLabel.Text           = "Compare Left";

    this.leftBrowseButton.Location = new System.Drawing.Point(569, 32);
    this.leftBrowseButton.Margin   = new System.Windows.Forms.Padding(4);
    this.leftBrowseButton.Name     = "leftBrowseButton";
    this.leftBrowseButton.Size     = new System.Drawing.Size(49, 28);
    this.leftBrowseButton.TabIndex = 2;
    this.leftBrowseButton.Text     = "...";
    this.leftBrowseButton.UseVisualStyleBackColor = true;

    this.leftBrowseButton.Click   += new System.EventHandler(this.leftBrowseButton_Click);

    this.leftComboBox.DropDownStyle  = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.leftComboBox.FormattingEnabled = true;
    this.leftComboBox.Location       = new System.Drawing.Point(8, 33);
    this.leftComboBox.Margin         = new System.Windows.Forms.Padding(4);
    this.leftComboBox.Name           = "leftComboBox";
    this.leftComboBox.Size           = new System.Drawing.Size(552, 24);
    this.leftComboBox.TabIndex       = 1;

    this.leftComboBox.SelectedIndexChanged += new System.EventHandler(this.leftComboBox_SelectedIndexChanged);

    this.leftLabel.AutoSize       = true;
    this.leftLabel.Location       = new System.Drawing.Point(5, 11);
    this.leftLabel.Margin         = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.leftLabel.Name           = "leftLabel";
    this.leftLabel.Size           = new System.Drawing.Size(84, 17);
    this.leftLabel.TabIndex       = 0;
    this.leftLabel.Text           = "Compare Left";

    this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
    this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize          = new System.Drawing.Size(1301, 826);
    this.Controls.Add(this.mainPanel);
    this.Controls.Add(this.statusStrip);

    this.Icon                = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.Margin              = new System.Windows.Forms.Padding(4);
    this.Name                = "FileCompareForm";
    this.StartPosition       = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text                = "2 File Compare";

    this.Load               += new System.EventHandler(this.FileCompareForm_Load);
    this.Resize             += new System.EventHandler(this.FileCompareForm_Resize);

    this.mainPanel.ResumeLayout(false);

    this.splitContainer.Panel1.ResumeLayout(false);
    this.splitContainer.Panel2.ResumeLayout(false);
    this.splitContainer.ResumeLayout(false);
    this.leftContextMenu.ResumeLayout(false);
    this.rightContextMenu.ResumeLayout(false);
    this.topPanel.ResumeLayout(false);
    this.topPanel.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
