namespace TCSLIB
{

    /// <summary>
    /// Workflow step; zero means unknown and is the default.
    /// </summary>
    public enum EGIST_Step
    {
        eGIST_Unknown = 0,
        eGIST_StepPreview = 1,
        eGIST_StepPump = 2,
        eGIST_StepAcquire = 3,
        eGIST_StepProcessing = 4,
        EGIST_STEP_ACQUIRE = eGIST_StepAcquire,
        Pump = eGIST_StepPump,
        Imaging = eGIST_StepPreview,
        SetupImage = eGIST_StepPreview,
        EGISTS_Analyze = eGIST_StepProcessing,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        EIdle = 200,
        EDone,
        eGIST_Step_Preview = eGIST_StepPreview,
        eGIST_Step_Focus = 202,
    }
}
