/*
 * Loads interface texts from language files into public static string fields by reflection,
 * matching each file entry to the field of the same name. The static constructor blanks every
 * field and then applies the English file, so all fields hold a value before any of them is first
 * read. SetLang builds a dictionary from English, lays the chosen file over it with Read, and
 * writes the merged result into the fields. EnumLngs and GetDisplay let a caller list the files in
 * the language folder and choose one. Read and LanguageFolder are shared by all of these, so every
 * name is resolved against the same folder beside the running assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace kControls
{
	/// <summary>
	/// The texts of the user interface. Each member is filled from a language file
	/// ("NAME=text" lines) in the program's language folder; English is loaded first.
	/// </summary>
	public static class McMsg
	{
		/// <summary>
		/// Kept private and const so the reflective loops over public static fields never touch it.
		/// At start-up it is read both as the base of the merge and as the chosen language.
		/// </summary>
		private const string DefaultLanguage = "English.lng";

		/// <summary>
		/// Each field name is the key looked up in a language file. Type.GetField matches it
		/// case-sensitively, so renaming a field detaches it from its text without any error.
		/// </summary>
		public static string BTN_ADD;
		public static string BTN_APPLY;
		public static string BTN_CANCEL;
		public static string BTN_CLOSE;
		public static string BTN_COMPARE;
		public static string BTN_DEFAULT;
		public static string BTN_DOWN;
		public static string BTN_DOWNLOAD;
		public static string BTN_EDIT;
		public static string BTN_FONT;
		public static string BTN_HEXMODE;
		public static string BTN_LOCATE;
		public static string BTN_MODIFY;
		public static string BTN_NEXTDIFF;
		public static string BTN_OK;
		public static string BTN_PREVDIFF;
		public static string BTN_REFRESH;
		public static string BTN_REMOVE;
		public static string BTN_SAVE;
		public static string BTN_SEARCH;
		public static string BTN_SORTAZ;
		public static string BTN_SORTZA;
		public static string BTN_START;
		public static string BTN_STOP;
		public static string BTN_TEXTMODE;
		public static string BTN_UNDO;
		public static string BTN_UP;
		public static string CTX_DELETEALLFILES;
		public static string CTX_DELETETHISFILE;
		public static string CTX_LOCATETHISFILE;
		public static string CTX_MNU_TEXTCOPY;
		public static string LBL_ADDSVR;
		public static string LBL_ADDUSER;
		public static string LBL_ADVANCED;
		public static string LBL_ALLOW;
		public static string LBL_AND;
		public static string LBL_ANONYMOUSCONN;
		public static string LBL_ANSWER;
		public static string LBL_APP;
		public static string LBL_APPNAME;
		public static string LBL_ASKDELALLFILES;
		public static string LBL_ASKDELETE;
		public static string LBL_ASKDELFILE;
		public static string LBL_ATTRARCHIVE;
		public static string LBL_ATTRHIDDEN;
		public static string LBL_ATTRIBUTES;
		public static string LBL_ATTRREADONLY;
		public static string LBL_ATTRSYSTEM;
		public static string LBL_AUTHOR;
		public static string LBL_AVAIL;
		public static string LBL_BACKGROUND;
		public static string LBL_BACKGROUNDIMAGES;
		public static string LBL_BASE;
		public static string LBL_BYTES;
		public static string LBL_CASEINTENSIVE;
		public static string LBL_CASESENSITIVE;
		public static string LBL_CASE_ALLBG;
		public static string LBL_CASE_ALLSM;
		public static string LBL_CASE_EXBG;
		public static string LBL_CASE_EXSM;
		public static string LBL_CASE_FRBG;
		public static string LBL_CASE_FWBG;
		public static string LBL_CASE_NMBG;
		public static string LBL_CASE_NMSM;
		public static string LBL_CASE_NOCH;
		public static string LBL_CATEGORY;
		public static string LBL_CHANGEATTR;
		public static string LBL_CHANGEATTRSET;
		public static string LBL_CHANGELANG;
		public static string LBL_CHOOSED;
		public static string LBL_CHOOSEFORMAT;
		public static string LBL_CIPHALG;
		public static string LBL_CMDLINEBKG;
		public static string LBL_CMDLINETEXT;
		public static string LBL_CMPDIFFFILES;
		public static string LBL_CMPDIFFSIZE;
		public static string LBL_CMPEQFILES;
		public static string LBL_CMPFILES;
		public static string LBL_CMPHEXFILES;
		public static string LBL_CMPHEXFILESEQ;
		public static string LBL_CMPLEFTEMPTY;
		public static string LBL_CMPLNOFILE;
		public static string LBL_CMPRIGHTEMPTY;
		public static string LBL_CMPRNOFILE;
		public static string LBL_CMPTOOBIGTEXT;
		public static string LBL_CMPUSECPMFNC;
		public static string LBL_CODINGTYPE;
		public static string LBL_COLOR;
		public static string LBL_COLORS;
		public static string LBL_COLUMNS;
		public static string LBL_COMMENT;
		public static string LBL_COMMENTS;
		public static string LBL_COMPANY;
		public static string LBL_COMPANYNAME;
		public static string LBL_COMPARE;
		public static string LBL_COMPRESSORS;
		public static string LBL_COMPUTER;
		public static string LBL_CONNECTWITH;
		public static string LBL_COPYARCH;
		public static string LBL_COPYFILES;
		public static string LBL_COPYTO;
		public static string LBL_COUNTER;
		public static string LBL_CRCEQ;
		public static string LBL_CRCNEQ;
		public static string LBL_CREATECHECKSUM;
		public static string LBL_CREATE_IN;
		public static string LBL_CURRDIRBKG;
		public static string LBL_CURRDIRTEXT;
		public static string LBL_DATE;
		public static string LBL_DATEANDTIME;
		public static string LBL_DECRYPTBYEXT;
		public static string LBL_DELETEAFTEDDECOMPRESS;
		public static string LBL_DENY;
		public static string LBL_DESKTOP;
		public static string LBL_DIFFERENT;
		public static string LBL_DIFNAME;
		public static string LBL_DIFNAMETOO;
		public static string LBL_DIGITS;
		public static string LBL_DIR;
		public static string LBL_DIRECTORY;
		public static string LBL_DIREQ;
		public static string LBL_DIRS;
		public static string LBL_DIRSX;
		public static string LBL_DOWNL;
		public static string LBL_DOWNLTO;
		public static string LBL_DRVBARBKG;
		public static string LBL_DRVBARTEXT;
		public static string LBL_DSTDIR;
		public static string LBL_EACHSUMSEPARATEFILE;
		public static string LBL_ELEMENT;
		public static string LBL_ENDIR;
		public static string LBL_EQTBETWEEN;
		public static string LBL_EQTBIGGERFROM;
		public static string LBL_EQTBIGGEROREQ;
		public static string LBL_EQTEQUAL;
		public static string LBL_EQTLESSFROM;
		public static string LBL_EQTLESSOREQ;
		public static string LBL_EQTUNDEF;
		public static string LBL_EXPORTASN1;
		public static string LBL_EXT;
		public static string LBL_EXTENSION;
		public static string LBL_FILEDECODE;
		public static string LBL_FILEDESCRIPTION;
		public static string LBL_FILEDUPLICATE;
		public static string LBL_FILEENCODE;
		public static string LBL_FILEEQ;
		public static string LBL_FILEEXT;
		public static string LBL_FILENEME;
		public static string LBL_FILEOPERATIONS;
		public static string LBL_FILEPROPERTIES;
		public static string LBL_FILES;
		public static string LBL_FILESCMP;
		public static string LBL_FILESEARCHING;
		public static string LBL_FILESI;
		public static string LBL_FILEVERSION;
		public static string LBL_FILE_LINK;
		public static string LBL_FILE_SHORTCUT;
		public static string LBL_FILTERLST;
		public static string LBL_FILTERXML;
		public static string LBL_FIND;
		public static string LBL_FINDTEXT;
		public static string LBL_FLTAPPLST;
		public static string LBL_FONTS;
		public static string LBL_FOUND;
		public static string LBL_FREE;
		public static string LBL_FROM;
		public static string LBL_FTPPROFILE;
		public static string LBL_FULLCONTROL;
		public static string LBL_FUNCTION;
		public static string LBL_GATEWAY;
		public static string LBL_GOTODIR;
		public static string LBL_HEADER;
		public static string LBL_HOSTIP;
		public static string LBL_HOSTNAME;
		public static string LBL_ICONS;
		public static string LBL_IMAGEFILES;
		public static string LBL_INCLUDEPROPERTIES;
		public static string LBL_INFO;
		public static string LBL_INTERNALNAME;
		public static string LBL_IPADDRESSES;
		public static string LBL_IPINFO;
		public static string LBL_KEEPALIVE;
		public static string LBL_LABELEDIT;
		public static string LBL_LANGUAGE;
		public static string LBL_LANGUAGEW;
		public static string LBL_LASTAUTHOR;
		public static string LBL_LEGALCOPYRIGHT;
		public static string LBL_LEGALTRADEMARKS;
		public static string LBL_LISTBACKGROUNDIMAGELEFT;
		public static string LBL_LISTBACKGROUNDIMAGERIGHT;
		public static string LBL_LISTDRVBKG;
		public static string LBL_LISTDRVTEXT;
		public static string LBL_LISTITEM;
		public static string LBL_LOOKANDAPEAR;
		public static string LBL_MAINBKG;
		public static string LBL_MANAGEFAVLIST;
		public static string LBL_MASKFILESELECTION;
		public static string LBL_MASKNAME;
		public static string LBL_MATCHCRITERIA;
		public static string LBL_MD5EQ;
		public static string LBL_MD5NEQ;
		public static string LBL_MEETINGCT;
		public static string LBL_MEETINGCTF;
		public static string LBL_MEETINGCTG;
		public static string LBL_MENU;
		public static string LBL_MENUBKG;
		public static string LBL_MENUTEXT;
		public static string LBL_MERGE;
		public static string LBL_MERGE_IN;
		public static string LBL_MOVEF;
		public static string LBL_MOVEFILES;
		public static string LBL_MOVETOF;
		public static string LBL_MOVIEQUALITY;
		public static string LBL_MULTICAST;
		public static string LBL_MULTIRENAMETOOL;
		public static string LBL_MUSTBEUNICODE;
		public static string LBL_NAME;
		public static string LBL_NAMEFULL;
		public static string LBL_NET;
		public static string LBL_NETADAPTERS;
		public static string LBL_NETNGB;
		public static string LBL_NEWCONNECTION;
		public static string LBL_NEWFOLDER;
		public static string LBL_NEWNAME;
		public static string LBL_OPTION;
		public static string LBL_ORSELECTMASK;
		public static string LBL_PASSWORD;
		public static string LBL_PASSWORDVER;
		public static string LBL_PATH;
		public static string LBL_PATHRAR;
		public static string LBL_PATHSZIP;
		public static string LBL_PATHTOFILE;
		public static string LBL_PLEASEWAIT;
		public static string LBL_PRESSSEARCH;
		public static string LBL_PREVIEW;
		public static string LBL_PRODUCTBUILD;
		public static string LBL_PRODUCTMAJOR;
		public static string LBL_PRODUCTMINOR;
		public static string LBL_PRODUCTNAME;
		public static string LBL_PROGRESSBARBKG;
		public static string LBL_PROXY;
		public static string LBL_PROXYLIST;
		public static string LBL_PROXYURL;
		public static string LBL_RANGE;
		public static string LBL_READ;
		public static string LBL_RECEIVED;
		public static string LBL_RECEIVEONLY;
		public static string LBL_RECURSESUBDIRS;
		public static string LBL_REMOTEDIR;
		public static string LBL_RENAME;
		public static string LBL_RENAMEMATRIX;
		public static string LBL_RENFILE;
		public static string LBL_REPLACETO;
		public static string LBL_REVNUMBER;
		public static string LBL_SAVECHECKSUMSTO;
		public static string LBL_SAVEFILEMASK;
		public static string LBL_SEARCH;
		public static string LBL_SEARCHANDREPLACE;
		public static string LBL_SEARCHFILESWITHNOTEXT;
		public static string LBL_SEARCHIN;
		public static string LBL_SEARCHINFOLDERS;
		public static string LBL_SEARCHINGWAIT;
		public static string LBL_SEARCHMASK;
		public static string LBL_SEARCHPENDING;
		public static string LBL_SEARCHRESULT;
		public static string LBL_SEARCHTEXT;
		public static string LBL_SEARCHTEXTINFILE;
		public static string LBL_SELECTION;
		public static string LBL_SELECTTEXTRANGE;
		public static string LBL_SENT;
		public static string LBL_SETDATETIME;
		public static string LBL_SETTINGS;
		public static string LBL_SHARE;
		public static string LBL_SHAREDDIR;
		public static string LBL_SHAREDDIRALRD;
		public static string LBL_SHAREDEND;
		public static string LBL_SHAREDFORB;
		public static string LBL_SHAREDWRGNM;
		public static string LBL_SHORTCUTBKG;
		public static string LBL_SHORTCUTTEXT;
		public static string LBL_SHOWNEWLOC;
		public static string LBL_SIGNNOOK;
		public static string LBL_SIGNOK;
		public static string LBL_SISUBJECT;
		public static string LBL_SIZE;
		public static string LBL_SOUNDS;
		public static string LBL_SPECIFYMASK;
		public static string LBL_STARTFROM;
		public static string LBL_STATISTICS;
		public static string LBL_STEP;
		public static string LBL_SUMMARYINFO;
		public static string LBL_TEMPLATE;
		public static string LBL_THEFILE;
		public static string LBL_TIME;
		public static string LBL_TIMEL;
		public static string LBL_TIMEOUT;
		public static string LBL_TITLE;
		public static string LBL_TOOLBAR;
		public static string LBL_TOOLBARBKG;
		public static string LBL_TREEITEM;
		public static string LBL_UNPACK;
		public static string LBL_UNPACKTO;
		public static string LBL_UP;
		public static string LBL_UPLOADING;
		public static string LBL_UPLOADTO;
		public static string LBL_USELISTBACKGROUNDIMAGES;
		public static string LBL_USEMD5;
		public static string LBL_USEPROXY;
		public static string LBL_USERNAME;
		public static string LBL_USERORGROUPNAME;
		public static string LBL_USESOUNDS;
		public static string LBL_USESSL;
		public static string LBL_VERCRCFTYPE;
		public static string LBL_VERSIONDLLEXE;
		public static string LBL_WARN;
		public static string LBL_WHOLEWORDS;
		public static string LBL_WRITE;
		public static string MNU_DIR_COMPARE;
		public static string MNU_DIR_CREATE;
		public static string MNU_DIR_EDITLABEL;
		public static string MNU_DIR_GOTO;
		public static string MNU_DIR_SELECT;
		public static string MNU_DIR_SYNCDIRS;
		public static string MNU_EDIT_COPY;
		public static string MNU_FILE_CDPCONVERT;
		public static string MNU_FILE_CHANGEATTR;
		public static string MNU_FILE_COMPARETOOL;
		public static string MNU_FILE_COMPRESS;
		public static string MNU_FILE_COPY;
		public static string MNU_FILE_CRCMD5CREATE;
		public static string MNU_FILE_CRCSUMS;
		public static string MNU_FILE_CRCVERIFY;
		public static string MNU_FILE_DECOMPRESS;
		public static string MNU_FILE_DECRYPT;
		public static string MNU_FILE_DELETE;
		public static string MNU_FILE_DIGSIGN;
		public static string MNU_FILE_EDIT;
		public static string MNU_FILE_ENCRYPT;
		public static string MNU_FILE_EXIT;
		public static string MNU_FILE_EXPORTASN1;
		public static string MNU_FILE_ISOCREATE;
		public static string MNU_FILE_LINK;
		public static string MNU_FILE_MERGE;
		public static string MNU_FILE_MOVE;
		public static string MNU_FILE_MULTIRENAMETOOL;
		public static string MNU_FILE_RENAME;
		public static string MNU_FILE_SEARCH;
		public static string MNU_FILE_SHORTCUT;
		public static string MNU_FILE_SIGN;
		public static string MNU_FILE_SPLIT;
		public static string MNU_FILE_VERIFY;
		public static string MNU_FILE_VIEW;
		public static string MNU_FILE_WIPEOUT;
		public static string MNU_HELP_ABOUT;
		public static string MNU_HELP_DONATE;
		public static string MNU_HELP_LICENCE;
		public static string MNU_HELP_SHORTCUTS;
		public static string MNU_MAIN_DIR;
		public static string MNU_MAIN_FILE;
		public static string MNU_MAIN_HELP;
		public static string MNU_MAIN_MARK;
		public static string MNU_MAIN_NET;
		public static string MNU_MAIN_OPTIONS;
		public static string MNU_MAIN_TOOLS;
		public static string MNU_MAIN_VIEW;
		public static string MNU_MARK_COPYDIRCLIPB;
		public static string MNU_MARK_COPYNAMECLIPB;
		public static string MNU_MARK_COPYPATHCLIPB;
		public static string MNU_MARK_COPYSELNAMESCLIB;
		public static string MNU_MARK_COPYSELPATHSCLIB;
		public static string MNU_MARK_INVSELECTION;
		public static string MNU_MARK_LOADSEL;
		public static string MNU_MARK_SAVESELNAME;
		public static string MNU_MARK_SAVESELPATH;
		public static string MNU_MARK_SELECTALL;
		public static string MNU_MARK_SELECTGROUP;
		public static string MNU_MARK_UNSELECTALL;
		public static string MNU_MARK_UNSELECTGROUP;
		public static string MNU_NET_DOWNLOADFILE;
		public static string MNU_NET_FTPCONNECT;
		public static string MNU_NET_FTPLIST;
		public static string MNU_NET_IPINFO;
		public static string MNU_NET_MAPDRIVE;
		public static string MNU_NET_PING;
		public static string MNU_NET_SHARECURRDIR;
		public static string MNU_NET_STOPSHARE;
		public static string MNU_NET_UNMAPDRIVE;
		public static string MNU_OPTIONS_SAVENOW;
		public static string MNU_OPTIONS_SETTINGS;
		public static string MNU_TOOLS_CMD;
		public static string MNU_TOOLS_DATARECORDING;
		public static string MNU_TOOLS_MMC;
		public static string MNU_TOOLS_MULTIEDIT;
		public static string MNU_TOOLS_PROCESSES;
		public static string MNU_TOOLS_REGEDIT;
		public static string MNU_VIEW_CLOSETAB;
		public static string MNU_VIEW_DETAILS;
		public static string MNU_VIEW_DIRTREE;
		public static string MNU_VIEW_FILELIST;
		public static string MNU_VIEW_FILELISTANDTREE;
		public static string MNU_VIEW_HOR;
		public static string MNU_VIEW_INVERTORDER;
		public static string MNU_VIEW_LARGEICONS;
		public static string MNU_VIEW_LIST;
		public static string MNU_VIEW_NEWTAB;
		public static string MNU_VIEW_REFRESH;
		public static string MNU_VIEW_SMALLICONS;
		public static string MNU_VIEW_SORTBYATTR;
		public static string MNU_VIEW_SORTBYDATE;
		public static string MNU_VIEW_SORTBYEXT;
		public static string MNU_VIEW_SORTBYNAME;
		public static string MNU_VIEW_SORTBYSIZE;
		public static string MNU_VIEW_VERT;
		public static string MSG_ALRDSHARED;
		public static string MSG_DIREXISTS;
		public static string MSG_DRVNOTREADY;
		public static string MSG_EMPTPATH;
		public static string MSG_EMPTYBUF;
		public static string MSG_EMPTYBUFS;
		public static string MSG_FILENOTFOUND;
		public static string MSG_LABELEDIT;
		public static string MSG_MAPDRV;
		public static string MSG_NOFILEMASK;
		public static string MSG_NOFILESFOUNDCRT;
		public static string MSG_NOPATH;
		public static string MSG_NOUSERINAD;
		public static string MSG_PASSNOIDENTICAL;
		public static string MSG_PATH7ZIP;
		public static string MSG_PATHRAR;
		public static string MSG_PINGNOADR;
		public static string MSG_SIGNINFO;
		public static string MSG_WARNING;
		public static string STU_COPY;
		public static string STU_DELETE;
		public static string STU_EDIT;
		public static string STU_EXIT;
		public static string STU_MOVE;
		public static string STU_NEWFOLDER;
		public static string STU_RENAME;
		public static string STU_VIEW;
		public static string TBS_BACK;
		public static string TBS_COMPARE;
		public static string TBS_DECRYPT;
		public static string TBS_DETAILS;
		public static string TBS_DOWNLOAD;
		public static string TBS_DRVPATH;
		public static string TBS_ENCRYPT;
		public static string TBS_FORWARD;
		public static string TBS_FTP;
		public static string TBS_FTPLIST;
		public static string TBS_LARGEICO;
		public static string TBS_LIST;
		public static string TBS_MULTIEDIT;
		public static string TBS_MULTITOOL;
		public static string TBS_PACK;
		public static string TBS_PROCS;
		public static string TBS_REFRESH;
		public static string TBS_SEARCH;
		public static string TBS_SMALLICO;
		public static string TBS_SYNC;
		public static string TBS_UNPACK;
		public static string TBS_UP;

		/// <summary>
		/// Runs once before any member is first used, so no field is ever read as null. If the
		/// language folder or the English file is missing, each field stays an empty string.
		/// </summary>
		static McMsg()
		{
			// Every public static field of the class is a string, which is what lets SetValue
			// assign string.Empty to each one found here.
			foreach (FieldInfo field in typeof(McMsg).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				field.SetValue(null, string.Empty);
			}
			// Loads English as both the base and the overlay. A field whose name English lacks
			// keeps the empty string set just above.
			SetLang(DefaultLanguage);
		}

		/// <summary>
		/// Resolves the folder next to the assembly rather than the working directory, so the
		/// result does not depend on where the program is started from.
		/// </summary>
		private static string LanguageFolder()
		{
			// The directory of the first module of the assembly that holds this class, which is
			// the file it was loaded from.
			string strAppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			// The folder's name comes from StringTable, so changing that entry moves where every
			// language file is looked for.
			return Path.Combine(strAppDir, StringTable.Get(-2119118954));
		}

		/// <summary>The language files of the language folder, or null when there is none.</summary>
		public static string[] EnumLngs()
		{
			string strLngDir = LanguageFolder();
			// A missing folder gives null rather than an empty array, so callers must check for
			// null before iterating. An existing but empty folder gives an empty array.
			if (!Directory.Exists(strLngDir))
			{
				return null;
			}
			// Lists every file in the folder whatever its extension, as full paths. Read still
			// accepts these paths because Path.Combine returns a rooted second argument unchanged.
			string[] files = Directory.GetFiles(strLngDir);
			// Sorted ordinally with case ignored, so "german.lng" and "German.lng" compare equal
			// and the order does not depend on the current culture.
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			return files;
		}

		/// <summary>The name a language file is listed under, or null when it holds no texts.</summary>
		public static string GetDisplay(string langFile)
		{
			// Parses the whole file just to count its valid entries. A missing file or one with no
			// "NAME=text" lines gives null, while a full path ending in German.lng with at least
			// one entry gives "German.lng".
			return Read(langFile).Count > 0 ? Path.GetFileName(langFile) : null;
		}

		/// <summary>Switches every text to the language file given (a name in the language folder or a path);
		/// a text that the file lacks is the English one.</summary>
		public static void SetLang(string langFile)
		{
			// Starts from a fresh English dictionary on every call, so entries read for an earlier
			// language never enter the merge.
			Dictionary<string, string> texts = Read(DefaultLanguage);
			// Entries of the chosen file replace the English ones key by key, so a partial
			// translation leaves every other text in English. A null, empty or missing file name
			// adds nothing, and the result is plain English.
			foreach (KeyValuePair<string, string> text in Read(langFile))
			{
				texts[text.Key] = text.Value;
			}
			// Only keys in the merged dictionary are written. A field named in neither file keeps
			// its current value: the empty string from start-up, or the text an earlier SetLang
			// call gave it.
			foreach (KeyValuePair<string, string> text in texts)
			{
				// Looked up once per entry with the same flags as the constructor. A key naming
				// the private constant, or no field at all, returns null.
				FieldInfo field = typeof(McMsg).GetField(text.Key, BindingFlags.Public | BindingFlags.Static);
				// Unknown keys, such as misspelled names, are skipped rather than raising an
				// error, so a language file may carry extra entries.
				if (field != null)
				{
					field.SetValue(null, text.Value);
				}
			}
		}

		/// <summary>
		/// Returns an empty dictionary, never null, for each case it checks, so SetLang can merge
		/// and GetDisplay can count without guarding.
		/// </summary>
		private static Dictionary<string, string> Read(string langFile)
		{
			Dictionary<string, string> texts = new Dictionary<string, string>();
			// Path.Combine throws on null, so a null or empty name has to stop here.
			if (string.IsNullOrEmpty(langFile))
			{
				return texts;
			}
			// The name is taken relative to the language folder. A rooted path, such as one from
			// EnumLngs, replaces the folder entirely.
			string strFile = Path.Combine(LanguageFolder(), langFile);
			if (!File.Exists(strFile))
			{
				return texts;
			}
			// Read as UTF-8. A UTF-8 byte order mark at the start is recognised and not taken into
			// the first key.
			foreach (string line in File.ReadAllLines(strFile, System.Text.Encoding.UTF8))
			{
				// Splits at the first '=' only, so later '=' characters stay in the text: "A=x=y"
				// gives key "A" and text "x=y".
				int eq = line.IndexOf('=');
				// A line needs at least one character before the '=', so an eq of 0 or -1 is
				// skipped, and it must not begin with ';'. Only the very first character is
				// checked, so an indented ';' line that contains '=' is still read as an entry.
				if (eq > 0 && !line.StartsWith(";"))
				{
					// Only the name is trimmed and the text keeps its spaces, so "BTN_OK = OK"
					// stores " OK" under "BTN_OK". The two characters backslash and n become a
					// real line break. A repeated name keeps the text of its later line.
					texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
				}
			}
			// Keys are the trimmed names exactly as written, including their case, which SetLang
			// then matches against the field names.
			return texts;
		}
	}
}
