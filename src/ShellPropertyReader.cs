/*
 * Reads a file's descriptive properties through the Windows Shell folder view into ten public
 * string fields. LoadFromPath first resets every field to empty. It then asks the Shell for detail
 * columns of the file, fills only fields that are still empty, and passes the results through
 * FileUtils.StripMarks. Failures are swallowed, so callers get empty strings instead of
 * exceptions. The ole32 imports, structs and COM interfaces mirror the native OLE property-set
 * types.
 */
using System;
using System.Runtime.InteropServices;

public sealed class ShellPropertyReader
{
    /// <summary>
    /// With DllImport's default signature handling, the HRESULT comes back as the uint return value
    /// rather than as an exception, so a caller has to test it.
    /// </summary>
    [DllImport( "ole32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall )]
    public static extern uint StgCreateStorageEx(
                             [MarshalAs( UnmanagedType.LPWStr )] string pwcsName,
                             int grfMode,
                             int stgfmt,
                             int grfAttrs,
                             IntPtr pStgOptions,
                             IntPtr reserved2,
                             ref Guid riid,
                             [MarshalAs( UnmanagedType.Interface )] ref IPropertySetStorage ppObjectOpen );

    [DllImport( "ole32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall )]
    public static extern uint StgCreatePropStg(
                                [MarshalAs( UnmanagedType.LPWStr )] string pwcsName,
                                int grfMode,
                                int dwStgFmt,
                                int reserved,
                                IntPtr reserved2,
                                IntPtr reserved3,
                                ref Guid riid,
                                [MarshalAs( UnmanagedType.Interface )] ref IPropertySetStorage ppObjectOpen );

    [DllImport( "ole32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall )]
    public static extern uint StgOpenStorageEx(
                             [MarshalAs( UnmanagedType.LPWStr )] string pwcsName,
                             int grfMode,
                             int stgfmt,
                             int grfAttrs,
                             IntPtr pStgOptions,
                             IntPtr reserved2,
                             ref Guid riid,
                             [MarshalAs( UnmanagedType.Interface )] ref IPropertySetStorage ppObjectOpen );

    // PROPSPEC
    [StructLayout( LayoutKind.Explicit, Pack = 4 )]
    public struct PropertySpec
    {
        // Field #1.
        [FieldOffset( 0 )]
        public uint Kind;

        // Field #2.
        [FieldOffset( 4 )]
        public IntPtr Id;
    };


    // Structure that combines PROPERID and VARIANTTYPE

    [StructLayout( LayoutKind.Explicit, Pack = 8 )]
    public struct PropVariant
    {
        /// <summary>
        /// Explicit offsets build an 8-byte header: a 2-byte type tag and 6 reserved bytes. The
        /// value starts at offset 8.
        /// </summary>
        [FieldOffset( 0 )]
        public ushort VarType;

        [FieldOffset( 2 )]
        public byte Reserved1;

        [FieldOffset( 3 )]
        public byte Reserved2;

        [FieldOffset( 4 )]
        public uint Reserved3;

        /// <summary>
        /// Only one pointer-sized value field is declared, so only data that fits in a single
        /// pointer can be read through this struct.
        /// </summary>
        [FieldOffset( 8 )]
        public IntPtr PointerValue;
    };

    public string Comments;
    public string Author;
    public string Title;
    public string Subject;
    public string Category;
    public string Keywords;
    public string Company;
    public string Copyright;
    public string Rating;
    public string Tags;


    // Structure defining STATPROPSTG (a single property).
    [StructLayout( LayoutKind.Sequential, Pack = 4 )]
    public struct StatPropStg
    {
        /// <summary>
        /// Marshalled as a native wide-string pointer; sequential layout keeps the native field
        /// order.
        /// </summary>
        [MarshalAs( UnmanagedType.LPWStr )]
        public string Name; // Name of property (when not of form P<id>).

        public uint PropId; // Property Identifier.

        public ushort PropVarType; // VARTYPE of the property.
    };

    /// <summary>
    /// Explicit 12-byte layout: type, reserved and id fill the first 8 bytes, and the name pointer
    /// sits at offset 8.
    /// </summary>
    [StructLayout( LayoutKind.Explicit, Size = 12, CharSet = CharSet.Unicode )]
    public struct ComPropertyBlock
    {
        [FieldOffset( 0 )]
        private ushort valueType;

        [FieldOffset( 2 )]
        private ushort reserved;

        [FieldOffset( 4 )]
        private uint id;

        [FieldOffset( 8 )]
        [MarshalAs( UnmanagedType.LPWStr )]
        private string name;
    };

    [ComImport,
    InterfaceType( ComInterfaceType.InterfaceIsIUnknown ),
    Guid( "00000139-0000-0000-C000-000000000046" )]
    public interface IEnumSTATPROPSTG
    {
        /// <summary>
        /// PreserveSig returns the raw HRESULT as the int, so the end of enumeration arrives as a
        /// status code. pceltFetched tells how many rgelt slots were filled.
        /// </summary>
        [PreserveSig]
        int Next(
        [In]
        uint celt, // ULONG celt
        [Out, MarshalAs( UnmanagedType.LPArray, SizeConst = 0 )]
        StatPropStg[] rgelt,
        out uint pceltFetched //pointer to ULONG that will hold how many elements were fetched
        );

        [PreserveSig]
        int Skip( [In] uint celt );

        [PreserveSig]
        int Reset();

        /// <summary>
        /// Without PreserveSig, a failing HRESULT from Clone is raised as an exception.
        /// </summary>
        void Clone( [MarshalAs( UnmanagedType.Interface )] out IEnumSTATPROPSTG ppEnum );
    };
    #region IPropertyStorage INTERFACE
    [ComImport,
    InterfaceType( ComInterfaceType.InterfaceIsIUnknown ),
    Guid( "00000138-0000-0000-C000-000000000046" )]
    public interface IPropertyStorage
    {
        /// <summary>
        /// These members lack PreserveSig, so a failing HRESULT becomes an exception. Their
        /// declaration order must match the native vtable.
        /// </summary>
        void ReadMultiple(
                                [In]
                        uint cpspec,
                                [In, MarshalAs( UnmanagedType.LPArray, SizeConst = 0 )]
                        PropertySpec[] rgpspec,
                                [Out, MarshalAs( UnmanagedType.LPArray, SizeConst = 0 )]
                        PropVariant[] rgpropvar );

        void WriteMultiple(
                                [In]
                        uint cpspec,
                                [In, MarshalAs( UnmanagedType.LPArray, SizeConst = 0 )]
                        PropertySpec[] rgpspec,
                                [In, MarshalAs( UnmanagedType.LPArray, SizeConst = 0 )]
                        PropVariant[] rgpropvar,
                                [In]
                        uint propidNameFirst );

        void ReadPropertyNames(
                                [In]
                        uint cpropid,
                                [In, MarshalAs( UnmanagedType.LPArray, SizeConst = 0 )]
                        uint[] rgpropid,
                                [Out, MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeConst = 0 )]
                        String[] rglpwstrName );

        void WritePropertyNames(
                                [In]
                        uint cpropid,
                                [In, MarshalAs( UnmanagedType.LPArray, SizeConst = 0 )]
                        uint[] rgpropid,
                                [In, MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeConst = 0 )]
                        string[] rglpwstrName );

        void Commit(
                                [In]
                        uint grfCommitFlags );

        void Revert();

        void Enum(
                                [MarshalAs( UnmanagedType.Interface )]
                        out IEnumSTATPROPSTG ppEnum );
    };
    #endregion

    [ComImport, Guid( "0000013A-0000-0000-C000-000000000046" ),
        InterfaceType( ComInterfaceType.InterfaceIsIUnknown ),
        ComVisible( true )]
    public interface IPropertySetStorage
    {
        uint Create( [In, MarshalAs( UnmanagedType.Struct )] ref Guid rfmtid,
                     [In] IntPtr pclsid,
                     [In] int grfFlags,
                     [In] int grfMode,
                     ref IPropertyStorage propertyStorage );

        int Open( [In, MarshalAs( UnmanagedType.Struct )] ref Guid rfmtid,
                  [In] int grfMode,
                  ref IPropertyStorage propertyStorage );
    }

    /// <summary>
    /// Leaves every field empty, so the object can be read before any path is loaded.
    /// </summary>
    public ShellPropertyReader()
    {
        Clear();
    }

    /// <summary>
    /// Gives the same field values as the default constructor followed by LoadFromPath(path).
    /// </summary>
    public ShellPropertyReader( string path )
    {
        LoadFromPath( path );
    }

    void Clear()
    {
        Comments = string.Empty;
        Author = string.Empty;
        Title = string.Empty;
        Subject = string.Empty;
        Category = string.Empty;
        Keywords = string.Empty;
        Company = string.Empty;
        Copyright = string.Empty;
        Rating = string.Empty;
        Tags = string.Empty;
    }

    /// <summary>
    /// Clear runs first, so no value from an earlier path survives, and every field that
    /// ReadShellDetails reads starts empty. Any exception is swallowed.
    /// </summary>
    public void LoadFromPath( string path )
    {
        try
        {
            Clear();
            ReadShellDetails( path );
        }
        catch
        {
        }
    }

    /// <summary>
    /// Applies FileUtils.StripMarks to each field in place.
    /// </summary>
    void FilterProps()
    {
        Comments = FileUtils.StripMarks( Comments );
        Author = FileUtils.StripMarks( Author );
        Title = FileUtils.StripMarks( Title );
        Subject = FileUtils.StripMarks( Subject );
        Category = FileUtils.StripMarks( Category );
        Keywords = FileUtils.StripMarks( Keywords );
        Company = FileUtils.StripMarks( Company );
        Copyright = FileUtils.StripMarks( Copyright );
        Rating = FileUtils.StripMarks( Rating );
        Tags = FileUtils.StripMarks( Tags );
    }

    /// <summary>
    /// The Shell addresses an item by its parent folder and its name within it, so the path is
    /// split in two. GetFullPath makes a relative path resolve against the current directory.
    /// </summary>
    void ReadShellDetails( string path )
    {
        try
        {
            string fileName = System.IO.Path.GetFileName( path );
            string folderPath = System.IO.Path.GetDirectoryName( System.IO.Path.GetFullPath( path ) );

            // If the folder cannot be resolved and NameSpace gives null, the ParseName call
            // throws, and the catch below absorbs it.
            object shell = new Shell32.ShellClass();
            Shell32.Folder objFolder = ( (Shell32.IShellDispatch5)shell ).NameSpace( folderPath );


            Shell32.FolderItem objfolderItem = objFolder.ParseName( fileName );

            // ParseName gives null when the folder has no item of that name; every field then
            // stays empty.
            if ( objfolderItem != null )
            {
                // Each field is read only while still empty, so any value already present is kept.
                // The numbers are Shell detail column indexes, each stored in the field assigned
                // on its line.
                if ( Comments.Length == 0 )
                    Comments = objFolder.GetDetailsOf( objfolderItem, 33 );

                if ( Title.Length == 0 )
                    Title = objFolder.GetDetailsOf( objfolderItem, 23 );

                if ( Subject.Length == 0 )
                    Subject = objFolder.GetDetailsOf( objfolderItem, 22 );

                if ( Category.Length == 0 )
                    Category = objFolder.GetDetailsOf( objfolderItem, 21 );

                if ( Author.Length == 0 )
                    Author = objFolder.GetDetailsOf( objfolderItem, 20 );

                if ( Keywords.Length == 0 )
                    Keywords = objFolder.GetDetailsOf( objfolderItem, 24 );

                if ( Copyright.Length == 0 )
                    Copyright = objFolder.GetDetailsOf( objfolderItem, 35 );

                if ( Rating.Length == 0 )
                    Rating = objFolder.GetDetailsOf( objfolderItem, 25 );

                if ( Tags.Length == 0 )
                    Tags = objFolder.GetDetailsOf( objfolderItem, 34 );

                // If any call above throws, this step is skipped, and the fields read so far stay
                // unfiltered.
                FilterProps();
            }
        }
        catch
        {
        }
    }
}
