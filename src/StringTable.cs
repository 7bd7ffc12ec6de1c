using System.Collections.Generic;
using System.IO;

/// <summary>
/// The program's string table: every literal of the program under its numeric id.
/// The texts ship beside this file as StringTable.txt (one "id&lt;TAB&gt;text" a line,
/// with \t, \n, \r and \\ escaped), embedded in the assembly.
/// </summary>
internal static class StringTable
{
	private static Dictionary<int, string> table;

	public static string Get(int id)
	{
		// The file is read once, on the first lookup.
		if (table == null)
		{
			table = Load();
		}
		string text;
		// An unknown id gives an empty string, not an exception.
		return table.TryGetValue(id, out text) ? text : string.Empty;
	}

	private static Dictionary<int, string> Load()
	{
		Dictionary<int, string> result = new Dictionary<int, string>();
		using (Stream stream = typeof(StringTable).Assembly.GetManifestResourceStream("StringTable.txt"))
		using (StreamReader reader = new StreamReader(stream))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int tab = line.IndexOf('\t');
				// Lines with no tab, with the tab first (no id) or starting with '#' are skipped.
				if (tab > 0 && !line.StartsWith("#"))
				{
					// A repeated id keeps the text of its last line. An id that is not an integer
					// makes int.Parse throw, and then no table loads.
					result[int.Parse(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			}
		}
		return result;
	}

	private static string Unescape(string text)
	{
		if (text.IndexOf('\\') < 0)
		{
			return text;
		}
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			// A backslash takes the next character: t, n and r become control characters and any
			// other stands for itself, so "\\" gives one backslash. A backslash at the very end is
			// kept.
			if (c == '\\' && i + 1 < text.Length)
			{
				char n = text[++i];
				sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
			}
			else
			{
				sb.Append(c);
			}
		}
		return sb.ToString();
	}
}
