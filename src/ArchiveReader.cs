using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using SharpCompress.Compressors.LZMA;

/// <summary>
/// Reads the entries of an RPM package one by one: Open, then HasMore / CurrentEntry / MoveNext, then Close.
/// The package is a lead, a signature header and a header, then the payload: a cpio archive ("newc" format)
/// stored plain or compressed with gzip or bzip2 (SharpZipLib) or xz (its LZMA2 blocks decoded by SharpCompress;
/// SharpCompress's own XZStream refuses the SHA-256 check that rpm writes). Other compressions (zstd, lzma) are
/// refused with an error.
/// Raises the status handler for each entry read (Cancel stops the reading). The password handler answers a
/// password request; RPM payloads are never encrypted, so the reader never raises it.
/// </summary>
public sealed class ArchiveReader
{
    public enum ArchiveReaderOption
    {
        UNDEFINED
    }

    private const int LeadSize = 96;
    private const int CpioHeaderSize = 110;

    private StatusEventHandler statusHandler;
    private FolderEventHandler passwordHandler;
    private FileStream file;
    private Stream payload;
    private FileEntry current;
    private long remaining;
    private int padding;
    /// <summary>
    /// -1 means no xz block is open, so a zero read ends the payload.
    /// </summary>
    private int xzCheckSize = -1;
    private long xzBlockStart;

    public void AddStatusHandler( StatusEventHandler handler )
    {
        statusHandler += handler;
    }

    public void AddPasswordHandler( FolderEventHandler handler )
    {
        passwordHandler += handler;
    }

    /// <summary>
    /// Opens the package, skips its lead and headers and reads the first entry of the payload;
    /// on an error the file is closed again.
    /// </summary>
    public void Open( string path, ArchiveReaderOption option )
    {
        file = File.Open( path, FileMode.Open, FileAccess.Read, FileShare.Read );
        try
        {
            byte[] lead = ReadBytes( LeadSize, false );
            if (lead[0]!=0xED || lead[1]!=0xAB || lead[2]!=0xEE || lead[3]!=0xDB)
            {
                throw new InvalidDataException( path + ": not an RPM package" );
            }
            SkipHeader( true );
            SkipHeader( false );
            payload = OpenPayload();
            ReadEntry();
        }
        catch
        {
            Close();
            throw;
        }
    }

    public bool HasMore()
    {
        return current!=null;
    }

    public FileEntry CurrentEntry()
    {
        return current;
    }

    /// <summary>
    /// Skips what is left of the current entry's data and reads the next entry.
    /// </summary>
    public void MoveNext()
    {
        if (current==null)
        {
            return;
        }
        // After CopyCurrentEntry, remaining is 0, so only the padding is skipped.
        Skip( remaining+padding );
        ReadEntry();
    }

    /// <summary>
    /// Copies the current entry's data (a symbolic link's data is its target) to the stream;
    /// once per entry, before MoveNext.
    /// </summary>
    public void CopyCurrentEntry( Stream target )
    {
        byte[] buffer = new byte[81920];
        while (remaining>0)
        {
            int read = ReadPayload( buffer, 0, (int) Math.Min( buffer.Length, remaining ) );
            if (read<=0)
            {
                throw new EndOfStreamException( "RPM payload ends inside " + current.Name );
            }
            target.Write( buffer, 0, read );
            remaining -= read;
        }
    }

    public void Close()
    {
        current = null;
        if (payload!=null)
        {
            payload.Close();
            payload = null;
        }
        if (file!=null)
        {
            file.Close();
            file = null;
        }
    }

    /// <summary>
    /// Skips a header structure: magic 8E AD E8 01, 4 reserved bytes, index count and data size (big-endian),
    /// the 16-byte index entries and the data; the signature header is padded to a multiple of 8 bytes.
    /// </summary>
    private void SkipHeader( bool signature )
    {
        byte[] intro = ReadBytes( 16, false );
        if (intro[0]!=0x8E || intro[1]!=0xAD || intro[2]!=0xE8 || intro[3]!=0x01)
        {
            throw new InvalidDataException( "RPM header not found" );
        }
        // Each index entry is 16 bytes, so 10 entries and 300 data bytes make 460.
        long size = 16L*ReadBigEndian( intro, 8 )+ReadBigEndian( intro, 12 );
        if (signature)
        {
            // Rounds up to a multiple of 8, so 460 becomes 464; a value that is already a multiple
            // gets 0 added.
            size += (8-size%8)%8;
        }
        file.Seek( size, SeekOrigin.Current );
    }

    /// <summary>
    /// Opens the payload with the decompressor its first bytes name.
    /// </summary>
    private Stream OpenPayload()
    {
        long start = file.Position;
        byte[] magic = new byte[6];
        int count = file.Read( magic, 0, magic.Length );
        // Goes back to the payload start so the decompressor, or the xz header read, also sees the
        // magic.
        file.Seek( start, SeekOrigin.Begin );
        if (count>=2 && magic[0]==0x1F && magic[1]==0x8B)
        {
            return new GZipInputStream( file );
        }
        if (count>=3 && magic[0]=='B' && magic[1]=='Z' && magic[2]=='h')
        {
            return new BZip2InputStream( file );
        }
        if (count==6 && magic[0]==0xFD && magic[1]=='7' && magic[2]=='z' && magic[3]=='X' && magic[4]=='Z' && magic[5]==0)
        {
            byte[] streamHeader = ReadBytes( 12, false );
            int check = streamHeader[7]&0x0F;
            // Check size from the low nibble of the stream flags: 0 gives none, 1 (CRC32) gives 4,
            // 4 (CRC64) gives 8, 10 (SHA-256) gives 32 bytes.
            xzCheckSize = check==0 ? 0 : 4<<((check-1)/3);
            return OpenXzBlock();
        }
        if (count==6 && Encoding.ASCII.GetString( magic, 0, 4 )=="0707")
        {
            return file;
        }
        throw new InvalidDataException( "RPM payload compression not supported" );
    }

    /// <summary>
    /// Reads the next cpio "newc" header and name into the current entry (null after the trailer),
    /// then raises the status handler.
    /// </summary>
    private void ReadEntry()
    {
        current = null;
        string name;
        int mode;
        long mtime;
        do
        {
            string header = Encoding.ASCII.GetString( ReadBytes( CpioHeaderSize, true ) );
            if (header.Substring( 0, 6 )!="070701" && header.Substring( 0, 6 )!="070702")
            {
                throw new InvalidDataException( "RPM payload: cpio format not supported" );
            }
            mode = (int) ReadHex( header, 1 );
            mtime = ReadHex( header, 5 );
            remaining = ReadHex( header, 6 );
            // File data is padded to 4 bytes as well: 5 bytes of data leave 3 bytes of padding.
            padding = (int) ((4-remaining%4)%4);
            int nameSize = (int) ReadHex( header, 11 );
            // The 110-byte header plus the name is padded to a multiple of 4, so nameSize 11 adds
            // 3; nameSize counts the trailing NUL, hence nameSize-1 below.
            byte[] nameBytes = ReadBytes( nameSize+(4-(CpioHeaderSize+nameSize)%4)%4, true );
            name = Encoding.UTF8.GetString( nameBytes, 0, nameSize-1 );
            // The trailer leaves current null, so HasMore turns false.
            if (name=="TRAILER!!!")
            {
                return;
            }
            if (name.StartsWith( "./" ))
            {
                name = name.Substring( 2 );
            }
            name = name.TrimStart( '/' );
            // An entry naming the root is skipped together with its data, and the next header is
            // read.
            if (name.Length==0 || name==".")
            {
                Skip( remaining+padding );
            }
        }
        while (name.Length==0 || name==".");

        FileEntry entry = new FileEntry();
        entry.Name = name;
        // 0x4000 in the type bits marks a directory; 0x80 is the owner's write permission.
        entry.IsDirectory = (mode&0xF000)==0x4000;
        entry.Size = entry.IsDirectory ? 0 : remaining;
        entry.Attributes = entry.IsDirectory ? FileAttributes.Directory : FileAttributes.Archive;
        if (!entry.IsDirectory && (mode&0x80)==0)
        {
            entry.Attributes |= FileAttributes.ReadOnly;
        }
        entry.Modified = DateTimeOffset.FromUnixTimeSeconds( mtime ).LocalDateTime;
        current = entry;
        if (statusHandler!=null)
        {
            ArchiveItemArgs args = new ArchiveItemArgs( name );
            statusHandler( this, args );
            // To HasMore, a cancel looks like the end of the archive.
            if (args.Cancel)
            {
                current = null;
            }
        }
    }

    private void Skip( long count )
    {
        byte[] buffer = new byte[81920];
        while (count>0)
        {
            int read = ReadPayload( buffer, 0, (int) Math.Min( buffer.Length, count ) );
            if (read<=0)
            {
                throw new EndOfStreamException( "RPM payload ends too soon" );
            }
            count -= read;
        }
    }

    /// <summary>
    /// Reads from the payload; an xz payload goes on with its next block where a block ends.
    /// </summary>
    private int ReadPayload( byte[] buffer, int offset, int count )
    {
        int read = payload.Read( buffer, offset, count );
        // A zero read means a block end only for xz; after the index, OpenXzBlock sets -1 and
        // returns Stream.Null, so this loop ends with 0.
        while (read==0 && xzCheckSize>=0)
        {
            long used = file.Position-xzBlockStart;
            // The compressed data is padded to a multiple of 4, then the check follows; with 1001
            // bytes used and SHA-256, the seek skips 3+32=35.
            file.Seek( (4-used%4)%4+xzCheckSize, SeekOrigin.Current );
            payload = OpenXzBlock();
            read = payload.Read( buffer, offset, count );
        }
        return read;
    }

    /// <summary>
    /// Reads an xz block header and opens the block's LZMA2 data (the only filter rpm writes); at the index
    /// that follows the last block, an empty stream.
    /// </summary>
    private Stream OpenXzBlock()
    {
        long start = file.Position;
        int size = file.ReadByte();
        if (size==0)
        {
            xzCheckSize = -1;
            return Stream.Null;
        }
        int flags = file.ReadByte();
        // 0x40 and 0x80 mark the optional compressed and uncompressed sizes, which are read only
        // to move past them.
        if ((flags&0x40)!=0)
        {
            ReadVarInt();
        }
        if ((flags&0x80)!=0)
        {
            ReadVarInt();
        }
        // Bits 0x03 hold the filter count minus one, so only single-filter blocks pass; 0x21 is
        // the LZMA2 filter ID.
        if ((flags&0x03)!=0 || ReadVarInt()!=0x21)
        {
            throw new InvalidDataException( "RPM payload: xz filter not supported" );
        }
        byte[] properties = ReadBytes( (int) ReadVarInt(), false );
        // The first header byte gives the real header size as (byte+1)*4, so 2 means 12 bytes; the
        // seek passes the header's padding and CRC32.
        file.Seek( start+(size+1)*4, SeekOrigin.Begin );
        xzBlockStart = file.Position;
        return new LzmaStream( properties, file );
    }

    private long ReadVarInt()
    {
        long value = 0;
        int shift = 0;
        int b;
        do
        {
            b = file.ReadByte();
            if (b<0)
            {
                throw new EndOfStreamException( "RPM package ends too soon" );
            }
            // Seven bits per byte, low bits first, and a set high bit means more bytes follow; AC
            // 02 gives 300.
            value |= (long) (b&0x7F)<<shift;
            shift += 7;
        }
        while ((b&0x80)!=0);
        return value;
    }

    /// <summary>
    /// Reads count bytes from the payload or, before it, from the package file.
    /// </summary>
    private byte[] ReadBytes( int count, bool fromPayload )
    {
        byte[] buffer = new byte[count];
        int offset = 0;
        while (offset<count)
        {
            int read = fromPayload ? ReadPayload( buffer, offset, count-offset ) : file.Read( buffer, offset, count-offset );
            if (read<=0)
            {
                throw new EndOfStreamException( "RPM package ends too soon" );
            }
            offset += read;
        }
        return buffer;
    }

    private static long ReadBigEndian( byte[] data, int offset )
    {
        return ((long) data[offset]<<24)|((long) data[offset+1]<<16)|((long) data[offset+2]<<8)|data[offset+3];
    }

    /// <summary>
    /// The index-th 8-digit hexadecimal field after the 6-character cpio magic.
    /// </summary>
    private static long ReadHex( string header, int index )
    {
        // Field 1 is the mode, 5 the mtime, 6 the data size and 11 the name size; field 6 starts
        // at character 54.
        return Convert.ToInt64( header.Substring( 6+8*index, 8 ), 16 );
    }
}
