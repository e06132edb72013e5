using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "LambdaDefinition" node (emission lambda scan).
    /// </summary>
    public class ServerStateNode_LambdaDefinition : ServerStateNode
    {
        public static string StaticNodeName { get { return "LambdaDefinition"; } }

        public ServerStateNode_LambdaDefinition()
            : base(StaticNodeName)
        {
        }
    }
}
