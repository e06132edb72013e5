/*
 * Creates the shared ROI button state on a subject named "Viewer". This covers four integer
 * command entries (erase, group, ungroup, select all), the current ROI action and whether the
 * background crosshair is active. Every entry is created once in the constructor with a neutral
 * default.
 */
using SoftwarePatterns;
using GUISubject.Enums;

namespace GUISubject.SubjectNodes
{
    /// ****************************************************************************************************
    /// <summary>
    /// Stores the current states of buttons attached to viewer, which are used for ROI definition.
    /// </summary>
    /// ****************************************************************************************************
    public class ViewerButtonsROISubjectNode : SubjectNode
    {
        #region Members
        public ITSubjectEntry<int> EraseRoiCommand;
        public ITSubjectEntry<int> GroupRoiCommand;
        public ITSubjectEntry<int> UngroupRoiCommand;
        public ITSubjectEntry<int> SelectAllRoiCommand;
        public ITSubjectEntry<EViewerROIMode> CurrentRoiAction;
        public ITSubjectEntry<bool> IsBGCrossHairActive;
        #endregion

        #region Constructors
        /// <summary>
        /// The base node receives the subject name "Viewer", under which these entries are created.
        /// </summary>
        public ViewerButtonsROISubjectNode()
            : base("Viewer")
        {
            InitializeEntries();
        }

        private void InitializeEntries()
        {
            // The four command entries start at 0 and are plain integers. Nothing here restricts
            // their values.
            EraseRoiCommand = m_Subject.CreateEntry<int>("ROIEraseCommand", 0);
            GroupRoiCommand = m_Subject.CreateEntry<int>("ROIGroupCommand", 0);
            UngroupRoiCommand = m_Subject.CreateEntry<int>("ROIUngroupCommand", 0);
            SelectAllRoiCommand = m_Subject.CreateEntry<int>("ROISelectAllCommand", 0);
            // Starts with no ROI action selected, and the crosshair is off.
            CurrentRoiAction = m_Subject.CreateEntry<EViewerROIMode>("CurrentRoiAction", EViewerROIMode.eNone);
            IsBGCrossHairActive = m_Subject.CreateEntry<bool>("IsBGCrossHairActive", false);
        }
        #endregion
    }
}
