/*
 * Base ATL scan-button controller that starts the current block on one click and stops all blocks
 * on the next. OnClick flips the node's checked flag and picks start or stop from the new value.
 * Validate later sets the checked flag and the start or stop text from whether the server reports
 * a running block. Subclasses override StartJob to choose another block, or Validate to change the
 * state logic.
 */
using CommonDataStructures;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using TCSLIB;



namespace GUILogic.ScanButton
{
    public class ScanButtonControlerAtlStartCurrentJob : ScanButtonControler
    {
        private readonly string startTextVal;
        private readonly string stopText;

        public ScanButtonControlerAtlStartCurrentJob(ScanButtonSubjectNode node, string startTextVal, string stopTextVal)
            : base(node)
        {
            this.startTextVal = startTextVal;
            stopText = stopTextVal;

            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
            Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            Register(ScanStateChecker.Instance.SendChange);
        }

        /// <summary>
        /// Stops acquiring only while the scan is continuous; any other scan state is left alone.
        /// </summary>
        private static void StopContinuousScan()
        {
            EScanState scanState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;

            if (scanState != EScanState.SCAN_CONTINUOUS)
                return;

            Command_StopAcquiring stopAcquiring = new Command_StopAcquiring();
            stopAcquiring.Do();
        }

        protected virtual void StartJob()
        {
            Command_ATL_Block_RunBlock runBlock = new Command_ATL_Block_RunBlock
            {
                CurrentDCObjectID = ExpTreeSubjectNode.Instance.SelectedElementID.Value,
                ID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentBlock.BlockID.Value
            };

            runBlock.Do();
        }

        private static void StopAll()
        {
            Command_ATL_Block_StopAllBlocks stopAllBlock = new Command_ATL_Block_StopAllBlocks();
            stopAllBlock.Do();
        }

        protected override void OnClick()
        {
            // Runs before the toggle on both start and stop clicks, so a continuous scan ends
            // before a block is started or all blocks are stopped.
            StopContinuousScan();


            // Example: an unchecked button becomes checked and starts the job; a second click
            // unchecks it and stops all blocks.
            Node.CheckedRW.Value = !Node.CheckedRW.Value;

            if (Node.CheckedRW.Value)
            {
                StartJob();
            }
            else
            {
                StopAll();
            }
        }

        /// <summary>
        /// Writes the flag and the text together so the label always matches the checked state.
        /// </summary>
        protected void SetCheckedAndSetText(bool bChecked)
        {
            Node.CheckedRW.Value = bChecked;
            Node.TextRW.Value = bChecked ? stopText : startTextVal;
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            bool bSendChange = ScanStateChecker.Instance.SendChange.Value;

            SetEnabled(bAcquisitionAllowed && !bSendChange);

            SetVisible(true); // immer anzeigen, sonst gibt es springende Buttons beim Wechsel von im AutomationModus auf Mode ohne ATL

            uint runningBlockID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value;

            // A nonzero running block ID marks the button checked with the stop text; ID 0 leaves
            // it unchecked with the start text.
            SetCheckedAndSetText(runningBlockID != 0);
        }
    }
}
