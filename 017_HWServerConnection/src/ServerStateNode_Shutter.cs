using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of one "Shutter" node of the shutter list.
    /// </summary>
    public class ServerStateNode_Shutter : ServerStateNode
    {
        public static string StaticNodeName { get { return "Shutter"; } }

        public ServerStateNode_Shutter()
            : base(StaticNodeName)
        {
            LightSourceQualifier = CreateConnectedEntry<int>("LightSourceQualifier", 0);
            CanDoShutter = CreateConnectedEntry<bool>("CanDoShutter", false);
            IsShutterActive = CreateConnectedEntry<bool>("IsShutterActive", false);
            IsShutterBlocked = CreateConnectedEntry<bool>("IsShutterBlocked", false);
        }

        /// <summary>
        /// The TCSLIB.ELightSourceQualifier of the light source the shutter closes.
        /// </summary>
        public ITSubjectEntryReadOnly<int> LightSourceQualifier;
        public ITSubjectEntryReadOnly<bool> CanDoShutter;
        public ITSubjectEntry<bool> IsShutterActive;
        public ITSubjectEntryReadOnly<bool> IsShutterBlocked;
    }
}
