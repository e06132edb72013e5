/*
 * Mirrors the server's camera node on the client as a fixed subtree. The constructor creates two
 * flag entries and seven child nodes, and hands each child to CreateChildConnection right after
 * building it, so the whole camera branch exists as soon as this object is constructed. Callers
 * reach the parts through the public fields, which are set only here.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "Camera" node: the wide-field camera, its format, channels and
    /// cameras.
    /// </summary>
    public class ServerStateNode_Camera : ServerStateNode
    {
        public static string StaticNodeName { get { return "Camera"; } }

        public ServerStateNode_Camera()
            : base(StaticNodeName)
        {
            // Each entry is created from a name string and a start value, so both flags start out
            // false.
            CanDoCamera = CreateConnectedEntry<bool>("CanDoCamera", false);
            CanDoAutoFocusHS = CreateConnectedEntry<bool>("CanDoAutoFocusHS", false);

            // Each child is assigned to its field before it is connected, so none of these fields
            // is null after construction.
            Format = new ServerStateNode_CameraFormat();
            CreateChildConnection(Format);

            ChannelList = new ServerStateNode_CameraChannelList();
            CreateChildConnection(ChannelList);

            AutoFocusHSChannel = new ServerStateNode_AutoFocusHSChannel();
            CreateChildConnection(AutoFocusHSChannel);

            CameraList = new ServerStateNode_CameraList();
            CreateChildConnection(CameraList);

            SpeedAndPortList = new ServerStateNode_SpeedAndPortList();
            CreateChildConnection(SpeedAndPortList);

            Calibration = new ServerStateNode_CameraCalibration();
            CreateChildConnection(Calibration);

            AdvancedFeaturePropertiesList = new ServerStateNode_CameraAdvancedFeaturePropertiesList();
            CreateChildConnection(AdvancedFeaturePropertiesList);
        }

        public ITSubjectEntryReadOnly<bool> CanDoCamera;
        public ITSubjectEntryReadOnly<bool> CanDoAutoFocusHS;

        public ServerStateNode_CameraFormat Format;
        public ServerStateNode_CameraChannelList ChannelList;
        public ServerStateNode_AutoFocusHSChannel AutoFocusHSChannel;
        public ServerStateNode_CameraList CameraList;
        public ServerStateNode_SpeedAndPortList SpeedAndPortList;
        public ServerStateNode_CameraCalibration Calibration;
        public ServerStateNode_CameraAdvancedFeaturePropertiesList AdvancedFeaturePropertiesList;
    }
}
