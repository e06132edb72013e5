/*
 * Mirrors the server's BeamAlignmentUnitList node by name alone, with no connected entries or
 * child nodes.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "BeamAlignmentUnitList" node.
    /// </summary>
    public class ServerStateNode_BeamAlignmentUnitList : ServerStateNode
    {
        public static string StaticNodeName { get { return "BeamAlignmentUnitList"; } }

        /// <summary>
        /// Registers the node under StaticNodeName.
        /// </summary>
        public ServerStateNode_BeamAlignmentUnitList()
            : base(StaticNodeName)
        {
        }
    }
}
