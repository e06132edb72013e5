using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using TaldeVel;

namespace ImageConversion
{
	/// <summary>
	/// Exports the pixel values of each channel of each frame as a text file:
	/// one line per image row, the values of the row separated by tabs.
	/// No LUT legends, metadata or overlays are written.
	/// </summary>
	public class ASCIIExportFilter : ImageExportFilter
	{
		public ASCIIExportFilter()
		{
			Init();
		}

		public ASCIIExportFilter(string outputFolder, string filename)
		{
			Init();
			OutputFolder = outputFolder;
			m_imageName = filename;
		}

		protected void Init()
		{
			m_fileExtension = "txt";
			m_overlayImages = false;
		}

		protected override SaveImageHandler GetSaveImageHandler()
		{
			return new SaveImageHandler(SaveASCIIImage);
		}

		/// <summary>
		/// Writes each channel of the frame as fileName_chNN.txt
		/// </summary>
		protected void SaveASCIIImage(IImage image, string fileName, int frameNumber, List<SFrameInfo> FrameInfoList)
		{
			DMImageDescription imageDesc = image.GetImageDescription();
			for (int channel = 0; channel < imageDesc.NumberOfChannels; channel++)
			{
				string imageName = String.Format("{0}_ch{1}.{2}", fileName, channel.ToString("00"), m_fileExtension);
				if (!CheckFileOverwrite(imageName))
					continue;

				DMImageDescription pDesc = (DMImageDescription)imageDesc.Clone();
				pDesc.RemoveAllChannelDescriptions();
				DMChannelDescription channelDesc = imageDesc.GetChannelDescription(channel);
				ulong curOffSet = channelDesc.MemoryOffset.BytesInc;
				channelDesc.MemoryOffset.BytesInc = 0;
				pDesc.AddChannelDescription(channelDesc, false);
				SubImage subImg = image.GetSubImage(curOffSet, pDesc);

				ImageReader reader = new ImageReader(subImg);
				try
				{
					using (StreamWriter writer = new StreamWriter(imageName, false, Encoding.ASCII))
					{
						StringBuilder line = new StringBuilder();
						for (int y = 0; y < (int)reader.Height; y++)
						{
							line.Length = 0;
							for (int x = 0; x < (int)reader.Width; x++)
							{
								if (x > 0)
									line.Append('\t');
								line.Append(reader.GetPixel(x, y));
							}
							writer.WriteLine(line.ToString());
						}
					}
				}
				finally
				{
					reader.Dispose();
				}
				SFrameInfo StreamInfo = new SFrameInfo();
				StreamInfo.FileName = imageName;
				StreamInfo.Offset = subImg.GetMemoryOffset();
				FrameInfoList.Add(StreamInfo);
			}
		}
	}
}
