/*
 * Declares the managed view of a COM type library so .NET code can drive its objects: three
 * dispatch interfaces, one creatable class and four structures whose layouts must match their
 * native records. None of the interface or class members has a body. Each is marked InternalCall,
 * so the runtime forwards the call to the COM object. The marshalling attributes decide how
 * strings, variants and interface pointers cross the boundary. StereoProjection and Topology each
 * pair settable properties with a parameterless Do, while TimeLapse mostly takes an integer lapse
 * argument. The warning disabled here stays off until the matching restore after the namespace.
 */
#pragma warning disable 1591

namespace TCSLIB
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The Guid must equal the interface identifier the native object answers to, or casting a COM
    /// object to this type fails. Do takes no arguments, so on this interface the properties at
    /// dispatch IDs 300 to 310 are the only way to hand it values.
    /// </summary>
    [Guid("57855721-0BD7-11D4-91E7-00104B5785F5")]
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    public interface StereoProjection
    {
        
        /// <summary>
        /// A COM property is one member with two accessors, so the getter and setter carry the same
        /// dispatch ID as the property. All three must stay equal, or late-bound calls reach
        /// different members.
        /// </summary>
        [DispId(300)]
        string Source_Image
        {
            // The BSTR the native getter returns is turned into a managed string by the
            // marshaller.
            [DispId(300)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(300)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(301)]
        int ProjectionThreshold
        {
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A plain bool with no MarshalAs, so in a COM interface it crosses as VARIANT_BOOL, where
        /// true is -1 and false is 0, not as a one-byte value.
        /// </summary>
        [DispId(302)]
        bool doReScaleToMaximum
        {
#pragma warning disable 0271
            [DispId(302)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(302)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }

        [DispId(303)]
        bool doSmartFiltering
        {
#pragma warning disable 0271
            [DispId(303)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [TypeLibFunc(((short)(64)))]
            get;
            [DispId(303)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            set;
        }
        
        [DispId(304)]
        bool InvertVolume
        {
#pragma warning disable 0271
            [DispId(304)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(304)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }
        
        [DispId(305)]
        bool StereoOn
        {
#pragma warning disable 0271
            [DispId(305)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(305)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }
        
        [DispId(306)]
        double StereoEyeAngle
        {
#pragma warning disable 0271
            [DispId(306)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(306)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }

        [DispId(307)]
        int StereoProjectionChannel
        {
#pragma warning disable 0271
            [DispId(307)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(307)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Enum-typed, so it crosses the boundary as the enum's underlying integer. A value outside
        /// the enumeration is not rejected on the managed side before the call.
        /// </summary>
        [DispId(308)]
        EITCOMProjectionTyp Projection_Option
        {
#pragma warning disable 0271
            [DispId(308)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(308)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }

        [DispId(309)]
        double TransparentFactor
        {
#pragma warning disable 0271
            [DispId(309)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(309)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }
        
        [DispId(310)]
        bool doAntiAliasFiltering
        {
#pragma warning disable 0271
            [DispId(310)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [TypeLibFunc(((short)(64)))]
            get;
#pragma warning disable 0271
            [DispId(310)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Dispatch ID 400 sets Do apart from the 300-range properties. Topology.Do uses the same
        /// ID.
        /// </summary>
        [DispId(400)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Do();
    }

    /// <summary>
    /// Because the class is ComImport with a Guid, new TCSClass() asks COM to create the object
    /// registered under that class identifier, and creation throws a COMException if none is
    /// registered. Every member is virtual and extern, so calls go through to the created COM
    /// object rather than to managed code.
    /// </summary>
    [ComImport()]
    [Guid("C661DC11-7942-11D2-BB7E-00104B43E7C1")]
    [TypeLibType(((short)(11)))]
    [ClassInterface(((short)(0)))]
    [ComSourceInterfaces("TCSLIB._ITCSEvents\0\0")]
    public class TCSClass : 
        ITCS,
        TCS,
        _ITCSEvents_Event
    {

        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void Initialize();

        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void DeInitialize();
        
        /// <summary>
        /// The name crosses as a BSTR. UserGroup is passed by value as the enum's integer, so
        /// nothing checks its range in managed code.
        /// </summary>
        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadInstrumentParameterSetting([MarshalAs(UnmanagedType.BStr)] string InstrumentParameterSettingName, EUserGroup UserGroup);

        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Beep();

        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveInstrumentParameterSetting([MarshalAs(UnmanagedType.BStr)] string InstrumentParameterSettingName);
        
        [DispId(112)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveInstrumentParameterSettingAsFile([MarshalAs(UnmanagedType.BStr)] string InstrumentParameterSettingName);
        
        [DispId(113)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadInstrumentParameterSettingFromFile([MarshalAs(UnmanagedType.BStr)] string InstrumentParameterSettingName);
        
        /// <summary>
        /// Returns two results through out parameters: the name arrives as a BSTR the marshaller
        /// converts to a string, and the enum value is written straight into UserGroup.
        /// </summary>
        [DispId(114)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetActualInstrumentParameterSettingName([MarshalAs(UnmanagedType.BStr)] out string InstrumentParameterSettingName, out EUserGroup UserGroup);

        /// <summary>
        /// Unlike the method above, this returns its string as the return value rather than through
        /// an out parameter.
        /// </summary>
        [DispId(115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetActualInstrumentParameterSettingFile();

        [DispId(128)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void ShowHWTree(int newVal);
        
        /// <summary>
        /// This variant returns nothing. SendCommand2 takes the same kind of string and also hands
        /// back pResult.
        /// </summary>
        [DispId(130)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void SendCommand([MarshalAs(UnmanagedType.BStr), In()] string XMLDescription);
        
        /// <summary>
        /// Only the first two parameters are marked In. sMicName is a by-value string, which the
        /// marshaller also passes one way only.
        /// </summary>
        [DispId(131)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void LoadHWConfig([MarshalAs(UnmanagedType.BStr), In()] string sConfigFileName, [In()] int nFlags, [MarshalAs(UnmanagedType.BStr)] string sMicName);
        
        /// <summary>
        /// pMicArray is a VARIANT marshalled to object, so its managed type depends on what the
        /// native side stores; a SAFEARRAY, for example, arrives as a .NET array. Callers must test
        /// or cast it rather than assume a type.
        /// </summary>
        [DispId(132)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void CheckHWConfig([MarshalAs(UnmanagedType.BStr), In()] string sConfigFileName, out int pResonant, [MarshalAs(UnmanagedType.Struct)] out object pMicArray);
        
        [DispId(135)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void SaveHWConfigToXML([MarshalAs(UnmanagedType.BStr), In()] string sConfigFileName, [MarshalAs(UnmanagedType.BStr)] string sFileName);

        /// <summary>
        /// Takes the same kind of XML string as SendCommand, but the native side also fills
        /// pResult, which the marshaller converts from a BSTR.
        /// </summary>
        [DispId(136)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void SendCommand2([MarshalAs(UnmanagedType.BStr), In()] string XMLDescription, [MarshalAs(UnmanagedType.BStr)] out string pResult);
        
        [DispId(137)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void GetCalibrationDataPath([MarshalAs(UnmanagedType.BStr)] out string sPath);

        public virtual extern string Path { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        public virtual extern string Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        public virtual extern string LastError { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// An int rather than a bool, so callers pass and read numeric values as the native side
        /// defines them.
        /// </summary>
        public virtual extern int Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The interface pointer returned by the native side is wrapped in a runtime callable
        /// wrapper typed as ServerNodes.
        /// </summary>
        public virtual extern ServerNodes ServerNodes { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Inherits IModel, so a cast to TimeLapse also reaches IModel's members. Eleven methods take
    /// an nLapse integer as their first argument; Load, Save, Reset, Stop, ActivateInputTriggers,
    /// AddLapse and LapseCount do not.
    /// </summary>
    [Guid("B2BB5F5A-178E-453A-BEE6-438EE1A0E004")]
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    public interface TimeLapse : IModel
    {
        [DispId(350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In()] int nLapse);
        
        [DispId(351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Define([In()] int nLapse);
        
        [DispId(352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undefine([In()] int nLapse);
        
        [DispId(353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Apply([In()] int nLapse);
        
        /// <summary>
        /// The default of true is applied by the C# compiler at the call site, so EnableBleach(n)
        /// sends true. The same holds for EnableBleachDialog below.
        /// </summary>
        [DispId(354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableBleach([In()] int nLapse, [In()] bool bEnable = true);
        
        [DispId(355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableBleachDialog([In()] int nLapse, [In()] bool bEnable = true);

        /// <summary>
        /// dblPause carries no unit of its own; eUnit supplies it, so the two must be chosen
        /// together.
        /// </summary>
        [DispId(356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPause([In()] int nLapse, [In()] double dblPause, [In()] ETUnit eUnit);
        
        /// <summary>
        /// GetContinue takes the same nLapse and returns an int, matching the int nToContinue sent
        /// here.
        /// </summary>
        [DispId(357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetContinue([In()] int nLapse, [In()] int nToContinue);

        [DispId(358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInputTrigger([In()] int nLapse, [In()] ETriggerQualifier eQualifier);
        
        [DispId(359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOutputTrigger([In()] int nLapse, [In()] ETriggerQualifier eQualifier);

        [DispId(360)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In(), MarshalAs(UnmanagedType.BStr)] string strVal);
        
        [DispId(361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In(), MarshalAs(UnmanagedType.BStr)] string strVal);

        [DispId(362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        
        [DispId(363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();

        /// <summary>
        /// Called with no argument, it passes true.
        /// </summary>
        [DispId(364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateInputTriggers([In()] bool bEnable = true);

        /// <summary>
        /// Returns an int whose meaning is set by the native side; LapseCount below also returns an
        /// int.
        /// </summary>
        [DispId(365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddLapse();

        [DispId(366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LapseCount();
        
        [DispId(367)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetContinue([In()] int nLapse);
    }
    
    /// <summary>
    /// Shares dispatch IDs 300, 301 and 400 with StereoProjection for the image source, the
    /// threshold and Do. It has no member at 302, so the IDs are not contiguous.
    /// </summary>
    [Guid("414A535E-2729-4918-B44A-C54BB416A694")]
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    public interface Topology
    {
        
        [DispId(300)]
        string Source_Image
        {
            [DispId(300)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(300)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(301)]
        int Threshold
        {
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(303)]
        bool InvertDirection
        {
#pragma warning disable 0271
            [DispId(303)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(303)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Enum-typed like Projection_Option, so any integer of ETopoMethod's underlying type can
        /// be passed.
        /// </summary>
        [DispId(304)]
        ETopoMethod TopoMethod
        {
#pragma warning disable 0271
            [DispId(304)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            get;
#pragma warning disable 0271
            [DispId(304)]
            [MethodImpl(MethodImplOptions.InternalCall)]
#pragma warning restore 0271
            [param: In()]
            set;
        }
        
        [DispId(400)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Do();
    }
    
    /// <summary>
    /// Under sequential layout, field order is memory order. Inserting, removing or reordering
    /// fields shifts every later offset and desynchronises the struct from the native record. With
    /// Pack=4, no field is aligned to more than four bytes, and the total size follows from each
    /// enum's underlying type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("FBA7F672-8860-45AE-AEB8-76968BA37663")]
    public struct UDT_ALL_ENUMS
    {
        public EBinningMode BinningMode;
        public EWideFieldStackFlowMode WideFieldStackFlowMode;
        public EDataSource DataSource;
        public EZUseMode ZUseMode;
        public EATLBlockType ATLBlockType;
        public EATLSettingType ATLSettingType;
        public ECalDataPos CalDataPos;
        public EMicroscopeLightModes MicroscopeLightModes;
        public EMicroscopeFastFilterType MicroscopeFastFilterType;
        public ELambdaBandWidthMode LambdaBandWidthMode;
        public ELambdaLambdaRangeGeometry LambdaLambdaRangeGeometry;
        public EATLUIMode ATLUIMode;
        public EFRAPDefinitionStep FRAPDefinitionStep;
        public EFRAPStep FRAPStep;
        public EFRET_ABStep FRET_ABStep;
        public EFRET_SEStep FRET_SEStep;
        public EFRET_SE_CorrectionType FRET_SE_CorrectionType;
        public EPanelBoxDisableInfo PanelBoxDisableInfo;
        public EFCS_Step FCS_Step;
        public EFLIM_Step FLIM_Step;
        public EGIST_Step GIST_Step;
        public EISM ISM;
        /// <summary>
        /// The field name and enum type differ here. Managed code uses the name, while the
        /// marshaller depends only on the type's size and position.
        /// </summary>
        public ELDMEventType DALNELIOEventType;
        public EAutoFocusMode AutoFocusMode;
        public EWFTriggerMode WFTriggerMode;
        public EExcitationLambdaModeType ExcitationLambdaModeType;
        public EWellPlateScreening_Step WellPlateScreening_Step;
        public EAutoFocusTechnique AutoFocusTechnique;
        public EInScanPauseResumeMode InScanPauseResumeMode;
        public EFlimAcquisitionTimeMode FlimAcquisitionTimeMode;
        public EAutoFocusHSRangeOperationMode AutoFocusHSRangeOperationMode;
        public EAutoFocusHSWorkflowSequence AutoFocusHSWorkflowSequence;
        public EAutoFocusHSWorkflowTimelapse AutoFocusHSWorkflowTimelapse;
        public EAutoFocusHSWorkflowZStack AutoFocusHSWorkflowZStack;
        public EAutoFocusHSWorkflowXY AutoFocusHSWorkflowXY;
        public EAutoFocusHSConfigMode AutoFocusHSConfigMode;
        public EAutoFocusAnalyseType AutoFocusAnalyseType;
        public EAutoFocusDALNELIOMode AutoFocusDALNELIOMode;
        public EMicroscopeILLedLightMode MicroscopeILLedLightMode;
        public ETIRFFastIlluminationSwitchingMode TIRFFastIlluminationSwitchingMode;
        public ECameraState CameraState;
        public ESTEDModeFlag STEDModeFlag;
        public ESTEDAlignFlag STEDAlignFlag;
        public ECameraColorGainMode CameraColorGainMode;
        public ECameraColorCaptureMode CameraColorCaptureMode;
        public EAutoFocusSubsystem AutoFocusSubsystem;
        public EAFCLEDStatus AFCLEDStatus;
        public EAFCLEDColor AFCLEDColor;
        public EFrapBleachMode FrapBleachMode;
        public ELaserTuningStatus LaserTuningStatus;
        public ELaserGDDFineTuningStatus LaserGDDFineTuningStatus;
        public EStackDefinitionModeForMarkAndFind StackDefinitionModeForMarkAndFind;
        public EGISTAutoExposureMethod GISTAutoExposureMethod;
        public EGISTAutoExposureRegulator GISTAutoExposureRegulator;
        public EATLCalibrationAlignmentType ATLCalibrationAlignmentType;
        public EPinholeUnit PinholeUnit;
        public ERemoteCareDataItemID RemoteCareDataItemID;
        public EFilterType FilterType;
        public EDetectorAcquisitionMode DetectorAcquisitionMode;
        public EStereoTLFinetuningControl StereoTLFinetuningControl;
        public ELightSourceQualifier LightSourceQualifier;
        public EATLWaitReason ATLWaitReason;
        public EGainCalibrationIllumination GainCalibrationIllumination;
        public EOnlineShadingCorrectionDefinitionState OnlineShadingCorrectionDefinitionState;
        public EOnlineShadingCorrectionActivationState OnlineShadingCorrectionActivationState;
        public ERemoteCareEventType RemoteCareEventType;
        public ERemoteCareTestResult RemoteCareTestResult;
        public ERemoteCareTestID RemoteCareTestID;
        public ECameraAdvancedFeature CameraAdvancedFeature;
        public ECameraAdvancedFeatureUIType CameraAdvancedFeatureUIType;
        public ECameraAdvancedFeatureUIText CameraAdvancedFeatureUIText;
        public ECameraAdvancedFeatureScope CameraAdvancedFeatureScope;
        public EStageUseMode StageUseMode;
        public EAotfTempCompMode AotfTempCompMode;
        public EAotfTempCompCoeffType AotfTempCompCoeffType;
        public ERemoteCareSchedulerPolicy RemoteCareSchedulerPolicy;
        public ERemoteCareOccurrenceType RemoteCareOccurrenceType;
        public ELightSource LightSource;
        public EShutterType ShutterType;
        public EStereoTLContrastMode StereoTLContrastMode;
    }
    
    /// <summary>
    /// With Pack=4, nIntValue sits at offset 0, fFloatValue at 4 and bIsFloatValue at 8, and the
    /// size is padded to 12 so arrays of this struct keep four-byte alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("2F3A4701-8207-49C0-8C15-12C19ECB7CF3")]
    public struct UDT_FLASHDATASTRUCT_VARIABLE
    {
        public int nIntValue;
        public float fFloatValue;
        /// <summary>
        /// A signed byte rather than a bool, so no boolean conversion applies: whatever byte the
        /// native side writes is read back as that number.
        /// </summary>
        public sbyte bIsFloatValue;
    }

    /// <summary>
    /// Pack=8 lets Value sit on an eight-byte boundary: NodeID takes offset 0, four bytes of
    /// padding follow, and Value starts at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("B0E15697-07DF-4D12-B1E0-50DD268D89DA")]
    public struct UDT_SERVERNODE_CHANGE
    {
        public int NodeID;
        /// <summary>
        /// Marshalled as a VARIANT, so Value may hold any type a VARIANT can carry, and managed
        /// code must check its runtime type before use. A null Value crosses as an empty VARIANT.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public object Value;
    }
    
    /// <summary>
    /// With Pack=4, n_dMin sits at offset 0 and n_dMax at 2, the four one-byte fields at 4 through
    /// 7, nMaxHomeSteps at 8 and nStrategy at 12, padded to a size of 16. Moving nStrategy next to
    /// the other bytes would change both offsets and size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("F4EC5A1C-E877-4EBD-91EE-B8234C75E5F5")]
    public struct UDT_STEPPER_PARAMETER_VARIABLE
    {
        /// <summary>
        /// Sixteen-bit signed, so values range from -32768 to 32767; the same holds for n_dMax.
        /// </summary>
        public short n_dMin;
        public short n_dMax;
        public byte nAccel;
        public byte nAmplH;
        public byte nAmplL;
        /// <summary>
        /// Like bIsFloatValue above, a raw signed byte with no boolean conversion.
        /// </summary>
        public sbyte bReversedDirection;
        public int nMaxHomeSteps;
        public byte nStrategy;
    }
}
#pragma warning restore 1591
