/*
 * Drives a capture button that starts a single-frame acquisition and shows as a stop button while
 * a scan is running. The base class is given the single start mode and calls DoStartCommand, while
 * Validate sets the button's visibility, checked state, enabled state and text from the server's
 * current scan state.
 */
using System;
using GUISubject.SubjectNodes;
using HWServerConnection;
using ResLibrary;
using TCSLIB;

namespace GUILogic.ScanButton
{
    public class ScanButtonControlerCapture : ScanButtonControlerNormalScanButton
    {
        public ScanButtonControlerCapture(ScanButtonSubjectNode node) : base(node, ObsoleteBeforScanStartEventArgs.EScanStartMode.Single)
        {

        }
        protected override void DoStartCommand(int currentDCObjectId, bool doNotLookForExperiment)
        {
            // The experiment-lookup flag is passed through unchanged, and DoIfScanIdle is used so
            // the capture is issued only through the idle-scan path.
            Command_CaptureSingleFrame cmd = new Command_CaptureSingleFrame
                                                 {CurrentDCObjectID = currentDCObjectId, DoNotLookForExperiment = doNotLookForExperiment};
            cmd.DoIfScanIdle();
        }

        /// <summary>
        /// Always visible and checked while the scan state is busy. It is enabled only when
        /// acquisition is allowed, no FRAP or cancel is running and no state change is pending.
        /// </summary>
        public override void Validate(bool bAcquisitionAllowed)
        {
            EScanState scanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            bool bFRAP = scanState == EScanState.ESS_FRAP;
            bool bBusy = scanState == EScanState.ESS_Busy;
            bool bCancelling = scanState == EScanState.ESS_Cancelling;
            bool scanStateChanging = ScanStateChecker.Instance.SendChange.Value;
            SetVisible(true);
            Node.CheckedRW.Value = bBusy;
            SetEnabled(bAcquisitionAllowed && (!bFRAP) && (!bCancelling) && (!scanStateChanging));
            Node.TextRW.Value = ResObj.Instance.GetString(bBusy ? "ID_ModuleScanButtons_Stop" : "ID_ModuleScanButtons_Capture");
        }
    }

}
