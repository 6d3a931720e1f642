// Stand-in for the BizTalk BAM event stream (Microsoft.BizTalk.Bam.EventObservation), which belongs
// to the BizTalk host and is not rebuilt here: each call is written as one line on standard output.
using System;

namespace Microsoft.BizTalk.Bam.EventObservation
{
    public static class OrchestrationEventStream
    {
        public static void BeginActivity(string activityName, string activityId)
        {
            Write("BeginActivity", activityName, activityId);
        }

        // The data alternate item names and values; each pair is written as item=value.
        public static void UpdateActivity(string activityName, string activityId, params object[] data)
        {
            string[] pairs = new string[data.Length / 2];
            for (int i = 0; i < pairs.Length; i++)
                pairs[i] = data[2 * i] + "=" + data[2 * i + 1];
            Write("UpdateActivity", activityName, activityId, string.Join(" ", pairs));
        }

        public static void EndActivity(string activityName, string activityId)
        {
            Write("EndActivity", activityName, activityId);
        }

        public static void AddReference(string activityName, string activityId, string referenceType, string referenceName, string referenceData)
        {
            Write("AddReference", activityName, activityId, referenceType, referenceName, referenceData);
        }

        public static void AddReference(string activityName, string activityId, string referenceType, string referenceName, string referenceData, string longReferenceData)
        {
            Write("AddReference", activityName, activityId, referenceType, referenceName, referenceData, longReferenceData);
        }

        public static void AddRelatedActivity(string activityName, string activityId, string relatedActivityName, string relatedActivityId)
        {
            Write("AddRelatedActivity", activityName, activityId, relatedActivityName, relatedActivityId);
        }

        private static void Write(params string[] parts)
        {
            Console.WriteLine(string.Join(" ", parts));
        }
    }
}
