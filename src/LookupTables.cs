/*
 * Holds three shared string-to-integer dictionaries, each starting null with no entries.
 */
using System.Collections.Generic;

internal sealed class LookupTables
{
    /// <summary>
    /// Reading any map before it is assigned throws a null reference error.
    /// </summary>
    internal static Dictionary<string, int> CodeMap = null;
    internal static Dictionary<string, int> ErrorMap = null;
    internal static Dictionary<string, int> NameMap = null;
}
