/*
 * Holds one shared static map from string keys to integer values.
 */
using System.Collections.Generic;

internal class LookupTables
{
    internal static Dictionary<string, int> NameIndex;
}
