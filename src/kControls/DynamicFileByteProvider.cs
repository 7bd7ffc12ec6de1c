/*
 * Serves single bytes of an open file through a one-block cache of 4096 bytes. A read outside the
 * cached block seeks to the start of the block that contains the index and refills it. The length
 * is taken only once, when the file is opened.
 */
using System;
using System.IO;

namespace kControls
{
	/// <summary>
	/// The bytes of a file, read on demand through a small block cache; the file stays open until Dispose.
	/// </summary>
	public sealed class DynamicFileByteProvider : IByteProvider, IDisposable
	{
		private const int BlockSize = 4096;

		private FileStream stream;
		private long length;
		private byte[] block = new byte[BlockSize];
		/// <summary>
		/// With -1 and a length of 0, the first read always misses the cache.
		/// </summary>
		private long blockStart = -1;
		private int blockLength;

		public DynamicFileByteProvider(string fileName, bool readOnly)
		{
			stream = new FileStream(fileName, FileMode.Open, readOnly ? FileAccess.Read : FileAccess.ReadWrite,
				readOnly ? FileShare.ReadWrite : FileShare.Read);
			length = stream.Length;
		}

		public long Length
		{
			get { return length; }
		}

		public byte ReadByte(long index)
		{
			if (index < blockStart || index >= blockStart + blockLength)
			{
				// Index 10000 gives blockStart 8192, so bytes 8192 to 12287 are loaded.
				blockStart = index - index % BlockSize;
				stream.Position = blockStart;
				blockLength = 0;
				int n;
				while (blockLength < BlockSize && (n = stream.Read(block, blockLength, BlockSize - blockLength)) > 0)
				{
					blockLength += n;
				}
				if (index >= blockStart + blockLength)
				{
					throw new ArgumentOutOfRangeException("index");
				}
			}
			return block[index - blockStart];
		}

		public void Dispose()
		{
			stream.Dispose();
		}
	}
}
