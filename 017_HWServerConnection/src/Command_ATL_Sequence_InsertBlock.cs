/*
 * Inserts the existing block BlockID into the sequence relative to ElementAfterID, which is sent
 * under the name ElementID.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_InsertBlock : Command_ATL_Sequence
    {
        public uint BlockID, ElementAfterID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "InsertBlock");
            Set("BlockID", BlockID.ToString());
            Set("ElementID", ElementAfterID.ToString());
            Send();
            return true;
        }
    }
}
