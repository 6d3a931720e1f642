using System.Xml;

namespace BTS_Utilities.HLRenumbering {
    /// <summary>
    /// Builds XPaths to HL elements in an 837I enriched message and renumbers HL01, HL02 and HL04
    /// in document order.
    /// </summary>
    public static class Renumber_837I {
        /// <summary>
        /// Method that builds an XPath to an 837I's billing provider hierarchial level id
        /// </summary>
        /// <param name="billingIterator">The position of this element, billing hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the billing hierarchical level given the transaction set position and billing </returns>
        public static string getXPathToBillingHL01(int billingIterator)
        {
            // The predicates are XPath positions and start at 1. local-name() and namespace-uri()
            // tests avoid the need for a namespace manager.
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='HL_BillingPayToProviderHierarchicalLevel_TS837Q3_2000A' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='HL01__HierarchicalIDNumber' and namespace-uri()='']");
        }

        /// <summary>
        /// Method that builds an XPath to an 837I's subscriber hierarchial level loop
        /// </summary>
        /// <param name="billingIterator">The position of the billing hierarchical level (unqualified)</param>
        /// <returns>Returns the XPATH to the subscriber hierarchical level given the transaction set position and billing </returns>
        public static string getXPathToSubscriberLoop(int billingIterator)
        {
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']");
        }

        /// <summary>
        /// Method that builds an XPath to an 837I's subscriber hierarchial id
        /// </summary>
        /// <param name="subscriberIterator">The position of this element, subscriber hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the subscriber hierarchical id given the transaction set position </returns>
        public static string getXPathToSubscriberHL01(int subscriberIterator, int billingIterator)
        {
            // billingIterator indexes the 2000A loop, and subscriberIterator indexes the 2000B
            // loop inside that 2000A.
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                subscriberIterator,
                "]/*[local-name()='HL_SubscriberHierarchicalLevel_TS837Q3_2000B' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='HL01__HierarchicalIDNumber' and namespace-uri()='']");
        }

        /// <summary>
        /// Method that builds an XPath to an 837I's subscriber hierarchial parent id (HL02)
        /// </summary>
        /// <param name="subscriberIterator">The position of this element, subscriber hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the subscriber hierarchical id given the transaction set position and billing</returns>
        public static string getXPathToSubscriberHL02(int subscriberIterator, int billingIterator)
        {
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                subscriberIterator,
                "]/*[local-name()='HL_SubscriberHierarchicalLevel_TS837Q3_2000B' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='HL02__HierarchicalParentIDNumber' and namespace-uri()='']");
        }

        /// <summary>
        /// Method that builds an XPath to an 837I's subscriber hierarchial child code (HL04)
        /// </summary>
        /// <param name="subscriberIterator">The position of this element, subscriber hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the subscriber hierarchical id given the transaction set position and billing</returns>
        public static string getXPathToSubscriberHL04(int subscriberIterator, int billingIterator)
        {
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                subscriberIterator,
                "]/*[local-name()='HL_SubscriberHierarchicalLevel_TS837Q3_2000B' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='HL04__HierarchicalChildCode' and namespace-uri()='']");
        }

        

        /// <summary>
        /// Method that builds an XPath to an 837I's patient hierarchial level loop
        /// </summary>
        /// <param name="subscriberIterator">The position of this element, subscriber hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the patient loop given the transaction set position </returns>
        public static string getXPathToPatientLoop(int subscriberIterator, int billingIterator)
        {
            // Both positions start at 1. The result selects every 2000C loop under the chosen
            // 2000B.
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                subscriberIterator,
                "]/*[local-name()='TS837Q3_2000C_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']");
        }
        /// <summary>
        /// Method that builds an XPath to an 837I's patient hierarchial level id
        /// </summary>
        /// <param name="subscriberIterator">The position of this element, subscriber hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the patient hierarchical id given the transaction set position </returns>
        public static string getXPathToPatientHL01(int subscriberIterator, int billingIterator, int patientIterator)
        {
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                subscriberIterator,
                "]/*[local-name()='TS837Q3_2000C_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                patientIterator,
                "]/*[local-name()='HL_PatientHierarchicalLevel_TS837Q3_2000C' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='HL01__HierarchicalIDNumber' and namespace-uri()='']");
        }

        /// <summary>
        /// Method that builds an XPath to an 837I's patient hierarchial parent id (HL02)
        /// </summary>
        /// <param name="subscriberIterator">The position of this element, subscriber hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the patient hierarchical parent id given the transaction set position </returns>
        public static string getXPathToPatientHL02(int subscriberIterator, int billingIterator, int patientIterator)
        {
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                subscriberIterator,
                "]/*[local-name()='TS837Q3_2000C_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                patientIterator,
                "]/*[local-name()='HL_PatientHierarchicalLevel_TS837Q3_2000C' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='HL02__HierarchicalParentIDNumber' and namespace-uri()='']");
        }

        /// <summary>
        /// Method that builds an XPath to an 837I's patient hierarchial child code (HL04)
        /// </summary>
        /// <param name="subscriberIterator">The position of this element, subscriber hierarchical levels (unqualified)</param>
        /// <returns>Returns the XPATH to the patient hierarchical child code given the transaction set position and billing</returns>
        public static string getXPathToPatientHL04(int subscriberIterator, int billingIterator, int patientIterator)
        {
            return string.Concat(
                "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                billingIterator,
                "]/*[local-name()='TS837Q3_2000B_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                subscriberIterator,
                "]/*[local-name()='TS837Q3_2000C_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006'][",
                patientIterator,
                "]/*[local-name()='HL_PatientHierarchicalLevel_TS837Q3_2000C' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='HL04__HierarchicalChildCode' and namespace-uri()='']");
        }

        /// <summary>
        /// Assigns HL01 IDs that are sequential across the whole document, depth first: billing,
        /// then each subscriber, then that subscriber's patients. Example: one billing loop holding
        /// two subscribers, where the first has one patient, gives billing 1, subscriber 2, patient
        /// 3, subscriber 4. Each child's HL02 gets its parent's new ID.
        /// </summary>
        public static void Renumber(System.Xml.XmlDocument document)
        {
            // Counter for HL IDs (HL01 of :HL/HL01)
            int iHLCount = 1;

            string billingLoopXPath = "/*[local-name()='X12EnrichedMessage_X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006/EnrichedMessage_X12_00401_837_I']/*[local-name()='TransactionSet' and namespace-uri()='']/*[local-name()='X12_00401_837_I' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']/*[local-name()='TS837Q3_2000A_Loop' and namespace-uri()='http://schemas.microsoft.com/BizTalk/EDI/X12/2006']";

            // Set billingPosition to 0 for 2000A loop count position
            int billingPosition = 0;

            // Set subscriberPosition to 0 for 2000B loop count position
            int subscriberPosition = 0;

            // Set patientPosition to 0 for 2000C loop count position
            int patientPosition = 0;

            // Selects every 2000A loop across all transaction sets. The absolute paths built below
            // index 2000A loops relative to their own parent, so this lines up only when a single
            // transaction set is present.
            XmlNodeList billingNodes = document.SelectNodes(billingLoopXPath);


            //Loop every X12 00401 837I 2000A Loop [i]
            for (int billingIterator = 0; billingIterator < billingNodes.Count; billingIterator++)
            {
                // Billing Iterator used for getting path to billing HL01s
                billingPosition = billingIterator + 1;
                //Store the HL ID parent id
                int parentHLIDBilling = iHLCount;

                //Build XPath out for the 2000A and set the value of the existing node HL01 to the new HL ID
                billingNodes[billingIterator].SelectSingleNode(Renumber_837I.getXPathToBillingHL01(billingPosition)).InnerText = iHLCount.ToString();

                //After setting the first HL, increment the count
                iHLCount++; //Second HL is going to be for the subscriber loop

                //Build XPath out for the 2000B loop
                XmlNodeList subscriberNodes = billingNodes[billingIterator].SelectNodes(Renumber_837I.getXPathToSubscriberLoop(billingPosition));
                
                //Loop the 2000B loops
                for (int subscriberIterator = 0; subscriberIterator < subscriberNodes.Count; subscriberIterator++)
                {
                    //Store the HL ID parent id
                    int parentHLIDSubscriber = iHLCount;

                    // Subcriber Based Iterator used for getting path to subscriber parent HL01s/HL02s/HL04s
                    subscriberPosition = subscriberIterator + 1;

                    //Build XPath out for the 2000B and set the value of the existing node HL01 to the new HL ID
                    subscriberNodes[subscriberIterator].SelectNodes(Renumber_837I.getXPathToSubscriberHL01(subscriberPosition, billingPosition))[0].InnerText = iHLCount.ToString();

                    //Build XPath out for the 2000B and set the value of the existing node HL02 to the parent HL ID
                    subscriberNodes[subscriberIterator].SelectNodes(Renumber_837I.getXPathToSubscriberHL02(subscriberPosition, billingPosition))[0].InnerText = parentHLIDBilling.ToString();
                    iHLCount++; //Patient HL hierarchical liference


                    //Build a XPath to the 2000C loop (child of the 2000B loop)
                    XmlNodeList patientNodes = subscriberNodes[subscriberIterator].SelectNodes(Renumber_837I.getXPathToPatientLoop(subscriberPosition, billingPosition));
                   
                    //If 2000C loop is found, update parent HL04 on the HL to 1 else make it 0 (no 2000C's) 
                    if (patientNodes.Count > 0)
                    {
                        // HL04 is set to 1 when patient loops follow this subscriber and to 0 when
                        // none do. This step comes after the subscriber's ID is assigned, so it
                        // does not change the numbering.
                        subscriberNodes[subscriberIterator].SelectNodes(Renumber_837I.getXPathToSubscriberHL04(subscriberPosition, billingPosition))[0].InnerText = "1";
                    }
                    else
                    {
                        subscriberNodes[subscriberIterator].SelectNodes(Renumber_837I.getXPathToSubscriberHL04(subscriberPosition, billingPosition))[0].InnerText = "0";
                    }
                    
                    //Loop the 2000C loop and update the HL IDs on the 2000C's
                    for (int patientIterator = 0; patientIterator < patientNodes.Count; patientIterator++)
                    {
                        //Store the HL ID parent id
                        int parentHLIDPatient = iHLCount;

                        // Patient Based Iterator used for getting path to patient parent HL01s/HL02s/HL04s
                        patientPosition = patientIterator + 1;
                        // Set the currrent HL
                        patientNodes[patientIterator].SelectNodes(Renumber_837I.getXPathToPatientHL01(subscriberPosition, billingPosition, patientPosition))[0].InnerText = iHLCount.ToString();
                        // set the HL Parent placing the parent
                        
                        patientNodes[patientIterator].SelectNodes(Renumber_837I.getXPathToPatientHL02(subscriberPosition, billingPosition, patientPosition))[0].InnerText = parentHLIDSubscriber.ToString();
                        

                        // The counter goes up once per patient, so the next subscriber's ID comes
                        // after all of this subscriber's patients.
                        iHLCount++;
                    }
                }
            }

        }
    }
}
