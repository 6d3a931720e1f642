/*
 * Reads /D, /O and /N switches, loads the XML document named by /D, and passes it with the /N
 * namespace to BAM_XSD_Builder.BuildBAMXSD. It then parses the returned string as XML and saves it
 * to the /O path.
 */
using System;
using System.Xml;

namespace BTSUtilityTester {
    class Program {
        static void Main(string[] args) {
            // With no arguments, or "/?" as the first one, it prints usage and exits before
            // anything is loaded.
            if (args.Length == 0 || args[0] == "/?") {
                Console.WriteLine("Pleae use the following commands: /D|DocumentName /O|OutputDocumentName /N|TargetNamespace (http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema)");
                return;
            }
            
            XmlDocument oDoc = new XmlDocument();
            string sDocName = "";
            string sOutputDoc = "";
            string sNamespace = "";
            foreach (string param in args) {
                char[] delimeter = { ':' };
                // Matching uses StartsWith on the lowered argument, so a value holding "/d", "/o"
                // or "/n" sets no other value. A later argument overrides an earlier one.
                if (param.ToLower().StartsWith("/d")) {
                    // Splitting into at most two parts keeps later colons in the value, so
                    // "/D:C:\in.xml" yields "C:\in.xml". A switch with no colon leaves one part,
                    // and index 1 throws.
                    string[] sParts = param.Split(delimeter, 2, StringSplitOptions.RemoveEmptyEntries);
                    sDocName = sParts[1];
                }

                if (param.ToLower().StartsWith("/o")) {
                    string[] sParts = param.Split(delimeter, 2, StringSplitOptions.RemoveEmptyEntries);
                    sOutputDoc = sParts[1];
                }

                if (param.ToLower().StartsWith("/n")) {
                    string[] sParts = param.Split(delimeter, 2, StringSplitOptions.RemoveEmptyEntries);
                    sNamespace = sParts[1];
                }
            }
            oDoc.Load(sDocName);
            
            string sXSDString = BTS_Utilities.BAM_XSD_Builder.BuildBAMXSD(oDoc, sNamespace);

            XmlDocument bamDoc = new XmlDocument();
            // Parsing the builder's string here means text that is not well-formed XML throws
            // before any output file is written.
            bamDoc.LoadXml(sXSDString);

            // save the output document
            bamDoc.Save(sOutputDoc);

            Console.WriteLine("Completed writing document.");
            Console.WriteLine("Press any key to exit.");
            // Holds the console open until a line is entered.
            Console.ReadLine();

        }
    }
}
