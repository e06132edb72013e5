/*
 * Exposes a processing subject as typed properties: frame, event list and image IDs as UInt64,
 * correlation and event averages as doubles, a queue length, and the last error code and message.
 * A null subject throws at construction, so the accessors use m_Subject without checks. Each
 * setter writes one named entry. Each getter presets a local, lets GetEntry fill it through an out
 * argument and returns it. This class contains no Submit call.
 */
using System;
using TaldeVel;

namespace CyteZo
{
    public class Impl_GISTStatus
    {
        private DMSubject m_Subject = null;

        public Impl_GISTStatus(DMSubject Subject)
        {
            // A null subject fails here with a plain Exception instead of at the first property
            // access.
            if (null == Subject)
            {
                throw new Exception("DMSubject is nullptr!");
            }
            m_Subject = Subject;
        }

        public UInt64 LastFrameProcessed
        { 
            set { m_Subject.SetEntry("LastFrameProcessed", value); }
            get { UInt64 ReturnValue = 0; m_Subject.GetEntry("LastFrameProcessed", out ReturnValue); return ReturnValue; }
        }
        public UInt64 EventListID
        { 
            set { m_Subject.SetEntry("EventListID", value); } 
            get { UInt64 ReturnValue = 0; m_Subject.GetEntry("EventListID", out ReturnValue); return ReturnValue; }
        }

        public UInt64 ImageID
        { 
            set { m_Subject.SetEntry("ImageID", value); } 
            get { UInt64 ReturnValue = 0; m_Subject.GetEntry("ImageID", out ReturnValue); return ReturnValue; }
        }

        public UInt64 HighresImageID
        { 
            set { m_Subject.SetEntry("HighresImageID", value); } 
            get { UInt64 ReturnValue = 0; m_Subject.GetEntry("HighresImageID", out ReturnValue); return ReturnValue; }
        }

        /// <summary>
        /// These two keys are also used by the LCS status class. The values only meet if both
        /// objects are built over the same subject.
        /// </summary>
        public Double AverageCrossCorrelation
        { 
            set { m_Subject.SetEntry("AverageCrossCorrelation", value); } 
            get { Double ReturnValue = 0.0; m_Subject.GetEntry("AverageCrossCorrelation", out ReturnValue); return ReturnValue; }
        }

        public Double AverageAutoCorrelation
        { 
            set { m_Subject.SetEntry("AverageAutoCorrelation", value); } 
            get { Double ReturnValue = 0.0; m_Subject.GetEntry("AverageAutoCorrelation", out ReturnValue); return ReturnValue; }
        }

        public Double AverageEventsPerFrame
        { 
            set { m_Subject.SetEntry("AverageEventsPerFrame", value); } 
            get { Double ReturnValue = 0.0; m_Subject.GetEntry("AverageEventsPerFrame", out ReturnValue); return ReturnValue; }
        }
        public UInt64 NrOfFramesInQueue
        { 
            set { m_Subject.SetEntry("NrOfFramesInQueue", value); } 
            get { UInt64 ReturnValue = 0; m_Subject.GetEntry("NrOfFramesInQueue", out ReturnValue); return ReturnValue; }
        }

        /// <summary>
        /// The error code and the message are separate entries. Setting only one leaves the other
        /// at its previous value, so a reader can see a new code next to an old message.
        /// </summary>
        public Int32 LastGISTErrorCode
        { 
            set { m_Subject.SetEntry("LastGISTErrorCode", value); } 
            get { Int32 ReturnValue = 0; m_Subject.GetEntry("LastGISTErrorCode", out ReturnValue); return ReturnValue; }
        }

        public String LastGISTErrorMessage
        { 
            set { m_Subject.SetEntry("LastGISTErrorMessage", value); } 
            // The fallback text is only what the local holds before GetEntry runs. The value
            // returned is whatever GetEntry leaves in the out argument.
            get { String ReturnValue = null; ReturnValue = "No error message set."; m_Subject.GetEntry("LastGISTErrorMessage", out ReturnValue); return ReturnValue; }
        }
    }
}
