using System;
using System.Windows.Forms;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Represents a shutter in the list of shutters.
    /// </summary>
    public class ServerStateNode_WFShutter : ServerStateNode
    {
        /// <summary>
        /// Index in the shutter list.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Index;
        /// <summary>
        /// Type of the shutter.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Type;
        /// <summary>
        /// Open/closed state of the shutter.
        /// </summary>
        public ITSubjectEntry<bool> Open;

        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "WFShutter"; }}

        /// <summary>
	    /// Create a shutter node.
	    /// </summary>
	    public ServerStateNode_WFShutter () :
            base(StaticNodeName)
        {             
            // Index and Type start at -1 so a shutter that has not been filled in is recognisable,
            // and Open starts as false, meaning closed.
            Index = CreateConnectedEntry<int>("Index",-1);
            Type = CreateConnectedEntry<int>("Type",-1);
            Open = CreateConnectedEntry<bool>("Open",false);               
        }
    }

    /// <summary>
    /// Represents a list of light source shutters.
    /// </summary>
    public class ServerStateNode_WFShutterList : ServerStateNode
    {
        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "WFShutterList"; }}

        /// <summary>
        /// Creates a new list node for shutters.
        /// </summary>
        public ServerStateNode_WFShutterList() : 
            base(StaticNodeName)
        {
            // Children are matched by the WFShutter name, and that name has to agree with the type
            // that CreateDynamicChildNode returns.
            CreateDynamicChildrenConnection(ServerStateNode_WFShutter.StaticNodeName);
        }

        /// <summary>
        /// Creates a new node for a shutter.
        /// </summary>
        /// <returns>Node.</returns>
        public override ServerStateNode CreateDynamicChildNode()
        {
            // A new node is returned on each call, so each shutter keeps its own entries.
            return new ServerStateNode_WFShutter();
        }
    }
}
