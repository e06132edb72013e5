using System;
using SoftwarePatterns;

namespace GUISubject
{
    /// <summary>
    /// A Subject to manage the selection state of the experiment tree.
    /// </summary>
    public sealed class ExpTreeSubjectNode : SubjectNode
    {
        #region Data Members

        /// <summary>
        /// Elements are referred to by integer IDs; 0 is the initial value before anything is
        /// selected.
        /// </summary>
        public ITSubjectEntry<int>      SelectedElementID;
        public ITSubjectEntry<int>      RightButtonSelectedElementID;
        public ITSubjectEntry<int>      HighlightedElementID;
        /// <summary>
        /// Starts as an empty array, never null, so readers can take Length without a null check.
        /// </summary>
        public ITSubjectEntry<int[]>    SelectedElementIDs;
        public ITSubjectEntry<int>      FileOperation;

        /// <summary>
        /// Single instance of this class.
        /// </summary>
        private static readonly ExpTreeSubjectNode m_Instance = new ExpTreeSubjectNode();
        #endregion
    
        #region Constructors and Destructors

        /// <summary>
        /// Default constructor 
        /// </summary>
        private ExpTreeSubjectNode()
            : base("ExpTree")
        {
            // The only caller is the static field initializer, so entries are created exactly once
            // per process.
            InitializeEntries();
        }
        #endregion
    

        #region Properties

        /// <summary>
        /// Returns the singleton of this class.
        /// </summary>
        public static ExpTreeSubjectNode Instance
        {
            get
            {
                // Created eagerly by the static readonly field, so every caller shares the same
                // selection state.
                return m_Instance;
            }
        }

        #endregion



        #region Private Members

        /// <summary>
        /// Initialize all the subject entries of this subject node.
        /// </summary>
        private void InitializeEntries()
        {
            SelectedElementID = m_Subject.CreateEntry<int>("SelectedElementID", 0);
            RightButtonSelectedElementID = m_Subject.CreateEntry<int>("RightButtonSelectedElementID", 0);
            HighlightedElementID = m_Subject.CreateEntry<int>("HighlightedElementID", 0);
            FileOperation     = m_Subject.CreateEntry<int>("FileOperation", 0);
            // An empty array keeps the multi-selection readable before the tree sets it.
            SelectedElementIDs = m_Subject.CreateEntry<int[]>("SelectedElementIDs", new int[]{});
        }

        #endregion
    }
}
