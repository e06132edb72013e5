/*
 * Defines the event data passed with progress and error notifications. ProgressEventArgs is a
 * mutable holder whose fields default to an empty string and zeros, so the parameterless
 * constructor gives a blank report that can be filled through its setters. ExceptionEventArgs is
 * fixed at construction and has only getters. ExceptionEventHandler is the delegate type for error
 * events that carry ExceptionEventArgs.
 */
using System;

namespace ALRATO.IA
{
    #region Class ProgressEventArgs
    /// <summary>
    /// Carries the same five values that OnProgress takes.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        #region Private Instances
        private string _modulName = string.Empty;
        private string _progressText = string.Empty;
        private int _minValue = 0;
        private int _maxValue = 0;
        private int _progressValue = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field at its initializer: empty strings, and 0 for the three numbers.
        /// </summary>
        public ProgressEventArgs() { }

        /// <summary>
        /// Values are stored as given, with no check that minValue &lt;= progressValue &lt;=
        /// maxValue; Addition and Normalize pass 0, the image height and the current row.
        /// </summary>
        public ProgressEventArgs(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            _modulName = modulName;
            _progressText = progressText;
            _minValue = minValue;
            _maxValue = maxValue;
            _progressValue = progressValue;
        }
        #endregion

        #region Class interface
        public string ModulName
        {
            get { return _modulName; }
            set { _modulName = value; }
        }

        public string ProgressText
        {
            get { return _progressText; }
            set { _progressText = value; }
        }

        public int MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        public int MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public int ProgressValue
        {
            get { return _progressValue; }
            set { _progressValue = value; }
        }
        #endregion
    }
    #endregion Class ProgressEventArgs

    #region Class ExceptionEventArgs
    /// <summary>
    /// Handler for error events.
    /// </summary>
    public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);

    /// <summary>
    /// Carries the same four values that OnException takes.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor and never changed, since the class has no setters.
        /// </summary>
        private string _modulName;
        private string _exceptionText;
        private int _exceptionNumber;
        /// <summary>
        /// The importance is kept as the FSException value passed in; nothing here interprets it.
        /// </summary>
        private FSException _exceptionImportance;

        public ExceptionEventArgs(string modulName, string exceptionText, int exceptionNumber, FSException exceptionImportance)
        {
            _modulName = modulName;
            _exceptionText = exceptionText;
            _exceptionNumber = exceptionNumber;
            _exceptionImportance = exceptionImportance;
        }

        public string ModulName
        {
            get { return _modulName; }
        }

        public string ExceptionText
        {
            get { return _exceptionText; }
        }

        public int ExceptionNumber
        {
            get { return _exceptionNumber; }
        }

        public FSException ExceptionImportance
        {
            get { return _exceptionImportance; }
        }
    }
    #endregion Class ExceptionEventArgs
}
