/*
 * Presents one channel of the input image as a two-dimensional image. GetChannel builds a
 * description holding the first two dimensions and the chosen channel, then asks the input for a
 * sub-image at that channel's memory offset.
 */
using System;

using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// Filter interface for image channels
	/// </summary>
	public class ChannelFilter : Filter, IDisposable
	{
		private IImage m_pInputImage;
		public ChannelFilter()
		{
		}

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// Output the channel
		/// </summary>
		public IImage GetChannel(int c)
		{
			DMImageDescription pImageDesc = null;
			DMChannelDescription pChannelDesc = null;

			// Returns null when no input is set or when the index is at or beyond the channel
			// count.
			if (m_pInputImage == null)
				return null;
			else if (c >= m_pInputImage.GetImageDescription().NumberOfChannels)
				return null;

			IImage pImage = null;
			ulong coord = 0;

			pImageDesc = m_pInputImage.GetImageDescription();
			
			// Create internal parameters for the new image
			DMImageDescription pNewImageDesc = new DMImageDescription();

			// Only dimensions 0 and 1 are carried over, so higher dimensions stay at index 0 in
			// the result.
			DMDimensionDescription dim_x = (DMDimensionDescription)pImageDesc.GetDimDescription(0).Clone();
			DMDimensionDescription dim_y = (DMDimensionDescription)pImageDesc.GetDimDescription(1).Clone();

			pNewImageDesc.AddDimDescription(dim_x, true);
			pNewImageDesc.AddDimDescription(dim_y, true);

			// Channel descriptions
			pChannelDesc = (DMChannelDescription)pImageDesc.GetChannelDescription(c).Clone();
			// The channel's offset becomes the sub-image start and the copied channel's offset is
			// reset to 0. A channel at offset 5000 therefore yields a sub-image starting at byte
			// 5000 with its data at the origin.
			coord = pChannelDesc.MemoryOffset.BytesInc;
			pChannelDesc.MemoryOffset.BytesInc = 0;
			pNewImageDesc.AddChannelDescription(pChannelDesc, true);

			pImage = null;
			SubImage pRes = m_pInputImage.GetSubImage(coord, pNewImageDesc);
			pImage = pRes;

			// return the result on the desired interface.
			return pImage;
		}

		public IImage InputImage
		{
			get
			{
				return m_pInputImage;
			}
			set
			{
				m_pInputImage = value;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
