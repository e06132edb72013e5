/*
 * Event data that fixes a scan start mode (live, single or series) when built and carries two
 * settable values a handler can write back to the raiser.
 */
using HWServerConnection;

namespace GUILogic.ScanButton
{
    public class ObsoleteBeforScanStartEventArgs : System.EventArgs
    {
        private readonly EScanStartMode scanStartMode;
        public enum EScanStartMode { Live, Single, Series }
        public ObsoleteBeforScanStartEventArgs(EScanStartMode mode)
        {
            scanStartMode = mode;
        }
        public EScanStartMode ScanStartMode { get { return scanStartMode; } }
        public int ReturnCurrentDCObjectId { get; set; }
        public bool ReturnDoNotLookForExperiment { get; set; }
    }
}
