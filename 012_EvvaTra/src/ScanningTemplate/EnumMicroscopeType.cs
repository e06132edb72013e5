using System;

namespace EvvaTra.ScanningTemplate
{
    #region Microscope Typ definitions
    public enum ESYSTEMTYPE
    {
        /// <summary>
        /// The system values are explicit and do not run in sequence. The simulators start at 100.
        /// </summary>
        eIsUnknownSystem = -1,
        /// <summary>
        /// Two "unknown" members exist, one at -1 and one at 0, and they compare unequal.
        /// </summary>
        eIsUnknownStatus = 0,
        eTCS_SP = 1, 		//  Confocal SP System
        eTCS_SP2 = 2, 	//  Confocal SP-2 System
        eTCS_NT = 3, 	//  Confocal NT System
        eTCS_NT2 = 4, 	//  Confocal NT-2 System
        eICM1000 = 5, 	//  ICM1000 Input stage scanning system
        eTCS_SL = 6, 	//  SP-SL Confocal (800) Laser System
        eTCS_MA4 = 7, 	//  SP-MA4 Confocal Multiphoton (A) System
        eQUASAR = 8, 	//  QUASAR (Microprobe) Confocal System
        eASMDW = 9, 	//  ASAMDW Array Microscope Deconvolution-workstation
        eAF6000LX = 10,  //  Workstation for Live Cell Imaging
        eAF6000 = 11,  //  Automated Alrinor Imaging System
        eSIMULATOR = 100,  //  Microscope Simulator
        eSIMULATOR_QUASAR = 101,

        // Spellings of the members above used by the callers.
        BSC = eIsUnknownSystem,
        NONE = eIsUnknownSystem,
        STANDARD = eIsUnknownSystem,
        SYSTEM_CUSTOM = eIsUnknownSystem,
        SYSTEM_SCREENER = eIsUnknownSystem,
        ScanningMachine = eIsUnknownSystem,
        System3 = eIsUnknownSystem
    };

    public enum EZDRIVE
    {
        eIsUnknown = -1,
        eIsZGalvo = 0,
        eIsZWide,
        eIsFineFocus
    };

    // if eUseBoth file -> combine the Z_(Galvo) and Z_(Fineline) 
    // together to implement both movements (Galvo and Finefocus)
    public enum EZUSEMODE
    {
        /// <summary>
        /// A value of 0 means no Z drive is used, which is also the default.
        /// </summary>
        eUseNothing = 0,
        eUseGalvo,
        eUseZWide,
        eUseBoth,
        eUseMicFineFocus,
        eUseMicrotome,
        eUsePiFoc,

        // Spellings of the members above used by the callers.
        ZUSE_UNUSED = eUseNothing,
        bt_ModusZFix = eUseNothing,
        USE_ZFOCUS = eUseMicFineFocus,
        eRelativToCurrentZ = eUseZWide,
        eTHIRD_DERIVATION = eUseGalvo,
        // Spellings of the other applications. The modes they set: by name; the modes their
        // "set all Z to zero" checks compare with: no Z in use (the button means nothing then).
        None = eUseNothing,
        NONE = eUseNothing,
        NotActive = eUseNothing,
        USE_STANDARD = eUseNothing,
        ABF = eUseGalvo,
        EZM_MANUAL = eUseMicFineFocus,
        FOCUSEFFECT = eUseMicFineFocus,
        ZMODE_Z_DRIVE = eUseZWide,
        eUseLinked = eUseBoth,
        EZUSEMODE_ONZERO = eUseNothing,
        UNLIMITED = eUseNothing,
        ZIGNORE = eUseNothing,
        __Continous = eUseNothing,
        eAlwaysAutoFocus = eUseNothing,
        eDontUseZ = eUseNothing,
        eFocusPlaneMap = eUseNothing,
        eIsAbsolute = eUseNothing,
        eIsZUsedCurrentPlane = eUseNothing,
        eOWN_FOCUSMAP = eUseNothing,
        eSetOutNumbering = eUseNothing,
        eYes = eUseNothing,
        eZFatherPos4D = eUseNothing,
        eZUSEMODE_SOFT_SURFACE = eUseNothing,
        eZUseModusUndefined = eUseNothing,
        ezAutoFocus = eUseNothing,
        fsUSEUPDATE = eUseNothing,
        zUse_FromCamera = eUseNothing,
        VIRTZ = eUseNothing,
    };


    #endregion //  MicroscopeType Typ definitions 
}
