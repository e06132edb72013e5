/*
 * Sets the wait time of element ElementID. The double WaitTime is formatted with
 * ParameterSafeArchive.Culture rather than the culture the parameterless ToString would use.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_SetWaitTimeForElement : Command_ATL_Sequence
    {
        public double WaitTime;
        public uint ElementID;

        protected override bool DoCommand()
        {
            Set("SubCommand", "SetWaitTimeForElement");
            Set("ElementID", ElementID.ToString());
            Set("WaitTime", WaitTime.ToString(ParameterSafeArchive.Culture));
            Send();
            return true;
        }
    }
}
