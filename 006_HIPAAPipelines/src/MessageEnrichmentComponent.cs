using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.BizTalk;
using Microsoft.BizTalk.Component;
using Microsoft.BizTalk.Component.Interop;
using Microsoft.BizTalk.Message.Interop;
using System.Text;

using BTS_Utilities.MessageEnrichmentLibrary;

namespace HIPAA_Pipelines
{
	#region Pipeline Component: Message Enrichment
	
	/// <summary>
	/// Defines the message enrichment component.
	/// </summary>
	[ComponentCategory(CategoryTypes.CATID_PipelineComponent)]
	[ComponentCategory("9d0e4100-4cce-4536-83fa-4a5040674ad6")]
	[ComponentCategory("9d0e410d-4cce-4536-83fa-4a5040674ad6")]
    [System.Runtime.InteropServices.Guid("9d0e4103-4cce-4536-83fa-4a5040674ad6")]
	public class MessageEnrichmentComponent : IBaseComponent, Microsoft.BizTalk.Component.Interop.IComponent, IPersistPropertyBag, IComponentUI
	{		
		/// <summary>
		/// The resource manager.
		/// </summary>
		private static ResourceManager resManager
                = new ResourceManager("HIPAA_Pipelines.MessageEnrichmentComponent", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Gets the name of the component.
        /// </summary>
        /// <value>The name of the component.</value>
        public string Name
        {
            get { return "EDI Message Enrichment Component"; }
        }

        /// <summary>
        /// Gets the version of the component.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get { return "1.0"; }
        }

        
        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return "Message Enrichment of EDI Envelope Information"; }
        }
				
		
		/// <summary>
		/// Gets the icon.
		/// </summary>
		/// <value>The icon.</value>
		public IntPtr Icon
		{
			// A zero handle means the component shows no custom icon in the toolbox.
			get { return System.IntPtr.Zero; }
		}


        /// <summary>
        /// Validates the specified project system.
        /// </summary>
        /// <param name="projectSystem">The project system.</param>
        /// <returns>Returns "null" not implemented.</returns>
		public IEnumerator Validate(object projectSystem)
		{
			// Returning null reports no design-time validation errors.
			return null;
		}
		
		
		// save root name variable
		private string _rootName;
        /// <summary>
        /// Gets or sets the name of the root.
        /// </summary>
        /// <value>The name of the root.</value>
		public string RootName
		{
			get{ return _rootName;}
			set{ _rootName = value;}
		}
		
		// save root namespace variable
		private string _rootNamespace;
        /// <summary>
        /// Gets or sets the root namespace.
        /// </summary>
        /// <value>The root namespace.</value>
		public string RootNamespace
		{
			get{ return _rootNamespace;}
			set{ _rootNamespace = value;}
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageEnrichmentComponent"/> class.
        /// </summary>
        public MessageEnrichmentComponent()
        {
        }
		
		/// <summary>
		/// Inits the new.
		/// </summary>
		public void InitNew()
		{
		}
				
		/// <summary>
		/// Gets the class ID.
		/// </summary>
		/// <param name="classID">The class ID.</param>
		public void GetClassID(out Guid classID)
		{
			// This class ID is what the pipeline designer stores to identify the component, so
			// changing it detaches existing pipeline configurations from this component.
			classID = new Guid("48BEC85A-20EE-40ad-BFD0-319B59A0DDBC");
		}
		
		/// <summary>
		/// Loads the specified property bag.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <param name="errorLog">The error log.</param>
		public void Load(IPropertyBag propertyBag, int errorLog)
		{
		    // read the value of the "RootName" element from the property bag
			// if the value is there then set the variable
			// otherwise leave the variable set to the value as a default
			string s;
			// A null result means the property was absent, and in that case RootName keeps its
			// current value.
			s = (string)ReadPropertyBag(propertyBag, "RootName");
            if (s != null) RootName = s; 
			
			// read the value of the "RootNamespace" element from the property bag
			// if the value is there then set the variable
			// otherwise leave the variable set to the value as a default
			s = (string)ReadPropertyBag(propertyBag, "RootNamespace");
            if (s != null) RootNamespace = s; 
		}
		
		/// <summary>
		/// Saves the specified property bag.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <param name="clearDirty">if set to <c>true</c> [clear dirty].</param>
		/// <param name="saveAllProperties">if set to <c>true</c> [save all properties].</param>
		public void Save(IPropertyBag propertyBag, bool clearDirty, bool saveAllProperties)
		{
			// write the variable's value to the file it is associated with
			// the second parameter is the name of the element in the property bag
			// the third parameter is the value to write
			object val = RootName;
			// Values are written even when null, so an unset root name or namespace is persisted
			// as null.
			WritePropertyBag(propertyBag, "RootName", val);
			val = RootNamespace;
			WritePropertyBag(propertyBag, "RootNamespace", val);
		}
				
		/// <summary>
		/// Executes the method in this instance using the specified p context.
		/// </summary>
		/// <param name="pContext">The p context.</param>
		/// <param name="pInMsg">The p in MSG.</param>
		/// <returns></returns>
		public IBaseMessage Execute(IPipelineContext pContext, IBaseMessage pInMsg)
		{			
			// get the message body
			IBaseMessagePart bodyPart = pInMsg.BodyPart;
			string SystemPropertiesNamespace = "http://schemas.microsoft.com/BizTalk/2003/system-properties";
			string MessageName = "";
			
			// if it exists process it
			if (bodyPart != null){

				Stream originalStream = bodyPart.GetOriginalDataStream();
				    
				if (originalStream != null){
					
				    XmlDocument temp_doc = new XmlDocument();
					// A null resolver stops the load from fetching any external DTDs or entities
					// that the incoming XML refers to.
					temp_doc.XmlResolver = null;
					temp_doc.Load(originalStream);
					
				    IBaseMessageContext context = pInMsg.Context;
					// The ISA and GS envelope segments are read from the EDI property schema
					// namespace. The "as string" cast yields null when a property is absent or not
					// a string, and that null is passed straight on to SerializeX12Headers.
					string ISA_Context = context.Read("ISA_Segment", "http://schemas.microsoft.com/Edi/PropertySchema") as string;
					string GS_Context = context.Read("GS_Segment", "http://schemas.microsoft.com/Edi/PropertySchema") as string;
				    

				
				    // The original document is wrapped under the configured root name and
				    // namespace, with the serialized X12 headers supplied as the only extra
				    // document.
				    XmlDocument updated_doc = BTS_Utilities.MessageEnrichmentLibrary.EDIHeaders.CreateEDIMessage(
						temp_doc, 
						RootName, 
						RootNamespace, 
						new XmlDocument[] { BTS_Utilities.MessageEnrichmentLibrary.EDIHeaders.SerializeX12Headers(ISA_Context, GS_Context) });

				
				    // set the message name
				    MessageName = RootNamespace + "#" + RootName;
				
				
				    // construct a memory stream to hold the enriched message
				
					byte[] bArray = System.Text.Encoding.UTF8.GetBytes(updated_doc.OuterXml);
					
					MemoryStream enrichedStream = new MemoryStream();
		            enrichedStream.Write(bArray, 0, bArray.Length);
		            // The stream is rewound so that later pipeline stages read the enriched body
		            // from its start rather than from its end.
		            enrichedStream.Position = 0;
		            bodyPart.Data = enrichedStream;
		            // The pipeline's resource tracker takes ownership of the stream, so it stays
		            // alive after Execute returns and is disposed with the pipeline's resources.
		            pContext.ResourceTracker.AddResource(enrichedStream);
			} 
		}
		
		 // The context property "MessageType" is promoted in the system-properties namespace. The
		 // promotion happens even when there is no body or original stream, and MessageName is then
		 // the empty string.
		 pInMsg.Context.Promote( "MessageType", SystemPropertiesNamespace, MessageName);
			
		    return pInMsg;  
				  
		}
	
		

		#region Utility functionality

        /// <summary>
        /// Reads a property from the property bag.
        /// </summary>
        /// <param name="pb">The property bag.</param>
		/// <param name="propName">Name of the property.</param>
        /// <returns>The value of the property.</returns>
		private static object ReadPropertyBag(IPropertyBag pb, string propName)
		{
			object val = null;
			try
			{
				// A property missing from the bag surfaces as an ArgumentException, which is
				// caught below. The method then returns null so that callers keep their current
				// value.
				pb.Read(propName, out val, 0);
			}
			catch(ArgumentException)
			{
				return val;
			}
			catch(Exception ex)
			{
				// Any other failure is rethrown as an ApplicationException carrying only the
				// message, so the original exception type and stack trace are lost.
				throw new System.ApplicationException(ex.Message);
			}
			return val;
		}
		
		/// <summary>
		/// Writes a property to the property bag.
		/// </summary>
		/// <param name="pb">Property bag.</param>
		/// <param name="propName">Name of property.</param>
		/// <param name="val">Value of property.</param>
		private static void WritePropertyBag(IPropertyBag pb, string propName, object val)
		{
			try
			{
				pb.Write(propName, ref val);
			}
			catch(Exception ex)
			{
				// Write failures are rethrown the same way as read failures, keeping only the
				// message.
				throw new System.ApplicationException(ex.Message);
			}
		}

		#endregion
	}
	
	#endregion
	
}
