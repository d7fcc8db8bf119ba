namespace App.Xml
{
    using System;
    using System.IO;

    internal static class FileUtilities
    {
        /// <summary>
        /// True when the file exists and has the given extension.
        /// </summary>
        public static bool ValidarArchivo(string path, string extension)
        {
            return File.Exists(path) && string.Equals(Path.GetExtension(path), extension, StringComparison.OrdinalIgnoreCase);
        }

        public static string LeerFileToBase64(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }
    }
}
