
/*
 * Button that, in the FRET AB bleach step, stops the currently running ATL block with a
 * stop-running-block-only command. Its enabled and visible states come from the running block ID
 * and the FRET AB step. These two entries and the scan-state entries are registered so that
 * changes bring a fresh Validate call.
 */
using HWServerConnection;
using GUILogic.ScanButton;
using TCSLIB;

using CommonDataStructures.ROIs;

using GUISubject.SubjectNodes;

using Quantification;

using TaldeVel;

namespace GUILogic.Wizard.FRETAB
{
    public class FRETABStopBleachingScanButtonControler : ScanButtonControler
    {
        public FRETABStopBleachingScanButtonControler(ScanButtonSubjectNode node) : base(node)
        {
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
            Register(ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step);
            Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            Register(ScanStateChecker.Instance.SendChange);
        }

        protected override void OnClick()
        {
            Command_ATL_Block_StopRunningBlockOnly cmd = new Command_ATL_Block_StopRunningBlockOnly();
            // The command is run with Do, where the other controllers use PostDo.
            cmd.Do();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            bool bInScanStateChange = HWServerConnection.ScanStateChecker.Instance.SendChange.Value;
            SetEnabled(bAcquisitionAllowed && !bInScanStateChange);

            uint id = (uint)ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Get();
            SetEnabled(id != 0);

            EFRET_ABStep step = (EFRET_ABStep)(int)ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step.Get();
            SetVisible(step == EFRET_ABStep.eBleach);

            // The button is never shown checked, and its label is fixed.
            Node.CheckedRW.Value = false;
            Node.TextRW.Value = "Stop Bleaching";
        }
    }
}
