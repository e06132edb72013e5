using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "ZoomIn" node: zoom into a ROI set.
    /// </summary>
    public class ServerStateNode_ZoomIn : ServerStateNode
    {
        public static string StaticNodeName { get { return "ZoomIn"; } }

        public ServerStateNode_ZoomIn()
            : base(StaticNodeName)
        {
            EnableZoomIn = CreateConnectedEntry<bool>("EnableZoomIn", false);
            CurrentDCROISetID = CreateConnectedEntry<uint>("CurrentDCROISetID", 0u);
        }

        public ITSubjectEntry<bool> EnableZoomIn;
        /// <summary>
        /// Data container ID of the zoom ROI set; 0 is none.
        /// </summary>
        public ITSubjectEntry<uint> CurrentDCROISetID;
    }
}
