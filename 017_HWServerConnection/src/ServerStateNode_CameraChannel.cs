/*
 * Mirrors the state of one camera channel as connected entries, each with a key and a starting
 * value. The entries cover light path, exposure, gain, zoom, focus, spinning disk, TIRF, LED
 * illumination, color gain, stereo and shading settings. Read-only fields get the same
 * CreateConnectedEntry call as writable ones, so the field type alone limits what users of this
 * node can change. After the entries, the constructor attaches three child nodes for light
 * sources, shutters and advanced feature data. Channel instances come from
 * ServerStateNode_CameraChannelList.CreateDynamicChildNode, one per dynamic child.
 */
using SoftwarePatterns;
using System;

namespace HWServerConnection
{
    public class ServerStateNode_CameraChannel : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "CameraChannel";
            }
        }

        #endregion

        #region member

        public ITSubjectEntryReadOnly<int> Channel; //channel index from live imaging to keep track which lightsource state belongs to which tab
        public ITSubjectEntryReadOnly<bool> IsActive;

        /// <summary>
        /// FluoCubePos is writable, but the matching FluoCubeName is read-only through this node.
        /// </summary>
        public ITSubjectEntry<int> FluoCubePos;
        public ITSubjectEntryReadOnly<string> FluoCubeName;
        public ITSubjectEntry<string> FluoChromeName;
        public ITSubjectEntry<string> UserDefName;

        public ITSubjectEntryReadOnly<string> DyeName;
        /// <summary>
        /// This entry is stored under the key "WaveLength" with a capital L, not under the field
        /// name, so any lookup by key must use that spelling.
        /// </summary>
        public ITSubjectEntry<int> Wavelength;
        public ITSubjectEntry<float> ExposureTime;
        public ITSubjectEntry<uint> ExposureTimeIndex;
        public ITSubjectEntry<int> Intensity;
        public ITSubjectEntry<int> IntensityMode;

        /// <summary>
        /// Visualization technique (e.g. DIC)
        /// </summary>
        public ITSubjectEntry<int> ContrastingMethod; 

        public ITSubjectEntry<int> ASIFilterWheelPos;

        public ITSubjectEntryReadOnly<bool> ChangeChannelConfFlag;

        public ITSubjectEntry<float> GainValue;

        public ITSubjectEntry<uint> EMGainValue; 

        public ITSubjectEntry<double> MicMotorZoom;

        public ITSubjectEntryReadOnly<double> RelFocusZPosition;
        public ITSubjectEntryReadOnly<bool> IsRFCSet;

        public ITSubjectEntry<int> FastFilterWheelExcitation1Position;

        public ITSubjectEntry<int> FastFilterWheelExcitation2Position;

        public ITSubjectEntry<int> FastFilterWheelEmission1Position;

        /// <summary>
        /// Unlike the other three fast filter wheel positions, this emission position is declared
        /// read-only, though the constructor creates it the same way.
        /// </summary>
        public ITSubjectEntryReadOnly<int> FastFilterWheelEmission2Position;

        /// <summary>
        /// The spinning disk filter set follows the fluorescence cube pattern: a writable position
        /// and a read-only name.
        /// </summary>
        public ITSubjectEntry<int> SpinDiskFilterSetPos;
        public ITSubjectEntryReadOnly<string> SpinDiskFilterSetName;
        public ITSubjectEntry<bool> UseSpinDisk;
        public ITSubjectEntryReadOnly<bool> IsSDContrastingMethod;

        /// <summary>
        /// Of the TIRF entries, only TIRFPenetrationDepthFromAperture is read-only.
        /// TIRFLaserIntensity and that depth are doubles, and the rest are integers.
        /// </summary>
        public ITSubjectEntry<int> TIRFAzimuthDev;
        public ITSubjectEntry<int> TIRFApertureDev;
        public ITSubjectEntry<int> TIRFPenetrationDepthIndex;
        public ITSubjectEntry<int> TIRFLaserWavelength;
        public ITSubjectEntry<double> TIRFLaserIntensity;
        public ITSubjectEntryReadOnly<double> TIRFPenetrationDepthFromAperture;
        public ITSubjectEntry<int> TIRFFastIlluminationSwitchingMode;

        /// <summary>
        /// The ILLED lists are typed as System.Array rather than a typed array, so readers must
        /// cast. The constructor's defaults hold int elements.
        /// </summary>
        public ITSubjectEntryReadOnly<Array> ILLEDIntensityList;

        public ITSubjectEntryReadOnly<Array> ILLEDActiveStateList;

        public ITSubjectEntryReadOnly<Array> ILLEDValidStateList;

        public ITSubjectEntryReadOnly<bool> IsILLEDValid;

        /// <summary>
        /// Color gain has a mode plus separate R, G and B values. The values start at 0 and the
        /// mode starts at 2.
        /// </summary>
        public ITSubjectEntry<int> ColorGainMode;
        public ITSubjectEntry<int> ColorGainValueR;
        public ITSubjectEntry<int> ColorGainValueG;
        public ITSubjectEntry<int> ColorGainValueB;

        public ITSubjectEntryReadOnly<bool> IsAFCApplicable;

        public ITSubjectEntry<double> GISTBackpumpingIntensity;

        public ITSubjectEntry<bool> IsGISTBackpumpingEnabled;

        public ITSubjectEntry<double> StereoTLBaseAperture;

        public ITSubjectEntry<double> StereoTLBaseBalance;

        /// <summary>
        /// The zoom aperture control mode is a bool, not an integer mode like StereoTLContrastMode
        /// below it.
        /// </summary>
        public ITSubjectEntry<bool> StereoTLZoomApertureControlMode;

        /// <summary>
        /// stereo macro camera adapter independant contrast method
        /// </summary>
        public ITSubjectEntry<int> StereoTLContrastMode;

        public ITSubjectEntryReadOnly<int> OnlineShadingCorrectionReferenceID;

        public ITSubjectEntry<int> FilteredOnlineShadingCorrectionReferenceID;

        public ITSubjectEntry<int> OnlineShadingCorrectionDefinitionState;

        /// <summary>
        /// Starts false and cannot be changed through this node.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> LightPathSettingsChanged;

        /// <summary>
        /// Light source list node
        /// </summary>
        public ServerStateNode_WFLightSourceList LightSourceList;

        public ServerStateNode_WFShutterList ShutterList;

        public ServerStateNode_CameraAdvancedFeatureDataList AdvancedFeatureDataList;

        #endregion

        #region constructor

        public ServerStateNode_CameraChannel()
            : base(ServerStateNode_CameraChannel.StaticNodeName)
        {
            Channel = CreateConnectedEntry<int>("Channel", 0);
            IsActive = CreateConnectedEntry<bool>("IsActive", false);

            FluoCubePos = CreateConnectedEntry<int>("FluoCubePos", 0);
            FluoCubeName = CreateConnectedEntry<string>("FluoCubeName", "");
            FluoChromeName = CreateConnectedEntry<string>("FluoChromeName", "");
            UserDefName = CreateConnectedEntry<string>("UserDefName", "");
            DyeName = CreateConnectedEntry<string>("DyeName", "");
            Wavelength = CreateConnectedEntry<int>("WaveLength", 0);
            ExposureTime = CreateConnectedEntry<float>("ExposureTime", 0.0f);
            ExposureTimeIndex = CreateConnectedEntry<uint>("ExposureTimeIndex", 0);
            Intensity = CreateConnectedEntry<int>("Intensity", 0);
            IntensityMode = CreateConnectedEntry<int>("IntensityMode", 0);
            ContrastingMethod = CreateConnectedEntry<int>("ContrastingMethod", 0);
            ASIFilterWheelPos = CreateConnectedEntry<int>("ASIFilterWheelPos", 0);

            ChangeChannelConfFlag = CreateConnectedEntry<bool>("ChangeChannelConfFlag", false);

            // GainValue and MicMotorZoom start at 1.0 rather than 0, unlike most numeric entries
            // here.
            GainValue = CreateConnectedEntry<float>("GainValue", 1.0f);

            EMGainValue = CreateConnectedEntry<uint>("EMGainValue", 0);

            MicMotorZoom = CreateConnectedEntry<double>("MicMotorZoom", 1.0);

            // RelFocusZPosition also starts at 1.0, while IsRFCSet starts false.
            RelFocusZPosition = CreateConnectedEntry<double>("RelFocusZPosition", 1.0);
            IsRFCSet = CreateConnectedEntry<bool>("IsRFCSet", false);

            SpinDiskFilterSetPos = CreateConnectedEntry<int>("SpinDiskFilterSetPos", 0);
            SpinDiskFilterSetName = CreateConnectedEntry<string>("SpinDiskFilterSetName", "");
            UseSpinDisk = CreateConnectedEntry<bool>("UseSpinDisk", false);
            IsSDContrastingMethod = CreateConnectedEntry<bool>("IsSDContrastingMethod", false);

            TIRFAzimuthDev = CreateConnectedEntry<int>("TIRFAzimuthDev", 0);
            TIRFApertureDev = CreateConnectedEntry<int>("TIRFApertureDev", 0);
            TIRFPenetrationDepthIndex = CreateConnectedEntry<int>("TIRFPenetrationDepthIndex", 0);
            TIRFLaserWavelength = CreateConnectedEntry<int>("TIRFLaserWavelength", 0);
            TIRFLaserIntensity = CreateConnectedEntry<double>("TIRFLaserIntensity", 0.0);
            TIRFPenetrationDepthFromAperture = CreateConnectedEntry<double>("TIRFPenetrationDepthFromAperture", 0.0);
            // TIRFFastIlluminationSwitchingMode starts at 2, not 0.
            TIRFFastIlluminationSwitchingMode = CreateConnectedEntry<int>("TIRFFastIlluminationSwitchingMode", 2);

            FastFilterWheelExcitation1Position = CreateConnectedEntry<int>("FastFilterWheelExcitation1Position", 0);

            FastFilterWheelExcitation2Position = CreateConnectedEntry<int>("FastFilterWheelExcitation2Position", 0);

            FastFilterWheelEmission1Position = CreateConnectedEntry<int>("FastFilterWheelEmission1Position", 0);

            FastFilterWheelEmission2Position = CreateConnectedEntry<int>("FastFilterWheelEmission2Position", 0);

            // Array.CreateInstance(typeof(int), 1) builds an int array of length 1 whose only
            // element is 0. Each ILLED entry gets its own array object, so no two entries start
            // out holding the same instance.
            Array array = Array.CreateInstance(typeof(int), 1);
            ILLEDIntensityList = CreateConnectedEntry<Array>("ILLEDIntensityList", array);

            Array array2 = Array.CreateInstance(typeof(int), 1);
            ILLEDActiveStateList = CreateConnectedEntry<Array>("ILLEDActiveStateList", array2);

            Array array3 = Array.CreateInstance(typeof(int), 1);
            ILLEDValidStateList = CreateConnectedEntry<Array>("ILLEDValidStateList", array3);

            IsILLEDValid = CreateConnectedEntry<bool>("IsILLEDValid", false);

            ColorGainMode = CreateConnectedEntry<int>("ColorGainMode", 2);
            ColorGainValueR = CreateConnectedEntry<int>("ColorGainValueR", 0);
            ColorGainValueG = CreateConnectedEntry<int>("ColorGainValueG", 0);
            ColorGainValueB = CreateConnectedEntry<int>("ColorGainValueB", 0);

            IsAFCApplicable = CreateConnectedEntry<bool>("IsAFCApplicable", false);

            GISTBackpumpingIntensity = CreateConnectedEntry<double>("GISTBackpumpingIntensity", 0);

            IsGISTBackpumpingEnabled = CreateConnectedEntry<bool>("IsGISTBackpumpingEnabled", false);

            StereoTLBaseAperture = CreateConnectedEntry<double>("StereoTLBaseAperture", 0);

            StereoTLBaseBalance = CreateConnectedEntry<double>("StereoTLBaseBalance", 0);

            StereoTLZoomApertureControlMode = CreateConnectedEntry<bool>("StereoTLZoomApertureControlMode", false);

            // StereoTLContrastMode and the three shading correction entries below start at -1.
            // Every other integer entry in this node starts at 0 or 2.
            StereoTLContrastMode = CreateConnectedEntry<int>("StereoTLContrastMode", -1);

            // The read-only reference ID and its writable filtered counterpart share the -1
            // default, so they start equal.
            OnlineShadingCorrectionReferenceID = CreateConnectedEntry<int>("OnlineShadingCorrectionReferenceID", -1);
            FilteredOnlineShadingCorrectionReferenceID = CreateConnectedEntry<int>("FilteredOnlineShadingCorrectionReferenceID", -1);

            OnlineShadingCorrectionDefinitionState = CreateConnectedEntry<int>("OnlineShadingCorrectionDefinitionState", -1);

            LightPathSettingsChanged = CreateConnectedEntry<bool>("LightPathSettingsChanged", false);

            // Each channel builds its own light source, shutter and advanced feature list nodes.
            // These objects are not the ones held by other channels or by the channel list's own
            // AdvancedFeatureDataList.
            LightSourceList = new ServerStateNode_WFLightSourceList();
            CreateChildConnection(LightSourceList);

            ShutterList = new ServerStateNode_WFShutterList();
            CreateChildConnection(ShutterList);

            AdvancedFeatureDataList = new ServerStateNode_CameraAdvancedFeatureDataList();
            CreateChildConnection(AdvancedFeatureDataList);
        }
        #endregion
    }
}
