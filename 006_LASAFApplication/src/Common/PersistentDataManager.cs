using System;
using CommonDataStructures;
using SoftwarePatterns;

namespace LASAF.Common
{
    /// <summary>
    /// The program's persistent data: the settings of every ParameterSafe, kept in one file in the
    /// user's folder. It starts when the main frame starts and ends, saving the file, when the frame
    /// ends or when the user (USB stick) is changed; after such a change it starts again for the new
    /// user's folder.
    /// </summary>
    public class PersistentDataManager : GUISubject.Interfaces.IPersistentDataManagerExiter
    {
        public const string RootNameAttrib = "ParameterSafe";
        public const int SoftwareVersion = 1;
        public const string FileName = "ParameterSafe.xml";
        public const string DefaultFileName = "ParameterSafeDefault.xml";

        static PersistentDataManager m_Instance = new PersistentDataManager();

        /// <summary>
        /// The running manager; null before the start and after the exit.
        /// </summary>
        private ParameterSafeManager m_Manager = null;
        private bool m_bListening = false;

        public static PersistentDataManager Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Every ParameterSafe the program has.
        /// </summary>
        public static ParameterSafe[] ParameterSafes
        {
            get
            {
                return new ParameterSafe[] {
                    GUISubject.ParameterSafes.ParameterSafe_ConfigUserHelpCommands.Instance,
                    GUISubject.ParameterSafes.ParameterSafe_ImageExport.Instance,
                    GUISubject.ParameterSafes.ParameterSafe_ImageParameters.Instance,
                    GUISubject.ParameterSafes.ParameterSafe_ImageProcessingCommands.Instance,
                    GUISubject.ParameterSafes.ParameterSafe_MRUFiles.Instance,
                    GUISubject.ParameterSafes.ParameterSafe_QuantifyReport.Instance,
                    GUISubject.ParameterSafes.ParameterSafe_UserSettings.Instance,
                    Viewer.Decorator.ParameterSafe_DecoratorROIs.Instance };
            }
        }

        /// <summary>
        /// Makes a manager for the file in the given folder with the given safes registered.
        /// </summary>
        public static ParameterSafeManager CreateManager(string path, ParameterSafe[] safes)
        {
            ParameterSafeManager manager = new ParameterSafeManager(RootNameAttrib, SoftwareVersion);
            manager.FileName = path + "\\" + FileName;
            manager.DefaultFileName = path + "\\" + DefaultFileName;
            foreach (ParameterSafe safe in safes)
            {
                manager.RegisterParameterSafe(safe);
            }
            return manager;
        }

        /// <summary>
        /// Makes the manager for the current user's folder and loads the file; a missing or
        /// unreadable file leaves every safe at the defaults its Reset gave it.
        /// </summary>
        public void Start()
        {
            ParameterSafe.GlobalThisSystemName = Environment.MachineName;
            m_Manager = CreateManager(AppEnvironment.GetUserDataPath(), ParameterSafes);
            try
            {
                m_Manager.Load();
            }
            catch (Exception e)
            {
                DebugTracer t = new DebugTracer();
                t.Write(e);
                t.Trace();
            }
            if (!m_bListening)
            {
                PostMessage_ChangeUserPath.GetHandler().Event += new PostMessageChangeHandler(OnChangeUserPath);
                m_bListening = true;
            }
        }

        /// <summary>
        /// A user path set after the exit (USB stick change) gets its own settings.
        /// </summary>
        private void OnChangeUserPath(object source, PostMessageArgs e)
        {
            if (m_Manager == null)
            {
                Start();
            }
        }

        #region IPersistentDataManagerExiter Members

        /// <summary>
        /// Saves the file and ends the manager, so the user's folder holds no open settings.
        /// </summary>
        public void ExitPersistentDataManager()
        {
            if (m_Manager == null)
            {
                return;
            }
            try
            {
                m_Manager.Save();
            }
            catch (Exception e)
            {
                DebugTracer t = new DebugTracer();
                t.Write(e);
                t.Trace();
            }
            m_Manager = null;
        }

        #endregion
    }
}
