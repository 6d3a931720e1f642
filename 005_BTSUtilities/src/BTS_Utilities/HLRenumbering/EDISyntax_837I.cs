/*
 * Cleans an X12 837 institutional claim message held as an XmlDocument by removing subscriber and
 * patient loops that carry no claim loops, and by setting each subscriber's hierarchical child
 * code. Each getXPath helper builds an absolute XPath from the document root, matching elements by
 * local name and namespace and picking one billing provider, subscriber or patient by its 1-based
 * position. RemoveEmptySubscribers walks billing providers, then subscribers, then patients, and
 * passes the current positions to those helpers. Nodes to drop are only collected during the walk
 * and are removed after it ends, so the positions the paths rely on stay valid throughout.
 */
using System.Xml;
using System.Collections;

namespace BTS_Utilities
{
    namespace HLRenumbering
    {
        /// <summary>
        /// Stateless holder of the path builders and the cleanup routine. Every path starts with
        /// "/", so it resolves from the root of the owning document whichever node SelectNodes is
        /// called on.
        /// </summary>
        public static class EDISyntax_837I
        {
            /// <summary>
            /// Selects every subscriber (2000B) loop under the billingIterator-th billing provider
            /// (2000A) loop. With billingIterator 2 the predicate reads [2]; a value of 0, or one
            /// past the last provider, matches nothing because XPath positions start at 1.
            /// </summary>
            public static string getXPathToSubscriberLoop(int billingIterator)
            {
                return "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']" +
                                "/*[local-name()='TransactionSet' and namespace-uri()='']" +
                                    "/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + billingIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']";
            }

            /// <summary>
            /// Selects the claim (2300) loops directly under one subscriber loop, not those nested
            /// in its patient loops. The subscriber is the subscriberIterator-th 2000B loop of the
            /// billingIterator-th provider, even though the billing index is the second parameter.
            /// </summary>
            public static string getXPathToSubscriberClaims(int subscriberIterator, int billingIterator)
            {
                return "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']" +
                                "/*[local-name()='TransactionSet' and namespace-uri()='']" +
                                    "/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + billingIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + subscriberIterator + "]" +
                                        "/*[local-name()='TS837Q3_2300_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']";
            }

            /// <summary>
            /// Reaches HL04 in the subscriber's HL segment. The segment element must be in the X12
            /// namespace, but HL04 itself matches only when it has no namespace.
            /// </summary>
            public static string getXPathToSubscriberHL04(int subscriberIterator, int billingIterator)
            {
                return "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']" +
                                "/*[local-name()='TransactionSet' and namespace-uri()='']" +
                                    "/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + billingIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + subscriberIterator + "]" +
                                        "/*[local-name()='HL_SubscriberHierarchicalLevel_TS837Q3_2000B' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='HL04__HierarchicalChildCode' and namespace-uri()='']";
            }

            /// <summary>
            /// Selects all patient (2000C) loops of one subscriber; the patient step carries no
            /// position predicate.
            /// </summary>
            public static string getXPathToPatientLoop(int subscriberIterator, int billingIterator)
            {
                return "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']" +
                                "/*[local-name()='TransactionSet' and namespace-uri()='']" +
                                    "/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + billingIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + subscriberIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000C_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']";
            }

            /// <summary>
            /// Follows the same route as the patient loop path, narrows it to the
            /// patientIterator-th patient, then goes down to that patient's claim loops. For (2, 1,
            /// 3) the path reads provider [1], subscriber [2], patient [3].
            /// </summary>
            public static string getXPathToPatientClaims(int subscriberIterator, int billingIterator, int patientIterator)
            {
                return "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']" +
                                "/*[local-name()='TransactionSet' and namespace-uri()='']" +
                                    "/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + billingIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + subscriberIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000C_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + patientIterator + "]" +
                                        "/*[local-name()='TS837Q3_2300_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']";
            }

            /// <summary>
            /// Patient-level counterpart of the subscriber HL04 path, taking the same argument
            /// order as the patient claims path.
            /// </summary>
            public static string getXPathToPatientHL04(int subscriberIterator, int billingIterator, int patientIterator)
            {
                return "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']" +
                                "/*[local-name()='TransactionSet' and namespace-uri()='']" +
                                    "/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + billingIterator + "]" +
                                        "/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][" + subscriberIterator+"]" +
                                        "/*[local-name()='TS837Q3_2000C_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']["+patientIterator+ "]" +
                                        "/*[local-name()='HL_PatientHierarchicalLevel_TS837Q3_2000C' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='HL04__HierarchicalChildCode' and namespace-uri()='']";
            }

            public static void RemoveEmptySubscribers(XmlDocument document)
            {
                // Queues of nodes to remove. Later paths are rebuilt from sibling positions, so
                // removing a node immediately would shift those positions and make later paths
                // point at the wrong loops.
                ArrayList KilledSubscribersList = new ArrayList();
                ArrayList KilledPatientsList = new ArrayList();

                int billingIterator = 1;
                // Has no position predicate, so it selects every billing provider loop in the
                // message. If the result is empty, no work is done and the document is left
                // unchanged.
                string xpathBillingProvider = "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']" +
                                "/*[local-name()='TransactionSet' and namespace-uri()='']" +
                                    "/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']" +
                                        "/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']";
                // Declared outside the loops but reassigned at the top of each iteration, so no
                // value carries over from one subscriber or patient to the next.
                int subscriberIterator = 0;
                int patientIterator = 0;

                XmlNodeList billingProviders = document.SelectNodes(xpathBillingProvider);

                for (int i = 0; i < billingProviders.Count; i++)
                {
                    // Converts the 0-based list index into the 1-based XPath position the helpers
                    // expect; i = 0 becomes [1].
                    billingIterator = i + 1;
                    // The path is absolute, so it is evaluated from the document root rather than
                    // from billingProviders[i]. The positional index is what restricts the result
                    // to this provider.
                    XmlNodeList subscribers = billingProviders[i].SelectNodes(getXPathToSubscriberLoop(billingIterator));
                    
                    for (int j = 0; j < subscribers.Count; j++)
                    {
                        bool killSubscriber = false;
                        subscriberIterator = j + 1;

                        int subscriberClaims = 0;
                        // Counts only claims placed directly under this subscriber; claims under
                        // its patients are checked in the patient loop below.
                        subscriberClaims = subscribers[j].SelectNodes(getXPathToSubscriberClaims(subscriberIterator, billingIterator)).Count;
                        
                        // A subscriber without its own claims is marked provisionally, and the
                        // patient loop can clear the mark.
                        if (subscriberClaims == 0)
                        {
                            killSubscriber = true;
                        }

                        XmlNodeList patients = subscribers[j].SelectNodes(getXPathToPatientLoop(subscriberIterator, billingIterator));
                        
                        // HL04 becomes "1" when the subscriber has at least one patient loop and
                        // "0" otherwise. The count is taken before any removal happens. If the HL
                        // segment has no HL04 element, SelectSingleNode returns null and the
                        // assignment throws.
                        if (patients.Count > 0)
                        {
                            subscribers[j].SelectSingleNode(getXPathToSubscriberHL04(subscriberIterator, billingIterator)).InnerText = "1";
                        }
                        else
                        {
                            subscribers[j].SelectSingleNode(getXPathToSubscriberHL04(subscriberIterator, billingIterator)).InnerText = "0";
                        }
                        
                        // Any patient with a claim loop keeps the subscriber; a patient without one
                        // leaves the subscriber-level result as it stands.
                        for (int n = 0; n < patients.Count; n++)
                        {
                            bool patientKilled = false;
                            patientIterator = n + 1;

                            int patientClaims = 0;
                            patientClaims = patients[n].SelectNodes(getXPathToPatientClaims(subscriberIterator, billingIterator, patientIterator)).Count;
                            
                            // A patient without claim loops is queued for removal whether or not
                            // its subscriber is kept.
                            if (patientClaims == 0)
                            {
                                patientKilled = true;
                            }
                            else
                            {
                                // Example: a subscriber with no claims of its own has patients
                                // holding 0 and 2 claims. The first patient is queued, the second
                                // clears killSubscriber, and only the first patient is removed.
                                killSubscriber = false;
                            }

                            if (patientKilled)
                            {
                                KilledPatientsList.Add(patients[n]);
                            }
                        }

                        // Reached only when the subscriber has no claims of its own and none of
                        // its patients has any. In that case every one of its patients was queued
                        // as well.
                        if (killSubscriber)
                        {
                            KilledSubscribersList.Add(subscribers[j]);
                        }
                    }
                }

                // Patients are removed first, while their subscribers are still attached, and
                // subscribers follow. Each RemoveChild call uses the parent the node has at that
                // moment.
                foreach (XmlNode nodeToKillPatient in KilledPatientsList)
                {
                    nodeToKillPatient.ParentNode.RemoveChild(nodeToKillPatient);
                }
                foreach (XmlNode nodeToKillSubscriber in KilledSubscribersList)
                {
                    nodeToKillSubscriber.ParentNode.RemoveChild(nodeToKillSubscriber);
                }
            }
        }
    }
}
