/*
 * Three scan-button controllers. Each one registers, in its constructor, the server-state entries
 * it depends on, and Validate turns their current values into visibility, enabled state, checked
 * state and label. ScanButtonControlerPause toggles pause through the current scan-buttons subject
 * node. ScanButtonControlerATLPause reuses that behaviour for the eATL data source and otherwise
 * posts a block-pause command. ScanButtonControlerApply posts an apply-current-block command and
 * is shown only in the eLiveDataMode ATL mode.
 */
using GUISubject.SubjectNodes;
using HWServerConnection;
using ResLibrary;

namespace GUILogic.ScanButton
{
    public class ScanButtonControlerPause : ScanButtonControler
    {
        public ScanButtonControlerPause(ScanButtonSubjectNode node)
            : base(node)
        {
            // Each entry that Validate reads is registered here, so a change to any of them brings
            // a fresh Validate call.
            Register(ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType);
            Register(ServerStateNode_Root.Instance.Acquire.CanDoActivateInSeriesPause);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.ATLMode);
            Register(ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive);
            Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            Register(ScanStateChecker.Instance.SendChange);
        }

        protected override void OnClick()
        {
            CurrentScanButtonsSubjectNode.Instance.ScanPause.OnToggelPause();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            bool bScanStateCommandsAllowed = ServerStateNode_Root.Instance.Acquire.CanDoActivateInSeriesPause.Value;
            // While SendChange is true, the button is disabled regardless of the other conditions.
            bool bInScanStateChange = HWServerConnection.ScanStateChecker.Instance.SendChange.Value;

            // The button is visible only for the eATL data source with any ATL mode other than
            // eFindDefinite; eATL with eFindDefinite, or any other source, hides it.
            bool bVisibile = (ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value == (uint)TCSLIB.EDataSource.eATL)
                && (ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value != (int)TCSLIB.EATLMode.eFindDefinite);
            SetVisible(bVisibile);

            // All three conditions must hold: the caller allows acquisition, no scan-state change
            // is pending, and the server reports that in-series pause can be activated.
            SetEnabled(bAcquisitionAllowed && !bInScanStateChange && bScanStateCommandsAllowed);

            // The checked state mirrors the server's in-series-pause flag, so it also follows
            // pause changes that did not come from a click on this button.
            Node.CheckedRW.Value = ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value;
            Node.TextRW.Value = "Stop";
        }
    }

    public class ScanButtonControlerATLPause : ScanButtonControlerPause
    {
        /// <summary>
        /// The base constructor has already registered the pause entries; this adds the ATL IsPause
        /// flag, which the non-eATL path of Validate reads.
        /// </summary>
        public ScanButtonControlerATLPause(ScanButtonSubjectNode node) : base(node)
        {
            Register(ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.IsPause);
        }

        protected override void OnClick()
        {
            // With the eATL source, a click toggles in-series pause as the base class does; any
            // other source posts a block-pause command instead.
            if (SystemType == TCSLIB.EDataSource.eATL)
            {
                base.OnClick();
            }
            else
            {
                Command_ATL_Block_Pause cmd = new Command_ATL_Block_Pause();
                cmd.PostDo();
            }
        }

        /// <summary>
        /// Converts the server's uint data-source value to the enum by way of int.
        /// </summary>
        static TCSLIB.EDataSource SystemType
        {
            get 
            {
                return (TCSLIB.EDataSource)(int)ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value; 
            }
        }
        public override void Validate(bool bAcquisitionAllowed)
        {
            // For eATL the base rules apply unchanged, and the non-eATL rules below are skipped.
            if (SystemType == TCSLIB.EDataSource.eATL)
            {
                base.Validate(bAcquisitionAllowed);
                return;
            }

            // On the non-eATL path, the button is enabled only for eMDA while IsNoneHWMode is
            // false, and it is visible only for eMDA; any other source hides it.
            bool bPsuedoStopOk = !ServerStateNode_Root.Instance.Acquire.IsNoneHWMode.Value;

            SetEnabled(SystemType == TCSLIB.EDataSource.eMDA && bPsuedoStopOk);

            // Here the checked state follows the ATL IsPause flag instead of the in-series-pause
            // flag used for eATL.
            Node.CheckedRW.Value = ServerStateNode_Root.Instance.Acquire.ATL.IsPause.Value;
            Node.TextRW.Value = "Pause";
            SetVisible(SystemType == TCSLIB.EDataSource.eMDA);
        }
    }

    public class ScanButtonControlerApply : ScanButtonControler
    {
        public ScanButtonControlerApply(ScanButtonSubjectNode node) : base(node)
        {
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CanDoApply);
        }

        protected override void OnClick()
        {
            Command_ATL_ApplyCurrentBlock cmd = new Command_ATL_ApplyCurrentBlock();
            cmd.PostDo();
        }

        /// <summary>
        /// Apply ignores bAcquisitionAllowed: its enabled state follows only the server's
        /// CanDoApply flag, its visibility only the eLiveDataMode ATL mode, and it is never shown
        /// checked.
        /// </summary>
        public override void Validate(bool bAcquisitionAllowed)
        {
            SetEnabled(ServerStateNode_Root.Instance.Acquire.ATL.CanDoApply.Value);
            Node.CheckedRW.Value = false;
            Node.TextRW.Value = "Apply";
            SetVisible(ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (int)TCSLIB.EATLMode.eLiveDataMode);
        }
    }
}
