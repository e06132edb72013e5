using System;
using System.Windows.Forms;

namespace LifFileBrowser
{
    // Describes the offset of a channel's image data
    internal struct ChannelOffsetInfo
    {
        /// <summary>
        /// Offset is unsigned 64-bit so positions past 4 GB in large multi-image files fit.
        /// </summary>
        public int ChannelNr;
        public UInt64 Offset;

        public ChannelOffsetInfo(int ChannelNr, UInt64 Offset)
        {
            this.ChannelNr = ChannelNr;
            this.Offset = Offset;
        }
    }
}
