/*
 * Translates an input code string into another string through two fixed tables, each a lazily
 * built dictionary from looked-up key strings to case indices, followed by a switch that picks the
 * looked-up output string. Both methods get every key and output text from NameLookup.GetString
 * and keep their dictionaries in LookupCache, so each table is built on first use and reused by
 * later calls. The two tables share several keys; the strings for ids 704, 725 and 732 give the
 * same outputs in both, while 711 gives different ones. They differ on unmatched input: the
 * primary map returns empty text, the secondary one a fallback string.
 */
using System.Collections.Generic;
using System.Text;
namespace App.Xml
{
    /// <summary>
    /// Holds no instance state; the mapping is reached through the two static methods, and the
    /// constructor does nothing.
    /// </summary>
    internal sealed class CodeMapper
    {
        public CodeMapper()
        {
        }
        /// <summary>
        /// Returns empty text for null or for any string not in the table; otherwise the switch
        /// turns the matched index into its output string. Matching uses the default string
        /// comparer, so it is exact and case-sensitive.
        /// </summary>
        public static string MapPrimaryCode(string value)
        {
            string result = "";
            if (value != null)
            {
                Dictionary<string, int> codes = LookupCache.PrimaryCodes;
                // The table is built only while LookupCache.PrimaryCodes is still null, and every
                // later call reuses it, so the key strings are looked up once.
                if (codes == null)
                {
                    // The nested assignment stores the new dictionary in the cache and in the
                    // local used below. The collection initializer calls Add, so if two ids
                    // resolved to the same string this would throw ArgumentException. The capacity
                    // of 16 matches the sixteen entries, whose indices 0 to 15 each have a case in
                    // the switch.
                    LookupCache.PrimaryCodes = (codes = new Dictionary<string, int>(16)
                    {
                        { NameLookup.GetString(662), 0},
                        { NameLookup.GetString(669), 1},
                        { NameLookup.GetString(676), 2},
                        { NameLookup.GetString(683), 3},
                        { NameLookup.GetString(690), 4},
                        { NameLookup.GetString(6372), 5},
                        { NameLookup.GetString(697), 6},
                        { NameLookup.GetString(704), 7},
                        { NameLookup.GetString(711), 8},
                        { NameLookup.GetString(718), 9},
                        { NameLookup.GetString(725), 10},
                        { NameLookup.GetString(732), 11},
                        { NameLookup.GetString(739), 12},
                        { NameLookup.GetString(746), 13},
                        { NameLookup.GetString(753), 14},
                        { NameLookup.GetString(6379), 15}
                    });
                }
                int index;
                // For input equal to GetString(711), TryGetValue yields 8 and the switch returns
                // GetString(1053); for input equal to GetString(704) it yields 7 and returns
                // GetString(1022).
                if (codes.TryGetValue(value, out index))
                {
                    switch (index)
                    {
                        case 0:
                            result = NameLookup.GetString(6386);
                            break;
                        case 1:
                            result = NameLookup.GetString(6423);
                            break;
                        case 2:
                            result = NameLookup.GetString(822);
                            break;
                        case 3:
                            result = NameLookup.GetString(879);
                            break;
                        case 4:
                            result = NameLookup.GetString(948);
                            break;
                        case 5:
                            result = NameLookup.GetString(6484);
                            break;
                        case 6:
                            result = NameLookup.GetString(977);
                            break;
                        case 7:
                            result = NameLookup.GetString(1022);
                            break;
                        case 8:
                            result = NameLookup.GetString(1053);
                            break;
                        case 9:
                            result = NameLookup.GetString(1110);
                            break;
                        case 10:
                            result = NameLookup.GetString(1187);
                            break;
                        case 11:
                            result = NameLookup.GetString(6583);
                            break;
                        case 12:
                            result = NameLookup.GetString(1384);
                            break;
                        case 13:
                            result = NameLookup.GetString(1455);
                            break;
                        case 14:
                            result = NameLookup.GetString(1522);
                            break;
                        case 15:
                            result = NameLookup.GetString(6624);
                            break;
                    }
                }
            }
            // Stays empty unless the value matched a key.
            return result;
            
        }
        /// <summary>
        /// Null or empty input returns empty text at once, but a non-empty string missing from the
        /// table returns the GetString(4948) fallback rather than empty text, unlike
        /// MapPrimaryCode.
        /// </summary>
        public static string MapSecondaryCode(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            string result = "";
            if (value != null)
            {
                Dictionary<string, int> codes = LookupCache.SecondaryCodes;
                // Cached in LookupCache.SecondaryCodes, separate from the primary table, so each
                // table is built on its own first call.
                if (codes == null)
                {
                    // Keys overlap with the primary table but carry their own indices: the string
                    // for 711 gets index 2 here and maps to GetString(6762), whereas the primary
                    // map gives GetString(1053). Capacity 14 matches the fourteen entries.
                    LookupCache.SecondaryCodes = (codes = new Dictionary<string, int>(14)
                    {
                        { NameLookup.GetString(697), 0},
                        { NameLookup.GetString(704), 1},
                        { NameLookup.GetString(711), 2},
                        { NameLookup.GetString(725), 3},
                        { NameLookup.GetString(732), 4},
                        { NameLookup.GetString(6701), 5},
                        { NameLookup.GetString(6379), 6},
                        { NameLookup.GetString(648), 7},
                        { NameLookup.GetString(6708), 8},
                        { NameLookup.GetString(6717), 9},
                        { NameLookup.GetString(6726), 10},
                        { NameLookup.GetString(6735), 11},
                        { NameLookup.GetString(6744), 12},
                        { NameLookup.GetString(6753), 13}
                    });
                }
                int index;
                // For input equal to GetString(6379), TryGetValue yields 6 and the result is
                // GetString(6846); the primary map turns the same input into GetString(6624).
                if (codes.TryGetValue(value, out index))
                {
                    switch (index)
                    {
                        case 0:
                            result = NameLookup.GetString(4705);
                            break;
                        case 1:
                            result = NameLookup.GetString(1022);
                            break;
                        case 2:
                            result = NameLookup.GetString(6762);
                            break;
                        case 3:
                            result = NameLookup.GetString(1187);
                            break;
                        case 4:
                            result = NameLookup.GetString(6583);
                            break;
                        case 5:
                            result = NameLookup.GetString(6797);
                            break;
                        case 6:
                            result = NameLookup.GetString(6846);
                            break;
                        case 7:
                            result = NameLookup.GetString(6871);
                            break;
                        case 8:
                            result = NameLookup.GetString(6982);
                            break;
                        case 9:
                            result = NameLookup.GetString(7128);
                            break;
                        case 10:
                            result = NameLookup.GetString(7266);
                            break;
                        case 11:
                            result = NameLookup.GetString(7339);
                            break;
                        case 12:
                            result = NameLookup.GetString(7462);
                            break;
                        case 13:
                            result = NameLookup.GetString(7555);
                            break;
                        default:
                            result = NameLookup.GetString(4948);
                            break;
                    }
                }
                else
                {
                    // A non-empty value not present in the table lands here and gets the fallback
                    // string.
                    result = NameLookup.GetString(4948);
                }
            }
            else
            {
                result = NameLookup.GetString(4948);
            }
            return result;
            
        }
    }
}
