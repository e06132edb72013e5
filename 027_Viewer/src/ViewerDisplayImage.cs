using System;
using System.Drawing;
using System.Windows.Forms;

namespace Viewer
{
	/// <summary>
	/// Display control of one image partition. The image is laid out on a virtual rectangle
	/// (the whole image at the current zoom), of which the visible rectangle is the part shown
	/// in the client area. Decorators registered with its event proxy paint over it.
	/// </summary>
	public class ViewerDisplayImage : Control, IViewerDecoratable, IViewerContextMenuOwner
	{
		#region Member variables
		private ViewerEventProxy	m_EventProxy;
		private Rectangle			m_VirtualRectangle;
		private Rectangle			m_VisibleRectangle;
		private ulong				m_ChannelBitMask;
		private TaldeVel.IImage		m_OutputImage;
		private VelmeTro.GUI.RALVONOContextMenu	m_ContextMenu;
		/// <summary>
		/// The rendered frame of the output image, drawn over the virtual rectangle.
		/// </summary>
		protected Bitmap			m_Bitmap;
		#endregion

		#region Event stuff
		public event DecoratorPaintHandler DecoratorPaint;
		public event VisibleRectChangedHandler VisibleRectChanged;
		public event VirtualRectChangedHandler VirtualRectChanged;

		/// <summary>
		/// Created on first use.
		/// </summary>
		public ViewerEventProxy EventProxy
		{
			get
			{
				if ( m_EventProxy == null )
				{
					m_EventProxy = new ViewerEventProxy( this );
				}
				return m_EventProxy;
			}
		}

		/// <summary>
		/// The menu the event proxy fills from the decorators and shows on a right click.
		/// Created on first use.
		/// </summary>
		public VelmeTro.GUI.RALVONOContextMenu CustomContextMenu
		{
			get
			{
				if ( m_ContextMenu == null )
				{
					m_ContextMenu = new VelmeTro.GUI.RALVONOContextMenu();
				}
				return m_ContextMenu;
			}
		}
		#endregion

		#region Constructor
		public ViewerDisplayImage()
		{
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true );
			BackColor = Color.Black;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The whole image at the current zoom, in pixels of this control.
		/// </summary>
		public Rectangle VirtualRectangle
		{
			get { return m_VirtualRectangle; }
			set
			{
				if ( m_VirtualRectangle == value )
					return;
				m_VirtualRectangle = value;
				if ( VirtualRectChanged != null )
					VirtualRectChanged( this, m_VirtualRectangle );
			}
		}

		/// <summary>
		/// Size of the whole image at the current zoom.
		/// </summary>
		public Size VirtualSize
		{
			get { return m_VirtualRectangle.Size; }
		}

		/// <summary>
		/// The part of the virtual rectangle shown; its location is the scroll offset.
		/// </summary>
		public Rectangle VisibleRectangle
		{
			get { return m_VisibleRectangle; }
			set
			{
				if ( m_VisibleRectangle == value )
					return;
				m_VisibleRectangle = value;
				if ( VisibleRectChanged != null )
					VisibleRectChanged( this, m_VisibleRectangle );
			}
		}

		/// <summary>
		/// The channels shown, one bit per channel.
		/// </summary>
		public ulong ChannelBitMask
		{
			get { return m_ChannelBitMask; }
			set
			{
				if ( m_ChannelBitMask == value )
					return;
				m_ChannelBitMask = value;
				RenderImage();
			}
		}

		/// <summary>
		/// The image drawn, after the display's filters; null when nothing is shown.
		/// </summary>
		public virtual TaldeVel.IImage OutputImage
		{
			get { return m_OutputImage; }
			set
			{
				m_OutputImage = value;
				RenderImage();
			}
		}
		#endregion

		#region Rendering
		/// <summary>
		/// Renders the output image into the bitmap drawn by OnPaint; derived displays choose
		/// frame and colours.
		/// </summary>
		protected virtual void RenderImage()
		{
			Invalidate();
		}

		/// <summary>
		/// The display as shown: image and decorators, in the size of the client area.
		/// </summary>
		public Bitmap Snapshot()
		{
			Bitmap bitmap = new Bitmap( Math.Max( ClientSize.Width, 1 ), Math.Max( ClientSize.Height, 1 ) );
			using ( Graphics g = Graphics.FromImage( bitmap ) )
			{
				g.Clear( BackColor );
				PaintImage( g );
			}
			return bitmap;
		}

		/// <summary>
		/// Draws the bitmap at the virtual rectangle, moved by the scroll offset (the visible
		/// rectangle's location), then lets the decorators paint.
		/// </summary>
		private void PaintImage( Graphics g )
		{
			if ( m_Bitmap != null && m_VirtualRectangle.Width > 0 && m_VirtualRectangle.Height > 0 )
			{
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
				g.DrawImage( m_Bitmap, new Rectangle( -m_VisibleRectangle.X, -m_VisibleRectangle.Y, m_VirtualRectangle.Width, m_VirtualRectangle.Height ) );
			}
			if ( DecoratorPaint != null )
				DecoratorPaint( this, g );
		}
		#endregion

		#region Overrides
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			PaintImage( e.Graphics );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && m_EventProxy != null )
			{
				m_EventProxy.Dispose();
				m_EventProxy = null;
			}
			if ( disposing && m_Bitmap != null )
			{
				m_Bitmap.Dispose();
				m_Bitmap = null;
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
