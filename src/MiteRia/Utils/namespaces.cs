/*
 * Holds a namespace prefix, namespace URL and schema location together as one mutable value; the
 * three-argument constructor fills all three directly.
 */
namespace MiteRia.Utils
{
    public sealed class namespaces
    {
        public namespaces()
        {
            // Creating an instance this way also switches the current thread's culture to en-US,
            // ignoring user overrides, so later number and date formatting on that thread changes;
            // the other constructor does not do this.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
        }
        public namespaces(string prefijo, string urlNS, string schemaLoc)
        {
            Prefijo = prefijo;
            UrlNS = urlNS;
            schemaLocation = schemaLoc;
        }
        private string schemaLocation;
        public string SchemaLocation
        {
            get { return schemaLocation; }
            set { schemaLocation = value; }
        }

        private string urlNS;
        public string UrlNS
        {
            get { return urlNS; }
            set { urlNS = value; }
        }

        private string prefijo;
        public string Prefijo
        {
            get { return prefijo; }
            set { prefijo = value; }
        }
    }
}
