/*
 * Forms the common base for FCS wizard scan buttons, adding enable and visibility helpers on top
 * of the current-job start and stop behaviour. The constructor registers the ATL, scan-state and
 * FCS step nodes that derived Validate methods read. SetFCSEnabled lays the busy and
 * pending-change checks over a caller's own enable decision, and SetVisibleForSteps shows the
 * button only in chosen wizard steps.
 */
using GUILogic.ScanButton;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using TCSLIB;

namespace GUILogic.Wizard.FCS
{
    public class FCSScanButtonControler : ScanButtonControlerAtlStartCurrentJob
    {
        /// <summary>
        /// Protected, so only derived controllers build it, passing their own start and stop
        /// labels.
        /// </summary>
        protected FCSScanButtonControler(ScanButtonSubjectNode node, string startText, string stopText)
            : base(node, startText, stopText)
        {
            Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ATL.ATLMode);
            Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
            Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState);
            Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.CurrentFCSStep);
            Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.IsRunning);
            Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.FCS.IsJobImageReady);
        }

        /// <summary>
        /// Example: with bEnable true and the scan state ESS_ScanFCS, ESS_Busy or a pending send
        /// change, the button is still disabled; otherwise bEnable decides.
        /// </summary>
        protected void SetFCSEnabled(bool bEnable)
        {
            EScanState scanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            bool busy = (scanState == EScanState.ESS_ScanFCS || scanState == EScanState.ESS_Busy);
            bool sendChange = HWServerConnection.ScanStateChecker.Instance.SendChange.Value;
            SetEnabled(busy || sendChange ? false : bEnable);
        }

        /// <summary>
        /// An empty steps sequence leaves result false and hides the button. The loop ORs every
        /// comparison, so duplicate steps change nothing.
        /// </summary>
        protected void SetVisibleForSteps(System.Collections.Generic.IEnumerable<EFCS_Step> steps)
        {
            bool nonATLMode = 28 ==
                              HWServerConnection.ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
            EFCS_Step currentFCSStep = (EFCS_Step)HWServerConnection.ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.CurrentFCSStep.Value;
            bool result = false;
            foreach (EFCS_Step step in steps)
            {
                result |= (step == currentFCSStep);
            }
            // The button is visible only when the ATLMode value is 28 and the current FCS step is
            // one of the given steps.
            SetVisible(!nonATLMode ? false : result);
        }
    }
}
