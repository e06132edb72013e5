using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "STEDDefinition" node.
    /// </summary>
    public class ServerStateNode_STEDDefinition : ServerStateNode
    {
        public static string StaticNodeName { get { return "STEDDefinition"; } }

        public ServerStateNode_STEDDefinition()
            : base(StaticNodeName)
        {
        }
    }
}
