/*
 * Removes element ElementID from the sequence by sending SubCommand RemoveElement with that ID.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_RemoveElement : Command_ATL_Sequence
    {
        public uint ElementID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "RemoveElement");
            Set("ElementID", ElementID.ToString());
            Send();
            return true;
        }
    }
}
