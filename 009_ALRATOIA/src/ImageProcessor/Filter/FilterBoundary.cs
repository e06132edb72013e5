/*
 * Wraps the boundary filter as an IImageProcess: the kernel chosen at construction, Laplace8_3x3
 * by default, is applied by a new Filter on every Apply call.
 */
using System.Drawing;

namespace ALRATO.IA.ImageProcessor.Filter
{
    public class FilterBoundary : IImageProcess
    {
        FSBoundaryFilter boundaryFilter = FSBoundaryFilter.Laplace8_3x3;

        public FilterBoundary()
        {

        }

        public FilterBoundary(FSBoundaryFilter boundaryFilter)
        {
            this.boundaryFilter = boundaryFilter;
        }

        public Bitmap Apply(Bitmap srcImg)
        {
            Filter filter = new Filter();
            return filter.ApplyBoundaryFilterToImage(srcImg, boundaryFilter);
        }
    }
}
