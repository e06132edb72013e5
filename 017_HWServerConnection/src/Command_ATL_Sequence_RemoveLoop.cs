/*
 * Removes the loop identified by its last element, LastLoopElementID, which is sent under the name
 * ElementID.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_RemoveLoop : Command_ATL_Sequence
    {
        public uint LastLoopElementID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "RemoveLoop");
            Set("ElementID", LastLoopElementID.ToString());
            Send();
            return true;
        }
    }
}
