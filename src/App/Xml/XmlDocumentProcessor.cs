/*
 * Holds XML processing state with no behavior of its own: a DOM document and a LINQ to XML
 * document side by side, a namespace manager, a processing context, a text string and a rounding
 * mode.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Runtime;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Drawing.Printing;
using System.Xml.Schema;
using System.ServiceModel;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Principal;
using MySql.Data.MySqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Sockets;
using System.Linq.Expressions;
using System.Data.Common;

namespace App.Xml {
    internal sealed class XmlDocumentProcessor {
        private System.Xml.XmlDocument xmlDocument;
        private System.Xml.Linq.XDocument xDocument;
        private System.Xml.XmlNamespaceManager namespaceManager;
        private ProcessingContext context;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        private string text = "";
        /// <summary>
        /// Midpoints round away from zero, so 2.5 becomes 3 and -2.5 becomes -3.
        /// </summary>
        private MidpointRounding roundingMode = MidpointRounding.AwayFromZero;
        /// <summary>
        /// Taken from the running platform, e.g. "\r\n" on Windows.
        /// </summary>
        internal static readonly string LineBreak = Environment.NewLine;
    }
}
