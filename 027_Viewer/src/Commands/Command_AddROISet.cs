using System;
using SoftwarePatterns;
using GUISubject;
using GUISubject.SubjectNodes;
using CommonDataStructures.ROIs;

namespace Viewer.Commands
{
    /// <summary>
    /// Command to add a new ROI Set.
    /// </summary>
    public class Command_AddROISet : Command
    {
        /// <summary>
        /// The ROI set to add
        /// </summary>
        public UInt64 ROISetID;

        /// <summary>
        /// The visibility of this ROISet.
        /// </summary>
        public bool bShow = true;

        /// <summary>
        /// Returns true if command execution is needed.
        /// </summary>
        /// <returns></returns>
        public override bool IsCommandNeeded()
        {
            // Only the first entry counts as the current set, so a set already listed further down
            // still needs the command to move it to the front.
            ActiveROISetInfo[] roiSets = MultipleViewerSubjectNode.Instance.ActiveROISets.Value;

            // if no ROIset is set then we need to issue a command
            if (roiSets.Length == 0)
                return true;

            // if this RoiSet is already the current active RoiSet then there is
            // nothing to do here
            if (roiSets[0].ROISetID == ROISetID)
                return false;

            // finally this RoiSet is to be set as the current Roiset and
            // there are already other Roi Sets which are shown
            // therefore we need to issue a command
            return true;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>true if update needed</returns>
        protected override bool DoCommand()
        {
            ActiveROISetInfo[] roiSets = MultipleViewerSubjectNode.Instance.ActiveROISets.Value;

            // check whether the new RoiSet is already active
            int len = roiSets.Length;
            bool bAlreadyActive = false;
            for (int i = 0; i < len; ++i)
                if (roiSets[i].ROISetID == ROISetID)
                    bAlreadyActive = true;

            // create the new ROISet array
            int newLen = len;
            if (!bAlreadyActive)
                ++newLen;
            
            // One slot longer only when the set is new; a set already listed is moved rather than
            // duplicated, so 3 active sets give 3 or 4 entries.
            ActiveROISetInfo[] newRoiSets = new ActiveROISetInfo[newLen];
            // the new RoiSet is always set as the current one
            newRoiSets[0].ROISetID = ROISetID;
            // bShow is set on the front entry even when the set was already active, so re-adding
            // can change its visibility.
            newRoiSets[0].bShow = bShow;

            // copy all other roiSets - if they are listed in newRoiSets then ignore them
            //(to reorganize ROISets)
            int count = 1;
            // Entries keep their relative order after the new front entry, e.g. [A,B,C] with B
            // added becomes [B,A,C].
            for (int i = 0; i < len; ++i)
                if (roiSets[i].ROISetID != ROISetID)
                {
                    newRoiSets[count] = roiSets[i];
                    ++count;
                }

            MultipleViewerSubjectNode.Instance.ActiveROISets.Set(newRoiSets);

            SubjectManager.Update();

         
            // The zoom-in set switches the ROI tool to rectangle creation after the set list has
            // been published, followed by a second update.
            if (ROISetID == ROIRepository.ROISetID_ConfocalZoomIn)
            {
                MultipleViewerSubjectNode.Instance.RoiButtons.CurrentRoiAction.Value = GUISubject.Enums.EViewerROIMode.eCreateRectangle;
                SubjectManager.Update();
            }
            return true;
        }
    }
}
