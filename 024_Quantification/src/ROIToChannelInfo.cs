using System;
using System.Collections;

namespace Quantification
{
    /// <summary>
    /// What a single-frame calculator keeps per ROI: the ROI status it last evaluated and the
    /// result objects it made for it.
    /// </summary>
    public class ROIToChannelInfo : IDisposable
    {
        public UInt64 LastROISate = 0;
        public ArrayList ChannelTableResults = new ArrayList();
        public ArrayList ChannelGraphResults = new ArrayList();

        public ROIToChannelInfo()
        {
        }

        /// <summary>
        /// Disposes the result objects, which takes them out of their results.
        /// </summary>
        public void Dispose()
        {
            foreach (ResultObject result in ChannelTableResults)
                result.Dispose();
            ChannelTableResults.Clear();
            foreach (ResultObject result in ChannelGraphResults)
                result.Dispose();
            ChannelGraphResults.Clear();
        }
    }
}
