/*
 * Builds one image whose channels are those of several input images, in the order the images were
 * added. AddInputImage collects the images, makes the first one the filter's InputImage and drops
 * the cached output description so that it is rebuilt. UpdateOutputData creates the output from
 * CreateOutputImageDescription and copies each input into it through MergeFilter.CopyInto,
 * starting at the output channel just past the channels already copied. The output description
 * requires every image to match the first in the number and size of its dimensions, and it stores
 * all channels as consecutive planes of one common sample width.
 */
using System;
using System.Collections;
using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// Merges the channels of several images of the same dimensions into one new image (an
	/// overlay): the channels of each image follow those of the image added before it.
	/// </summary>
	public class ChannelMergeFilter : ImageToImageFilter, IDisposable
	{
		/// <summary>
		/// Inputs in the order they were added, held as IImage items; this order decides which
		/// output channels each image fills.
		/// </summary>
		private ArrayList m_InputImages = new ArrayList();

		public ChannelMergeFilter()
		{
		}

		public void AddInputImage(IImage image)
		{
			m_InputImages.Add(image);
			// Only the first image becomes InputImage, so base-class code that reads the input
			// sees the first image, whose dimensions the output description also copies.
			if (m_InputImages.Count == 1)
			{
				InputImage = image;
			}
			// Clearing the cached description makes the next output build include the new image's
			// channels.
			m_pOutputImageDescription = null;
		}

		public override void GenerateOutputData()
		{
			UpdateOutputData();
		}

		public override void UpdateOutputData()
		{
			// With no images the existing output is left as it is.
			if (m_InputImages.Count == 0)
			{
				return;
			}
			// Reset so that the description is recomputed from the current image list before the
			// output is created.
			m_pOutputImageDescription = null;
			m_pOutputImage = CreateOutputImage(GetType().ToString());
			int firstChannel = 0;
			for (int i = 0; i < m_InputImages.Count; i++)
			{
				IImage image = (IImage)m_InputImages[i];
				// firstChannel is the output channel where this image's channel 0 lands; with
				// images of 2 and 3 channels, the second image starts at output channel 2.
				MergeFilter.CopyInto(image, m_pOutputImage, firstChannel, -1, 0);
				firstChannel += image.GetImageDescription().NumberOfChannels;
				// Progress is the share of images copied, for example 1/3, 2/3 and 1 for three
				// images.
				ProgressInterface.SetProgress((double)(i + 1) / m_InputImages.Count);
			}
			ProgressInterface.FinalizeProgress();
		}

		/// <summary>
		/// The dimensions of the first image with the channels of all images, laid out densely: x,
		/// y, the channel planes, then the higher dimensions. Throws if the images differ in a
		/// dimension.
		/// </summary>
		protected override DMImageDescription CreateOutputImageDescription()
		{
			if (m_InputImages.Count == 0)
			{
				return null;
			}
			DMImageDescription pFirst = ((IImage)m_InputImages[0]).GetImageDescription();
			DMImageDescription r = new DMImageDescription();
			ArrayList channels = new ArrayList();
			// One sample width for all output channels: the largest over every channel, and at
			// least 1; a 12-bit channel gives (12 + 7) / 8 = 2 bytes.
			uint bytes = 1;
			foreach (IImage image in m_InputImages)
			{
				DMImageDescription desc = image.GetImageDescription();
				// Every image must match the first in its number of dimensions and in the element
				// count of each dimension; otherwise no output description is made.
				if (desc.NumberOfDimensions != pFirst.NumberOfDimensions)
				{
					throw new Exception("ChannelMergeFilter: the images have different dimensions");
				}
				for (int i = 0; i < desc.NumberOfDimensions; i++)
				{
					if (desc.GetDimDescription(i).NumberOfElements != pFirst.GetDimDescription(i).NumberOfElements)
					{
						throw new Exception("ChannelMergeFilter: the images differ in dimension " + i.ToString());
					}
				}
				for (int c = 0; c < desc.NumberOfChannels; c++)
				{
					// Each channel description is cloned before its memory offset is rewritten
					// below.
					DMChannelDescription chan = desc.GetChannelDescription(c).Clone() as DMChannelDescription;
					bytes = Math.Max(bytes, (chan.Resolution + 7) / 8);
					channels.Add(chan);
				}
			}
			for (int i = 0; i < pFirst.NumberOfDimensions; i++)
			{
				r.AddDimDescription(pFirst.GetDimDescription(i).Clone() as DMDimensionDescription, true);
			}
			// Size of one channel plane; 512 x 512 samples of 2 bytes give 524288 bytes.
			ulong frame = bytes * r.GetDimDescription(0).NumberOfElements * r.GetDimDescription(1).NumberOfElements;
			r.GetDimDescription(0).MemoryIncrement.BytesInc = bytes;
			r.GetDimDescription(1).MemoryIncrement.BytesInc = bytes * r.GetDimDescription(0).NumberOfElements;
			// Higher dimensions step over all channel planes: with 3 channels the third dimension
			// steps 3 * frame bytes, and each further dimension steps the previous step times the
			// previous dimension's element count.
			ulong inc = frame * (ulong)channels.Count;
			for (int i = 2; i < r.NumberOfDimensions; i++)
			{
				r.GetDimDescription(i).MemoryIncrement.BytesInc = inc;
				inc = inc * r.GetDimDescription(i).NumberOfElements;
			}
			for (int c = 0; c < channels.Count; c++)
			{
				DMChannelDescription chan = (DMChannelDescription)channels[c];
				// Channel c starts c planes in, so in the example above channel 2 sits at 1048576
				// bytes.
				chan.MemoryOffset.BytesInc = frame * (ulong)c;
				MergeFilter.UntagChannel(chan);
				r.AddChannelDescription(chan, true);
			}
			return r;
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
