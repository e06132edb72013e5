/*
 * Asks the sequence to create and add a block of BlockType. nDataSource is sent as DataSourceType
 * and stays -1 unless the caller sets it.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_AddAndCreateBlock : Command_ATL_Sequence
    {
        public uint BlockType;
        public int nDataSource = -1; // DataSource

        protected override bool DoCommand()
        {
            Set("SubCommand", "AddAndCreateBlock");
            Set("BlockType", BlockType.ToString());
            Set("DataSourceType", nDataSource.ToString()); // DataSource
            Send();
            return true;
        }
    }
}
