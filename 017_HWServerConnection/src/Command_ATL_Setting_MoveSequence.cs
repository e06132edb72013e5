using SoftwarePatterns;


namespace HWServerConnection
{
    // Command interface to sequence settings
    // Commands the ATL server to move the current sequence from the old index to the new index.
    public class Command_ATL_Setting_MoveSequence : Command_ATL
    {
        public uint BlockID = 0;

        public int OldIndex;
        public int NewIndex;

        protected override bool DoCommand()
        {
            // Both indices are sent unchecked; the server decides what an index out of range
            // means.
            Set("OldIndex", OldIndex.ToString());
            Set("NewIndex", NewIndex.ToString());
            SendATLServerCmd("ATL_Setting_MoveSequence", (int)BlockID);
            return true;
        }
    }
}
