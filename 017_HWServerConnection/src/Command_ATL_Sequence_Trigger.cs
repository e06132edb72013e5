/*
 * Shared base for the trigger commands. SetValues writes ElementID, Trigger (default -1),
 * Description and both flags, with the flags as "1" or "0". Subclasses call it after setting
 * SubCommand and before Send.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_Trigger : Command_ATL_Sequence
    {
        public uint ElementID;
        public int Trigger = -1;
        public string Description;
        public bool bRecordInEventList;
        public bool bShowInGraph;

        public void SetValues()
        {
            Set("ElementID", ElementID.ToString());
            Set("Trigger", Trigger.ToString());
            Set("Description", Description);
            int iRecordInEventList = (bRecordInEventList ? 1 : 0);
            Set("RecordInEventList", iRecordInEventList.ToString());
            int iShowInGraph = (bShowInGraph ? 1 : 0);
            Set("ShowInGraph", iShowInGraph.ToString());
        }
    }
}
