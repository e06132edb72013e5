/*
 * Holds a LUT list whose children are not fixed. It registers the LUT_Entry node name and makes a
 * new LUT_Entry node for each child.
 */
namespace HWServerConnection
{
    public class ServerStateNode_LUT :ServerStateNode
    {
        public static string StaticNodeName { get { return "LUT"; } }

        public ServerStateNode_LUT()
            : base(StaticNodeName)
        {
            CreateDynamicChildrenConnection(ServerStateNode_LUT_Entry.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_LUT_Entry();
        }
    }
}
