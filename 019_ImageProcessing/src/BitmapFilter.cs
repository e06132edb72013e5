using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using TaldeVel;
using CommonDataStructures.LUTs;

namespace ImageProcessing
{
	/// <summary>
	/// Renders the first frame of an image into a 24-bit bitmap: every channel of the channel mask
	/// goes through the LUT its description names (gray if the name is unknown), and the colours
	/// of the channels add up, each component cut at 255.
	/// </summary>
	public class BitmapFilter : ImageFilter, IDisposable
	{
		public class ParameterSet : ICloneable
		{
			/// <summary>
			/// One bit per channel that is drawn; all channels by default.
			/// </summary>
			public uint ChannelBitMask = 0xFFFFFFFF;

			public ParameterSet()
			{
			}

			public virtual object Clone()
			{
				ParameterSet clone = new ParameterSet();
				clone.ChannelBitMask = ChannelBitMask;
				return clone;
			}
		}

		private ParameterSet m_Parameters = new ParameterSet();
		private Bitmap m_Bitmap = null;

		public BitmapFilter()
		{
		}

		public override IImage InputImage
		{
			get { return m_pInputImage; }
			set
			{
				base.InputImage = value;
				ReleaseBitmap();
			}
		}

		public ParameterSet Parameters
		{
			get { return (ParameterSet)m_Parameters.Clone(); }
			set
			{
				m_Parameters = (ParameterSet)value.Clone();
				ReleaseBitmap();
				InvokeParametersChanged(this);
			}
		}

		/// <summary>
		/// The rendered frame; the filter keeps it and renders again only after a new input or new
		/// parameters. Null without an input image.
		/// </summary>
		public Bitmap GetBitmap()
		{
			if (m_Bitmap == null && m_pInputImage != null)
			{
				m_Bitmap = Render(m_pInputImage, m_Parameters.ChannelBitMask);
			}
			return m_Bitmap;
		}

		/// <summary>
		/// The rendered frame, handed over to the caller: the filter forgets it, so the next call
		/// renders again.
		/// </summary>
		public Bitmap GetBitmapKillBuffer()
		{
			Bitmap bitmap = GetBitmap();
			m_Bitmap = null;
			return bitmap;
		}

		/// <summary>
		/// Draws the source rectangle of the rendered frame, scaled, into the destination rectangle
		/// of the target bitmap.
		/// </summary>
		public void RenderBitmap(Rectangle sourceRectangle, Bitmap target, Rectangle destinationRectangle)
		{
			Bitmap bitmap = GetBitmap();
			if (bitmap == null || target == null)
			{
				return;
			}
			using (Graphics g = Graphics.FromImage(target))
			{
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage(bitmap, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// Draws the whole source bitmap, scaled, over the whole destination bitmap.
		/// </summary>
		public static void ResizeBitmap(Bitmap source, Bitmap destination)
		{
			if (source == null || destination == null)
			{
				return;
			}
			using (Graphics g = Graphics.FromImage(destination))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(source, new Rectangle(0, 0, destination.Width, destination.Height), new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
			}
		}

		private static unsafe Bitmap Render(IImage image, uint channelMask)
		{
			FrameFilter frames = new FrameFilter();
			frames.InputImage = image;
			IImage frame = frames.GetFrame(0);
			DMImageDescription desc = frame.GetImageDescription();
			DMDimensionDescription xDim = desc.GetDimDescription(0);
			DMDimensionDescription yDim = desc.GetDimDescription(1);
			int width = (int)xDim.NumberOfElements;
			int height = (int)yDim.NumberOfElements;
			Bitmap bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), PixelFormat.Format24bppRgb);
			int[] sum = new int[width * height * 3];

			MemoryAccess access = frame.GetMemory(false);
			if (access == null)
			{
				throw new Exception("Error accessing image memory.");
			}
			byte* pBase = (byte*)access.GetMemoryPtr();
			for (int c = 0; c < desc.NumberOfChannels && c < 32; c++)
			{
				if ((channelMask & (1u << c)) == 0)
				{
					continue;
				}
				DMChannelDescription chan = desc.GetChannelDescription(c);
				LUT lut = LUTRepository.Instance.GetLUT(chan.LUTName);
				if (lut == null)
				{
					lut = LUTRepository.Instance.GetLUT("Gray");
				}
				byte resolution = (byte)(chan.Resolution <= 8 ? 8 : Math.Min(chan.Resolution, 16u));
				RGBColor[] colors = lut.GetRGBArray(resolution);
				int mask = (1 << resolution) - 1;
				for (int y = 0; y < height; y++)
				{
					byte* p = pBase + (long)(chan.MemoryOffset.BytesInc + (ulong)y * yDim.MemoryIncrement.BytesInc);
					for (int x = 0; x < width; x++)
					{
						int value = (chan.Resolution <= 8) ? *p : (*(ushort*)p & mask);
						RGBColor color = colors[value];
						int i = (y * width + x) * 3;
						sum[i] += color.B;
						sum[i + 1] += color.G;
						sum[i + 2] += color.R;
						p += (long)xDim.MemoryIncrement.BytesInc;
					}
				}
			}
			access.Dispose();

			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			for (int y = 0; y < height; y++)
			{
				byte* row = (byte*)data.Scan0 + y * data.Stride;
				for (int x = 0; x < width * 3; x++)
				{
					row[x] = (byte)Math.Min(sum[y * width * 3 + x], 255);
				}
			}
			bitmap.UnlockBits(data);
			return bitmap;
		}

		private void ReleaseBitmap()
		{
			if (m_Bitmap != null)
			{
				m_Bitmap.Dispose();
				m_Bitmap = null;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseBitmap();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
