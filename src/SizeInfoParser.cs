/*
 * Extracts size entries from markup-like text in two steps. ParseTaggedSegments splits the text
 * into pairs of a tag and the text after it, and appends them to TagArray. ParseSizeEntries then
 * picks comment or XML-declaration tags, reads a size from the following segment using
 * SizePatterns, and merges duplicates. TagArray is never cleared, so segments from repeated
 * ParseTaggedSegments calls accumulate.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public sealed class SizeInfoParser
{
    /// <summary>
    /// One tag, with its angle brackets, paired with the text between its closing bracket and the
    /// next tag.
    /// </summary>
    struct TaggedSegment
    {
        public string Tag; // tag
        public string Text; // value
        public TaggedSegment( string tag, string text )
        {
            Tag = tag;
            Text = text;
        }
    }

    List<TaggedSegment> TagArray;

    public SizeInfoParser()
    {
        TagArray = new List<TaggedSegment>();
    }

    /// <summary>
    /// Tried in this order; the first pattern that matches wins.
    /// </summary>
    static string[] SizePatterns = new string[]
    {
        StringTable.Get( -2119171803 ),
        StringTable.Get( -2119171607 ),
        StringTable.Get( -2119171669 ),
        StringTable.Get( -2119171689 ),
        StringTable.Get( -2119168419 ),
        StringTable.Get( -2119168274 ),
        StringTable.Get( -2119168310 ),
        StringTable.Get( -2119168326 ),
        StringTable.Get( -2119168364 ),
        StringTable.Get( -2119168184 )
    };

    /// <summary>
    /// Builds a new Regex for each pattern on every call; returns the first successful match, or
    /// null when none match.
    /// </summary>
    public static Match MatchSizePattern( string s )
    {
        Regex re;
        Match m;
        for ( int i = 0; i <= SizePatterns.Length - 1; i++ )
        {
            re = new Regex( SizePatterns[i] );
            m = re.Match( s );
            if ( m.Success )
                return m;
        }
        return null;
    }

    /// <summary>
    /// Cnt is the bracket depth: characters become tag text while it is above zero and value text
    /// at zero. Example: "&lt;a&gt;x&lt;b&gt;y" yields ("&lt;a&gt;","x") then ("&lt;b&gt;","y").
    /// Text before the first '&lt;' is dropped, and a tag still open at the end is not stored. Null
    /// text throws.
    /// </summary>
    public void ParseTaggedSegments( string text )
    {
        int index = 0, l = text.Length;
        char ch;
        bool Opened = false, Closed = false;
        int Cnt = 0;
        string n = string.Empty, v = string.Empty;

        while ( index < l )
        {
            ch = text[index++];
            if ( !Opened ) // Search start of tag
            {
                if ( ch == '<' ) // Start tag found. Value 
                {
                    Cnt++;
                    n = string.Empty; v = string.Empty;
                    n += ch;
                    Opened = true;
                }
            }
            else
            {
                // At depth zero a '<' starts the next tag, so the previous closed segment is
                // stored first. Inside a tag it only deepens nesting, so "<a<b>>" stays one tag.
                if ( ch == '<' ) // Nested tag
                {
                    if ( Closed && Cnt == 0 )
                    {
                        TagArray.Add( new TaggedSegment( n, v ) );
                        Closed = false;
                    }
                    if ( Cnt == 0 ) { n = string.Empty; v = string.Empty; }
                    n += ch;
                    Cnt++;

                }
                else if ( ch == '>' )
                {
                    if ( Cnt > 0 )
                    {
                        n += ch;
                        Cnt--;
                        Closed = true;
                    }
                    else v += ch;
                }
                else
                {
                    if ( Cnt > 0 ) // Inside Nested tag
                        n += ch;
                    else
                        v += ch;
                }
            }
            // Checked after every character but true only on the last, so the final closed segment
            // is stored here.
            if ( index == l )
                if ( Closed && Cnt == 0 )
                    TagArray.Add( new TaggedSegment( n, v ) );
        }
    }

    /// <summary>
    /// Needs ParseTaggedSegments to have run first. Only segments whose tag starts with "&lt;!--"
    /// or "&lt;?xml" in any case, and whose text is not blank, are considered.
    /// </summary>
    public List<SizeEntry> ParseSizeEntries()
    {
        List<SizeEntry> entries = new List<SizeEntry>();
        for ( int i = 0; i < TagArray.Count; i++ )
        {
            TaggedSegment t = TagArray[i];
            string tag = t.Text.Trim();
            if ( ( t.Tag.ToLower().StartsWith( "<!--" ) || t.Tag.ToLower().StartsWith( "<?xml" ) ) )
                if ( tag.Length > 0 )
                {
                    SizeEntry entry = new SizeEntry();
                    bool addTag = false;
                    // The tag must contain the trimmed text, but not "<{SRV" followed by it. A "*"
                    // or "\" right after the text marks the entry as case-insensitive.
                    if ( ( t.Tag.IndexOf( tag ) >= 0 ) && ( t.Tag.IndexOf( "<{SRV" + tag ) == -1 ) )
                    {
                        entry.Tag = t.Text;
                        entry.IgnoreCase = false;
                        addTag = true;
                        if ( ( t.Tag.IndexOf( tag + "*" ) >= 0 ) || ( t.Tag.IndexOf( tag + @"\" ) >= 0 ) )
                            entry.IgnoreCase = true;
                        if ( i + 1 < TagArray.Count )
                        {
                            // The size comes from the next segment's text, trimmed of spaces, dots
                            // and line breaks, with &quot; turned into a double quote.
                            string newValue = TagArray[i + 1].Text.Trim( new char[] { ' ', '.', '\n', '\r' } );
                            if ( newValue.Length > 0 )
                            {
                                while ( newValue.IndexOf( "&quot;" ) >= 0 )
                                    newValue = newValue.Replace( "&quot;", "\"" );
                                Match m = MatchSizePattern( newValue );
                                if ( m != null )
                                {
                                    string description = m.Groups[StringTable.Get( -2119113303 )].Value;
                                    // Uppercasing makes the unit checks below case-insensitive.
                                    string val = m.Groups[StringTable.Get( -2119122285 )].Value.ToUpper();
                                    entry.Description = FileUtils.DecodeEscapes( description );
                                    int k1 = val.IndexOf( "MB" );
                                    int k2 = val.IndexOf( StringTable.Get( -2119111830 ) );
                                    if ( k1 >= 0 || k2 >= 0 )
                                    {
                                        val = val.Replace( "MB", string.Empty );
                                        val = val.Replace( StringTable.Get( -2119111830 ), string.Empty );
                                        long ln = 0;
                                        try { ln = Convert.ToInt64( val ); }
                                        catch { }
                                        // Example: "5MB" becomes "5", giving 5 × 1048576 =
                                        // 5242880. Text that Convert.ToInt64 cannot parse, such as
                                        // "1.5", leaves 0.
                                        entry.Value = 1048576L * ln;
                                    }
                                    else
                                    {
                                        k1 = val.IndexOf( "KB" );
                                        k2 = val.IndexOf( StringTable.Get( -2119171794 ) );
                                        if ( k1 >= 0 || k2 >= 0 )
                                        {
                                            val = val.Replace( "KB", string.Empty );
                                            val = val.Replace( StringTable.Get( -2119171794 ), string.Empty );
                                            long ln = 0;
                                            try { ln = Convert.ToInt64( val ); }
                                            catch { }
                                            entry.Value = 1024L * ln;
                                        }
                                        else
                                        {
                                            // k1 is set to 0, so this branch always runs: any
                                            // other match loses its "B" and counts as plain bytes.
                                            k1 = 0;
                                            k2 = val.IndexOf( "B" );
                                            if ( k1 >= 0 || k2 >= 0 )
                                            {
                                                val = val.Replace( "B", string.Empty );
                                                long ln = 0;
                                                try { ln = Convert.ToInt64( val ); }
                                                catch { }
                                                entry.Value = ln;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Fields are changed through the foreach variable, which compiles only if
                    // SizeEntry is a reference type; the stored entry is therefore updated in
                    // place.
                    if ( addTag )
                    {
                        bool found = false;
                        foreach ( SizeEntry p in entries )
                        {
                            if ( p.Tag == entry.Tag )
                            {
                                // A duplicate replaces the stored entry only when it upgrades it
                                // to case-insensitive, and its value is copied only if positive.
                                // Tags containing "*" are never added.
                                if ( entry.IgnoreCase == true && p.IgnoreCase == false )
                                {
                                    p.IgnoreCase = entry.IgnoreCase;
                                    p.Description = entry.Description;
                                    if ( entry.Value > 0 ) p.Value = entry.Value;
                                }
                                found = true;
                                break;
                            }
                        }
                        if ( !found && entry.Tag.IndexOf( "*" ) == -1 )
                            entries.Add( entry );
                    }
                }
        }
        return entries;
    }
}
