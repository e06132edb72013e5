using System;
using TaldeVel;
using GUISubject;
using SoftwarePatterns;
using GUISubject.SubjectNodes;

namespace Viewer.Commands
{
    /// <summary>
    /// Command to undo max projection result.
    /// </summary>
    public class CommandViewerUndoMaxProjection
        : Command
    {
        private ViewerSubjectNode m_ViewerSubject;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandViewerUndoMaxProjection"/> class.
        /// </summary>
        /// <param name="ViewerControlSubject">the viewer control's subject node</param>
        public CommandViewerUndoMaxProjection(ViewerSubjectNode ViewerControlSubject)
        {
            m_ViewerSubject = ViewerControlSubject;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>true if update needed</returns>
        protected override bool DoCommand()
        {
            DMObjectFactory fct = GUISubject.DataManager.Instance.Factory;

            // delete online generated max projection
            int currImageId = m_ViewerSubject.InputElementID.Value;
            // Same rule as the online variant: ids of 0 or below are never looked up or deleted.
            if (currImageId > 0)
            {
                try
                {
                    DMObject element = fct.GetElement(currImageId);
                    if (element != null)
                    {
                        // if it is a root image delete it !
                        if (element.GetParentElement() == null && element is DMImage)
                            ((DMImage)element).Delete();
                    }
                }
                catch(Exception e)
                {
                    // Exceptions are only traced so that restoring the previous image and frame
                    // still runs.
                    DebugTracer tr = new DebugTracer();
                    tr.Write(e);
                    tr.Trace();
                }
            }

            // jump to previously processed image
            m_ViewerSubject.InputElementID.Set(m_ViewerSubject.PreviousInputElementID.Value);
            // The frame index is restored together with the image id so the viewer returns to the
            // same frame it showed before.
            m_ViewerSubject.CurrentImageFrameIndex.Set(m_ViewerSubject.PreviousImageFrameIndex.Value);
            // -1 marks that no previous frame is stored; unlike the online variant, the previous
            // image id is not reset here.
            m_ViewerSubject.PreviousImageFrameIndex.Set(-1);

            // notify 
            SubjectManager.Update();

            return true;
        }
    }
}
