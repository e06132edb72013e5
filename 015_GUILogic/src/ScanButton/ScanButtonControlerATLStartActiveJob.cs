/*
 * Runs one ATL block from a scan button and decides whether that button may be pressed or shown.
 * It keeps its base's click handling: a click first stops a continuous scan, then calls StartJob
 * when the button becomes checked or stops all blocks when it becomes unchecked. It supplies its
 * own choice of block and its own Validate. The constructor registers sequence-list, idle-change
 * and running-block state in addition to what the base registers.
 */
using CommonDataStructures;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using TCSLIB;



namespace GUILogic.ScanButton
{
    public class ScanButtonControlerATLStartActiveJob : ScanButtonControlerAtlStartCurrentJob
    {
        public ScanButtonControlerATLStartActiveJob(ScanButtonSubjectNode node)
            : base(node, "Start Record", "Start Record")
        {
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceBlockID);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CountEntry);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSelectedElementID);
            Register(ServerStateNode_Root.Instance.Acquire.CanDoChangeOnIdleOrPrepare);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
        }

        protected override void StartJob()
        {
            // A selected marker block runs itself; for any other type, or with no block selected,
            // the server's current block is run.
            var selectedBlock = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock;


            Command_ATL_Block_RunBlock runBlock = new Command_ATL_Block_RunBlock
            {
                CurrentDCObjectID = ExpTreeSubjectNode.Instance.SelectedElementID.Value,
                ID =
                    selectedBlock != null && selectedBlock.Type.Value == (uint) EATLBlockType.ABT_Marker
                        ? selectedBlock.BlockID.Value
                        : ServerStateNode_Root.Instance.Acquire.ATL.CurrentBlock.BlockID.Value
            };
            // The command is sent with PostDo, where the base version uses Do.
            runBlock.PostDo();
        }

        /// <summary>
        /// Replaces the base Validate without calling it. The button always ends unchecked with the
        /// start text, and a running block never switches it to the stop state.
        /// </summary>
        public override void Validate(bool bAcquisitionAllowed)
        {
            var selectedBlock = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock;

            var scanState = (EScanState) ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            var doChange = ServerStateNode_Root.Instance.Acquire.CanDoChangeOnIdleOrPrepare.Value;
            uint runningBlockID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value;

            bool isNotNoneHW = !ServerStateNode_Root.Instance.Acquire.IsNoneHWMode.Value;

            // The selected block counts as running if it matches the running block by block ID or
            // by element ID. With nothing selected this is false.
            bool isCurrentRunningBlock = (selectedBlock != null) &&
                                         (
                                             ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value ==
                                             selectedBlock.BlockID.Value ||
                                             selectedBlock.ElementID.Value ==
                                             ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.
                                                 CurrentRunningElementID.Value
                                         );

            // Because && binds tighter than ||, the whole chain is one operand and SCAN_ACQUIRING
            // alone is the other. While acquiring, the button is enabled here even with no block
            // selected, and only the two checks below can still disable it.
            bool bEnabled =
                !ScanStateChecker.Instance.SendChange.Value
                && selectedBlock != null
                && selectedBlock.Type.Value != (uint) EATLBlockType.ABT_Fret
                && selectedBlock.Type.Value != (uint) EATLBlockType.ABT_PMT_Shutter
                && (!isCurrentRunningBlock)
                && ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value != (uint) EATLMode.ATL_RECORD_START
                &&
                ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (uint) EATLMode.ATL_ATL
                || scanState == EScanState.SCAN_ACQUIRING;


            bEnabled &= isNotNoneHW;

            // With no block running (ID 0), the server must also allow changes in idle or prepare.
            // While a block runs, this check is skipped.
            if (runningBlockID == 0)
                bEnabled &= doChange;


            // FALSE for DELPHI_PMT
            bool bVisible =
                ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (uint) EATLMode.ATL_ATL ||
                ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (uint)EATLMode.ATL_FLIM_DELPHI_XY ||
                ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value == (uint) EDataSource.DST_None ||
                GUISubjectNode.Instance.ElectroPhysiologyCanDoMode.Value == ECanDoModeEP.CANDO_MODE_FOR_EP_WIDEFIELD;

            // Visibility needs only one of four conditions: ATL mode, FLIM Delphi XY mode, no data
            // source, or widefield EP mode.
            SetCheckedAndSetText(false);
            SetEnabled(bEnabled);
            SetVisible(bVisible);
        }
    }
}
