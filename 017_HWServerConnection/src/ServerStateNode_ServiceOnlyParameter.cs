/*
 * Mirrors the server's ServiceOnlyParameter node by name alone, with no connected entries or child
 * nodes.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "ServiceOnlyParameter" node.
    /// </summary>
    public class ServerStateNode_ServiceOnlyParameter : ServerStateNode
    {
        public static string StaticNodeName { get { return "ServiceOnlyParameter"; } }

        /// <summary>
        /// Registers the node under StaticNodeName.
        /// </summary>
        public ServerStateNode_ServiceOnlyParameter()
            : base(StaticNodeName)
        {
        }
    }
}
