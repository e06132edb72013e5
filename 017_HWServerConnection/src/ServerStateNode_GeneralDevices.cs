/*
 * Defines the "GeneralDevices" state node. It has no entries of its own and only creates and
 * connects a ServerStateNode_WaterPump child, exposed as WaterPump.
 */
using ResLibrary;
using SoftwarePatterns;

namespace HWServerConnection
{
    // --------------------------------------
    // ServerStateNode_GeneralDevices
    // --------------------------------------

    public class ServerStateNode_GeneralDevices : ServerStateNode
    {
        public static string StaticNodeName { get { return "GeneralDevices"; } }

        public ServerStateNode_GeneralDevices() : base(StaticNodeName)
        {
            WaterPump = new ServerStateNode_WaterPump();
            CreateChildConnection(WaterPump);
        }

        public ServerStateNode_WaterPump WaterPump;
    }

}
