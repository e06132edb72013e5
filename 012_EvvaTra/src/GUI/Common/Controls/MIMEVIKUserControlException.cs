/*
 * Exception type that carries only a message string, which goes straight to the Exception base; it
 * adds no data of its own.
 */
using System;

namespace EvvaTra.GUI.Common.Controls
{
    #region Class MIMEVIKUserControlException
    public class MIMEVIKUserControlException : Exception
    {
        #region Constructor
        public MIMEVIKUserControlException(string message)
            : base(message)
        { }
        #endregion Constructor
    }
    #endregion Class MIMEVIKUserControlException
}
