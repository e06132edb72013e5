/*
 * Declares the CanDOs node, which carries only its node name and creates no entries or children.
 */
namespace HWServerConnection
{
    public class ServerStateNode_CanDOs : ServerStateNode
    {
        public static string StaticNodeName { get { return "CanDOs"; } }

        public ServerStateNode_CanDOs()
            : base(StaticNodeName)
        { }
    }
}
