/*
 * Moves element MoveElementID to position nTargetIndex, sent as ElementID and TargetIndex. Both
 * are unsigned, so a negative index cannot be expressed.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_MoveElementTo : Command_ATL_Sequence
    {
        public uint MoveElementID, nTargetIndex;

        protected override bool DoCommand()
        {
            Set("SubCommand", "MoveElementTo");
            Set("ElementID", MoveElementID.ToString());
            Set("TargetIndex", nTargetIndex.ToString());
            Send();
            return true;
        }
    }
}
