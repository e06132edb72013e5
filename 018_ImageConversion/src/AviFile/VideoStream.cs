using System;
using System.Drawing;
using ALRATO.IA;

namespace ImageConversion.AviFile
{
	/// <summary>
	/// Video stream of an AVI file being written: frames are appended as bitmaps
	/// of the size of the first frame.
	/// </summary>
	public class VideoStream : AviStream
	{
		// the stream of the AVI file
		private FSVideoStream m_Stream;
		// frames per second
		private double m_FrameRate;
		// options the stream was created with
		private Avi.AVICOMPRESSOPTIONS m_CompressOptions;

		/// <summary>
		/// Constructor
		/// </summary>
		internal VideoStream(FSVideoStream stream, bool writeCompressed, double frameRate, Avi.AVICOMPRESSOPTIONS compressOptions)
		{
			m_Stream = stream;
			this.writeCompressed = writeCompressed;
			m_FrameRate = frameRate;
			m_CompressOptions = compressOptions;
			aviStream = stream.StreamPointer;
		}

		/// <summary>
		/// Compression options, to create the next stream with the same ones
		/// </summary>
		public Avi.AVICOMPRESSOPTIONS CompressOptions
		{
			get { return m_CompressOptions; }
		}

		/// <summary>
		/// Frames per second
		/// </summary>
		public double FrameRate
		{
			get { return m_FrameRate; }
		}

		/// <summary>
		/// Number of frames written so far
		/// </summary>
		public int CountFrames
		{
			get { return m_Stream.CountFrames; }
		}

		/// <summary>
		/// Appends one frame
		/// </summary>
		public void AddFrame(Bitmap bmp)
		{
			m_Stream.AddFrame(bmp);
		}

		/// <summary>
		/// Exports the frames written so far to another AVI file
		/// </summary>
		public override void ExportStream(string fileName)
		{
			FSAVI target = new FSAVI(fileName, false);
			FSVideoStream targetStream = null;
			try
			{
				for (int i = 0; i < m_Stream.CountFrames; i++)
				{
					using (Bitmap bmp = m_Stream.GetBitmap(i))
					{
						if (targetStream == null)
							targetStream = target.AddVideoStream(writeCompressed, m_FrameRate, bmp);
						else
							targetStream.AddFrame(bmp);
					}
				}
			}
			finally
			{
				target.Close();
			}
		}
	}
}
