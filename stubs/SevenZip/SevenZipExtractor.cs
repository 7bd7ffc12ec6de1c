// Stand-in for SevenZipSharp's SevenZipExtractor (SevenZipSharp needs the native 7z.dll and is not served by
// the package registry): only the members kCommander calls, reading through SharpCompress (7z, rar, zip, tar,
// gzip archives, and a single xz-compressed file, listed as one entry as 7-Zip does).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Compressors.Xz;
using SharpCompress.Readers;

namespace SevenZip
{
	/// <summary>
	/// Lists and extracts the entries of an archive, with a password where the archive needs one.
	/// </summary>
	public sealed class SevenZipExtractor : IDisposable
	{
		private string archivePath;
		private string password;
		private IArchive archive;
		private ReadOnlyCollection<ArchiveFileInfo> files;

		public SevenZipExtractor(string archiveFullName) : this(archiveFullName, null)
		{
		}

		public SevenZipExtractor(string archiveFullName, string password)
		{
			archivePath = archiveFullName;
			this.password = password;
			bool xz;
			using (Stream input = File.OpenRead(archiveFullName))
			{
				xz = XZStream.IsXZStream(input);
			}
			if (!xz)
			{
				ReaderOptions options = new ReaderOptions();
				options.Password = password;
				try
				{
					archive = ArchiveFactory.Open(archiveFullName, options);
				}
				catch (Exception ex) when (IsWrongPassword(ex))
				{
					throw WrongPassword();
				}
			}
		}

		public ReadOnlyCollection<ArchiveFileInfo> ArchiveFileData
		{
			get
			{
				if (files == null)
				{
					List<ArchiveFileInfo> list = new List<ArchiveFileInfo>();
					if (archive == null)
					{
						ArchiveFileInfo info = new ArchiveFileInfo();
						info.FileName = Path.GetFileNameWithoutExtension(archivePath);
						using (Stream input = OpenXz())
						{
							info.Size = (ulong)CopyData(input, Stream.Null);
						}
						info.Attributes = (uint)FileAttributes.Archive;
						info.LastWriteTime = File.GetLastWriteTime(archivePath);
						list.Add(info);
					}
					else
					{
						foreach (IArchiveEntry entry in archive.Entries)
						{
							list.Add(Describe(entry));
						}
					}
					files = new ReadOnlyCollection<ArchiveFileInfo>(list);
				}
				return files;
			}
		}

		/// <summary>
		/// Hands each entry, with a writer of its data, to each. A solid archive (and a 7z archive, whose entries share
		/// their compressed blocks) is read once from start to end, so its data is decompressed once, not once an entry.
		/// </summary>
		public void ExtractEntries(Action<ArchiveFileInfo, Action<Stream>> each)
		{
			if (archive == null)
			{
				each(ArchiveFileData[0], delegate(Stream output)
				{
					using (Stream input = OpenXz())
					{
						CopyData(input, output);
					}
				});
				return;
			}
			try
			{
				if (archive.IsSolid || archive.Type == ArchiveType.SevenZip)
				{
					using (IReader reader = archive.ExtractAllEntries())
					{
						while (reader.MoveToNextEntry())
						{
							each(Describe(reader.Entry), delegate(Stream output) { reader.WriteEntryTo(output); });
						}
					}
				}
				else
				{
					foreach (IArchiveEntry entry in archive.Entries)
					{
						each(Describe(entry), delegate(Stream output) { entry.WriteTo(output); });
					}
				}
			}
			catch (Exception ex) when (IsWrongPassword(ex))
			{
				throw WrongPassword();
			}
		}

		private ArchiveFileInfo Describe(IEntry entry)
		{
			ArchiveFileInfo info = new ArchiveFileInfo();
			info.FileName = entry.Key;
			info.Size = (ulong)entry.Size;
			// SharpCompress gives attributes for 7z only: there the low 16 bits are Windows attributes,
			// less 7-Zip's flag for a Unix mode in the high bits
			if (archive.Type == ArchiveType.SevenZip)
			{
				info.Attributes = (uint)(entry.Attrib ?? 0) & 0x7FFF;
			}
			else
			{
				info.Attributes = (uint)(entry.IsDirectory ? FileAttributes.Directory : FileAttributes.Archive);
			}
			info.IsDirectory = entry.IsDirectory;
			info.LastWriteTime = entry.LastModifiedTime ?? DateTime.MinValue;
			info.Encrypted = entry.IsEncrypted;
			return info;
		}

		public void Dispose()
		{
			if (archive != null)
			{
				archive.Dispose();
				archive = null;
			}
		}

		/// <summary>
		/// Whether an error met with a password means a wrong password: SharpCompress then throws its internal
		/// DataErrorException while decrypting (the headers of an archive made with -mhe=on, or the data).
		/// </summary>
		private bool IsWrongPassword(Exception ex)
		{
			return !string.IsNullOrEmpty(password) && ex.GetType().Name == "DataErrorException";
		}

		/// <summary>
		/// The wrong-password error as 7-Zip words it; like SharpCompress's own error for a missing password
		/// ("Encrypted 7Zip archive has no password specified."), a CryptographicException.
		/// </summary>
		private Exception WrongPassword()
		{
			return new CryptographicException(archivePath + ": data error in encrypted file. Wrong password?");
		}

		private Stream OpenXz()
		{
			return new XZStream(File.OpenRead(archivePath));
		}

		private static long CopyData(Stream input, Stream output)
		{
			byte[] buffer = new byte[81920];
			long total = 0;
			int read;
			while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
			{
				output.Write(buffer, 0, read);
				total += read;
			}
			return total;
		}
	}
}
