using System;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.Drawing;

namespace Viewer
{
	/// <summary>
	/// One cell of a viewer: holds a child control (a display, the ortho slicer, ...) inside a
	/// margin, in which decorators such as the focus frame paint. ChannelMask names the channels
	/// the cell shows.
	/// </summary>
	public class ViewerPartition : RALVONOBufferedUserControl, IViewerDecoratable, IViewerSnapshootable, IViewerPositionable
	{
		#region Member variables
		private Control					m_ChildControl;
		private uint					m_ChannelMask;
		private int						m_PartitionMargin;
		private EChildControlAlignment	m_ChildControlAlignment = EChildControlAlignment.eCenter;
		private ViewerEventProxy		m_EventProxy;
		#endregion

		#region Events
		public event DecoratorPaintHandler DecoratorPaint;
		public event NaturalSizeChangedHandler NaturalSizeChanged;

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
		#endregion

		#region Constructor, Dispose
		public ViewerPartition( Control childControl, uint channelMask )
		{
			BackColor = Color.Black;
			m_ChildControl = childControl;
			m_ChannelMask = channelMask;
			IViewerPositionable positionable = m_ChildControl as IViewerPositionable;
			if ( positionable != null )
			{
				positionable.NaturalSizeChanged += new NaturalSizeChangedHandler( OnChildNaturalSizeChanged );
			}
			Controls.Add( m_ChildControl );
			LayoutChild();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				IViewerPositionable positionable = m_ChildControl as IViewerPositionable;
				if ( positionable != null )
				{
					positionable.NaturalSizeChanged -= new NaturalSizeChangedHandler( OnChildNaturalSizeChanged );
				}
				if ( m_EventProxy != null )
				{
					m_EventProxy.Dispose();
					m_EventProxy = null;
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Properties
		public Control ChildControl
		{
			get { return m_ChildControl; }
		}

		public uint ChannelMask
		{
			get { return m_ChannelMask; }
			set { m_ChannelMask = value; }
		}

		/// <summary>
		/// Space in pixels between the border of the partition and its child.
		/// </summary>
		public int PartitionMargin
		{
			get { return m_PartitionMargin; }
			set
			{
				m_PartitionMargin = value;
				LayoutChild();
			}
		}

		/// <summary>
		/// Side the image is pushed to where the child leaves space.
		/// </summary>
		public EChildControlAlignment ChildControlAlignment
		{
			get { return m_ChildControlAlignment; }
			set
			{
				m_ChildControlAlignment = value;
				LayoutChild();
			}
		}

		/// <summary>
		/// The natural size of the child, or its size when it has none.
		/// </summary>
		public Size NaturalSize
		{
			get
			{
				IViewerPositionable positionable = m_ChildControl as IViewerPositionable;
				return ( positionable != null ) ? positionable.NaturalSize : m_ChildControl.Size;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// The child's snapshot, or a picture of the child as drawn.
		/// </summary>
		public Bitmap Snapshot()
		{
			IViewerSnapshootable snapshootable = m_ChildControl as IViewerSnapshootable;
			if ( snapshootable != null )
			{
				return snapshootable.Snapshot();
			}
			Bitmap bitmap = new Bitmap( Math.Max( m_ChildControl.Width, 1 ), Math.Max( m_ChildControl.Height, 1 ) );
			m_ChildControl.DrawToBitmap( bitmap, new Rectangle( Point.Empty, bitmap.Size ) );
			return bitmap;
		}

		/// <summary>
		/// Places the child in the client area inside the margin.
		/// </summary>
		protected virtual void LayoutChild()
		{
			Rectangle inner = Rectangle.Inflate( ClientRectangle, -m_PartitionMargin, -m_PartitionMargin );
			m_ChildControl.Bounds = new Rectangle( inner.Location, new Size( Math.Max( inner.Width, 1 ), Math.Max( inner.Height, 1 ) ) );
		}

		protected virtual void OnChildNaturalSizeChanged( Size newSize )
		{
			if ( NaturalSizeChanged != null )
				NaturalSizeChanged( newSize );
		}
		#endregion

		#region Overrides
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			LayoutChild();
			Invalidate();
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Graphics g = m_DoubleBuffer.GetBufferGraphicsDevice( BackColor, ClientSize );
			if ( DecoratorPaint != null )
				DecoratorPaint( this, g );
			m_DoubleBuffer.PaintBufferUnscaled( e.Graphics, 0, 0 );
		}
		#endregion
	}
}
