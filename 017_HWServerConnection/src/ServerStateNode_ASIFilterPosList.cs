/*
 * Acts as the list node for ASI filter positions. The constructor names its dynamic children
 * "ASIFilterPos", and CreateDynamicChildNode builds a new ServerStateNode_ASIFilterPos on each
 * call, so the registered name and the built type must stay paired.
 */
namespace HWServerConnection
{
    public class ServerStateNode_ASIFilterPosList : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "ASIFilterPosList";
            }
        }

        #endregion

        #region constructor

        public ServerStateNode_ASIFilterPosList()
            : base(ServerStateNode_ASIFilterPosList.StaticNodeName)
        {
            CreateDynamicChildrenConnection(ServerStateNode_ASIFilterPos.StaticNodeName);
        }

        #endregion

        #region method

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_ASIFilterPos();
        }

        #endregion
    }
}
