#pragma warning disable 1591

namespace TCSLIB
{
    /// <summary>
    /// ComImport together with this Guid means no managed body ever runs for these members; the
    /// runtime asks the COM object for the interface with this IID and forwards each call to it.
    /// FDual and FDispatchable make the interface callable through its vtable and through
    /// IDispatch. Vtable slots follow declaration order, with each property's get before its set.
    /// Reordering, inserting or removing a member therefore moves every later slot, and early-bound
    /// calls would reach the wrong entry.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("87438C31-6E0E-11D4-920E-00500443E973")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ConstCalculation
    {
        /// <summary>
        /// DispIds 300 to 307 number the properties in declaration order, and 400 numbers Do.
        /// Late-bound callers find members by these numbers, so each must match the object's own
        /// type information. Each accessor repeats its property's id, so get and set resolve to the
        /// same dispatch member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(300)]
        string Source_Image { 
            [System.Runtime.InteropServices.DispIdAttribute(300)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(300)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A double crosses as an 8-byte IEEE value with no conversion on either side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        double ConstValue { 
            [System.Runtime.InteropServices.DispIdAttribute(301)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(301)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Enum-typed properties cross as their underlying int. Any int can therefore be set or
        /// returned, including one that no named member carries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        TCSLIB.EITCOMCalculationOperationTyp Operation { 
            [System.Runtime.InteropServices.DispIdAttribute(302)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(302)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        TCSLIB.EITCOMCalculationArithmeticTyp ArithmethicTyp { 
            [System.Runtime.InteropServices.DispIdAttribute(303)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(303)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Each of the four bool properties crosses as VARIANT_BOOL, the default for COM interface
        /// members: true is -1, false is 0, and both occupy two bytes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        bool CutAtMaximum { 
            [System.Runtime.InteropServices.DispIdAttribute(304)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(304)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        bool DoRescale { 
            [System.Runtime.InteropServices.DispIdAttribute(305)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(305)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        bool AbsoluteValue { 
            [System.Runtime.InteropServices.DispIdAttribute(306)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(306)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        bool UseHigherResolution { 
            [System.Runtime.InteropServices.DispIdAttribute(307)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(307)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Do takes no parameters and returns nothing, so through this interface the only way to
        /// give it input is the properties above. Set them before calling it if the call is to see
        /// them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(400)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Do();
    }

    /// <summary>
    /// Values run from 0 to 3 in declaration order, so a zero-initialised field of this type reads
    /// as eSurface.
    /// </summary>
    public enum E25DMethod
    {
        eSurface,
        
        eWire,
        
        eIsolines,
        
        ePlateau,
    }
    
    /// <summary>
    /// ePerspective is 0 and is the value of any field of this type that has not been assigned.
    /// </summary>
    public enum E3DProjectionType
    {
        ePerspective,
        
        eParallel,
    }
    
    /// <summary>
    /// The colors take 0 to 3, with eAFCLEDColorOff at 0, so an unassigned field already reads as
    /// off.
    /// </summary>
    public enum EAFCLEDColor
    {
        eAFCLEDColorOff,
        
        eAFCLEDColorRed,
        
        eAFCLEDColorGreen,
        
        eAFCLEDColorOrange,
    }
    
    /// <summary>
    /// Unknown sits at -1 so that the real statuses can start at 0 and run in declaration order up
    /// to 6.
    /// </summary>
    public enum EAFCLEDStatus
    {
        eAFCStatus_Unknown = -1,

        eAFCStatus_FSNotAvailable,
        
        eAFCStatus_FSAvailableOutsideRange,
        
        eAFCStatus_FSAvailableInsideRange,
        
        eAFCStatus_FSNoAutomaticZoneChange,
        
        eAFCStatus_PSDNotSet,
        
        eAFCStatus_PSDSetNotRunning,
        
        eAFCStatus_PSDSetRunning,
        
        /// <summary>
        /// eAFCStatus_MAXENTRIES is 7: one past the last status and equal to the count of statuses
        /// from 0 to 6, excluding Unknown. It is not itself a status.
        /// </summary>
        eAFCStatus_MAXENTRIES,
    }
    
    /// <summary>
    /// The block types take 0 to 15 in declaration order. eATLBlockDefault is 8, not 0, so a
    /// zero-initialised field reads as eATLBlockSimple.
    /// </summary>
    public enum EATLBlockType
    {
        eATLBlockSimple,
        
        eATLBlockMulti,
        
        eATLBlockFRAP,
        
        eATLBlockFRAP_XT,
        
        eATLBlockFRET_AB,
        
        eATLBlockFRET_SE,
        
        eATLBlockFLIP,
        
        eATLBlockSequence,
        
        eATLBlockDefault,
        
        eATLBlockPause,
        
        eATLBlockFCS,
        
        eATLBlockFLIM,
        
        eATLBlockWellPlateScreening,
        
        eATLBlockDecisionMaker,
        
        eATLBlockGIST,
        
        /// <summary>
        /// eATLBlockCalibrationAlignment is 15, the last sequential value. The alias below reuses
        /// eATLBlockSequence's 7 and adds no number.
        /// </summary>
        eATLBlockCalibrationAlignment,
        // Spellings the callers use
        TYPE_JOBSEQUENCE = eATLBlockSequence,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        atlBlockType_bleach = 200,
        /// <summary>
        /// The names after atlBlockType_bleach count on from its 200:
        /// atlBlockType_astigmatism_focus is 201, ABT_Marker 202, ABT_Fret 203 and ABT_PMT_Shutter
        /// 204.
        /// </summary>
        atlBlockType_astigmatism_focus,
        ABT_Marker,
        ABT_Fret,
        ABT_PMT_Shutter,
    }
    
    /// <summary>
    /// eATLCalAlignTypeNone is 0, the value an unassigned field holds. The alignment types follow
    /// at 1 to 3.
    /// </summary>
    public enum EATLCalibrationAlignmentType
    {
        eATLCalAlignTypeNone,
        
        eATLCalAlignTypeSTEDBeamAlignment,
        
        eATLCalAlignTypeSTEDBeamRoutingAlignment,
        
        eATLCalAlignTypeWLLReferenceMeasurement,
    }
    
    public enum EATLSettingType
    {
        eATLSettingCamera,
        
        eATLSettingConfocal,
        
        eATLSettingSequential,
    }
    
    /// <summary>
    /// Explicit values leave gaps: 3 to 11, 13 to 21, 31 to 99 and 102 to 199 have no name. The
    /// wizard modes count on from eATLUIModeWizard at 22, so eATLUIModeWizardFRAP is 23 and
    /// eATLUIModeWizardGIST is 30.
    /// </summary>
    public enum EATLUIMode
    {
        eATLUIModeOff,
        
        eATLUIModeATL,
        
        eATLUIModeElectroPhysiology,
        
        eATLUIModeSequential = 12,
        
        eATLUIModeWizard = 22,
        
        eATLUIModeWizardFRAP,
        
        eATLUIModeWizardFRAP_XT,
        
        eATLUIModeWizardFRET_AB,
        
        eATLUIModeWizardFRET_SE,
        
        eATLUIModeWizardFLIP,
        
        eATLUIModeWizardFCS,
        
        eATLUIModeWizardFLIM,
        
        eATLUIModeWizardGIST,
        
        eATLUIModeMatrixScreener = 100,
        
        eATLUIModeCellManipulation,
        /// <summary>
        /// EPhotostim below is also 200, so the two names share one value. A switch cannot hold
        /// case labels for both, and ToString on 200 returns only one of the two names.
        /// </summary>
        eScanMode = 200,

        /// <summary>
        /// Aliases for 0 and 1. They add names for eATLUIModeOff and eATLUIModeATL but no new
        /// numbers.
        /// </summary>
        atl_UI_ATLHasNoGUI = eATLUIModeOff,

        eAtlActiveMode = eATLUIModeATL,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        atlUIMode_FRAP = eATLUIModeWizardFRAP,
        /// <summary>
        /// atlUIMode_FRAP and atlUIMode_FRAP_FAST are 23 and 24, the same numbers as the two FRAP
        /// wizard modes.
        /// </summary>
        atlUIMode_FRAP_FAST = eATLUIModeWizardFRAP_XT,
        /// <summary>
        /// ELiveDataMode and EPattern count on from here to 201 and 202.
        /// </summary>
        EPhotostim = 200,
        ELiveDataMode,
        EPattern,
        /// <summary>
        /// These five aliases repeat the wizard values 23 to 26 and the cell manipulation value
        /// 101. A cast between them and the wizard names is a no-op.
        /// </summary>
        eATLUIMode_ConfoFRAP = eATLUIModeWizardFRAP,
        eATLUIMode_ConfoFRAP_xt = eATLUIModeWizardFRAP_XT,
        eATLUIMode_FRET = eATLUIModeWizardFRET_AB,
        eATLUIMode_FRET_SE = eATLUIModeWizardFRET_SE,
        eATLUIMode_ATLCM = eATLUIModeCellManipulation,
        // No wizard: the post-processing without an assistant, the mode a deactivated wizard leaves
        eATLUI_Postprocess_None = atl_UI_ATLHasNoGUI,
        /// <summary>
        /// An explicit 204 leaves 203 without a name. The next three members continue at 205, 206
        /// and 207.
        /// </summary>
        eATLUIMode_AlrinorDynamicHT = 204,
        eATLUIMode_AlrinorDynamicLambda,
        eATLUIMode_iPALM,
        eATLUIMode_FRAPBooster,
    }
    
    /// <summary>
    /// eATLWaitReasonNothing is 0, so an unset reason reads as nothing to wait for.
    /// </summary>
    public enum EATLWaitReason
    {
        eATLWaitReasonNothing,
        
        eATLWaitReasonNeedFCSPointsFromCAM,
    }
    
    /// <summary>
    /// eUnknownUnit is -1 and the units take 0 to 4, so 0 here names a real unit, not an unknown
    /// one.
    /// </summary>
    public enum EAlignerControlUnit
    {
        eUnknownUnit = -1,

        eSTED_DepletionBeam1,
        
        eSTED_DepletionBeam2,
        
        eSTED_ExcitationBeam,
        
        eSTED_BeamRouting,
        
        eSTED_BeamSteering,
    }
    
    /// <summary>
    /// Families sit ten apart with room between them. eMP2 at 51 is squeezed next to eMP at 50, and
    /// nothing uses 1 to 9.
    /// </summary>
    public enum EAotfQualifier
    {
        eUnknown,

        eVisible = 10,
        
        eUV = 20,
        
        eIR = 30,
        
        eVisibleAndUV = 40,
        
        eMP = 50,
        
        eMP2 = 51,
        
        eBS = 60,
        
        eChaserVisible = 70,
        
        eChaserUV = 80,
        
        eSupercontinuumVisible = 90,

        // Spelling a caller uses: the white light laser's AOTF
        eAOTF_SUPERK = eSupercontinuumVisible,
        
        /// <summary>
        /// From 100 the spacing tightens: the AOM, pulsed and STED entries occupy 100 to 105.
        /// </summary>
        eAOM = 100,
        
        ePulsed635Vis = 101,
        
        /// <summary>
        /// eSTEDAotf2 to eSTEDAotf4 count on from this explicit 102, to 103, 104 and 105.
        /// </summary>
        eSTEDAotf1 = 102,
        
        eSTEDAotf2,
        
        eSTEDAotf3,
        
        eSTEDAotf4,
        
        /// <summary>
        /// ePump and eStokes continue from eCARS's 110 to 111 and 112.
        /// </summary>
        eCARS = 110,
        
        ePump,
        
        eStokes,
        
        /// <summary>
        /// eFSOPO at 120 is the highest qualifier. Any range check on this enum has to reach it.
        /// </summary>
        eFSOPO = 120,
    }
    
    /// <summary>
    /// Unknown at -1 keeps eTCompCoeffType_Empty at 0, the default of an unassigned field.
    /// </summary>
    public enum EAotfTempCompCoeffType
    {
        eTCompCoeffType_Unknown = -1,

        eTCompCoeffType_Empty,
        
        eTCompCoeffType_UV,
        
        eTCompCoeffType_VIS,
    }
    
    /// <summary>
    /// The modes run from -1 to 3. eTCompMode_Calibrated is the highest value, and an unassigned
    /// field reads as eTCompMode_NotPossible, which is 0.
    /// </summary>
    public enum EAotfTempCompMode
    {
        eTCompMode_Unknown = -1,

        eTCompMode_NotPossible,
        
        eTCompMode_NoTempSensor,
        
        eTCompMode_NotCalibrated,
        
        eTCompMode_Calibrated,
    }
    
    /// <summary>
    /// The built-in analyses take 0 to 5, and values 6 to 999 have no name.
    /// </summary>
    public enum EAutoFocusAnalyseType
    {
        eAFAnalyseTypeAuto,
        
        eAFAnalyseTypeDD,
        
        eAFAnalyseTypeFSMean,
        
        eAFAnalyseTypeFSCurt,
        
        eAFAnalyseTypeMH,
        
        eAFAnalyseTypeFSMeanROI,
        
        /// <summary>
        /// Each ExternDLLnn member is 999 + nn, so eAFAnalyseTypeExternDLL07 is 1006 and
        /// eAFAnalyseTypeExternDLL10 is 1009. Ten slots are named, and 1010 and above have none.
        /// </summary>
        eAFAnalyseTypeExternDLL01 = 1000,

        eAFAnalyseTypeExternDLL02 = 1001,

        eAFAnalyseTypeExternDLL03 = 1002,

        eAFAnalyseTypeExternDLL04 = 1003,

        eAFAnalyseTypeExternDLL05 = 1004,

        eAFAnalyseTypeExternDLL06 = 1005,

        eAFAnalyseTypeExternDLL07 = 1006,

        eAFAnalyseTypeExternDLL08 = 1007,

        eAFAnalyseTypeExternDLL09 = 1008,

        eAFAnalyseTypeExternDLL10 = 1009,
    }
    
    /// <summary>
    /// Both config modes are 0 and 1. A zero-initialised field reads as eManualConfig.
    /// </summary>
    public enum EAutoFocusHSConfigMode
    {
        eManualConfig,
        
        eAutomaticConfig,
    }
    
    public enum EAutoFocusHSRangeOperationMode
    {
        eRangeLocalOperation,
        
        eRangeGlobalOperation,
    }
    
    public enum EAutoFocusHSWorkflowSequence
    {
        eWorkflowSequenceBefore,
        
        eWorkflowSequenceAfterChannel,
    }
    
    /// <summary>
    /// Like the XY and Z-stack workflow enums below, this one puts its NoUse member at 0, so a
    /// zero-initialised setting reads as NoUse.
    /// </summary>
    public enum EAutoFocusHSWorkflowTimelapse
    {
        eWorkflowTimelapseNoUse,
        
        eWorkflowTimelapseFirstTime,
        
        eWorkflowTimelapseAllTime,
        
        /// <summary>
        /// The member names only the rule; the N interval is not a value of this enum.
        /// </summary>
        eWorkflowTimelapseEveryNTime,
    }
    
    public enum EAutoFocusHSWorkflowXY
    {
        eWorkflowXYNoUse,
        
        eWorkflowXYFirstPos,
        
        eWorkflowXYAllPos,
        
        eWorkflowXYEveryNPos,
    }
    
    public enum EAutoFocusHSWorkflowZStack
    {
        eWorkflowZStackNoUse,
        
        eWorkflowZStackCenterPos,
    }
    
    /// <summary>
    /// The three modes take 0 to 2, and the member without extern focus usage is the zero default.
    /// </summary>
    public enum EAutoFocusDALNELIOMode
    {
        eAF_DALNELIO_ModeNoExternFocusUsage,
        
        eAF_DALNELIO_ModeUseFocusPosFromDefinedJob,
        
        eAF_DALNELIO_ModeUseFocusPosFromPreviousJobs,
    }
    
    /// <summary>
    /// eAutoFocusModeNoAFDuringSeriesScan is 0, so an unassigned field selects it.
    /// </summary>
    public enum EAutoFocusMode
    {
        eAutoFocusModeNoAFDuringSeriesScan,
        
        eAutoFocusModeEveryChannel,
        
        eAutoFocusModeFirstChannelOnly,
    }
    
    /// <summary>
    /// Subsystems take 0 to 3 in declaration order, with eAFSubsystemCombined last.
    /// </summary>
    public enum EAutoFocusSubsystem
    {
        eAFSubsystemBaseAF,
        
        eAFSubsystemAFC,
        
        eAFSubsystemAFCAutonomous,
        
        eAFSubsystemCombined,
    }
    
    /// <summary>
    /// The techniques take 0 to 2, and eAutoFocusTechniqueIterativ is the zero default.
    /// </summary>
    public enum EAutoFocusTechnique
    {
        eAutoFocusTechniqueIterativ,
        
        eAutoFocusTechniqueStack,
        
        eAutoFocusTechniqueStackWithIterativ,
    }
    
    /// <summary>
    /// Two schemes share this enum without overlapping: lettered axes at 100, 200 and 300, and
    /// numbered axes at 1 to 8. 0 has no name, so an unassigned field matches no member, and
    /// unknown is the explicit -1.
    /// </summary>
    public enum EAxisType
    {
        eAxisX = 100,
        
        eAxisY = 200,
        
        eAxisZ = 300,
        
        eAxis1 = 1,
        
        eAxis2 = 2,
        
        eAxis3 = 3,
        
        eAxis4 = 4,
        
        eAxis5 = 5,
        
        eAxis6 = 6,
        
        eAxis7 = 7,
        
        eAxis8 = 8,
        
        eUnknownAxis = -1,
    }
    
    /// <summary>
    /// GuidAttribute fixes the enum's type GUID, so Type.GUID returns this value rather than a
    /// derived one.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("452ED607-004B-4B7F-A900-B3CB04FABC0A")]
    public enum EBinningMode
    {
        /// <summary>
        /// For square modes the value equals the N in NxN, so eBinning4x4 is 4. 13 to 15 have no
        /// member, and 0 has none either, which means an unassigned field matches no binning.
        /// </summary>
        eUnknownBinning = -1,

        eNoBinning = 1,
        
        eBinning2x2 = 2,
        
        eBinning3x3 = 3,
        
        eBinning4x4 = 4,
        
        eBinning5x5 = 5,
        
        eBinning6x6 = 6,
        
        eBinning7x7 = 7,
        
        eBinning8x8 = 8,
        
        eBinning9x9 = 9,
        
        eBinning10x10 = 10,
        
        eBinning11x11 = 11,
        
        eBinning12x12 = 12,
        
        eBinning16x16 = 16,
        
        /// <summary>
        /// The 2x2 variants sit at 2001 to 2004, so only members from 1 to 16 can be read as a
        /// factor directly; eBinning2x2B, for example, is 2004.
        /// </summary>
        eBinning2x2pr = 2001,
        
        eBinning2x2R = 2002,
        
        eBinning2x2G = 2003,
        
        eBinning2x2B = 2004,
    }
    
    /// <summary>
    /// Each name-prefix group restarts at 0, so the members are indexes within a group, and many
    /// names share a value. eMA4CalDataPosGalvoXPhase, eSPECalDataPosGalvoYPGain and
    /// eMA4CalDataPosMirrorRight are all 1. Neither ToString nor a switch can tell the groups
    /// apart; the caller has to know which group an index belongs to.
    /// </summary>
    public enum ECalDataPos
    {
        eMA4CalDataPosGalvoXScaleOffset = 0,
        
        eMA4CalDataPosGalvoXPhase = 1,
        
        eMA4CalDataPosGalvoXParkMirror = 2,
        
        eMA4CalDataPosGalvoXParkPolFilter = 3,
        
        eMA4CalDataPosGalvoXParkRefDiode = 4,
        
        eMA4CalDataPosGalvoXGlobalXBlanking = 5,
        
        eSPECalDataPosGalvoXScaleOffset = 0,
        
        eSPECalDataPosGalvoXPhase = 1,
        
        eSPECalDataPosGalvoXParkMirror = 2,
        
        eSPECalDataPosGalvoXParkPolFilter = 3,
        
        eSPECalDataPosGalvoXParkRefDiode = 4,
        
        eSPECalDataPosGalvoXGlobalXBlanking = 5,
        
        eMA4CalDataPosGalvoXResScaleOffset = 0,
        
        eMA4CalDataPosGalvoXResPhase = 1,
        
        eMA4CalDataPosGalvoXResGlobalXBlanking = 2,
        
        eMA4CalDataPosGalvoYScaleOffset = 0,
        
        eMA4CalDataPosGalvoYPhase = 1,
        
        eMA4CalDataPosGalvoYParkMirror = 2,
        
        eMA4CalDataPosGalvoYParkPolFilter = 3,
        
        eMA4CalDataPosGalvoYParkRefDiode = 4,
        
        /// <summary>
        /// In the MA4 Y group PGain sits at 5, while the SPE Y group has it at 1. The same quantity
        /// can have different indexes in different groups.
        /// </summary>
        eMA4CalDataPosGalvoYPGain = 5,
        
        eMA4CalDataPosGalvoYIGain = 6,
        
        eMA4CalDataPosGalvoYDGain = 7,
        
        eSPECalDataPosGalvoYScaleOffset = 0,
        
        eSPECalDataPosGalvoYPGain = 1,
        
        eSPECalDataPosGalvoYIGain = 2,
        
        eSPECalDataPosGalvoYDGain = 3,
        
        eMA4CalDataPosGalvoYResScaleOffset = 0,
        
        eMA4CalDataPosGalvoYResPhase = 1,
        
        eMA4CalDataPosGalvoYResParkMirror = 2,
        
        eMA4CalDataPosGalvoYResParkPolFilter = 3,
        
        eMA4CalDataPosGalvoYResParkRefDiode = 4,
        
        eMA4CalDataPosGalvoZScaleOffset = 0,
        
        eMA4CalDataPosGalvoZPGain = 1,
        
        eMA4CalDataPosGalvoZIGain = 2,
        
        eMA4CalDataPosGalvoZDGain = 3,
        
        eSPECalDataPosGalvoZScaleOffset = 0,
        
        eSPECalDataPosGalvoZPGain = 1,
        
        eSPECalDataPosGalvoZIGain = 2,
        
        eSPECalDataPosGalvoZDGain = 3,
        
        eMA4CalDataPosMirrorLeft = 0,
        
        eMA4CalDataPosMirrorRight = 1,
        
        eMA4CalDataPosMirrorLeftMin = 2,
        
        eMA4CalDataPosMirrorRightMin = 3,
        
        eMA4CalDataPosPinholeMin = 0,
        
        eMA4CalDataPosPinholeMax = 1,
        
        eMA4CalDataPosStepperOffset = 0,
        
        /// <summary>
        /// The AOTF crystal group runs from 0 to 5, with the second frequency and power at 4 and 5,
        /// after TCoeff at 3.
        /// </summary>
        eCalDataPosAOTFCrystal_Wavelength = 0,
 
        eCalDataPosAOTFCrystal_Freq1 = 1,

        eCalDataPosAOTFCrystal_Power1 = 2,

        eCalDataPosAOTFCrystal_TCoeff = 3,

        eCalDataPosAOTFCrystal_Freq2 = 4,

        eCalDataPosAOTFCrystal_Power2 = 5,

        eMA4CalDataPosDetectorOffset = 0,

        eMA4CalDataPosDetectorGain = 1,

        eMA4CalDataPosAOTFBoardDelayClock = 0,

        eCalDataPosAOTFDriverMeasurementDelayStart = 0,

        eCalDataPosAOTFDriverMeasurementDelayStop = 1,

        eMA4CalDataPosDelayLineTriggerThreshold = 0,
      
        eMA4CalDataPosDelayLineASimpleCalibrationFlag = 1,

        eMA4CalDataPosDelayLineBSimpleCalibrationFlag = 2,
        
        eMA4CalDataPosDelayLineDelayTimeSimpleA = 3,
        
        eMA4CalDataPosDelayLineDelayTimeSimpleB = 4,
        
        /// <summary>
        /// This names the first index of a run that continues past the named members. The enum
        /// gives no length for that run.
        /// </summary>
        eMA4CalDataPosDelayLineWavelengthArrayStart = 5,
        
        /// <summary>
        /// The aligner group uses 0 to 7: two offsets, a 2x2 transform at 2 to 5 in row-major
        /// order, then two single values.
        /// </summary>
        eMA4CalDataPosAlignerControlUnitOffsetX = 0,
        
        eMA4CalDataPosAlignerControlUnitOffsetY = 1,
        
        eMA4CalDataPosAlignerControlUnitTrafo00 = 2,
        
        eMA4CalDataPosAlignerControlUnitTrafo01 = 3,
        
        eMA4CalDataPosAlignerControlUnitTrafo10 = 4,
        
        eMA4CalDataPosAlignerControlUnitTrafo11 = 5,
        
        eMA4CalDataPosAlignerControlUnitSTEDMonitorDiodeValue = 6,
        
        eMA4CalDataPosAlignerControlUnitNumberOfFWOffsetCalPoints = 7,
        
        eMA4CalDataPosDelayLaser = 0,
    }
    
    /// <summary>
    /// The values are distinct powers of two, so they can be OR-ed: eProjection | eDepthMap is 6.
    /// Without a Flags attribute, ToString on 6 prints "6", not the two names.
    /// </summary>
    public enum ECalculationMethod
    {
        eRawData = 1,
        
        eProjection = 2,
        
        eDepthMap = 4,
        
        eOrthoSection = 8,
        
        eFreeProjection = 16,
    }
    
    /// <summary>
    /// Each feature owns a block: its base value, base + 1 for Enable and base + 2 for Value, so
    /// BlackLock is 80, 81 and 82. Blocks are 20 apart, but no member sits at 120.
    /// EMGainCalibration has only its base and Enable.
    /// </summary>
    public enum ECameraAdvancedFeature
    {
        eCameraAdvancedFeature_Unknown = -1,

        eCameraAdvancedFeature_EMGainCalibration = 0,
        
        eCameraAdvancedFeature_EMGainCalibration_Enable = 1,
        
        eCameraAdvancedFeature_Bias = 20,
        
        eCameraAdvancedFeature_Bias_Enable = 21,
        
        eCameraAdvancedFeature_Bias_Value = 22,
        
        eCameraAdvancedFeature_Bert = 40,
        
        eCameraAdvancedFeature_Bert_Enable = 41,
        
        eCameraAdvancedFeature_Bert_Value = 42,
        
        eCameraAdvancedFeature_QuantView = 60,
        
        eCameraAdvancedFeature_QuantView_Enable = 61,
        
        eCameraAdvancedFeature_QuantView_Value = 62,
        
        eCameraAdvancedFeature_BlackLock = 80,
        
        eCameraAdvancedFeature_BlackLock_Enable = 81,
        
        eCameraAdvancedFeature_BlackLock_Value = 82,
        
        eCameraAdvancedFeature_TopLock = 100,
        
        eCameraAdvancedFeature_TopLock_Enable = 101,
        
        eCameraAdvancedFeature_TopLock_Value = 102,
        
        eCameraAdvancedFeature_FluxView = 140,
        
        eCameraAdvancedFeature_FluxView_Enable = 141,
        
        eCameraAdvancedFeature_FluxView_Value = 142,
        
        eCameraAdvancedFeature_ImageAccumulate = 160,
        
        eCameraAdvancedFeature_ImageAccumulate_Enable = 161,
        
        eCameraAdvancedFeature_ImageAccumulate_Value = 162,
        
        eCameraAdvancedFeature_BlackBalance = 180,
        
        eCameraAdvancedFeature_BlackBalance_Enable = 181,
        
        eCameraAdvancedFeature_BlackBalance_Value = 182,
        
        /// <summary>
        /// In this first range GenericN is 200 + 20 × (N − 1), so Generic4 is 260 and Generic10 is
        /// 380.
        /// </summary>
        eCameraAdvancedFeature_Generic1 = 200,
        
        eCameraAdvancedFeature_Generic1_Enable = 201,
        
        eCameraAdvancedFeature_Generic1_Value = 202,
        
        eCameraAdvancedFeature_Generic2 = 220,
        
        eCameraAdvancedFeature_Generic2_Enable = 221,
        
        eCameraAdvancedFeature_Generic2_Value = 222,
        
        eCameraAdvancedFeature_Generic3 = 240,
        
        eCameraAdvancedFeature_Generic3_Enable = 241,
        
        eCameraAdvancedFeature_Generic3_Value = 242,
        
        eCameraAdvancedFeature_Generic4 = 260,
        
        eCameraAdvancedFeature_Generic4_Enable = 261,
        
        eCameraAdvancedFeature_Generic4_Value = 262,
        
        eCameraAdvancedFeature_Generic5 = 280,
        
        eCameraAdvancedFeature_Generic5_Enable = 281,
        
        eCameraAdvancedFeature_Generic5_Value = 282,
        
        eCameraAdvancedFeature_Generic6 = 300,
        
        eCameraAdvancedFeature_Generic6_Enable = 301,
        
        eCameraAdvancedFeature_Generic6_Value = 302,
        
        eCameraAdvancedFeature_Generic7 = 320,
        
        eCameraAdvancedFeature_Generic7_Enable = 321,
        
        eCameraAdvancedFeature_Generic7_Value = 322,
        
        eCameraAdvancedFeature_Generic8 = 340,
        
        eCameraAdvancedFeature_Generic8_Enable = 341,
        
        eCameraAdvancedFeature_Generic8_Value = 342,
        
        eCameraAdvancedFeature_Generic9 = 360,
        
        eCameraAdvancedFeature_Generic9_Enable = 361,
        
        eCameraAdvancedFeature_Generic9_Value = 362,
        
        eCameraAdvancedFeature_Generic10 = 380,
        
        eCameraAdvancedFeature_Generic10_Enable = 381,
        
        eCameraAdvancedFeature_Generic10_Value = 382,
        
        /// <summary>
        /// A second range starts at 100000 with the same 20-step layout. Generic11 to Generic20
        /// there are 100000 + 20 × (N − 10), so Generic15 is 100100 and its Value is 100102.
        /// </summary>
        eCameraAdvancedFeature_VariBit = 100000,
        
        eCameraAdvancedFeature_VariBit_Enable = 100001,
        
        eCameraAdvancedFeature_VariBit_Value = 100002,
        
        eCameraAdvancedFeature_Generic11 = 100020,
        
        eCameraAdvancedFeature_Generic11_Enable = 100021,
        
        eCameraAdvancedFeature_Generic11_Value = 100022,
        
        eCameraAdvancedFeature_Generic12 = 100040,
        
        eCameraAdvancedFeature_Generic12_Enable = 100041,
        
        eCameraAdvancedFeature_Generic12_Value = 100042,
        
        eCameraAdvancedFeature_Generic13 = 100060,
        
        eCameraAdvancedFeature_Generic13_Enable = 100061,
        
        eCameraAdvancedFeature_Generic13_Value = 100062,
        
        eCameraAdvancedFeature_Generic14 = 100080,
        
        eCameraAdvancedFeature_Generic14_Enable = 100081,
        
        eCameraAdvancedFeature_Generic14_Value = 100082,
        
        eCameraAdvancedFeature_Generic15 = 100100,
        
        eCameraAdvancedFeature_Generic15_Enable = 100101,
        
        eCameraAdvancedFeature_Generic15_Value = 100102,
        
        eCameraAdvancedFeature_Generic16 = 100120,
        
        eCameraAdvancedFeature_Generic16_Enable = 100121,
        
        eCameraAdvancedFeature_Generic16_Value = 100122,
        
        eCameraAdvancedFeature_Generic17 = 100140,
        
        eCameraAdvancedFeature_Generic17_Enable = 100141,
        
        eCameraAdvancedFeature_Generic17_Value = 100142,
        
        eCameraAdvancedFeature_Generic18 = 100160,
        
        eCameraAdvancedFeature_Generic18_Enable = 100161,
        
        eCameraAdvancedFeature_Generic18_Value = 100162,
        
        eCameraAdvancedFeature_Generic19 = 100180,
        
        eCameraAdvancedFeature_Generic19_Enable = 100181,
        
        eCameraAdvancedFeature_Generic19_Value = 100182,
        
        eCameraAdvancedFeature_Generic20 = 100200,
        
        eCameraAdvancedFeature_Generic20_Enable = 100201,
        
        eCameraAdvancedFeature_Generic20_Value = 100202,
    }

    /// <summary>
    /// Like the UI text enum below, scope leaves 0 unnamed, with unknown at -1 and the real members
    /// from 1.
    /// </summary>
    public enum ECameraAdvancedFeatureScope
    {
        eCameraAdvancedFeatureScope_Unknown = -1,

        eCameraAdvancedFeatureScope_Channel = 1,
        
        eCameraAdvancedFeatureScope_Global = 2,
    }

    public enum ECameraAdvancedFeatureUIText
    {

        eCameraAdvancedFeatureUIText_Unknown = -1,

        eCameraAdvancedFeatureUIText_Button = 1,
        
        eCameraAdvancedFeatureUIText_Checkbox = 2,
        
        eCameraAdvancedFeatureUIText_Description = 3,
    }

    /// <summary>
    /// Checkbox is an explicit 1 and the later members count on, so eCameraAdvancedFeatureUI_Button
    /// is 7.
    /// </summary>
    public enum ECameraAdvancedFeatureUIType
    {
        eCameraAdvancedFeatureUI_Unknown = -1,

        eCameraAdvancedFeatureUI_Checkbox = 1,
        
        eCameraAdvancedFeatureUI_Checkbox_Trackbar_Textbox,
        
        eCameraAdvancedFeatureUI_Checkbox_Editfield,
        
        eCameraAdvancedFeatureUI_Checkbox_Combobox,
        
        eCameraAdvancedFeatureUI_Checkbox_EditfieldReadOnly,

        eCameraAdvancedFeatureUI_Checkbox_Trackbar_Textbox_Button,
        
        eCameraAdvancedFeatureUI_Button,
    }

    /// <summary>
    /// The capture modes take 0 to 3, and composite is the zero default.
    /// </summary>
    public enum ECameraColorCaptureMode
    {
        eColorCaptureModeComposite,
        
        eColorCaptureModeR,
        
        eColorCaptureModeG,
        
        eColorCaptureModeB,
    }

    /// <summary>
    /// eColorModeInactive is 2, not 0, so an unassigned field reads as eColorModeGain.
    /// </summary>
    public enum ECameraColorGainMode
    {
        eColorModeGain,
        
        eColorModeWhiteBalance,
        
        eColorModeInactive,
    }
    
    /// <summary>
    /// The three real states take 0 to 2, and eCameraIdle is the zero default.
    /// </summary>
    public enum ECameraState
    {
        eUnknownCameraState = -1,

        eCameraIdle,
        
        eCameraIsChanging,
        
        eCameraChanged,
    }
    
    /// <summary>
    /// eUnknownChannel takes 0, so eChannelN equals N for channels 1 to 16.
    /// </summary>
    public enum EChannel
    {
        eUnknownChannel,

        eChannel1,
        
        eChannel2,
        
        eChannel3,
        
        eChannel4,
        
        eChannel5,
        
        eChannel6,
        
        eChannel7,
        
        eChannel8,
        
        eChannel9,
        
        eChannel10,
        
        eChannel11,
        
        eChannel12,
        
        eChannel13,
        
        eChannel14,
        
        eChannel15,
        
        eChannel16,
        
        eChannelTransmission = 100,
        
        /// <summary>
        /// Each detector family has its own range: NDD at 1000 to 1005, LPVis at 1100 and APD at
        /// 1200 to 1203. eChannelNDD3 is 1002, one less than its number.
        /// </summary>
        eChannelNDD1 = 1000,
        
        eChannelNDD2 = 1001,
        
        eChannelNDD3 = 1002,
        
        eChannelNDD4 = 1003,
        
        eChannelNDD5 = 1004,
        
        eChannelNDD6 = 1005,
        
        eChannelLPVis = 1100,
        
        eChannelAPD1 = 1200,
        
        eChannelAPD2 = 1201,
        
        eChannelAPD3 = 1202,
        
        eChannelAPD4 = 1203,
        
        /// <summary>
        /// The wide-field channels take 2000 to 2007, so eChannelWideField3 is 2002.
        /// </summary>
        eChannelWideField1 = 2000,
        
        eChannelWideField2 = 2001,
        
        eChannelWideField3 = 2002,
        
        eChannelWideField4 = 2003,
        
        eChannelWideField5 = 2004,
        
        eChannelWideField6 = 2005,
        
        eChannelWideField7 = 2006,
        
        eChannelWideField8 = 2007,
        
        eChannelWideFieldAutoFocusHS1 = 3000,
        /// <summary>
        /// eCamConfocal is only another name for eChannel1's 1.
        /// </summary>
        eCamConfocal = eChannel1,
    }
    
    public enum EDataSource
    {
        eDataSourceConfocal,
        
        eDataSourceCamera,
        // Spellings the callers use
        eDataSource_Camera = eDataSourceCamera,
        /// <summary>
        /// camera and EXPERIMENT_CAMERA are 1 and the two confocal spellings are 0. Comparing any
        /// of them with the primary names is an int comparison.
        /// </summary>
        camera = eDataSourceCamera,
        EXPERIMENT_CAMERA = eDataSourceCamera,
        confocal = eDataSourceConfocal,
        EXPERIMENT_OLYMPUS_CONFOCAL_SCAN = eDataSourceConfocal,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        eATL = 200,
        /// <summary>
        /// These count on from eATL at 200: eMDA is 201, EFile 202, EHardware 203, DST_None 204,
        /// eHSC 205, eREAL 206 and eDSRealtime 207. DST_None is 204, not 0.
        /// </summary>
        eMDA,
        EFile,
        EHardware,
        DST_None,
        eHSC,
        eREAL,
        eDSRealtime,
    }
    
    /// <summary>
    /// The three modes take 0 to 2, and photon integration is the zero default.
    /// </summary>
    public enum EDetectorAcquisitionMode
    {
        ePhotonIntegrationMode,
        
        ePhotonCountingMode,

        eBrightRMode,
    }
    
    /// <summary>
    /// The eight edge and corner members run clockwise from eTopLeft at 0 to eLeft at 7, so the
    /// opposite of d is (d + 4) % 8; for example eTop 1 gives eBottom 5. eCenter at 8 lies outside
    /// that ring.
    /// </summary>
    public enum EDirection
    {
        eTopLeft,
        
        eTop,
        
        eTopRight,
        
        eRight,
        
        eBottomRight,
        
        eBottom,
        
        eBottomLeft,
        
        eLeft,
        
        eCenter,
    }

    /// <summary>
    /// Unknown is -1 and the three modes take 0 to 2, so an unassigned field reads as
    /// eExcitationLambdaConstPercent.
    /// </summary>
    public enum EExcitationLambdaModeType 
    {
        eExcitationLambdaUnknown = -1,

        eExcitationLambdaConstPercent,
        
        eExcitationLambdaConstPower,
        
        eExcitationLambdaConstPhotonCount,
    }

    public enum EFCS_Step
    {
        eFCS_StepOverview,
        
        eFCS_StepCorring,
        
        eFCS_StepImagingSetup,

        eFCS_StepFCSSetup,

        eFCS_StepMeasurement,
        /// <summary>
        /// Imaging is 2 and SetCorrPoint is 1, the same values as the imaging setup and corring
        /// steps.
        /// </summary>
        Imaging = eFCS_StepImagingSetup,
        SetCorrPoint = eFCS_StepCorring,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        EFCSS_Ready = 200,
        /// <summary>
        /// Counts on from EFCSS_Ready's 200 to 201.
        /// </summary>
        EFCSS_Running,
    }
    
    /// <summary>
    /// Uses the same 0 to 4 layout as EFCS_Step, with the setup step at 3, so both enums carry the
    /// same numbers in the same order.
    /// </summary>
    public enum EFLIM_Step
    {
        eFLIM_StepOverview,
        
        eFLIM_StepCorring,
        
        eFLIM_StepImagingSetup,

        eFLIM_StepFLIMSetup,

        eFLIM_StepMeasurement,
    }
    
    /// <summary>
    /// PreBleach is 0 and Bleach 1, so eFRAPDefinitionStepPostBleachN is N + 1; PostBleach9 is 10.
    /// </summary>
    public enum EFRAPDefinitionStep
    {
        eFRAPDefinitionStepUnknown = -1,

        eFRAPDefinitionStepPreBleach,
        
        eFRAPDefinitionStepBleach,
        
        eFRAPDefinitionStepPostBleach1,
        
        eFRAPDefinitionStepPostBleach2,
        
        eFRAPDefinitionStepPostBleach3,
        
        eFRAPDefinitionStepPostBleach4,
        
        eFRAPDefinitionStepPostBleach5,
        
        eFRAPDefinitionStepPostBleach6,
        
        eFRAPDefinitionStepPostBleach7,
        
        eFRAPDefinitionStepPostBleach8,
        
        eFRAPDefinitionStepPostBleach9,
    }
    
    public enum EFRAPStep
    {
        eFRAPStepUnknown,
        
        eFRAPStepOverview,
        
        eFRAPStepPrePost,
        
        eFRAPStepBleach,
        
        eFRAPStepTime,
        
        eFRAPStepAcquire,
        
        eFRAPStepEvaluation,
        /// <summary>
        /// Several names share one step: 3 is eFRAPStepBleach, EFRAP_STEP_BLEACHING and eBleach,
        /// and 6 is the evaluation step, FRAP_eQuantify and EFRAP_STEP_FINISHED.
        /// </summary>
        FRAP_eQuantify = eFRAPStepEvaluation,
        EFRAP_STEP_SCAN_PRE_BLEACH = eFRAPStepPrePost,
        EFRAP_STEP_BLEACHING = eFRAPStepBleach,
        eBleach = eFRAPStepBleach,
        EFRAP_STEP_FINISHED = eFRAPStepEvaluation,
        FRAP_ShowFRAPRegionTC = eFRAPStepAcquire,
        fsAcquiring = eFRAPStepAcquire,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        EFRAP_STEP_SCAN_NOISE = 200,
        /// <summary>
        /// eAfterBleach and eTweakROI continue from 200 to 201 and 202.
        /// </summary>
        eAfterBleach,
        eTweakROI,
    }
    
    public enum EFRET_ABStep
    {
        eFRET_ABStepUnknown,
        
        eFRET_ABStepOverview,
        
        eFRET_ABStepDonor,
        
        eFRET_ABStepAcceptor,
        
        eFRET_ABStepBleach,
        
        eFRET_ABStepAcquire,

        eFRET_ABStepEvaluation,
        /// <summary>
        /// eBleach here is 4, while EFRAPStep.eBleach is 3. An int cast from one enum to the other
        /// changes the step.
        /// </summary>
        eBleach = eFRET_ABStepBleach,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        EStopped = 200,
        /// <summary>
        /// The members after EStopped have explicit initialisers, so none of them continues from
        /// 200: FRET_eQuantify and FRETAB_EvalCells are 6, and FRETAB_DBCorrection is 4.
        /// </summary>
        FRET_eQuantify = eFRET_ABStepEvaluation,
        FRETAB_DBCorrection = eFRET_ABStepBleach,
        FRETAB_EvalCells = eFRET_ABStepEvaluation,
    }
    
    /// <summary>
    /// The steps take 0 to 10 in declaration order: eFRET_SEStepCorrection is 6,
    /// eFRET_SEStepAcquire 9 and eFRET_SEStepEvaluation 10.
    /// </summary>
    public enum EFRET_SEStep
    {
        eFRET_SEStepUnknown,
        
        eFRET_SEStepOverview,
        
        eFRET_SEStepDonor,
        
        eFRET_SEStepFRET,
        
        eFRET_SEStepDonorFRET,
        
        eFRET_SEStepAcceptor,
        
        eFRET_SEStepCorrection,
        
        eFRET_SEStepSearchPos,
        
        eFRET_SEStepCorrectionFactors,
        
        eFRET_SEStepAcquire,

        eFRET_SEStepEvaluation,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        EIdle = 200,
        /// <summary>
        /// These aliases all have explicit values, so nothing follows on from EIdle's 200: 9 and 6
        /// each gain two names, 8 gains one and 10 gains two.
        /// </summary>
        FRET_SE_eQuantify = eFRET_SEStepEvaluation,
        FRET_SE_SBS2_CAPTURE = eFRET_SEStepAcquire,
        FRET_SE_Step_CAPTURE = eFRET_SEStepAcquire,
        FRET_SE_SBS3_MANUAL_ACC_REFINE = eFRET_SEStepCorrection,
        FRET_SE_Step_MANUAL_ACC_REFINE = eFRET_SEStepCorrection,
        FRET_SE_Step_DONER_ACC_REFINE = eFRET_SEStepCorrectionFactors,
        FRET_SE_SBS6_AUTHORIZE = eFRET_SEStepEvaluation,
    }
    
    /// <summary>
    /// The four correction types take 0 to 3, with the shading image at 0.
    /// </summary>
    public enum EFRET_SE_CorrectionType
    {
        eFRET_SE_CorrectionType_ShadingImage,
        
        eFRET_SE_CorrectionType_FRET,
        
        eFRET_SE_CorrectionType_DonorOnly,
        
        eFRET_SE_CorrectionType_AcceptorOnly,
    }
    
    /// <summary>
    /// Unknown is 0 and Empty 1. eFilterTypeDetector at 7 comes after eFilterTypeInvalid at 6, so a
    /// range check that stops at Invalid leaves Detector out.
    /// </summary>
    public enum EFilterType
    {
        eFilterTypeUnknown,

        eFilterTypeEmpty,
        
        eFilterTypeVis,
        
        eFilterTypeMP,
        
        eFilterTypeSTED,
        
        eFilterTypeSMD,
        
        eFilterTypeInvalid,

        eFilterTypeDetector,
    }
}
