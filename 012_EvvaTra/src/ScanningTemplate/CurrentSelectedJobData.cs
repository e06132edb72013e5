/*
 * Holds the ID, name and EJOBTYPE of one job as a plain record. The constructor sets all three.
 */
using System;

namespace EvvaTra.ScanningTemplate
{
    public class CurrentSelectedJobData
    {
        public CurrentSelectedJobData(int jobID, string jobName, EJOBTYPE jobType)
        {
            JobID = jobID;
            JobName = jobName;
            JobType = jobType;
        }

        public Int32 JobID { get; set; }

        public string JobName { get; set; }

        public EJOBTYPE JobType { get; set; }
    }
}
