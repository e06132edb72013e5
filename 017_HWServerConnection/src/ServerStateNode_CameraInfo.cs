using System.Windows.Forms;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Represents a camera info in the camera list.
    /// </summary>
    public class ServerStateNode_CameraInfo : ServerStateNode
    {
        /// <summary>
        /// Camera's name.
        /// </summary>
        public ITSubjectEntryReadOnly<string> Name;
        /// <summary>
        /// Camera's port.
        /// </summary>
        public ITSubjectEntryReadOnly<string> Port;
        /// <summary>
        /// Camera's internal port index.
        /// </summary>
        public ITSubjectEntryReadOnly<int> PortIndex;

        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "CameraInfo"; }}

        /// <summary>
        /// Create a new node for a camera.
        /// </summary>
        public ServerStateNode_CameraInfo() : 
            base(StaticNodeName)
        { 
            // Name and Port default to empty strings rather than null, so readers can use them
            // before the server has filled them in.
            Name = CreateConnectedEntry<string>("Name","");
            Port = CreateConnectedEntry<string>("Port","");
            // PortIndex starts at -1, which cannot be a valid index, so a camera that has not been
            // filled in can be told apart from one on port 0.
            PortIndex = CreateConnectedEntry<int>("PortIndex",-1);
        }
    }

    /// <summary>
    /// Represents a list of camera info nodes.
    /// </summary>
    public class ServerStateNode_CameraList : ServerStateNode
    {
        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "CameraList"; }}

        /// <summary>
        /// Creates a new list node for camera infos.
        /// </summary>
        public ServerStateNode_CameraList() : 
            base(StaticNodeName)
        {
            // Child nodes are matched by the CameraInfo name, and that name has to agree with the
            // type that CreateDynamicChildNode returns.
            CreateDynamicChildrenConnection(ServerStateNode_CameraInfo.StaticNodeName);
        }

        /// <summary>
        /// Returns new node for a camera.
        /// </summary>
        /// <returns>Node.</returns>
        public override ServerStateNode CreateDynamicChildNode()
        {
            // A fresh instance is returned on every call, so each camera entry gets its own node.
            return new ServerStateNode_CameraInfo();
        }
    }
}
