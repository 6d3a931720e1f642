using System;
using System.Linq;
using System.Xml;

namespace BTS_Utilities
{
    public static class StatusMessageParser
    {
        /// <summary>
        /// Used to loop through multiple collections used in the Availty 270 XML Document and Set values
        /// </summary>
        /// <param name="Document">The Availity 270 XML Document</param>
        /// <param name="NamespaceID">ns0</param>
        /// <param name="Namespace">The full Namespace in the xml</param>
        /// <param name="XPathToParent">The Path to the Loop in THIS case: //ns0:INSURED_LOOP</param>
        /// <param name="ItemName">The Key Node in the Loop THIS CASE: //NM109</param>
        /// <param name="ItemValue">The Key Node Value THIS CASE: //0</param>
        /// <param name="ItemType">The Data Type being Manipulated : //Element OR Attribute</param>
        public static void LoopAndSetItemValue(XmlDocument Document, String NamespaceID, String Namespace, String XPathToParent, String ItemName, String ItemValue, String ItemType)
        {
            // Only the one prefix given is registered, so XPathToParent may use only that prefix
            // or none.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
            nsmgr.AddNamespace(NamespaceID, Namespace);

            XmlNodeList InputList = Document.SelectNodes(XPathToParent, nsmgr);

            // Searches grandchildren in element mode, two levels below each matched parent.
            // Attribute mode searches attributes on the children, one level below.
            foreach (XmlNode XMLResponse in InputList)
            {
                foreach (XmlNode InsuredAndInsurer in XMLResponse.ChildNodes) 
                {
                    // Any ItemType other than "element" (compared without regard to case) is
                    // treated as attribute mode.
                    if (ItemType.ToLower() == "element")
                    {
                        foreach (XmlNode NM109 in InsuredAndInsurer.ChildNodes)
                        {
                            if (NM109.Name == ItemName)
                            {
                                // Every matching node is overwritten, not just the first one.
                                NM109.InnerText = ItemValue;
                            }
                        }
                    }
                    // Text and comment children have no attributes and are passed over.
                    else if (InsuredAndInsurer.Attributes != null)
                    {
                        foreach (XmlAttribute NM109 in InsuredAndInsurer.Attributes)
                        {
                            if (NM109.Name == ItemName)
                            {
                                NM109.Value = ItemValue;
                            }
                        }
                    }
                }
            }
            
        }
        
        /// <summary>
        /// Sets the inner text of an element from a qualfied XPATH expression
        /// </summary>
        /// <param name="Document">The Namespace Aware XmlDocument containing the element</param>
        /// <param name="XPath">A fully qualified XPATH statment to the element to set</param>
        /// <param name="InnerText">Value to set on the qualified element</param>
        public static void LoopAndSetFromQualifiedXPath(XmlDocument Document, String XPath, String InnerText)
        {
            // No namespace manager is passed, so the XPath must not use prefixes; use local-name()
            // tests to match namespaced elements.
            XmlNodeList InputList = Document.SelectNodes(XPath);

            foreach (XmlNode XMLResponse in InputList)
            {
                XMLResponse.InnerText = InnerText; 
            }
        }


        /// <summary>
        /// Used to loop through multiple collections used in the Availty 270 XML Document and Set values
        /// </summary>
        /// <param name="Document">The Availity 270 XML Document</param>
        /// <param name="NamespaceID">ns0</param>
        /// <param name="Namespace">The full Namespace in the xml</param>
        /// <param name="XPathToParent">The Path to the Loop in THIS case: //ns0:INSURED_LOOP</param>
        /// <param name="ItemName">The Key Node in the Loop THIS CASE: //NM109</param>
        /// <param name="ItemValue">The Key Node Value THIS CASE: //0</param>
        /// <param name="ItemType">The Data Type being Manipulated : //Element OR Attribute</param>
        public static void LoopAndSetItemValueFromRoot(XmlDocument Document, String NamespaceID, String Namespace, String XPathToParent, String ItemName, String ItemValue, String ItemType)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
            nsmgr.AddNamespace(NamespaceID, Namespace);

            XmlNodeList InputList = Document.SelectNodes(XPathToParent, nsmgr);

            // Unlike LoopAndSetItemValue, element mode matches the direct children of each parent,
            // not the grandchildren.
            foreach (XmlNode XMLResponse in InputList)
            {
                foreach (XmlNode NM109 in XMLResponse.ChildNodes)
                {
                    if (ItemType.ToLower() == "element")
                    {
                       
                            if (NM109.Name == ItemName)
                            {
                                NM109.InnerText = ItemValue;
                            }
                    }
                    else if (NM109.Attributes != null)
                    {
                        foreach (XmlAttribute NM1091 in NM109.Attributes)
                        {
                            if (NM1091.Name == ItemName)
                            {
                                NM1091.Value = ItemValue;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Get Count of Repeting Values
        /// </summary>
        /// <param name="Document"></param>
        /// <param name="XPathToParent"></param>
        /// <returns></returns>
        public static int GetChildCount(XmlDocument Document, String XPathToParent)
        {
            // An empty match returns 0.
            XmlNodeList InputList = Document.SelectNodes(XPathToParent);
            return InputList.Count;
        }

        /// <summary>
        /// This method is designed to get the Item value of a Segment/Loop that repeats
        /// EG: (/ns0:S0300_AAA[1]/DE901)[3] Regex (\[(.*?)\])
        /// </summary>
        /// <param name="Document"></param>
        /// <param name="NamespaceID"></param>
        /// <param name="Namespace"></param>
        /// <param name="XPathToParent"></param>
        /// <param name="IteratorValue"></param>
        /// <returns></returns>
        public static int GetRepeatingValue(XmlDocument Document, String NamespaceID, String Namespace, String XPathToParent, int IteratorValue)
        {
            // With NamespaceID null and Namespace given, the URI is bound as the default
            // namespace. XPath 1.0 ignores the default namespace for unprefixed names, so those
            // names still match only elements with no namespace.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
            if (NamespaceID != null)
            {
                nsmgr.AddNamespace(NamespaceID, Namespace);
            }
            if (NamespaceID == null)
            {
                if (Namespace != null)
                {
                    nsmgr.AddNamespace(String.Empty, Namespace);
                }
            }
            // Item takes a zero-based index and returns null when it is out of range.
            XmlNode nd = Document.SelectNodes(XPathToParent, nsmgr).Item(IteratorValue);
            return Convert.ToInt32(nd.InnerText);
        }

        public static String GetFirstChildInnerXML(XmlDocument Document)
        {
            // FirstChild may be the XML declaration rather than the root element, and the result
            // then differs.
            return Document.FirstChild.InnerXml;
        }

        public static String GetInnerXML(XmlDocument Document)
        {
            return Document.InnerXml;
        }

        public static void SetValue(XmlDocument Document, String NamespaceID, String Namespace, String XPathToItem, String ItemValue)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
            nsmgr.AddNamespace(NamespaceID, Namespace);
            
            // A path that matches nothing makes NodeToSet null. The resulting exception is
            // swallowed, so the call silently does nothing.
            try
            {
                XmlNode NodeToSet = Document.SelectSingleNode(XPathToItem, nsmgr);
                NodeToSet.InnerText = ItemValue;
            }
            catch (Exception){
            }
        }

        public static void SetValueForAttribute(XmlDocument Document, String NamespaceID, String Namespace, String XPathToParent, String AttributeName, String AttributeValue)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
            nsmgr.AddNamespace(NamespaceID, Namespace);
            
            try
            {
                // A missing node or a missing attribute is swallowed the same way, and the
                // attribute is never created.
                XmlNode Node = Document.SelectSingleNode(XPathToParent, nsmgr);
                Node.Attributes[AttributeName].Value = AttributeValue;
            }
            catch (Exception)
            {

            }
        }

        public static String GetSingleValueOfRepeatingSegmentAttribute(XmlDocument Document, String NamespaceID, String Namespace, String XPathToNode, String AttributeName)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
            nsmgr.AddNamespace(NamespaceID, Namespace);
            XmlNode Node = Document.SelectSingleNode(XPathToNode, nsmgr);
            
            // Unlike the setters, this throws when the node or attribute is missing. Only the
            // first matching node is read.
            return Node.Attributes[AttributeName].Value;
        }


        /// <summary>
        /// Retrives the value from an xml dom by an Unqualified XPATH expression
        /// </summary>
        /// <param name="document">The Xml Dom that is to be read</param>
        /// <param name="XPATHStatement">The XPATH expression to the Node you wish to retrieve</param>
        /// <returns>The InnerXml of the element specified by the XPATH statement</returns>
        public static String GetInnerXMLFromXPATH(XmlDocument document, String XPATHStatement)
        {
            // Throws NullReferenceException when the XPath matches nothing.
            return document.SelectSingleNode(XPATHStatement).InnerXml;
        }
        /// <summary>
        /// Sends the Data so availity has the correct HTTP headers
        /// </summary>
        /// <param name="PrimarySourceID">The receiver id</param>
        /// <param name="ProviderTransactionIdentifier">1</param>
        /// <returns></returns>
        public static String SetHTTPHeaderInfoForAvaility(String PrimarySourceID, String ProviderTransactionIdentifier)
        {

            // The header lines are joined with CRLF. Session and ProviderOfficeNbr are sent with
            // empty values, and no CRLF follows the last line.
            return "TranCode:270\r\nMessageFormat:X12\r\nSender:YOUR_SENDER_ID\r\nReceiver:" + PrimarySourceID + "\r\nSession:\r\nProviderOfficeNbr:\r\nProviderTransID:" + ProviderTransactionIdentifier;

        }

        public static Boolean CheckForAvailityX12Response(string XPATH, XmlDocument Document)
        {
            // The comparison is case-sensitive, so only "X12" exactly returns true. A missing node
            // throws instead of returning false.
            String DataFormat = Document.SelectSingleNode(XPATH).InnerText;
            Boolean bReturn = false;

            if (DataFormat == "X12")
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
            

            return bReturn;
        }
        public static bool CheckForAvailityHTTPError(string XPATH, XmlDocument Document)
        {
            String DataFormat = Document.SelectSingleNode(XPATH).InnerText;
            // Compared without regard to case, so "VTXX" and "vtxx" both count as an error.
            if (DataFormat.ToLower() == "vtxx")
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }
    }
}
