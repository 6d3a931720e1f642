/*
 * Turns healthcare eligibility and claim XML documents into BizTalk BAM activity records. Each
 * public writer selects repeated elements under the namespaced Root and starts one activity per
 * element with a fresh GUID. It copies matching child element values onto the activity's
 * properties through ReflectTypeAndSetValue, then commits and ends the activity. The 270 and 271
 * writers also create one detail activity per nested details element and link it to its parent.
 * The messaging request and response writers share one activity: the request leaves it open and
 * returns its ID, and the response fills that ID further and ends it.
 */
using System;
using System.Xml;
using System.Reflection;
using Microsoft.BizTalk;
using Microsoft.BizTalk.Bam.EventObservation;
using static GenerateTypedBamApi.OrchestrationESApi;

namespace BTS_Utilities
{
	/// <summary>
	/// Holds only static writers; each method builds its own namespace manager, so no state is
	/// shared between calls.
	/// </summary>
	public class BAMWriter
	{

		#region 270 BAM

		/// <summary>
		/// Records one EB_270 activity per EB_270 element under Root, each with its own detail
		/// activities; a document without such elements writes nothing.
		/// </summary>
		public static void Write_270_Request_BAM(XmlDocument Document)
		{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add BAM schema namespace

			// Only Root carries the ns0 prefix, so EB_270 and its children are matched in the
			// empty namespace; elements given a namespace in the input would not be found.
			string xPathEB_270 = "/ns0:Root/EB_270" ;
			XmlNodeList nodesEB_270 = Document.SelectNodes(xPathEB_270,nsmgr);
			EB_270 EB_270_Activity;

			for(int i = 0; i < nodesEB_270.Count; i++)
			{
				int iNodeIndex = i + 1 ;
				string SubmitterTransactionIdentifier;
				string SourcePrimaryIdentifier;
				string SubscriberPrimaryIdentifier;
				string ActivityID;

				// XPath positions start at 1, so loop index 0 selects EB_270[1]. This path then
				// limits both the property copy and the detail search to that one element.
				xPathEB_270 = "/ns0:Root/EB_270[" + iNodeIndex + "]" ;


				// Each EB_270 element must contain these three children. If one is missing,
				// SelectSingleNode returns null and reading InnerText throws, stopping the loop
				// before this element's activity is begun.
				SubmitterTransactionIdentifier	= Document.SelectSingleNode("/ns0:Root/EB_270[" + iNodeIndex + "]/SubmitterTransactionIdentifier"	,	nsmgr).InnerText;
				SourcePrimaryIdentifier			= Document.SelectSingleNode("/ns0:Root/EB_270[" + iNodeIndex + "]/SourcePrimaryIdentifier"			,	nsmgr).InnerText;
				SubscriberPrimaryIdentifier		= Document.SelectSingleNode("/ns0:Root/EB_270[" + iNodeIndex + "]/SubscriberPrimaryIdentifier"		,	nsmgr).InnerText;

				ActivityID						= SubmitterTransactionIdentifier + "_" + SourcePrimaryIdentifier + "_" + SubscriberPrimaryIdentifier;

				// A new GUID for each element means writing the same document twice yields
				// separate activities rather than updating earlier ones.
				EB_270_Activity	= new EB_270(System.Guid.NewGuid().ToString());
				EB_270_Activity.BeginEB_270Activity();

				//Get the nodes for EB_270[index]
				XmlNodeList nodes = Document.SelectNodes(xPathEB_270,nsmgr);
				//reflect the data type and set the value
				ReflectTypeAndSetValue(nodes, EB_270_Activity);

				// Built from the indexed path, so only the current element's own EB_270_Details
				// children are counted.
				string xPathEB_270_Details = xPathEB_270 + "/EB_270_Details";
				XmlNodeList EB_270_Details_Nodes = Document.SelectNodes(xPathEB_270_Details, nsmgr);
				for(int iDetail = 0; iDetail < EB_270_Details_Nodes.Count; iDetail++)
				{
					int iDetailNodeIndex = iDetail + 1 ;
					string xPathThisEB_270_Details = xPathEB_270 + "/EB_270_Details[" + iDetailNodeIndex + "]" ;
					string DetailActivityID;

					// Each detail is begun, filled, committed and ended inside the helper before
					// the parent is committed below. Its returned ID is what ties it to this
					// parent.
					DetailActivityID = Write_270_RequestDetails_BAM(Document, xPathThisEB_270_Details,EB_270_Activity);
					OrchestrationEventStream.AddRelatedActivity("EB_270",EB_270_Activity.ActivityID,"EB_270_Details",DetailActivityID );

				}

				EB_270_Activity.CommitEB_270Activity();
				EB_270_Activity.EndEB_270Activity();

			}
			
		}

		/// <summary>
		/// Writes a single detail activity for the element at xPathToChild and returns its GUID ID.
		/// The path should be indexed: if it matched several elements, ReflectTypeAndSetValue would
		/// copy each in turn onto the same activity, with later values overwriting earlier ones.
		/// </summary>
		internal static string Write_270_RequestDetails_BAM(XmlDocument Document,string xPathToChild, EB_270 parentObject)
		{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add the BAM schema namespace
			EB_270_Details EB_270_Details_Activity;
			
			EB_270_Details_Activity =  new EB_270_Details(System.Guid.NewGuid().ToString());
			EB_270_Details_Activity.BeginEB_270_DetailsActivity();

			//Get the nodes for EB_270_Details[index]
			XmlNodeList nodes = Document.SelectNodes(xPathToChild,nsmgr);
			//reflect the data type and set the value
			ReflectTypeAndSetValue(nodes, EB_270_Details_Activity);

			EB_270_Details_Activity.CommitEB_270_DetailsActivity();

			// Records the link from the detail's side, naming the parent by the ID of the activity
			// passed in; the caller adds the link in the other direction.
			OrchestrationEventStream.AddRelatedActivity("EB_270_Details",EB_270_Details_Activity.ActivityID,"EB_270",parentObject.ActivityID);
			EB_270_Details_Activity.CommitEB_270_DetailsActivity();
			EB_270_Details_Activity.EndEB_270_DetailsActivity();

			return EB_270_Details_Activity.ActivityID;

		}
		#endregion

		#region 271 BAM

		/// <summary>
		/// Follows the same steps as the 270 writer, applied to EB_271 elements and their
		/// EB_271_Details children.
		/// </summary>
		public static void Write_271_Response_BAM(XmlDocument Document)
		{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add BAM schema namespace

			string xPathEB_271 = "/ns0:Root/EB_271" ;
			XmlNodeList nodesEB_271 = Document.SelectNodes(xPathEB_271,nsmgr);
			EB_271 EB_271_Activity;

			for(int i = 0; i < nodesEB_271.Count; i++)
			{
				int iNodeIndex = i + 1 ;
				string SubmitterTransactionIdentifier;
				string SourcePrimaryIdentifier;
				string SubscriberPrimaryIdentifier;
				string ActivityID;

				xPathEB_271 = "/ns0:Root/EB_271[" + iNodeIndex + "]" ;


				SubmitterTransactionIdentifier	= Document.SelectSingleNode("/ns0:Root/EB_271[" + iNodeIndex + "]/SubmitterTransactionIdentifier"	,	nsmgr).InnerText;
				SourcePrimaryIdentifier			= Document.SelectSingleNode("/ns0:Root/EB_271[" + iNodeIndex + "]/SourcePrimaryIdentifier"			,	nsmgr).InnerText;
				SubscriberPrimaryIdentifier		= Document.SelectSingleNode("/ns0:Root/EB_271[" + iNodeIndex + "]/SubscriberPrimaryIdentifier"		,	nsmgr).InnerText;

				ActivityID						= SubmitterTransactionIdentifier + "_" + SourcePrimaryIdentifier + "_" + SubscriberPrimaryIdentifier;

				EB_271_Activity	= new EB_271(System.Guid.NewGuid().ToString());
				EB_271_Activity.BeginEB_271Activity();

				//Get the nodes for EB_271[index]
				XmlNodeList nodes = Document.SelectNodes(xPathEB_271,nsmgr);
				//reflect the data type and set the value
				ReflectTypeAndSetValue(nodes, EB_271_Activity);

				string xPathEB_271_Details = xPathEB_271 + "/EB_271_Details";
				XmlNodeList EB_271_Details_Nodes = Document.SelectNodes(xPathEB_271_Details, nsmgr);
				for(int iDetail = 0; iDetail < EB_271_Details_Nodes.Count; iDetail++)
				{
					int iDetailNodeIndex = iDetail + 1 ;
					string xPathThisEB_271_Details = xPathEB_271 + "/EB_271_Details[" + iDetailNodeIndex + "]" ;
					string DetailActivityID;

					DetailActivityID = Write_271_ResponseDetails_BAM(Document, xPathThisEB_271_Details,EB_271_Activity);
					OrchestrationEventStream.AddRelatedActivity("EB_271",EB_271_Activity.ActivityID,"EB_271_Details",DetailActivityID );

				}

				EB_271_Activity.CommitEB_271Activity();
				EB_271_Activity.EndEB_271Activity();

			}
			
		}

		/// <summary>
		/// Creates, fills, links and ends one EB_271_Details activity, and returns its ID so the
		/// caller can add the parent-to-detail link.
		/// </summary>
		internal static string Write_271_ResponseDetails_BAM(XmlDocument Document,string xPathToChild, EB_271 parentObject)
		{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add the BAM schema namespace
			EB_271_Details EB_271_Details_Activity;
			
			EB_271_Details_Activity =  new EB_271_Details(System.Guid.NewGuid().ToString());
			EB_271_Details_Activity.BeginEB_271_DetailsActivity();

			//Get the nodes for EB_271_Details[index]
			XmlNodeList nodes = Document.SelectNodes(xPathToChild,nsmgr);
			//reflect the data type and set the value
			ReflectTypeAndSetValue(nodes, EB_271_Details_Activity);

			EB_271_Details_Activity.CommitEB_271_DetailsActivity();

			OrchestrationEventStream.AddRelatedActivity("EB_271_Details",EB_271_Details_Activity.ActivityID,"EB_271",parentObject.ActivityID);

			EB_271_Details_Activity.EndEB_271_DetailsActivity();

			return EB_271_Details_Activity.ActivityID;

		}
		#endregion

		#region Common functions

		/// <summary>
		/// Copies each child element of every node in nodes onto the public instance property of
		/// the same name, ignoring case. Children with no such property, and empty children, are
		/// skipped, so the property keeps its prior value. Text and comment nodes have names such
		/// as "#text", so they never match. Conversion uses Convert.ChangeType, so a value that
		/// does not parse as the property's type throws and aborts the write.
		/// </summary>
		internal static void ReflectTypeAndSetValue(XmlNodeList nodes, object ObjectToSet)
		{
			Type objType = ObjectToSet.GetType();   
			object value;

			foreach(XmlNode Parent_Node in nodes)
			{
				XmlNodeList childNodes = Parent_Node.ChildNodes;
				foreach (XmlNode node in childNodes)
				{
					PropertyInfo info = objType.GetProperty(node.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase );

					if(info != null && node.InnerText.Length > 0)
					{
						// DateTime properties get six-digit dates reshaped first, because
						// Convert.ChangeType parses the string with the current culture and does
						// not read the compact form.
						if (info.PropertyType.UnderlyingSystemType == typeof(DateTime))
						{
							string dt = convertDT(node.InnerText);
							value = Convert.ChangeType(dt, info.PropertyType.UnderlyingSystemType);
						}
						else
						{
							value = Convert.ChangeType(node.InnerText, info.PropertyType.UnderlyingSystemType);
						}

						info.SetValue(ObjectToSet, value, null);
					}					
				}		
			}   
		}


		/// <summary>
		/// Reshapes a six-character YYMMDD string into MM/DD/YYYY. Input of any other length is
		/// returned unchanged, so eight-digit or already formatted values pass straight on to
		/// Convert.ChangeType.
		/// </summary>
		internal static string convertDT(string DTInbound)
		{
			string Year="";
			string Month="";
			string Day="";

			if(DTInbound.Length == 6)
			{
				Year = DTInbound.Substring(0,2);
				Month = DTInbound.Substring(2,2);
				Day = DTInbound.Substring(4,2);
			}
			else
			{
				return DTInbound;
			}

			// Two-digit years are windowed: 28 through 99 become 19xx, and 00 through 27 become
			// 20xx. So "45" gives "1945" and "12" gives "2012". Non-digit characters make
			// Convert.ToInt16 throw.
			if(Convert.ToInt16(Year) > 27)
			{
				Year = "19" + Year;
			}
			else
			{
				Year = "20" + Year;
			}

			return Month + "/" + Day + "/" + Year;
		}

		#endregion

		#region 837 BAM

		/// <summary>
		/// Writes one CLM_837I activity per CLM_837I element; it reads no identifiers and creates
		/// no detail activities.
		/// </summary>
		public static void Write_837I_Request_BAM(XmlDocument Document)
			{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add BAM schema namespace

			string xPathCLM_837I = "/ns0:Root/CLM_837I";
			XmlNodeList nodesCLM_837I = Document.SelectNodes(xPathCLM_837I,nsmgr);
			CLM_837I CLM_837I_Activity;
			for(int i = 0; i < nodesCLM_837I.Count; i++)
				{
				int iNodeIndex = i + 1 ;

				xPathCLM_837I = "/ns0:Root/CLM_837I[" + iNodeIndex + "]" ;

				CLM_837I_Activity	= new CLM_837I(System.Guid.NewGuid().ToString());
				CLM_837I_Activity.BeginCLM_837IActivity();

				//Get the nodes for CLM_837I[index]
				XmlNodeList nodes = Document.SelectNodes(xPathCLM_837I,nsmgr);
				//reflect the data type and set the value
				ReflectTypeAndSetValue(nodes, CLM_837I_Activity);

				CLM_837I_Activity.CommitCLM_837IActivity();
				CLM_837I_Activity.EndCLM_837IActivity();

				}
			
			}
		#endregion

		#region 835 BAM

		/// <summary>
		/// Writes one CLM_835 activity per CLM_835 element, with no identifiers read and no detail
		/// activities.
		/// </summary>
		public static void Write_835_Response_BAM(XmlDocument Document)
			{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add BAM schema namespace

			string xPathCLM_835 = "/ns0:Root/CLM_835";
			XmlNodeList nodesCLM_835 = Document.SelectNodes(xPathCLM_835,nsmgr);
			CLM_835 CLM_835_Activity;
			for(int i = 0; i < nodesCLM_835.Count; i++)
				{
				int iNodeIndex = i + 1 ;

				xPathCLM_835 = "/ns0:Root/CLM_835[" + iNodeIndex + "]" ;

				CLM_835_Activity	= new CLM_835(System.Guid.NewGuid().ToString());
				CLM_835_Activity.BeginCLM_835Activity();

				//Get the nodes for CLM_835[index]
				XmlNodeList nodes = Document.SelectNodes(xPathCLM_835,nsmgr);
				//reflect the data type and set the value
				ReflectTypeAndSetValue(nodes, CLM_835_Activity);

				CLM_835_Activity.CommitCLM_835Activity();
				CLM_835_Activity.EndCLM_835Activity();

				}
			
			}
		#endregion

		#region Availity Realtime Messaging BAM
		/// <summary>
		/// Starts one messaging activity from the first messaging element and returns its new GUID,
		/// or returns null when there is no such element. The activity is committed but not ended,
		/// so the response writer can complete it under that ID.
		/// </summary>
		public static string Write_Availity_Realtime_Messaging_Request_BAM(XmlDocument Document)
		{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add BAM schema namespace
			
			string xPathRealtimeMessaging = "/ns0:Root/Availity_Realtime_Messaging" ;
			XmlNodeList nodesRealtimeMessaging = Document.SelectNodes(xPathRealtimeMessaging,nsmgr);
			Availity_Realtime_Messaging RealtimeMessaging_Activity;


				
			string NewRealtimeMessagingID = ""; 

			for(int i = 0; i < nodesRealtimeMessaging.Count; i++)
			{
				int iNodeIndex = i + 1 ;
				xPathRealtimeMessaging = "/ns0:Root/Availity_Realtime_Messaging[" + iNodeIndex + "]" ;


				NewRealtimeMessagingID = System.Guid.NewGuid().ToString();
				RealtimeMessaging_Activity	= new Availity_Realtime_Messaging(NewRealtimeMessagingID);
				RealtimeMessaging_Activity.BeginAvaility_Realtime_MessagingActivity();

				//Get the nodes for RealtimeMessaging[index]
				XmlNodeList nodes = Document.SelectNodes(xPathRealtimeMessaging,nsmgr);
				//reflect the data type and set the value
				ReflectTypeAndSetValue(nodes, RealtimeMessaging_Activity);
				RealtimeMessaging_Activity.CommitAvaility_Realtime_MessagingActivity();
				

				// Returning inside the loop means any further messaging elements are ignored.
				return NewRealtimeMessagingID;

			}

			return null;
		}

		/// <summary>
		/// Continues the activity whose ID the request writer returned, copying the first messaging
		/// element's values onto it before ending it.
		/// </summary>
		public static void Write_Availity_Realtime_Messaging_Response_BAM(XmlDocument Document, string ActivityID)
		{
			
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(Document.NameTable);
			nsmgr.AddNamespace("ns0","http://HealthcareClaimSchemas.BAM.BAM_Activity_Schema");								//Add BAM schema namespace
			
			string xPathRealtimeMessaging = "/ns0:Root/Availity_Realtime_Messaging" ;
			XmlNodeList nodesRealtimeMessaging = Document.SelectNodes(xPathRealtimeMessaging,nsmgr);
			Availity_Realtime_Messaging RealtimeMessaging_Activity;



			for(int i = 0; i < nodesRealtimeMessaging.Count; i++)
			{
				int iNodeIndex = i + 1 ;
				xPathRealtimeMessaging = "/ns0:Root/Availity_Realtime_Messaging[" + iNodeIndex + "]" ;


				// As in the request, only the first record is written; End closes the activity, so
				// the loop stops there.
				RealtimeMessaging_Activity	= new Availity_Realtime_Messaging(ActivityID);

				//Get the nodes for RealtimeMessaging[index]
				XmlNodeList nodes = Document.SelectNodes(xPathRealtimeMessaging,nsmgr);
				//reflect the data type and set the value
				ReflectTypeAndSetValue(nodes, RealtimeMessaging_Activity);
				RealtimeMessaging_Activity.CommitAvaility_Realtime_MessagingActivity();
				RealtimeMessaging_Activity.EndAvaility_Realtime_MessagingActivity();
				break;

			}
			
		}
		#endregion

	}
}
