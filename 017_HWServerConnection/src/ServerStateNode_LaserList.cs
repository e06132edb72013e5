using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "LaserList" node: one ServerStateNode_Laser per laser.
    /// </summary>
    public class ServerStateNode_LaserList : ServerStateNode
    {
        public static string StaticNodeName { get { return "LaserList"; } }

        public ServerStateNode_LaserList()
            : base(StaticNodeName)
        {
            CreateDynamicChildrenConnection(ServerStateNode_Laser.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_Laser();
        }
    }
}
