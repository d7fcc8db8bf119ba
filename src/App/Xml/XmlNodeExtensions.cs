/*
 * Converts between System.Xml DOM nodes and LINQ to XML elements by streaming each one through a
 * writer or reader into a new, separate document.
 */
namespace App.Xml
{
    using System.Xml;

    static internal class XmlNodeExtensions
    {
        public static System.Xml.Linq.XElement ToXElement(this XmlNode node)
        {
            var document = new System.Xml.Linq.XDocument();
            using (var writer = document.CreateWriter()) node.WriteTo(writer);
            return document.Root;
        }

        public static XmlNode ToXmlNode(this System.Xml.Linq.XElement element)
        {
            using (var reader = element.CreateReader())
            {
                var document = new XmlDocument();
                document.Load(reader);
                // Returns the XmlDocument itself, not its DocumentElement.
                return document;
            }
        }
    }
}
