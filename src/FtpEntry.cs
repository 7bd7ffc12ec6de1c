/*
 * Parses one line of an FTP LIST reply into an entry holding kind, name, size, modification time,
 * permission string and full path. Parse first tries the DOS/IIS layout with a single regular
 * expression. Failing that, it splits a Unix line into tokens and searches for the size, month,
 * day and time-or-year run that comes before the name. Fields are set only in the private
 * constructor, so the getters return what Parse found.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>
/// One entry of a remote (FTP) directory listing, parsed from a LIST line (Unix "ls -l" or DOS/IIS style).
/// </summary>
public class FtpEntry
{
	public enum EntryKind
	{
		Directory,
		File
	}

	/// <summary>
	/// Groups: 1 date, 2 time with optional AM/PM, 3 "&lt;DIR&gt;" or a byte size, 4 the rest of
	/// the line as the name.
	/// </summary>
	private static readonly Regex DosLine = new Regex(@"^(\d{2}-\d{2}-\d{2,4})\s+(\d{1,2}:\d{2}\s*[AaPp]?[Mm]?)\s+(<DIR>|\d+)\s+(.+)$");
	private static readonly Regex UnixTime = new Regex(@"^(\d{1,2}:\d{2}|\d{4})$");
	private static readonly string[] Months = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };

	private readonly EntryKind kind;
	private readonly string name;
	private readonly long size;
	private readonly DateTime modified;
	private readonly string attributes;
	private readonly string fullPath;

	private FtpEntry(EntryKind kind, string name, long size, DateTime modified, string attributes, string folder)
	{
		this.kind = kind;
		this.name = name;
		this.size = size;
		this.modified = modified;
		this.attributes = attributes;
		// Folder "/pub" and name "a.txt" give "/pub/a.txt"; folder "/" gives "/a.txt".
		this.fullPath = (folder.EndsWith("/") ? folder : folder + "/") + name;
	}

	public EntryKind GetKind()
	{
		return this.kind;
	}

	public string GetName()
	{
		return this.name;
	}

	public string GetBaseName()
	{
		// Requires a dot after the first character and before the last, so ".profile" and "a."
		// have no extension; "a.tar.gz" gives base "a.tar" and extension "gz".
		int dot = this.name.LastIndexOf('.');
		return dot > 0 && dot < this.name.Length - 1 ? this.name.Substring(0, dot) : this.name;
	}

	public string GetExtension()
	{
		int dot = this.name.LastIndexOf('.');
		return dot > 0 && dot < this.name.Length - 1 ? this.name.Substring(dot + 1) : string.Empty;
	}

	public long GetSize()
	{
		return this.size;
	}

	public DateTime GetModified()
	{
		return this.modified;
	}

	public string GetAttributes()
	{
		return this.attributes;
	}

	public string GetFullPath()
	{
		return this.fullPath;
	}

	// One line of a LIST reply of the folder; null for a line that is no entry ("total 12").
	internal static FtpEntry Parse(string line, string folder)
	{
		Match dos = DosLine.Match(line);
		if (dos.Success)
		{
			DateTime date;
			string[] formats = { "MM-dd-yy hh:mmtt", "MM-dd-yyyy hh:mmtt", "MM-dd-yy HH:mm", "MM-dd-yyyy HH:mm" };
			// Spaces are removed and the time uppercased, so "10:30 am" becomes "10:30AM" for the
			// "hh:mmtt" formats; a failed parse leaves date at DateTime.MinValue.
			DateTime.TryParseExact(dos.Groups[1].Value + " " + dos.Groups[2].Value.Replace(" ", string.Empty).ToUpperInvariant(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
			bool folderEntry = dos.Groups[3].Value == "<DIR>";
			return new FtpEntry(folderEntry ? EntryKind.Directory : EntryKind.File, dos.Groups[4].Value, folderEntry ? -1 : long.Parse(dos.Groups[3].Value), date, string.Empty, folder);
		}
		// Unix: permissions, links, owner, [group], size, month, day, time or year, name (" -> target" for a link)
		MatchCollection tokens = Regex.Matches(line, @"\S+");
		// The first character of the permission token must be a known Unix entry type.
		if (tokens.Count < 6 || "-dlbcps".IndexOf(tokens[0].Value[0]) < 0)
		{
			return null;
		}
		// Token i must be a month, with the size before it and the day and time-or-year after it;
		// i + 3 < Count keeps at least one name token. For "-rw-r--r-- 1 u g 1234 Jan 5 10:30 a
		// b.txt" the match is at i = 5.
		for (int i = 2; i + 3 < tokens.Count; i++)
		{
			long size;
			int day;
			int month = Array.IndexOf(Months, tokens[i].Value.ToLowerInvariant());
			if (month < 0 || !long.TryParse(tokens[i - 1].Value, out size) || !int.TryParse(tokens[i + 1].Value, out day) || !UnixTime.IsMatch(tokens[i + 2].Value))
			{
				continue;
			}
			string when = tokens[i + 2].Value;
			DateTime date;
			try
			{
				if (when.Contains(":"))
				{
					string[] hm = when.Split(':');
					// A time without a year means the current year; a date more than a day ahead
					// moves to the previous year, so "Dec 20 10:00" read in February is last
					// December.
					date = new DateTime(DateTime.Now.Year, month + 1, day, int.Parse(hm[0]), int.Parse(hm[1]), 0);
					if (date > DateTime.Now.AddDays(1))
					{
						date = date.AddYears(-1);
					}
				}
				else
				{
					date = new DateTime(int.Parse(when), month + 1, day);
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				// Impossible dates such as "Feb 30" or hour 25 become DateTime.MinValue.
				date = DateTime.MinValue;
			}
			// The name starts one character after the time token, so spaces inside it are kept.
			string name = line.Substring(tokens[i + 2].Index + tokens[i + 2].Length + 1);
			char type = tokens[0].Value[0];
			if (type == 'l' && name.IndexOf(" -> ") > 0)
			{
				name = name.Substring(0, name.IndexOf(" -> "));
			}
			// Symbolic links are reported as directories, and their " -> target" part is cut off.
			return new FtpEntry(type == 'd' || type == 'l' ? EntryKind.Directory : EntryKind.File, name, size, date, tokens[0].Value, folder);
		}
		return null;
	}
}
