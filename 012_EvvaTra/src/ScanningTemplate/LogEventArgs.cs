/*
 * Same shape as LogDetailsEventArgs but without the stack trace: a level, message and exception
 * fixed at construction.
 */
using System;
using EvvaTra.Common;

namespace EvvaTra.ScanningTemplate
{
    public class LogEventArgs:EventArgs, ICloneable
    {
        private readonly ELogLevel logLevel;
        private readonly Exception logException;
        private readonly string logMessage;
        /// <summary>
        /// Shallow copy; the clone shares the original's Exception object.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public LogEventArgs(ELogLevel logLevel, string logMessage,Exception logException)
        {
            // There are no null checks, so the message and the exception may be null.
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

        public string LogMessage
        {
            get { return logMessage; }
        
        }
    }
}
