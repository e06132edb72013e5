using System;
using TaldeVel;
using ImageProcessing;
using SoftwarePatterns;

namespace ImageConversion
{
	/// <summary>
	/// Walks through the frames of an image channel by channel. For each channel
	/// a stack is started (one file name per channel), each frame of the channel
	/// is handed on as memory, and the stack is ended.
	/// </summary>
	public class DimensionFilter
	{
		/// <summary>
		/// Receives the memory of one frame of the current channel
		/// </summary>
		public delegate void NewFrameHandler(MemoryAccess frameData);
		/// <summary>
		/// A stack starts; filename is the file the stack goes to
		/// </summary>
		public delegate void DimensionStartedHandler(string filename);
		/// <summary>
		/// The current stack ends
		/// </summary>
		public delegate void DimensionEndedHandler();

		public NewFrameHandler m_FrameProcessor = null;
		public DimensionStartedHandler m_StartDimension = null;
		public DimensionEndedHandler m_EndDimension = null;

		private DMImage m_ImageSource = null;
		private string m_Filename = "";
		private string m_FileExtension = "";

		public DimensionFilter()
		{
		}

		/// <summary>
		/// The image to walk through
		/// </summary>
		public DMImage ImageSource
		{
			get { return m_ImageSource; }
			set { m_ImageSource = value; }
		}

		/// <summary>
		/// Path and name of the output without extension
		/// </summary>
		public string Filename
		{
			get { return m_Filename; }
			set { m_Filename = value; }
		}

		/// <summary>
		/// Extension of the output files, without the dot
		/// </summary>
		public string FileExtension
		{
			get { return m_FileExtension; }
			set { m_FileExtension = value; }
		}

		/// <summary>
		/// The file name of the stack of a channel: Filename_ch00.ext
		/// </summary>
		public string GetStackFilename(int channel)
		{
			return m_Filename + channel.ToString("_ch00") + "." + m_FileExtension;
		}

		/// <summary>
		/// A packed copy of a one-channel frame, so that its memory holds exactly
		/// the frame's samples, row by row.
		/// </summary>
		private static DMImage CopyFrame(IImage frame)
		{
			DMImageDescription desc = frame.GetImageDescription();
			DMChannelDescription channelDesc = (DMChannelDescription)desc.GetChannelDescription(0).Clone();
			ulong bytes = (ulong)(channelDesc.Resolution <= 8 ? 1 : 2);
			DMDimensionDescription dimX = (DMDimensionDescription)desc.GetDimDescription(0).Clone();
			DMDimensionDescription dimY = (DMDimensionDescription)desc.GetDimDescription(1).Clone();
			dimX.MemoryIncrement.BytesInc = bytes;
			dimY.MemoryIncrement.BytesInc = bytes * dimX.NumberOfElements;
			channelDesc.MemoryOffset.BytesInc = 0;

			DMImageDescription copyDesc = new DMImageDescription();
			copyDesc.AddDimDescription(dimX, true);
			copyDesc.AddDimDescription(dimY, true);
			copyDesc.AddChannelDescription(channelDesc, true);
			DMImage copy = DMImage.CreateNewImage("DimensionFilterFrame", "", copyDesc);

			ImageReader source = new ImageReader(frame);
			ImageReader target = new ImageReader(copy, true);
			try
			{
				target.SetFrame(source.GetFrame());
			}
			finally
			{
				source.Dispose();
				target.Dispose();
			}
			return copy;
		}

		/// <summary>
		/// Walks through all channels and frames
		/// </summary>
		/// <param name="progressDisplay">progress from 0 to 1, may be null</param>
		public void Iterate(ITSubjectEntry<double> progressDisplay)
		{
			if (m_ImageSource == null)
				return;

			int channels = m_ImageSource.GetImageDescription().NumberOfChannels;
			using (FrameFilter frameFilter = new FrameFilter())
			using (ChannelFilter channelFilter = new ChannelFilter())
			{
				frameFilter.InputImage = m_ImageSource;
				long frames = frameFilter.GetFrameCount();

				for (int channel = 0; channel < channels; channel++)
				{
					if (m_StartDimension != null)
						m_StartDimension(GetStackFilename(channel));

					for (long frame = 0; frame < frames; frame++)
					{
						channelFilter.InputImage = frameFilter.GetFrame(frame);
						DMImage frameCopy = CopyFrame(channelFilter.GetChannel(channel));
						try
						{
							using (MemoryAccess memory = frameCopy.GetMemory(false))
							{
								if (m_FrameProcessor != null)
									m_FrameProcessor(memory);
							}
						}
						finally
						{
							frameCopy.Delete();
						}
						if (progressDisplay != null)
							progressDisplay.Set((double)(channel * frames + frame + 1) / (channels * frames));
					}

					if (m_EndDimension != null)
						m_EndDimension();
				}
			}
		}
	}
}
