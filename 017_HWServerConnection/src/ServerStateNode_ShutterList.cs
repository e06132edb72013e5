/*
 * Mirrors the server's ShutterList node: the constructor sets up dynamic children under the
 * Shutter node name, and CreateDynamicChildNode builds each child node.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "ShutterList" node: one ServerStateNode_Shutter per shutter.
    /// </summary>
    public class ServerStateNode_ShutterList : ServerStateNode
    {
        public static string StaticNodeName { get { return "ShutterList"; } }

        public ServerStateNode_ShutterList()
            : base(StaticNodeName)
        {
            CreateDynamicChildrenConnection(ServerStateNode_Shutter.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            // A new node on every call, so no two children share one.
            return new ServerStateNode_Shutter();
        }
    }
}
