/*
 * Provides the shared base for diagnostic modules. Derived classes supply the six step methods,
 * and doTest runs them in the fixed order Init, Backup, Start, Restore, Deinit. After each step it
 * reads the error code that step left in the shared status object, logs it, and on a failure runs
 * the cleanup steps still owed before leaving. doStopTest does the same for Stop alone, and both
 * throw DiagModuleException for certain combinations of last recorded step and step results.
 * Helpers forward data items, alarms and files to remote care and check whether a named laser is
 * on, and modules order by next test time so a schedule can be sorted.
 */
using System;
using System.Threading;

using System.IO;
using ObraDex.HWInterface;
using ObraDex.Debug;
using ObraDex.MainAccess;

using SoftwarePatterns;
using TCSLIB;
using HWServerConnection;


namespace ObraDex.DiagModules
{
    /// <summary>
    /// Equality and hashing go by sDiagModuleName, while ordering through IComparable goes by
    /// NextTestTime, so two modules can compare as 0 without being equal.
    /// </summary>
    public abstract class CBasicDiagModule : IComparable
    {
        /// <summary>
        /// Shared hardware singleton, fetched once in the constructor for use by derived modules.
        /// </summary>
        protected CHardwareInterface m_HWInterface;
        /// <summary>
        /// Status object the step methods write into; doTest reads its error code after each step
        /// and its step code at the end to decide whether to throw.
        /// </summary>
        private CDiagModuleStatus m_DiagStatus;
        private string m_sDiagModuleName;
        private bool m_bAlarmEnabled;
        private eOccurrenceType m_eTestOccurrence;
        /// <summary>
        /// Set by doTest at the start of each run, and used as the starting point for
        /// m_nLastTestDuration.
        /// </summary>
        private DateTimeOffset m_dtLastTestTime;
        private DateTimeOffset m_dtNextTestTime;
        private eTestRunTriggers m_TestRunTrigger;

      
        /// <summary>
        /// Wall-clock seconds of the last doTest run, taken from TotalSeconds, so fractions are
        /// kept.
        /// </summary>
        private double m_nLastTestDuration;
        

        /// <summary>
        /// Values combine as bits: Startup 1, ShutDown 2, Idle 4, so StartupShutDown 3 = 1|2,
        /// IdleStartup 5 = 4|1, IdleShutDown 6 = 4|2, and Always 7 has all three.
        /// </summary>
        public enum eTestRunTriggers
        {
            Never = 0,
            Startup = 1,
            ShutDown = 2,
            StartupShutDown = 3,
            Idle = 4,
            IdleStartup = 5,
            IdleShutDown = 6,
            Always = 7
        }

        public enum eEntryTrigger
        {
            All,
            Startup,
            ShutDown,
            Idle
        }

        public enum eOccurrenceType
        {
            Everytime,
            Daily,
            Weekly,
            Monthly
        }


        public event EventHandler<DiagModuleFinishedEventArgs> DiagModuleFinished;

        protected virtual void OnFinished(DiagModuleFinishedEventArgs e)
        { 
            // Copying the delegate first means a handler removed by another thread between the
            // null check and the call cannot turn the call into a null dereference.
            EventHandler<DiagModuleFinishedEventArgs> handler = DiagModuleFinished;
            if (handler != null)
                handler(this, e);
        }

        protected abstract bool Init();
        protected abstract bool Deinit();
        protected abstract bool Start();
        protected abstract bool Stop();
        protected abstract bool Backup();
        protected abstract bool Restore();

        /// <summary>
        /// Both test times start as the default DateTimeOffset, the earliest possible value, so a
        /// module never scheduled sorts before all others in CompareTo.
        /// </summary>
        public CBasicDiagModule()
        {
            m_HWInterface = CHardwareInterface.GetInstance();
            m_DiagStatus = new CDiagModuleStatus();
            m_dtLastTestTime = new DateTimeOffset();
            m_dtNextTestTime = new DateTimeOffset();
        }

        public eTestRunTriggers eTestRunTrigger
        {
            get
            {
                return m_TestRunTrigger;
            }
            set
            {
                m_TestRunTrigger = value;
            }
        }

        public DateTimeOffset LastTestTime
        {
            get
            {
                return m_dtLastTestTime;
            }
            set
            {
                m_dtLastTestTime = value;
            }
        }

        public DateTimeOffset NextTestTime
        {
            get
            {
                return m_dtNextTestTime;
            }
            set
            {
                m_dtNextTestTime = value;
            }
        }

        public string sLastTestTime
        {
            get
            {
                return getTimeinFormat(m_dtLastTestTime);
            }
        }

        public string sNextTestTime
        {
            get
            {
                return getTimeinFormat(m_dtNextTestTime);
            }
        }

        public eOccurrenceType eTestOccurrence
        {
            get
            {
                return m_eTestOccurrence;

            }
            set
            {
                m_eTestOccurrence = value;
            }
        }

        public string sDiagModuleName
        {
            get
            {
                return m_sDiagModuleName;

            }
            set
            {
                m_sDiagModuleName = value;
            }
        }

        public bool bAlarmEnabled
        {
            get
            {
                return m_bAlarmEnabled;

            }
            set
            {
                m_bAlarmEnabled = value;
            }
        }

        public double nLastTestDuration
        {
            get
            {
                return m_nLastTestDuration;
            }
            set
            {
                m_nLastTestDuration = value;
            }
        }

        /// <summary>
        /// Formats the clock time of the value with its offset appended, for example 2:30 local at
        /// +01:00 gives "...T02:30:00+0100".
        /// </summary>
        private string getTimeinFormat(DateTimeOffset Time)
        {
            string sResult = "";
            sResult = Time.DateTime.ToString("yyyy-MM-ddTHH:mm:ss");
            // The sign comes from the whole offset and the digits from absolute hours and minutes,
            // so -05:30 becomes "-0530" with a single minus, and a zero offset yields "+0000".
            if (Time.Offset >= TimeSpan.Zero) sResult += "+";
            else sResult += "-";
            sResult += Math.Abs(Time.Offset.Hours).ToString("00") + Math.Abs(Time.Offset.Minutes).ToString("00");
            return sResult;
        }

        protected void SendDataItemtoRemoteCare(ERemoteCareDataItemID eDataItemID, String sDataItemValue)
        {
            // Every exception from logging or sending is swallowed, so a failed send cannot abort
            // the diagnostic step that called this.
            try
            {
                String sLogEntry = "Sending DataItem " + Enum.GetName(typeof(ERemoteCareDataItemID), eDataItemID) + "-" + sDataItemValue;
                CLogger.GetInstance().LogAppend(sDiagModuleName, CLogger.eLogLevel.eVerbose, DateTime.Now, sLogEntry);
                CMainRemoteCare.GetInstance().SendDataItemtoRemoteCare(eDataItemID, sDataItemValue);
            }
            catch
            {

            }

        }

        protected void SendAlarmtoRemoteCare(String sAlarmName, String sAlarmMessage)
        {
            // Alarms sent without a severity use 100.
            int nAlarmSeverity = 100;
            SendAlarmtoRemoteCare(sAlarmName, sAlarmMessage, nAlarmSeverity);
        }

        protected void SendAlarmtoRemoteCare(String sAlarmName, String sAlarmMessage, int nAlarmSeverity)
        {
            try
            {
                String sLogEntry = "Sending Alarm " + sAlarmName + "-" + sAlarmMessage;
                CLogger.GetInstance().LogAppend(sDiagModuleName, CLogger.eLogLevel.eVerbose, DateTime.Now, sLogEntry);
                CMainRemoteCare.GetInstance().SendAlarmtoRemoteCare(sAlarmName, sAlarmMessage, nAlarmSeverity);
            }
            catch
            {

            }

        }

        protected void SendFiletoRemoteCare(String sFile)
        {
            try
            {
                String sLogEntry = "Sending File " + sFile;
                CLogger.GetInstance().LogAppend(sDiagModuleName, CLogger.eLogLevel.eVerbose, DateTime.Now, sLogEntry);

                CMainRemoteCare.GetInstance().SendFiletoRemoteCare(sFile);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Derived step methods take this object and set its step and error codes on it before
        /// returning.
        /// </summary>
        public CDiagModuleStatus getDiagStatus()
        {

            return m_DiagStatus;

        }

        protected void setDiagStatus(
            String sDiagName,

            CDiagStep DiagStep,
            Boolean bInitialised,
            Boolean bIsRunning,
            CDiagError DiagError)
        {
            // The fields are written only if the lock is free at that moment, and the update is
            // skipped otherwise. The lock is released once the fields are written, and sDiagName
            // and bIsRunning are not used.
            CDiagModuleStatus lockedStatus = m_DiagStatus;
            if (System.Threading.Monitor.TryEnter(lockedStatus))
            {
                try
                {
                    m_DiagStatus.DiagStep = DiagStep;
                    m_DiagStatus.bInitialised = bInitialised;
                    m_DiagStatus.ErrorCode = DiagError;
                }
                finally
                {
                    System.Threading.Monitor.Exit(lockedStatus);
                }
            }

        }

        /// <summary>
        /// Replaces the status reference without taking the lock; later calls of the other overload
        /// then lock on the new object.
        /// </summary>
        protected void setDiagStatus(CDiagModuleStatus DiagStatus)
        {
            m_DiagStatus = DiagStatus;
        }


        /// <summary>
        /// The do/while(false) block lets each failed step break straight to the shared finish
        /// code. If Init fails, the run ends at once. If Backup fails, Deinit runs; if Start fails,
        /// Restore then Deinit run; if Restore fails, Deinit runs. Returns true only if all five
        /// steps returned true.
        /// </summary>
        public Boolean doTest()
        {
            CDiagError lErrorHandler = new CDiagError();
            Boolean lSuccess = false;
            Boolean lErrorRestore = false;
            Boolean lErrorClose = false;

            // The local DateTime is converted to a DateTimeOffset carrying the local offset.
            m_dtLastTestTime = DateTime.Now;

            do
            {

                lSuccess = Init();
                // Copies the code the step left in the status, so lErrorHandler always holds the
                // code of the latest logged step; cleanup calls made after a failure are not read
                // back.
                lErrorHandler.eDiagError = m_DiagStatus.ErrorCode.eDiagError;
                String sLogEntry = "Init - " + lErrorHandler.eDiagError.ToString();
                CLogger.GetInstance().LogAppend(m_sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, sLogEntry);
                if (!lSuccess) break;
                lSuccess = Backup();
                lErrorHandler.eDiagError = m_DiagStatus.ErrorCode.eDiagError;
                sLogEntry = "Backup - " + lErrorHandler.eDiagError.ToString();
                CLogger.GetInstance().LogAppend(m_sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, sLogEntry);

                if (!lSuccess)
                {
                    lErrorClose = Deinit();
                    break;
                }
                lSuccess = Start();
                lErrorHandler.eDiagError = m_DiagStatus.ErrorCode.eDiagError;
                sLogEntry = "Start - " + lErrorHandler.eDiagError.ToString();
                CLogger.GetInstance().LogAppend(m_sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, sLogEntry);
                if (!lSuccess)
                {
                    lErrorRestore = Restore();
                    lErrorClose = Deinit();
                    break;
                }

                /* Do not include repetitive test (like Start) code here */

                lSuccess = Restore();
                lErrorHandler.eDiagError = m_DiagStatus.ErrorCode.eDiagError;
                sLogEntry = "Restore - " + lErrorHandler.eDiagError.ToString();
                CLogger.GetInstance().LogAppend(m_sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, sLogEntry);
                if (!lSuccess)
                {
                    lErrorClose = Deinit();
                    break;
                }
                lSuccess = Deinit();
                lErrorHandler.eDiagError = m_DiagStatus.ErrorCode.eDiagError;
                sLogEntry = "DeInit - " + lErrorHandler.eDiagError.ToString();
                CLogger.GetInstance().LogAppend(m_sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, sLogEntry);
                if (!lSuccess)
                {
                    break;
                }
            } while (false);

            // Writes back the code from the last logged step, overwriting anything Restore or
            // Deinit stored while cleaning up. For example, if Start leaves eError and cleanup
            // leaves eSuccess, the run still ends with eError.
            m_DiagStatus.ErrorCode.eDiagError = lErrorHandler.eDiagError;

            // The subtraction converts DateTime.Now to a DateTimeOffset; a run lasting 1.5 s
            // stores 1.5.
            m_nLastTestDuration = (DateTime.Now - m_dtLastTestTime).TotalSeconds;


            // Throws only if the last recorded step is eStart, the run failed, and lErrorRestore
            // and lErrorClose are both false, which also holds when those cleanup calls never ran.
            if ((m_DiagStatus.DiagStep.eDiagStep == CDiagStep.eDiagStepCode.eStart) && !lSuccess && !lErrorRestore && !lErrorClose)
            {
                throw new DiagModuleException("Fatal Error during " + m_DiagStatus.DiagStep.eDiagStep.ToString());
            }
            // Any run whose last recorded step is eRestore throws, even one where every step
            // returned true; whether that step is overwritten depends on what the derived Deinit
            // records.
            if (m_DiagStatus.DiagStep.eDiagStep == CDiagStep.eDiagStepCode.eRestore)
            {
                throw new DiagModuleException("Fatal Error during " + m_DiagStatus.DiagStep.eDiagStep.ToString());
            }
            return lSuccess;
        }


        /// <summary>
        /// Runs Stop alone. On failure, Restore and Deinit are called, and their results only feed
        /// the throw checks below, which follow the same rules as doTest but are keyed on eStop.
        /// </summary>
        public Boolean doStopTest()
        {
            Boolean lSuccess = false;
            Boolean lErrorRestore = false;
            Boolean lErrorClose = false;

            do
            {

                lSuccess = Stop();
                if (!(lSuccess))
                {
                    lErrorRestore = Restore();
                    lErrorClose = Deinit();
                    break;
                }
            } while (false);

            if ((m_DiagStatus.DiagStep.eDiagStep == CDiagStep.eDiagStepCode.eStop) && !lSuccess && !lErrorRestore && !lErrorClose)
            {
                throw new DiagModuleException("Fatal Error during " + m_DiagStatus.DiagStep.eDiagStep.ToString());
            }
            if (m_DiagStatus.DiagStep.eDiagStep == CDiagStep.eDiagStepCode.eRestore)
            {
                throw new DiagModuleException("Fatal Error during " + m_DiagStatus.DiagStep.eDiagStep.ToString());
            }
            return lSuccess;
        }

        /// <summary>
        /// Looks the laser up by name in the server's confocal laser list, ignoring case, and the
        /// first match decides. A match that is off sets eNoLight in the status; no match returns
        /// false and leaves the error code untouched.
        /// </summary>
        protected Boolean isLightOn(string sLaserName)
        {
            Boolean bResult = false;
            String sLaser = "";

            foreach (ServerStateNode_Laser currentLaser in HWServerConnection.ServerStateNode_Root.Instance.Confocal.LaserList)
            {
                Boolean bCurrentState;
                sLaser = (string)currentLaser.LaserName.Get();
                if (sLaser.ToUpper() == sLaserName.ToUpper())
                {
                    bCurrentState = (Boolean)currentLaser.PowerState.Get();
                    if (bCurrentState == true)
                    {
                        bResult = true;
                    }
                    else
                    {
                        m_DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eNoLight;
                    }
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Equality is by module name only, matching GetHashCode below.
        /// </summary>
        public override bool Equals(Object obj)
        {
            CBasicDiagModule p = (CBasicDiagModule)obj;
            if (p.sDiagModuleName == this.sDiagModuleName)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override string ToString()
        {
            return m_sDiagModuleName;
        }
        public override int GetHashCode()
        {
            return m_sDiagModuleName.GetHashCode();
        }

        /// <summary>
        /// Orders by NextTestTime, earliest first; DateTimeOffset.Compare compares instants, so
        /// differing offsets are accounted for.
        /// </summary>
        public int CompareTo(Object obj)
        {
            CBasicDiagModule p = (CBasicDiagModule)obj;
            return DateTimeOffset.Compare(this.NextTestTime, p.NextTestTime);

        }
    }
}
