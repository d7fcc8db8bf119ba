/*
 * Holds the outcome of building an XML element: a success flag, an error detail and the resulting
 * XmlElement, each set on its own with no checks that keep them consistent.
 */
using App.Xml;

namespace MiteRia.Returns
{
    public sealed class ReturnXmlComplemento
    {
        private bool isXmlComplementoCreated;
        private string errorDetalle;

        private System.Xml.XmlElement xmlComplemento;

        /// <summary>
        /// A new instance starts with the flag false and both references null until a caller sets
        /// them.
        /// </summary>
        public ReturnXmlComplemento()
        {
        }

        public bool IsXmlComplementoCreated
        {
            get
            {
                return this.isXmlComplementoCreated;
            }
            set
            {
                this.isXmlComplementoCreated = value;
            }
        }
        public string ErrorDetalle
        {
            get
            {
                return this.errorDetalle;
            }
            set
            {
                this.errorDetalle = value;
            }
        }
        public System.Xml.XmlElement XMLComplemento
        {
            get
            {
                return xmlComplemento;
            }
            set
            {
                // Stores the reference as given, so the element stays tied to the XmlDocument that
                // owns it.
                this.xmlComplemento = value;
            }
        }
    }
}
