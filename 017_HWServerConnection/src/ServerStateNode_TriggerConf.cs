using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "TriggerConfiguration" node.
    /// </summary>
    public class ServerStateNode_TriggerConf : ServerStateNode
    {
        public static string StaticNodeName { get { return "TriggerConfiguration"; } }

        public ServerStateNode_TriggerConf()
            : base(StaticNodeName)
        {
        }
    }
}
