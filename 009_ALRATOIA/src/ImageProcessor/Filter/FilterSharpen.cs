/*
 * Sharpens a bitmap by subtracting an edge image or a smoothed image from it, with the method
 * chosen by the stored FSSharpen value. Each branch pairs Filter or an IImageProcess wrapper with
 * the Subtraction and Addition arithmetic. Any value that matches no branch returns the input
 * bitmap itself.
 */
using System.Drawing;
namespace ALRATO.IA.ImageProcessor.Filter
{
    public class FilterSharpen : IImageProcess
    {
        FSSharpen sharpen;
        public FilterSharpen() { }
        public FilterSharpen(FSSharpen sharpen)
        {
            this.sharpen = sharpen;
        }
        public Bitmap Apply(Bitmap srcImg)
        {
            IImageProcess op1 = new FilterBlur(FSBlurFilter.Gauss7x7);
            IImageProcess op2 = new FilterBoundary(FSBoundaryFilter.Laplace8_3x3_2);
            IImageProcess op3 = new FilterRangOrder(9, FSRankOrderMethod.Median);
            Filter filter = new Filter();
            ALRATO.IA.Arithmetric.Subtraction SubFilter = new ALRATO.IA.Arithmetric.Subtraction();
            ALRATO.IA.Arithmetric.Addition AddFilter = new ALRATO.IA.Arithmetric.Addition();

            if (sharpen == FSSharpen.High)
            {
                System.Drawing.Bitmap tempBmp = filter.ApplyBoundaryFilterToImage(srcImg, FSBoundaryFilter.Laplace8_3x3);
                return SubFilter.Calc(srcImg, tempBmp);
            }
            else if (sharpen == FSSharpen.Low)
            {
                System.Drawing.Bitmap tempBmp = filter.ApplyBoundaryFilterToImage(srcImg, FSBoundaryFilter.Laplace4_3x3);
                return SubFilter.Calc(srcImg, tempBmp);
            }
            else if (sharpen == FSSharpen.UnsharpMasking)
            {
                // Unsharp masking runs twice: the Gauss 7x7 blur is subtracted to get the detail,
                // the detail is added back, and the same pass is repeated on that result.
                Bitmap tmpImg1 = op1.Apply(srcImg);
                Bitmap tmpImg2 = SubFilter.Calc(srcImg, tmpImg1);
                Bitmap tmpImg3 = AddFilter.Calc(srcImg, tmpImg2);
                Bitmap tmpImg4 = op1.Apply(tmpImg3);
                Bitmap tmpImg5 = SubFilter.Calc(tmpImg3, tmpImg4);
                Bitmap tmpImg6 = AddFilter.Calc(tmpImg3, tmpImg5);
                return tmpImg6;
            }
            else if (sharpen == FSSharpen.LaplaceSharper)
            {
                Bitmap tmpImg1 = op2.Apply(srcImg);
                return SubFilter.Calc(srcImg, tmpImg1);
            }
            else if (sharpen == FSSharpen.RankOrderSharper)
            {
                Bitmap tmpImg1 = op3.Apply(srcImg);
                Bitmap tmpImg2 = SubFilter.Calc(srcImg, tmpImg1);
                // Detail plus (detail plus detail) gives three added copies of the median-removed
                // detail, which are then added to the source; clones are passed as the extra
                // copies.
                Bitmap tmpImg3 = AddFilter.Calc((Bitmap)tmpImg2.Clone(), AddFilter.Calc(tmpImg2, (Bitmap)tmpImg2.Clone()));
                return AddFilter.Calc(srcImg, tmpImg3);
            }
            return srcImg;
        }
    }
}
