using System;
using CommonDataStructures.LUTs;
using TaldeVel;

namespace ImageProcessing
{
	public partial class MergeFilter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public MergeFilter()
		{
			m_Parameters = new ParameterSet();
		}

		private void __dtor__()
		{
			m_pInputImage2 = null;
		}

		/// <summary>
		/// Copies both inputs into one new image: with ChannelMerge the channels of the second
		/// input follow those of the first, otherwise the second input follows the first along
		/// MergeDimension. All other dimensions must match.
		/// </summary>
		public override void GenerateOutputData()
		{
			if (m_pInputImage == null || m_pInputImage2 == null)
			{
				return;
			}
			m_pOutputImageDescription = null;
			m_pOutputImage = CreateOutputImage(GetType().ToString());
			if (m_pOutputImage == null)
			{
				return;
			}

			int mergeDim = GetMergeDimIndex(m_pInputImage.GetImageDescription());
			CopyInto(m_pInputImage, m_pOutputImage, 0, -1, 0);
			ProgressInterface.SetProgress(0.5);
			if (m_Parameters.ChannelMerge)
			{
				CopyInto(m_pInputImage2, m_pOutputImage, m_pInputImage.GetImageDescription().NumberOfChannels, -1, 0);
			}
			else
			{
				CopyInto(m_pInputImage2, m_pOutputImage, 0, mergeDim, m_pInputImage.GetImageDescription().GetDimDescription(mergeDim).NumberOfElements);
			}
			ProgressInterface.FinalizeProgress();
		}

		/// <summary>
		/// Index of MergeDimension in the description; throws if the image lacks it.
		/// </summary>
		private int GetMergeDimIndex(DMImageDescription pDesc)
		{
			for (int i = 0; i < pDesc.NumberOfDimensions; i++)
			{
				if (pDesc.GetDimDescription(i).DimID == m_Parameters.MergeDimension)
				{
					return i;
				}
			}
			throw new Exception("MergeFilter: the images have no dimension " + m_Parameters.MergeDimension.ToString());
		}

		/// <summary>
		/// Dimensions of the first input (the merge dimension grown by the second input's) and
		/// the channels of the first input, plus those of the second on a channel merge, laid out
		/// densely: x, y, the channel planes, then the higher dimensions.
		/// </summary>
		protected override DMImageDescription CreateOutputImageDescription()
		{
			if (m_pInputImage == null || m_pInputImage2 == null)
			{
				return null;
			}
			DMImageDescription pDesc1 = m_pInputImage.GetImageDescription();
			DMImageDescription pDesc2 = m_pInputImage2.GetImageDescription();
			if (pDesc1.NumberOfDimensions != pDesc2.NumberOfDimensions)
			{
				throw new Exception("MergeFilter: the images have different dimensions");
			}
			int mergeDim = m_Parameters.ChannelMerge ? -1 : GetMergeDimIndex(pDesc1);
			DMImageDescription r = new DMImageDescription();
			uint bytes = 1;
			int channels = pDesc1.NumberOfChannels + (m_Parameters.ChannelMerge ? pDesc2.NumberOfChannels : 0);
			for (int c = 0; c < channels; c++)
			{
				DMChannelDescription pChan = (c < pDesc1.NumberOfChannels) ? pDesc1.GetChannelDescription(c) : pDesc2.GetChannelDescription(c - pDesc1.NumberOfChannels);
				bytes = Math.Max(bytes, (pChan.Resolution + 7) / 8);
			}

			for (int i = 0; i < pDesc1.NumberOfDimensions; i++)
			{
				DMDimensionDescription pDim = pDesc1.GetDimDescription(i).Clone() as DMDimensionDescription;
				DMDimensionDescription pDim2 = pDesc2.GetDimDescription(i);
				if (i == mergeDim)
				{
					ulong n1 = pDim.NumberOfElements;
					ulong n = n1 + pDim2.NumberOfElements;
					// The length grows by the spacing of the first input per added element.
					if (n1 > 1)
					{
						pDim.Length = pDim.Length * (n - 1) / (n1 - 1);
					}
					pDim.NumberOfElements = n;
				}
				else if (pDim.NumberOfElements != pDim2.NumberOfElements)
				{
					throw new Exception("MergeFilter: the images differ in dimension " + i.ToString());
				}
				r.AddDimDescription(pDim, true);
			}

			ulong frame = bytes * r.GetDimDescription(0).NumberOfElements * r.GetDimDescription(1).NumberOfElements;
			r.GetDimDescription(0).MemoryIncrement.BytesInc = bytes;
			r.GetDimDescription(1).MemoryIncrement.BytesInc = bytes * r.GetDimDescription(0).NumberOfElements;
			ulong inc = frame * (ulong)channels;
			for (int i = 2; i < r.NumberOfDimensions; i++)
			{
				r.GetDimDescription(i).MemoryIncrement.BytesInc = inc;
				inc = inc * r.GetDimDescription(i).NumberOfElements;
			}
			for (int c = 0; c < channels; c++)
			{
				DMChannelDescription pChan = ((c < pDesc1.NumberOfChannels) ? pDesc1.GetChannelDescription(c) : pDesc2.GetChannelDescription(c - pDesc1.NumberOfChannels)).Clone() as DMChannelDescription;
				pChan.MemoryOffset.BytesInc = frame * (ulong)c;
				if (m_Parameters.ChannelMerge)
				{
					UntagChannel(pChan);
				}
				r.AddChannelDescription(pChan, true);
			}
			return r;
		}

		/// <summary>
		/// A channel that joins the channels of another image has its colour tag converted into a
		/// LUT name, then the tag is cleared, so that channels with one tag don't replace each other.
		/// </summary>
		internal static void UntagChannel(DMChannelDescription pChan)
		{
			if (pChan.ChannelTag != EChannelTag.eccNone)
			{
				pChan.LUTName = new LUTSetting(pChan).ImageLUT;
				pChan.ChannelTag = EChannelTag.eccNone;
			}
		}

		/// <summary>
		/// Copies every sample of pSource into pTarget, its channels from firstChannel on, and
		/// along dimension shiftDim (if not -1) from element shift on.
		/// </summary>
		internal static unsafe void CopyInto(IImage pSource, IImage pTarget, int firstChannel, int shiftDim, ulong shift)
		{
			DMImageDescription pSrcDesc = pSource.GetImageDescription();
			DMImageDescription pOutDesc = pTarget.GetImageDescription();
			int dims = pSrcDesc.NumberOfDimensions;
			ulong[] coord = new ulong[dims];
			MemoryAccess pSrcAccess = pSource.GetMemory(false);
			MemoryAccess pDstAccess = pTarget.GetMemory(true);
			if (pSrcAccess == null || pDstAccess == null)
			{
				throw new Exception("Error accessing image memory.");
			}
			byte* pSrc = (byte*)pSrcAccess.GetMemoryPtr();
			byte* pDst = (byte*)pDstAccess.GetMemoryPtr();
			ulong total = 1;
			for (int d = 0; d < dims; d++)
			{
				total *= pSrcDesc.GetDimDescription(d).NumberOfElements;
			}

			for (ulong n = 0; n < total; n++)
			{
				ulong srcOffset = 0;
				ulong dstOffset = 0;
				ulong rest = n;
				for (int d = 0; d < dims; d++)
				{
					ulong size = pSrcDesc.GetDimDescription(d).NumberOfElements;
					coord[d] = rest % size;
					rest = rest / size;
					srcOffset += coord[d] * pSrcDesc.GetDimDescription(d).MemoryIncrement.BytesInc;
					dstOffset += (coord[d] + (d == shiftDim ? shift : 0)) * pOutDesc.GetDimDescription(d).MemoryIncrement.BytesInc;
				}
				for (int c = 0; c < pSrcDesc.NumberOfChannels; c++)
				{
					DMChannelDescription pSrcChan = pSrcDesc.GetChannelDescription(c);
					DMChannelDescription pDstChan = pOutDesc.GetChannelDescription(firstChannel + c);
					byte* s = pSrc + srcOffset + pSrcChan.MemoryOffset.BytesInc;
					byte* t = pDst + dstOffset + pDstChan.MemoryOffset.BytesInc;
					if (pDstChan.Resolution > 8)
					{
						*(ushort*)t = (pSrcChan.Resolution > 8) ? *(ushort*)s : *s;
					}
					else
					{
						*t = *s;
					}
				}
			}
			pSrcAccess.Dispose();
			pDstAccess.Dispose();
		}
	}
}
