/*
 * Three application type enums: a main application type, a finer numbering of six matrix and six
 * mosaic applications, and the CAM application kinds. Caller aliases share the numbers of their
 * targets, so they compare equal to them and cannot both be case labels in one switch.
 */
using System;
using EvvaTra.Common;

namespace EvvaTra.ScanningTemplate
{
    #region  Enum definition
    [IsTested()]
    [Author("Sam Example", Version = 1, Date = "01.09.2009")]
    /// <summary> 
    /// Application Typ of the scan program
    /// </summary> 
    public enum EMATRIXMAINAPPTYPE
    {
        /// <summary>
        /// The main types are -1 unknown, then 0 to 4; every alias further down folds onto matrix 0
        /// or mosaic 1.
        /// </summary>
        eIsUnknownType = -1,
        eIsMatrixApplicationType = 0,
        eIsMosaicApplicationType,
        eIsFCSApplicationType,
        eIsDeveloperApplicationType,
        eIsKITApplicationType,

        // Spellings of the members above used by the callers.
        eShortMatrix = eIsMatrixApplicationType,
        MosaicApplication3 = eIsMosaicApplicationType,
        eMatrixApp = eIsMatrixApplicationType,
        eMATRIXSYSTEMAPP = eIsMatrixApplicationType,
        eMatrixApplication1 = eIsMatrixApplicationType,
        eMatrixApplication2 = eIsMatrixApplicationType,
        eMatrixApplication0 = eIsMatrixApplicationType,
        eMosaicApplication1 = eIsMosaicApplicationType,
    };

    [IsTested()]
    [Author("Sam Example", Version = 1, Date = "14.06.2009")]
    /// <summary> 
    /// Application Typ of the scan program
    /// </summary> 
    public enum EAPPLICATIONTYPE
    {
        eUnknownApp = -1,
        /// <summary>
        /// Matrix applications take 0 to 5 by their index, so eMatrixApp4 is 4.
        /// </summary>
        eMatrixApp0 = 0,
        eMatrixApp1,
        eMatrixApp2,
        eMatrixApp3,
        eMatrixApp4,
        eMatrixApp5,
        /// <summary>
        /// The explicit 6 equals what the implicit count would give after 5. Mosaic applications
        /// take 6 to 11, so a mosaic index is the value minus 6; for example eMosaicApp4 is 10.
        /// </summary>
        eMosaicApp0 = 6,
        eMosaicApp1,
        eMosaicApp2,
        eMosaicApp3,
        eMosaicApp4,
        eMosaicApp5,

        // Spellings of the members above used by the callers.
        Matrix = eMatrixApp0,
        MatrixMultipleMatrices = eMatrixApp1,
        MatrixMatricesDifferentPositions = eMatrixApp2,
        MatrixDifferentSubMatrices = eMatrixApp3,
        MatrixMarkAndFind = eMatrixApp4,
        MosaicImageApplication = eMosaicApp4,
        /// <summary>
        /// amAgendaExperimentDesigner resolves to -1, unknown.
        /// </summary>
        amAgendaExperimentDesigner = eUnknownApp,
        // Spellings of the other applications, each naming the application that sets it.
        DESIGNMODE = eMatrixApp0,
        EST = eMatrixApp0,
        HIGHCONTENTSCREENING = eMatrixApp1,
        eMatrixPlus = eMatrixApp1,
        MATRIXSCREENER = eMatrixApp2,
        eLWAScanning = eMatrixApp2,
        ZEBRAFISH = eMatrixApp3,
        EAT_RESIDENTIAL_USE_FORCED_ALLOWED = eMatrixApp3,
        MfM = eMatrixApp5,
        MOSAIC = eMosaicApp0,
        fseMosaicScan = eMosaicApp0,
        eMOSAIC = eMosaicApp1,
        APPLICATION_SUNRISE_MATRIX_AUTOFOCUS = eMosaicApp1,
        MosaicScreener = eMosaicApp2,
        SP5DUALWITHTHUMBNAILS = eMosaicApp3,
        appMatrixScreenIntelligent = eMosaicApp3,
    };
    /// <summary>
    /// CAM application kinds: -1 unknown, then matrix 0, FCS 1, FRAP 2 and FLIM 3.
    /// </summary>
    public enum ECAMAPPLICATION
    {
        eIsUnknown = -1,
        eIsMatrixApplication = 0,
        eIsFCSApplication,
        eIsFRAPApplication,
        eIsFLIMApplication,
    };
    #endregion
}
