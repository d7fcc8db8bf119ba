namespace App.Xml
{
    using System;
    using System.IO;

    internal static class PathProvider
    {
        /// <summary>
        /// The library's own folder under the user's application-data folder.
        /// </summary>
        public static string DirAppData()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MiteRia");
        }
    }
}
