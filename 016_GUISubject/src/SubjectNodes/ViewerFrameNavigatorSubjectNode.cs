using System;
using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// Class for management of a subject to handle frame navigation action.
    /// That is moving trough a dimension of an image
    /// </summary>
    public class ViewerFrameNavigatorSubjectNode  : SubjectNode
    {
        /// <summary>
        /// Zero-based position of the shown frame; starts at 0 together with Count, so an empty
        /// navigator reads as index 0 of 0 frames.
        /// </summary>
        public ITSubjectEntry<int>      Index               ; // index of currently displayed frame
        /// <summary>
        /// Number of frames along the navigated dimension; 0 until a viewer fills it in.
        /// </summary>
        public ITSubjectEntry<int>      Count               ; // number of frames in specified dimension
        public ITSubjectEntry<string>   Label               ; // label for describing the dimension
        /// <summary>
        /// Playback speed in frames per second, starting at 5, so one frame lasts 200 ms until
        /// changed.
        /// </summary>
        public ITSubjectEntry<int>      FramesPerSecond     ; // default speed of movie

        /// <summary>
        /// Default constructor
        /// </summary>
        public ViewerFrameNavigatorSubjectNode()
            :
            base("ViewerFrameNavigator")
        {
            // Entries must exist before any observer can subscribe, so they are created in the
            // constructor.
            InitializeEntries();
        }


        #region Private Members

        /// <summary>
        /// Initialize all the subject entries of this subject node.
        /// </summary>
        private void InitializeEntries()
        {
            Index           = m_Subject.CreateEntry<int>("Index", 0);
            Count           = m_Subject.CreateEntry<int>("Count", 0);
            FramesPerSecond = m_Subject.CreateEntry<int>("FramesPerSecond", 5);
            // "n.a." is shown until a dimension is assigned, so the label is never null.
            Label           = m_Subject.CreateEntry<string>("Label", "n.a.");
        }

        #endregion
    }
}
