// Does the pipeline host's part for MessageEnrichmentComponent on an 837I X12 XML file, then, as an
// orchestration would, removes empty subscribers from the enriched message and renumbers its HLs.
using System;
using System.IO;
using System.Xml;
using BTS_Utilities.HLRenumbering;
using HIPAA_Pipelines;
using Microsoft.BizTalk.Component.Interop;
using Microsoft.BizTalk.Message.Interop;

namespace EnrichmentExample
{
    class Program
    {
        /// <summary>
        /// Both segment properties are written under this namespace, and BaseMessageContext keys
        /// each value by namespace plus name, so a read must use the same namespace to find them.
        /// </summary>
        const string EdiProperties = "http://schemas.microsoft.com/Edi/PropertySchema";

        static void Main(string[] args)
        {
            // args[0] is the path of the 837I XML file; with no argument this throws
            // IndexOutOfRangeException.
            BaseMessage message = new BaseMessage(File.OpenRead(args[0]));
            // The cast is needed because Write exists only on the host-side class, while
            // IBaseMessageContext has only Read and Promote.
            BaseMessageContext context = (BaseMessageContext)message.Context;
            context.Write("ISA_Segment", EdiProperties, "ISA*00*          *00*          *ZZ*SUBMITTER01    *ZZ*RECEIVER01     *261214*1200*U*00401*000000001*0*T*:~");
            context.Write("GS_Segment", EdiProperties, "GS*HC*SUBMITTER01*RECEIVER01*20261214*1200*1*X*004010X096A1~");

            // IPropertyBag.Write takes a ref object, which is why the two values are held in
            // object locals first.
            PropertyBag configuration = new PropertyBag();
            object rootName = "X12EnrichedMessage_X12_00401_837_I";
            object rootNamespace = "http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I";
            configuration.Write("RootName", ref rootName);
            configuration.Write("RootNamespace", ref rootNamespace);

            MessageEnrichmentComponent component = new MessageEnrichmentComponent();
            // Load runs before Execute so that the root name and namespace are in the component's
            // configuration when it runs; 0 is passed as the error log.
            component.Load(configuration, 0);
            component.Execute(new PipelineContext(), message);

            XmlDocument enriched = new XmlDocument { PreserveWhitespace = true };
            // The body is read after Execute, so it holds whatever stream the component left in
            // BodyPart.Data.
            enriched.Load(message.BodyPart.Data);
            EDISyntax_837I.RemoveEmptySubscribers(enriched);
            Renumber_837I.Renumber(enriched);

            XmlWriterSettings indented = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(Console.Out, indented))
                enriched.Save(writer);
            Console.WriteLine();
            // Read returns null when nothing was written or promoted under this name, and the line
            // then ends after the label.
            Console.WriteLine("MessageType: " + context.Read("MessageType", "http://schemas.microsoft.com/BizTalk/2003/system-properties"));
        }
    }
}
