/*
 * Builds an XSD schema as text from an exported BAM definition document. BuildBAMXSD writes a
 * fixed Root element with one child element per named activity, and calls ChildXML to fill each
 * one with that activity's fields as optional typed elements. The order of the AppendLine calls
 * sets the nesting, so every opening tag must be matched by a later closing tag.
 */
using System;
using System.Linq;
using System.Text;
using BTS_Utilities;
using System.Xml;

namespace BTS_Utilities
{
    public class BAM_XSD_Builder
    {
        /// <summary>
        /// NameSpace is placed into the targetNamespace attribute as given, with no escaping.
        /// </summary>
        public static string BuildBAMXSD(XmlDocument BAMExportedDocument, string NameSpace)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<xs:schema xmlns:b=\"http://schemas.microsoft.com/BizTalk/2003\" targetNamespace=\"" + NameSpace + "\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">");
            sb.AppendLine("<xs:element name=\"Root\"><xs:complexType><xs:sequence>");
            
            // XSD Root Name
            sb.AppendLine("<xs:element name=\"CLM_837I\">");
            sb.AppendLine("<xs:complexType><xs:sequence>");
            // If no activity carries this name, ChildXML returns an empty string and the sequence
            // is left with no elements.
            sb.AppendLine(ChildXML(BAMExportedDocument, "CLM_837I"));
            sb.AppendLine("</xs:sequence></xs:complexType>");
            sb.AppendLine("</xs:element>");
            // XSD Root Name
            sb.AppendLine("<xs:element name=\"CLM_835\">");
            sb.AppendLine("<xs:complexType><xs:sequence>");
            sb.AppendLine(ChildXML(BAMExportedDocument, "CLM_835"));
            sb.AppendLine("</xs:sequence></xs:complexType>");
            sb.AppendLine("</xs:element>");

            // XSD Root Name
            sb.AppendLine("<xs:element name=\"EB_270\">");
            sb.AppendLine("<xs:complexType><xs:sequence>");
            sb.AppendLine(ChildXML(BAMExportedDocument, "EB_270"));

            sb.AppendLine("<xs:element name=\"EB_270_Details\">");
            sb.AppendLine("<xs:complexType><xs:sequence>");
            sb.AppendLine(ChildXML(BAMExportedDocument, "EB_270_Details"));
            sb.AppendLine("</xs:sequence></xs:complexType>");
            sb.AppendLine("</xs:element>");

            sb.AppendLine("</xs:sequence></xs:complexType>");
            sb.AppendLine("</xs:element>");
            
            // XSD Root Name
            sb.AppendLine("<xs:element name=\"EB_271\">");
            sb.AppendLine("<xs:complexType><xs:sequence>");
            sb.AppendLine(ChildXML(BAMExportedDocument, "EB_271"));

            // This is nested inside EB_271 in the same way that EB_270_Details is nested inside
            // EB_270.
            sb.AppendLine("<xs:element name=\"EB_271_Details\">");
            sb.AppendLine("<xs:complexType><xs:sequence>");
            sb.AppendLine(ChildXML(BAMExportedDocument, "EB_271_Details"));
            sb.AppendLine("</xs:sequence></xs:complexType>");
            sb.AppendLine("</xs:element>");

            sb.AppendLine("</xs:sequence></xs:complexType>");
            sb.AppendLine("</xs:element>");



            // Unlike EB_270 and EB_271, this activity has no nested details element.
            sb.AppendLine("<xs:element name=\"Availity_Realtime_Messaging\">");
            sb.AppendLine("<xs:complexType><xs:sequence>");
            sb.AppendLine(ChildXML(BAMExportedDocument, "Availity_Realtime_Messaging"));
            sb.AppendLine("</xs:sequence></xs:complexType>");
            sb.AppendLine("</xs:element>");

            // Close Root
            sb.AppendLine("</xs:sequence></xs:complexType></xs:element>");
            // Close XSD XML Node
            sb.AppendLine("</xs:schema>");
            
            return sb.ToString();
        }
        /// <summary>
        /// Scans every Activity element directly under the BAMDefinition root. For each one whose
        /// Name attribute equals ActivityID exactly, it emits an element for every child node. If
        /// two activities share the name, both sets of fields are written. An Activity without a
        /// Name attribute throws, because the indexer returns null.
        /// </summary>
        public static string ChildXML(XmlDocument BAMExportedDocument, String ActivityID)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(BAMExportedDocument.NameTable);
            // The ns0 prefix belongs only to this manager and has to match the prefix used in
            // xPath. The prefix the document itself uses does not matter.
            nsmgr.AddNamespace("ns0", "http://schemas.microsoft.com/BizTalkServer/2004/10/BAM");

            String xPath = @"/ns0:BAMDefinition/ns0:Activity";

            XmlNodeList ActivityList = BAMExportedDocument.SelectNodes(xPath, nsmgr);

            StringBuilder sb = new StringBuilder();
            
            foreach (XmlNode ActivityNode in ActivityList)
            {
                if (ActivityNode.Attributes["Name"].Value == ActivityID)
                {

                    Console.WriteLine("Writing Child Node:" + ActivityID);
                    // Each child node must carry Name and DataType attributes.
                    foreach (XmlNode NewNode in ActivityNode.ChildNodes)
                    {
                       
                        // The opening tag is left unclosed so that the type branch below can
                        // finish it with any type attribute and "/>".
                        sb.AppendLine("<xs:element name=\"" + NewNode.Attributes["Name"].Value + "\" minOccurs=\"0\"");

                        // NVARCHAR, DATETIME, FLOAT and INT close the tag with their type. Any other
                        // DataType closes it without a type attribute.
                        if(NewNode.Attributes["DataType"].Value == "NVARCHAR")
                        {
                            sb.AppendLine(" type=\"xs:string\"/>");
                        }
                        else if (NewNode.Attributes["DataType"].Value == "DATETIME")
                        {
                            sb.AppendLine(" type=\"xs:dateTime\"/>");
                        }
                        else if (NewNode.Attributes["DataType"].Value == "FLOAT")
                        {
                            sb.AppendLine(" type=\"xs:float\"/>");
                        }
                        else if (NewNode.Attributes["DataType"].Value == "INT")
                        {
                            sb.AppendLine(" type=\"xs:int\"/>");
                        }
                        else
                        {
                            sb.AppendLine("/>");
                        }
                    }
                    // This count covers every child node, which matches the number of elements
                    // written for the activity.
                    Console.WriteLine("\tChild Node Count:" + ActivityNode.ChildNodes.Count);


                }
            }


            // Each field takes two lines. For example, an NVARCHAR field A produces <xs:element
            // name="A" minOccurs="0" followed by a line reading type="xs:string"/>.
            return sb.ToString();
        }
    }
}
