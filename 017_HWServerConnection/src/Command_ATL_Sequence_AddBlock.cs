/*
 * Adds the existing block BlockID to the sequence by setting SubCommand AddBlock and the ID, then
 * sending.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_AddBlock : Command_ATL_Sequence
    {
        public uint BlockID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "AddBlock");
            Set("BlockID", BlockID.ToString());
            Send();
            return true;
        }
    }
}
