/*
 * Builds one MatrixScreener field command. The five coordinate fields are written as integer text,
 * and the Enable flag goes through the bool overload of Set under the name Enabled. The command is
 * sent with BlockID cast to int.
 */
using SoftwarePatterns;


namespace HWServerConnection
{
    // MatrixScreener command for enabling or disabling fields
    public class Command_ATL_MatrixScreener_DisableFields : Command_ATL
    {
        public uint BlockID = 0;

        public int Slide;
        public int ChamberU;
        public int ChamberV;
        public int FieldX;
        public int FieldY;
        public bool Enable;

        protected override bool DoCommand()
        {
            Set("Slide", Slide.ToString());
            Set("ChamberU", ChamberU.ToString());
            Set("ChamberV", ChamberV.ToString());
            Set("FieldX", FieldX.ToString());
            Set("FieldY", FieldY.ToString());
            Set("Enabled", Enable);
            SendATLServerCmd("ATL_MatrixScreener_DisableFields", (int)BlockID);
            return true;
        }
    }
}
