/*
 * Adapts the blur routine of Filter to IImageProcess, applying the stored FSBlurFilter kind, which
 * is Mean3x3 unless the constructor overrides it, to a bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;

using ALRATO.IA;

namespace ALRATO.IA.ImageProcessor.Filter
{
    public class FilterBlur : IImageProcess
    {
        FSBlurFilter FSBlurFilter = FSBlurFilter.Mean3x3;

        public FilterBlur()
        {

        }

        public FilterBlur(FSBlurFilter FSBlurFilter)
        {
            this.FSBlurFilter = FSBlurFilter;
        }

        public Bitmap Apply(Bitmap srcImg)
        {
            Filter filter = new Filter();
            return filter.ApplyBlurFilterToImage(srcImg, FSBlurFilter);
        }
    }
}
