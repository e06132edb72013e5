/*
 * Base for the sequence-editing commands. Its protected constructor presets Command to
 * ATL_Sequence, and the write-only BlockIDOfSequence records its value through Set as soon as it
 * is assigned.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    // Command interface to sequence settings
    public class Command_ATL_Sequence : Command_ATL
    {
        public uint BlockIDOfSequence
        {
            set
            {
                Set("BlockIDOfSequence", value.ToString());
            }
        }

        protected Command_ATL_Sequence()
        {
            Set("Command", "ATL_Sequence");
        }
    }
}
