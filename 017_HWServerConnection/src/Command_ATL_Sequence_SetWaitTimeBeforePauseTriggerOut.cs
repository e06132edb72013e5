/*
 * Sets the wait time before the pause trigger out of element ElementID. WaitTime is formatted with
 * ParameterSafeArchive.Culture, while the ID uses the parameterless ToString.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_SetWaitTimeBeforePauseTriggerOut : Command_ATL_Sequence
    {
        public double WaitTime;
        public uint ElementID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "SetWaitTimeBeforePauseTriggerOut");
            Set("ElementID", ElementID.ToString());
            Set("WaitTime", WaitTime.ToString(ParameterSafeArchive.Culture));
            Send();
            return true;
        }
    }
}
