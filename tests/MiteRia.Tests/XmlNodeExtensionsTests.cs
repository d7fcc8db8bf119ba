/*
 * Checks that ToXElement turns an XmlElement into an XElement whose name carries the namespace URI
 * and whose attributes survive. It also checks that ToXmlNode turns it back into a whole
 * XmlDocument that keeps the prefix, namespace, attributes and text of child elements.
 */
using System.Xml;
using App.Xml;
using Xunit;

namespace MiteRia.Tests
{
    public class XmlNodeExtensionsTests
    {
        [Fact]
        public void ElementRoundTripKeepsNamesAttributesAndText()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Total=\"1160.00\"><cfdi:Emisor Rfc=\"EKU9003173C9\">Emisor</cfdi:Emisor></cfdi:Comprobante>");

            var element = doc.DocumentElement.ToXElement();
            Assert.Equal("{http://www.sat.gob.mx/cfd/4}Comprobante", element.Name.ToString());
            Assert.Equal("1160.00", (string)element.Attribute("Total"));

            XmlNode node = element.ToXmlNode();
            // The returned node is a document, not an element, so the root is reached through
            // DocumentElement.
            Assert.IsType<XmlDocument>(node);
            XmlElement emisor = (XmlElement)((XmlDocument)node).DocumentElement.FirstChild;
            Assert.Equal("cfdi:Emisor", emisor.Name);
            Assert.Equal("http://www.sat.gob.mx/cfd/4", emisor.NamespaceURI);
            Assert.Equal("EKU9003173C9", emisor.GetAttribute("Rfc"));
            Assert.Equal("Emisor", emisor.InnerText);
        }
    }
}
