/*
 * Creates a block of BlockType and inserts it relative to ElementAfterID, which is sent as
 * ElementID. nDataSource goes as DataSourceType and stays -1 unless the caller sets it.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    public class Command_ATL_Sequence_InsertAndCreateBlock : Command_ATL_Sequence
    {
        public uint ElementAfterID, BlockType;
        public int nDataSource = -1; // DataSource

        protected override bool DoCommand()
        {
            Set("SubCommand", "InsertAndCreateBlock");
            Set("ElementID", ElementAfterID.ToString());
            Set("BlockType", BlockType.ToString());
            Set("DataSourceType", nDataSource.ToString()); // DataSource
            Send();
            return true;
        }
    }
}
