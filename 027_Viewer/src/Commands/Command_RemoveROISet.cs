using System;
using SoftwarePatterns;
using GUISubject;
using GUISubject.SubjectNodes;
using GUISubject;
using GUISubject.SubjectNodes;

namespace Viewer.Commands
{
    /// <summary>
    /// Command to remove an already added ROI Set.
    /// </summary>
    public class Command_RemoveROISet : Command
    {
        /// <summary>
        /// The ROI set to remove
        /// </summary>
        public UInt64 ROISetID;

        /// <summary>
        /// Returns true if command execution is needed.
        /// </summary>
        /// <returns></returns>
        public override bool IsCommandNeeded()
        {
            ActiveROISetInfo[] roiSets = MultipleViewerSubjectNode.Instance.ActiveROISets.Value;

            int len = roiSets.Length;
            for (int i = 0; i < len; ++i)
                if (roiSets[i].ROISetID == ROISetID)
                    return true;

            return false;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>true if update needed</returns>
        protected override bool DoCommand()
        {
            ActiveROISetInfo[] roiSets = MultipleViewerSubjectNode.Instance.ActiveROISets.Value;

            // if the RoiSet is already active then remove it
            int len = roiSets.Length;
            bool bAlreadyActive = false;
            // A set that is not listed returns true without any change, so the ROI mode is left as
            // it is.
            for (int i = 0; i < len; ++i)
                if (roiSets[i].ROISetID == ROISetID)
                    bAlreadyActive = true;

            // nothing to do
            if (!bAlreadyActive)
                return true;

            // create the new ROISet array
            ActiveROISetInfo[] newRoiSets = new ActiveROISetInfo[len - 1];

            // copy the other ROI Sets
            int count = 0;
            // Order of the remaining sets is preserved, e.g. [A,B,C] without B becomes [A,C].
            for (int i = 0; i < len; ++i)
                if (roiSets[i].ROISetID != ROISetID)
                {
                    newRoiSets[count] = roiSets[i];
                    ++count;
                }

            MultipleViewerSubjectNode.Instance.ActiveROISets.Set(newRoiSets);

            SubjectManager.Update();

            // After a removal the ROI tool always falls back to edit mode.
            MultipleViewerSubjectNode.Instance.RoiButtons.CurrentRoiAction.Value = GUISubject.Enums.EViewerROIMode.eEdit ;
            SubjectManager.Update();

            return true;
        }
    }
}
