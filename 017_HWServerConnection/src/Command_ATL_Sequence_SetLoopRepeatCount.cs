/*
 * Changes the repeat count of the loop ending at LastLoopElementID, which is sent as ElementID.
 * RepeatCount is a 64-bit value sent as decimal text.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_SetLoopRepeatCount : Command_ATL_Sequence
    {
        public long RepeatCount;
        public uint LastLoopElementID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "SetLoopRepeatCount");
            Set("ElementID", LastLoopElementID.ToString());
            Set("RepeatCount", RepeatCount.ToString());
            Send();
            return true;
        }
    }
}
