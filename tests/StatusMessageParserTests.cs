/*
 * Checks the static XPath helpers that set and read values in a 270 request document and build the
 * Availity HTTP header text. Request270 builds a fresh document for each test, with two
 * INSURED_LOOP elements and a Header. The setters are applied one after another to the same
 * document, and a single serialized loop is then compared against the expected result.
 */
using System.Xml;
using BTS_Utilities;
using Xunit;

namespace Tests
{
    public class StatusMessageParserTests
    {
        const string Ns = "http://availity/270";

        static XmlDocument Request270()
        {
            XmlDocument doc = new XmlDocument();
            // Each loop has one NM109 inside NM1 and another directly under the loop, so the
            // expected XML shows which NM109 each setter reaches.
            doc.LoadXml("<ns0:Request270 xmlns:ns0='" + Ns + "'>" +
                "<ns0:INSURED_LOOP><NM1 Code='IL'><NM109>A1</NM109></NM1><NM109>R1</NM109><DTP><DE901>5</DE901></DTP></ns0:INSURED_LOOP>" +
                "<ns0:INSURED_LOOP><NM1 Code='IL'><NM109>A2</NM109></NM1><NM109>R2</NM109><DTP><DE901>7</DE901></DTP></ns0:INSURED_LOOP>" +
                "<Header Format='X12'><DataFormat>X12</DataFormat><Status>vtxx</Status></Header></ns0:Request270>");
            return doc;
        }

        [Fact]
        public void SetsValuesByLoopFromRootByXPathAndByAttribute()
        {
            XmlDocument doc = Request270();

            // LoopAndSetItemValue reaches the NM109 inside NM1 ("0"), while
            // LoopAndSetItemValueFromRoot reaches the loop's direct NM109 ("9"). The kind argument
            // is accepted as both "Element" and "ELEMENT".
            StatusMessageParser.LoopAndSetItemValue(doc, "ns0", Ns, "//ns0:INSURED_LOOP", "NM109", "0", "Element");
            StatusMessageParser.LoopAndSetItemValueFromRoot(doc, "ns0", Ns, "//ns0:INSURED_LOOP", "NM109", "9", "ELEMENT");
            StatusMessageParser.LoopAndSetItemValue(doc, "ns0", Ns, "//ns0:INSURED_LOOP", "Code", "QC", "Attribute");
            StatusMessageParser.LoopAndSetFromQualifiedXPath(doc, "//*[local-name()='DE901']", "1");
            StatusMessageParser.SetValue(doc, "ns0", Ns, "/ns0:Request270/Header/DataFormat", "XML");
            StatusMessageParser.SetValueForAttribute(doc, "ns0", Ns, "/ns0:Request270/Header", "Format", "AXIML");
            // A path that matches nothing must be ignored without throwing.
            StatusMessageParser.SetValue(doc, "ns0", Ns, "/ns0:Request270/Missing", "ignored");

            // The child's OuterXml repeats the ns0 declaration still in scope, so it is removed
            // before the comparison.
            Assert.Equal("<ns0:INSURED_LOOP><NM1 Code=\"QC\"><NM109>0</NM109></NM1><NM109>9</NM109><DTP><DE901>1</DE901></DTP></ns0:INSURED_LOOP>",
                doc.DocumentElement.FirstChild.OuterXml.Replace(" xmlns:ns0=\"" + Ns + "\"", ""));
            // Both loops must have been changed, not only the first one.
            Assert.Equal(2, doc.SelectNodes("//NM1[@Code='QC'][NM109='0']").Count);
            Assert.Equal("<DataFormat>XML</DataFormat><Status>vtxx</Status>", StatusMessageParser.GetInnerXMLFromXPATH(doc, "//Header"));
            Assert.Equal("AXIML", StatusMessageParser.GetSingleValueOfRepeatingSegmentAttribute(doc, "ns0", Ns, "/ns0:Request270/Header", "Format"));
        }

        [Fact]
        public void ReadsCountsAndRepeatingValues()
        {
            XmlDocument doc = Request270();

            Assert.Equal(2, StatusMessageParser.GetChildCount(doc, "//*[local-name()='INSURED_LOOP']"));
            // The index is zero-based: index 1 gives the second loop's DE901, 7, as an int. Null
            // prefix and namespace work with an unprefixed path, and index 0 gives 5.
            Assert.Equal(7, StatusMessageParser.GetRepeatingValue(doc, "ns0", Ns, "/ns0:Request270/ns0:INSURED_LOOP/DTP/DE901", 1));
            Assert.Equal(5, StatusMessageParser.GetRepeatingValue(doc, null, null, "//DE901", 0));
            // The document has no XML declaration, so its first child is the root element.
            Assert.Equal(doc.DocumentElement.InnerXml, StatusMessageParser.GetFirstChildInnerXML(doc));
            Assert.Equal(doc.OuterXml, StatusMessageParser.GetInnerXML(doc));
        }

        [Fact]
        public void BuildsTheAvailityHeaderAndChecksTheResponse()
        {
            XmlDocument doc = Request270();

            // The header lines are joined by CRLF, Session and ProviderOfficeNbr stay empty, and
            // the two arguments become Receiver and ProviderTransID.
            Assert.Equal("TranCode:270\r\nMessageFormat:X12\r\nSender:YOUR_SENDER_ID\r\nReceiver:PAYER1\r\nSession:\r\nProviderOfficeNbr:\r\nProviderTransID:1",
                StatusMessageParser.SetHTTPHeaderInfoForAvaility("PAYER1", "1"));
            // DataFormat holds "X12" and Status holds "vtxx", so each check must be true for one
            // path and false for the other.
            Assert.True(StatusMessageParser.CheckForAvailityX12Response("//DataFormat", doc));
            Assert.False(StatusMessageParser.CheckForAvailityX12Response("//Status", doc));
            Assert.True(StatusMessageParser.CheckForAvailityHTTPError("//Status", doc));
            Assert.False(StatusMessageParser.CheckForAvailityHTTPError("//DataFormat", doc));
        }
    }
}
