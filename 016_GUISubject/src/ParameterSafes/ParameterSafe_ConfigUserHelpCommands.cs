using System;
using SoftwarePatterns;

namespace GUISubject.ParameterSafes
{
    /// <summary>
    /// Create the class by inhertiance from IParameterSafe
    /// with the generic method for serialization.
    /// </summary>
    public class ParameterSafe_ConfigUserHelpCommands : ParameterSafe
    {
        #region Data Members

        /// <summary>
        /// Single instance of this class.
        /// </summary>
        private static ParameterSafe_ConfigUserHelpCommands m_Instance = new ParameterSafe_ConfigUserHelpCommands();
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        private ParameterSafe_ConfigUserHelpCommands()
            : base(ParameterSafe.ESystem.eAllSystems, "User", "Help")
        {
            // which system are we (User) and the pathname User\Help

        }

        #endregion


        #region Properties

        /// <summary>
        /// Returns the singleton of this class.
        /// </summary>
        public static ParameterSafe_ConfigUserHelpCommands Instance
        {
            get
            {
                return m_Instance;
            }
        }

        #endregion

        #region IParameterSafe Members

        /// <summary>
        /// Callback function which is triggered when there are serialize operationes.
        /// </summary>
        /// <param name="ar"></param>
        public override void OnSerialize(ParameterSafeArchive ar)
        {
            // Version 1 is the only layout handled; a mismatch is traced and reading continues
            // anyway.
            if (ar.SerializeAndCheckVersion(1) != 1)
            {
                DebugSystem.Trace("Wrong Version in " + GetType().ToString() + "::OnSerialize\r\n");
            }

            // Load HelpLanguageID
            int HelpLanguageID = (int)GUISubjectNode.Instance.HelpLanguageID.Get();
            // The same call serves both load and save: the current value is passed by ref, and on
            // load it is overwritten from the archive.
            ar.SerializeParam("HelpLanguageItem", ref HelpLanguageID);
            // Writing back after serialization pushes a loaded value to observers; on save it
            // re-sets the unchanged value.
            GUISubjectNode.Instance.HelpLanguageID.Set(HelpLanguageID);

        }
        #endregion
    }
}
