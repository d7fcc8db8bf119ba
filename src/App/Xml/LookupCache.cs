namespace App.Xml
{
    using System.Collections.Generic;

    /// <summary>
    /// Tables that CodeMapper builds on first use.
    /// </summary>
    internal static class LookupCache
    {
        internal static Dictionary<string, int> PrimaryCodes;
        internal static Dictionary<string, int> SecondaryCodes;
    }
}
