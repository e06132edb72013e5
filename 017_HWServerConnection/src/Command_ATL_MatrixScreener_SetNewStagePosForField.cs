using SoftwarePatterns;


namespace HWServerConnection
{
    // MatrixScreener command for setting a new stage position for an already scanned field.
    public class Command_ATL_MatrixScreener_SetNewStagePosForField : Command_ATL
    {
        public uint BlockID = 0;

        public int Slide;
        public int ChamberU;
        public int ChamberV;
        public int FieldX;
        public int FieldY;
        public double StagePosX;
        public double StagePosY;

        protected override bool DoCommand()
        {
            // Slide, chamber and field indices select the already scanned field to move.
            Set("Slide", Slide.ToString());
            Set("ChamberU", ChamberU.ToString());
            Set("ChamberV", ChamberV.ToString());
            Set("FieldX", FieldX.ToString());
            Set("FieldY", FieldY.ToString());
            // Stage positions use ParameterSafeArchive.Culture, like the wait times.
            Set("StagePosX", StagePosX.ToString(ParameterSafeArchive.Culture));
            Set("StagePosY", StagePosY.ToString(ParameterSafeArchive.Culture));
            SendATLServerCmd("ATL_MatrixScreener_SetNewStagePosForField", (int)BlockID);
            return true;
        }
    }
}
