/*
 * Holds the FCS user-interface values as subject entries: a duration plus two ArrayList entries
 * for Z positions and XY flags, all created under the node name FCS_SubjectNode_UI. There is no
 * singleton here, and each construction builds new lists for its entries.
 */
using System;
using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// Subject node holding the FCS user interface entries.
    /// </summary>
    public class FCSSubjectNodeUI : SubjectNode
    {
        // Public
        public ITSubjectEntry<UInt32> DurationEntry;
        /// <summary>
        /// Starts as an empty ArrayList created for this instance.
        /// </summary>
        public ITSubjectEntry<System.Collections.ArrayList> ZPositionEntry;
        public ITSubjectEntry<System.Collections.ArrayList> IsXYArrayEntry;
        // constructor
        public FCSSubjectNodeUI():base("FCS_SubjectNode_UI")
        {
            // Entries are created here, so the fields are null until the constructor has run.
            InitializeEntries();
        }

        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------

        #region Private Members

        /// <summary>
        /// Initialize entries
        /// </summary>
        private void InitializeEntries()
        {
            // Create entries
            DurationEntry = m_Subject.CreateEntry<uint>("DurationEntry", 0);
            System.Collections.ArrayList ZPositionArrayList = new System.Collections.ArrayList();
            ZPositionEntry = m_Subject.CreateEntry<System.Collections.ArrayList>("ZPositionEntry", ZPositionArrayList);
            // A separate list from the Z list, so filling one entry's list does not change the
            // other.
            System.Collections.ArrayList IsXYPositionArrayList = new System.Collections.ArrayList();
            IsXYArrayEntry = m_Subject.CreateEntry<System.Collections.ArrayList>("IsXYArrayEntry", IsXYPositionArrayList);
            
        }
        #endregion
    }
}
