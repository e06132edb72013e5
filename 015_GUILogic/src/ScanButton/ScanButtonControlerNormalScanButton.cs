using HWServerConnection;
using TCSLIB;

namespace GUILogic.ScanButton
{
    /// <summary>
    /// Provides base-class for capture and live scanning at a non series mode.
    /// I.e. series and bleaching are not included.
    /// </summary>
    public abstract class ScanButtonControlerNormalScanButton : ScanButtonControler
    {
        private readonly ObsoleteBeforScanStartEventArgs.EScanStartMode scanMode;

        protected abstract void DoStartCommand(int currentDCObjectId, bool doNotLookForExperiment);

        protected ScanButtonControlerNormalScanButton(GUISubject.SubjectNodes.ScanButtonSubjectNode node, ObsoleteBeforScanStartEventArgs.EScanStartMode scanModeVal)
            : base(node)
        {
            scanMode = scanModeVal;
            Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            Register(ScanStateChecker.Instance.SendChange);
        }

        static void StopContinuousScan()
        {
            if ((EScanState) ServerStateNode_Root.Instance.Acquire.ScanState.Value!= EScanState.scanstate_capturing)
                return;
            var stopCmd = new Command_StopAcquiring();
            stopCmd.Do();
        }

        /// <summary>
        /// Overwrite if you have another DoStop Command.
        /// See ScanButtonControlerStartSeries which stops the ATL job instead of stopping an acquisition.
        /// </summary>
        protected virtual void DoStopCommand()
        {
            var stopCmd = new Command_StopAcquiring();
            stopCmd.PostDo();
        }

        protected override void OnClick()
        {
            // The click toggles the checked state first; the new state then decides whether to
            // start or stop.
            Node.CheckedRW.Value = !Node.CheckedRW.Value;

            if (Node.CheckedRW.Value)
            {
                // A running capture is stopped before a new start. The listeners may supply the
                // data-container object ID; if they return 0, the selected tree element is used.
                StopContinuousScan();
                var e = new ObsoleteBeforScanStartEventArgs(scanMode);
                FireEventObsoloteBeforeScanStart(e);
                int currentDCObjectId = e.ReturnCurrentDCObjectId == 0 ? GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Value : e.ReturnCurrentDCObjectId;
                DoStartCommand(currentDCObjectId, e.ReturnDoNotLookForExperiment);
            }
            else
            {
                DoStopCommand();
            }
        }
    }
}
