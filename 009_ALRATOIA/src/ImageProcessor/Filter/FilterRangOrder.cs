/*
 * Wraps Filter's rank-order filtering with a stored window size and method, defaulting to a median
 * with size 3.
 */
using System.Drawing;

namespace ALRATO.IA.ImageProcessor.Filter
{
    public class FilterRangOrder : IImageProcess
    {
        FSRankOrderMethod rankOrderMethod = FSRankOrderMethod.Median;
        int size = 3;
        public FilterRangOrder() { }
        public FilterRangOrder(int size,FSRankOrderMethod rankOrderMethod)
        {
            this.rankOrderMethod = rankOrderMethod;
            // Size must be odd and between 3 and 25; any other value falls back to 3, so 8 becomes
            // 3 while 9 is kept.
            if (size < 3 || size > 25 || size % 2 == 0)
            {
                size = 3;
            }
            this.size = size;
        }

        public Bitmap Apply(Bitmap srcImg)
        {
             Filter filter = new Filter();
            return filter.ApplyRankOrderFilterToImage(srcImg, size, rankOrderMethod);
        }


    }
}
