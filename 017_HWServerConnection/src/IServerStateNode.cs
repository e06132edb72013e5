using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// A client node that mirrors one server node and its subtree.
    /// </summary>
    public interface IServerStateNode
    {
        /// <summary>
        /// Name of the server node this client node connects to.
        /// </summary>
        string GetServerNodeName();

        bool ParseAndConnectNode(ServerNode Node);

        bool AddNewChildNode(ServerNode ChildNode);

        void RemoveChildNode(int NodeID, ISubjectEntry Entry);
    }
}
