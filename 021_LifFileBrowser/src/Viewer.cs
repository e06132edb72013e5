using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using TaldeVel;

namespace LifFileBrowser
{
	/// <summary>
	/// Preview of one X-Y plane: draws the image as a bitmap, scaled to the control with its
	/// aspect ratio kept, with a title line above it.
	/// </summary>
	public class Viewer : Control
	{
		private Bitmap	m_Bitmap = null;
		private string	m_Title  = "";

		public Viewer()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.Black;
			ForeColor = Color.White;
		}

		private int TitleHeight
		{
			get	{ return Font.Height + 2; }
		}

		/// <summary>
		/// Shows the first plane of the image under the given title.
		/// </summary>
		public void SetImage(IImage Image, string Title)
		{
			Bitmap	old = m_Bitmap;
			m_Bitmap = GetBitmap(Image);
			m_Title  = Title;
			if (old != null)
				old.Dispose();
			Invalidate();
		}

		/// <summary>
		/// The largest size within Available that keeps the image's aspect ratio (plus the title
		/// line); Available itself when there is no image.
		/// </summary>
		public Size GetOptimalSize(Size Available)
		{
			if (m_Bitmap == null || m_Bitmap.Width == 0 || m_Bitmap.Height == 0)
				return Available;

			int		height	= Math.Max(Available.Height - TitleHeight, 1);
			double	scale	= Math.Min((double)Available.Width / m_Bitmap.Width, (double)height / m_Bitmap.Height);
			return new Size(Math.Max((int)(m_Bitmap.Width * scale), 1), Math.Max((int)(m_Bitmap.Height * scale), 1) + TitleHeight);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(ForeColor))
				e.Graphics.DrawString(m_Title, Font, brush, 1, 1);
			if (m_Bitmap != null)
			{
				Rectangle	area	= new Rectangle(0, TitleHeight, Width, Math.Max(Height - TitleHeight, 1));
				double		scale	= Math.Min((double)area.Width / m_Bitmap.Width, (double)area.Height / m_Bitmap.Height);
				Size		size	= new Size((int)(m_Bitmap.Width * scale), (int)(m_Bitmap.Height * scale));
				e.Graphics.DrawImage(m_Bitmap, new Rectangle(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2, size.Width, size.Height));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Bitmap != null)
			{
				m_Bitmap.Dispose();
				m_Bitmap = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The first X-Y plane of the image as a 24 bit bitmap. One channel is shown in grey,
		/// the channels of an RGB image in their colours, other channels are added up in the
		/// colour their LUT names (grey if it names none).
		/// </summary>
		public static Bitmap GetBitmap(IImage Image)
		{
			DMImageDescription	desc = Image.GetImageDescription();
			if (desc.NumberOfDimensions < 2 || desc.NumberOfChannels == 0)
				return new Bitmap(1, 1);

			DMDimensionDescription	dimX = desc.GetDimDescription(0);
			DMDimensionDescription	dimY = desc.GetDimDescription(1);
			int		W		= (int)Math.Max(dimX.NumberOfElements, 1UL);
			int		H		= (int)Math.Max(dimY.NumberOfElements, 1UL);
			bool	bRGB	= desc.IsRGBImage();

			float[]	sum = new float[W * H * 3];
			using (MemoryAccess memory = Image.GetMemory(false))
			{
				UInt64	size = memory.GetSize();
				for (int c = 0; c < desc.NumberOfChannels; c++)
				{
					DMChannelDescription	chan	= desc.GetChannelDescription(c);
					Color					color	= ChannelColor(chan, bRGB, desc.NumberOfChannels);
					bool					b8		= chan.Resolution <= 8;
					float					max		= (1UL << (int)Math.Max(chan.Resolution, 1U)) - 1;
					for (int y = 0; y < H; y++)
					{
						for (int x = 0; x < W; x++)
						{
							UInt64	offset	= chan.MemoryOffset.BytesInc + (UInt64)y * dimY.MemoryIncrement.BytesInc + (UInt64)x * dimX.MemoryIncrement.BytesInc;
							if (offset + (b8 ? 1UL : 2UL) > size)
								continue;
							float	value;
							unsafe
							{
								byte*	p = (byte*)memory.GetMemoryPtr() + offset;
								value = b8 ? *p : *(ushort*)p;
							}
							value /= max;
							int	i = (y * W + x) * 3;
							sum[i]		+= value * color.R;
							sum[i + 1]	+= value * color.G;
							sum[i + 2]	+= value * color.B;
						}
					}
				}
			}

			Bitmap		bitmap	= new Bitmap(W, H, PixelFormat.Format24bppRgb);
			BitmapData	data	= bitmap.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			unsafe
			{
				for (int y = 0; y < H; y++)
				{
					byte*	row = (byte*)data.Scan0 + y * data.Stride;
					for (int x = 0; x < W; x++)
					{
						int	i = (y * W + x) * 3;
						row[x * 3]		= (byte)Math.Min(sum[i + 2], 255f);
						row[x * 3 + 1]	= (byte)Math.Min(sum[i + 1], 255f);
						row[x * 3 + 2]	= (byte)Math.Min(sum[i], 255f);
					}
				}
			}
			bitmap.UnlockBits(data);
			return bitmap;
		}

		private static Color ChannelColor(DMChannelDescription Channel, bool bRGB, int NumberOfChannels)
		{
			if (bRGB)
			{
				switch (Channel.ChannelTag)
				{
					case EChannelTag.eChan_R:	return Color.Red;
					case EChannelTag.eChan_G:	return Color.Lime;
					case EChannelTag.eChan_B:	return Color.Blue;
				}
			}
			if (NumberOfChannels > 1 && !string.IsNullOrEmpty(Channel.LUTName))
			{
				Color	named = Color.FromName(Channel.LUTName);
				if (named.IsKnownColor)
					return named;
			}
			return Color.White;
		}
	}
}
