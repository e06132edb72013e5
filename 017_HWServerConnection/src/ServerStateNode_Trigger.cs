using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of a server "Trigger" node.
    /// </summary>
    public class ServerStateNode_Trigger : ServerStateNode
    {
        public static string StaticNodeName { get { return "Trigger"; } }

        public ServerStateNode_Trigger()
            : base(StaticNodeName)
        {
        }
    }
}
