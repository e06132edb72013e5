/*
 * Sets the delay out trigger: the SubCommand is set first, then the shared trigger values come
 * from SetValues, and then the command is sent.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_SetDelayOutTrigger : Command_ATL_Sequence_Trigger
    {
        protected override bool DoCommand()
        {
            Set("SubCommand", "SetDelayOutTrigger");
            SetValues();
            Send();
            return true;
        }
    }
}
