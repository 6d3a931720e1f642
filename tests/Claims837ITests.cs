/*
 * Builds synthetic enriched 837I documents with every HL number set to 9, runs the subscriber
 * cleanup and HL renumbering routines on them, and compares the resulting HL values. Enriched837I
 * produces the input from per-subscriber claim counts, and Levels flattens each 2000B loop into a
 * string such as "3/1/1 4/3" so that a whole hierarchy is checked in one assertion. When both
 * routines run, cleanup comes before renumbering, so removed loops never receive numbers.
 */
using System.Linq;
using System.Text;
using System.Xml;
using BTS_Utilities.HLRenumbering;
using Xunit;

namespace Tests
{
    public class Claims837ITests
    {
        const string X12 = "http://schemas.microsoft.com/BizTalk/EDI/X12/2006";

        // One billing provider; each subscriber is given as its own claim count followed by the
        // claim count of each of its patients. Every HL number starts out as 9.
        static XmlDocument Enriched837I(params int[][] subscribers)
        {
            // The 2000A billing provider HL carries only HL01, so Levels never reads it; the first
            // test checks it through the first HL01 in document order.
            StringBuilder xml = new StringBuilder("<ns0:X12EnrichedMessage_X12_00401_837_I xmlns:ns0='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I'>" +
                "<TransactionSet><ns1:X12_00401_837_I xmlns:ns1='" + X12 + "'><ns1:TS837Q3_2000A_Loop>" +
                "<ns1:HL_BillingPayToProviderHierarchicalLevel_TS837Q3_2000A><HL01__HierarchicalIDNumber>9</HL01__HierarchicalIDNumber></ns1:HL_BillingPayToProviderHierarchicalLevel_TS837Q3_2000A>");
            foreach (int[] subscriber in subscribers)
            {
                xml.Append("<ns1:TS837Q3_2000B_Loop><ns1:HL_SubscriberHierarchicalLevel_TS837Q3_2000B>" + Hl() + "</ns1:HL_SubscriberHierarchicalLevel_TS837Q3_2000B>" + Claims(subscriber[0]));
                // subscriber[0] counts the subscriber's own claims and Skip(1) gives one patient
                // per remaining entry, so {0, 1, 0} is a subscriber with no direct claims and two
                // patients with one and zero claims.
                foreach (int patientClaims in subscriber.Skip(1))
                    xml.Append("<ns1:TS837Q3_2000C_Loop><ns1:HL_PatientHierarchicalLevel_TS837Q3_2000C>" + Hl() + "</ns1:HL_PatientHierarchicalLevel_TS837Q3_2000C>" + Claims(patientClaims) + "</ns1:TS837Q3_2000C_Loop>");
                xml.Append("</ns1:TS837Q3_2000B_Loop>");
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml.Append("</ns1:TS837Q3_2000A_Loop></ns1:X12_00401_837_I></TransactionSet></ns0:X12EnrichedMessage_X12_00401_837_I>").ToString());
            return doc;
        }

        static string Hl()
        {
            return "<HL01__HierarchicalIDNumber>9</HL01__HierarchicalIDNumber><HL02__HierarchicalParentIDNumber>9</HL02__HierarchicalParentIDNumber><HL04__HierarchicalChildCode>9</HL04__HierarchicalChildCode>";
        }

        static string Claims(int count)
        {
            // A count of zero yields an empty string, which leaves a loop with no 2300 claim at
            // all.
            return string.Concat(Enumerable.Repeat("<ns1:TS837Q3_2300_Loop xmlns:ns1='" + X12 + "'><CLM01>C</CLM01></ns1:TS837Q3_2300_Loop>", count));
        }

        // Each subscriber as HL01/HL02/HL04 followed by its patients' HL01/HL02.
        static string[] Levels(XmlDocument doc)
        {
            // Patients are read only as direct 2000C children of their subscriber loop, so each
            // string lists a subscriber and then its own patients in document order.
            return doc.SelectNodes("//*[local-name()='TS837Q3_2000B_Loop']").Cast<XmlNode>().Select(s =>
                Hl(s.SelectSingleNode("*[local-name()='HL_SubscriberHierarchicalLevel_TS837Q3_2000B']"), true) +
                string.Concat(s.SelectNodes("*[local-name()='TS837Q3_2000C_Loop']/*[local-name()='HL_PatientHierarchicalLevel_TS837Q3_2000C']").Cast<XmlNode>().Select(p => " " + Hl(p, false)))).ToArray();
        }

        static string Hl(XmlNode hl, bool childCode)
        {
            // The HL fields are unprefixed and sit in no namespace, so the indexer finds them by
            // plain name; a missing field throws instead of returning an empty value.
            return hl["HL01__HierarchicalIDNumber"].InnerText + "/" + hl["HL02__HierarchicalParentIDNumber"].InnerText + (childCode ? "/" + hl["HL04__HierarchicalChildCode"].InnerText : "");
        }

        [Fact]
        public void CleansAndRenumbersAnEnrichedClaim()
        {
            // The third subscriber has no claim anywhere and is removed, and so is the second
            // subscriber's zero-claim patient. The remaining subscribers become HL 2 and 3 under
            // provider 1, and the surviving patient becomes 4 under 3.
            XmlDocument doc = Enriched837I(new[] { 1 }, new[] { 0, 1, 0 }, new[] { 0 });

            EDISyntax_837I.RemoveEmptySubscribers(doc);
            Renumber_837I.Renumber(doc);

            Assert.Equal("1", doc.SelectSingleNode("//HL01__HierarchicalIDNumber").InnerText);
            // The first subscriber has no patients, so its HL04 is 0, while the second keeps one
            // patient and gets 1.
            Assert.Equal(new[] { "2/1/0", "3/1/1 4/3" }, Levels(doc));
        }

        [Fact]
        public void RemovesOnlySubscribersWithoutAnyClaimLoop()
        {
            // {0,1,0} keeps one patient, {1,0} keeps its own claim but loses its patient, and
            // {0,0,0} and {0} have no claims anywhere and disappear. Two subscribers and two
            // claims remain.
            XmlDocument doc = Enriched837I(new[] { 0, 1, 0 }, new[] { 1, 0 }, new[] { 0, 0, 0 }, new[] { 0 });

            EDISyntax_837I.RemoveEmptySubscribers(doc);

            XmlNodeList subscribers = doc.SelectNodes("//*[local-name()='TS837Q3_2000B_Loop']");
            Assert.Equal(2, subscribers.Count);
            Assert.Single(subscribers[0].SelectNodes("*[local-name()='TS837Q3_2000C_Loop']"));
            Assert.Single(subscribers[1].SelectNodes("*[local-name()='TS837Q3_2300_Loop']"));
            Assert.Equal(2, doc.SelectNodes("//*[local-name()='TS837Q3_2300_Loop']").Count);
        }

        [Fact]
        public void RenumbersDepthFirstAcrossSubscribersWithPatients()
        {
            XmlDocument doc = Enriched837I(new[] { 0, 1 }, new[] { 0, 1, 1 });

            Renumber_837I.Renumber(doc);

            // Numbering is depth-first: provider 1, subscriber 2, its patient 3, then subscriber 4
            // with patients 5 and 6. Every HL02 points to the enclosing level's new number.
            Assert.Equal(new[] { "2/1/1 3/2", "4/1/1 5/4 6/4" }, Levels(doc));
        }
    }
}
