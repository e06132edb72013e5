/*
 * Selects sequence element ElementID and sends DoNotActivateBlockFromElement alongside it.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    // Sets the current selected element ID
    public class Command_ATL_Sequence_SetCurrentSelectedElementID : Command_ATL_Sequence
    {
        public uint ElementID;
        public bool DoNotActivateBlockFromElement = false;

        protected override bool DoCommand()
        {
            Set("SubCommand", "SetCurrentSelectedElementID");
            Set("ElementID", ElementID.ToString());
            // The flag travels as the text "1" or "0"; at its default of false, "0" is sent.
            int iDoNotActivateBlockFromElement = (DoNotActivateBlockFromElement ? 1 : 0);
            Set("DoNotActivateBlockFromElement", iDoNotActivateBlockFromElement.ToString());
            Send();
            return true;
        }
    }
}
