/*
 * Assigns block BlockID to sequence element ElementID under SubCommand SetBlockToElement, then
 * sends the command.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_SetBlockToElement : Command_ATL_Sequence
    {
        public uint ElementID, BlockID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "SetBlockToElement");
            Set("ElementID", ElementID.ToString());
            Set("BlockID", BlockID.ToString());
            Send();
            return true;
        }
    }
}
