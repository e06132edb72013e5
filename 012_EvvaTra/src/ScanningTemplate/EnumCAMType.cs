/*
 * CAM command codes with every value written explicitly, plus device and property codes for CAM
 * adjustments. Because each number is fixed, reordering the lines leaves the values unchanged, and
 * a new command needs the next free number, 42. Aliases resolve onto the assign job, pause and
 * autofocus commands.
 */
using System;

namespace EvvaTra.ScanningTemplate
{
    #region Enum instances

    public enum ECAMCOMMANDTYPE
    {
        /// <summary>
        /// -1 marks an unknown command; 0 is a scan command to send and also
        /// default(ECAMCOMMANDTYPE).
        /// </summary>
        eIsUnknownCAMCommand = -1,
        eIsScanCommandToSend = 0,
        eIsStartScanCommand = 1,
        eIsStopScanCommand = 2,
        eIsPauseScanCommand = 3,
        eIsAutoFocusScanCommand = 4,
        eIsDownloadCAMListCommand = 5,
        eIsDeleteCAMListCommand = 6,
        eIsAddToCAMListCommand = 7,
        eIsAdjustmentCommand = 8,
        eIsPumpCommand = 9,
        /// <summary>
        /// Exceptions (10) and warnings (25) share this numbering with the commands, so a value
        /// read from here need not be a command.
        /// </summary>
        eIsException = 10,
        eIsEnableScanFieldCommand = 11,
        eIsLoadScanningtemplateCommand = 12,
	    eIsFCSStartScanCommand = 13,
	    eIsFCSStopScanCommand = 14,
	    eIsFCSRemoveAllCommand = 15,
	    eIsFCSAddPointCommand = 16,
	    eIsFCSFCSTimeSettingsCommand = 17,
	    eIsFCSPointMeasurementSettingsCommand = 18,
        eIsFCSLoadCommand = 19,
	    eIsFCSSaveCommand = 20,
	    eIsStartCAMScanCommand = 21,
	    eIsStopCAMScanCommand = 22,
	    eIsCAMDataExporterImagePath = 23,
	    eIsFCSStartFCSScanCommand = 24,
        eIsWarning = 25,
	    eIsFCSLoadFCSFileCommand = 26,
	    eIsFCSLoadIMGFileCommand = 27,
	    eIsFCSLoadCORFileCommand = 28,
        eIsGetStageInfo = 29,
        eIsAdjustmentLSCommand = 30, // this command returns the LS adjustment data to the application
        eIsStopFCSCalibration = 31,
        eIsSelectAllFieldsCommand = 32,
        eIsSelectFieldCommand = 33,
        eIsAssignJobCommand = 34,

        // mosaicing commands
        eIsStartMosaicGenerationCommand = 35,
        eIsMosaicLoadParameterFileCommand = 36,
        eIsStopMosaicGenerationCommand = 37,
        eIsMosaicGetBuildStatusCommand = 38,

        eIsSetCorrRingAngleCommand = 39,
        eIsEnableAllScanFieldsCommand = 40,
        eIsEnableScanFieldAttributeCommand = 41,

        // Spellings of the members above used by the callers.
        eAssignJob = eIsAssignJobCommand,
        ePause = eIsPauseScanCommand,
        DO_PAUSE_ON_NEXT_FIELD = eIsPauseScanCommand,
        eCreateFocusMap = eIsAutoFocusScanCommand,
        DO_AUTOFOCUS_ON_NEXT_FIELD = eIsAutoFocusScanCommand,
        // Spellings of the other applications: the focus map and pause commands they handle themselves.
        eIsAssignJob = eIsAssignJobCommand,
        ecmd_AssignJob = eIsAssignJobCommand,
        eIsCreateFocusMap = eIsAutoFocusScanCommand,
        ecmd_FocusMapCreate = eIsAutoFocusScanCommand,
        eGotoFocusmap = eIsAutoFocusScanCommand,
        eStartAutoFocusProcess = eIsAutoFocusScanCommand,
        eFocusMap = eIsAutoFocusScanCommand,
        /// <summary>
        /// eStartScanning and eCommandTESTBlock resolve to 4, the autofocus command, not to
        /// eIsStartScanCommand at 1.
        /// </summary>
        eStartScanning = eIsAutoFocusScanCommand,
        eCommandTESTBlock = eIsAutoFocusScanCommand,
        CreateFocus = eIsAutoFocusScanCommand,
        eIsPauseToggle = eIsPauseScanCommand,
        ecmd_Pause = eIsPauseScanCommand,
        eGotoRunning = eIsPauseScanCommand,
        ePauseScanningProcess = eIsPauseScanCommand,
        ePauseScanning = eIsPauseScanCommand,
        eCommandPAUSEBlock = eIsPauseScanCommand,
        /// <summary>
        /// CondesorTop resolves to 3, the pause command.
        /// </summary>
        CondesorTop = eIsPauseScanCommand,
    };

    /// <summary>
    /// Pinhole 0 and photomultiplier 1 by implicit count.
    /// </summary>
    public enum ECAMDEVICE
    {
        eIsUnknown = -1,
        eIsPinhole = 0,
        eIsPhotoMultiplier
    }
    public enum ECAMLSQDEVICE
    {
        eIsUnknown = -1,
        eIsLaserIntensity = 0
    }
    /// <summary>
    /// Property codes: -2 unknown, -1 not needed, then gain 0 and offset 1 by implicit count after
    /// -1.
    /// </summary>
    public enum ECAMPROPERTY
    {
        eIsUnknown = -2,
        eIsNotNeed = -1,
        eIsGain,
        eIsOffset
    }
    #endregion
}
