using System;
using System.Drawing;

using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// A class used to generate streams of dimN frames
	/// </summary>
	/// <remarks>
	/// A = frame from A(i, j, k, l)
	/// k and l restricted by upper bounding frame iteration limits
	/// 
	/// A = frame from A(i, j, 0, ..., 0) if no upper bounding is specified
	/// </remarks>
	public class FrameFilter : Filter, IDisposable
	{
		// filter parameters
		private ParameterSet m_Parameters;

		// the amount of frames contained in the N channels
		private long m_FrameCount;

		// good for speed. all frames are downscaled by this factor.
		private int m_DownscalingFactor;

		// reference to the input image
		private IImage m_pInputImage;

		/// <summary>
		/// Starts with no image, a frame count of 0 and a downscaling factor of 1, so GetFrame
		/// returns null until an image is set.
		/// </summary>
		public FrameFilter()
		{
			m_Parameters = new ParameterSet();
			m_FrameCount = 0;
			m_DownscalingFactor = 1;
			m_pInputImage = null;
		}

		private void ReleaseResources()
		{
		}

		public virtual IImage InputImage
		{
			get
			{
				return m_pInputImage;
			}
			set
			{
				m_pInputImage = value;
				// The factor and the frame count are both recomputed whenever the image changes,
				// so GetFrame always uses the current geometry.
				EvaluateParameters();
				UpdateDownscalingFactor();
			}
		}

		public ParameterSet Parameters
		{
			get
			{
				// A copy is returned, so changes only take effect through the setter, which
				// recomputes the factor and the frame count.
				return (ParameterSet)m_Parameters.Clone();
			}
			set
			{
				m_Parameters = (ParameterSet)value.Clone();
				UpdateDownscalingFactor();
				EvaluateParameters();
			}
		}

		public int DownscalingFactor
		{
			get
			{
				return m_DownscalingFactor;
			}
		}
		
		public void ResetParameters()
		{
			m_Parameters = new ParameterSet();
			EvaluateParameters();
			UpdateDownscalingFactor();
		}

		public void EvaluateParameters()
		{
			DMImageDescription pImageDesc = null;

			if (m_pInputImage != null)
			{
				if (m_Parameters.bUseFirstTwoDimsOfImage)
				{
					// Retrieve X and Y dimensions from the given image
					pImageDesc = m_pInputImage.GetImageDescription();

					// An image with fewer than two dimensions keeps the custom dimensions as they
					// are.
					if (pImageDesc.NumberOfDimensions >= 2)
					{
						m_Parameters.CustomFirstDim = pImageDesc.GetDimDescription(0).DimID;
						m_Parameters.CustomSecondDim = pImageDesc.GetDimDescription(1).DimID;
					}
				}

				// also for updating display rectangle
				UpdateFrameCount();
			}
		}

		/// <summary>
		/// Gives the full size of the two frame dimensions, not divided by DownscalingFactor; 0x0
		/// when there is no image.
		/// </summary>
		public Size GetFrameSize()
		{
			if(m_pInputImage != null)
				return CalculateFrameSize(m_pInputImage.GetImageDescription(), m_Parameters.CustomFirstDim, m_Parameters.CustomSecondDim);
			else
				return new Size(0,0);
		}

		public Size CalculateFrameSize(DMImageDescription pImageDesc, EDimIdentifier CustomFirstDim, EDimIdentifier CustomSecondDim)
		{
			int width = 0;
			int height = 0;

			if (pImageDesc != null)
			{
				width = (int)pImageDesc.GetDimDescription(CustomFirstDim).NumberOfElements;
				height = (int)pImageDesc.GetDimDescription(CustomSecondDim).NumberOfElements;
			}

			return new Size(width, height);
		}
		
		public long GetFrameCount()
		{
			return m_FrameCount;
		}
		
		/// <summary>
		/// Returns a single frame of the input image.
		/// </summary>
		/// <returns>
		/// An IImage containing only the in the desired frame value range.
		/// The origin is guaranteedly at 0, 0, 0...
		/// </returns>
		/// <remarks>
		/// Coordinate offset must be non negative.
		/// </remarks>
		public IImage GetFrame(Int64 index)
		{
			DMImageDescription pImageDesc = null;
			DMImageDescription pSubImageDesc = null;

			Int32 i, j, n;
			ulong coord;
			DMDimensionDescription dim, dim_x = null, dim_y = null;
			Int64 z, h;
			IImage pImage = null;
			SubImage pRes = null;

			// An index past the end yields the last frame instead of failing.
			if (index >= m_FrameCount)
			{
				index = m_FrameCount - 1;
			}

			if (m_pInputImage == null)
				return null;

			pImageDesc = m_pInputImage.GetImageDescription();

			// Create internal parameters for the new image
			pSubImageDesc = new DMImageDescription();

			// Adjust the description to be the requested size
			
			// Create dimension X
			dim_x = (DMDimensionDescription)pImageDesc.GetDimDescription(m_Parameters.CustomFirstDim).Clone();
			dim_y = (DMDimensionDescription)pImageDesc.GetDimDescription(m_Parameters.CustomSecondDim).Clone();

			// Subsampling keeps every factor-th element: the stride grows and the count shrinks by
			// integer division, e.g. 1024 elements at 2 bytes with factor 3 become 341 elements at
			// 6 bytes.
			if (m_DownscalingFactor > 1)
			{
				// adjust memory increment to accord with the image subsampling
				dim_y.MemoryIncrement.BytesInc *= (ulong)m_DownscalingFactor;
				dim_y.NumberOfElements /= (ulong)m_DownscalingFactor;
				dim_x.MemoryIncrement.BytesInc *= (ulong)m_DownscalingFactor;
				dim_x.NumberOfElements /= (ulong)m_DownscalingFactor;
			}

			// Keep dimension 0 and 1 on their original place
			pSubImageDesc.AddDimDescription(dim_x, true);
			pSubImageDesc.AddDimDescription(dim_y, true);

			coord = 0;
			// Channel descriptions
			for(n = 0; n < pImageDesc.NumberOfChannels; ++n)
			{
				pSubImageDesc.AddChannelDescription((DMChannelDescription)pImageDesc.GetChannelDescription(n).Clone(), true);
			}

			// calculate offset
			if(pImageDesc.NumberOfDimensions > 2)
			{
				// Ends as the product of all non-frame dimension sizes, the same value
				// CalculateFrameCount returns.
				int divider = 1;

				// compute divider
				for(i = 0; i < pImageDesc.NumberOfDimensions; ++i)
				{
					dim = pImageDesc.GetDimDescription(i);
					if(dim.DimID != m_Parameters.CustomFirstDim
						&& dim.DimID != m_Parameters.CustomSecondDim)
						divider *= (int)pImageDesc.GetDimDescription(i).NumberOfElements;
				}

				z = index;

				// Splits the index into one coordinate per non-frame dimension, the last dimension
				// being most significant. E.g. z=3, t=4, index 7: t=7/3=2, remainder 1 gives z=1.
				for(j = pImageDesc.NumberOfDimensions - 1; j >= 0; --j)
				{
					dim = pImageDesc.GetDimDescription(j);
					if(dim.DimID != m_Parameters.CustomFirstDim
						&& dim.DimID != m_Parameters.CustomSecondDim)
					{
						divider /= (int)dim.NumberOfElements;
						h = z / divider;
						coord += dim.MemoryIncrement.BytesInc * (ulong)h;
						z -= h * divider;
					}
				}
			}

			pImage = null;
			// coord is the byte offset of the frame's first pixel; channel offsets are carried
			// over unchanged.
			pRes = m_pInputImage.GetSubImage(coord, pSubImageDesc);
			pImage = pRes;

			return pImage;
		}

		private void UpdateFrameCount()
		{
			DMImageDescription pImageDesc = null;
		
			pImageDesc = m_pInputImage.GetImageDescription();

			m_FrameCount = CalculateFrameCount(pImageDesc, m_Parameters.CustomFirstDim, m_Parameters.CustomSecondDim);
		}

		private void UpdateDownscalingFactor()
		{
			int downscaling;
			int down_x, down_y;
			int factor;

			// If the check fails, the previous factor is kept.
			if (VerifyImage(m_pInputImage, 2))
			{
				down_x = 1;
				down_y = 1;

				if (m_Parameters.requestedSize.Width > 0)
					down_x = (int)m_pInputImage.GetImageDescription().GetDimDescription(m_Parameters.CustomFirstDim).NumberOfElements / m_Parameters.requestedSize.Width;

				if (m_Parameters.requestedSize.Height > 0)
					down_y = (int)m_pInputImage.GetImageDescription().GetDimDescription(m_Parameters.CustomSecondDim).NumberOfElements / m_Parameters.requestedSize.Height;

				// take the smallest of the two
				downscaling = (down_x < down_y) ? down_x : down_y;

				// don't give out values lower than 1
				factor = (downscaling > 1) ? downscaling : 1;
				m_DownscalingFactor = factor;
			}
		}

		/// <summary>
		/// Product of the sizes of every dimension other than the two frame dimensions, e.g.
		/// 512x512x20x3 gives 60. A plain 2D image gives 1; any empty dimension gives 0.
		/// </summary>
		public static long CalculateFrameCount(DMImageDescription pImageDesc, EDimIdentifier CustomFirstDim, EDimIdentifier CustomSecondDim)
		{
			Int32 i;
			DMDimensionDescription dim = null;
			long frameCount = 1;

			for(i = 0; i < pImageDesc.NumberOfDimensions; ++i)
			{
				dim = pImageDesc.GetDimDescription(i);
				if(dim.DimID != CustomFirstDim
					&& dim.DimID != CustomSecondDim)
					frameCount *= (long)dim.NumberOfElements;
			}

			return frameCount;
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

		/// <summary>
		/// A structure containing all necessary parameters for FrameFilter
		/// </summary>
		public class ParameterSet : ICloneable
		{
			/// <summary>
			/// describes if first two dims from input image shall be used or custom ones
			/// </summary>
			public bool bUseFirstTwoDimsOfImage;
			/// <summary>
			/// first dim used if not taking input dims
			/// </summary>
			public EDimIdentifier CustomFirstDim;
			/// <summary>
			/// second dim used if not taking input dims
			/// </summary>
			public EDimIdentifier CustomSecondDim;
			
			/// <summary>
			/// requested image size
			/// </summary>
			/// <value>0 means maximum size</value>
			/// <remarks>
			/// Frame size is guaranteed to be lower than this.
			/// Frame size can not be adjusted finely, since it is
			/// image sampling sized.
			/// </remarks>
			public Size requestedSize;

			/// <summary>
			/// Initializes the Parameter structure
			/// </summary>
			public ParameterSet(bool bUseFirstTwoDimsOfImage, EDimIdentifier CustomFirstDim, EDimIdentifier CustomSecondDim, Size requestedSize)
			{
				this.bUseFirstTwoDimsOfImage = bUseFirstTwoDimsOfImage;
				this.CustomFirstDim = CustomFirstDim;
				this.CustomSecondDim = CustomSecondDim;
				this.requestedSize = requestedSize;
			}

			/// <summary>
			/// Initializes the Parameter structure to default values
			/// </summary>
			public ParameterSet()
			{
				this.bUseFirstTwoDimsOfImage = true;
				this.CustomFirstDim = 0;
				this.CustomSecondDim = 0;
				this.requestedSize = new Size(0, 0);
			}

			public virtual object Clone()
			{
				return new ParameterSet(bUseFirstTwoDimsOfImage, CustomFirstDim, CustomSecondDim, requestedSize);
			}
		}
	}

}
