namespace EvvaTra.ScanningTemplate
{
    /// <summary> 
    /// Job Typ of the current job  
    /// </summary> 
    public enum EJOBTYPE
    {
        /// <summary>
        /// Unknown is -1. The confocal and camera jobs count up from 0 with no gaps.
        /// </summary>
        eIsUnknownJob = -1,
        eIsConfocalJob = 0,
        eIsConfocalAFJob,
        eIsConfocalSEQJob,
        eIsCameraJob,
        eIsCameraAFJob
    };
}
