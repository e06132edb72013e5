using System;
using TaldeVel;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using GUISubject;

namespace Viewer.Commands
{
    /// <summary>
    /// Command to undo online max projection result.
    /// </summary>
    public class CommandViewerUndoOnlineMaxProjection
        : Command
    {
        private ViewerSubjectNode m_ViewerSubject;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandViewerUndoOnlineMaxProjection"/> class.
        /// </summary>
        /// <param name="ViewerControlSubject">the viewer control's subject node</param>
        public CommandViewerUndoOnlineMaxProjection(ViewerSubjectNode ViewerControlSubject)
        {
            m_ViewerSubject = ViewerControlSubject;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>true if update needed</returns>
        protected override bool DoCommand()
        {

            // delete online generated max projection
            int currImageId = m_ViewerSubject.InputElementID.Value;
            // Ids of 0 or below mean no image is shown, so only a positive id is looked up.
            if (currImageId > 0)
            {
                try
                {
                    // Any failure while fetching or deleting is traced and swallowed so the viewer
                    // still switches back to the previous image below.
                    DMObject element = GUISubject.DataManager.Instance.Factory.GetElement(currImageId);
                    // Only a root image is deleted; an image that has a parent element is left
                    // alone and only the display switches away.
                    if (element != null)
                    {
                        // if it is a root image delete it !
                        if (element.GetParentElement() == null && element is DMImage)
                            ((DMImage)element).Delete();
                    }
                }
                catch (Exception e)
                {
                    DebugTracer tr = new DebugTracer();
                    tr.Write(e);
                    tr.Trace();
                }
            }

            // jump to previously processed image
            m_ViewerSubject.InputElementID.Set(m_ViewerSubject.PreviousInputElementID.Value);
            // Clearing the previous id to 0 makes a second undo land on 0 and skip the delete
            // branch.
            m_ViewerSubject.PreviousInputElementID.Set(0);

            // notify 
            SubjectManager.Update();
            
            // Always returns true, even when nothing was deleted, because the displayed image id
            // has changed.
            return true;
        }
    }
}
