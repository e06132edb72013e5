/*
 * Event data for a log entry: its level, message, exception and stack trace, set once in the
 * constructor and exposed through read-only properties.
 */
using System;
using System.Diagnostics;
using EvvaTra.Common;

namespace EvvaTra.ScanningTemplate
{
    public class LogDetailsEventArgs:EventArgs, ICloneable
    {
        private readonly ELogLevel logLevel;
        private readonly StackTrace logStackTrace;
        private readonly Exception logException;
        private readonly string logMessage;
        /// <summary>
        /// MemberwiseClone is shallow, so the copy refers to the same Exception and StackTrace
        /// objects as the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public LogDetailsEventArgs(ELogLevel logLevel, string logMessage, Exception logException, StackTrace logStackTrace)
        {
            // Arguments are stored as given, so a null exception or stack trace stays null in the
            // properties.
            this.logStackTrace = logStackTrace;
            this.logException = logException;
            this.logMessage=logMessage;
            this.logLevel = logLevel;
        }

        public ELogLevel LogLevel
        {
            get {return logLevel;}

        }

        public Exception LogException
        {
            get {return logException; }        
        }

        public StackTrace LoggedStackTrace
        {
            get { return logStackTrace; }
        }

        public string LogMessage
        {
            get { return logMessage; }
        
        }
    }
}
