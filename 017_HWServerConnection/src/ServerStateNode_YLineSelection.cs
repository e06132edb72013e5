using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "YLineSelection" node: the line selected in the image for line scans.
    /// </summary>
    public class ServerStateNode_YLineSelection : ServerStateNode
    {
        public static string StaticNodeName { get { return "YLineSelection"; } }

        public ServerStateNode_YLineSelection()
            : base(StaticNodeName)
        {
            CanDo = CreateConnectedEntry<bool>("CanDo", false);
            CurrentYLevel = CreateConnectedEntry<int>("CurrentYLevel", 0);
            DCCurrentImageID = CreateConnectedEntry<int>("DCCurrentImageID", 0);
        }

        public ITSubjectEntryReadOnly<bool> CanDo;
        public ITSubjectEntry<int> CurrentYLevel;
        /// <summary>
        /// Data container ID of the image the line is selected in.
        /// </summary>
        public ITSubjectEntry<int> DCCurrentImageID;
    }
}
