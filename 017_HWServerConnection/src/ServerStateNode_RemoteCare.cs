/*
 * Holds the RemoteCare state node: the current data item, an enterprise online flag, counters of
 * started and finished tests, and one test's time, IDs, duration, ID list, summary and details.
 * The constructor creates each entry by key with a start value.
 */
using System;

namespace HWServerConnection
{
    public class ServerStateNode_RemoteCare :ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntry<int> DataItemID;
        public SoftwarePatterns.ITSubjectEntry<string> DataItemValue;

        public SoftwarePatterns.ITSubjectEntry<bool> IsEnterpriseOnline;

        /// <summary>
        /// Both counters are uint, are read-only through their fields and start at 0.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> TestFinishedCounter;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> TestStartedCounter;

        public SoftwarePatterns.ITSubjectEntry<string> TestTime;
        public SoftwarePatterns.ITSubjectEntry<int> TestID;
        public SoftwarePatterns.ITSubjectEntry<int> TestResultID;
        public SoftwarePatterns.ITSubjectEntry<int> TestDuration;
        public SoftwarePatterns.ITSubjectEntry<System.Array> TestIDList;
        public SoftwarePatterns.ITSubjectEntry<string> TestResultSummary;
        public SoftwarePatterns.ITSubjectEntry<string> TestResultDetails;
        
        

        

        public static string StaticNodeName { get { return "RemoteCare"; } }

        public ServerStateNode_RemoteCare()
            : base(StaticNodeName)
        {
            TestFinishedCounter = CreateConnectedEntry<uint>("TestFinishedCounter", 0);
            TestStartedCounter = CreateConnectedEntry<uint>("TestStartedCounter", 0);
            // DataItemID, TestID and TestResultID start at -1, the same start value
            // Command_RemoteCare_SendDataItem uses for its ID.
            DataItemID = CreateConnectedEntry<int>("DataItemID", -1);
            DataItemValue = CreateConnectedEntry<string>("DataItemValue", string.Empty);
            IsEnterpriseOnline = CreateConnectedEntry<bool>("IsEnterpriseOnline", false);

            // An empty int array starts the ID list, so its elements are typed as int before any
            // value arrives.
            System.Array tempArr = Array.CreateInstance(typeof(int), (int)0);
            TestIDList = CreateConnectedEntry<System.Array>("TestIDList", tempArr);

            // TestTime is held as a string rather than a DateTime, so its start value is fixed
            // timestamp text with a zone offset.
            TestTime = CreateConnectedEntry<string>("TestTime", "1900-01-01T00:00:00+0000");
            TestID = CreateConnectedEntry<int>("TestID", -1);
            TestResultID = CreateConnectedEntry<int>("TestResultID", -1);
            TestDuration = CreateConnectedEntry<int>("TestDuration", 0);
            TestResultSummary = CreateConnectedEntry<string>("TestResultSummary", string.Empty);
            TestResultDetails = CreateConnectedEntry<string>("TestResultDetails", string.Empty);


        }
    }
}
