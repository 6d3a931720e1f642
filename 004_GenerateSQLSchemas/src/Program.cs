using System;

namespace Generate_SQL_Schemas
{
    /// <summary>
    /// Console entry point: every argument must carry /f and a value after its colon, otherwise it
    /// stops at the first one that lacks them, and a file is written once per /f argument.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if(args.Length > 0)
            {
                System.Console.WriteLine("Running with the ARGS:" + args[0]);
            }
            else
            {
                System.Console.WriteLine("No Args presented.  Please use the /F:FileName for the output of the XSD File.");
                System.Console.WriteLine("This utility parses SQL Tables and generates an applicable XSD Schema for use with the BizTalk SQL Adapater.");
            }

            var strXSDFilePath = "";

            foreach (var ComArg in args)
            {
                var FileParamCharArrary = new char[] { ':' };
                // Limit 2 keeps any later colons in the path, so "/F:C:\a.xsd" gives
                // "C:\a.xsd".
                var strXSDHunk = ComArg.Split(FileParamCharArrary, 2, StringSplitOptions.RemoveEmptyEntries);
                // Match is case-insensitive and anywhere in the argument, so "x/F" also counts. An
                // argument with nothing after its colon is not a file parameter.
                if (ComArg.ToLower().Contains("/f") && strXSDHunk.Length == 2)
                {
                    strXSDFilePath = strXSDHunk[1];

                    var doc = new System.Xml.XmlDocument();
                    var strBuiltSchema = BTS_Utilities.SQLInsert_XSD_Builder.BuildSQLInsertSchema();

                    // LoadXml throws if the built string is not well-formed, so nothing is saved.
                    doc.LoadXml(strBuiltSchema);
                    doc.Save(strXSDFilePath);
                    System.Console.WriteLine("File saved to:" + strXSDFilePath);
                    System.Console.WriteLine("Exiting successfully.");
                }
                else
                {
                    System.Console.WriteLine("Unable to find the /F:FileName parameter for output of the XSD File");
                    System.Console.WriteLine("Exiting without writing file.");
                    break;
                }
            }
        }
    }
}
