using System.Drawing;
using System.Windows.Forms;
using SoftwarePatterns;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using GUISubject.Enums;

namespace Viewer.Decorator
{
    /// <summary>
    /// Base of the decorators that create a new ROI or annotation with the mouse. The new ROI goes
    /// into the ROI set of the repository with the given ID; the screen points drawn are turned
    /// into world points with the given transformation.
    /// </summary>
    public class BCreator : BDecorator
    {
        /// <summary>
        /// ROI set the created ROIs are added to; null when the repository has no set of that ID.
        /// </summary>
        protected ROISet m_RoiSet;

        /// <summary>
        /// Outline of the ROI being drawn, in screen coordinates.
        /// </summary>
        protected PointF[] m_RoiPoints = new PointF[0];

        /// <summary>
        /// The same outline in world coordinates.
        /// </summary>
        protected PointF[] m_WorldPoints = new PointF[0];

        /// <summary>
        /// Transformation between screen and world coordinates.
        /// </summary>
        protected ScaleTransform m_WorldTransformation;

        /// <summary>
        /// The ROI tool currently chosen; a creator may switch it when it is done.
        /// </summary>
        protected ITSubjectEntry<EViewerROIMode> m_CurrentROIAction;

        /// <summary>
        /// Initializes a new instance of the BCreator class.
        /// </summary>
        public BCreator(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
            : base(associatedControl)
        {
            m_WorldTransformation = WorldTransformation;
            m_CurrentROIAction = CurrentROIAction;
            m_RoiSet = ROIRepository.Instance.GetROISet(AssociatedROISetID);
        }
    }
}
