/*
 * Tests the BAM schema builder twice: once end to end, by running BTSUtilityTester on an exported
 * BAM definition and loading the schema file it writes, and once by calling
 * BAM_XSD_Builder.BuildBAMXSD directly on an export held in memory. The assertions query the
 * result with XPath through the xs prefix that Names binds.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
    public class BAMSchemaTests
    {
        const string Bam = "http://schemas.microsoft.com/BizTalkServer/2004/10/BAM";
        const string Xs = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// XPath has no default namespace, so schema elements can only be reached through a prefix,
        /// bound here to the XML Schema namespace.
        /// </summary>
        static XmlNamespaceManager Names(XmlDocument doc)
        {
            XmlNamespaceManager names = new XmlNamespaceManager(doc.NameTable);
            names.AddNamespace("xs", Xs);
            return names;
        }

        [Fact]
        public void WritesTheActivitySchemaOfAnExport()
        {
            string folder = ProgramRunner.NewFolder();
            File.WriteAllText(Path.Combine(folder, "export.xml"),
                "<BAMDefinition xmlns='" + Bam + "'><Activity Name='CLM_837I'>" +
                "<Checkpoint Name='ReceiveClaim' DataType='DATETIME'/><Checkpoint Name='TotalClaimCharge' DataType='FLOAT'/>" +
                "<Checkpoint Name='PatientAccountNumber' DataType='NVARCHAR'/><Checkpoint Name='LineCount' DataType='INT'/>" +
                "<Checkpoint Name='PaidAmount' DataType='DECIMAL'/>" +
                "</Activity></BAMDefinition>");

            // The tool gets the input file through /D, the output through /O and the target
            // namespace through /N; the test then expects schema.xsd in the same folder as
            // export.xml.
            var run = ProgramRunner.Run("BTSUtilityTester", folder, null, "/D:export.xml", "/O:schema.xsd", "/N:http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");

            Assert.Contains("Completed writing document.", run.Output);
            XmlDocument schema = new XmlDocument();
            schema.Load(Path.Combine(folder, "schema.xsd"));
            Assert.Equal("http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema", schema.DocumentElement.GetAttribute("targetNamespace"));
            XmlNodeList items = schema.SelectNodes("//xs:element[@name='CLM_837I']/xs:complexType/xs:sequence/xs:element", Names(schema));
            // Each checkpoint's DataType is expected to map to an XSD type in export order:
            // DATETIME to xs:dateTime, FLOAT to xs:float, NVARCHAR to xs:string and INT to xs:int.
            Assert.Equal(new[] { "ReceiveClaim xs:dateTime", "TotalClaimCharge xs:float", "PatientAccountNumber xs:string", "LineCount xs:int" },
                new[] { Item(items[0]), Item(items[1]), Item(items[2]), Item(items[3]) });
            Assert.Equal("0", ((XmlElement)items[0]).GetAttribute("minOccurs"));
            // For the DECIMAL checkpoint only the element name is checked.
            Assert.Equal("PaidAmount", items[4].Attributes["name"].Value);
        }

        /// <summary>
        /// Gives "name type", for example "LineCount xs:int"; an element without either attribute
        /// throws NullReferenceException.
        /// </summary>
        static string Item(XmlNode element)
        {
            return element.Attributes["name"].Value + " " + element.Attributes["type"].Value;
        }

        [Fact]
        public void NestsDetailsInTheirParentAndLeavesMissingActivitiesEmpty()
        {
            XmlDocument export = new XmlDocument();
            // The export holds only the details activity, with no EB_271 parent activity and no
            // CLM_837I.
            export.LoadXml("<BAMDefinition xmlns='" + Bam + "'><Activity Name='EB_271_Details'><Checkpoint Name='BenefitQuantity' DataType='INT'/></Activity></BAMDefinition>");

            XmlDocument schema = new XmlDocument();
            schema.LoadXml(BTS_Utilities.BAM_XSD_Builder.BuildBAMXSD(export, "urn:test"));

            XmlNamespaceManager names = Names(schema);
            // EB_271_Details is expected inside an EB_271 element under Root, even though the
            // export defines no EB_271 activity.
            Assert.NotNull(schema.SelectSingleNode("/xs:schema/xs:element[@name='Root']/xs:complexType/xs:sequence/xs:element[@name='EB_271']" +
                "/xs:complexType/xs:sequence/xs:element[@name='EB_271_Details']/xs:complexType/xs:sequence/xs:element[@name='BenefitQuantity']", names));
            // CLM_837I, which the export lacks, must get no child elements in its sequence.
            Assert.Empty(schema.SelectNodes("//xs:element[@name='CLM_837I']/xs:complexType/xs:sequence/*", names));
            // EB_271 holds exactly one child, the nested details element.
            Assert.Single(schema.SelectNodes("//xs:element[@name='EB_271']/xs:complexType/xs:sequence/*", names));
        }
    }
}
