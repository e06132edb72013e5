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
	public class ViewerDisplayImage : Control, IViewerDecoratable
	{
		#region Member variables
		private ViewerEventProxy	m_EventProxy;
		private Rectangle			m_VirtualRectangle;
		private Rectangle			m_VisibleRectangle;
		private ulong				m_ChannelBitMask;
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
			set { m_ChannelBitMask = value; }
		}
		#endregion

		#region Overrides
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( DecoratorPaint != null )
				DecoratorPaint( this, e.Graphics );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && m_EventProxy != null )
			{
				m_EventProxy.Dispose();
				m_EventProxy = null;
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
