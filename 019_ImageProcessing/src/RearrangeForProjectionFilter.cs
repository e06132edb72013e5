/*
 * Describes a tightly packed, planar layout for the input image's samples. In that layout each
 * dimension's byte increment is the product of the sample size and all earlier dimension sizes,
 * and the channels lie one after another. The OutputImage getter checks the input with
 * Filter.VerifyImage and then creates an image from that description.
 */
using System;
using TaldeVel;

namespace ImageProcessing
{
	public abstract class RearrangeForProjectionFilter: ImageToImageFilter, IDisposable
	{
		protected override DMImageDescription CreateOutputImageDescription()
		{
			ulong							newMemBytes;
			int								i;
			DMImageDescription				imageDesc = null, outImageDesc;
			DMDimensionDescription			dim = null;
			DMChannelDescription			chan = null;
			int								res;

			imageDesc = m_pInputImage.GetImageDescription();
			outImageDesc = imageDesc.Clone() as DMImageDescription;
			res = (int)(outImageDesc.GetChannelDescription(0).Resolution);
			// Bytes per sample are rounded up; for example, 12 bits gives 1 plus 1 for the
			// remainder, so 2 bytes.
			newMemBytes = (ulong)(res >> 3);
			if((res % 8) != 0)
				newMemBytes++;
			// For 2-byte samples and sizes 100, 50 and 10, the increments become 2, 200 and 10000,
			// and newMemBytes ends at 100000, the size of one channel.
			for(i = 0; i < outImageDesc.NumberOfDimensions; i++)
			{
				dim = outImageDesc.GetDimDescription(i);
				dim.MemoryIncrement.BytesInc = newMemBytes;
				newMemBytes *= dim.NumberOfElements;
			}
			for(i = 0; i < outImageDesc.NumberOfChannels; i++)
			{
				chan = outImageDesc.GetChannelDescription(i);
				// Channel i starts at i times the size of one channel.
				chan.MemoryOffset.BytesInc = newMemBytes*(ulong)i;
			}
			return outImageDesc;
		}
		public RearrangeForProjectionFilter()
		{
		}
		private void ReleaseResources()
		{
		}
		public override TaldeVel.IImage OutputImage
		{
			get
			{
				DMImageDescription		desc = null;
				DMImage					image = null;

				// Returns null when the input fails the check with 3 passed to VerifyImage.
				if(Filter.VerifyImage(m_pInputImage, 3) == false)
					return null;

				desc = CreateOutputImageDescription();

				image = null;
				image = DMImage.CreateNewImage("RearrangeTemp", System.DateTime.Now.ToString("yyyy_MM_dd G.\\a\\t.hh:mm:ss.fff"), desc) as DMImage;
				return null;
			}
		}
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
				ReleaseResources();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
