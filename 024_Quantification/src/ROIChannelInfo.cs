using System;

namespace Quantification
{
    /// <summary>
    /// One entry of a chart selection list: the selector it belongs to (e.g. "ROIs" or
    /// "Channels"), its value in the results (name), the text shown for it and whether it is
    /// selected.
    /// </summary>
    public class ROIChannelInfo
    {
        public string SelectorName = "";
        public string name = "";
        public string Text = "";
        public bool Selected = false;

        public ROIChannelInfo()
        {
        }
    }
}
