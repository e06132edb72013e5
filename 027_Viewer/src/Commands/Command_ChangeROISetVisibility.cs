using System;
using SoftwarePatterns;
using GUISubject;
using GUISubject.SubjectNodes;

namespace Viewer.Commands
{
    /// <summary>
    /// Command to change the visibility of a ROI Set.
    /// </summary>
    public class Command_ChangeROISetVisibility : Command
    {
        /// <summary>
        /// The ROI set to change
        /// </summary>
        public UInt64 ROISetID;

        /// <summary>
        /// The new visibility of this ROISet.
        /// </summary>
        public bool bShow = true;

        /// <summary>
        /// Returns true if command execution is needed.
        /// </summary>
        /// <returns></returns>
        public override bool IsCommandNeeded()
        {
            // Needed only when the set is listed and its flag differs; an unknown id never
            // triggers the command.
            ActiveROISetInfo[] roiSets = MultipleViewerSubjectNode.Instance.ActiveROISets.Value;
            for (int i = 0; i < roiSets.Length; ++i)
                if (roiSets[i].ROISetID == ROISetID)
                    return roiSets[i].bShow != bShow;

            return false;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>true if update needed</returns>
        protected override bool DoCommand()
        {
            ActiveROISetInfo[] roiSets = MultipleViewerSubjectNode.Instance.ActiveROISets.Value;

            // Set the new visibility flag.
            int len = roiSets.Length;
            // Every entry with a matching id gets the flag, though add and remove keep ids unique.
            for (int i = 0; i < len; ++i )
                if (roiSets[i].ROISetID == ROISetID)
                    roiSets[i].bShow = bShow;

            // The array is edited in place and then set again so the change is published through
            // the subject.
            MultipleViewerSubjectNode.Instance.ActiveROISets.Set(roiSets);

            SubjectManager.Update();
            return true;
        }
    }
}
