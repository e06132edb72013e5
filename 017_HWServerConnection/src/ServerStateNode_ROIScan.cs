using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's "ROIScan" node: the ROI sets of the confocal ROI, bleach point and manipulation scans.
    /// </summary>
    public class ServerStateNode_ROIScan : ServerStateNode
    {
        public static string StaticNodeName { get { return "ROIScan"; } }

        public ServerStateNode_ROIScan()
            : base(StaticNodeName)
        {
            EnableRoiScan = CreateConnectedEntry<bool>("EnableRoiScan", false);
            EnableBleachScan = CreateConnectedEntry<bool>("EnableBleachScan", false);
            CurrentDCROISetID = CreateConnectedEntry<uint>("CurrentDCROISetID", 0u);
            CurrentDCBleachPointROISetID = CreateConnectedEntry<uint>("CurrentDCBleachPointROISetID", 0u);
            CurrentDCManipulationROISetID = CreateConnectedEntry<uint>("CurrentDCManipulationROISetID", 0u);
            CurrentBleachPoint = CreateConnectedEntry<int>("CurrentBleachPoint", 0);
        }

        public ITSubjectEntry<bool> EnableRoiScan;
        public ITSubjectEntry<bool> EnableBleachScan;
        /// <summary>
        /// Data container IDs of the ROI sets; 0 is none.
        /// </summary>
        public ITSubjectEntry<uint> CurrentDCROISetID;
        public ITSubjectEntry<uint> CurrentDCBleachPointROISetID;
        public ITSubjectEntry<uint> CurrentDCManipulationROISetID;
        /// <summary>
        /// Index of the current bleach point.
        /// </summary>
        public ITSubjectEntry<int> CurrentBleachPoint;
    }
}
