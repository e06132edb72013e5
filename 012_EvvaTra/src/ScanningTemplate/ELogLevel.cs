using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;
using log4net.Core;
using log4net.Filter;
using System.ComponentModel;

namespace EvvaTra.ScanningTemplate
{
    #region Distribution of the message calls
    /// <summary>
    /// Values are explicit and not in severity order, so compare levels by name rather than by
    /// numeric value. DEBUG is 1 and INFO is 4.
    /// </summary>
    public enum ELogLevel
    {
        [Description("A simple info for the user")]
        INFO = 4, // use for any authorized user information
        /// <summary>
        /// DEBUG is the lowest value even though it is declared second.
        /// </summary>
        [Description("A debug event has been detected")]
        DEBUG = 1, // use for any developers information
        [Description("A error event has been detected")]
        ERROR = 2, // use for any errors detected running the useres application (petrie dish)
        [Description("A fatal event has been detected")]
        FATAL = 3,
        [Description("A warning has been detected")]
        WARN = 5,

        // Spellings of the members above used by the callers.
        eError = ERROR,
        Error = ERROR,
        LOG_ERROR = ERROR,
        LOG_IS_EXCEPTION = ERROR,
        eFATAL_ERROR = FATAL,
        Warning = WARN,
        Application = INFO,
        ELLERR = ERROR,
        Exception = ERROR,
        FATAL_ERROR = FATAL,
        Fatal = FATAL,
        eERROR = ERROR,
        eException = ERROR,
        eFatal = FATAL,
        eInfo = INFO,
        eIsError = ERROR,
        eLogError = ERROR,
        eLogLevelError = ERROR,
        eLogLevel_ERROR = ERROR,
        elogEnter = DEBUG,
        fatal = FATAL,
        fseLogLevelError = ERROR,
        logFATAL = FATAL,
        log_error = ERROR
    }
    #endregion // Distribution of the message calls
}
