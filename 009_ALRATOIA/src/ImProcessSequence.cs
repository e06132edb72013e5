using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA
{
	/// <summary>
	/// This class manage a sorted list of defined image processing
	/// steps.
	/// </summary>
	public class ImProcessSequence : CollectionBase, IImageProcess
	{
		/// <summary>
		/// Return a specified IImageProcess
		/// </summary>
		public IImageProcess this[int index]
		{
			get 
			{
				return(IImageProcess) InnerList[index] ;
			}
		}

		/// <summary>
		/// Add a processing step to the sequence
		/// We use an IImageProcess, so that all type
		/// of processing steps can we add to the sequence
		/// </summary>
		/// <param name="processStep">object to process</param>
		public void Add(IImageProcess processStep)
		{
			InnerList.Add(processStep);
		}

		/// <summary>
		/// Apply the specified processing on the image.
		/// </summary>
		/// <param name="srcImg">image to process</param>
		/// <returns>the result of a processing row</returns>
		public Bitmap Apply(Bitmap srcImg)
		{
			Bitmap dstImg = null;
			Bitmap tmpSrcImg = null;

			int i;
			int count = InnerList.Count;
					
			// With no steps the same bitmap object is returned, not a copy.
			if (count == 0) return srcImg;			// if empty, return original image

            dstImg = ((IImageProcess)InnerList[0]).Apply(srcImg);

            // Each step consumes the output of the one before it, so the order of Add calls is the
            // processing order. Intermediate bitmaps are not disposed here.
            for (i = 1;i < count;i++)					// apply all image processings
            {
                tmpSrcImg = dstImg;
                dstImg = ((IImageProcess)InnerList[i]).Apply(tmpSrcImg);
            }
			return dstImg;
		}
	}
}
