using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using kControls;

/// <summary>
/// File search dialog
/// </summary>

//***************************************************************
public sealed class SearchForm : Form
{
/// <summary>Delegate function for setting a text</summary> 
public delegate void  TextHandler( string message );
/// <summary>Delegate function for an action without parameters</summary> 
public delegate void  ActionHandler(  ); 
/// <summary>Delegate function for handling the found items</summary> 
public delegate void  ItemsHandler( ListBox.ObjectCollection items );
/// <summary>Delegate function for handling a selected result</summary> 
public delegate void  ResultHandler( bool selected, string file, bool changed );
    
/// <summary>Selected directory and application setting</summary>
public string        SearchFolder;
private string tToFind; //To find text; can be multiple semi-colon-separated entries
private bool tSearchInFolders;
private Thread tWorkingThread; //Thread for seraching file
private ResultHandler tMsgToHnd; //Handler of the selected result
private ItemsHandler tItemsToHnd;
public string        SelectedFile;   /* Selected file name (with path) */
private long tFoundFiles; //Number of found files
private long tFoundDirs; //Number of found directories
private long tTotalFiles; //Number of checked files
private long tTotalDirs; //Number of checked directories

private struct SearchOptions
{
public bool usePropertyFilter; //Search file using specified file properties (i.e. attribute, size, etc.)
// *File attributes*
public bool useAttributeFilter;
public FileAttributes requiredAttributes;
// *File size*
public int sizeOperator; //0-Undefined; 1-Equal; 2-Less than; 3-Less than or Equal; 4-Bigger than; 5-Bigger than or Equal; 6-Between;
public long minSize;
public long maxSize;
public long minSizeUnit; //0-Bytes; 1-KB; 2-MB; 3-GB...
public long maxSizeUnit; //0-Bytes; 1-KB; 2-MB; 3-GB...
// *Date & Time*
public int dateOperator; //0-Undefined; 1-Equal; 2-Less than; 3-Less than or Equal; 4-Bigger than; 5-Bigger than or Equal; 6-Between;
public DateTime dateFrom;
public DateTime dateTo;
// *Text in File*
public bool useTextFilter;
public string textToFind;
public int encoding; //0-ASCII; 1-UTF8; 2-Unicode;
public bool caseSensitive;
public bool wholeWords;
public bool matchNoText;
}
private SearchOptions privProp;
   
private IContainer components; //Content type than can be disposed
private TabControl tcFileSearch;
private TabPage tSearchMask;
private Button btnSearch;
private Button btnClose;
private Button btnUse;
private ListBox lbFiles;
private Label tFilesFound;
private ComboBox cbSearch;
private Label tSearch;
private ComboBox cbLookIn;
private Label tSearchIn;
private Button btnBrowse;
private TabPage tSearchText;
private TabPage tFileProperties;
private Panel pnSearchStatus;
private Label lSearchStatus;
private CheckBox chSearchInSubfolders;
private CheckBox chSearchTextInFile;
private CheckBox chSearchFilesInInternet;
private CheckBox chWholeWords;
private CheckBox chCaseSensitive;
private ComboBox cbFind;
private Label tFindText;
private ComboBox cbCodings;
private Label tCodings;
private CheckBox chSearchFilesWithNoText;
private GroupBox gbAttributes;
private CheckBox chAttrArchive;
private CheckBox chAttrDirectory;
private CheckBox chAttrHidden;
private CheckBox chAttrSystem;
private CheckBox chAttrReadOnly;
private GroupBox gbSize;
private NumericUpDown numSizeVal1;
private Label tAnd;
private ComboBox cbSizeMeasure;
private NumericUpDown numSizeVal2;
private GroupBox gbDateAndTime;
private DateTimePicker dtDT1;
private ComboBox cbDT;
private DateTimePicker dtDT2;
private Label tDTAnd;
private ComboBox cbSizeEqualityType;
private ComboBox cbWSizeMeasure;
private Button btnEditFiles;
    /// <summary>Menu strip for item selected in the list</summary>
private ContextMenuStrip cmsItemContextMenu;
    /// <summary>Locate the file</summary>
private ToolStripMenuItem cmiLocate;
    /// <summary>Delete the file</summary>
private ToolStripMenuItem cmiDelete;
    /// <summary>Delete all the files</summary>
private ToolStripMenuItem cmiDeleteAll;
    /// <summary>Toolbar separator</summary>
private ToolStripSeparator sep1;


//Class initialization function
public SearchForm()
{
InitializeComponent();
SelectedFile = String.Empty; /* Selected file name (with path) */
tToFind = AppSettings.tReleaseString; /* "To find" text */
tSearchInFolders = false; /* Flag to search the entire directory structure */
tFoundDirs = 0;
tFoundFiles = 0;
tTotalDirs = 0;
tTotalFiles = 0;
privProp.usePropertyFilter = false; //Search file using specified file properties (i.e. attribute, size, etc.)
privProp.useAttributeFilter = false; //Search file using specified attributes
privProp.requiredAttributes = FileAttributes.Normal; //Specified attributes
privProp.sizeOperator = 0; //Size mode 0-Undefined; 1-Equal; 2-Less than; 3-Less than or Equal; 4-Bigger than; 5-Bigger than or Equal; 6-Between;
privProp.minSize = 0;
privProp.maxSize = 0;
privProp.minSizeUnit = 0;
privProp.maxSizeUnit = 0;
privProp.dateOperator = 0;
privProp.dateFrom = System.DateTime.Now;
privProp.dateTo = System.DateTime.Now;
privProp.useTextFilter = false; //Search for text in files
privProp.textToFind = String.Empty;
privProp.encoding = 0;
privProp.wholeWords = false;
privProp.caseSensitive = false;
privProp.matchNoText = false;

} //End of the class initialization function


//Add a message to be processed by the container
[MethodImpl(MethodImplOptions.Synchronized)]
public void     AddResultListener( ResultHandler l ) {tMsgToHnd += l;}


//Remove a message to be processed by the container
[MethodImpl(MethodImplOptions.Synchronized)]
public void     RemoveResultListener( ResultHandler l ) {tMsgToHnd -= l;}
    
//Add a method to be processed by the container
[MethodImpl(MethodImplOptions.Synchronized)]
public void     AddItemsListener( ItemsHandler l ) {tItemsToHnd += l;}

//Remove a method to be processed by the container
[MethodImpl(MethodImplOptions.Synchronized)]
public void     RemoveItemsListener( ItemsHandler l ) {tItemsToHnd -= l;}
    

//Browse directory
private void btnBrowse_Click( object sender, EventArgs e )
{
FolderBrowserDialog BrDial = new FolderBrowserDialog();

BrDial.Description = McMsg.LBL_SHOWNEWLOC + ":";
BrDial.SelectedPath = FileUtils.TrimTrailingSlash(SearchFolder);
if ( BrDial.ShowDialog() == DialogResult.OK ) 
  {
  SearchFolder = BrDial.SelectedPath;
  cbLookIn.Text = SearchFolder;
  if(cbLookIn.FindStringExact(SearchFolder) == -1)
    {
    cbLookIn.Items.Add(SearchFolder);
    } //End of 'if(cbLookIn.FindStringExact(SearchFolder) == -1)'...
  //End of the 'BrDial.ShowDialog() == DialogResult.OK' block
  }

} //End of the 'btnBr_Click' method


//Prepare the form controls when the form is loaded
private void SearchForm_Load( object sender, EventArgs e )
{
Show_Load_Text();
cbSizeEqualityType.SelectedIndex = 0;
cbDT.SelectedIndex = 0;
cbWSizeMeasure.SelectedIndex = 0;
cbSizeMeasure.SelectedIndex = 0;
cbCodings.SelectedIndex = 0;
numSizeVal1.Enabled = false;
dtDT1.Enabled = false;
cbWSizeMeasure.Enabled = false;
numSizeVal1.Minimum = 0;
numSizeVal2.Minimum = 0;
numSizeVal1.Maximum = new decimal(long.MaxValue);
numSizeVal2.Maximum = new decimal(long.MaxValue);
foreach( string FMSSeaStringItem in AppSettings.tFMSearchStringItems )
  {
  cbLookIn.Items.Add(FMSSeaStringItem);
  }
if(cbLookIn.FindStringExact(SearchFolder) == -1)
  {
  cbLookIn.Items.Add(SearchFolder);
  }
cbLookIn.Text = SearchFolder;
cbSearch.Select();

} //End of the 'SearchForm_Load' method


//Show all text in the container form
private void Show_Load_Text()
{
Text = McMsg.LBL_FILESEARCHING;
lSearchStatus.Text = McMsg.LBL_PRESSSEARCH;
tFileProperties.Text = McMsg.LBL_FILEPROPERTIES;
gbAttributes.Text = McMsg.LBL_ATTRIBUTES;
chAttrArchive.Text = McMsg.LBL_ATTRARCHIVE;
chAttrDirectory.Text = McMsg.LBL_DIRECTORY;
chAttrReadOnly.Text = McMsg.LBL_ATTRREADONLY;
chAttrSystem.Text = McMsg.LBL_ATTRSYSTEM;
chAttrHidden.Text = McMsg.LBL_ATTRHIDDEN;
gbSize.Text = McMsg.LBL_SIZE;
tAnd.Text = McMsg.LBL_AND;
tDTAnd.Text = McMsg.LBL_AND;
gbDateAndTime.Text = McMsg.LBL_DATEANDTIME;

tFilesFound.Text = McMsg.LBL_SEARCHRESULT+":";

cbSizeEqualityType.Items.Clear();
cbSizeEqualityType.Items.Add(McMsg.LBL_EQTUNDEF);
cbSizeEqualityType.Items.Add(McMsg.LBL_EQTEQUAL);
cbSizeEqualityType.Items.Add(McMsg.LBL_EQTLESSFROM);
cbSizeEqualityType.Items.Add(McMsg.LBL_EQTLESSOREQ);
cbSizeEqualityType.Items.Add(McMsg.LBL_EQTBIGGERFROM);
cbSizeEqualityType.Items.Add(McMsg.LBL_EQTBIGGEROREQ);
cbSizeEqualityType.Items.Add(McMsg.LBL_EQTBETWEEN);

cbDT.Items.Clear();
cbDT.Items.Add(McMsg.LBL_EQTUNDEF);
cbDT.Items.Add(McMsg.LBL_EQTEQUAL);
cbDT.Items.Add(McMsg.LBL_EQTLESSFROM);
cbDT.Items.Add(McMsg.LBL_EQTLESSOREQ);
cbDT.Items.Add(McMsg.LBL_EQTBIGGERFROM);
cbDT.Items.Add(McMsg.LBL_EQTBIGGEROREQ);
cbDT.Items.Add(McMsg.LBL_EQTBETWEEN);

tSearchText.Text = McMsg.LBL_SEARCHTEXT;
tFindText.Text = McMsg.LBL_FINDTEXT+":";
chCaseSensitive.Text = McMsg.LBL_CASESENSITIVE;
chWholeWords.Text = McMsg.LBL_WHOLEWORDS;
tCodings.Text = McMsg.LBL_CODINGTYPE+":";

tSearchMask.Text = McMsg.LBL_SEARCHMASK;
tSearch.Text = McMsg.LBL_SEARCH+":";
tSearchIn.Text = McMsg.LBL_SEARCHIN+":";
chSearchInSubfolders.Text = McMsg.LBL_SEARCHINFOLDERS;
chSearchTextInFile.Text = McMsg.LBL_SEARCHTEXTINFILE;
chSearchFilesInInternet.Text = McMsg.LBL_INCLUDEPROPERTIES;
chSearchFilesWithNoText.Text = McMsg.LBL_SEARCHFILESWITHNOTEXT;
btnSearch.Text = McMsg.BTN_SEARCH;
btnClose.Text = McMsg.BTN_CLOSE;
btnUse.Text = McMsg.BTN_LOCATE;
btnEditFiles.Text = McMsg.BTN_EDIT;
cmiLocate.Text = McMsg.CTX_LOCATETHISFILE;
cmiDelete.Text = McMsg.CTX_DELETETHISFILE;
cmiDeleteAll.Text = McMsg.CTX_DELETEALLFILES;

} //End of the 'Show_Load_Text' method


//Set a new item into the list
public void AddResult( string x )
{
if(lbFiles.InvokeRequired)
  {
  TextHandler d = new TextHandler(AddResult);
  Invoke(d, x);
  }
else lbFiles.Items.Add(x);

} //End of the 'AddResult' method


//Set text on the search status label
public void SetStatus( string item )
{
if( lSearchStatus.InvokeRequired )
  {
  TextHandler d=new TextHandler(SetStatus);
  Invoke(d, item);
  }
else lSearchStatus.Text = item; //End of the 'lSearchStatus.InvokeRequired' block

} //End of the 'SetStatus' method


//Reset the text of the search button
public void ResetSearchButton()
{
if( btnSearch.InvokeRequired )
  {
  ActionHandler d=new ActionHandler(ResetSearchButton);
  Invoke(d);
  }
else btnSearch.Text = McMsg.BTN_SEARCH; //End of the 'btnSearch.InvokeRequired' block

} //End of the 'ResetSearchButton' method


//Appends the result of the search to the text on the status label
private void appendSearchResult()
{
string tResTxt = string.Empty;
string tNoOfFilesTxt = McMsg.LBL_MEETINGCT;
string tNoOfDirs, tTotalDirsTxt, tNoOfDirsTxt, tDirWord;
string tNoOfFils, tTotalFilsTxt, tNoOfFilsTxt, tFilsWord;

if(tFoundDirs > 0)
  {
  tNoOfDirs = tFoundDirs.ToString();
  tTotalDirsTxt = tTotalDirs.ToString();
  tNoOfDirsTxt = McMsg.LBL_DIRS;
  tDirWord = " "+McMsg.LBL_FROM+" "+tTotalDirsTxt+"";
  if( !privProp.usePropertyFilter && !privProp.useTextFilter )
    {
    tDirWord = String.Empty;
    }
  if(tFoundDirs == 1)
    {
    tNoOfDirsTxt = McMsg.LBL_DIR.ToLower();
    tNoOfFilesTxt = McMsg.LBL_MEETINGCTF;
    }
  else if((tFoundDirs >= 2) && (tFoundDirs <= 4))
    {
    tNoOfDirsTxt = McMsg.LBL_DIRSX;
    tNoOfFilesTxt = McMsg.LBL_MEETINGCTG;
    }
  else if(tFoundDirs >= 5)
    {
    tNoOfDirsTxt = McMsg.LBL_DIRS;
    tNoOfFilesTxt = McMsg.LBL_MEETINGCT;
    }
  tResTxt = " "+McMsg.LBL_AND+" "+tNoOfDirs+tDirWord+" "+tNoOfDirsTxt;
  }
if((tFoundFiles > 0) || (tFoundDirs > 0))
  {
  tNoOfFils = tFoundFiles.ToString();
  tTotalFilsTxt = tTotalFiles.ToString();
  tNoOfFilsTxt = McMsg.LBL_FILES;
  tFilsWord = " "+McMsg.LBL_FROM+" "+tTotalFilsTxt+"";
  if( !privProp.usePropertyFilter && !privProp.useTextFilter )
    {
    tFilsWord = String.Empty;
    }
  if(tFoundFiles == 1)
    {
    if(tFoundDirs == 0) tNoOfFilesTxt = McMsg.LBL_MEETINGCTF;
    else tNoOfFilesTxt = McMsg.LBL_MEETINGCT;
    tNoOfFilsTxt = McMsg.LBL_THEFILE.ToLower();
    }
  else if((tFoundFiles >= 2) && (tFoundFiles <= 4))
    {
    if(tFoundDirs == 0) tNoOfFilesTxt = McMsg.LBL_MEETINGCTG;
    else tNoOfFilesTxt = McMsg.LBL_MEETINGCT;
    tNoOfFilsTxt = McMsg.LBL_FILESI;
    }
  else if(tFoundFiles >= 5)
    {
    tNoOfFilesTxt = McMsg.LBL_MEETINGCT;
    tNoOfFilsTxt = McMsg.LBL_FILES;
    }
  SetStatus(McMsg.LBL_FOUND+" "+tNoOfFils+tFilsWord+" "+tNoOfFilsTxt+tResTxt+" "+
             tNoOfFilesTxt+" "+McMsg.LBL_MATCHCRITERIA+"!");
  }
else SetStatus(McMsg.MSG_NOFILESFOUNDCRT); //No files were found matching criteria

} //End of the 'appendSearchResult' method

//Appends the result of the search to the text on the status label (syncronized)
public void RefreshSummary()
{
if( lSearchStatus.InvokeRequired )
  {
  ActionHandler d=new ActionHandler(RefreshSummary);
  Invoke(d);
  }
else appendSearchResult(); //End of the 'lSearchStatus.InvokeRequired' block

} //End of the 'RefreshSummary' method


//Check whether a file or directory meets the specified properties and text
private bool MatchesFilters( bool isDirectory, string path )
{
if( !privProp.usePropertyFilter && !privProp.useTextFilter ) return true;

bool bMatch = true;
if(privProp.usePropertyFilter)
  {
  if(privProp.useAttributeFilter)
    {
    FileAttributes fileAttributes = File.GetAttributes(path);
    FileAttributes checkedAttributes = FileAttributes.Normal;
    if((fileAttributes & FileAttributes.Archive) != 0) checkedAttributes |= FileAttributes.Archive;
    if((fileAttributes & FileAttributes.ReadOnly) != 0) checkedAttributes |= FileAttributes.ReadOnly;
    if((fileAttributes & FileAttributes.System) != 0) checkedAttributes |= FileAttributes.System;
    if((fileAttributes & FileAttributes.Hidden) != 0) checkedAttributes |= FileAttributes.Hidden;
    if((fileAttributes & FileAttributes.Directory) != 0) checkedAttributes |= FileAttributes.Directory;
    bMatch = (checkedAttributes == privProp.requiredAttributes);
    } //End of the 'if(privProp.useAttributeFilter)' block

  if(bMatch && privProp.sizeOperator > 0)
    {
    if(!isDirectory)
      {
      long fileSize = FileUtils.GetFileSize(path);
      long size1 = privProp.minSize;
      long size2 = privProp.maxSize;
      for(int i=0; i<privProp.minSizeUnit; i++) size1 *= 1024;
      for(int i=0; i<privProp.maxSizeUnit; i++) size2 *= 1024;
      switch( privProp.sizeOperator ) //1-Equal; 2-Less than; 3-Less than or Equal; 4-Bigger than; 5-Bigger than or Equal; 6-Between;
      {
      case 1:
        if(fileSize != size1) bMatch = false;
      break;

      case 2:
        if(fileSize >= size1) bMatch = false;
      break;

      case 3:
        if(fileSize > size1) bMatch = false;
      break;

      case 4:
        if(fileSize <= size1) bMatch = false;
      break;

      case 5:
        if(fileSize < size1) bMatch = false;
      break;

      case 6:
        if(fileSize < size1 || fileSize > size2) bMatch = false;
      break;
      } //End of the 'switch( privProp.sizeOperator )' block
      }
    else bMatch = false;
    } //End of the 'if(bMatch && privProp.sizeOperator > 0)' block

  if(bMatch && privProp.dateOperator > 0)
    {
    DateTime fileDate = FileUtils.GetFileTime(path, isDirectory);
    switch( privProp.dateOperator )
    {
    case 1:
      if(!FileUtils.IsSameDate(fileDate, privProp.dateFrom)) bMatch = false;
    break;

    case 2:
      if(fileDate >= privProp.dateFrom) bMatch = false;
    break;

    case 3:
      if(fileDate > privProp.dateFrom) bMatch = false;
    break;

    case 4:
      if(fileDate <= privProp.dateFrom) bMatch = false;
    break;

    case 5:
      if(fileDate < privProp.dateFrom) bMatch = false;
    break;

    case 6:
      if(fileDate < privProp.dateFrom || fileDate > privProp.dateTo) bMatch = false;
    break;
    } //End of the 'switch( privProp.dateOperator )' block
    } //End of the 'if(bMatch && privProp.dateOperator > 0)' block
  } //End of the 'if(privProp.usePropertyFilter)' block

if(bMatch && privProp.useTextFilter && privProp.textToFind.Length > 0)
  {
  bMatch = FindTextInFile(path, privProp.textToFind, privProp.encoding, privProp.wholeWords,
                          privProp.caseSensitive, privProp.matchNoText);
  }
return bMatch;

} //End of the 'MatchesFilters' method


//Compare two bytes, optionally ignoring the character case
private bool BytesEqual( byte b1, byte b2, bool caseSensitive )
{
bool bEqual = false;
if(b1 == b2)
  {
  bEqual = true;
  }
else if(!caseSensitive)
  {
  string s1 = Convert.ToString((char)b1).ToLower();
  string s2 = Convert.ToString((char)b2).ToLower();
  if(s1 == s2) bEqual = true;
  }
return bEqual;

} //End of the 'BytesEqual' method


//Search for the text inside the file
private bool FindTextInFile( string path, string text, int codingType, bool wholeWords, bool caseSensitive, bool noText )
{
bool bFound = false;
byte[] pattern = null;
bool bUnicode = false;
FileStream fs = null;
try
  {
  switch( codingType ) //0-ASCII; 1-UTF8; 2-Unicode;
  {
  case 1:
    pattern = Encoding.UTF8.GetBytes(text);
  break;

  case 2:
    pattern = Encoding.Unicode.GetBytes(text);
    bUnicode = true;
  break;

  default:
    pattern = Encoding.ASCII.GetBytes(text);
  break;
  } //End of the 'switch( codingType )' block

  long fileLen = FileUtils.GetFileSize(path);
  long readPos = 0;
  long patternLen = pattern.Length;
  long matched = 0;
  long bufLen = 32000;
  long foundPos = -1;
  fs = new FileStream(path, FileMode.Open, FileAccess.Read);
  BinaryReader reader = new BinaryReader(fs);
  if(bufLen > fileLen) bufLen = fileLen;
  byte[] buffer = new byte[bufLen];
  searchOn: //The search (again) from readPos
  bool bStop = false;
  fs.Seek(readPos, SeekOrigin.Begin);
  matched = 0;
  while(readPos < fileLen)
    {
    if(bufLen > fileLen - readPos) bufLen = fileLen - readPos;
    reader.Read(buffer, 0, (int)bufLen);
    for(int i=0; i<bufLen; i++)
      {
      if(BytesEqual(buffer[i], pattern[matched], caseSensitive))
        {
        matched++;
        if(matched != patternLen) continue;
        foundPos = readPos + i - matched + 1;
        bFound = true;
        bStop = true;
        break;
        }
      //A broken match: on from the byte after its first one (read again if that is in the block before)
      if(matched > i + 1) { readPos += i - matched + 1; goto searchOn; }
      i -= (int)matched;
      matched = 0;
      } //End of the 'for(int i=0; i<bufLen; i++)' block
    if(bStop) break;
    readPos += bufLen;
    } //End of the 'while(readPos < fileLen)' block

  if(wholeWords)
    {
    if(bFound && foundPos != -1)
      {
      if(foundPos > (bUnicode ? 1 : 0)) fs.Seek(foundPos - (bUnicode ? 2 : 1), SeekOrigin.Begin);
      else fs.Seek(0, SeekOrigin.Begin);
      long checkLen = patternLen + 2;
      if(bUnicode) checkLen += 2;
      if(checkLen > fileLen - fs.Position) checkLen = fileLen - fs.Position;
      byte[] checkBuf = new byte[checkLen];
      bool bBreak = false;
      matched = 0;
      reader.Read(checkBuf, 0, (int)checkLen);
      for(int j=0; j<checkLen; j++)
        {
        if(!bBreak)
          {
          if(matched < patternLen && BytesEqual(checkBuf[j], pattern[matched], caseSensitive)) matched++;
          else bBreak = true;
          }
        if(bBreak)
          {
          if(j == 0)
            {
            if(checkBuf[j] == 9 || checkBuf[j] == 10 || checkBuf[j] == 13 || checkBuf[j] == 32)
              {
              if(!bUnicode) bBreak = false;
              continue;
              }
            }
          else if(j == 1 && bUnicode && checkBuf[j] == 0)
            {
            bBreak = false;
            continue;
            }
          else if(matched == patternLen &&
                  (checkBuf[j] == 9 || checkBuf[j] == 10 || checkBuf[j] == 13 || checkBuf[j] == 32))
            {
            break;
            }
          matched = 0;
          break;
          } //End of the 'if(bBreak)' block
        } //End of the 'for(int j=0; j<checkLen; j++)' block
      bFound = (matched == patternLen);
      //No whole word: search on from the byte after its first one
      if(!bFound) { readPos = foundPos + 1; goto searchOn; }
      } //End of the 'if(bFound && foundPos != -1)' block
    } //End of the 'if(wholeWords)' block
  reader.Close();
  fs.Close();
  if(noText) bFound = !bFound;
  } //End of the 'try' block
catch
{
}
finally
{
if(fs != null) fs.Close();
}
return bFound;

} //End of the 'FindTextInFile' method


//Search the directory structure for files and directories
public bool SearchDirectory( string folder, string fileMask, string dirMask, bool searchDirs )
{
bool bResult = true;
if(tFoundDirs == 0 && tFoundFiles == 0) SetStatus(folder);
string dirPath = FileUtils.AddTrailingSlash(folder);
string[] subDirs = null;
try
  {
  subDirs = Directory.GetDirectories(dirPath);
  }
catch
{
}
if(subDirs != null)
  {
  foreach( string subDir in subDirs )
    {
    string subDirPath = dirPath + Path.GetFileName(subDir) + "";
    try
      {
      DirectoryInfo dirInfo = new DirectoryInfo(subDirPath);
      if((dirInfo.Attributes & FileAttributes.ReparsePoint) != 0) continue;
      }
    catch
    {
    continue;
    }
    if(tSearchInFolders) SearchDirectory(subDirPath, fileMask, dirMask, searchDirs);
    if(searchDirs)
      {
      dirMask = dirMask.Trim();
      if(!dirMask.StartsWith("*") && !dirMask.EndsWith("*")) dirMask = "*" + dirMask + "*";
      if(FileUtils.MatchesMask(Path.GetFileName(subDir), dirMask))
        {
        appendSearchResult();
        tTotalDirs++;
        if(MatchesFilters(true, subDirPath))
          {
          AddResult(subDirPath);
          tFoundDirs++;
          }
        }
      } //End of the 'if(searchDirs)' block
    } //End of the 'foreach( string subDir in subDirs )' block
  } //End of the 'if(subDirs != null)' block

if(!searchDirs)
  {
  string[] files = null;
  try
    {
    fileMask = fileMask.Trim();
    if(!fileMask.StartsWith("*") && !fileMask.EndsWith("*")) fileMask = "*" + fileMask + "*";
    files = Directory.GetFiles(dirPath, fileMask);
    }
  catch
  {
  }
  if(files != null)
    {
    foreach( string file in files )
      {
      string filePath = dirPath + Path.GetFileName(file);
      appendSearchResult();
      tTotalFiles++;
      if(MatchesFilters(false, filePath))
        {
        AddResult(filePath);
        tFoundFiles++;
        }
      } //End of the 'foreach( string file in files )' block
    } //End of the 'if(files != null)' block
  } //End of the 'if(!searchDirs)' block
return bResult;

} //End of the 'SearchDirectory' method


//Run the search for all the entries of the "To find" text
public void RunSearch()
{
try
  {
  string toFind = tToFind;
  string item = string.Empty;
  char[] trimChars = new char[] {';', ' '};
  SetStatus(McMsg.LBL_SEARCHINGWAIT);
  while(toFind.Length > 0)
    {
    int sepPos = toFind.IndexOf(";");
    if(sepPos == -1)
      {
      item = toFind.Trim(trimChars);
      toFind = string.Empty;
      if(tSearchInFolders) SearchDirectory(SearchFolder, item, item, tSearchInFolders);
      SearchDirectory(SearchFolder, item, AppSettings.tReleaseString, false);
      break;
      }
    item = toFind.Substring(0, sepPos).Trim(trimChars);
    toFind = toFind.Remove(0, sepPos).Trim(trimChars);
    if(tSearchInFolders) SearchDirectory(SearchFolder, item, item, tSearchInFolders);
    SearchDirectory(SearchFolder, item, AppSettings.tReleaseString, false);
    } //End of the 'while(toFind.Length > 0)' block
  ResetSearchButton();
  RefreshSummary();
  } //End of the 'try' block
catch( ThreadAbortException )
{
}
catch( Exception ex )
{
ExMsgBox.Show( ex );
} //End of the 'catch( Exception ex )' exception

} //End of the 'RunSearch' method

    
//Search
private void DoSearch(object sender, EventArgs e)
{
Cursor CrSave = Cursor.Current;

Cursor.Current = Cursors.WaitCursor;
bool workingThreadExists = false; if(tWorkingThread != null) workingThreadExists = tWorkingThread.IsAlive;

if(workingThreadExists)
  {
  tWorkingThread.Abort();
  btnSearch.Text = McMsg.BTN_SEARCH;
  appendSearchResult();

  tFoundDirs = 0;
  tFoundFiles = 0;
  tTotalFiles = 0;
  tTotalDirs = 0;
  } //End of the 'if(workingThreadExists)' block
else
  {
  lbFiles.Items.Clear();

  tFoundDirs = 0;
  tFoundFiles = 0;
  tTotalFiles = 0;
  tTotalDirs = 0;

  appendSearchResult();
  SearchFolder = cbLookIn.Text;
  tToFind = cbSearch.Text; if(tToFind.Length == 0) tToFind = AppSettings.tReleaseString;
  tSearchInFolders = chSearchInSubfolders.Checked;

  btnSearch.Text = McMsg.BTN_STOP;
  tWorkingThread = new Thread( new ThreadStart(RunSearch) );
  tWorkingThread.Start();
  } //End of the 'if(workingThreadExists)..' block
Cursor.Current = CrSave;

} //End of the 'DoSearch' method


//Focus on the search mask tab
private void tFileSearch_Enter( object sender, EventArgs e )
{
cbSearch.Select();

} //End of the 'tFileSearch_Enter' method


//Cancel and close the form
private void btnCancel_Click( object sender, EventArgs e )
{
if(tWorkingThread != null)
  if(tWorkingThread.IsAlive) tWorkingThread.Abort();

if(tMsgToHnd != null) tMsgToHnd(false, String.Empty, false);

AppSettings.tFMSearchStringItems.Clear();
foreach( string FMSSeaStringItem in cbLookIn.Items )
  {
  AppSettings.tFMSearchStringItems.Add(FMSSeaStringItem);
  }

this.Close();

} //End of the 'btnCancel_Click' method


//Stop the search when the form closes
private void SearchForm_FormClosing( object sender, FormClosingEventArgs e )
{
if(tWorkingThread != null)
  if(tWorkingThread.IsAlive) tWorkingThread.Abort();

} //End of the 'SearchForm_FormClosing' method


//Select and use a file
private void btnSelectFile( object sender, EventArgs e )
{
SelectedFile = (string)lbFiles.SelectedItem;
if(tMsgToHnd != null) tMsgToHnd(true, (string)lbFiles.SelectedItem, false);

} //End of the 'btnSelectFile' method


//Double-click on a found file
private void lbFilesToArchive_DblClick( object sender, EventArgs e )
{
btnSelectFile(sender, e);

} //End of the 'lbFilesToArchive_DblClick' method


//Start the search on the Enter key
private void cbx_KeyDown( object sender, KeyEventArgs e )
{
if (e.KeyCode == Keys.Return)
DoSearch(sender, new EventArgs());

} //End of the 'cbx_KeyDown' method


//Switch the search using specified file properties
private void privProperties_Click( object sender, EventArgs e )
{
privProp.usePropertyFilter = chSearchFilesInInternet.Checked;
if(privProp.usePropertyFilter) tcFileSearch.SelectedTab = tFileProperties;

} //End of the 'privProperties_Click' method


//Change type of handling specified file attributes  function
private void AttributesChange()
{
privProp.requiredAttributes = (chAttrArchive.Checked ? FileAttributes.Archive : FileAttributes.Normal)
                          | (chAttrReadOnly.Checked ? FileAttributes.ReadOnly : FileAttributes.Normal)
                            | (chAttrSystem.Checked ? FileAttributes.System : FileAttributes.Normal)
                              | (chAttrHidden.Checked ? FileAttributes.Hidden : FileAttributes.Normal)
                                | (chAttrDirectory.Checked ? FileAttributes.Directory : FileAttributes.Normal);
privProp.useAttributeFilter = chAttrArchive.Checked | chAttrReadOnly.Checked
                              | chAttrSystem.Checked | chAttrHidden.Checked
                                | chAttrDirectory.Checked;
if(privProp.useAttributeFilter)
  {
  if(!privProp.usePropertyFilter) privProp.usePropertyFilter = true;
  if(!chSearchFilesInInternet.Checked) chSearchFilesInInternet.Checked = true;
  } //End of the 'if(privProp.useAttributeFilter){...' block

} //End of the 'AttributesChange' method

        
//Handle specified file attribute settings
private void chAttrArchive_Click( object sender, EventArgs e )
{
AttributesChange();
} //End of the 'chAttrArchive_Click' method
    

//Handle specified file attribute settings
private void chAttrReadOnly_OnClick( object sender, EventArgs e )
{
AttributesChange();
} //End of the 'chAttrReadOnly_OnClick' method


//Handle specified file attribute settings
private void chAttrSystem_OnClick( object sender, EventArgs e )
{
AttributesChange();
} //End of the 'chAttrSystem_OnClick' method


//Handle specified file attribute settings
private void chAttrHidden_OnClick( object sender, EventArgs e )
{
AttributesChange();
} //End of the 'chAttrHidden_OnClick' method


//Handle specified file attribute settings
private void chAttrDirectory_OnClick( object sender, EventArgs e )
{
AttributesChange();
} //End of the 'chAttrDirectory_OnClick' method


//Change the selection
private void MaskChange( object sender, EventArgs e )
{
privProp.sizeOperator = cbSizeEqualityType.SelectedIndex;
privProp.minSize = (long)numSizeVal1.Value;
privProp.maxSize = (long)numSizeVal2.Value;

if(cbWSizeMeasure.SelectedIndex >= 0) privProp.minSizeUnit = cbWSizeMeasure.SelectedIndex;
if(cbSizeMeasure.SelectedIndex >= 0) privProp.maxSizeUnit = cbSizeMeasure.SelectedIndex;

tAnd.Visible = false;
numSizeVal2.Visible = false;
cbSizeMeasure.Visible = false;

switch( cbSizeEqualityType.SelectedIndex ) //0-Undefined; 1-Equal; 2-Less than; 3-Less than or Equal; 4-Bigger than; 5-Bigger than or Equal; 6-Between;
{
case 0:
  cbWSizeMeasure.Enabled = false;
  numSizeVal1.Enabled = false;
break;
    
case 1:
  cbWSizeMeasure.Enabled = true;
  numSizeVal1.Enabled = true;
break;
    
case 2:
  cbWSizeMeasure.Enabled = true;
  numSizeVal1.Enabled = true;
break;
    
case 3:
  cbWSizeMeasure.Enabled = true;
  numSizeVal1.Enabled = true;
break;
    
case 4:
  cbWSizeMeasure.Enabled = true;
  numSizeVal1.Enabled = true;
break;
    
case 5:
  cbWSizeMeasure.Enabled = true;
  numSizeVal1.Enabled = true;
break;
    
case 6:
  cbWSizeMeasure.Enabled = true;
  numSizeVal1.Enabled = true;

  tAnd.Visible = true;
  numSizeVal2.Visible = true;
  cbSizeMeasure.Visible = true;
break;
} //End of the 'switch( cbSizeEqualityType.SelectedIndex )' block

if(privProp.sizeOperator > 0)
  {
  if(!privProp.usePropertyFilter) privProp.usePropertyFilter = true;
  if(!chSearchFilesInInternet.Checked) chSearchFilesInInternet.Checked = true;
  } //End of the 'if(privProp.sizeOperator)' block

} //End of the 'MaskChange( object sender, EventArgs e )' method


//Change the date and time comparison type
private void privDT_Change( object sender, EventArgs e )
{
privProp.dateOperator = cbDT.SelectedIndex;
privProp.dateFrom = dtDT1.Value;
privProp.dateTo = dtDT2.Value;

tDTAnd.Visible = false;
dtDT2.Visible = false;

switch( cbDT.SelectedIndex ) //0-Undefined; 1-Equal; 2-Less than; 3-Less than or Equal; 4-Bigger than; 5-Bigger than or Equal; 6-Between;
{
case 0:
  dtDT1.Enabled = false;
break;

case 1:
  dtDT1.Enabled = true;
break;

case 2:
  dtDT1.Enabled = true;
break;

case 3:
  dtDT1.Enabled = true;
break;

case 4:
  dtDT1.Enabled = true;
break;

case 5:
  dtDT1.Enabled = true;
break;

case 6:
  dtDT1.Enabled = true;

  tDTAnd.Visible = true;
  dtDT2.Visible = true;
break;
} //End of the 'switch( cbDT.SelectedIndex )' block

if(privProp.dateOperator > 0)
  {
  if(!privProp.usePropertyFilter) privProp.usePropertyFilter = true;
  if(!chSearchFilesInInternet.Checked) chSearchFilesInInternet.Checked = true;
  } //End of the 'if(privProp.dateOperator > 0)' block

} //End of the 'privDT_Change' method


//Switch the search for text inside files
private void privSearchText_Click( object sender, EventArgs e )
{
privProp.useTextFilter = chSearchTextInFile.Checked;
if(privProp.useTextFilter) tcFileSearch.SelectedTab = tSearchText;

} //End of the 'privSearchText_Click' method


//Change the text to find inside files
private void cbFind_Changed( object sender, EventArgs e )
{
privProp.textToFind = cbFind.Text;
if(privProp.textToFind.Length > 0)
  {
  privProp.useTextFilter = true;
  if(!privProp.usePropertyFilter) privProp.usePropertyFilter = true;
  if(!chSearchTextInFile.Checked) chSearchTextInFile.Checked = true;
  } //End of the 'if(privProp.textToFind.Length > 0)' block
else privProp.useTextFilter = false;

} //End of the 'cbFind_Changed' method


//Change the coding type for text search
private void privCoding_Change( object sender, EventArgs e )
{
switch( cbCodings.SelectedIndex ) //0-ASCII; 1-UTF8; 2-Unicode;
{
case 0:
  privProp.encoding = 0;
break;

case 1:
  privProp.encoding = 1;
break;

case 2:
  privProp.encoding = 2;
break;

default:
  privProp.encoding = 0;
break;
} //End of the 'switch( cbCodings.SelectedIndex )' block

} //End of the 'privCoding_Change' method


//Change the 1st value in file size spec
private void privSize_Change( object sender, EventArgs e )
{
privProp.minSize = (long)numSizeVal1.Value;
} //End of the 'privSize_Change' method
    

//Change the 2nd value in file size spec
private void privSize2_Change( object sender, EventArgs e )
{
privProp.maxSize = (long)numSizeVal2.Value;
} //End of the 'privSize2_Change' method


//Change the 1st date and time in file date spec
private void chDT1_Change( object sender, EventArgs e )
{
privProp.dateFrom = dtDT1.Value;

} //End of the 'chDT1_Change' method
    
    
//Change the 2nd date and time in file date spec
private void chDT2_Change( object sender, EventArgs e )
{
privProp.dateTo = dtDT2.Value;

} //End of the 'chDT2_Change' method
    

//Change the first size measure unit in file size spec
private void privWSizeMeasure_Change( object sender, EventArgs e )
{
if(cbWSizeMeasure.SelectedIndex >= 0)
  {
  privProp.minSizeUnit = cbWSizeMeasure.SelectedIndex;
  } //End of the 'if(cbWSizeMeasure.SelectedIndex >= 0)' block

} //End of the 'privWSizeMeasure_Change' method
    
    
//Change 2nd size measure unit in file size spec
private void privSizeMeasure_Change( object sender, EventArgs e )
{
if(cbSizeMeasure.SelectedIndex >= 0)
  {
  privProp.maxSizeUnit = cbSizeMeasure.SelectedIndex;
  } //End of the 'if(cbSizeMeasure.SelectedIndex >= 0)' block

} //End of the 'privSizeMeasure_Change' method


//Change case sensitive mask for section text search
private void privCaseSens_Change( object sender, EventArgs e )
{
privProp.caseSensitive = chCaseSensitive.Checked;

} //End of the 'privCaseSens_Change' method


//Change whole words mask for section text search
private void privWholeWords_Change( object sender, EventArgs e )
{
privProp.wholeWords = chWholeWords.Checked;

} //End of the 'chWholeWords_Change' method


//Change the file contents search
private void privTextFiles_Change( object sender, EventArgs e )
{
privProp.matchNoText = chSearchFilesWithNoText.Checked;

} //End of the 'privTextFiles_Change' method


//Hand over the found files for managing
private void btnEditFile( object sender, EventArgs e )
{
if(tItemsToHnd != null) tItemsToHnd(lbFiles.Items);

} //End of the 'btnEditFile' method


//Delete the selected file
private void ctxMnuDelete( object sender, EventArgs e )
{
try
  {
  int lbFilesSelIndex = lbFiles.SelectedIndex;
  if(lbFilesSelIndex >= 0 && lbFilesSelIndex < lbFiles.Items.Count)
    {
    DialogResult TstResult = MessageBox.Show(McMsg.LBL_ASKDELFILE+" "+
                                      (string)lbFiles.Items[lbFilesSelIndex]+"?", McMsg.LBL_APP,
                                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    if( TstResult != DialogResult.Yes ) return;
    OperationForm fDialog = new OperationForm(FileUtils.ImageKind.Delete);
    FileUtils.CenterForm(this, fDialog);
    fDialog.TargetPath = String.Empty; fDialog.SourcePath = String.Empty;
    fDialog.AddItem((string)lbFiles.Items[lbFilesSelIndex]);
    if(fDialog.ItemCount() > 0) fDialog.Show();
    lbFiles.Items.RemoveAt(lbFilesSelIndex);
    if(tMsgToHnd != null) tMsgToHnd(false, String.Empty, true);
    } //End of the 'if(lbFilesSelIndex >= 0 && lbFilesSelIndex < lbFiles.Items.Count)' block
  } //End of the 'try' block
catch( Exception ex )
{
ExMsgBox.Show( ex );
} //End of the 'catch( Exception ex )' exception

} //End of the 'ctxMnuDelete' method


//Delete all the files
private void ctxMnuDeleteAll( object sender, EventArgs e )
{
try
  {
  if(lbFiles.Items.Count > 0)
    {
    DialogResult TstResult = MessageBox.Show(McMsg.LBL_ASKDELALLFILES+"?", McMsg.LBL_APP,
                                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    if( TstResult != DialogResult.Yes ) return;
    OperationForm fDialog = new OperationForm(FileUtils.ImageKind.Delete);
    FileUtils.CenterForm(this, fDialog);
    fDialog.TargetPath = String.Empty; fDialog.SourcePath = String.Empty;
    for(int i=0; i<lbFiles.Items.Count; i++)
      {
      fDialog.AddItem((string)lbFiles.Items[i]);
      }
    if(fDialog.ItemCount() > 0) fDialog.Show();
    lbFiles.Items.Clear();
    if(tMsgToHnd != null) tMsgToHnd(false, String.Empty, true);
    } //End of the 'if(lbFiles.Items.Count > 0)' block
  } //End of the 'try' block
catch( Exception ex )
{
ExMsgBox.Show( ex );
} //End of the 'catch( Exception ex )' exception
   
} //End of the 'ctxMnuDeleteAll' method


//Locate the selected file
private void ctxMnuLocate( object sender, EventArgs e )
{
SelectedFile = (string)lbFiles.SelectedItem;
if(tMsgToHnd != null) tMsgToHnd(true, (string)lbFiles.SelectedItem, false);

} //End of the 'ctxMnuLocate' method

    
//Enable or disable context manu items for search results
private void lbFiles_OnContextMenu( object sender, CancelEventArgs e )
{
if(lbFiles.Items.Count > 0)
  {
  cmiDeleteAll.Enabled = true;
  int lbFilesSelIndex = lbFiles.SelectedIndex;
  if(lbFilesSelIndex >= 0 && lbFilesSelIndex < lbFiles.Items.Count)
    {
    cmiLocate.Enabled = true;
    cmiDelete.Enabled = true;
    } //End of the 'if(lbFilesSelIndex >= 0 && lbFilesSelIndex < lbFiles.Items.Count)' block
  else
    {
    cmiLocate.Enabled = false;
    cmiDelete.Enabled = false;

    } //End of the 'if(lbFilesSelIndex >= 0 && lbFilesSelIndex < lbFiles.Items.Count)..' block
  } //End of the 'if(lbFiles.Items.Count > 0)' block
else
  {
  cmiLocate.Enabled = false;
  cmiDelete.Enabled = false;
  cmiDeleteAll.Enabled = false;
  } //End of the 'if(lbFiles.Items.Count > 0)..' block

} //End of the 'lbFiles_OnContextMenu' method


//Start the search on the Enter key in the text to find
private void cbFind_KeyDown( object sender, KeyEventArgs e)
{
if (e.KeyCode == Keys.Return)
DoSearch(sender, new EventArgs());

} //End of the 'cbFind_KeyDown' method


//Focus the text to find when its tab page is selected
private void tcFileSearch_OnSelectedIndexChanged( object sender, EventArgs e )
{
switch(tcFileSearch.SelectedIndex)
  {
  case 1:
    cbFind.Focus();
  break;
  } //End of the 'switch(tcFileSearch.SelectedIndex)' block

} //End of the 'tcFileSearch_OnSelectedIndexChanged' method


//Dispose the form components
protected override void Dispose( bool disposing )
{
if(disposing && components != null)
  {
  components.Dispose();
  }
base.Dispose(disposing);

} //End of the 'Dispose' method


private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
this.tcFileSearch = new System.Windows.Forms.TabControl();
this.tSearchMask = new System.Windows.Forms.TabPage();
this.chSearchFilesInInternet = new System.Windows.Forms.CheckBox();
this.chSearchTextInFile = new System.Windows.Forms.CheckBox();
this.chSearchInSubfolders = new System.Windows.Forms.CheckBox();
this.btnBrowse = new System.Windows.Forms.Button();
this.cbLookIn = new System.Windows.Forms.ComboBox();
this.tSearchIn = new System.Windows.Forms.Label();
this.cbSearch = new System.Windows.Forms.ComboBox();
this.tSearch = new System.Windows.Forms.Label();
this.tSearchText = new System.Windows.Forms.TabPage();
this.cbCodings = new System.Windows.Forms.ComboBox();
this.tCodings = new System.Windows.Forms.Label();
this.chSearchFilesWithNoText = new System.Windows.Forms.CheckBox();
this.chWholeWords = new System.Windows.Forms.CheckBox();
this.chCaseSensitive = new System.Windows.Forms.CheckBox();
this.cbFind = new System.Windows.Forms.ComboBox();
this.tFindText = new System.Windows.Forms.Label();
this.tFileProperties = new System.Windows.Forms.TabPage();
this.gbDateAndTime = new System.Windows.Forms.GroupBox();
this.dtDT2 = new System.Windows.Forms.DateTimePicker();
this.tDTAnd = new System.Windows.Forms.Label();
this.dtDT1 = new System.Windows.Forms.DateTimePicker();
this.cbDT = new System.Windows.Forms.ComboBox();
this.gbSize = new System.Windows.Forms.GroupBox();
this.cbSizeMeasure = new System.Windows.Forms.ComboBox();
this.cbWSizeMeasure = new System.Windows.Forms.ComboBox();
this.numSizeVal2 = new System.Windows.Forms.NumericUpDown();
this.tAnd = new System.Windows.Forms.Label();
this.numSizeVal1 = new System.Windows.Forms.NumericUpDown();
this.cbSizeEqualityType = new System.Windows.Forms.ComboBox();
this.gbAttributes = new System.Windows.Forms.GroupBox();
this.chAttrDirectory = new System.Windows.Forms.CheckBox();
this.chAttrHidden = new System.Windows.Forms.CheckBox();
this.chAttrSystem = new System.Windows.Forms.CheckBox();
this.chAttrReadOnly = new System.Windows.Forms.CheckBox();
this.chAttrArchive = new System.Windows.Forms.CheckBox();
this.btnSearch = new System.Windows.Forms.Button();
this.btnClose = new System.Windows.Forms.Button();
this.btnUse = new System.Windows.Forms.Button();
this.lbFiles = new System.Windows.Forms.ListBox();
this.cmsItemContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
this.cmiLocate = new System.Windows.Forms.ToolStripMenuItem();
this.sep1 = new System.Windows.Forms.ToolStripSeparator();
this.cmiDelete = new System.Windows.Forms.ToolStripMenuItem();
this.cmiDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
this.tFilesFound = new System.Windows.Forms.Label();
this.pnSearchStatus = new System.Windows.Forms.Panel();
this.lSearchStatus = new System.Windows.Forms.Label();
this.btnEditFiles = new System.Windows.Forms.Button();
this.tcFileSearch.SuspendLayout();
this.tSearchMask.SuspendLayout();
this.tSearchText.SuspendLayout();
this.tFileProperties.SuspendLayout();
this.gbDateAndTime.SuspendLayout();
this.gbSize.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.numSizeVal2)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.numSizeVal1)).BeginInit();
this.gbAttributes.SuspendLayout();
this.cmsItemContextMenu.SuspendLayout();
this.pnSearchStatus.SuspendLayout();
this.SuspendLayout();
//Search Mask (tab1)
this.tcFileSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.tcFileSearch.Controls.Add(this.tSearchMask);
this.tcFileSearch.Controls.Add(this.tSearchText);
this.tcFileSearch.Controls.Add(this.tFileProperties);
this.tcFileSearch.Location = new System.Drawing.Point(4, 0);
this.tcFileSearch.Name = "tSearchType";
this.tcFileSearch.SelectedIndex = 0;
this.tcFileSearch.Size = new System.Drawing.Size(617, 176);
this.tcFileSearch.TabIndex = 0;
this.tcFileSearch.SelectedIndexChanged += new System.EventHandler(this.tcFileSearch_OnSelectedIndexChanged);
//Tab Search Mask
this.tSearchMask.BackColor = System.Drawing.SystemColors.Control;
this.tSearchMask.Controls.Add(this.chSearchFilesInInternet);
this.tSearchMask.Controls.Add(this.chSearchTextInFile);
this.tSearchMask.Controls.Add(this.chSearchInSubfolders);
this.tSearchMask.Controls.Add(this.btnBrowse);
this.tSearchMask.Controls.Add(this.cbLookIn);
this.tSearchMask.Controls.Add(this.tSearchIn);
this.tSearchMask.Controls.Add(this.cbSearch);
this.tSearchMask.Controls.Add(this.tSearch);
this.tSearchMask.Location = new System.Drawing.Point(4, 22);
this.tSearchMask.Name = "tSearchMask";
this.tSearchMask.Padding = new System.Windows.Forms.Padding(3);
this.tSearchMask.Size = new System.Drawing.Size(609, 150);
this.tSearchMask.TabIndex = 0;
this.tSearchMask.Text = "Search Mask";
this.tSearchMask.Enter += new System.EventHandler(this.tFileSearch_Enter);
//Search file properties (ch3)
this.chSearchFilesInInternet.AutoSize = true;
this.chSearchFilesInInternet.Location = new System.Drawing.Point(379, 112);
this.chSearchFilesInInternet.Name = "chSearchFilesInInternet";
this.chSearchFilesInInternet.Size = new System.Drawing.Size(214, 17);
this.chSearchFilesInInternet.TabIndex = 6;
this.chSearchFilesInInternet.Text = "Search file properties (size, date, etc.)";
this.chSearchFilesInInternet.UseVisualStyleBackColor = true;
this.chSearchFilesInInternet.Click += new System.EventHandler(privProperties_Click);
//Search file text (ch2)
this.chSearchTextInFile.AutoSize = true;
this.chSearchTextInFile.Location = new System.Drawing.Point(167, 112);
this.chSearchTextInFile.Name = "chSearchTextInFile";
this.chSearchTextInFile.Size = new System.Drawing.Size(163, 17);
this.chSearchTextInFile.TabIndex = 5;
this.chSearchTextInFile.Text = "Search text inside files";
this.chSearchTextInFile.UseVisualStyleBackColor = true;
this.chSearchTextInFile.Click += new System.EventHandler(privSearchText_Click);
//Search in Subfolders (ch1)
this.chSearchInSubfolders.AutoSize = true;
this.chSearchInSubfolders.Checked = true;
this.chSearchInSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
this.chSearchInSubfolders.Location = new System.Drawing.Point(9, 112);
this.chSearchInSubfolders.Name = "chSearchInSubfolders";
this.chSearchInSubfolders.Size = new System.Drawing.Size(111, 17);
this.chSearchInSubfolders.TabIndex = 4;
this.chSearchInSubfolders.Text = "Search subfolders";
this.chSearchInSubfolders.UseVisualStyleBackColor = true;
//Button Browse (btn)
this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.btnBrowse.Location = new System.Drawing.Point(565, 74);
this.btnBrowse.Name = "btnBrowse";
this.btnBrowse.Size = new System.Drawing.Size(36, 23);
this.btnBrowse.TabIndex = 2;
this.btnBrowse.Text = "...";
this.btnBrowse.UseVisualStyleBackColor = true;
this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
//Directory path (cb4)
this.cbLookIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.cbLookIn.FormattingEnabled = true;
this.cbLookIn.Location = new System.Drawing.Point(9, 76);
this.cbLookIn.Name = "cbLookIn";
this.cbLookIn.Size = new System.Drawing.Size(546, 21);
this.cbLookIn.TabIndex = 1;
//Search in text (text4)
this.tSearchIn.AutoSize = true;
this.tSearchIn.Location = new System.Drawing.Point(6, 60);
this.tSearchIn.Name = "tSearchIn";
this.tSearchIn.Size = new System.Drawing.Size(53, 13);
this.tSearchIn.TabIndex = 2;
this.tSearchIn.Text = "Search in:";
//Search combo box (cb5)
this.cbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.cbSearch.FormattingEnabled = true;
this.cbSearch.Location = new System.Drawing.Point(9, 27);
this.cbSearch.Name = "cbSearch";
this.cbSearch.Size = new System.Drawing.Size(592, 21);
this.cbSearch.TabIndex = 0;
this.cbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbx_KeyDown);
//Search text (text5)
this.tSearch.AutoSize = true;
this.tSearch.Location = new System.Drawing.Point(6, 12);
this.tSearch.Name = "tSearch";
this.tSearch.Size = new System.Drawing.Size(42, 13);
this.tSearch.TabIndex = 0;
this.tSearch.Text = "Search:";
//Search Text (tab2)
this.tSearchText.BackColor = System.Drawing.SystemColors.Control;
this.tSearchText.Controls.Add(this.cbCodings);
this.tSearchText.Controls.Add(this.tCodings);
this.tSearchText.Controls.Add(this.chSearchFilesWithNoText);
this.tSearchText.Controls.Add(this.chWholeWords);
this.tSearchText.Controls.Add(this.chCaseSensitive);
this.tSearchText.Controls.Add(this.cbFind);
this.tSearchText.Controls.Add(this.tFindText);
this.tSearchText.Location = new System.Drawing.Point(4, 22);
this.tSearchText.Name = "tFileProperties";
this.tSearchText.Padding = new System.Windows.Forms.Padding(3);
this.tSearchText.Size = new System.Drawing.Size(609, 150);
this.tSearchText.TabIndex = 2;
this.tSearchText.Text = "Text";
//Coding type (cb6)
this.cbCodings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cbCodings.FormattingEnabled = true;
this.cbCodings.Items.AddRange(new object[] {"ASCII", "UTF8", "Unicode"});
this.cbCodings.Location = new System.Drawing.Point(346, 81);
this.cbCodings.Name = "";
this.cbCodings.Size = new System.Drawing.Size(242, 21);
this.cbCodings.TabIndex = 6;
this.cbCodings.SelectedIndexChanged += new System.EventHandler(this.privCoding_Change);
//Coding type text (text5)
this.tCodings.AutoSize = true;
this.tCodings.Location = new System.Drawing.Point(343, 62);
this.tCodings.Name = "";
this.tCodings.Size = new System.Drawing.Size(98, 13);
this.tCodings.TabIndex = 5;
this.tCodings.Text = "";
//Search files with no text (ch1)
this.chSearchFilesWithNoText.AutoSize = true;
this.chSearchFilesWithNoText.Location = new System.Drawing.Point(9, 104);
this.chSearchFilesWithNoText.Name = "chSearchFilesWithNoText";
this.chSearchFilesWithNoText.Size = new System.Drawing.Size(268, 17);
this.chSearchFilesWithNoText.TabIndex = 4;
this.chSearchFilesWithNoText.Text = "Search files that do not contain the specified text";
this.chSearchFilesWithNoText.UseVisualStyleBackColor = true;
this.chSearchFilesWithNoText.Click += new System.EventHandler(this.privTextFiles_Change);
//Whole words (ch2)
this.chWholeWords.AutoSize = true;
this.chWholeWords.Location = new System.Drawing.Point(9, 81);
this.chWholeWords.Name = "chWholeWords";
this.chWholeWords.Size = new System.Drawing.Size(112, 17);
this.chWholeWords.TabIndex = 3;
this.chWholeWords.Text = "Whole words only";
this.chWholeWords.UseVisualStyleBackColor = true;
this.chWholeWords.Click += new System.EventHandler(this.privWholeWords_Change);
//Case sensitive (ch3)
this.chCaseSensitive.AutoSize = true;
this.chCaseSensitive.Location = new System.Drawing.Point(9, 58);
this.chCaseSensitive.Name = "chCaseSensitive";
this.chCaseSensitive.Size = new System.Drawing.Size(140, 17);
this.chCaseSensitive.TabIndex = 2;
this.chCaseSensitive.Text = "Find only exact matches";
this.chCaseSensitive.UseVisualStyleBackColor = true;
this.chCaseSensitive.Click += new System.EventHandler(this.privCaseSens_Change);
//Find text (cb4)
this.cbFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.cbFind.FormattingEnabled = true;
this.cbFind.Location = new System.Drawing.Point(9, 27);
this.cbFind.Name = "cbFind";
this.cbFind.Size = new System.Drawing.Size(579, 21);
this.cbFind.TabIndex = 1;
this.cbFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbFind_KeyDown);
this.cbFind.TextChanged += new System.EventHandler(this.cbFind_Changed);
//Find text (text4)
this.tFindText.AutoSize = true;
this.tFindText.Location = new System.Drawing.Point(6, 11);
this.tFindText.Name = "tFindText";
this.tFindText.Size = new System.Drawing.Size(74, 13);
this.tFindText.TabIndex = 0;
this.tFindText.Text = "Find text:";
//File Properties (tab3)
this.tFileProperties.BackColor = System.Drawing.SystemColors.Control;
this.tFileProperties.Controls.Add(this.gbDateAndTime);
this.tFileProperties.Controls.Add(this.gbSize);
this.tFileProperties.Controls.Add(this.gbAttributes);
this.tFileProperties.Location = new System.Drawing.Point(4, 22);
this.tFileProperties.Name = "";
this.tFileProperties.Padding = new System.Windows.Forms.Padding(3);
this.tFileProperties.Size = new System.Drawing.Size(609, 150);
this.tFileProperties.TabIndex = 3;
this.tFileProperties.Text = "";
//Date and Time (group)
this.gbDateAndTime.Controls.Add(this.dtDT2);
this.gbDateAndTime.Controls.Add(this.tDTAnd);
this.gbDateAndTime.Controls.Add(this.dtDT1);
this.gbDateAndTime.Controls.Add(this.cbDT);
this.gbDateAndTime.Location = new System.Drawing.Point(384, 6);
this.gbDateAndTime.Name = "";
this.gbDateAndTime.Size = new System.Drawing.Size(214, 138);
this.gbDateAndTime.TabIndex = 2;
this.gbDateAndTime.TabStop = false;
this.gbDateAndTime.Text = "";
//2nd date and time (dt2)
this.dtDT2.CustomFormat = "";
this.dtDT2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
this.dtDT2.Location = new System.Drawing.Point(12, 108);
this.dtDT2.Name = "";
this.dtDT2.Size = new System.Drawing.Size(192, 20);
this.dtDT2.TabIndex = 3;
this.dtDT2.Visible = false;
this.dtDT2.ValueChanged += new System.EventHandler(this.chDT2_Change);
//Date "and" text
this.tDTAnd.AutoSize = true;
this.tDTAnd.Location = new System.Drawing.Point(9, 89);
this.tDTAnd.Name = "";
this.tDTAnd.Size = new System.Drawing.Size(27, 13);
this.tDTAnd.TabIndex = 2;
this.tDTAnd.Text = "";
this.tDTAnd.Visible = false;
//1st date and time (dt1)
this.dtDT1.CustomFormat = "";
this.dtDT1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
this.dtDT1.Location = new System.Drawing.Point(12, 62);
this.dtDT1.Name = "";
this.dtDT1.Size = new System.Drawing.Size(192, 20);
this.dtDT1.TabIndex = 1;
this.dtDT1.ValueChanged += new System.EventHandler(this.chDT1_Change);
//Date comparison type (cb)
this.cbDT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cbDT.FormattingEnabled = true;
this.cbDT.Items.AddRange(new object[] {"Undefined", "Equal", "", "", "", "", "Between"});
this.cbDT.Location = new System.Drawing.Point(12, 19);
this.cbDT.Name = "";
this.cbDT.Size = new System.Drawing.Size(192, 21);
this.cbDT.TabIndex = 0;
this.cbDT.SelectedIndexChanged += new System.EventHandler(this.privDT_Change);
//File Size (group)
this.gbSize.Controls.Add(this.cbSizeMeasure);
this.gbSize.Controls.Add(this.cbWSizeMeasure);
this.gbSize.Controls.Add(this.numSizeVal2);
this.gbSize.Controls.Add(this.tAnd);
this.gbSize.Controls.Add(this.numSizeVal1);
this.gbSize.Controls.Add(this.cbSizeEqualityType);
this.gbSize.Location = new System.Drawing.Point(159, 6);
this.gbSize.Name = "";
this.gbSize.Size = new System.Drawing.Size(219, 138);
this.gbSize.TabIndex = 1;
this.gbSize.TabStop = false;
this.gbSize.Text = "";
//2nd size measure unit (cb)
this.cbSizeMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cbSizeMeasure.FormattingEnabled = true;
this.cbSizeMeasure.Items.AddRange(new object[] {"Bytes", "KB", "MB", "GB", "TB"});
this.cbSizeMeasure.Location = new System.Drawing.Point(153, 107);
this.cbSizeMeasure.Name = "";
this.cbSizeMeasure.Size = new System.Drawing.Size(56, 21);
this.cbSizeMeasure.TabIndex = 5;
this.cbSizeMeasure.Visible = false;
this.cbSizeMeasure.SelectedIndexChanged += new System.EventHandler(this.privSizeMeasure_Change);
//1st size measure unit (cb)
this.cbWSizeMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cbWSizeMeasure.FormattingEnabled = true;
this.cbWSizeMeasure.Items.AddRange(new object[] {"Bytes", "KB", "MB", "GB", "TB"});
this.cbWSizeMeasure.Location = new System.Drawing.Point(153, 62);
this.cbWSizeMeasure.Name = "";
this.cbWSizeMeasure.Size = new System.Drawing.Size(56, 21);
this.cbWSizeMeasure.TabIndex = 4;
this.cbWSizeMeasure.SelectedIndexChanged += new System.EventHandler(this.privWSizeMeasure_Change);
//2nd size value (num)
this.numSizeVal2.Location = new System.Drawing.Point(9, 108);
this.numSizeVal2.Name = "";
this.numSizeVal2.Size = new System.Drawing.Size(134, 20);
this.numSizeVal2.TabIndex = 3;
this.numSizeVal2.Visible = false;
this.numSizeVal2.ValueChanged += new System.EventHandler(this.privSize2_Change);
//Size "and" text
this.tAnd.AutoSize = true;
this.tAnd.Location = new System.Drawing.Point(6, 88);
this.tAnd.Name = "";
this.tAnd.Size = new System.Drawing.Size(27, 13);
this.tAnd.TabIndex = 2;
this.tAnd.Text = "";
this.tAnd.Visible = false;
//1st size value (num)
this.numSizeVal1.Location = new System.Drawing.Point(9, 62);
this.numSizeVal1.Name = "";
this.numSizeVal1.Size = new System.Drawing.Size(134, 20);
this.numSizeVal1.TabIndex = 1;
this.numSizeVal1.ValueChanged += new System.EventHandler(this.privSize_Change);
//Size comparison type (cb)
this.cbSizeEqualityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cbSizeEqualityType.FormattingEnabled = true;
this.cbSizeEqualityType.Items.AddRange(new object[] {"Undefined", "Equal", "Less than", "Less than or Equal", "Bigger than", "Bigger than or Equal", "Between"});
this.cbSizeEqualityType.Location = new System.Drawing.Point(9, 19);
this.cbSizeEqualityType.Name = "";
this.cbSizeEqualityType.Size = new System.Drawing.Size(200, 21);
this.cbSizeEqualityType.TabIndex = 0;
this.cbSizeEqualityType.SelectedIndexChanged += new System.EventHandler(this.MaskChange);
//File Attributes (group)
this.gbAttributes.Controls.Add(this.chAttrDirectory);
this.gbAttributes.Controls.Add(this.chAttrHidden);
this.gbAttributes.Controls.Add(this.chAttrSystem);
this.gbAttributes.Controls.Add(this.chAttrReadOnly);
this.gbAttributes.Controls.Add(this.chAttrArchive);
this.gbAttributes.Location = new System.Drawing.Point(6, 6);
this.gbAttributes.Name = "boxAttributes";
this.gbAttributes.Size = new System.Drawing.Size(147, 138);
this.gbAttributes.TabIndex = 0;
this.gbAttributes.TabStop = false;
this.gbAttributes.Text = "File Attributes";
//Directory (ch33)
this.chAttrDirectory.AutoSize = true;
this.chAttrDirectory.Location = new System.Drawing.Point(9, 111);
this.chAttrDirectory.Name = "chAttrDirectory";
this.chAttrDirectory.Size = new System.Drawing.Size(55, 17);
this.chAttrDirectory.TabIndex = 4;
this.chAttrDirectory.Text = "Dirs";
this.chAttrDirectory.UseVisualStyleBackColor = true;
this.chAttrDirectory.Click += new System.EventHandler(chAttrDirectory_OnClick);
//Hidden (ch22)
this.chAttrHidden.AutoSize = true;
this.chAttrHidden.Location = new System.Drawing.Point(9, 88);
this.chAttrHidden.Name = "chAttrHidden";
this.chAttrHidden.Size = new System.Drawing.Size(71, 17);
this.chAttrHidden.TabIndex = 3;
this.chAttrHidden.Text = "Hidden";
this.chAttrHidden.UseVisualStyleBackColor = true;
this.chAttrHidden.Click += new System.EventHandler(chAttrHidden_OnClick);
//System (ch12)
this.chAttrSystem.AutoSize = true;
this.chAttrSystem.Location = new System.Drawing.Point(9, 65);
this.chAttrSystem.Name = "chAttrSystem";
this.chAttrSystem.Size = new System.Drawing.Size(93, 17);
this.chAttrSystem.TabIndex = 2;
this.chAttrSystem.Text = "System file";
this.chAttrSystem.UseVisualStyleBackColor = true;
this.chAttrSystem.Click += new System.EventHandler(chAttrSystem_OnClick);
//Read Only (ch02)
this.chAttrReadOnly.AutoSize = true;
this.chAttrReadOnly.Location = new System.Drawing.Point(9, 42);
this.chAttrReadOnly.Name = "chAttrReadOnly";
this.chAttrReadOnly.Size = new System.Drawing.Size(119, 17);
this.chAttrReadOnly.TabIndex = 1;
this.chAttrReadOnly.Text = "Read only access";
this.chAttrReadOnly.UseVisualStyleBackColor = true;
this.chAttrReadOnly.Click += new System.EventHandler(chAttrReadOnly_OnClick);
//Archived (ch01)
this.chAttrArchive.AutoSize = true;
this.chAttrArchive.Location = new System.Drawing.Point(9, 19);
this.chAttrArchive.Name = "chAttrArchive";
this.chAttrArchive.Size = new System.Drawing.Size(92, 17);
this.chAttrArchive.TabIndex = 0;
this.chAttrArchive.Text = "Archived file";
this.chAttrArchive.UseVisualStyleBackColor = true;
this.chAttrArchive.Click += new System.EventHandler(chAttrArchive_Click);
//Button Search (btn1)
this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnSearch.Location = new System.Drawing.Point(4, 430);
this.btnSearch.Name = "btnSearch";
this.btnSearch.Size = new System.Drawing.Size(150, 39);
this.btnSearch.TabIndex = 3;
this.btnSearch.Text = "Search...";
this.btnSearch.UseVisualStyleBackColor = true;
this.btnSearch.Click += new System.EventHandler(DoSearch);
//Button Close (btn2)
this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnClose.Location = new System.Drawing.Point(471, 429);
this.btnClose.Name = "btnClose";
this.btnClose.Size = new System.Drawing.Size(150, 40);
this.btnClose.TabIndex = 2;
this.btnClose.Text = "Close";
this.btnClose.UseVisualStyleBackColor = true;
this.btnClose.Click += new System.EventHandler(btnCancel_Click);
//Button Locate (btn3)
this.btnUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.btnUse.Image = ((System.Drawing.Image)(resources.GetObject("btnUse.Image")));
this.btnUse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnUse.Location = new System.Drawing.Point(159, 430);
this.btnUse.Name = "btnUse";
this.btnUse.Size = new System.Drawing.Size(150, 39);
this.btnUse.TabIndex = 1;
this.btnUse.Text = "Locate";
this.btnUse.UseVisualStyleBackColor = true;
this.btnUse.Click += new System.EventHandler(btnSelectFile);
//ListBox with Search Results (lb1)
this.lbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.lbFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lbFiles.ContextMenuStrip = this.cmsItemContextMenu;
this.lbFiles.FormattingEnabled = true;
this.lbFiles.HorizontalScrollbar = true;
this.lbFiles.Location = new System.Drawing.Point(4, 227);
this.lbFiles.Name = "lbFiles";
this.lbFiles.Size = new System.Drawing.Size(617, 197);
this.lbFiles.TabIndex = 0;
this.lbFiles.DoubleClick += new System.EventHandler(lbFilesToArchive_DblClick);
//Search results context menu
this.cmsItemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.cmiLocate, this.sep1, this.cmiDelete,this.cmiDeleteAll});
this.cmsItemContextMenu.Name = "itemContextMenu";
this.cmsItemContextMenu.Size = new System.Drawing.Size(211, 76);
this.cmsItemContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lbFiles_OnContextMenu);
    //Locate this file
this.cmiLocate.Name = "cmiLocate";
this.cmiLocate.Size = new System.Drawing.Size(210, 22);
this.cmiLocate.Text = "Locate this file";
this.cmiLocate.Click += new System.EventHandler(ctxMnuLocate);
    //Separator
this.sep1.Name = "sep1";
this.sep1.Size = new System.Drawing.Size(207, 6);
    //Delete this file
this.cmiDelete.Name = "cmiDelete";
this.cmiDelete.Size = new System.Drawing.Size(210, 22);
this.cmiDelete.Text = "Delete this file";
this.cmiDelete.Click += new System.EventHandler(ctxMnuDelete);
    //Delete all files
this.cmiDeleteAll.Name = "cmiDeleteAll";
this.cmiDeleteAll.Size = new System.Drawing.Size(210, 22);
this.cmiDeleteAll.Text = "Delete all files";
this.cmiDeleteAll.Click += new System.EventHandler(ctxMnuDeleteAll);
//Text Found Files (text2)
this.tFilesFound.AutoSize = true;
this.tFilesFound.Location = new System.Drawing.Point(1, 179);
this.tFilesFound.Name = "tFilesFound";
this.tFilesFound.Size = new System.Drawing.Size(108, 13);
this.tFilesFound.TabIndex = 3;
this.tFilesFound.Text = "Files found matching:";
//Search status bar (pnl1)
this.pnSearchStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.pnSearchStatus.BackColor = System.Drawing.Color.LightSteelBlue;
this.pnSearchStatus.Controls.Add(this.lSearchStatus);
this.pnSearchStatus.Location = new System.Drawing.Point(4, 195);
this.pnSearchStatus.Name = "pnSearchStatus";
this.pnSearchStatus.Size = new System.Drawing.Size(615, 26);
this.pnSearchStatus.TabIndex = 4;
//Label in search status panel (text3)
this.lSearchStatus.AutoSize = true;
this.lSearchStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.lSearchStatus.Location = new System.Drawing.Point(1, 5);
this.lSearchStatus.Name = "lFileSearchStatus";
this.lSearchStatus.Size = new System.Drawing.Size(431, 18);
this.lSearchStatus.TabIndex = 0;
this.lSearchStatus.Text = "Press Search to find file(s) by the text you have entered";
this.lSearchStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
//Button Manage files (btn4)
this.btnEditFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.btnEditFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFiles.Image")));
this.btnEditFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnEditFiles.Location = new System.Drawing.Point(315, 430);
this.btnEditFiles.Name = "btnEditFiles";
this.btnEditFiles.Size = new System.Drawing.Size(150, 39);
this.btnEditFiles.TabIndex = 5;
this.btnEditFiles.Text = "Manage files";
this.btnEditFiles.UseVisualStyleBackColor = true;
this.btnEditFiles.Click += new System.EventHandler(this.btnEditFile);
//Common part
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.CancelButton = this.btnClose;
this.ClientSize = new System.Drawing.Size(633, 481);
this.Controls.Add(this.btnEditFiles);
this.Controls.Add(this.pnSearchStatus);
this.Controls.Add(this.tFilesFound);
this.Controls.Add(this.btnSearch);
this.Controls.Add(this.lbFiles);
this.Controls.Add(this.btnUse);
this.Controls.Add(this.btnClose);
this.Controls.Add(this.tcFileSearch);
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.Name = "McFileSearch";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "Select file";
this.Load += new System.EventHandler(this.SearchForm_Load);
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchForm_FormClosing);
this.tcFileSearch.ResumeLayout(false);
this.tSearchMask.ResumeLayout(false);
this.tSearchMask.PerformLayout();
this.tSearchText.ResumeLayout(false);
this.tSearchText.PerformLayout();
this.tFileProperties.ResumeLayout(false);
this.gbDateAndTime.ResumeLayout(false);
this.gbDateAndTime.PerformLayout();
this.gbSize.ResumeLayout(false);
this.gbSize.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.numSizeVal2)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.numSizeVal1)).EndInit();
this.gbAttributes.ResumeLayout(false);
this.gbAttributes.PerformLayout();
this.cmsItemContextMenu.ResumeLayout(false);
this.pnSearchStatus.ResumeLayout(false);
this.pnSearchStatus.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();

} //End of the 'InitializeComponent' method


} //End of the 'SearchForm' class
