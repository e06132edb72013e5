using System;
using System.IO;

namespace ObraDex.Global.Environment
{
    /// <summary>
    /// Global environment settings e.g. application data path, execution path, ...
    /// </summary>
    public class CAppEnvironment
    {
        /// <summary>
        /// The execution path of the parent application
        /// </summary>
        public string sExecutionPath;

        /// <summary>
        /// The upload path of the remote care upload files
        /// </summary>
        public string sUploadPath;

        /// <summary>
        /// The path of the scheduler file
        /// </summary>
        public string sSchedulerPath;

        /// <summary>
        /// Constructor
        /// </summary>
        private CAppEnvironment()
        {
            // Order matters: the upload and scheduler paths on older Windows are built from the
            // execution path, and both getters create their folder as a side effect of
            // construction.
            sExecutionPath = GetExecutionPath();
            sUploadPath = GetUploadPath();
            sSchedulerPath = GetSchedulerPath();
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        public static CAppEnvironment Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Determine Windows version.
        /// </summary>
        /// <returns>true if >= Windows 7 false if < Windows 7</returns>
        private bool isWindows7orLater()
        {
            // Windows 7 reports version 6.1, so major 6 needs minor 1 or higher; Vista (6.0) takes
            // the older branch.
            return System.Environment.OSVersion.Version.Major > 6
                || ( (System.Environment.OSVersion.Version.Major == 6)
                && (System.Environment.OSVersion.Version.Minor >= 1));
        }

        /// <summary>
        /// Retrieves application data path for Windows 7 and above.
        /// </summary>
        /// <returns>Path to Alrinor application data folder.</returns>
        private string GetWin7AlrinorApplicationDataPath()
        {
            string sDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            // The result ends with a backslash so callers can append subfolder names directly.
            sDataPath += "\\Alrinor Microsystems\\LAS AF\\";
            return sDataPath;
        }

        /// <summary>
        /// Path to the remote care folder relative to the startup path
        /// </summary>
        /// <returns></returns>
        private string GetExecutionPath()
        {
            string sStartupPath = System.Windows.Forms.Application.StartupPath;

            // A startup folder whose upper-cased path contains "DIAG" sits one level deeper, so it
            // climbs two levels instead of one; the "..\" segments are left unresolved in the
            // returned string.
            string sPath = (sStartupPath.ToUpper().Contains("DIAG")) ? "\\..\\..\\ObraDex\\" : "\\..\\ObraDex\\";

            return sStartupPath + sPath;

        }

        /// <summary>
        /// Path to upload files
        /// </summary>
        /// <returns></returns>
        private string GetUploadPath()
        {
            string sPath = string.Empty;

            if (isWindows7orLater())
            {
                // On Windows 7 and later uploads live in the shared application data folder rather
                // than beside the executable.
                sPath = GetWin7AlrinorApplicationDataPath() + "RemoteCare\\Upload\\";
            }
            else
            {
                sPath = GetExecutionPath() + "AlrinorUploads\\";
            }

            // CreateDirectory would also succeed on an existing folder; it throws if the path
            // cannot be created, which would fail the singleton's static initialisation.
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }

            return sPath;
        }

        /// <summary>
        /// Path to scheduler file
        /// </summary>
        /// <returns></returns>
        private string GetSchedulerPath()
        {
            string sPath = string.Empty;

            // Scheduler.xml is read from this folder; on older Windows it is the execution path
            // itself.
            if (isWindows7orLater())
            {
                sPath = GetWin7AlrinorApplicationDataPath() + "RemoteCare\\";
            }
            else
            {
                sPath = GetExecutionPath();
            }

            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }

            return sPath;
        }
        /// <summary>
        /// singleton instance
        /// </summary>
        private static readonly CAppEnvironment m_Instance = new CAppEnvironment();
    }
}
