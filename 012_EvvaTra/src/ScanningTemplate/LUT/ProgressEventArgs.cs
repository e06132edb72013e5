/*
 * Mutable event data for progress reports: a module name, a text, and a minimum, maximum and
 * current value, all set through properties after the parameterless constructor.
 */
using System;

namespace EvvaTra.ScanningTemplate.LUT
{
    #region Class ProgressEventArgs
    public class ProgressEventArgs : EventArgs
    {
        #region Private Instances
        /// <summary>
        /// Strings start empty rather than null and the ints start at 0, so an args object sent
        /// unfilled shows an empty range, 0 to 0.
        /// </summary>
        private string _modulName = string.Empty;
        private string _progressText = string.Empty;
        private int _minValue = 0;
        private int _maxValue = 0;
        private int _progressValue = 0;
        #endregion

        #region Constructor
        public ProgressEventArgs() { }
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

        /// <summary>
        /// No setter checks its input, so ProgressValue may lie outside MinValue to MaxValue, and
        /// MaxValue may be below MinValue.
        /// </summary>
        public int ProgressValue
        {
            get { return _progressValue; }
            set { _progressValue = value; }
        }
        #endregion
    }
    #endregion Class ProgressEventArgs
}
