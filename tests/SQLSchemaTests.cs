/*
 * Runs the Generate_SQL_Schemas program against the HealthcareClaims database and checks the
 * insert schema it writes. The first test parses the XSD and checks the tables under the "after"
 * element, the identity attributes and several column types. The second checks that without the
 * "/F:" argument nothing is written.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Tests
{
    // Needs the HealthcareClaims database that stubs/start-mariadb.sh starts and loads.
    public class SQLSchemaTests
    {
        [Fact]
        public void WritesTheInsertSchemaOfTheHealthcareClaimsTables()
        {
            string folder = ProgramRunner.NewFolder();

            // The output file name is taken only from the "/F:" form, and it is written into the
            // working folder.
            var run = ProgramRunner.Run("Generate_SQL_Schemas", folder, null, "/F:HealthcareClaims.xsd");

            Assert.Contains("Exiting successfully.", run.Output);
            XmlDocument schema = new XmlDocument();
            schema.Load(Path.Combine(folder, "HealthcareClaims.xsd"));
            XmlNamespaceManager names = new XmlNamespaceManager(schema.NameTable);
            names.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
            // Each table of the schema is a child element of the "after" element, and 17 are
            // expected.
            XmlNodeList tables = schema.SelectNodes("//xs:element[@name='after']/xs:complexType/xs:sequence/xs:element", names);
            Assert.Equal(17, tables.Count);
            foreach (XmlNode table in tables)
            {
                string name = table.Attributes["name"].Value;
                // Every table needs an int key attribute named after it, so table "Claim" needs
                // "ClaimID", plus exactly one reference to updategram:at-identity.
                Assert.NotNull(table.SelectSingleNode("xs:complexType/xs:attribute[@name='" + name + "ID' and @type='xs:int']", names));
                Assert.Single(table.SelectNodes("xs:complexType/xs:attribute[@ref='updategram:at-identity']", names).Cast<XmlNode>());
            }
            XmlNode claim = schema.SelectSingleNode("//xs:element[@name='Claim']/xs:complexType", names);
            Assert.Equal("xs:string", claim.SelectSingleNode("xs:attribute[@name='TotalClaimCharge']", names).Attributes["type"].Value);
            Assert.Equal("xs:string", claim.SelectSingleNode("xs:attribute[@name='ReceiveClaim']", names).Attributes["type"].Value);
            // Sixteen Interchange attributes are expected to be typed xs:string.
            Assert.Equal(16, schema.SelectNodes("//xs:element[@name='Interchange']/xs:complexType/xs:attribute[@type='xs:string']", names).Count);
        }

        [Fact]
        public void WritesNothingWithoutTheFileArgument()
        {
            string folder = ProgramRunner.NewFolder();

            var run = ProgramRunner.Run("Generate_SQL_Schemas", folder, null, "HealthcareClaims.xsd");

            Assert.Contains("Exiting without writing file.", run.Output);
            // A bare file name is not accepted as the file argument, so the folder must stay
            // completely empty.
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}
