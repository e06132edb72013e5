using System;
using System.Drawing;

namespace CommonDataStructures.ROIs
{
    /// <summary>
    /// A horizontal run of consecutive pixels beginning at Start.
    /// </summary>
    public struct PixelRun
    {
        public Point Start;             //Start coordinates of the run
        public ulong MemOffset;         //Memory offset between two runs
        public ushort RunLength;        //Number of pixels belonging to the current run
    }
}
