// Stand-in for the Shell32 COM interop ("Microsoft Shell Controls And Automation"): only the members
// ShellPropertyReader calls.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace Shell32
{
	/// <summary>
	/// An item (file) of a Folder. Its properties are what the file itself holds: the document properties of an
	/// Office Open XML or OpenDocument file, the ID3v1 tag of an MP3 file, the version resource of a program.
	/// </summary>
	public class FolderItem
	{
		private string path;
		private Dictionary<string, string> properties;

		public FolderItem(string path)
		{
			this.path = path;
		}

		/// <summary>The first of the named properties the file has (elements of its property parts), else "".</summary>
		internal string GetProperty(params string[] names)
		{
			if (properties == null)
			{
				properties = new Dictionary<string, string>();
				ReadProperties();
			}
			string value;
			foreach (string name in names)
			{
				if (properties.TryGetValue(name, out value) && value.Length > 0)
				{
					return value;
				}
			}
			return string.Empty;
		}

		private void ReadProperties()
		{
			byte[] head = new byte[4];
			using (FileStream stream = File.OpenRead(path))
			{
				stream.Read(head, 0, 4);
				if (stream.Length >= 128 && Path.GetExtension(path).ToLower() == ".mp3")
				{
					byte[] tag = new byte[128];
					stream.Seek(-128, SeekOrigin.End);
					stream.Read(tag, 0, 128);
					if (Encoding.ASCII.GetString(tag, 0, 3) == "TAG")
					{
						Encoding latin = Encoding.GetEncoding(28591);
						properties["title"] = latin.GetString(tag, 3, 30).TrimEnd('\0', ' ');
						properties["creator"] = latin.GetString(tag, 33, 30).TrimEnd('\0', ' ');
						properties["description"] = latin.GetString(tag, 97, 30).TrimEnd('\0', ' ');
					}
				}
			}
			if (head[0] == 'P' && head[1] == 'K')
			{
				using (ZipFile zip = new ZipFile(path))
				{
					foreach (string part in new string[] { "docProps/core.xml", "docProps/app.xml", "meta.xml" })
					{
						ZipEntry entry = zip.GetEntry(part);
						if (entry != null)
						{
							XmlDocument document = new XmlDocument();
							document.Load(zip.GetInputStream(entry));
							foreach (XmlElement element in document.GetElementsByTagName("*"))
							{
								if (!element.HasChildNodes || element.FirstChild is XmlText)
								{
									properties[element.LocalName] = element.InnerText;
								}
							}
						}
					}
				}
			}
			else if (head[0] == 'M' && head[1] == 'Z')
			{
				FileVersionInfo version = FileVersionInfo.GetVersionInfo(path);
				properties["Company"] = version.CompanyName ?? string.Empty;
				properties["FileDescription"] = version.FileDescription ?? string.Empty;
				properties["Copyright"] = version.LegalCopyright ?? string.Empty;
			}
		}
	}
}
