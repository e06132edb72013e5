using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "LambdaExcitationDefinition" node (excitation lambda scan).
    /// </summary>
    public class ServerStateNode_LambdaExcitationDefinition : ServerStateNode
    {
        public static string StaticNodeName { get { return "LambdaExcitationDefinition"; } }

        public ServerStateNode_LambdaExcitationDefinition()
            : base(StaticNodeName)
        {
        }
    }
}
