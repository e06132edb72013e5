/*
 * Exposes six values as typed properties over one DMSubject: four doubles for event and
 * correlation averages, a UInt32 block size and a UInt64 last frame ID. The constructor rejects a
 * null subject, so every later access has a subject to use. Setters write named entries. Getters
 * preset zero and return whatever GetEntry places in the out argument. Nothing in this class calls
 * Submit.
 */
using System;
using TaldeVel;

namespace CyteZo
{
    public class Impl_GISTLCSStatus
    {
        private DMSubject m_LCSSubject = null;

        public Impl_GISTLCSStatus(DMSubject LCSSubject)
        {
            // Throwing here moves the failure from the first property access to construction. The
            // thrown type is the base Exception, so a caller has to catch that type.
            if (null == LCSSubject)
            {
                throw new Exception("DMSubject is nullptr!");
            }
            m_LCSSubject = LCSSubject;
        }
        public Double AverageEventsPerProcessedFramesBlock
        { 
            set { m_LCSSubject.SetEntry("AverageEventsPerProcessedFramesBlock", value); } 
            get { Double ReturnValue = 0.0; m_LCSSubject.GetEntry("AverageEventsPerProcessedFramesBlock", out ReturnValue); return ReturnValue; }
        }
        public Double TotalAverageEventsPerFrame
        { 
            set { m_LCSSubject.SetEntry("TotalAverageEventsPerFrame", value); } 
            get { Double ReturnValue = 0.0; m_LCSSubject.GetEntry("TotalAverageEventsPerFrame", out ReturnValue); return ReturnValue; }
        }
        public Double AverageCrossCorrelation
        { 
            set { m_LCSSubject.SetEntry("AverageCrossCorrelation", value); }      
            get { Double ReturnValue = 0.0; m_LCSSubject.GetEntry("AverageCrossCorrelation", out ReturnValue); return ReturnValue; }
        }
        public Double AverageAutoCorrelation
        { 
            set { m_LCSSubject.SetEntry("AverageAutoCorrelation", value); } 
            get { Double ReturnValue = 0.0; m_LCSSubject.GetEntry("AverageAutoCorrelation", out ReturnValue); return ReturnValue; }
        }
        /// <summary>
        /// Each key string is used by both accessors of its property. Changing it in only one
        /// accessor would make the setter and the getter work on two different entries.
        /// </summary>
        public UInt32 SizeOfProcessedFramesBlock
        { 
            set { m_LCSSubject.SetEntry("SizeOfProcessedFramesBlock", value); } 
            get { UInt32 ReturnValue = 0; m_LCSSubject.GetEntry("SizeOfProcessedFramesBlock", out ReturnValue); return ReturnValue; }
        }
        public UInt64 LastProcessedFrameID
        { 
            set { m_LCSSubject.SetEntry("LastProcessedFrameID", value); } 
            get { UInt64 ReturnValue = 0; m_LCSSubject.GetEntry("LastProcessedFrameID", out ReturnValue); return ReturnValue; }
        }
    }
}
