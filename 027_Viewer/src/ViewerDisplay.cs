using System;
using System.Drawing;
using System.Drawing.Imaging;
using TaldeVel;
using ImageProcessing;
using CommonDataStructures.LUTs;

namespace Viewer
{
	/// <summary>
	/// Display of one image: the input image goes through the external filter (if one is set),
	/// and the current frame of the result is drawn, every channel of the channel mask through its
	/// LUT with the image's LUT settings (range and gamma), the colours of the channels added up.
	/// </summary>
	public class ViewerDisplay : ViewerDisplayImage, IViewerPositionable, IViewerSnapshootable
	{
		#region Member variables
		private IImage						m_InputImage;
		private ImageToImageFilter			m_ExternalFilter;
		private int							m_FrameIndex;
		private string						m_QLUT		= "";
		private Size						m_NaturalSize;
		#endregion

		#region Events
		public event NaturalSizeChangedHandler NaturalSizeChanged;
		#endregion

		#region Properties
		/// <summary>
		/// The image shown, before the external filter.
		/// </summary>
		public IImage InputImage
		{
			get { return m_InputImage; }
			set
			{
				m_InputImage = value;
				RefilterInputImage();
			}
		}

		/// <summary>
		/// A filter the input image goes through before it is drawn; null draws the input.
		/// </summary>
		public ImageToImageFilter ExternalFilter
		{
			get { return m_ExternalFilter; }
			set
			{
				m_ExternalFilter = value;
				RefilterInputImage();
			}
		}

		/// <summary>
		/// Frame of the output image drawn, counted over all dimensions after X and Y.
		/// </summary>
		public int FrameIndex
		{
			get { return m_FrameIndex; }
			set
			{
				m_FrameIndex = value;
				RenderImage();
			}
		}

		/// <summary>
		/// Name of a LUT used for every channel instead of the channel's own; empty for none.
		/// </summary>
		public string QLUT
		{
			get { return m_QLUT; }
			set
			{
				m_QLUT = (value == null) ? "" : value;
				RenderImage();
			}
		}

		/// <summary>
		/// Size of one frame at 100 % zoom.
		/// </summary>
		public Size NaturalSize
		{
			get { return m_NaturalSize; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Runs the external filter on the input image again and draws the result.
		/// </summary>
		public void RefilterInputImage()
		{
			IImage output = m_InputImage;
			if ( m_ExternalFilter != null && m_InputImage != null )
			{
				m_ExternalFilter.InputImage = m_InputImage;
				m_ExternalFilter.GenerateOutputData();
				output = m_ExternalFilter.OutputImage;
			}
			OutputImage = output;
		}

		/// <summary>
		/// Renders the current frame of the output image into the bitmap.
		/// </summary>
		protected override void RenderImage()
		{
			Bitmap old = m_Bitmap;
			m_Bitmap = null;
			IImage image = OutputImage;
			if ( image != null )
			{
				try
				{
					m_Bitmap = RenderFrame( image );
				}
				catch ( Exception ex )
				{
					SoftwarePatterns.DebugTracer tracer = new SoftwarePatterns.DebugTracer();
					tracer.Write( ex );
					tracer.Trace();
				}
			}
			if ( old != null )
			{
				old.Dispose();
			}
			Size naturalSize = ( m_Bitmap != null ) ? m_Bitmap.Size : Size.Empty;
			if ( naturalSize != m_NaturalSize )
			{
				m_NaturalSize = naturalSize;
				if ( NaturalSizeChanged != null )
					NaturalSizeChanged( m_NaturalSize );
			}
			base.RenderImage();
		}

		private unsafe Bitmap RenderFrame( IImage image )
		{
			FrameFilter frames = new FrameFilter();
			frames.InputImage = image;
			long frameCount = Math.Max( frames.GetFrameCount(), 1 );
			IImage frame = frames.GetFrame( Math.Min( Math.Max( m_FrameIndex, 0 ), frameCount - 1 ) );
			DMImageDescription desc = frame.GetImageDescription();
			DMDimensionDescription xDim = desc.GetDimDescription( 0 );
			DMDimensionDescription yDim = desc.GetDimDescription( 1 );
			int width = (int)xDim.NumberOfElements;
			int height = (int)yDim.NumberOfElements;
			int[] sum = new int[width * height * 3];

			// The settings belong to the image as the data container holds it
			LUTSetting[] settings = new LUTSetting[0];
			DMImage dmImage = image as DMImage;
			if ( dmImage != null )
			{
				settings = LUTRepository.Instance.GetLUTSettings( dmImage.ElementID );
			}

			MemoryAccess access = frame.GetMemory( false );
			if ( access == null )
			{
				throw new Exception( "Error accessing image memory." );
			}
			byte* pBase = (byte*)access.GetMemoryPtr();
			for ( int c = 0; c < desc.NumberOfChannels && c < 64; c++ )
			{
				if ( ( ChannelBitMask & ( 1UL << c ) ) == 0 )
				{
					continue;
				}
				DMChannelDescription chan = desc.GetChannelDescription( c );
				LUTSetting setting = ( c < settings.Length ) ? settings[c] : new LUTSetting( chan );
				LUT lut = LUTRepository.Instance.GetLUT( m_QLUT.Length > 0 ? m_QLUT : setting.ImageLUT );
				if ( lut == null )
				{
					lut = LUTRepository.Instance.GetLUT( "Gray" );
				}
				// The slider's range stretches the LUT over [RangeBegin, RangeEnd]
				if ( setting.RangeBegin != 0.0 || setting.RangeEnd != 1.0 )
				{
					lut = LUT.CombineLUTs( lut, Math.Max( 0.0, setting.RangeBegin ), Math.Min( 1.0, setting.RangeEnd ) );
				}
				if ( setting.Gamma != 1.0 && setting.Gamma > 0.0 )
				{
					lut = LUT.GammaCorrectLUT( lut, setting.Gamma );
				}
				byte resolution = (byte)( chan.Resolution <= 8 ? 8 : Math.Min( chan.Resolution, 16u ) );
				RGBColor[] colors = lut.GetRGBArray( resolution );
				int mask = ( 1 << resolution ) - 1;
				for ( int y = 0; y < height; y++ )
				{
					byte* p = pBase + (long)( chan.MemoryOffset.BytesInc + (ulong)y * yDim.MemoryIncrement.BytesInc );
					for ( int x = 0; x < width; x++ )
					{
						int value = ( chan.Resolution <= 8 ) ? *p : ( *(ushort*)p & mask );
						RGBColor color = colors[value];
						int i = ( y * width + x ) * 3;
						sum[i] += color.B;
						sum[i + 1] += color.G;
						sum[i + 2] += color.R;
						p += (long)xDim.MemoryIncrement.BytesInc;
					}
				}
			}
			access.Dispose();

			Bitmap bitmap = new Bitmap( Math.Max( width, 1 ), Math.Max( height, 1 ), PixelFormat.Format24bppRgb );
			BitmapData data = bitmap.LockBits( new Rectangle( 0, 0, bitmap.Width, bitmap.Height ), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb );
			for ( int y = 0; y < height; y++ )
			{
				byte* row = (byte*)data.Scan0 + y * data.Stride;
				for ( int x = 0; x < width * 3; x++ )
				{
					row[x] = (byte)Math.Min( sum[y * width * 3 + x], 255 );
				}
			}
			bitmap.UnlockBits( data );
			return bitmap;
		}
		#endregion
	}
}
