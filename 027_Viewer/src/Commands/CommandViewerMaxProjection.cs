using System;
using TaldeVel;
using GUISubject;
using GUISubject.SubjectNodes;
using ImageProcessing;
using SoftwarePatterns;

namespace Viewer.Commands
{
    /// <summary>
    /// Shows the maximum projection of the viewer's current image: the projection is made as a new
    /// root image and becomes the viewer's input; CommandViewerUndoMaxProjection deletes it and
    /// goes back to the previous image and frame.
    /// </summary>
    public class CommandViewerMaxProjection
        : Command
    {
        private ViewerSubjectNode m_ViewerSubject;

        /// <summary>
        /// The filter is public so that the channel buttons can listen to its frame event and
        /// stop it.
        /// </summary>
        public FastMaxProjectionFilter m_FastMaxProjectionFilter = new FastMaxProjectionFilter();

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandViewerMaxProjection"/> class.
        /// </summary>
        /// <param name="ViewerControlSubject">the viewer control's subject node</param>
        public CommandViewerMaxProjection(ViewerSubjectNode ViewerControlSubject)
        {
            m_ViewerSubject = ViewerControlSubject;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>true if update needed</returns>
        protected override bool DoCommand()
        {
            int ImageID = m_ViewerSubject.CurrentImageID.Value;
            if (ImageID <= 0)
                return false;

            DMImage image = DataManager.Instance.Factory.GetElement(ImageID) as DMImage;
            if (image == null)
                return false;

            m_FastMaxProjectionFilter.InputImage = image;
            m_FastMaxProjectionFilter.GenerateOutputData();
            DMImage projection = m_FastMaxProjectionFilter.OutputImage as DMImage;
            m_FastMaxProjectionFilter.InputImage = null;
            if (projection == null)
                return false;

            // remember the shown image and frame for the undo command
            m_ViewerSubject.PreviousInputElementID.Set(m_ViewerSubject.InputElementID.Value);
            m_ViewerSubject.PreviousImageFrameIndex.Set(m_ViewerSubject.CurrentImageFrameIndex.Value);
            m_ViewerSubject.InputElementID.Set(projection.GetElementID());
            m_ViewerSubject.CurrentImageFrameIndex.Set(0);

            SubjectManager.Update();
            return true;
        }
    }
}
