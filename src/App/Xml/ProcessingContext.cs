namespace App.Xml
{
    /// <summary>
    /// Processing state of an XmlDocumentProcessor.
    /// </summary>
    internal sealed class ProcessingContext
    {
    }
}
