using System;
using System.Collections;
using System.Drawing;
using ALRATO.IA;

namespace ImageConversion.AviFile
{
	/// <summary>
	/// An AVI file opened for writing (open = false) and its video streams.
	/// </summary>
	public class AviManager
	{
		// the AVI file
		private FSAVI m_File;
		// the streams handed out
		private ArrayList m_Streams = new ArrayList();

		/// <summary>
		/// Opens or creates an AVI file
		/// </summary>
		/// <param name="fileName">path of the file</param>
		/// <param name="open">true to open an existing file, false to create one</param>
		public AviManager(string fileName, bool open)
		{
			m_File = new FSAVI(fileName, open);
		}

		/// <summary>
		/// Adds a video stream with the size of firstFrame and writes firstFrame as its first frame
		/// </summary>
		public VideoStream AddVideoStream(bool isCompressed, double frameRate, Bitmap firstFrame)
		{
			return AddVideoStream(isCompressed, new Avi.AVICOMPRESSOPTIONS(), frameRate, firstFrame);
		}

		/// <summary>
		/// Adds a compressed video stream with the given options and writes firstFrame as its first frame
		/// </summary>
		public VideoStream AddVideoStream(Avi.AVICOMPRESSOPTIONS compressOptions, double frameRate, Bitmap firstFrame)
		{
			return AddVideoStream(true, compressOptions, frameRate, firstFrame);
		}

		private VideoStream AddVideoStream(bool isCompressed, Avi.AVICOMPRESSOPTIONS compressOptions, double frameRate, Bitmap firstFrame)
		{
			FSVideoStream stream = m_File.AddVideoStream(isCompressed, frameRate, firstFrame);
			VideoStream videoStream = new VideoStream(stream, isCompressed, frameRate, compressOptions);
			m_Streams.Add(videoStream);
			return videoStream;
		}

		/// <summary>
		/// Releases the streams and closes the file
		/// </summary>
		public void Close()
		{
			foreach (AviStream stream in m_Streams)
			{
				stream.Close();
			}
			m_Streams.Clear();
			m_File.Close();
		}
	}
}
