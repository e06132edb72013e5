/*
 * Holds the state common to all camera channels and acts as the factory for them. The constructor
 * registers "CameraChannel" as its dynamic child name, and CreateDynamicChildNode returns a new
 * ServerStateNode_CameraChannel for each one. Alongside the channels it carries fixed child nodes
 * for the ASI filter wheel, two fast excitation wheels, one fast emission wheel and advanced
 * feature data. It also carries capability flags, value ranges and "same for all channels"
 * settings. The constructor connects the ASI filter wheel first, then creates the entries, then
 * the dynamic channel connection, then the remaining fixed children.
 */
using SoftwarePatterns;
using System;

namespace HWServerConnection
{
    /// <summary>
    /// current state of the camera channel list and all channels connected to it
    /// </summary>
    public class ServerStateNode_CameraChannelList : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "CameraChannelList";
            }
        }

        #endregion

        #region member

        /// <summary>
        /// index of the channel that was set active last
        /// </summary>
        public ITSubjectEntry<uint> ActiveChannelIndex;

        /// <summary>
        /// One ASI filter wheel node sits on the list rather than on each channel; channels carry
        /// only their own ASIFilterWheelPos value.
        /// </summary>
        public ServerStateNode_ASIFilterWheel ASIFilterWheel;

        public ITSubjectEntry<int> StackFlowMode;

        #region existing state info
        //StateInfo not as in ServerStateNode; 
        //just existing info because the single LightSources were complex 
        //(may or may not exist) and not flexible enough

        public ITSubjectEntryReadOnly<string> WaveLengthUnit;
        /// <summary>
        /// The wavelength range defaults to 400 to 800 in the unit "nm" from WaveLengthUnit. A
        /// channel's Wavelength starts at 0, which is below WaveLengthMin as built.
        /// </summary>
        public ITSubjectEntryReadOnly<int> WaveLengthMin;
        public ITSubjectEntryReadOnly<int> WaveLengthMax;

        /// <summary>
        /// The Same* entries share types with the per-channel ExposureTime (float),
        /// ExposureTimeIndex (uint) and TIRFPenetrationDepthIndex (int). All of them start at zero
        /// or false.
        /// </summary>
        public ITSubjectEntry<bool> IsSameExposureTimeForAllChannelsActive;
        public ITSubjectEntry<float> SameExposureTime;
        public ITSubjectEntry<uint> SameExposureTimeIndex;
        public ITSubjectEntry<int> SameTIRFPenetrationDepthIndex;
        public ITSubjectEntry<int> SameTIRFApertureValue;

        /// <summary>
        /// Intensity defaults span 0 to 255, but nothing in this node clamps a channel's Intensity
        /// to that range.
        /// </summary>
        public ITSubjectEntryReadOnly<int> IntensityMin;
        public ITSubjectEntryReadOnly<int> IntensityMax;

        /// <summary>
        /// Both fluorescence capability flags start false and cannot be changed through this node.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanDoFluoMode;

        public ITSubjectEntryReadOnly<bool> CanDoFluoModeExtended;

        public ITSubjectEntryReadOnly<string> FilterSet;

        public ITSubjectEntry<bool> IsSameIntensityForSameFluoChromActive;

        public ITSubjectEntryReadOnly<bool> CanDoZoom;
        /// <summary>
        /// ZoomMin and ZoomMax both start at 1.0, so as built the zoom range is the single value
        /// 1.0. That value also equals SameZoom and each channel's MicMotorZoom default.
        /// </summary>
        public ITSubjectEntry<bool> IsSameZoomForAllChannelsActive;
        public ITSubjectEntryReadOnly<double> SameZoom;
        public ITSubjectEntryReadOnly<double> ZoomMin;
        public ITSubjectEntryReadOnly<double> ZoomMax;

        /// <summary>
        /// The two relative focus correction capability flags are read-only, while the active flag
        /// and the loading-OK flag are writable. All four start false.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanDoRelFocusCorrection;
        public ITSubjectEntryReadOnly<bool> IsRelFocusCorrectionPossible;
        public ITSubjectEntry<bool> IsRelFocusCorrectionActive;
        public ITSubjectEntry<bool> IsLoadingRFCOK;

        public ITSubjectEntryReadOnly<bool> CanDoWaveLength;
        public ITSubjectEntryReadOnly<bool> CanDoIntensity;

        public ITSubjectEntryReadOnly<bool> CanDoSequencer;
        public ITSubjectEntry<bool> IsSequencerUseEnabled;

        /// <summary>
        /// ReasonForNotControlTheWholeSequence is an unsigned code starting at 0. The
        /// advanced-feature reasons are held as one string that starts empty.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanSequencerControlTheWholeSequence;
        public ITSubjectEntryReadOnly<uint> ReasonForNotControlTheWholeSequence;
        public ITSubjectEntryReadOnly<string> CameraAdvancedFeatureReasonListForNotControlTheWholeSequence;

        public ITSubjectEntryReadOnly<bool> CanDoTrigger;
        /// <summary>
        /// The trigger arrays are typed as System.Array, so readers must cast. Their defaults hold
        /// int elements.
        /// </summary>
        public ITSubjectEntryReadOnly<Array> TriggerInArray;
        public ITSubjectEntryReadOnly<Array> TriggerOutArray;
        public ITSubjectEntryReadOnly<Array> TriggerInModeArray;
        public ITSubjectEntryReadOnly<Array> TriggerOutModeArray;

        public ServerStateNode_FastFilterWheelExcitationFilter1 FastExcitationFilterWheel1;
        public ServerStateNode_FastFilterWheelExcitationFilter2 FastExcitationFilterWheel2;
        public ServerStateNode_FastFilterWheelEmissionFilter1 FastEmissionFilterWheel1;

        #endregion

        public ServerStateNode_CameraAdvancedFeatureDataList AdvancedFeatureDataList;

        #endregion

        #region constructor

        public ServerStateNode_CameraChannelList()
            : base(ServerStateNode_CameraChannelList.StaticNodeName)
        {
            ASIFilterWheel = new ServerStateNode_ASIFilterWheel();
            CreateChildConnection(ASIFilterWheel);

            // ActiveChannelIndex is unsigned and starts at 0 before any channel child exists.
            ActiveChannelIndex = CreateConnectedEntry<uint>("ActiveChannelIndex", 0);
            StackFlowMode = CreateConnectedEntry<int>("StackFlowMode", 0);

            #region existing state info
            WaveLengthUnit = CreateConnectedEntry<string>("WaveLengthUnit", "nm");
            WaveLengthMin = CreateConnectedEntry<int>("WaveLengthMin", 400);
            WaveLengthMax = CreateConnectedEntry<int>("WaveLengthMax", 800);

            IsSameExposureTimeForAllChannelsActive = CreateConnectedEntry<bool>("IsSameExposureTimeForAllChannelsActive", false);
            SameExposureTime = CreateConnectedEntry<float>("SameExposureTime", 0.0f);
            SameExposureTimeIndex = CreateConnectedEntry<uint>("SameExposureTimeIndex", 0);
            SameTIRFPenetrationDepthIndex = CreateConnectedEntry<int>("SameTIRFPenetrationDepthIndex", 0);
            SameTIRFApertureValue = CreateConnectedEntry<int>("SameTIRFApertureValue", 0);

            IntensityMin = CreateConnectedEntry<int>("IntensityMin", 0);
            IntensityMax = CreateConnectedEntry<int>("IntensityMax", 255);

            CanDoFluoMode = CreateConnectedEntry<bool>("CanDoFluoMode", false);

            CanDoFluoModeExtended = CreateConnectedEntry<bool>("CanDoFluoModeExtended", false);

            FilterSet = CreateConnectedEntry<string>("FilterSet", "");

            IsSameIntensityForSameFluoChromActive = CreateConnectedEntry<bool>("IsSameIntensityForSameFluoChromActive", false);

            CanDoZoom = CreateConnectedEntry<bool>("CanDoZoom", false);
            IsSameZoomForAllChannelsActive = CreateConnectedEntry<bool>("IsSameZoomForAllChannelsActive", false);
            SameZoom = CreateConnectedEntry<double>("SameZoom", 1.0);
            ZoomMin = CreateConnectedEntry<double>("ZoomMin", 1.0);
            ZoomMax = CreateConnectedEntry<double>("ZoomMax", 1.0);

            CanDoRelFocusCorrection = CreateConnectedEntry<bool>("CanDoRelFocusCorrection", false);
            IsRelFocusCorrectionPossible = CreateConnectedEntry<bool>("IsRelFocusCorrectionPossible", false);
            IsRelFocusCorrectionActive = CreateConnectedEntry<bool>("IsRelFocusCorrectionActive", false);
            IsLoadingRFCOK = CreateConnectedEntry<bool>("IsLoadingRFCOK", false);

            CanDoWaveLength = CreateConnectedEntry<bool>("CanDoWaveLength", false);
            CanDoIntensity = CreateConnectedEntry<bool>("CanDoIntensity", false);

            CanDoSequencer = CreateConnectedEntry<bool>("CanDoSequencer", false);
            IsSequencerUseEnabled = CreateConnectedEntry<bool>("IsSequencerUseEnabled", false);

            CanSequencerControlTheWholeSequence = CreateConnectedEntry<bool>("CanSequencerControlTheWholeSequence", false);
            ReasonForNotControlTheWholeSequence = CreateConnectedEntry<uint>("ReasonForNotControlTheWholeSequence", 0);
            CameraAdvancedFeatureReasonListForNotControlTheWholeSequence = CreateConnectedEntry<string>("CameraAdvancedFeatureReasonListForNotControlTheWholeSequence", "");

            CanDoTrigger = CreateConnectedEntry<bool>("CanDoTrigger", false);
            // Four separate one-element int arrays, each holding 0, back the trigger entries, so
            // each entry starts with its own array object.
            Array array = Array.CreateInstance(typeof(int), 1);
            Array array2 = Array.CreateInstance(typeof(int), 1);
            Array array3 = Array.CreateInstance(typeof(int), 1);
            Array array4 = Array.CreateInstance(typeof(int), 1);
            TriggerInArray = CreateConnectedEntry<Array>("TriggerInArray", array);
            TriggerOutArray = CreateConnectedEntry<Array>("TriggerOutArray", array2);
            TriggerInModeArray = CreateConnectedEntry<Array>("TriggerInModeArray", array3);
            TriggerOutModeArray = CreateConnectedEntry<Array>("TriggerOutModeArray", array4);
            #endregion

            // This name must stay equal to ServerStateNode_CameraChannel.StaticNodeName, which is
            // the type CreateDynamicChildNode builds.
            CreateDynamicChildrenConnection(ServerStateNode_CameraChannel.StaticNodeName);

            // Only two excitation wheels and one emission wheel are attached, and their classes
            // fix the node names.
            FastExcitationFilterWheel1 = new ServerStateNode_FastFilterWheelExcitationFilter1();
            CreateChildConnection(FastExcitationFilterWheel1);

            FastExcitationFilterWheel2 = new ServerStateNode_FastFilterWheelExcitationFilter2();
            CreateChildConnection(FastExcitationFilterWheel2);

            FastEmissionFilterWheel1 = new ServerStateNode_FastFilterWheelEmissionFilter1();
            CreateChildConnection(FastEmissionFilterWheel1);

            // This AdvancedFeatureDataList is a separate object from the one each channel creates
            // for itself.
            AdvancedFeatureDataList = new ServerStateNode_CameraAdvancedFeatureDataList();
            CreateChildConnection(AdvancedFeatureDataList);
        }

        #endregion

        #region method

        /// <summary>
        /// Returns a fresh channel node on each call. Keep its type in step with the name passed to
        /// CreateDynamicChildrenConnection.
        /// </summary>
        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_CameraChannel();
        }

        #endregion
    }
}
