/*
 * Sets the out trigger fired on start. SetValues supplies the shared fields, and TriggerMode is
 * sent as -1 unless the caller sets it.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_SetOutTriggerOnStart : Command_ATL_Sequence_Trigger
    {
        public int TriggerMode = -1;

        protected override bool DoCommand()
        {
            Set("SubCommand", "SetOutTriggerOnStart");
            SetValues();
            Set("TriggerMode", TriggerMode.ToString());
            Send();
            return true;
        }
    }
}
