/*
 * Holds a list of Z drives whose count is not fixed. It registers the ZDrive node name and makes a
 * new ZDrive node for each child.
 */
namespace HWServerConnection
{
    public class ServerStateNode_ZDriveList :ServerStateNode
    {
        public static string StaticNodeName { get { return "ZDriveList"; } }

        public ServerStateNode_ZDriveList()
            : base(StaticNodeName)
        {
            CreateDynamicChildrenConnection(ServerStateNode_ZDrive.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_ZDrive();
        }


    }
}
