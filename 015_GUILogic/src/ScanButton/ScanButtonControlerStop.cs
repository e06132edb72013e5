/*
 * Drives a button that stops all running acquisition blocks. The constructor registers the two
 * server state nodes that Validate reads, OnClick posts the stop command, and Validate sets the
 * button's enabled state from the scan state and the no-hardware flag.
 */
using GUISubject.SubjectNodes;
using HWServerConnection;
using TCSLIB;

namespace GUILogic.ScanButton
{
    public class ScanButtonControlerStop : ScanButtonControler
    {
        public ScanButtonControlerStop(ScanButtonSubjectNode node) : base(node)
        {
            Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            Register(ServerStateNode_Root.Instance.Acquire.IsNoneHWMode);
        }
        protected override void OnClick()
        {
            Command_ATL_Block_StopAllBlocks stopCommand = new Command_ATL_Block_StopAllBlocks();
            stopCommand.PostDo();
        }

        /// <summary>
        /// The acquisition-allowed flag is ignored here, the button is never shown as checked, and
        /// its text is the literal "Stop".
        /// </summary>
        public override void Validate(bool bAcquisitionAllowed)
        {
            EScanState scanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            bool sendChange = !HWServerConnection.ServerStateNode_Root.Instance.Acquire.IsNoneHWMode.Value;
            // An FCS scan always disables the button; in any other state it is enabled unless the
            // server reports no-hardware mode.
            SetEnabled(scanState == EScanState.ESS_ScanFCS ? false : sendChange);
            Node.CheckedRW.Value = false;
            Node.TextRW.Value = "Stop";
            SetVisible(true);
        }
    }
}
