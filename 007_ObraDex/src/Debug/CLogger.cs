using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using ObraDex.Global.Environment;

namespace ObraDex.Debug
{
    /// <summary>
    /// Klasse zur Verwaltung von Logausgaben. Sie basiert auf dem RUP Leitfaden SP 0'00'
    /// (Trace und Debug Informationen), welche mit dem lokalen Entwicklerteam abgestimmt sind.
    /// </summary>
    public class CLogger
    {
        /// <summary>
        /// Logging Level
        /// </summary>
        public enum eLogLevel
        {
            /// <summary>
            /// The order matters: LogAppend writes an entry only when the configured level is at
            /// least the level of that entry.
            /// </summary>
            eDisabled = 0,  // Logging disabled
            eEnabled,       // Logging enabled
            eVerbose        // Only for debug purposes
        };

        #region INTERFACE

        public string sLogFileName 
        {
            get { return m_sLogFileName; }
            set { m_sLogFileName = value; }
        }
        public string sDefaultLogFileName
        {
            get { return m_sDefaultLogFileName; }
            set { m_sDefaultLogFileName = value; }
        }

        public int nLogFileSize
        {
            get { return m_nLogFileSize; }
            set { m_nLogFileSize = value; }
        }

        public int nDefaultLogFileSize
        {
            get { return m_nDefaultLogFileSize; }
            set { m_nDefaultLogFileSize = value; }
        }

        public eLogLevel eLoglevel
        {
            get { return m_eLoglevel; }
            set { m_eLoglevel = value; }
        }

        public eLogLevel eDefaultLogLevel
        {
            get { return m_eDefaultLogLevel; }
            set { m_eDefaultLogLevel = value; }
        }


        /// <summary>
        /// GetInstance method
        /// </summary>
        /// <returns>one instance to this object</returns>
        public static CLogger GetInstance()
        {
            // Lazy creation with no lock, so the first calls from two threads can each build an
            // instance.
            if (m_instance == null)
            {
                m_instance = new CLogger();
            }

            return m_instance;
        }

        #endregion
        #region Constructor/Deconstructor

        /// <summary>
        /// Singelton
        /// </summary>
        private CLogger()
        {
            
        }

        #endregion

        #region Log member functions

        /// <summary>
        /// Appends a loggable event to the logfile in the application's log path.
        /// When the logfile reaches its maximum size, it is copied to a backup file
        /// and a new logfile is started.
        /// </summary>
        /// <param name="sCallerName">The name of the calling function.</param>
        /// <param name="eLoglevel"> the loglevel of the event.</param>
        /// <param name="logtime"> the time the event occured</param>
        /// <param name="sLogText">The text for the log entry.</param>
        public void LogAppend(string sCallerName,
                              eLogLevel eLoglevel,
                              DateTime logtime,
                              string sLogText)
        {
            // Get the log path
            string sObraDexLogPath = CAppEnvironment.GetInstance().GetObraDexLogPath();
            // The path is joined without a separator, so GetObraDexLogPath must end in one.
            string sLogfileName = sObraDexLogPath + m_sLogFileName + ".log";
            string sCopyLogfileName = sObraDexLogPath + m_sLogFileName + "Copy.log";

            //Is logging enabled?
            if (m_eLoglevel != eLogLevel.eDisabled &&
                eLoglevel != eLogLevel.eDisabled &&
                m_eLoglevel >= eLoglevel)
            {
                try
                {
                    //Overflow?
                    FileInfo fileInfo = new FileInfo(sLogfileName);
                    if (fileInfo.Exists
                        && fileInfo.Length >= m_nLogFileSize * 1024)
                    {
                        // Only one backup is kept; each rollover replaces the one before.
                        File.Copy(sLogfileName, sCopyLogfileName, true);
                        File.Delete(sLogfileName);
                    }

                    // Opening and closing for each entry keeps the file unlocked between writes,
                    // but each call costs a file open.
                    StreamWriter oStreamWriter = File.AppendText(sLogfileName);
                    string sTemp = logtime.ToString("yyyy.MM.dd - HH:mm:ss");
                    sLogText = sTemp + ": " + sCallerName + ": " + sLogText;
                    oStreamWriter.WriteLine(sLogText);
                    oStreamWriter.Close();

                }


                catch
                {
                }
            }
        }

        #endregion

        #region Member variables
        /// <summary>
        /// Stays 0 until it is set; the default below is not copied here automatically.
        /// </summary>
        private int m_nLogFileSize;
        private eLogLevel m_eLoglevel;
        private eLogLevel m_eDefaultLogLevel;
        private string m_sLogFileName = System.String.Empty;

        private string m_sDefaultLogFileName = "RemoteCare";

        private int m_nDefaultLogFileSize = 3000;

        private static CLogger m_instance;

        #endregion
    }
}
