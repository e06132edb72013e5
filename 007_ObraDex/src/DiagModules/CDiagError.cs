/*
 * CDiagError holds one diagnostic result code and converts it to and from a fixed display text, so
 * a result can be shown or stored as a string and read back to the same code. The two private
 * switches mirror each other: every text CodeToString returns is matched by a case in
 * StringToCode, giving an exact round trip for all eight codes. DiagModuleException is an
 * exception type for the diagnostics modules that adds only the standard constructors.
 */
using System;
using System.Runtime.Serialization;

namespace ObraDex.DiagModules
{
    public class CDiagError
    {
        /// <summary>
        /// Members after eNone get implicit values counting on from 3, so eWrongFW is 4 and
        /// eMaxNrOfTests is 7.
        /// </summary>
        public enum eDiagErrorCode { eSuccess = 0, eError = 1, eCanceled = 2, eNone = 3, eWrongFW, eTimeOut, eNoLight, eMaxNrOfTests };

        eDiagErrorCode m_eDiagError;
        public eDiagErrorCode eDiagError
        {
            get { return m_eDiagError; }
            set { m_eDiagError = value; }
        }

        /// <summary>
        /// A default-built result starts as eNone, not eSuccess, so it shows "None" until a code is
        /// set.
        /// </summary>
        public CDiagError()
        {
            m_eDiagError = eDiagErrorCode.eNone;
        }

        public CDiagError(String sErrorCode)
        {
            m_eDiagError = StringToCode(sErrorCode);
        }

        public CDiagError(eDiagErrorCode eErrorCode)
        {
            m_eDiagError = eErrorCode;
        }

        public override string ToString()
        {
            return CodeToString(m_eDiagError);
        }

        /// <summary>
        /// An integer cast to eDiagErrorCode outside 0 to 7 matches no case and yields an empty
        /// string rather than throwing.
        /// </summary>
        private string CodeToString(eDiagErrorCode eDiagError)
        {
            String sDiagError = String.Empty;
            switch (eDiagError)
            {
                case eDiagErrorCode.eSuccess:
                    sDiagError = "Passed";
                    break;

                case eDiagErrorCode.eError:
                    sDiagError = "Failed";
                    break;

                case eDiagErrorCode.eCanceled:
                    sDiagError = "Canceled";
                    break;

                case eDiagErrorCode.eNone:
                    sDiagError = "None";
                    break;

                case eDiagErrorCode.eWrongFW:
                    sDiagError = "Wrong FirmwareVersion";
                    break;

                case eDiagErrorCode.eTimeOut:
                    sDiagError = "TimeOut";
                    break;

                case eDiagErrorCode.eNoLight:
                    sDiagError = "NoLight";
                    break;

                case eDiagErrorCode.eMaxNrOfTests:
                    sDiagError = "Max Number of Tests reached";
                    break;
            }

            return sDiagError;
        }

        /// <summary>
        /// Matching is exact and case-sensitive; null or any unknown text, such as "passed" in
        /// lower case, falls through every case and gives eNone.
        /// </summary>
        private eDiagErrorCode StringToCode(String sErrorCode)
        {
            eDiagErrorCode eCode = eDiagErrorCode.eNone;
            switch(sErrorCode)
            {
                case "Passed":
                    eCode = eDiagErrorCode.eSuccess;
                    break;

                case "Failed":
                    eCode = eDiagErrorCode.eError;
                    break;

                case "Canceled":
                    eCode = eDiagErrorCode.eCanceled;
                    break;

                case "None":
                    eCode = eDiagErrorCode.eNone;
                    break;

                // This text must stay identical to the one in CodeToString, or a stored "Wrong
                // FirmwareVersion" would read back as eNone.
                case "Wrong FirmwareVersion":
                    eCode = eDiagErrorCode.eWrongFW;
                    break;

                case "TimeOut":
                    eCode = eDiagErrorCode.eTimeOut;
                    break;

                case "NoLight":
                    eCode = eDiagErrorCode.eNoLight;
                    break;

                case "Max Number of Tests reached":
                    eCode = eDiagErrorCode.eMaxNrOfTests;
                    break;
            }

            return eCode;
        }
    }

    [Serializable()]
    public class DiagModuleException : System.Exception
    {
        public DiagModuleException() { }
        public DiagModuleException(string message) : base(message) { }
        public DiagModuleException(string message, System.Exception inner) : base(message, inner) { }
        /// <summary>
        /// Together with the Serializable attribute, this constructor lets the runtime rebuild the
        /// exception from serialized data.
        /// </summary>
        protected DiagModuleException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
