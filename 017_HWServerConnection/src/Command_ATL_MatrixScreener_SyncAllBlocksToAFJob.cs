using SoftwarePatterns;


namespace HWServerConnection
{
    // MatrixScreener command is called to allow an AF block relate matrix screener blocks get synchronized to the current AF position
    public class Command_ATL_MatrixScreener_SyncAllBlocksToAFJob : Command_ATL
    {
        public uint AFBlockID = 0;
        public double dblAFOffset = 0.0;

        protected override bool DoCommand()
        {
            // The AF block ID goes both into the parameters and into the block ID of the server
            // command.
            Set("AFBlockID", AFBlockID.ToString());
            // Formatted with ParameterSafeArchive.Culture, so the decimal separator does not depend
            // on the machine's locale.
            Set("AFOffset", dblAFOffset.ToString(ParameterSafeArchive.Culture));
            SendATLServerCmd("ATL_MatrixScreener_SyncAllBlocksToAFJob", (int)AFBlockID);
            return true;
        }
    }
}
