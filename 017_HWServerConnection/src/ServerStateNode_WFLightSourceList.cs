using System;
using System.Windows.Forms;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Represents a light source in the list of light sources.
    /// </summary>
    public class ServerStateNode_WFLightSource : ServerStateNode
    {
        /// <summary>
        /// Index in the light source list.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Index;
        /// <summary>
        /// Type of the light source.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Type;
        /// <summary>
        /// Device mode.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Mode;
        /// <summary>
        /// Device intensity.
        /// </summary>
        public ITSubjectEntry<int> Intensity;

        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "WFLightSource"; }}

        /// <summary>
	    /// Create a light source node.
	    /// </summary>
	    public ServerStateNode_WFLightSource () :
            base(StaticNodeName)
        { 
            // Index, Type and Mode start at -1 so a light source that has not been filled in can
            // be told apart from real values.
            Index = CreateConnectedEntry<int>("Index",-1);
            Type = CreateConnectedEntry<int>("Type",-1);
            Mode = CreateConnectedEntry<int>("Mode",-1);
            // Intensity is the only writable entry on this node, and it starts at 0.
            Intensity = CreateConnectedEntry<int>("Intensity",0);
        }
    }

    /// <summary>
    /// Represents a list of light sources.
    /// </summary>
    public class ServerStateNode_WFLightSourceList : ServerStateNode
    {
        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "WFLightSourceList"; }}

        /// <summary>
        /// Creates a new list node for light sources.
        /// </summary>
        public ServerStateNode_WFLightSourceList() : 
            base(StaticNodeName)
        {
            // Children are matched by the WFLightSource name, and that name must agree with the
            // type that CreateDynamicChildNode creates.
            CreateDynamicChildrenConnection(ServerStateNode_WFLightSource.StaticNodeName);
        }

        /// <summary>
        /// Returns new node for a light source.
        /// </summary>
        /// <returns>Node.</returns>
        public override ServerStateNode CreateDynamicChildNode()
        {
            // Every call returns a separate node, so light sources never share state.
            return new ServerStateNode_WFLightSource();
        }
    }
}
