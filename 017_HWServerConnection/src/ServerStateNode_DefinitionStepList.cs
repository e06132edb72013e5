/*
 * Holds a list whose children are not fixed. It registers the DefinitionStep node name, and
 * CreateDynamicChildNode makes a new DefinitionStep node for each child, so the name and the
 * returned type must stay in step.
 */
namespace HWServerConnection
{
    public class ServerStateNode_DefinitionStepList : ServerStateNode
    {
        public static string StaticNodeName { get { return "DefinitionStepList"; } }

        public ServerStateNode_DefinitionStepList()
            : base(StaticNodeName)
        {
            CreateDynamicChildrenConnection(ServerStateNode_DefinitionStep.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_DefinitionStep();
        }
    }
}
