/*
 * Drives the GIST wizard button that starts a preview scan of either the whole image or the ROI,
 * and acts as its stop button. The LastROIState passed in records which mode started the preview.
 * Validate uses it so that only the button whose mode matches shows as checked while a preview
 * runs.
 */
using HWServerConnection;
using GUISubject;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using TCSLIB;

namespace GUILogic.Wizard.GIST
{
    public class GISTScanButtonControlerScanImage : GISTScanButtonControler
    {
        private readonly LastROIState lastROIState;
        private readonly bool useROI;

        /// <summary>
        /// The start label is "Scan ROI" or "Scan Image" depending on useROIVal, and the stop label
        /// is always "Stop".
        /// </summary>
        public GISTScanButtonControlerScanImage(ScanButtonSubjectNode node, bool useROIVal, LastROIState lastROIStateVal)
            : base(node, useROIVal ? "Scan ROI" : "Scan Image", "Stop")
        {
            useROI = useROIVal;
            lastROIState = lastROIStateVal;
        }

        protected override void StartJob()
        {
            // Records the mode before posting, so Validate can tell which button started the
            // preview that is running.
            lastROIState.ROIActive = useROI;
            uint blockId = ServerStateNode_Root.Instance.Acquire.GIST.PreviewBlockID.Value;
            Command_ATL_Block_StartGISTPreview startCommand =
                new Command_ATL_Block_StartGISTPreview()
                    {CurrentDCObjectID = ExpTreeSubjectNode.Instance.SelectedElementID.Value, ID = blockId, bUseROIScan = useROI};
            startCommand.PostDo();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            ERunningGistBlock runningGistBlockType = GetRunningGISTBlockType();
            bool useROIMatches = lastROIState.ROIActive == useROI;
            SetCheckedAndSetText(useROIMatches && runningGistBlockType == ERunningGistBlock.EPreview);
            uint blockId = ServerStateNode_Root.Instance.Acquire.GIST.PreviewBlockID.Value;
            // Enabled when no preview is running or the running one is this button's mode. A
            // PreviewBlockID of 0 always disables it.
            bool enable = (runningGistBlockType != ERunningGistBlock.EPreview || useROIMatches) &&
                          blockId != 0;
            SetGISTEnabled(enable);
            // Shown only in the analyze step.
            SetVisibleForSteps(new [] { EGIST_Step.EGISTS_Analyze });
        }

        /// <summary>
        /// Holds the ROI flag of the last started preview, written by StartJob and read by
        /// Validate.
        /// </summary>
        public class LastROIState
        {
            public bool ROIActive = false;
        }
    }
}
