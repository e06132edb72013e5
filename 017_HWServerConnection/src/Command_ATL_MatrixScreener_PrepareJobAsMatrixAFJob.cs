using SoftwarePatterns;


namespace HWServerConnection
{
    // MatrixScreener command for setting itself up to be used as a AF MatrixScreener job
    public class Command_ATL_MatrixScreener_PrepareJobAsMatrixAFJob : Command_ATL
    {
        public uint BlockID = 0;

        protected override bool DoCommand()
        {
            // No parameters beyond the block ID are sent.
            SendATLServerCmd("ATL_MatrixScreener_PrepareJobAsMatrixAFJob", (int)BlockID);
            return true;
        }
    }
}
