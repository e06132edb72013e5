/*
 * Declares one node that holds seven entries and no children. Six entries are typed read-only: two
 * boolean flags, three uint image IDs and a uint counter. UseAutoNoiceReduction is the only
 * writable entry, and every entry starts at false or 0.
 */
namespace HWServerConnection
{
    public class ServerStateNode_EMSpectrumAnalyser : ServerStateNode
    {
        static public string StaticNodeName { get { return "EMSpectrumAnalyser"; } }

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoEMSpectrumAnalyser;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsEMSpectrumAnalyserActive;

        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> DCNoiceImageID;

        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> DCSpectrumImageID;

        public SoftwarePatterns.ITSubjectEntry<bool> UseAutoNoiceReduction;

        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> ScanUpdateCounter;

        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> DCRAWSpectrumImageID;

        public ServerStateNode_EMSpectrumAnalyser() : base(StaticNodeName)
        {
            CanDoEMSpectrumAnalyser = CreateConnectedEntry<bool>("CanDoEMSpectrumAnalyser", false);
            IsEMSpectrumAnalyserActive = CreateConnectedEntry<bool>("IsEMSpectrumAnalyserActive", false);
            DCNoiceImageID = CreateConnectedEntry<uint>( "DCNoiceImageID", 0);
            DCSpectrumImageID = CreateConnectedEntry<uint>("DCSpectrumImageID", 0);
            // Entries are created in the order of these statements, not the order of the field
            // declarations. DCRAWSpectrumImageID is created here, before UseAutoNoiceReduction and
            // ScanUpdateCounter.
            DCRAWSpectrumImageID = CreateConnectedEntry<uint>("DCRAWSpectrumImageID", 0);
            UseAutoNoiceReduction = CreateConnectedEntry<bool>("UseAutoNoiceReduction", false);
            ScanUpdateCounter = CreateConnectedEntry<uint>("ScanUpdateCounter", 0);
        }
    }
}
