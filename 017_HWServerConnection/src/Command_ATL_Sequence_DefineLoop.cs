/*
 * Defines a loop, sending LastLoopElementID as ElementID and NextElementID as ElementID2 under
 * SubCommand DefineLoop.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_DefineLoop : Command_ATL_Sequence
    {
        public uint LastLoopElementID, NextElementID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "DefineLoop");
            Set("ElementID", LastLoopElementID.ToString());
            Set("ElementID2", NextElementID.ToString());
            Send();
            return true;
        }
    }
}
