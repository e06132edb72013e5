using System;
using VelmeTro.BaseControls;
using TCSLIB;

namespace ObraDex
{
    /// <summary>
    /// Represents a class that implements the RemoteCareTests.
    /// </summary>
    public class CRemoteCareTest : ListBoxItem   
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CRemoteCareTest()
        {
            // Defaults for a test that was never run: everything unknown and zero duration.
            m_eTestID = ERemoteCareTestID.kUnknown;
            m_eTestResultID = ERemoteCareTestResult.kUnknown;
            m_eTestEventType = ERemoteCareEventType.kUnknown;
            m_nTestDuration = 0;
            m_sTestResultSummary = string.Empty;
            m_sTestResultDetails = string.Empty;
            m_eOccurrenceType = ERemoteCareOccurrenceType.kUnknown;
            // Last execution in 1900 puts the next due date far in the past, so a new
            // non-everytime test counts as due at once. The offset comes from the local time zone
            // of the 1900 date.
            m_dtLastExecution = new DateTimeOffset(new DateTime(1900, 1, 1, 2, 0, 0));
        }

        /// <summary>
        /// Constructor with a Remote Care test ID.
        /// </summary>
        /// <param name="eTestID">The Remote Care test ID.</param>
        public CRemoteCareTest(ERemoteCareTestID eTestID)
            : this()
        {
            m_eTestID = eTestID;
        }

        /// <summary>
        /// Constructor with a Remote Care test ID as number.
        /// </summary>
        /// <param name="nTestID">The Remote Care test ID.</param>
        public CRemoteCareTest(int nTestID)
            : this()
        {
            m_eTestID = (ERemoteCareTestID)nTestID;
        } 

        /// <summary>
        /// Constructor with a Remote Care test name.
        /// </summary>
        /// <param name="sTestName">The Remote Care test name.</param>
        public CRemoteCareTest(string sTestName)
            : this()
        {
            // Unrecognised names map to kUnknown, so sName would then read "Unknown".
            m_eTestID = ConvertStringToERemoteCareTestID(sTestName);
        }

        /// <summary>
        /// Constructor with a Remote Care test name.
        /// </summary>
        /// <param name="sTestName">The Remote Care test name.</param>
        /// <param name="eLastResult">The Remote Care test result id.</param>
        /// <param name="eEventType">The Remote Care test event type.</param>
        /// <param name="nLastDuration">The Remote Care test duration.</param>
        /// <param name="dtLastExecuted">The Remote Care test execution time stamp.</param>
        /// <param name="eOccurrenceType">The Remote Care test occurrence type.</param>
        public CRemoteCareTest(string sTestName, ERemoteCareTestResult eLastResult, ERemoteCareEventType eEventType, int nLastDuration, DateTimeOffset dtLastExecuted, ERemoteCareOccurrenceType eOccurrenceType)
            : this()
        {
            // The name is converted to an ID immediately; the original string is not kept, so
            // legacy aliases are written back under their current names.
            m_eTestID = ConvertStringToERemoteCareTestID(sTestName);
            m_eTestResultID = eLastResult;
            m_dtLastExecution = dtLastExecuted;
            m_eTestEventType = eEventType;
            m_nTestDuration = nLastDuration;
            m_eOccurrenceType = eOccurrenceType;
        }

        /// <summary>
        /// Gets the Remote Care test name as string.
        /// </summary>
        /// <value>
        /// The Remote Care test name.
        /// </value>
        public string sName
        {
            // The name is derived from the test ID, not stored.
            get { return this.ToString(); }
        }

        /// <summary>
        /// Gets or sets the Remote Care test last execution time as a string.
        /// </summary>
        /// <value>
        /// The Remote Care test last execution time.
        /// </value>
        public string sLastExecution
        {
            // Gets the last remote care test time as a string.
            get { return ConvertExecutionTimeToString(m_dtLastExecution); }

            // Sets the last remote care test time via a string.
            set { m_dtLastExecution = ConvertStringToExecutionTime(value); }
        }
    
        /// <summary>
        /// Gets or sets the Remote Care test last execution time.
        /// </summary>
        /// <value>
        /// The Remote Care test last execution time.
        /// </value>
        public DateTimeOffset dtLastExecution
        {
            // Gets the last remote care test time.
            get { return m_dtLastExecution; }

            // Sets the last remote care test time.
            set { m_dtLastExecution = value; }
        }

        /// <summary>
        /// Gets or sets the Remote Care test next execution time as a string.
        /// </summary>
        /// <value>
        /// The Remote Care test next execution time.
        /// </value>
        public string sNextExecution
        {
            // Gets the next remote care test time as a string.
            get { return ConvertExecutionTimeToString(dtNextExecution); }

            // Sets the next remote care test time via a string.
            set { m_dtLastExecution = ConvertStringToExecutionTime(value); }
        }
        
        /// <summary>
        /// Gets the Remote Care test next execution time.
        /// </summary>
        /// <value>
        /// The Remote Care test next execution time.
        /// </value>
        public DateTimeOffset dtNextExecution
        {
            // Gets the next remote care test time.
            get { return GetNextExecutionTime(m_eOccurrenceType, m_dtLastExecution); }
        }

        /// <summary>
        /// Gets or sets the Remote Care test identifier.
        /// </summary>
        /// <value>
        /// The Remote Care test identifier.
        /// </value>
        public ERemoteCareTestID eTestID
        {
            // Gets the Remote Care test ID.
            get { return m_eTestID; }
            
            // Sets the Remote Care test ID.
            set { m_eTestID = value; }
        }

        /// <summary>
        /// Gets or sets the Remote Care test duration.
        /// </summary>
        /// <value>
        /// The Remote Care test duration.
        /// </value>
        public int nTestDuration
        {
            // Gets the Remote Care test duration.
            get { return m_nTestDuration; }

            // Sets the Remote Care test duration.
            set { m_nTestDuration = value; }
        }

        /// <summary>
        /// Gets or sets the Remote Care test result identifier.
        /// </summary>
        /// <value>
        /// The Remote Care test result identifier.
        /// </value>
        public ERemoteCareTestResult eTestResultID
        {
            // Gets the Remote Care test result ID.
            get { return m_eTestResultID; }

            // Sets the Remote Care test  result ID.
            set { m_eTestResultID = value; }
        }

        /// <summary>
        /// Gets the Remote Care test result as string.
        /// </summary>
        /// <value>
        /// The Remote Care test result.
        /// </value>
        public string sTestResult
        {
            //  Gets the Remote Care test result as string.
            get { return ConvertERemoteCareTestResultToString(m_eTestResultID); }
        }
    
        /// <summary>
        /// Gets or sets the Remote Care test event type.
        /// </summary>
        /// <value>
        /// The Remote Care test event type.
        /// </value>
        public ERemoteCareEventType eTestEventType
        {
            // Gets the Remote Care test event type.
            get { return m_eTestEventType; }

            // Sets the Remote Care test event type.
            set { m_eTestEventType = value; }
        }

        /// <summary>
        /// Gets or sets the Remote Care test occurrence type.
        /// </summary>
        /// <value>
        /// The Remote Care test occurrence type.
        /// </value>
        public ERemoteCareOccurrenceType eOccurrenceType
        {
            // Gets the Remote Care test occurrence type.
            get { return m_eOccurrenceType; }

            // Sets the Remote Care test occurrence type.
            set { m_eOccurrenceType = value; }
        }

        /// <summary>
        /// Gets or sets the remote care test result summary.
        /// </summary>
        /// <value>
        /// The remote care test result summary.
        /// </value>
        public string sTestResultSummary
        {
            get { return m_sTestResultSummary; }
            set { m_sTestResultSummary = value; }
        }

        /// <summary>
        /// Gets or sets the remote care test result details.
        /// </summary>
        /// <value>
        /// The remote care test result details.
        /// </value>
        public string sTestResultDetails
        {
            get { return m_sTestResultDetails; }
            set { m_sTestResultDetails = value; }
        }

        #region RemoteCareTest Occurrence Helper Functions

        /// <summary>
        /// Gets the RemoteCare execution time depending on the occurrence type.
        /// </summary>
        /// <param name="eOccurrenceType">The Remote Care occurrence type.</param>
        /// <param name="dtLastExecution">The date of the last execution as DateTime.</param>
        /// <returns>The DateTime of the next time should be executed.</returns>
        private DateTimeOffset GetNextExecutionTime(ERemoteCareOccurrenceType eOccurrenceType, DateTimeOffset dtLastExecution)
        {
            // kEveryTime and unknown occurrences are due again at the last execution time itself.
            DateTimeOffset dtNextExecution = dtLastExecution;

            switch (eOccurrenceType)
            {
                case ERemoteCareOccurrenceType.kEveryTime:
                    dtNextExecution = dtLastExecution;
                    break;
                case ERemoteCareOccurrenceType.kDaily:
                    dtNextExecution = dtLastExecution.AddDays(1);
                    break;
                case ERemoteCareOccurrenceType.kWeekly:
                    dtNextExecution = dtLastExecution.AddDays(7);
                    break;
                case ERemoteCareOccurrenceType.kMonthly:
                    // AddMonths clamps to month end, e.g. 31 January plus one month gives 28 or 29
                    // February.
                    dtNextExecution = dtLastExecution.AddMonths(1);
                    break;
                default:
                    dtNextExecution = dtLastExecution;
                    break;
            }

            return dtNextExecution;
        }
        #endregion

        /// <summary>
        /// Determines whether a test is scheduled to be executed on a certain ERemoteCareEventType.
        /// </summary>
        /// <param name="eEventType">The Remote Care event type.</param>
        /// <returns>A boolean.</returns>
        public bool IsScheduled(ERemoteCareEventType eEventType)
        {
            bool match = false;

            // A non-zero bitwise AND means the test's trigger shares at least one flag with the
            // requested event, e.g. a combined startup-and-shutdown trigger matches a startup
            // request.
            if ((m_eTestEventType & eEventType) > 0)
            {
                if (m_eOccurrenceType == ERemoteCareOccurrenceType.kEveryTime)
                {
                    match = true;
                }
                else
                {
                    // Only UTC calendar dates are compared, so a daily test run at 23:00 UTC is
                    // due again from 00:00 UTC next day, not 24 hours later.
                    if (dtNextExecution.UtcDateTime.Date.CompareTo(System.DateTime.UtcNow.Date) <= 0)
                    {
                        match = true;
                    }
                }
            }

            return match;
        }

        #region ConvertToString
        /// <summary>
        /// Converts a string to a RemoteCareEventType enum.
        /// </summary>
        /// <param name="sEventType">The Remote Care event type.</param>
        /// <returns>A RemoteCareEventType enum.</returns>
        public static ERemoteCareEventType ConvertStringToERemoteCareEventType(string sEventType)
        {
            // Strings not listed below, including differently cased ones, give kUnknown.
            ERemoteCareEventType current_eEventType = ERemoteCareEventType.kUnknown;

            switch (sEventType)
            {
                case "Never":
                    current_eEventType = ERemoteCareEventType.kNever;
                    break;

                case "Startup":
                    current_eEventType = ERemoteCareEventType.kStartup;
                    break;

                case "Shutdown":
                    current_eEventType = ERemoteCareEventType.kShutdown;
                    break;

                case "Startup and Shutdown":
                    current_eEventType = ERemoteCareEventType.kStartupShutDown;
                    break;

                case "Idle":
                    current_eEventType = ERemoteCareEventType.kIdle;
                    break;

                case "Idle and Startup":
                    current_eEventType = ERemoteCareEventType.kIdleStartup;
                    break;

                case "Idle and Shutdown":
                    current_eEventType = ERemoteCareEventType.kIdleShutDown;
                    break;

                case "Always":
                    current_eEventType = ERemoteCareEventType.kAlways;
                    break;

                default:
                    current_eEventType = ERemoteCareEventType.kUnknown;
                    break;

            }

            return current_eEventType;
        }

        /// <summary>
        /// Converts a RemoteCareEventType enum to a string.
        /// </summary>
        /// <param name="eEventType">The Remote Care event type.</param>
        /// <returns>A string.</returns>
        public static string ConvertERemoteCareEventTypeToString(ERemoteCareEventType eEventType)
        {
            // Flag combinations without their own named value fall through to "Unknown".
            string eEventType_str = "Unknown";

            switch (eEventType)
            {
                case ERemoteCareEventType.kNever:
                    eEventType_str = "Never";
                    break;

                case ERemoteCareEventType.kStartup:
                    eEventType_str = "Startup";
                    break;

                case ERemoteCareEventType.kShutdown:
                    eEventType_str = "Shutdown";
                    break;

                case ERemoteCareEventType.kStartupShutDown:
                    eEventType_str = "Startup and Shutdown";
                    break;

                case ERemoteCareEventType.kIdle:
                    eEventType_str = "Idle";
                    break;

                case ERemoteCareEventType.kIdleStartup:
                    eEventType_str = "Idle and Startup";
                    break;

                case ERemoteCareEventType.kIdleShutDown:
                    eEventType_str = "Idle and Shutdown";
                    break;

                case ERemoteCareEventType.kAlways:
                    eEventType_str = "Always";
                    break;

                default:
                    eEventType_str = "Unknown";
                    break;

            }

            return eEventType_str;
        }

        /// <summary>
        /// Converts a RemoteCareTestID enum to a string.
        /// </summary>
        /// <param name="eTestID">The Remote Care test ID.</param>
        /// <returns>A string.</returns>
        public static string ConvertERemoteCareTestIDToString(ERemoteCareTestID eTestID)
        {
            // An ID not listed below yields an empty string, which also becomes sName and the
            // saved name attribute.
            string strReturnValue = string.Empty;

            switch (eTestID)
            {
                case ERemoteCareTestID.kUnknown: strReturnValue = "Unknown"; break;
                case ERemoteCareTestID.kAOTFPower: strReturnValue = "AOTFPower"; break;
                case ERemoteCareTestID.kAOTFBoardVoltage: strReturnValue = "AOTFBoardVoltage"; break;
                case ERemoteCareTestID.kAOTFDaughterboard: strReturnValue = "AOTFDaughterboard"; break;
                case ERemoteCareTestID.kAOTFTFCompensation: strReturnValue = "AOTFTFCompensation"; break;
                case ERemoteCareTestID.kPMT: strReturnValue = "PMT"; break;
                case ERemoteCareTestID.kLaserPower: strReturnValue = "LaserPower"; break;
                case ERemoteCareTestID.kAOBS: strReturnValue = "AOBS"; break;
                case ERemoteCareTestID.kSupplyVoltages: strReturnValue = "SupplyVoltages"; break;
                case ERemoteCareTestID.kPDE: strReturnValue = "PDE"; break;
            }

            return strReturnValue;
        }

        /// <summary>
        /// Converts a string to a RemoteCareTestID enum.
        /// </summary>
        /// <param name="sTestName">The Remote Care test name.</param>
        /// <returns>A RemoteCareTestID enum.</returns>
        public static ERemoteCareTestID ConvertStringToERemoteCareTestID(string sTestName)
        {
            ERemoteCareTestID RemoteCareTestIDReturn = ERemoteCareTestID.kUnknown;
            switch (sTestName)
            {
                case "Unknown": RemoteCareTestIDReturn = ERemoteCareTestID.kUnknown; break;
                case "AOTFPower": RemoteCareTestIDReturn = ERemoteCareTestID.kAOTFPower; break;
                case "AOTFBoardVoltage": RemoteCareTestIDReturn = ERemoteCareTestID.kAOTFBoardVoltage; break;
                case "AOTFDaughterboard": RemoteCareTestIDReturn = ERemoteCareTestID.kAOTFDaughterboard; break;
                case "AOTFTFCompensation": RemoteCareTestIDReturn = ERemoteCareTestID.kAOTFTFCompensation; break;
                case "PMT": RemoteCareTestIDReturn = ERemoteCareTestID.kPMT; break;
                case "LaserPower": RemoteCareTestIDReturn = ERemoteCareTestID.kLaserPower; break;
                case "AOBS": RemoteCareTestIDReturn = ERemoteCareTestID.kAOBS; break;
                case "SupplyVoltages": RemoteCareTestIDReturn = ERemoteCareTestID.kSupplyVoltages; break;
                case "PDE": RemoteCareTestIDReturn = ERemoteCareTestID.kPDE; break;

                // some fall back jobs
                case "AOTFVoltage": RemoteCareTestIDReturn = ERemoteCareTestID.kAOTFBoardVoltage; break;   //due backwards compatibility
                case "Voltages": RemoteCareTestIDReturn = ERemoteCareTestID.kSupplyVoltages; break;         //due backwards compatibility
            }

            return RemoteCareTestIDReturn;
        }

        /// <summary>
        /// Converts a RemoteCareTestResult state enum to a string.
        /// </summary>
        /// <param name="eRCTestResult">The Remote Care test result.</param>
        /// <returns>A string.</returns>
        public static string ConvertERemoteCareTestResultToString(ERemoteCareTestResult eRCTestResult)
        {
            string strReturnValue = "Unknown";

            switch (eRCTestResult)
            {
                case ERemoteCareTestResult.kUnknown: strReturnValue = "Unknown"; break;
                case ERemoteCareTestResult.kSuccess: strReturnValue = "Success"; break;
                case ERemoteCareTestResult.kError: strReturnValue = "Error"; break;
                case ERemoteCareTestResult.kCanceled: strReturnValue = "Canceled"; break;
                case ERemoteCareTestResult.kWrongFW: strReturnValue = "WrongFW"; break;
                case ERemoteCareTestResult.kTimeout: strReturnValue = "Timeout"; break;
                case ERemoteCareTestResult.kNoLight: strReturnValue = "NoLight"; break;
                case ERemoteCareTestResult.kMaxNrofTests: strReturnValue = "MaxNrofTests"; break;
                case ERemoteCareTestResult.kSkipped: strReturnValue = "Skipped"; break;
                case ERemoteCareTestResult.kOutofSpecification: strReturnValue = "OutofSpecification"; break;
            }

            return strReturnValue;
        }

        /// <summary>
        /// Converts a string to a RemoteCareTestIDResult enum.
        /// </summary>
        /// <param name="sTestResult">The Remote Care test result.</param>
        /// <returns>A RemoteCareTestResult enum.</returns>
        public static ERemoteCareTestResult ConvertStringToERemoteCareTestResultID(string sTestResult)
        {
            ERemoteCareTestResult RemoteCareTestResult = ERemoteCareTestResult.kUnknown;
            switch (sTestResult)
            {
                case "Unknown": RemoteCareTestResult = ERemoteCareTestResult.kUnknown; break;
                case "Success": RemoteCareTestResult = ERemoteCareTestResult.kSuccess; break;
                case "Error": RemoteCareTestResult = ERemoteCareTestResult.kError; break;
                case "Canceled": RemoteCareTestResult = ERemoteCareTestResult.kCanceled; break;
                case "WrongFW": RemoteCareTestResult = ERemoteCareTestResult.kWrongFW; break;
                case "Timeout": RemoteCareTestResult = ERemoteCareTestResult.kTimeout; break;
                case "NoLight": RemoteCareTestResult = ERemoteCareTestResult.kNoLight; break;
                case "MaxNrofTests": RemoteCareTestResult = ERemoteCareTestResult.kMaxNrofTests; break;
                case "Skipped": RemoteCareTestResult = ERemoteCareTestResult.kSkipped; break;
                case "OutofSpecification": RemoteCareTestResult = ERemoteCareTestResult.kOutofSpecification; break;

                //fallback jobs
                case "Failed": RemoteCareTestResult = ERemoteCareTestResult.kError; break;                //due backwards compatibility
                case "Passed": RemoteCareTestResult = ERemoteCareTestResult.kSuccess; break;              //due backwards compatibility
                case "TimeOut": RemoteCareTestResult = ERemoteCareTestResult.kTimeout; break;
            }

            return RemoteCareTestResult;
        }

        /// <summary>
        /// Converts a RemoteCareTest execution time to a string.
        /// </summary>
        /// <param name="dtTestTime">The Remote Care test time.</param>
        /// <returns>A string in the format: yyyy-MM-ddTHH:mm:ss plus utc offest.</returns>
        public static string ConvertExecutionTimeToString(DateTimeOffset dtTestTime)
        {
            // The date and time written are UTC, yet the local offset is appended, e.g. 10:00 at
            // +02:00 is written "2020-05-04T08:00:00T+0200".
            string sTestTime = dtTestTime.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ss");
            sTestTime += (dtTestTime.Offset >= TimeSpan.Zero) 
                                     ? string.Format("T+{0:00}{1:00}", dtTestTime.Offset.Hours, dtTestTime.Offset.Minutes) 
                                     : string.Format("T-{0:00}{1:00}", -dtTestTime.Offset.Hours, -dtTestTime.Offset.Minutes);

            return sTestTime;
        }

        /// <summary>
        /// Converts a string in the format: yyyy-MM-ddTHH:mm:ss+hhmm to a DateTimeOffset object.
        /// </summary>
        /// <param name="sTestTime">The Remote Care test time.</param>
        /// <returns>A DateTimeOffset.</returns>
        public static DateTimeOffset ConvertStringToExecutionTime(string sTestTime)
        {
            // Any string that fails to parse yields 1 January 1900, which makes non-everytime
            // tests due at once.
            DateTime dtReturnValue = new DateTime(1900, 1, 1, 0, 0, 0);
            string dateSeparators = "-:T+";

            try
            {
                // Splitting on "-", ":", "T" and "+" leaves seven fields for a positive offset,
                // e.g. "2020-05-04T08:00:00T+0200" gives 2020, 05, 04, 08, 00, 00, 0200.
                string[] split = sTestTime.Split(dateSeparators.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // Fewer than seven fields leave the 1900 default in place.
                if (split.Length > 6)
                {
                    int nYear = int.Parse(split[0]);
                    int nMonth = int.Parse(split[1]);
                    int nDay = int.Parse(split[2]);

                    int nHour = int.Parse(split[3]);
                    int nMinute = int.Parse(split[4]);
                    int nSecond = int.Parse(split[5]);

                    int nTimeZoneOffsetHHmm = int.Parse(split[6]);
                    // The offset digits are read as hhmm, e.g. 0200 gives 2 hours 0 minutes and
                    // 0530 gives 5 hours 30 minutes.
                    TimeSpan tsUTCOffset = new TimeSpan(nTimeZoneOffsetHHmm / 100, nTimeZoneOffsetHHmm % 100, 0);
                    if (sTestTime.Contains("T-"))
                    {
                        tsUTCOffset = tsUTCOffset.Negate();
                    }
                    
                    dtReturnValue = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond);
                    // Adding the offset to the stored UTC time gives local wall-clock time; the
                    // result converts to a DateTimeOffset via an unspecified-kind DateTime, so it
                    // takes the local zone's offset.
                    dtReturnValue = dtReturnValue + tsUTCOffset;
                }
            }
            catch
            {
            }

            return dtReturnValue;
        }

        /// <summary>
        /// Converts a RemoteCareOccurrence enum to a string.
        /// </summary>
        /// <param name="eOccurrenceType">The Remote Care occurrence type.</param>
        /// <returns>A string.</returns>
        public static string ConvertETestOccurrenceTypeToString(ERemoteCareOccurrenceType eOccurrenceType)
        {
            string te_csOccurrenceType = "Unknown";

            switch (eOccurrenceType)
            {
                
                case ERemoteCareOccurrenceType.kUnknown:
                    te_csOccurrenceType = "Unknown";
                    break;

                case ERemoteCareOccurrenceType.kEveryTime:
                    te_csOccurrenceType = "Everytime";
                    break;

                case ERemoteCareOccurrenceType.kDaily:
                    te_csOccurrenceType = "Daily";
                    break;

                case ERemoteCareOccurrenceType.kWeekly:
                    te_csOccurrenceType = "Weekly";
                    break;

                case ERemoteCareOccurrenceType.kMonthly:
                    te_csOccurrenceType = "Monthly";
                    break;

                default:
                    te_csOccurrenceType = "Unknown";
                    break;

            }
            return te_csOccurrenceType;
        }



        /// <summary>
        /// Converts a string to a RemoteCareOccurrenceType enum.
        /// </summary>
        /// <param name="sOccurrenceType">The Remote Care occurrence type.</param>
        /// <returns>A RemoteCareOccurrenceType enum.</returns>
        public static ERemoteCareOccurrenceType ConvertStringToETestOccurrenceType(string sOccurrenceType)
        {
            ERemoteCareOccurrenceType current_eOccurrence = ERemoteCareOccurrenceType.kUnknown;
            // Names are case-sensitive; "EveryTime" or unlisted strings give kUnknown.
            switch (sOccurrenceType)
            {
                case "Unknown":
                    current_eOccurrence = ERemoteCareOccurrenceType.kUnknown;
                    break;
                case "Everytime":
                    current_eOccurrence = ERemoteCareOccurrenceType.kEveryTime;
                    break;
                case "Daily":
                    current_eOccurrence = ERemoteCareOccurrenceType.kDaily;
                    break;
                case "Weekly":
                    current_eOccurrence = ERemoteCareOccurrenceType.kWeekly;
                    break;
                case "Monthly":
                    current_eOccurrence = ERemoteCareOccurrenceType.kMonthly;
                    break;
            }

            return current_eOccurrence;
        }
       
        #endregion

        #region Overrides
        /// <inheritdoc/>
        public override string ToString()
        {
            return ConvertERemoteCareTestIDToString(m_eTestID);
        }
        #endregion

        #region Sort

        #region Comparers

        /// <summary>
        /// Compare two RemoteCareTests in combination: eOccurrenceType THEN dtExecutionTime
        /// </summary>
        public static Comparison<CRemoteCareTest> ORDERBYOccurrenceTypeTHENExecutionTime = (Test1, Test2) =>
        {
            // Sorts by the enum's ordinal value first, then by the computed next execution time.
            if (Test1.eOccurrenceType != Test2.eOccurrenceType)
                return Test1.eOccurrenceType.CompareTo(Test2.eOccurrenceType);
            else
                return Test1.dtNextExecution.CompareTo(Test2.dtNextExecution);
        };

        /// <summary>
        /// Compare two RemoteCareTests by eOccurrenceType.
        /// </summary>
        public static Comparison<CRemoteCareTest> ORDERBYOccurrenceType = (Test1, Test2) =>
        {
            return Test1.eOccurrenceType.CompareTo(Test2.eOccurrenceType);
        };

        /// <summary>
        /// Compare two RemoteCareTests by dtExecutionTime.
        /// </summary>
        public static Comparison<CRemoteCareTest> ORDERBYExecutionTime = (Test1, Test2) =>
        {
            return Test1.dtNextExecution.CompareTo(Test2.dtNextExecution);
        };

        /// <summary>
        /// Compare two RemoteCareTests by their name.
        /// </summary>
        public static Comparison<CRemoteCareTest> ORDERBYName = (Test1, Test2) =>
        {
            // Uses the culture-sensitive string comparison of the derived names.
            return Test1.sName.CompareTo(Test2.sName);
        };

        #endregion

        #endregion

        private ERemoteCareTestID       m_eTestID;                      // RemoteCare test name

        private ERemoteCareTestResult   m_eTestResultID;                // RemoteCare test result
        
        private ERemoteCareEventType    m_eTestEventType;               // RemoteCare test event name

        /// <summary>
        /// Version 1 files are scaled into this unit when read, so it holds at most about 2147
        /// seconds before overflowing int.
        /// </summary>
        private int                     m_nTestDuration;                // RemoteCare test duration in micro seconds

        private string                  m_sTestResultSummary;           // A summary for the result of the test

        private string                  m_sTestResultDetails;           // Details of the result of the test

        private DateTimeOffset          m_dtLastExecution;              // RemoteCare test time

        private ERemoteCareOccurrenceType   m_eOccurrenceType;          // RemoteCare test occurence
   }
}
