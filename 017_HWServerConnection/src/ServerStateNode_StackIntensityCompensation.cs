/*
 * Declares a node named "StackIntensityCompensation" with no entries or children of its own. It
 * only passes that name to the ServerStateNode base.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "StackIntensityCompensation" node.
    /// </summary>
    public class ServerStateNode_StackIntensityCompensation : ServerStateNode
    {
        public static string StaticNodeName { get { return "StackIntensityCompensation"; } }

        public ServerStateNode_StackIntensityCompensation()
            : base(StaticNodeName)
        {
        }
    }
}
