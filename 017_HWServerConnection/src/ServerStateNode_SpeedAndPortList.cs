/*
 * Lists the camera's readout speed and port options. It holds a writable CurrentIndex, a read-only
 * ReadoutSpeedUnit, and dynamic children named "SpeedAndPortEntry" that CreateDynamicChildNode
 * builds one per call.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
    public class ServerStateNode_SpeedAndPortList : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "SpeedAndPortList";
            }
        }

        #endregion

        #region member

        public ITSubjectEntry<int> CurrentIndex;
        public ITSubjectEntryReadOnly<string> ReadoutSpeedUnit;

        #endregion

        #region constructor

        public ServerStateNode_SpeedAndPortList()
            : base(ServerStateNode_SpeedAndPortList.StaticNodeName)
        {
            CurrentIndex = base.CreateConnectedEntry<int>("CurrentIndex", 0);
            // ReadoutSpeedUnit starts empty. ServerStateNode_SpeedAndPortEntry.ToString reads it
            // through the root singleton to label each entry's speed.
            ReadoutSpeedUnit = base.CreateConnectedEntry<string>("ReadoutSpeedUnit", "");

            CreateDynamicChildrenConnection(ServerStateNode_SpeedAndPortEntry.StaticNodeName);            
        }
        #endregion

        #region method

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_SpeedAndPortEntry();
        }

        #endregion
    }
}
