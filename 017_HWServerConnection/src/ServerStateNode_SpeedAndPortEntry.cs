/*
 * Represents one readout port and speed option of the camera as a node with a port name, a speed
 * and two indices, all read-only through this class. ToString formats it as the port name, two
 * spaces, then the speed as an SI string with the mega prefix.
 */
using System;
using SoftwarePatterns;
using CommonDataStructures;
using SISystem = CommonDataStructures.SISystem;

namespace HWServerConnection
{
    public class ServerStateNode_SpeedAndPortEntry : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "SpeedAndPortEntry";
            }
        }

        #endregion

        public ITSubjectEntryReadOnly<string> PortName;
        public ITSubjectEntryReadOnly<float> ReadoutSpeed;
        public ITSubjectEntryReadOnly<int> Index;
        public ITSubjectEntryReadOnly<int> ReadoutSpeedIndex;

        public ServerStateNode_SpeedAndPortEntry()
            : base(ServerStateNode_SpeedAndPortEntry.StaticNodeName)
        {
            PortName = CreateConnectedEntry<string>("PortName", "");
            ReadoutSpeed = CreateConnectedEntry<float>("ReadoutSpeed", 0.0f);
            Index = CreateConnectedEntry<int>("Index", 0);
            ReadoutSpeedIndex = CreateConnectedEntry<int>("ReadoutSpeedIndex", 0);
        }

        public override string ToString()
        {
            SISystem.LMSQuantity tmp=new SISystem.LMSQuantity();
            // The unit comes from the global root's Camera.SpeedAndPortList, not from this node's
            // own parent. ServerStateNode_Root.Instance and that list must therefore exist before
            // ToString is called.
            tmp.BaseUnit = ServerStateNode_Root.Instance.Camera.SpeedAndPortList.ReadoutSpeedUnit.Value;
            tmp.Value = ReadoutSpeed.Value;

            return PortName.Value + "  "
                            + tmp.CreateFullSIString(SISystem.EnumSIPotentials.eMega, 2);
        }
    }
}
