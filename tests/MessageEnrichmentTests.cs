/*
 * Exercises the pipeline component that wraps an X12 body in a configured root element together
 * with header elements parsed from the ISA and GS segments. It also covers the component's
 * property-bag persistence and the header serializer called directly. The main test puts the raw
 * segments into the message context under the EDI property schema, runs Execute, reloads the
 * rewritten body and checks it by XPath.
 */
using System.IO;
using System.Text;
using System.Xml;
using BTS_Utilities.MessageEnrichmentLibrary;
using HIPAA_Pipelines;
using Microsoft.BizTalk.Component.Interop;
using Microsoft.BizTalk.Message.Interop;
using Xunit;

namespace Tests
{
    public class MessageEnrichmentTests
    {
        const string EdiProperties = "http://schemas.microsoft.com/Edi/PropertySchema";
        const string Isa = "ISA*00*          *00*          *ZZ*SUBMITTER01    *ZZ*RECEIVER01     *261214*1200*U*00401*000000042*0*T*:";
        const string Gs = "GS*HC*SUBMITTER01*RECEIVER01*20261214*1200*7*X*004010X096A1";

        /// <summary>
        /// The prefixes map to the configured root namespace, the header namespace and the X12
        /// transaction namespace used in the assertions.
        /// </summary>
        static XmlNamespaceManager Names(XmlDocument doc)
        {
            XmlNamespaceManager names = new XmlNamespaceManager(doc.NameTable);
            names.AddNamespace("e", "urn:enriched");
            names.AddNamespace("h", "http://EDI/Headers");
            names.AddNamespace("x", "http://schemas.microsoft.com/BizTalk/EDI/X12/2006");
            return names;
        }

        static PropertyBag Configuration(string rootName, string rootNamespace)
        {
            PropertyBag bag = new PropertyBag();
            // PropertyBag.Write takes its value by ref as object, so the strings are first held in
            // object locals.
            object name = rootName, ns = rootNamespace;
            bag.Write("RootName", ref name);
            bag.Write("RootNamespace", ref ns);
            return bag;
        }

        [Fact]
        public void WrapsTheMessageWithItsHeadersAndPromotesItsType()
        {
            MessageEnrichmentComponent component = new MessageEnrichmentComponent();
            component.Load(Configuration("Enriched", "urn:enriched"), 0);
            // The non-ASCII text checks that the body keeps its characters when it is rewritten.
            BaseMessage message = new BaseMessage(new MemoryStream(Encoding.UTF8.GetBytes("<x:X12_00401_837_I xmlns:x='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'><ST>Müller</ST></x:X12_00401_837_I>")));
            BaseMessageContext context = (BaseMessageContext)message.Context;
            // Both segments end in "~", and the wrapper is expected to report that character as
            // SegmentTerminator and "*" as DataElementSeparator.
            context.Write("ISA_Segment", EdiProperties, Isa + "~");
            context.Write("GS_Segment", EdiProperties, Gs + "~");
            PipelineContext pipeline = new PipelineContext();

            component.Execute(pipeline, message);

            // PreserveWhitespace keeps whitespace-only text, which ISA02's ten spaces need;
            // without it that element would load as empty.
            XmlDocument body = new XmlDocument { PreserveWhitespace = true };
            body.Load(message.BodyPart.Data);
            XmlNamespaceManager names = Names(body);
            Assert.Equal("000000042", body.SelectSingleNode("/e:Enriched/h:Headers/h:ISA/h:ISA13", names).InnerText);
            Assert.Equal("          ", body.SelectSingleNode("/e:Enriched/h:Headers/h:ISA/h:ISA02", names).InnerText);
            Assert.Equal("~", body.SelectSingleNode("/e:Enriched/h:Headers/h:ISA/h:SegmentTerminator", names).InnerText);
            Assert.Equal("*", body.SelectSingleNode("/e:Enriched/h:Headers/h:ISA/h:DataElementSeparator", names).InnerText);
            Assert.Equal("004010X096A1", body.SelectSingleNode("/e:Enriched/h:Headers/h:GS/h:GS08", names).InnerText);
            Assert.Equal("Müller", body.SelectSingleNode("/e:Enriched/TransactionSet/x:X12_00401_837_I/ST", names).InnerText);
            // The promoted message type is the configured namespace and root name joined by "#".
            Assert.Equal("urn:enriched#Enriched", context.Read("MessageType", "http://schemas.microsoft.com/BizTalk/2003/system-properties"));
            // The new body stream must be registered with the pipeline's resource tracker.
            Assert.Contains(message.BodyPart.Data, ((ResourceTracker)pipeline.ResourceTracker).Resources);
        }

        [Fact]
        public void LoadsWhatSaveWritesAndKeepsPropertiesMissingFromTheBag()
        {
            MessageEnrichmentComponent saved = new MessageEnrichmentComponent { RootName = "Enriched", RootNamespace = "urn:enriched" };
            PropertyBag bag = new PropertyBag();
            // Loading a second, empty bag must leave the values read from the first one in place.
            saved.Save(bag, true, true);
            MessageEnrichmentComponent loaded = new MessageEnrichmentComponent();

            loaded.Load(bag, 0);
            loaded.Load(new PropertyBag(), 0);

            Assert.Equal("Enriched", loaded.RootName);
            Assert.Equal("urn:enriched", loaded.RootNamespace);
        }

        [Fact]
        public void ReadsAnIsaSegmentWithoutTerminator()
        {
            // Without a trailing "~" no SegmentTerminator element is written, but ISA16 is still
            // read. The CRLF after GS is not carried into GS08.
            XmlDocument headers = EDIHeaders.SerializeX12Headers(Isa, Gs + "\r\n");

            XmlNamespaceManager names = Names(headers);
            Assert.Equal(":", headers.SelectSingleNode("/h:Headers/h:ISA/h:ISA16", names).InnerText);
            Assert.Null(headers.SelectSingleNode("/h:Headers/h:ISA/h:SegmentTerminator", names));
            Assert.Equal("004010X096A1", headers.SelectSingleNode("/h:Headers/h:GS/h:GS08", names).InnerText);
            Assert.Equal("7", headers.SelectSingleNode("/h:Headers/h:GS/h:GS06", names).InnerText);
        }
    }
}
