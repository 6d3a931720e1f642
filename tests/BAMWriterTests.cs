/*
 * Tests BAMWriter's write methods by giving them activity documents in the BAM activity schema
 * namespace and capturing the lines that the BAM event stream prints to the console. Each line
 * holds the event, the activity name and the activity id, followed by fields or a related
 * activity. The tests take ids from BeginActivity lines, then check that updates, links in both
 * directions and EndActivity lines use the same ids.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using BTS_Utilities;
using Xunit;

namespace Tests
{
    public class BAMWriterTests
    {
        /// <summary>
        /// The records are wrapped in ns0:Root; an empty string gives an empty root, which the last
        /// test uses.
        /// </summary>
        static XmlDocument Activities(string records)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<ns0:Root xmlns:ns0='http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema'>" + records + "</ns0:Root>");
            return doc;
        }

        // The lines that the BAM event stream stand-in writes while the action runs.
        static string[] Events(Action action)
        {
            // Console.Out is shared by the whole process, so the finally block puts it back even
            // when the action throws.
            TextWriter console = Console.Out;
            StringWriter events = new StringWriter();
            Console.SetOut(events);
            try { action(); }
            finally { Console.SetOut(console); }
            // Empty entries are dropped so that a trailing newline yields no empty last line; the
            // events.Last() checks rely on this.
            return events.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        static string Id(string[] events, string prefix)
        {
            // The id is the third space-separated word, as in "BeginActivity EB_270 <id>"; First
            // throws InvalidOperationException when no line starts with the prefix.
            return events.First(e => e.StartsWith(prefix)).Split(' ')[2];
        }

        [Fact]
        public void Writes270RequestWithItsDetailsLinkedBothWays()
        {
            XmlDocument doc = Activities("<EB_270><SubmitterTransactionIdentifier>T1</SubmitterTransactionIdentifier><SourcePrimaryIdentifier>S1</SourcePrimaryIdentifier>" +
                "<SubscriberPrimaryIdentifier>M1</SubscriberPrimaryIdentifier><EB_270_Details><ServiceTypeCode>30</ServiceTypeCode></EB_270_Details>" +
                "<EB_270_Details><ServiceTypeCode>35</ServiceTypeCode></EB_270_Details></EB_270>");

            string[] events = Events(() => BAMWriter.Write_270_Request_BAM(doc));

            // The trailing space in the prefix keeps "EB_270 " from also matching EB_270_Details
            // lines.
            string parent = Id(events, "BeginActivity EB_270 ");
            string[] details = events.Where(e => e.StartsWith("BeginActivity EB_270_Details ")).Select(e => e.Split(' ')[2]).ToArray();
            Assert.Equal(2, details.Length);
            Assert.Contains(events, e => e.StartsWith("UpdateActivity EB_270 " + parent) && e.Contains("SubmitterTransactionIdentifier=T1") && e.Contains("SubscriberPrimaryIdentifier=M1"));
            Assert.Contains(events, e => e.StartsWith("UpdateActivity EB_270_Details " + details[0]) && e.Contains("ServiceTypeCode=30"));
            Assert.Contains(events, e => e.StartsWith("UpdateActivity EB_270_Details " + details[1]) && e.Contains("ServiceTypeCode=35"));
            // Each detail must be linked from the parent to the detail and back again, and must be
            // ended under its own id.
            foreach (string detail in details)
            {
                Assert.Contains("AddRelatedActivity EB_270 " + parent + " EB_270_Details " + detail, events);
                Assert.Contains("AddRelatedActivity EB_270_Details " + detail + " EB_270 " + parent, events);
                Assert.Contains("EndActivity EB_270_Details " + detail, events);
            }
            // The parent activity is ended last, after every detail has ended.
            Assert.Equal("EndActivity EB_270 " + parent, events.Last());
        }

        [Fact]
        public void Writes271ResponseAnd835Payment()
        {
            XmlDocument doc = Activities("<EB_271><SubmitterTransactionIdentifier>T1</SubmitterTransactionIdentifier><SourcePrimaryIdentifier>S1</SourcePrimaryIdentifier>" +
                "<SubscriberPrimaryIdentifier>M1</SubscriberPrimaryIdentifier><EB_271_Details><BenefitQuantity>3</BenefitQuantity></EB_271_Details></EB_271>" +
                "<CLM_835><PatientAccountNumber>P7</PatientAccountNumber><TotalClaimChargeAmount>12.50</TotalClaimChargeAmount></CLM_835>");

            string[] events = Events(() => { BAMWriter.Write_271_Response_BAM(doc); BAMWriter.Write_835_Response_BAM(doc); });

            string response = Id(events, "BeginActivity EB_271 ");
            string detail = Id(events, "BeginActivity EB_271_Details ");
            Assert.Contains(events, e => e.StartsWith("UpdateActivity EB_271_Details " + detail) && e.Contains("BenefitQuantity=3"));
            Assert.Contains("AddRelatedActivity EB_271 " + response + " EB_271_Details " + detail, events);
            Assert.Contains("AddRelatedActivity EB_271_Details " + detail + " EB_271 " + response, events);
            Assert.Contains("EndActivity EB_271 " + response, events);
            string payment = Id(events, "BeginActivity CLM_835 ");
            // The expected text concatenates the decimal, so it follows the current culture and
            // keeps its scale: 12.50m gives "12.50", not "12.5".
            Assert.Contains(events, e => e.StartsWith("UpdateActivity CLM_835 " + payment) && e.Contains("TotalClaimChargeAmount=" + 12.50m) && e.Contains("PatientAccountNumber=P7"));
            Assert.Contains("EndActivity CLM_835 " + payment, events);
        }

        [Fact]
        public void Writes837IClaimWithTwoDigitYearsSplitAfter27()
        {
            // Dates are YYMMDD with two-digit years: the test expects 270101 to become 1 January
            // 2027 and 280101 to become 1 January 1928, one on each side of the split.
            XmlDocument doc = Activities("<CLM_837I><ReceiveClaim>270101</ReceiveClaim><InterchangeDate>280101</InterchangeDate><TotalClaimCharge>99.95</TotalClaimCharge></CLM_837I>");

            string[] events = Events(() => BAMWriter.Write_837I_Request_BAM(doc));

            string claim = Id(events, "BeginActivity CLM_837I ");
            string update = events.Single(e => e.StartsWith("UpdateActivity CLM_837I " + claim));
            // The expected DateTime text is built by concatenation, so it uses the current
            // culture's default format.
            Assert.Contains("ReceiveClaim=" + new DateTime(2027, 1, 1), update);
            Assert.Contains("InterchangeDate=" + new DateTime(1928, 1, 1), update);
            Assert.Contains("TotalClaimCharge=" + 99.95m, update);
            Assert.Equal("EndActivity CLM_837I " + claim, events.Last());
        }

        [Fact]
        public void CompletesTheAvailityRequestActivityWithItsResponse()
        {
            XmlDocument request = Activities("<Availity_Realtime_Messaging><TranCode>270</TranCode></Availity_Realtime_Messaging>");
            XmlDocument response = Activities("<Availity_Realtime_Messaging><ResponseMessageFormat>X12</ResponseMessageFormat></Availity_Realtime_Messaging>");
            // The id returned by the request call is passed to the response call, so both calls
            // work on one activity.
            string id = null;

            string[] requestEvents = Events(() => id = BAMWriter.Write_Availity_Realtime_Messaging_Request_BAM(request));
            string[] responseEvents = Events(() => BAMWriter.Write_Availity_Realtime_Messaging_Response_BAM(response, id));

            // The request only begins and updates the activity and does not end it; the response
            // adds its update and then ends it, with exactly these lines in this order.
            Assert.Equal(new[] { "BeginActivity Availity_Realtime_Messaging " + id, "UpdateActivity Availity_Realtime_Messaging " + id + " TranCode=270" }, requestEvents);
            Assert.Equal(new[] { "UpdateActivity Availity_Realtime_Messaging " + id + " ResponseMessageFormat=X12", "EndActivity Availity_Realtime_Messaging " + id }, responseEvents);
            // A root that holds no Availity record gives null instead of an activity id.
            Assert.Null(BAMWriter.Write_Availity_Realtime_Messaging_Request_BAM(Activities("")));
        }
    }
}
