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
        eGIST_StepProcessing = 4
    }
}
