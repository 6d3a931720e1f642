/*
 * Typed wrappers over the BizTalk BAM OrchestrationEventStream, one nested class per BAM activity,
 * so orchestration code can record activity data through named, typed properties instead of raw
 * item-name strings. Each nested class holds one activity ID and a private Hashtable. Property
 * setters only buffer values in that table, and nothing reaches BAM until the Commit method
 * flattens the buffer into alternating name/value pairs and passes it to UpdateActivity. Callers
 * construct an object with an ID, begin the activity, set properties, commit, and end it; the
 * classes themselves check none of this order. Instances share no state; the static event stream
 * is their only common target, and the Activities struct repeats each activity name as a constant.
 */
using System;
using System.Collections;
using Microsoft.BizTalk.Bam.EventObservation;

namespace GenerateTypedBamApi 
{
	#region Activity API Class: OrchestrationESApi
	
	/// <summary>
	/// The outer class has no instance fields. It only groups the nested activity wrappers and the
	/// Activities struct. The Serializable attribute marks this outer type; attributes on a
	/// containing type do not carry over to nested types.
	/// </summary>
	[Serializable]
	public class OrchestrationESApi
	{
		/// <summary>
		/// Empty constructor. No nested class needs an outer instance, since each is created
		/// directly, for example as new OrchestrationESApi.CLM_837I(id).
		/// </summary>
		public OrchestrationESApi()
		{
		}
		
		#region Activity Class: CLM_837I

		/// <summary>
		/// Wraps the BAM activity named CLM_837I. One object stands for one activity instance,
		/// identified by the ID given to the constructor. Its 16 typed properties fill a private
		/// buffer, and CommitCLM_837IActivity sends that buffer to BAM in one UpdateActivity call.
		/// </summary>
		public class CLM_837I
		{ 
			/// <summary>
			/// These strings serve two roles: they are the Hashtable keys, and they are the item
			/// names sent to BAM by the Commit method. Changing a value here changes which BAM item
			/// receives the data, while renaming a property does not.
			/// </summary>
			public const string ReceiveClaimBAMFieldName = "ReceiveClaim";
			public const string TotalClaimChargeBAMFieldName = "TotalClaimCharge";
			public const string InterchangeControlNumberBAMFieldName = "InterchangeControlNumber";
			public const string PatientAccountNumberBAMFieldName = "PatientAccountNumber";
			public const string SubscriberPrimaryIdentifierBAMFieldName = "SubscriberPrimaryIdentifier";
			public const string BTSMessageIDBAMFieldName = "BTSMessageID";
			public const string PayerIdentifierBAMFieldName = "PayerIdentifier";
			public const string CommunicationMethodBAMFieldName = "CommunicationMethod";
			public const string IsDependentBAMFieldName = "IsDependent";
			public const string IndividualRelationshipCodeBAMFieldName = "IndividualRelationshipCode";
			public const string RoutedToBAMFieldName = "RoutedTo";
			public const string BTSInterchangeIDBAMFieldName = "BTSInterchangeID";
			public const string InterchangeTimeBAMFieldName = "InterchangeTime";
			public const string InterchangeDateBAMFieldName = "InterchangeDate";
			public const string SubscriberFirstNameBAMFieldName = "SubscriberFirstName";
			public const string SubscriberLastNameBAMFieldName = "SubscriberLastName";			
			/// <summary>
			/// Passed as the first argument of every event-stream call in this class. It equals
			/// Activities.CLM_837I, so the two must be changed together.
			/// </summary>
			public const string ActivityName = "CLM_837I";
			
			/// <summary>
			/// Set once in the constructor and never reassigned. Every Begin, Commit, End and
			/// reference call pairs it with ActivityName, so all calls made through one object
			/// address the same activity instance.
			/// </summary>
			private string _CLM_837IID = null;
			/// <summary>
			/// Buffer of item values keyed by the field-name constants. Setters add to it and
			/// getters read from it. It belongs to one instance and is never cleared, so values
			/// stay for the whole life of the object, across commits.
			/// </summary>
			private Hashtable _activityItemHashtable = new Hashtable();
	    
			/// <summary>
			/// Stores the ID without checking it. A null or empty ID is passed on unchanged to BAM
			/// at the first event-stream call.
			/// </summary>
			public CLM_837I(string CLM_837IID)
			{
				_CLM_837IID = CLM_837IID;
			}
	 
			/// <summary>
			/// Read-only access to the stored ID. Another wrapper can pass it to its own
			/// AddReferenceToAnotherActivity to link to this activity.
			/// </summary>
			public string ActivityID
			{
				get
				{
					return _CLM_837IID;		
				}
			} 
	
			/// <summary>
			/// Starts the BAM activity for the stored ID and changes no local state. Property sets
			/// do not depend on this call, because they only touch the local buffer.
			/// </summary>
			public void BeginCLM_837IActivity () 
			{
				Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _CLM_837IID);
			}
	    
			/// <summary>
			/// Sends every buffered item in a single UpdateActivity call, after flattening the
			/// Hashtable into one object array of alternating names and values. Example: after
			/// TotalClaimCharge = 125.50m and PatientAccountNumber = "P1", the array has four
			/// elements, such as {"TotalClaimCharge", 125.50m, "PatientAccountNumber", "P1"}.
			/// Hashtable enumeration order is not guaranteed to match the order of the sets, but
			/// each name always sits directly before its value.
			/// </summary>
			public void CommitCLM_837IActivity() 
			{
				ArrayList fields = new ArrayList();
				// An empty buffer gives a zero-length array. With all 16 items set, the array
				// holds 32 elements.
				foreach (DictionaryEntry de in _activityItemHashtable) 
				{
					fields.Add(de.Key);
					fields.Add(de.Value);
				}
				// The buffer is left intact afterwards, so a second commit resends every earlier
				// value together with any set since.
				Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _CLM_837IID, fields.ToArray());
			}
	    
			/// <summary>
			/// Ends the activity for the stored ID without touching the buffer. Values set after
			/// the last commit are not sent by this call.
			/// </summary>
			public void EndCLM_837IActivity() 
			{
				Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _CLM_837IID);
			}
	    
			/// <summary>
			/// Links this activity to another one, passing the fixed reference type "Activity" as
			/// the third argument. Example: to link to an EDI_Correlation object, pass
			/// Activities.EDI_Correlation and that object's ActivityID. Neither argument is
			/// checked.
			/// </summary>
			public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
			{
				Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _CLM_837IID, "Activity", OtherActivityName, OtherActivityID);
			}
			
		    /// <summary>
		    /// Uses the six-argument AddReference overload, which also takes long reference data.
		    /// All four caller strings go to BAM unchanged, with this activity's name and ID in
		    /// front.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
			{
				Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _CLM_837IID, referenceName, referenceType, referenceData, longReferenceData);
			}
			
			/// <summary>
			/// DateTime item. The getter unboxes the stored object. The Hashtable indexer returns
			/// null for a missing key, so reading this property before it is set throws
			/// NullReferenceException.
			/// </summary>
			public DateTime ReceiveClaim
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[ReceiveClaimBAMFieldName];
		    	}				
				// Setters call Hashtable.Add, which throws ArgumentException when the key already
				// exists. Each property can therefore be assigned only once per instance, even
				// after a commit. A second assignment of ReceiveClaim fails, and the first value
				// stays.
				set
				{
					_activityItemHashtable.Add(ReceiveClaimBAMFieldName, value);
				}
			}
			/// <summary>
			/// Decimal item, stored boxed as decimal. The getter's unbox needs exactly that type,
			/// which the typed setter guarantees. Like the DateTime items, it throws when read
			/// before being set.
			/// </summary>
			public decimal TotalClaimCharge
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[TotalClaimChargeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TotalClaimChargeBAMFieldName, value);
				}
			}
			/// <summary>
			/// String items such as this one return null from the getter when unset, because
			/// casting a null object to string succeeds. Only the DateTime and decimal properties
			/// of this class throw in that case.
			/// </summary>
			public string InterchangeControlNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeControlNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeControlNumberBAMFieldName, value);
				}
			}
			public string PatientAccountNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PatientAccountNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PatientAccountNumberBAMFieldName, value);
				}
			}
			public string SubscriberPrimaryIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberPrimaryIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberPrimaryIdentifierBAMFieldName, value);
				}
			}
			public string BTSMessageID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSMessageIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSMessageIDBAMFieldName, value);
				}
			}
			public string PayerIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PayerIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PayerIdentifierBAMFieldName, value);
				}
			}
			public string CommunicationMethod
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[CommunicationMethodBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(CommunicationMethodBAMFieldName, value);
				}
			}
			/// <summary>
			/// Buffered and sent as whatever string the caller supplies; the class converts
			/// nothing.
			/// </summary>
			public string IsDependent
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IsDependentBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IsDependentBAMFieldName, value);
				}
			}
			public string IndividualRelationshipCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IndividualRelationshipCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IndividualRelationshipCodeBAMFieldName, value);
				}
			}
			public string RoutedTo
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[RoutedToBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(RoutedToBAMFieldName, value);
				}
			}
			public string BTSInterchangeID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSInterchangeIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSInterchangeIDBAMFieldName, value);
				}
			}
			/// <summary>
			/// Kept as a string, while InterchangeDate below is a DateTime, so the two parts travel
			/// to BAM with different types.
			/// </summary>
			public string InterchangeTime
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeTimeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeTimeBAMFieldName, value);
				}
			}
			/// <summary>
			/// Second DateTime item of this class, with the same unset-read exception as
			/// ReceiveClaim.
			/// </summary>
			public DateTime InterchangeDate
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[InterchangeDateBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeDateBAMFieldName, value);
				}
			}
			public string SubscriberFirstName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberFirstNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberFirstNameBAMFieldName, value);
				}
			}
			public string SubscriberLastName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberLastNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberLastNameBAMFieldName, value);
				}
			}
			
		}

		#endregion

		#region Activity Class: CLM_835

		/// <summary>
		/// Wrapper for the CLM_835 activity, built like CLM_837I: a constructor ID, a Hashtable
		/// buffer, begin, commit and end calls, and two reference methods. Of its 16 items, two are
		/// DateTime and five are decimal amounts, and those seven getters throw when read before
		/// being set.
		/// </summary>
		public class CLM_835
		{ 
			/// <summary>
			/// Some strings here, such as PatientAccountNumber and BTSMessageID, also appear in
			/// CLM_837I. They do not collide, because each object has its own buffer and sends
			/// under its own activity name.
			/// </summary>
			public const string ReceiveClaimPaymentBAMFieldName = "ReceiveClaimPayment";
			public const string PatientAccountNumberBAMFieldName = "PatientAccountNumber";
			public const string SubscriberIDBAMFieldName = "SubscriberID";
			public const string BTSMessageIDBAMFieldName = "BTSMessageID";
			public const string TotalActualProviderPaymentAmountBAMFieldName = "TotalActualProviderPaymentAmount";
			public const string PayerIdentifierBAMFieldName = "PayerIdentifier";
			public const string TotalCoveredChargeAmountBAMFieldName = "TotalCoveredChargeAmount";
			public const string TotalNonCoveredChargeAmountBAMFieldName = "TotalNonCoveredChargeAmount";
			public const string TotalDeniedChargeAmountBAMFieldName = "TotalDeniedChargeAmount";
			public const string TotalClaimChargeAmountBAMFieldName = "TotalClaimChargeAmount";
			public const string InterchangeControlNumberBAMFieldName = "InterchangeControlNumber";
			public const string BTSInterchangeIDBAMFieldName = "BTSInterchangeID";
			public const string IsDependentBAMFieldName = "IsDependent";
			public const string PatientIdentifierBAMFieldName = "PatientIdentifier";
			public const string InterchangeTimeBAMFieldName = "InterchangeTime";
			public const string InterchangeDateBAMFieldName = "InterchangeDate";			
			/// <summary>
			/// Must stay equal to Activities.CLM_835.
			/// </summary>
			public const string ActivityName = "CLM_835";			
		    private string _CLM_835ID = null;
		    /// <summary>
		    /// Per-instance buffer. Because setters use Add, a key can be added only once.
		    /// </summary>
		    private Hashtable _activityItemHashtable = new Hashtable();
	
		    /// <summary>
		    /// The ID is stored as given, with no check.
		    /// </summary>
		    public CLM_835(string CLM_835ID)
		    {
		    	_CLM_835ID = CLM_835ID;
		    }
	 
		    public string ActivityID
		    {
		    	get
		    	{
		    	 	return _CLM_835ID;		
		    	}
		    } 
	    	
		    /// <summary>
		    /// Begins the activity named CLM_835 for the stored ID. Local state does not change.
		    /// </summary>
		    public void BeginCLM_835Activity () 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _CLM_835ID);
		    }
	    
		    /// <summary>
		    /// Flattens the buffer into name/value pairs, as CommitCLM_837IActivity does. Example:
		    /// with only TotalCoveredChargeAmount = 80m and TotalDeniedChargeAmount = 20m set,
		    /// UpdateActivity receives four elements, each name followed by its decimal. With all
		    /// 16 items set, it receives 32 elements.
		    /// </summary>
		    public void CommitCLM_835Activity() 
		    {
		    	ArrayList fields = new ArrayList();
		    	foreach (DictionaryEntry de in _activityItemHashtable) 
		    	{
		    		fields.Add(de.Key);
		    		fields.Add(de.Value);
		    	}
		    	// Because the buffer is not emptied, later commits repeat these pairs.
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _CLM_835ID, fields.ToArray());
		    }
	    	
		    /// <summary>
		    /// Ends the activity. Buffered values not yet committed are not sent.
		    /// </summary>
		    public void EndCLM_835Activity() 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _CLM_835ID);
		    }
	    
		    /// <summary>
		    /// The reference type is always the literal "Activity". The other activity's name and
		    /// ID pass through unchecked.
		    /// </summary>
		    public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _CLM_835ID, "Activity", OtherActivityName, OtherActivityID);
		    }
		    
		    /// <summary>
		    /// Same six-argument overload as in CLM_837I, scoped to this object's activity name and
		    /// ID.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _CLM_835ID, referenceName, referenceType, referenceData, longReferenceData);
		    }
			
			/// <summary>
			/// DateTime item. Reading it before it is set throws NullReferenceException from the
			/// unbox.
			/// </summary>
			public DateTime ReceiveClaimPayment
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[ReceiveClaimPaymentBAMFieldName];
		    	}				
				// Add rejects a repeated key, so a second assignment throws ArgumentException.
				set
				{
					_activityItemHashtable.Add(ReceiveClaimPaymentBAMFieldName, value);
				}
			}
			public string PatientAccountNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PatientAccountNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PatientAccountNumberBAMFieldName, value);
				}
			}
			public string SubscriberID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberIDBAMFieldName, value);
				}
			}
			public string BTSMessageID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSMessageIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSMessageIDBAMFieldName, value);
				}
			}
			/// <summary>
			/// First of five decimal items; TotalCoveredChargeAmount, TotalNonCoveredChargeAmount,
			/// TotalDeniedChargeAmount and TotalClaimChargeAmount follow the same pattern. No sum
			/// or check ties the amounts together; each one is buffered and sent exactly as
			/// assigned.
			/// </summary>
			public decimal TotalActualProviderPaymentAmount
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[TotalActualProviderPaymentAmountBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TotalActualProviderPaymentAmountBAMFieldName, value);
				}
			}
			public string PayerIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PayerIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PayerIdentifierBAMFieldName, value);
				}
			}
			public decimal TotalCoveredChargeAmount
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[TotalCoveredChargeAmountBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TotalCoveredChargeAmountBAMFieldName, value);
				}
			}
			public decimal TotalNonCoveredChargeAmount
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[TotalNonCoveredChargeAmountBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TotalNonCoveredChargeAmountBAMFieldName, value);
				}
			}
			public decimal TotalDeniedChargeAmount
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[TotalDeniedChargeAmountBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TotalDeniedChargeAmountBAMFieldName, value);
				}
			}
			public decimal TotalClaimChargeAmount
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[TotalClaimChargeAmountBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TotalClaimChargeAmountBAMFieldName, value);
				}
			}
			public string InterchangeControlNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeControlNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeControlNumberBAMFieldName, value);
				}
			}
			public string BTSInterchangeID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSInterchangeIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSInterchangeIDBAMFieldName, value);
				}
			}
			public string IsDependent
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IsDependentBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IsDependentBAMFieldName, value);
				}
			}
			public string PatientIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PatientIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PatientIdentifierBAMFieldName, value);
				}
			}
			public string InterchangeTime
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeTimeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeTimeBAMFieldName, value);
				}
			}
			/// <summary>
			/// Second DateTime of the class. Like ReceiveClaimPayment, it must be set before it is
			/// read.
			/// </summary>
			public DateTime InterchangeDate
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[InterchangeDateBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeDateBAMFieldName, value);
				}
			}			
		}

		#endregion

		#region Activity Class: EB_270

		/// <summary>
		/// Wrapper for EB_270, with 28 items. Only SendRequest and InterchangeDate are DateTime;
		/// the other 26 are strings, which read as null when unset.
		/// </summary>
		public class EB_270
		{ 
			/// <summary>
			/// Each constant is both a buffer key and a BAM item name. Duplicated names in other
			/// wrappers do not interfere, because buffers are per object.
			/// </summary>
			public const string SourceEntityIdentifierCodeBAMFieldName = "SourceEntityIdentifierCode";
			public const string SourceLastOrOrganizationNameBAMFieldName = "SourceLastOrOrganizationName";
			public const string SourcePrimaryIdentifierBAMFieldName = "SourcePrimaryIdentifier";
			public const string ReceiverEntityIdentifierCodeBAMFieldName = "ReceiverEntityIdentifierCode";
			public const string ReceiverEntityTypeQualifierBAMFieldName = "ReceiverEntityTypeQualifier";
			public const string ReceiverLastOrOrganizationNameBAMFieldName = "ReceiverLastOrOrganizationName";
			public const string ReceiverIdentificationNumberBAMFieldName = "ReceiverIdentificationNumber";
			public const string ReceiverReferenceIdentificationQualifierBAMFieldName = "ReceiverReferenceIdentificationQualifier";
			public const string ReceiverAdditionalIdentifierBAMFieldName = "ReceiverAdditionalIdentifier";
			public const string LicenseNumberStateCodeBAMFieldName = "LicenseNumberStateCode";
			public const string TraceNumberBAMFieldName = "TraceNumber";
			public const string TraceAssigningEntityIdentifierBAMFieldName = "TraceAssigningEntityIdentifier";
			public const string TraceAssigningEntityAdditionalIdentifierBAMFieldName = "TraceAssigningEntityAdditionalIdentifier";
			public const string SubscriberDependentLastNameBAMFieldName = "SubscriberDependentLastName";
			public const string SubscriberDependentFirstNameBAMFieldName = "SubscriberDependentFirstName";
			public const string SubscriberPrimaryIdentifierBAMFieldName = "SubscriberPrimaryIdentifier";
			public const string IsDependentBAMFieldName = "IsDependent";
			public const string SendRequestBAMFieldName = "SendRequest";
			public const string ProviderCodeBAMFieldName = "ProviderCode";
			public const string ProviderIdentifierBAMFieldName = "ProviderIdentifier";
			public const string SubmitterTransactionIdentifierBAMFieldName = "SubmitterTransactionIdentifier";
			public const string CommunicationMethodBAMFieldName = "CommunicationMethod";
			public const string RoutedToBAMFieldName = "RoutedTo";
			public const string InterchangeControlNumberBAMFieldName = "InterchangeControlNumber";
			public const string BTSMessageIDBAMFieldName = "BTSMessageID";
			public const string BTSInterchangeIDBAMFieldName = "BTSInterchangeID";
			public const string InterchangeTimeBAMFieldName = "InterchangeTime";
			public const string InterchangeDateBAMFieldName = "InterchangeDate";			
			/// <summary>
			/// Must stay equal to Activities.EB_270.
			/// </summary>
			public const string ActivityName = "EB_270";			
		    private string _EB_270ID = null;
		    /// <summary>
		    /// Holds at most one value per item name; assigning the same property again throws.
		    /// </summary>
		    private Hashtable _activityItemHashtable = new Hashtable();
	
		    /// <summary>
		    /// Keeps the ID as passed, null included.
		    /// </summary>
		    public EB_270(string EB_270ID)
		    {
		    	_EB_270ID = EB_270ID;
		    }
	 
		    public string ActivityID
		    {
		    	get
		    	{
		    	 	return _EB_270ID;		
		    	}
		    } 
	    	
		    /// <summary>
		    /// Opens the activity named EB_270 for the stored ID.
		    /// </summary>
		    public void BeginEB_270Activity () 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _EB_270ID);
		    }
	    
		    /// <summary>
		    /// A full commit sends 56 array elements (28 names, each followed by its value). Pair
		    /// order follows Hashtable enumeration.
		    /// </summary>
		    public void CommitEB_270Activity() 
		    {
		    	ArrayList fields = new ArrayList();
		    	foreach (DictionaryEntry de in _activityItemHashtable) 
		    	{
		    		fields.Add(de.Key);
		    		fields.Add(de.Value);
		    	}
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _EB_270ID, fields.ToArray());
		    }
	    	
		    /// <summary>
		    /// Closes the activity. Anything set after the last commit stays unsent.
		    /// </summary>
		    public void EndEB_270Activity() 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _EB_270ID);
		    }
	    
		    /// <summary>
		    /// Reference type fixed to "Activity". Example: linking to an EB_270_Details object
		    /// passes Activities.EB_270_Details and that object's ActivityID.
		    /// </summary>
		    public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_270ID, "Activity", OtherActivityName, OtherActivityID);
		    }
		    
		    /// <summary>
		    /// Custom reference; the four caller values are forwarded unchanged.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_270ID, referenceName, referenceType, referenceData, longReferenceData);
		    }
			
			/// <summary>
			/// String item. An unset read returns null, and a second assignment throws
			/// ArgumentException from Hashtable.Add.
			/// </summary>
			public string SourceEntityIdentifierCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SourceEntityIdentifierCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SourceEntityIdentifierCodeBAMFieldName, value);
				}
			}
			public string SourceLastOrOrganizationName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SourceLastOrOrganizationNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SourceLastOrOrganizationNameBAMFieldName, value);
				}
			}
			public string SourcePrimaryIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SourcePrimaryIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SourcePrimaryIdentifierBAMFieldName, value);
				}
			}
			public string ReceiverEntityIdentifierCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReceiverEntityIdentifierCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiverEntityIdentifierCodeBAMFieldName, value);
				}
			}
			public string ReceiverEntityTypeQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReceiverEntityTypeQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiverEntityTypeQualifierBAMFieldName, value);
				}
			}
			public string ReceiverLastOrOrganizationName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReceiverLastOrOrganizationNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiverLastOrOrganizationNameBAMFieldName, value);
				}
			}
			public string ReceiverIdentificationNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReceiverIdentificationNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiverIdentificationNumberBAMFieldName, value);
				}
			}
			public string ReceiverReferenceIdentificationQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReceiverReferenceIdentificationQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiverReferenceIdentificationQualifierBAMFieldName, value);
				}
			}
			public string ReceiverAdditionalIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReceiverAdditionalIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiverAdditionalIdentifierBAMFieldName, value);
				}
			}
			public string LicenseNumberStateCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[LicenseNumberStateCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(LicenseNumberStateCodeBAMFieldName, value);
				}
			}
			/// <summary>
			/// TraceNumber is also an item of EB_271, EB_270_Details and EB_271_Details. Nothing
			/// here copies values between those objects; each must be assigned on its own instance.
			/// </summary>
			public string TraceNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceNumberBAMFieldName, value);
				}
			}
			public string TraceAssigningEntityIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceAssigningEntityIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceAssigningEntityIdentifierBAMFieldName, value);
				}
			}
			public string TraceAssigningEntityAdditionalIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceAssigningEntityAdditionalIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceAssigningEntityAdditionalIdentifierBAMFieldName, value);
				}
			}
			public string SubscriberDependentLastName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberDependentLastNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberDependentLastNameBAMFieldName, value);
				}
			}
			public string SubscriberDependentFirstName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberDependentFirstNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberDependentFirstNameBAMFieldName, value);
				}
			}
			public string SubscriberPrimaryIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberPrimaryIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberPrimaryIdentifierBAMFieldName, value);
				}
			}
			public string IsDependent
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IsDependentBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IsDependentBAMFieldName, value);
				}
			}
			/// <summary>
			/// DateTime item; reading it before it is set throws NullReferenceException.
			/// </summary>
			public DateTime SendRequest
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[SendRequestBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SendRequestBAMFieldName, value);
				}
			}
			public string ProviderCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProviderCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProviderCodeBAMFieldName, value);
				}
			}
			public string ProviderIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProviderIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProviderIdentifierBAMFieldName, value);
				}
			}
			public string SubmitterTransactionIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubmitterTransactionIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubmitterTransactionIdentifierBAMFieldName, value);
				}
			}
			public string CommunicationMethod
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[CommunicationMethodBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(CommunicationMethodBAMFieldName, value);
				}
			}
			public string RoutedTo
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[RoutedToBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(RoutedToBAMFieldName, value);
				}
			}
			public string InterchangeControlNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeControlNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeControlNumberBAMFieldName, value);
				}
			}
			public string BTSMessageID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSMessageIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSMessageIDBAMFieldName, value);
				}
			}
			public string BTSInterchangeID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSInterchangeIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSInterchangeIDBAMFieldName, value);
				}
			}
			public string InterchangeTime
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeTimeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeTimeBAMFieldName, value);
				}
			}
			/// <summary>
			/// Also DateTime, with the same rule about reading before setting.
			/// </summary>
			public DateTime InterchangeDate
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[InterchangeDateBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeDateBAMFieldName, value);
				}
			}			
		}

		#endregion

		#region Activity Class: EB_271

		/// <summary>
		/// Wrapper for EB_271, with 21 items. ReceiveResponse and InterchangeDate are DateTime; the
		/// rest are strings.
		/// </summary>
		public class EB_271
		{ 
			public const string InformationSourcePrimaryIdentifierBAMFieldName = "InformationSourcePrimaryIdentifier";
			public const string PlanNameBAMFieldName = "PlanName";
			public const string TraceTypeCodeBAMFieldName = "TraceTypeCode";
			public const string TraceNumberBAMFieldName = "TraceNumber";
			public const string TraceAssigningEntityIdentifierBAMFieldName = "TraceAssigningEntityIdentifier";
			public const string TraceAssigningEntityAdditionalIdentifierBAMFieldName = "TraceAssigningEntityAdditionalIdentifier";
			public const string SubscriberPrimaryIdentifierBAMFieldName = "SubscriberPrimaryIdentifier";
			public const string IsDependentBAMFieldName = "IsDependent";
			public const string ReceiveResponseBAMFieldName = "ReceiveResponse";
			public const string SubscriberSupplementalIdentifierBAMFieldName = "SubscriberSupplementalIdentifier";
			public const string PlanSponsorNameBAMFieldName = "PlanSponsorName";
			public const string ValidRequestIndicatorBAMFieldName = "ValidRequestIndicator";
			public const string RejectReasonCodeBAMFieldName = "RejectReasonCode";
			public const string FollowupActionCodeBAMFieldName = "FollowupActionCode";
			public const string SubmitterTransactionIdentifierBAMFieldName = "SubmitterTransactionIdentifier";
			public const string SourcePrimaryIdentifierBAMFieldName = "SourcePrimaryIdentifier";
			public const string BTSMessageIDBAMFieldName = "BTSMessageID";
			public const string BTSInterchangeIDBAMFieldName = "BTSInterchangeID";
			public const string InterchangeTimeBAMFieldName = "InterchangeTime";
			public const string InterchangeDateBAMFieldName = "InterchangeDate";
			public const string InterchangeControlNumberBAMFieldName = "InterchangeControlNumber";			
			/// <summary>
			/// Must stay equal to Activities.EB_271.
			/// </summary>
			public const string ActivityName = "EB_271";			
		    private string _EB_271ID = null;
		    /// <summary>
		    /// Buffer for this object only; each key can be added once.
		    /// </summary>
		    private Hashtable _activityItemHashtable = new Hashtable();
	
		    /// <summary>
		    /// The ID is stored without checks.
		    /// </summary>
		    public EB_271(string EB_271ID)
		    {
		    	_EB_271ID = EB_271ID;
		    }
	 
		    public string ActivityID
		    {
		    	get
		    	{
		    	 	return _EB_271ID;		
		    	}
		    } 
	    	
		    /// <summary>
		    /// Begins EB_271 for the stored ID. Properties may be set before or after this call.
		    /// </summary>
		    public void BeginEB_271Activity () 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _EB_271ID);
		    }
	    
		    /// <summary>
		    /// With all 21 items set, the flattened array has 42 elements. An empty buffer sends a
		    /// zero-length array.
		    /// </summary>
		    public void CommitEB_271Activity() 
		    {
		    	ArrayList fields = new ArrayList();
		    	foreach (DictionaryEntry de in _activityItemHashtable) 
		    	{
		    		fields.Add(de.Key);
		    		fields.Add(de.Value);
		    	}
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _EB_271ID, fields.ToArray());
		    }
	    	
		    /// <summary>
		    /// Ends EB_271. The buffer is neither read nor cleared.
		    /// </summary>
		    public void EndEB_271Activity() 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _EB_271ID);
		    }
	    
		    /// <summary>
		    /// Adds an "Activity"-typed reference to the named activity and ID.
		    /// </summary>
		    public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_271ID, "Activity", OtherActivityName, OtherActivityID);
		    }
		    
		    /// <summary>
		    /// Forwards the custom reference name, type and both data strings unchanged.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_271ID, referenceName, referenceType, referenceData, longReferenceData);
		    }
			
			/// <summary>
			/// String item. It returns null when unset and throws on a second assignment.
			/// </summary>
			public string InformationSourcePrimaryIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InformationSourcePrimaryIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InformationSourcePrimaryIdentifierBAMFieldName, value);
				}
			}
			public string PlanName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PlanNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PlanNameBAMFieldName, value);
				}
			}
			public string TraceTypeCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceTypeCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceTypeCodeBAMFieldName, value);
				}
			}
			public string TraceNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceNumberBAMFieldName, value);
				}
			}
			public string TraceAssigningEntityIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceAssigningEntityIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceAssigningEntityIdentifierBAMFieldName, value);
				}
			}
			public string TraceAssigningEntityAdditionalIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceAssigningEntityAdditionalIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceAssigningEntityAdditionalIdentifierBAMFieldName, value);
				}
			}
			public string SubscriberPrimaryIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberPrimaryIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberPrimaryIdentifierBAMFieldName, value);
				}
			}
			public string IsDependent
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IsDependentBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IsDependentBAMFieldName, value);
				}
			}
			/// <summary>
			/// DateTime item; it throws NullReferenceException if read before being set.
			/// </summary>
			public DateTime ReceiveResponse
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[ReceiveResponseBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiveResponseBAMFieldName, value);
				}
			}
			public string SubscriberSupplementalIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberSupplementalIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberSupplementalIdentifierBAMFieldName, value);
				}
			}
			public string PlanSponsorName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PlanSponsorNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PlanSponsorNameBAMFieldName, value);
				}
			}
			public string ValidRequestIndicator
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ValidRequestIndicatorBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ValidRequestIndicatorBAMFieldName, value);
				}
			}
			public string RejectReasonCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[RejectReasonCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(RejectReasonCodeBAMFieldName, value);
				}
			}
			public string FollowupActionCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[FollowupActionCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(FollowupActionCodeBAMFieldName, value);
				}
			}
			public string SubmitterTransactionIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubmitterTransactionIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubmitterTransactionIdentifierBAMFieldName, value);
				}
			}
			public string SourcePrimaryIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SourcePrimaryIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SourcePrimaryIdentifierBAMFieldName, value);
				}
			}
			public string BTSMessageID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSMessageIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSMessageIDBAMFieldName, value);
				}
			}
			public string BTSInterchangeID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSInterchangeIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSInterchangeIDBAMFieldName, value);
				}
			}
			public string InterchangeTime
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeTimeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeTimeBAMFieldName, value);
				}
			}
			public DateTime InterchangeDate
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[InterchangeDateBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeDateBAMFieldName, value);
				}
			}
			/// <summary>
			/// Declared last here, but the order of declarations has no effect on the order of
			/// pairs sent, which follows Hashtable enumeration.
			/// </summary>
			public string InterchangeControlNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InterchangeControlNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InterchangeControlNumberBAMFieldName, value);
				}
			}			
		}

		#endregion

		#region Activity Class: EB_270_Details

		/// <summary>
		/// Wrapper for EB_270_Details, with 20 items. SpendDownAmount is the only non-string item;
		/// its getter throws when unset.
		/// </summary>
		public class EB_270_Details
		{ 
			public const string TraceNumberBAMFieldName = "TraceNumber";
			public const string ServiceTypeCodeBAMFieldName = "ServiceTypeCode";
			public const string ProductOrServiceIDQualifierBAMFieldName = "ProductOrServiceIDQualifier";
			public const string ProcedureCodeBAMFieldName = "ProcedureCode";
			public const string ProcedureModifier1BAMFieldName = "ProcedureModifier1";
			public const string ProcedureModifier2BAMFieldName = "ProcedureModifier2";
			public const string ProcedureModifier3BAMFieldName = "ProcedureModifier3";
			public const string ProcedureModifier4BAMFieldName = "ProcedureModifier4";
			public const string BenefitCoverageLevelCodeBAMFieldName = "BenefitCoverageLevelCode";
			public const string InsuranceTypeCodeBAMFieldName = "InsuranceTypeCode";
			public const string AmountQualifierCodeBAMFieldName = "AmountQualifierCode";
			public const string SpendDownAmountBAMFieldName = "SpendDownAmount";
			public const string CodeListQualifierCodeBAMFieldName = "CodeListQualifierCode";
			public const string IndustryCodeBAMFieldName = "IndustryCode";
			public const string ReferenceIdentificationQualifierBAMFieldName = "ReferenceIdentificationQualifier";
			public const string PriorAuthorizationOrReferralNumberBAMFieldName = "PriorAuthorizationOrReferralNumber";
			public const string DateTimeQualifierBAMFieldName = "DateTimeQualifier";
			public const string DateTimePeriodBAMFieldName = "DateTimePeriod";
			/// <summary>
			/// This item name ends in ID, while EB_270 and EB_271 use SubscriberPrimaryIdentifier.
			/// The strings differ, so they name different BAM items.
			/// </summary>
			public const string SubscriberPrimaryIDBAMFieldName = "SubscriberPrimaryID";
			public const string IsDependentBAMFieldName = "IsDependent";			
			/// <summary>
			/// Must stay equal to Activities.EB_270_Details.
			/// </summary>
			public const string ActivityName = "EB_270_Details";			
		    private string _EB_270_DetailsID = null;
		    /// <summary>
		    /// Each item name can be added once per object.
		    /// </summary>
		    private Hashtable _activityItemHashtable = new Hashtable();
	
		    /// <summary>
		    /// Stores the ID unchecked.
		    /// </summary>
		    public EB_270_Details(string EB_270_DetailsID)
		    {
		    	_EB_270_DetailsID = EB_270_DetailsID;
		    }
	 
		    public string ActivityID
		    {
		    	get
		    	{
		    	 	return _EB_270_DetailsID;		
		    	}
		    } 
	    	
		    /// <summary>
		    /// Begins EB_270_Details for the stored ID.
		    /// </summary>
		    public void BeginEB_270_DetailsActivity () 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _EB_270_DetailsID);
		    }
	    
		    /// <summary>
		    /// Sends up to 40 elements (20 name/value pairs). Example: with only ProcedureCode =
		    /// "X" and ProcedureModifier1 = "Y" set, UpdateActivity gets four elements.
		    /// </summary>
		    public void CommitEB_270_DetailsActivity() 
		    {
		    	ArrayList fields = new ArrayList();
		    	foreach (DictionaryEntry de in _activityItemHashtable) 
		    	{
		    		fields.Add(de.Key);
		    		fields.Add(de.Value);
		    	}
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _EB_270_DetailsID, fields.ToArray());
		    }
	    	
		    /// <summary>
		    /// Ends EB_270_Details without sending buffered values.
		    /// </summary>
		    public void EndEB_270_DetailsActivity() 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _EB_270_DetailsID);
		    }
	    
		    /// <summary>
		    /// Links to another activity with reference type "Activity". Example: passing
		    /// Activities.EB_270 and an EB_270 object's ActivityID ties the details record to its
		    /// request activity.
		    /// </summary>
		    public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_270_DetailsID, "Activity", OtherActivityName, OtherActivityID);
		    }
		    
		    /// <summary>
		    /// Custom reference with caller-supplied name, type and data.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_270_DetailsID, referenceName, referenceType, referenceData, longReferenceData);
		    }
			
			public string TraceNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceNumberBAMFieldName, value);
				}
			}
			public string ServiceTypeCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ServiceTypeCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ServiceTypeCodeBAMFieldName, value);
				}
			}
			public string ProductOrServiceIDQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProductOrServiceIDQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProductOrServiceIDQualifierBAMFieldName, value);
				}
			}
			public string ProcedureCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProcedureCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProcedureCodeBAMFieldName, value);
				}
			}
			/// <summary>
			/// First of four separate modifier items. ProcedureModifier1 to ProcedureModifier4 have
			/// their own keys, so setting one does not block the others.
			/// </summary>
			public string ProcedureModifier1
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProcedureModifier1BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProcedureModifier1BAMFieldName, value);
				}
			}
			public string ProcedureModifier2
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProcedureModifier2BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProcedureModifier2BAMFieldName, value);
				}
			}
			public string ProcedureModifier3
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProcedureModifier3BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProcedureModifier3BAMFieldName, value);
				}
			}
			public string ProcedureModifier4
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProcedureModifier4BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProcedureModifier4BAMFieldName, value);
				}
			}
			public string BenefitCoverageLevelCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BenefitCoverageLevelCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BenefitCoverageLevelCodeBAMFieldName, value);
				}
			}
			public string InsuranceTypeCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InsuranceTypeCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InsuranceTypeCodeBAMFieldName, value);
				}
			}
			public string AmountQualifierCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AmountQualifierCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AmountQualifierCodeBAMFieldName, value);
				}
			}
			/// <summary>
			/// Decimal item. Reading it before it is set throws NullReferenceException, because a
			/// null object cannot be unboxed to decimal.
			/// </summary>
			public decimal SpendDownAmount
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[SpendDownAmountBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SpendDownAmountBAMFieldName, value);
				}
			}
			public string CodeListQualifierCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[CodeListQualifierCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(CodeListQualifierCodeBAMFieldName, value);
				}
			}
			public string IndustryCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IndustryCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IndustryCodeBAMFieldName, value);
				}
			}
			public string ReferenceIdentificationQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReferenceIdentificationQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReferenceIdentificationQualifierBAMFieldName, value);
				}
			}
			public string PriorAuthorizationOrReferralNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PriorAuthorizationOrReferralNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PriorAuthorizationOrReferralNumberBAMFieldName, value);
				}
			}
			public string DateTimeQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[DateTimeQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(DateTimeQualifierBAMFieldName, value);
				}
			}
			public string DateTimePeriod
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[DateTimePeriodBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(DateTimePeriodBAMFieldName, value);
				}
			}
			public string SubscriberPrimaryID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberPrimaryIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberPrimaryIDBAMFieldName, value);
				}
			}
			public string IsDependent
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IsDependentBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IsDependentBAMFieldName, value);
				}
			}			
		}

		#endregion

		#region Activity Class: EB_271_Details

		/// <summary>
		/// Wrapper for EB_271_Details, with 20 items. BenefitAmount is decimal and BenefitQuantity
		/// is int; the remaining 18 are strings.
		/// </summary>
		public class EB_271_Details
		{ 
			public const string TraceNumberBAMFieldName = "TraceNumber";
			public const string EligibilityOrBenefitInformationBAMFieldName = "EligibilityOrBenefitInformation";
			public const string BenefitCoverageLevelCodeBAMFieldName = "BenefitCoverageLevelCode";
			public const string ServiceTypeCodeBAMFieldName = "ServiceTypeCode";
			public const string InsuranceTypeCodeBAMFieldName = "InsuranceTypeCode";
			public const string PlanCoverageDescriptionBAMFieldName = "PlanCoverageDescription";
			public const string TimePeriodQualifierBAMFieldName = "TimePeriodQualifier";
			public const string BenefitPercentBAMFieldName = "BenefitPercent";
			public const string BenefitAmountBAMFieldName = "BenefitAmount";
			public const string QuantityQualifierBAMFieldName = "QuantityQualifier";
			public const string BenefitQuantityBAMFieldName = "BenefitQuantity";
			public const string AuthorizationOrCertificationIndicatorBAMFieldName = "AuthorizationOrCertificationIndicator";
			public const string InPlanNetworkIndicatorBAMFieldName = "InPlanNetworkIndicator";
			public const string ReferenceIdentificationQualifierBAMFieldName = "ReferenceIdentificationQualifier";
			public const string SubscriberEligibilityOrBenefitIdentifierBAMFieldName = "SubscriberEligibilityOrBenefitIdentifier";
			public const string PlanSponsorNameBAMFieldName = "PlanSponsorName";
			public const string FreeFormMessageTextBAMFieldName = "FreeFormMessageText";
			public const string ProcedureCodeBAMFieldName = "ProcedureCode";
			public const string ProductOrServiceIDQualifierBAMFieldName = "ProductOrServiceIDQualifier";
			public const string IsDependentBAMFieldName = "IsDependent";			
			/// <summary>
			/// Must stay equal to Activities.EB_271_Details.
			/// </summary>
			public const string ActivityName = "EB_271_Details";			
		    private string _EB_271_DetailsID = null;
		    /// <summary>
		    /// Per-object buffer; a repeated assignment of a property throws ArgumentException.
		    /// </summary>
		    private Hashtable _activityItemHashtable = new Hashtable();
	
		    public EB_271_Details(string EB_271_DetailsID)
		    {
		    	_EB_271_DetailsID = EB_271_DetailsID;
		    }
	 
		    public string ActivityID
		    {
		    	get
		    	{
		    	 	return _EB_271_DetailsID;		
		    	}
		    } 
	    	
		    /// <summary>
		    /// Starts EB_271_Details for the stored ID.
		    /// </summary>
		    public void BeginEB_271_DetailsActivity () 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _EB_271_DetailsID);
		    }
	    
		    /// <summary>
		    /// Flattens up to 20 pairs into 40 elements for one UpdateActivity call. Values stay
		    /// buffered afterwards.
		    /// </summary>
		    public void CommitEB_271_DetailsActivity() 
		    {
		    	ArrayList fields = new ArrayList();
		    	foreach (DictionaryEntry de in _activityItemHashtable) 
		    	{
		    		fields.Add(de.Key);
		    		fields.Add(de.Value);
		    	}
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _EB_271_DetailsID, fields.ToArray());
		    }
	    	
		    /// <summary>
		    /// Ends EB_271_Details. Pairs set since the last commit are not sent.
		    /// </summary>
		    public void EndEB_271_DetailsActivity() 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _EB_271_DetailsID);
		    }
	    
		    /// <summary>
		    /// Fixed "Activity" reference to the given activity name and ID.
		    /// </summary>
		    public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_271_DetailsID, "Activity", OtherActivityName, OtherActivityID);
		    }
		    
		    /// <summary>
		    /// Forwards all four custom reference values unchanged.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EB_271_DetailsID, referenceName, referenceType, referenceData, longReferenceData);
		    }
			
			public string TraceNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TraceNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TraceNumberBAMFieldName, value);
				}
			}
			public string EligibilityOrBenefitInformation
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[EligibilityOrBenefitInformationBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(EligibilityOrBenefitInformationBAMFieldName, value);
				}
			}
			public string BenefitCoverageLevelCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BenefitCoverageLevelCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BenefitCoverageLevelCodeBAMFieldName, value);
				}
			}
			public string ServiceTypeCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ServiceTypeCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ServiceTypeCodeBAMFieldName, value);
				}
			}
			public string InsuranceTypeCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InsuranceTypeCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InsuranceTypeCodeBAMFieldName, value);
				}
			}
			public string PlanCoverageDescription
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PlanCoverageDescriptionBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PlanCoverageDescriptionBAMFieldName, value);
				}
			}
			public string TimePeriodQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TimePeriodQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TimePeriodQualifierBAMFieldName, value);
				}
			}
			/// <summary>
			/// Held as a string, unlike the decimal BenefitAmount below, so no numeric conversion
			/// happens here.
			/// </summary>
			public string BenefitPercent
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BenefitPercentBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BenefitPercentBAMFieldName, value);
				}
			}
			/// <summary>
			/// Decimal item; an unset read throws NullReferenceException.
			/// </summary>
			public decimal BenefitAmount
	    	{
				get
		    	{
				 	return (decimal)_activityItemHashtable[BenefitAmountBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BenefitAmountBAMFieldName, value);
				}
			}
			public string QuantityQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[QuantityQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(QuantityQualifierBAMFieldName, value);
				}
			}
			/// <summary>
			/// Int item. The unbox needs a boxed int, which the setter guarantees. Assigning from a
			/// long or decimal needs an explicit cast at the call site, and reading before setting
			/// throws.
			/// </summary>
			public int BenefitQuantity
	    	{
				get
		    	{
				 	return (int)_activityItemHashtable[BenefitQuantityBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BenefitQuantityBAMFieldName, value);
				}
			}
			public string AuthorizationOrCertificationIndicator
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AuthorizationOrCertificationIndicatorBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AuthorizationOrCertificationIndicatorBAMFieldName, value);
				}
			}
			public string InPlanNetworkIndicator
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[InPlanNetworkIndicatorBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(InPlanNetworkIndicatorBAMFieldName, value);
				}
			}
			public string ReferenceIdentificationQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReferenceIdentificationQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReferenceIdentificationQualifierBAMFieldName, value);
				}
			}
			public string SubscriberEligibilityOrBenefitIdentifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SubscriberEligibilityOrBenefitIdentifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SubscriberEligibilityOrBenefitIdentifierBAMFieldName, value);
				}
			}
			public string PlanSponsorName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[PlanSponsorNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(PlanSponsorNameBAMFieldName, value);
				}
			}
			public string FreeFormMessageText
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[FreeFormMessageTextBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(FreeFormMessageTextBAMFieldName, value);
				}
			}
			public string ProcedureCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProcedureCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProcedureCodeBAMFieldName, value);
				}
			}
			public string ProductOrServiceIDQualifier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProductOrServiceIDQualifierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProductOrServiceIDQualifierBAMFieldName, value);
				}
			}
			public string IsDependent
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[IsDependentBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(IsDependentBAMFieldName, value);
				}
			}			
		}

		#endregion

		#region Activity Class: Availity_Realtime_Messaging

		/// <summary>
		/// Wrapper for a messaging activity with 32 items, the most of any class here.
		/// MessageRequestDate and MessageResponseDate are DateTime, while AXIMLTransDate and
		/// AXIMLTransTime are strings.
		/// </summary>
		public class Availity_Realtime_Messaging
		{ 
			public const string TranCodeBAMFieldName = "TranCode";
			public const string MessageFormatBAMFieldName = "MessageFormat";
			public const string SenderBAMFieldName = "Sender";
			public const string ReceiverBAMFieldName = "Receiver";
			public const string SessionBAMFieldName = "Session";
			public const string ProviderOfficeNumberBAMFieldName = "ProviderOfficeNumber";
			public const string ProviderTransactionIDBAMFieldName = "ProviderTransactionID";
			/// <summary>
			/// BTSMessageID_HTTPRequest and BTSMessageID_OriginalRequest below are two distinct
			/// item names, so both message IDs can be buffered on one object.
			/// </summary>
			public const string BTSMessageID_HTTPRequestBAMFieldName = "BTSMessageID_HTTPRequest";
			public const string BTSInterchangeIDBAMFieldName = "BTSInterchangeID";
			/// <summary>
			/// The property name and the item string share the same spelling. Changing the
			/// constant's value changes the BAM item it targets.
			/// </summary>
			public const string UniqueIdentfierBAMFieldName = "UniqueIdentfier";
			public const string MessageRequestDateBAMFieldName = "MessageRequestDate";
			public const string MessageResponseDateBAMFieldName = "MessageResponseDate";
			public const string ResponseMessageFormatBAMFieldName = "ResponseMessageFormat";
			public const string ResponseErrorCodeBAMFieldName = "ResponseErrorCode";
			public const string ResponseErrorDescriptionBAMFieldName = "ResponseErrorDescription";
			public const string ResponseTransactionTypeBAMFieldName = "ResponseTransactionType";
			public const string ResponseSessionIDBAMFieldName = "ResponseSessionID";
			public const string ResponseMessageTypeBAMFieldName = "ResponseMessageType";
			public const string AXIMLSenderBAMFieldName = "AXIMLSender";
			public const string AXIMLReceiverBAMFieldName = "AXIMLReceiver";
			public const string AXIMLTransDateBAMFieldName = "AXIMLTransDate";
			public const string AXIMLTransTimeBAMFieldName = "AXIMLTransTime";
			public const string AXIMLTestProdBAMFieldName = "AXIMLTestProd";
			public const string AXIMLTransIDBAMFieldName = "AXIMLTransID";
			public const string AXIMLSenderTransIDBAMFieldName = "AXIMLSenderTransID";
			public const string AXIMLMessageTextBAMFieldName = "AXIMLMessageText";
			public const string AXIMLInfoReceiverOrgNameBAMFieldName = "AXIMLInfoReceiverOrgName";
			public const string AXIMLInfoReceiverSiteIDBAMFieldName = "AXIMLInfoReceiverSiteID";
			public const string AXIMLInfoReceiverAKANameBAMFieldName = "AXIMLInfoReceiverAKAName";
			public const string AXIMLEDIVersionNumberBAMFieldName = "AXIMLEDIVersionNumber";
			public const string AXIMLTransCodeBAMFieldName = "AXIMLTransCode";
			public const string BTSMessageID_OriginalRequestBAMFieldName = "BTSMessageID_OriginalRequest";			
			/// <summary>
			/// Must stay equal to Activities.Availity_Realtime_Messaging.
			/// </summary>
			public const string ActivityName = "Availity_Realtime_Messaging";			
		    private string _Availity_Realtime_MessagingID = null;
		    /// <summary>
		    /// Buffer of up to 32 entries, one per item name.
		    /// </summary>
		    private Hashtable _activityItemHashtable = new Hashtable();
	
		    /// <summary>
		    /// ID stored unchecked.
		    /// </summary>
		    public Availity_Realtime_Messaging(string Availity_Realtime_MessagingID)
		    {
		    	_Availity_Realtime_MessagingID = Availity_Realtime_MessagingID;
		    }
	 
		    public string ActivityID
		    {
		    	get
		    	{
		    	 	return _Availity_Realtime_MessagingID;		
		    	}
		    } 
	    	
		    /// <summary>
		    /// Begins this activity for the stored ID.
		    /// </summary>
		    public void BeginAvaility_Realtime_MessagingActivity () 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _Availity_Realtime_MessagingID);
		    }
	    
		    /// <summary>
		    /// A full buffer flattens to 64 elements. Example: with only TranCode and Sender set,
		    /// four elements are sent.
		    /// </summary>
		    public void CommitAvaility_Realtime_MessagingActivity() 
		    {
		    	ArrayList fields = new ArrayList();
		    	foreach (DictionaryEntry de in _activityItemHashtable) 
		    	{
		    		fields.Add(de.Key);
		    		fields.Add(de.Value);
		    	}
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _Availity_Realtime_MessagingID, fields.ToArray());
		    }
	    	
		    /// <summary>
		    /// Ends this activity; uncommitted values are left in the buffer and not sent.
		    /// </summary>
		    public void EndAvaility_Realtime_MessagingActivity() 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _Availity_Realtime_MessagingID);
		    }
	    
		    /// <summary>
		    /// Reference of fixed type "Activity" to another activity's name and ID.
		    /// </summary>
		    public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _Availity_Realtime_MessagingID, "Activity", OtherActivityName, OtherActivityID);
		    }
		    
		    /// <summary>
		    /// Custom reference, passed unchanged to the six-argument AddReference.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _Availity_Realtime_MessagingID, referenceName, referenceType, referenceData, longReferenceData);
		    }
			
			/// <summary>
			/// String item. It returns null when unset and throws ArgumentException on a second
			/// set.
			/// </summary>
			public string TranCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[TranCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(TranCodeBAMFieldName, value);
				}
			}
			public string MessageFormat
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[MessageFormatBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(MessageFormatBAMFieldName, value);
				}
			}
			public string Sender
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SenderBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SenderBAMFieldName, value);
				}
			}
			public string Receiver
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ReceiverBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ReceiverBAMFieldName, value);
				}
			}
			public string Session
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[SessionBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(SessionBAMFieldName, value);
				}
			}
			public string ProviderOfficeNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProviderOfficeNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProviderOfficeNumberBAMFieldName, value);
				}
			}
			public string ProviderTransactionID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ProviderTransactionIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ProviderTransactionIDBAMFieldName, value);
				}
			}
			public string BTSMessageID_HTTPRequest
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSMessageID_HTTPRequestBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSMessageID_HTTPRequestBAMFieldName, value);
				}
			}
			public string BTSInterchangeID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSInterchangeIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSInterchangeIDBAMFieldName, value);
				}
			}
			public string UniqueIdentfier
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[UniqueIdentfierBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(UniqueIdentfierBAMFieldName, value);
				}
			}
			/// <summary>
			/// DateTime item. It throws NullReferenceException if read before being set.
			/// </summary>
			public DateTime MessageRequestDate
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[MessageRequestDateBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(MessageRequestDateBAMFieldName, value);
				}
			}
			/// <summary>
			/// Separate DateTime item. It can be set after a commit, and a later commit then sends
			/// it along with every earlier value.
			/// </summary>
			public DateTime MessageResponseDate
	    	{
				get
		    	{
				 	return (DateTime)_activityItemHashtable[MessageResponseDateBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(MessageResponseDateBAMFieldName, value);
				}
			}
			public string ResponseMessageFormat
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ResponseMessageFormatBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ResponseMessageFormatBAMFieldName, value);
				}
			}
			public string ResponseErrorCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ResponseErrorCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ResponseErrorCodeBAMFieldName, value);
				}
			}
			public string ResponseErrorDescription
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ResponseErrorDescriptionBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ResponseErrorDescriptionBAMFieldName, value);
				}
			}
			public string ResponseTransactionType
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ResponseTransactionTypeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ResponseTransactionTypeBAMFieldName, value);
				}
			}
			public string ResponseSessionID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ResponseSessionIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ResponseSessionIDBAMFieldName, value);
				}
			}
			public string ResponseMessageType
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ResponseMessageTypeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ResponseMessageTypeBAMFieldName, value);
				}
			}
			public string AXIMLSender
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLSenderBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLSenderBAMFieldName, value);
				}
			}
			public string AXIMLReceiver
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLReceiverBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLReceiverBAMFieldName, value);
				}
			}
			/// <summary>
			/// String item despite its name, so it is sent as text, not as a date.
			/// </summary>
			public string AXIMLTransDate
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLTransDateBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLTransDateBAMFieldName, value);
				}
			}
			public string AXIMLTransTime
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLTransTimeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLTransTimeBAMFieldName, value);
				}
			}
			public string AXIMLTestProd
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLTestProdBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLTestProdBAMFieldName, value);
				}
			}
			public string AXIMLTransID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLTransIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLTransIDBAMFieldName, value);
				}
			}
			public string AXIMLSenderTransID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLSenderTransIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLSenderTransIDBAMFieldName, value);
				}
			}
			public string AXIMLMessageText
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLMessageTextBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLMessageTextBAMFieldName, value);
				}
			}
			public string AXIMLInfoReceiverOrgName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLInfoReceiverOrgNameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLInfoReceiverOrgNameBAMFieldName, value);
				}
			}
			public string AXIMLInfoReceiverSiteID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLInfoReceiverSiteIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLInfoReceiverSiteIDBAMFieldName, value);
				}
			}
			public string AXIMLInfoReceiverAKAName
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLInfoReceiverAKANameBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLInfoReceiverAKANameBAMFieldName, value);
				}
			}
			public string AXIMLEDIVersionNumber
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLEDIVersionNumberBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLEDIVersionNumberBAMFieldName, value);
				}
			}
			public string AXIMLTransCode
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[AXIMLTransCodeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(AXIMLTransCodeBAMFieldName, value);
				}
			}
			public string BTSMessageID_OriginalRequest
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSMessageID_OriginalRequestBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSMessageID_OriginalRequestBAMFieldName, value);
				}
			}			
		}

		#endregion

		#region Activity Class: EDI_Correlation

		/// <summary>
		/// Wrapper for EDI_Correlation with nine string items. An original and a new value are kept
		/// for each of ISA13, GS06 and ST02, plus message and interchange IDs and ST01_MessageType.
		/// No getter here throws when its item is unset.
		/// </summary>
		public class EDI_Correlation
		{ 
			public const string OriginalISA13BAMFieldName = "OriginalISA13";
			public const string NewISA13BAMFieldName = "NewISA13";
			public const string OriginalGS06BAMFieldName = "OriginalGS06";
			public const string NewGS06BAMFieldName = "NewGS06";
			public const string OriginalST02BAMFieldName = "OriginalST02";
			public const string NewST02BAMFieldName = "NewST02";
			public const string BTSMessageIDBAMFieldName = "BTSMessageID";
			public const string BTSInterchangeIDBAMFieldName = "BTSInterchangeID";
			public const string ST01_MessageTypeBAMFieldName = "ST01_MessageType";			
			/// <summary>
			/// Must stay equal to Activities.EDI_Correlation.
			/// </summary>
			public const string ActivityName = "EDI_Correlation";			
		    private string _EDI_CorrelationID = null;
		    /// <summary>
		    /// Buffer holding at most nine entries.
		    /// </summary>
		    private Hashtable _activityItemHashtable = new Hashtable();
	
		    /// <summary>
		    /// Keeps the ID as passed.
		    /// </summary>
		    public EDI_Correlation(string EDI_CorrelationID)
		    {
		    	_EDI_CorrelationID = EDI_CorrelationID;
		    }
	 
		    public string ActivityID
		    {
		    	get
		    	{
		    	 	return _EDI_CorrelationID;		
		    	}
		    } 
	    	
		    /// <summary>
		    /// Begins EDI_Correlation for the stored ID.
		    /// </summary>
		    public void BeginEDI_CorrelationActivity () 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.BeginActivity(ActivityName, _EDI_CorrelationID);
		    }
	    
		    /// <summary>
		    /// A full buffer yields 18 elements: the nine names, each followed by its value.
		    /// </summary>
		    public void CommitEDI_CorrelationActivity() 
		    {
		    	ArrayList fields = new ArrayList();
		    	foreach (DictionaryEntry de in _activityItemHashtable) 
		    	{
		    		fields.Add(de.Key);
		    		fields.Add(de.Value);
		    	}
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.UpdateActivity(ActivityName, _EDI_CorrelationID, fields.ToArray());
		    }
	    	
		    /// <summary>
		    /// Ends the activity without flushing the buffer.
		    /// </summary>
		    public void EndEDI_CorrelationActivity() 
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.EndActivity(ActivityName, _EDI_CorrelationID);
		    }
	    
		    /// <summary>
		    /// "Activity"-typed reference. Example: a CLM_837I object can be linked by passing
		    /// Activities.CLM_837I and its ActivityID.
		    /// </summary>
		    public void AddReferenceToAnotherActivity (string OtherActivityName, string OtherActivityID)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EDI_CorrelationID, "Activity", OtherActivityName, OtherActivityID);
		    }
		    
		    /// <summary>
		    /// Custom reference forwarded unchanged.
		    /// </summary>
		    public void AddCustomReference (string referenceName, string referenceType, string referenceData, string longReferenceData)
		    {
		    	Microsoft.BizTalk.Bam.EventObservation.OrchestrationEventStream.AddReference(ActivityName, _EDI_CorrelationID, referenceName, referenceType, referenceData, longReferenceData);
		    }
			
			/// <summary>
			/// Original value of this pair. It is an independent item from NewISA13, so the two can
			/// be set in either order.
			/// </summary>
			public string OriginalISA13
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[OriginalISA13BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(OriginalISA13BAMFieldName, value);
				}
			}
			/// <summary>
			/// New value of the pair. It reads as null until set, and it can be assigned only once.
			/// </summary>
			public string NewISA13
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[NewISA13BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(NewISA13BAMFieldName, value);
				}
			}
			public string OriginalGS06
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[OriginalGS06BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(OriginalGS06BAMFieldName, value);
				}
			}
			public string NewGS06
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[NewGS06BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(NewGS06BAMFieldName, value);
				}
			}
			public string OriginalST02
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[OriginalST02BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(OriginalST02BAMFieldName, value);
				}
			}
			public string NewST02
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[NewST02BAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(NewST02BAMFieldName, value);
				}
			}
			public string BTSMessageID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSMessageIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSMessageIDBAMFieldName, value);
				}
			}
			public string BTSInterchangeID
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[BTSInterchangeIDBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(BTSInterchangeIDBAMFieldName, value);
				}
			}
			public string ST01_MessageType
	    	{
				get
		    	{
				 	return (string)_activityItemHashtable[ST01_MessageTypeBAMFieldName];
		    	}				
				set
				{
					_activityItemHashtable.Add(ST01_MessageTypeBAMFieldName, value);
				}
			}			
		}

		#endregion
	

		#region Struct Activities

		/// <summary>
		/// Holds the eight activity names as constants. Each one equals the ActivityName constant
		/// of the nested class with the same name, and nothing ties the two together, so a change
		/// to one must be copied to the other by hand.
		/// </summary>
		public struct Activities
		{
			/// <summary>
			/// Useful for passing an activity name to AddReferenceToAnotherActivity without
			/// creating an instance of that wrapper.
			/// </summary>
			public const  string CLM_837I = "CLM_837I";
			public const  string CLM_835 = "CLM_835";
			public const  string EB_270 = "EB_270";
			public const  string EB_271 = "EB_271";
			public const  string EB_270_Details = "EB_270_Details";
			public const  string EB_271_Details = "EB_271_Details";
			public const  string Availity_Realtime_Messaging = "Availity_Realtime_Messaging";
			public const  string EDI_Correlation = "EDI_Correlation";
		}
		#endregion

	}
	#endregion	
}
