/*
 * Drives the "FCS Image" button, which starts an FCS image job in a configurable scan state and
 * doubles as its stop button. StartJob resolves the experiment for the element selected in the
 * experiment tree and issues the image command with that scan mode. Validate then shows the button
 * in the Ready and Running FCS steps. It also keeps the button usable while the scanner is idle or
 * already in this button's own scan state.
 */
using HWServerConnection;
using GUISubject;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using TCSLIB;

namespace GUILogic.Wizard.FCS
{
    public class FCSScanButtonControlerScanFCS : FCSScanButtonControler
    {
        /// <summary>
        /// The scan state this button starts and watches for; the constructor guarantees it is
        /// never ESS_Idle.
        /// </summary>
        private readonly EScanState useScanState;

        public FCSScanButtonControlerScanFCS( ScanButtonSubjectNode node ) : this(node, "FCS Image", "FCS Stop", EScanState.ESS_ScanFCS )
        {
        }

        public FCSScanButtonControlerScanFCS(ScanButtonSubjectNode node, string startText, string stopText, EScanState useScanStateVal ) : base( node, startText, stopText )
        {
            // An idle scan state falls back to correlation, so
            // Validate never compares against the idle state as its own scan.
            if( useScanStateVal == EScanState.ESS_Idle )
                useScanStateVal = EScanState.ESS_ScanFCS;
            useScanState = useScanStateVal; 
        }

        protected override void StartJob()
        {
            var startCommand = new Command_FCS_Image();
            int currentDCObjectId = (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
            // The tree selection may not itself be an experiment, so it is mapped to its
            // experiment ID before being sent.
            currentDCObjectId = Command_StartAcquiring_Base.GetCurrentExperimentID(currentDCObjectId);
            startCommand.CurrentDCObjectID = currentDCObjectId;
            // The enum is sent as its integer value, so the command scans in the same state that
            // Validate later compares against.
            startCommand.SetScanMode = (int) useScanState;
            startCommand.Do();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            EScanState scanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            EFCS_Step currentFCSStep = (EFCS_Step)HWServerConnection.ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.CurrentFCSStep.Value;
            bool isJobImageReady = currentFCSStep == EFCS_Step.EFCSS_Ready || currentFCSStep == EFCS_Step.EFCSS_Running;
            // Enabled while idle so a job can start, and while this button's own scan is running
            // so it can stop it. Any other scan disables it.
            bool nonScan = scanState == useScanState || scanState == EScanState.ESS_Idle;
            SetVisible(isJobImageReady);
            SetEnabled(nonScan);
            SetCheckedAndSetText(scanState == useScanState);
        }
    }
}
