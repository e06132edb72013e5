/*
 * Holds one job's settings (a live-image flag, a selected list index, a name and an unsigned id)
 * and copies them through ICloneable. Clone builds a fresh instance and assigns all four
 * properties, which are value types or an immutable string, so the copy shares no mutable state
 * with the original.
 */
using System;
using log4net;
using EvvaTra.Common;



namespace EvvaTra.GUILibrary.ScanningTemplate.ValneNix
{
    public class JobData : ICloneable
    {
        [IsTested]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        public JobData()
        {
        }

        #region ICloneable Members

        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        [IsTested]
        public object Clone()
        {
            JobData job = new JobData();
            job.ActivatedForLiveImage = ActivatedForLiveImage;
            job.SelectedListItem = SelectedListItem;
            job.JobName = JobName;
            job.JobId = JobId;

            return job;
        }

        [IsTested]
        [Author("John Doe", Version = 1, Date = "10.08.2010")]
        public bool ActivatedForLiveImage { get; set; }

        [IsTested]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        public int SelectedListItem { get; set; }

        [IsTested]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        public string JobName { get; set; }

        [IsTested]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        public uint JobId { get; set; }

        #endregion
    }
}
