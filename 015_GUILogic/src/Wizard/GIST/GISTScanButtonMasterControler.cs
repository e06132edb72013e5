/*
 * Scan-button master for the GIST wizard: it adds the GIST step to the base's watched entries,
 * shows the Live button only in the Imaging step, and fills four wizard-specific slots with two
 * scan-image buttons, a pump button and an acquire button.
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
    public class GISTScanButtonMasterControler : ScanButtonMasterControlerNormal
    {
        protected override void RegisterMaster()
        {
            base.RegisterMaster();

            this.Register(ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep);
        }

        protected override void CreateControlers(ScanButtonsSubjectNode node)
        {
            ScanButtonControlerLive scbLive = new ScanButtonControlerLive(node.LiveNode);
            scbLive.AdditionalVisibleRule = ShowLive;
            Live = scbLive;

            // Both scan-image buttons share one LastROIState instance and differ only in the bool
            // argument.
            GISTScanButtonControlerScanImage.LastROIState state = new GISTScanButtonControlerScanImage.LastROIState();
            WizardSpecial1 = new GISTScanButtonControlerScanImage(node.WizardSpecial1Node, false, state);
            WizardSpecial2 = new GISTScanButtonControlerScanImage(node.WizardSpecial2Node, true, state);
            WizardSpecial3 = new GISTScanButtonControlerPump(node.WizardSpecial3Node);
            WizardSpecial4 = new GISTScanButtonControlerAcquire(node.WizardSpecial4Node);
        }

        static bool ShowLive()
        {
            EGIST_Step step = (EGIST_Step)ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep.Value;
            return step == EGIST_Step.Imaging;
        }
    }
}
