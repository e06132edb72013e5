using System;

namespace TaldeVel
{
    /// <summary>
    /// DMException is the .NET representation of our C++ DMException class
    /// </summary>          
    public partial class DMException : ApplicationException
    {
        private int m_ErrorCode;

        /// <summary>
        /// Only the code is stored; no message is passed to the base, because Message comes from
        /// GetDescription.
        /// </summary>
        public DMException(int ErrorCode)
        {
            m_ErrorCode = ErrorCode;
        }

        /// <summary>
        /// Error Code as integer value
        /// </summary>
        public int ErrorCode
        {
            get { return m_ErrorCode; }
        }
                   
        //Provides a string representation of an exception, typically containing the names of 
        //the exception, description, and results of the innerexception.
        public override string ToString()
        {
            return base.ToString ();
        }

        //Sets the SerializationInfo object with the InnerExceptionand additional exception 
        //information.
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
                base.GetObjectData (info, context);
        }

        //Gets a message that describes the current exception.
        public override string Message
        {
            get 
            {
                // Computed on every read, so ToString and logs show this text rather than a
                // message fixed at construction.
                return GetDescription();
            }
        }   
    }
}
