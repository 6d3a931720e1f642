using System.IO;
using System.Xml;
using System.Xml.Serialization;
using BtsUtilities.Schemas_HeadersISA_xsd;

namespace BTS_Utilities.MessageEnrichmentLibrary
{
    /// <summary>
    /// Builds the X12 envelope headers of a message and wraps the message with them.
    /// </summary>
    public static class EDIHeaders
    {
        /// <summary>
        /// Parses the ISA and GS segment texts into HeadersISA and HeadersGS and returns both,
        /// serialized, under one Headers element in http://EDI/Headers.
        /// </summary>
        public static XmlDocument SerializeX12Headers(string isa, string gs)
        {
            // The character after "ISA" separates the elements; ISA16 is the one-character component
            // separator, and a character after it terminates the segment.
            char separator = isa[3];
            string[] isaElements = isa.Substring(4).Split(new char[] { separator }, 16);
            HeadersISA isaHeader = new HeadersISA();
            for (int i = 0; i < 15; i++)
                typeof(HeadersISA).GetProperty("ISA" + (i + 1).ToString("00")).SetValue(isaHeader, isaElements[i]);
            isaHeader.ISA16 = isaElements[15].Substring(0, 1);
            isaHeader.SegmentTerminator = isaElements[15].Length > 1 ? isaElements[15].Substring(1, 1) : null;
            isaHeader.DataElementSeparator = separator.ToString();

            string[] gsElements = gs.TrimEnd((isaHeader.SegmentTerminator + "\r\n").ToCharArray()).Split(separator);
            HeadersGS gsHeader = new HeadersGS();
            for (int i = 1; i <= 8; i++)
                typeof(HeadersGS).GetProperty("GS" + i.ToString("00")).SetValue(gsHeader, gsElements[i]);

            XmlDocument headers = Serialize(new Headers { Item = isaHeader });
            headers.DocumentElement.AppendChild(headers.ImportNode(Serialize(gsHeader).DocumentElement, true));
            return headers;
        }

        private static XmlDocument Serialize(object header)
        {
            // Written without indentation, so that a blank element such as ISA02 keeps its spaces
            // as its own text.
            StringWriter text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
                new XmlSerializer(header.GetType()).Serialize(writer, header);
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(text.ToString());
            return doc;
        }

        /// <summary>
        /// Returns a new document whose root is rootName in rootNamespace, holding each extra
        /// document's root element, then a TransactionSet element in no namespace that holds the
        /// original document's root element.
        /// </summary>
        public static XmlDocument CreateEDIMessage(XmlDocument original, string rootName, string rootNamespace, XmlDocument[] extra)
        {
            XmlDocument message = new XmlDocument();
            XmlElement root = message.CreateElement("ns0", rootName, rootNamespace);
            message.AppendChild(root);
            foreach (XmlDocument doc in extra)
                root.AppendChild(message.ImportNode(doc.DocumentElement, true));
            XmlElement transactionSet = message.CreateElement("TransactionSet", "");
            transactionSet.AppendChild(message.ImportNode(original.DocumentElement, true));
            root.AppendChild(transactionSet);
            return message;
        }
    }
}
