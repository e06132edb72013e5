/*
 * Holds a job's name, a pattern flag and an unsigned 32-bit ID in plain backing fields; the
 * setters store any value, including a null name.
 */
using System;

namespace EvvaTra.ScanningTemplate
{
    public class CurrentJobData
    {
        private string jobName;
        private bool isPattern;
        private UInt32 jobID;

        public string JobName
        {
            get { return jobName; }
            set { jobName = value; }
        }

        public bool IsPattern
        {
            get { return isPattern; }
            set { isPattern = value; }
        }

        public UInt32 JobID
        {
            get { return jobID; }
            set { jobID = value; }
        }
    }
}
