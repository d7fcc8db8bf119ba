namespace App.Xml
{
    using System.Configuration;
    using System.Globalization;

    /// <summary>
    /// Texts of the library. Get and GetString stand in for the program's hidden string table,
    /// which is not in this repository: they decode nothing and give each id its own digits
    /// (invariant culture) as its text, so every id has a distinct text. The named members are
    /// the library's own texts; the service addresses come from the host program's appSettings.
    /// </summary>
    internal static class NameLookup
    {
        public const string ExtensionCer = ".cer";
        public const string ExtensionKey = ".key";
        public const string ExtensionPfx = "pfx";
        public const string CarpetaTemporal = "Temp";
        public const string ErrorArchivosCerKey = "El archivo .cer o .key no existe o no tiene la extensión correcta";
        public const string ErrorObteniendoToken = "Error obteniendo el token: ";
        public const string ErrorGenerandoPfx = "Error al generar el archivo pfx: ";
        public const string ErrorPfxNoEncontrado = "No se encontró el archivo pfx";
        public const string ErrorAcuseNoValido = "El acuse de cancelación no es válido";

        public static string URL_DEV
        {
            get { return ConfigurationManager.AppSettings["URL_DEV"]; }
        }

        public static string URL_PROD
        {
            get { return ConfigurationManager.AppSettings["URL_PROD"]; }
        }

        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetString(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
