/*
 * Pairs mosaic grid sizes with arrays of relative offsets and image indices; the full constructor
 * stores the arrays it receives, so the caller and the object share them.
 */
using System.Drawing;
using System;
namespace EvvaTra.ScanningTemplate
{
    public class MosaicImageDataList
    {
        /// <summary>
        /// Defaults to one-element arrays, not empty ones, with both sizes 0.
        /// </summary>
        public MosaicImageDataList()
        {
            XSize = 0;
            YSize = 0;
            ListOfRelativeOffsets = new Point[1];
            SortedImageIndexList = new int[1];
        }

        public MosaicImageDataList(int xSize, int ySize, Point[] listOfRelativeOffsets, int[] sortedImageIndexList)
        {
            XSize = xSize;
            YSize = ySize;
            ListOfRelativeOffsets = listOfRelativeOffsets;
            SortedImageIndexList = sortedImageIndexList;
        }

        public Int32 XSize { get; set; }
        public Int32 YSize { get; set; }
        public Point[] ListOfRelativeOffsets { get; set; }
        public int[] SortedImageIndexList { get; set; }
    }
}
