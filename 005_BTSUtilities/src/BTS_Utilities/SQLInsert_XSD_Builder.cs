/*
 * Builds an XSD schema for SQL updategram insert requests by reading column metadata from a SQL
 * Server database. BuildSQLInsertSchema writes a fixed header of nested Request, sync and after
 * elements, then takes seventeen hard-coded table names in turn. For each one it opens an element,
 * gets that table's attribute declarations from LoopThroughTable, and closes the element.
 * LoopThroughTable reads one table's schema and turns each column into an xs:attribute with an
 * integer or string type. The two methods share no state, and progress is written to the console.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;

namespace BTS_Utilities {
    public class SQLInsert_XSD_Builder {
        /// <summary>
        /// Returns the whole schema as one string; if any table lookup throws, the exception leaves
        /// this method and no partial schema is returned.
        /// </summary>
        public static string BuildSQLInsertSchema() {
            StringBuilder sb = new StringBuilder();

            // The root sets targetNamespace and elementFormDefault qualified, so every element
            // declared below belongs to that namespace in instance documents.
            sb.Append("<xs:schema xmlns:tns=\"Http://Healthcare\" xmlns:b=\"http://schemas.microsoft.com/BizTalk/2003\" xmlns:upgd=\"urn:schemas-microsoft-com:xml-updategram\" " +
                                                                            "attributeFormDefault=\"unqualified\" elementFormDefault=\"qualified\" targetNamespace=\"Http://Healthcare\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">");
            // The relative schemaLocation points to updategram_identity.xsd one folder above the
            // generated file, so the output must be saved where that path resolves.
            sb.Append("<xs:import schemaLocation=\"..\\updategram_identity.xsd\" namespace=\"urn:schemas-microsoft-com:xml-updategram\" />");
            sb.Append("<xs:annotation><xs:appinfo><b:references><b:reference targetNamespace=\"urn:schemas-microsoft-com:xml-updategram\" /></b:references></xs:appinfo></xs:annotation><xs:element name=\"Request\"><xs:complexType><xs:sequence>");
            // The xmlns:updategram declaration sits on this element, so the updategram prefix is
            // in scope only for its descendants. The at-identity reference appended per table
            // relies on this, because the table elements are nested inside.
            sb.Append("<xs:element xmlns:updategram=\"urn:schemas-microsoft-com:xml-updategram\" updategram:Prefix=\"updg\" minOccurs=\"1\" maxOccurs=\"unbounded\" name=\"sync\"><xs:complexType><xs:sequence>");
            // Several after blocks may appear, and none is required, within each sync.
            sb.Append("<xs:element updategram:Prefix=\"updg\" minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"after\"><xs:complexType><xs:sequence>");

            // One variable is reused for every table; each block below sets it, logs it, and then
            // uses it for both the element name and the column lookup.
            string TableName = "";

            //Loop Through Each Table and Create a Record in the XSD
            TableName = "Interchange"; System.Console.WriteLine("Working on:" + TableName);
            // Each table element is optional and repeatable. Because they sit in one xs:sequence,
            // their order here is the order instance documents must follow, so reordering these
            // blocks changes which documents validate.
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "FunctionalGroup"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "TransactionSet"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "Patient"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "Subscriber"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "Claim"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "ClaimLineItems"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "ClaimPayments"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "ClaimPaymentLineItems"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "EBRHeader"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "EBRClaim"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "EBRClaimMessage"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "EBRClaimError"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "EBRClaimAdjudication"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "EBRPayer"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "BillingPayToProvider"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            TableName = "ProcessingError"; System.Console.WriteLine("Working on:" + TableName);
            sb.Append("<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"" + TableName + "\"><xs:complexType>");
            sb.Append(LoopThroughTable(TableName));
            sb.Append("</xs:complexType></xs:element>");

            // Closes, innermost first, the sequence, complexType and element wrappers opened for
            // after, sync and Request. It then adds a Response element holding a single Success
            // child of any type. The number of closing tags must match the openings in the header
            // lines.
            sb.Append("</xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element><xs:element name=\"Response\"><xs:complexType><xs:sequence><xs:element name=\"Success\" type=\"xs:anyType\" /></xs:sequence></xs:complexType></xs:element></xs:schema>");

            return sb.ToString();
        }

        /// <summary>
        /// Produces only attribute declarations; the caller supplies the surrounding xs:element and
        /// xs:complexType tags.
        /// </summary>
        public static string LoopThroughTable(string TableName) {
            StringBuilder sb = new StringBuilder();
            // Targets the default local instance with Windows authentication; the database name is
            // fixed here for every table.
            string ConnectionString = "Server=.;Database=HealthcareClaims;Trusted_Connection=True;";

            // The name is bracket-quoted, with any closing bracket doubled, so a name "a]b"
            // becomes [a]]b]. A null name becomes the empty identifier [].
            string SQL = "Select * from [" + (TableName ?? "").Replace("]", "]]") + "]";
            DataAdapter dap = new SqlDataAdapter(SQL, ConnectionString);
            DataSet ds = new DataSet();
            // FillSchema reads column metadata only, with no rows. The adapter opens and closes
            // the connection itself, and an unknown table name raises a SqlException.
            dap.FillSchema(ds, SchemaType.Source);

            // A single select normally yields one table, but each result table would get its own
            // run of attributes plus its own identity reference.
            foreach (DataTable dt in ds.Tables) {
                foreach (DataColumn dc in dt.Columns) {
                    sb.Append("<xs:attribute name=\"" + dc.ColumnName + "\" ");

                    // Type names are matched by substring. Int16, Int32 and UInt32 map to xs:int,
                    // Int64 to xs:long and UInt64 to xs:unsignedLong. Decimal, Double, DateTime and
                    // Boolean fall through to xs:string.
                    if (dc.DataType.Name.ToLower().Contains("int")) {
                        // Besides the types listed above, UInt16 also contains "int" and becomes
                        // xs:int. Byte and SByte do not contain it, so they become xs:string.
                        sb.Append(dc.DataType == typeof(long) ? "type=\"xs:long\"/>" : dc.DataType == typeof(ulong) ? "type=\"xs:unsignedLong\"/>" : "type=\"xs:int\"/>");
                    }
                    else {
                        sb.Append("type=\"xs:string\"/>");
                    }
                    Console.WriteLine("\t\tCreating attribute:" + dc.ColumnName + " - " + dc.DataType);
                    
                }

                // Added after the column attributes of each table, so every table element can
                // carry the updategram identity attribute from the imported schema.
                sb.Append("<xs:attribute ref=\"updategram:at-identity\" />");
            }

            // For a table whose schema has no columns, only the identity reference is returned.
            return sb.ToString();
        }
    }
}
