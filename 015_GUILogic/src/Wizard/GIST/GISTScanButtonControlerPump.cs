/*
 * Start/stop button for GIST pumping, built on GISTScanButtonControler with fixed start and stop
 * labels. StartJob posts a run-block command for the element selected in the experiment tree.
 * Validate marks the button checked while the running GIST block is the pump block, and shows it
 * only in the Pump and SetupImage steps.
 */
using ResLibrary;


using HWServerConnection;
using GUILogic.ScanButton;
using TCSLIB;
using GUISubject.SubjectNodes;

using TaldeVel;
using Viewer;


namespace GUILogic.Wizard.GIST
{
    public class GISTScanButtonControlerPump : GISTScanButtonControler
    {
        public GISTScanButtonControlerPump(ScanButtonSubjectNode node)
            : base(node, "Start Pumping", "Stop Pumping")
        {
        }

        protected override void StartJob()
        {
            // When automatic image acquisition is active, the GIST block is started in place of
            // the pump block.
            uint blockIDToStart = ServerStateNode_Root.Instance.Acquire.GIST.AutomaticImageAcquisitionIsActive.Value ?
                ServerStateNode_Root.Instance.Acquire.GIST.GISTBlockID.Value
                : ServerStateNode_Root.Instance.Acquire.GIST.PumpBlockID.Value; 

            Command_ATL_Block_RunBlock cmd = new Command_ATL_Block_RunBlock();
            cmd.CurrentDCObjectID = GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Value;
            cmd.ID = blockIDToStart;
            cmd.PostDo();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            ERunningGistBlock runningBlock = GetRunningGISTBlockType();
            SetCheckedAndSetText(runningBlock == ERunningGistBlock.EPump);
            uint blockID = ServerStateNode_Root.Instance.Acquire.GIST.PumpBlockID.Value;
            // A pump block ID of 0 passes false to SetGISTEnabled.
            SetGISTEnabled(blockID != 0);

            SetVisibleForSteps(new EGIST_Step[] { EGIST_Step.Pump, EGIST_Step.SetupImage });
        }
    }
}
