/*
 * Like DefineLoop, but with a loop count. LastLoopElementID goes as ElementID, NextElementID goes
 * as ElementID2, and the 64-bit RepeatCount is sent as decimal text.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_DefineLoopWithLoopCount : Command_ATL_Sequence
    {
        public uint LastLoopElementID, NextElementID;
        public long RepeatCount;

        protected override bool DoCommand()
        {
            Set("SubCommand", "DefineLoopWithLoopCount");
            Set("ElementID", LastLoopElementID.ToString());
            Set("ElementID2", NextElementID.ToString());
            Set("RepeatCount", RepeatCount.ToString());
            Send();
            return true;
        }
    }
}
