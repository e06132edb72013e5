namespace RenvaVel.Common.Enumerations
{
    /// <summary>
    /// The screener applications MatrixHelper can serve.
    /// </summary>
    public enum EMatrixApp
    {
        eNoApplication = -1,
        eMatrixApplication0 = 0,
        eMatrixApplication1,
        eMatrixApplication2,
        eMatrixApplication3,
        eMatrixApplication4,
        eMatrixApplication5,
        eMosaicApplication0,
        eMosaicApplication1,
        eMosaicApplication2,
        eMosaicApplication3,
        eMosaicApplication4
    }

    /// <summary>
    /// The prepared message boxes of MsgBoxes.
    /// </summary>
    public enum EMsgBoxDesigns
    {
        eIsMsgBoxForTest = 0,
        eIsMsgBoxForScanFieldCountChanged,
        eIsMsgBoxForWellCountChanged,
        eIsMsgBoxForWellPlateSetect,
        eIsMsgBoxForLoadAScanningTemplate,
        eIsMsgBoxForDeleteAssignedJobs,
        eIsMsgBoxForStopTheScanProcess
    }

    /// <summary>
    /// Scan state of an application. Several names are spellings of the same state.
    /// </summary>
    public enum EScanState
    {
        eNone = -1,
        eIdle = 0,
        eScanModeInit,
        eScanReady,
        eScanSingle,
        eScanSeries,
        eScanContinuous,
        eScanLive,
        eScanStop,
        eLoopCountNotScanning,

        NOT_INITIALIZED = eNone,
        UNDEFINED = eNone,
        eScanIdle = eIdle,
        eScanFree = eIdle,
        eScanLife = eScanLive
    }

    /// <summary>
    /// Pause handshake of a running scan: requested by the user, reached by the scan, released.
    /// </summary>
    public enum EPauseState
    {
        ePauseNone = 0,
        ePauseRequested,
        ePauseReached,
        ePauseReleased
    }

    /// <summary>
    /// Length unit of stage values.
    /// </summary>
    public enum EUnit
    {
        eUnknown = -1,
        eMeter = 0,
        eMicron,

        eMeters = eMeter
    }
}
