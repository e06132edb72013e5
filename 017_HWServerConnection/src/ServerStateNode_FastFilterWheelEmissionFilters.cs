using System.Windows.Forms;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Represents a connection for the 
    /// first filter wheel emission fast filter.
    /// </summary>
    public class ServerStateNode_FastFilterWheelEmissionFilter1 : ServerStateNode_FastFilterWheel
    {
        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "FastFilterWheelEmissionFilter1"; }}

        /// <summary>
        /// Creates a new node for the first filter wheel fast filter.
        /// </summary>
        public ServerStateNode_FastFilterWheelEmissionFilter1() : 
            base(StaticNodeName)
        { }
    }

    /// <summary>
    /// Represents a connection for the 
    /// second filter wheel emission fast filter.
    /// </summary>
    public class ServerStateNode_FastFilterWheelEmissionFilter2 : ServerStateNode_FastFilterWheel
    {
        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "FastFilterWheelEmissionFilter2"; }}

        /// <summary>
        /// Creates a new node for the  second filter wheel fast filter.
        /// </summary>
        public ServerStateNode_FastFilterWheelEmissionFilter2() : 
            base(StaticNodeName)
        { }
    }
}
