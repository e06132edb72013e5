using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

using SolveVia.Common;
namespace SolveVia
{
    /// <summary>
    /// This class log all internal errors to a file in the application data directory.
    /// </summary>
    public class Log
    {
        bool showLog = false;
        string logFile = "LogFile.txt";

        /// <summary>
        /// Constructor, please provide a log file name.
        /// </summary>
        /// <param name="logFileName">the log file name</param>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public Log(string logFileName)
        {
            // Only the file name is stored; the directory is found again on each write.
            this.logFile = logFileName;
        }
        
        /// <summary>
        /// Get application data directory of the .net process.
        /// </summary>
        /// <returns>the directory for the log file</returns>
        [Author("Alex Miller", Version = 1, Date = "06.05.2010")]
        [IsTested()]
        public string GetApplicationDataRootPath()
        {
            // The executable directory is the result when the OS is older than Windows 7 or when
            // the folder setup fails.
            string applicationDataRootPath = GetExePath();
            const int OSRequestedVersionWin7 = 6;
            const int OSRequestedMinorVersionWin7 = 1;

            // if OS is Windows 7 or higher
            bool IsWin7OrHigher = Environment.OSVersion.Version.Major > OSRequestedVersionWin7 ||
                                (Environment.OSVersion.Version.Major == OSRequestedVersionWin7 && Environment.OSVersion.Version.Minor >= OSRequestedMinorVersionWin7);

            // Windows 7 is reported as version 6.1, so 6.1 and any higher version take this
            // branch.
            if (IsWin7OrHigher) // use the common application data directory (user independent)
            {
                // cath all exceptions, because no one waits on log error ...
                try
                {
                    // Fixed subfolders are added below the common application data folder and
                    // created one level at a time.
                    applicationDataRootPath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

                    // check company directory => if not exists, create
                    applicationDataRootPath = applicationDataRootPath + "\\Example Instruments\\";
                    if (!Directory.Exists(applicationDataRootPath))
                    {
                        Directory.CreateDirectory(applicationDataRootPath);
                    }
                    // check application data directory =>
                    // if not exists, create
                    applicationDataRootPath = applicationDataRootPath + "LAS AF\\";
                    if (!Directory.Exists(applicationDataRootPath))
                    {
                        Directory.CreateDirectory(applicationDataRootPath);
                    }
                }
                catch
                {
                    // if writing to the application data directory of windows
                    // is not possible, output will be written to the exe directory.
                    applicationDataRootPath = GetExePath();
                }
            }
            return applicationDataRootPath;
        }

        /// <summary>
        /// Read out actual directory where daemon has been executed. 
        /// </summary>
        /// <returns>
        /// The executable full path.
        /// </returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "06.05.2010")]
        public string GetExePath()
        {
            string exePath = string.Empty;
            // MainModule can be null for some processes; the result is then an empty string.
            if (System.Diagnostics.Process.GetCurrentProcess().MainModule != null)
            {
                exePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                exePath = System.IO.Path.GetDirectoryName(exePath);
            }

            return exePath;
        }

        /// <summary>
        /// Check if logfile directory exists.
        /// </summary>
        /// <param name="strLogPath">full path of the log file</param>
        /// <returns>true if the directory exists or has been created</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        private bool CheckDir(string strLogPath)
        {
            try
            {
                // The directory is everything before the last backslash; a path without a
                // backslash gives -1, Substring throws, and false is returned.
                int iIndex = strLogPath.Trim().LastIndexOf(@"\");
                string strDir =strLogPath.Trim().Substring(0, iIndex);

                if (!Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Get the full log file path.
        /// </summary>
        /// <returns>path of log file or empty string, if more errors have been recognized.</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        private string GetPath()
        {
            try
            {
                string theExeDir = this.GetApplicationDataRootPath();
                // Joins with "//" after the root path; Windows accepts the doubled separator.
                string strPath = theExeDir + @"//" + this.logFile;

                if (File.Exists(strPath))
                {
                    return strPath;
                }
                else
                {
                    // Creates the directory before the file, so the FileStream below does not fail
                    // on a missing folder.
                    if (!CheckDir(strPath))
                    {
                        return string.Empty;
                    }

                    // Opens and closes at once only to create an empty file that can be appended
                    // to.
                    FileStream fsLogFile = new FileStream(strPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    fsLogFile.Close();
                    return strPath;
                }
            }
            catch (System.Exception)
            {
                // An empty path makes the StreamWriter in Write throw.
                return string.Empty;
            }

        }

        #region Interface

        /// <summary>
        /// Show log file if parameter showLog is true.
        /// </summary>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public void Show()
        {
            // Notepad opens only when ShowLog is true; it is false by default.
            if (this.ShowLog==false)
            {
                return;
            }

            Process prs = new Process();
            prs.StartInfo.FileName = "notepad.exe";
            // Looks up the path again, so it gives the same file that Write just used.
            prs.StartInfo.Arguments = GetPath();
            prs.Start();
        }

        /// <summary>
        /// Write main exception to log file.
        /// </summary>
        /// <param name="objException">the exception to log</param>
        /// <returns>true if the entry has been written</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public bool Write(Exception objException)
        {
            bool booReturn = false;
            try
            {
                // Opens in append mode, so every entry adds to the end of the file.
                StreamWriter sw = new StreamWriter(this.GetPath(), true);
                sw.WriteLine("-------------------------------------------------------------------");
                sw.WriteLine("Source\t\t: " + objException.Source.ToString().Trim());
                // Source, TargetSite and StackTrace are null for an exception that was never
                // thrown; the null reference error is caught and false is returned.
                sw.WriteLine("Method\t\t: " + objException.TargetSite.Name.ToString());
                sw.WriteLine("Date\t\t: " + DateTime.Now.ToShortDateString());
                sw.WriteLine("Time\t\t: " + DateTime.Now.ToLongTimeString());
                sw.WriteLine("Computer\t: " + System.Net.Dns.GetHostName().ToString());
                sw.WriteLine("Error\t\t: " + objException.Message.ToString().Trim());
                sw.WriteLine("Stack Trace\t: " + objException.StackTrace.ToString().Trim());
                sw.WriteLine("-------------------------------------------------------------------");
                sw.WriteLine(string.Empty);
                sw.Flush();
                sw.Close();

                // Opens the log in notepad only when ShowLog is true.
                this.Show();

                booReturn = true;

            }
            catch (System.Exception)
            {
                // Every error, including an empty path from GetPath, ends here and is reported
                // only through the return value.
                booReturn = false;
            }
            return booReturn;
        }

        /// <summary>
        /// Write socket exception to log file.
        /// </summary>
        /// <param name="objException">the socket exception to log</param>
        /// <returns>true if the entry has been written</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public bool Write(SocketException objException)
        {
            bool booReturn = false;
            try
            {
                // Opens in append mode; the entry format is the same as in the Exception overload.
                StreamWriter sw = new StreamWriter(this.GetPath(), true);
                sw.WriteLine("-------------------------------------------------------------------");
                sw.WriteLine("Source\t\t: " + objException.Source.ToString().Trim());
                sw.WriteLine("Method\t\t: " + objException.TargetSite.Name.ToString());
                sw.WriteLine("Date\t\t: " + DateTime.Now.ToShortDateString());
                sw.WriteLine("Time\t\t: " + DateTime.Now.ToLongTimeString());
                sw.WriteLine("Computer\t: " + System.Net.Dns.GetHostName().ToString());
                sw.WriteLine("Error\t\t: " + objException.Message.ToString().Trim());
                sw.WriteLine("Stack Trace\t: " + objException.StackTrace.ToString().Trim());
                sw.WriteLine("-------------------------------------------------------------------");
                sw.WriteLine(string.Empty);
                sw.Flush();
                sw.Close();

                this.Show();

                booReturn = true;

            }
            catch (System.Exception)
            {
                booReturn = false;
            }
            return booReturn;
        }

        /// <summary>
        /// Writes sort entry to log file.
        /// </summary>
        /// <param name="source">place where error has been seen</param>
        /// <param name="methode">methode name</param>
        /// <param name="message">message</param>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public void Write(string source, string methode, string message)
        {
            // Not wrapped in try, so an empty path or an I/O error reaches the caller.
            StreamWriter sw = new StreamWriter(this.GetPath(), true);

            sw.WriteLine("-------------------------------------------------------------------");
            sw.WriteLine("Source\t\t: " + source);
            sw.WriteLine("Method\t\t: " + methode);
            sw.WriteLine("Date\t\t: " + DateTime.Now.ToShortDateString());
            sw.WriteLine("Time\t\t: " + DateTime.Now.ToLongTimeString());
            sw.WriteLine("Computer\t: " + System.Net.Dns.GetHostName().ToString());
            sw.WriteLine("Message\t        : " + message);
            sw.WriteLine("-------------------------------------------------------------------");
            sw.WriteLine(string.Empty);
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Name of the log file.
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public string LogFile
        {
            get
            {
                return logFile;
            }
            set
            {
                logFile = value;
            }
        }

        /// <summary>
        /// True if you want to see the log file in notepad.
        /// </summary>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public bool ShowLog
        {
            get
            {
                return showLog;
            }
            set
            {
                showLog = value;
            }
        }
        #endregion
    }
}
