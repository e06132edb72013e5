using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "InScanImageProcessing" node of the acquisition.
    /// </summary>
    public class ServerStateNode_InScanImageProcessing : ServerStateNode
    {
        public static string StaticNodeName { get { return "InScanImageProcessing"; } }

        public ServerStateNode_InScanImageProcessing()
            : base(StaticNodeName)
        {
        }
    }
}
