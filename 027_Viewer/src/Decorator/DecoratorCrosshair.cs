using System;
using System.Drawing;
using System.Windows.Forms;
using SoftwarePatterns;

namespace Viewer.Decorator
{
	/// <summary>
	/// Draws a crosshair over a display at a position in image pixels and moves it to where the
	/// left mouse button is pressed or dragged.
	/// </summary>
	public class DecoratorCrosshair : BDecorator
	{
		private ITSubjectEntry<int>		m_ImageID;
		private ITSubjectEntry<Point>	m_Position;
		private IObserver				m_Observer;
		private bool					m_bDragging;

		public DecoratorCrosshair( ViewerDisplayImage display, ITSubjectEntry<int> imageID, ITSubjectEntry<Point> position )
			: base( display )
		{
			m_ImageID = imageID;
			m_Position = position;
			m_Observer = SubjectManager.CreateObserver( "DecoratorCrosshair" );
			m_Observer.UpdateEvent += new ObserverUpdateHandler( OnUpdateObserver );
			m_Observer.Register( m_Position );
			m_Observer.Register( m_ImageID );
		}

		public override void Dispose()
		{
			if ( m_Observer != null )
			{
				m_Observer.UpdateEvent -= new ObserverUpdateHandler( OnUpdateObserver );
				m_Observer.Dispose();
				m_Observer = null;
			}
			base.Dispose();
		}

		/// <summary>
		/// Size of the frame in image pixels; empty without an image.
		/// </summary>
		private Size FrameSize
		{
			get
			{
				ViewerDisplay display = m_AssociatedControl as ViewerDisplay;
				return ( display != null ) ? display.NaturalSize : Size.Empty;
			}
		}

		public override void OnDecoratorPaint( object sender, Graphics g )
		{
			ViewerDisplayImage display = (ViewerDisplayImage)m_AssociatedControl;
			Size frame = FrameSize;
			if ( m_ImageID.Value == 0 || frame.Width <= 0 || frame.Height <= 0 )
			{
				return;
			}
			Rectangle virtualRect = display.VirtualRectangle;
			Point offset = display.VisibleRectangle.Location;
			Point position = m_Position.Value;
			int x = (int)( ( position.X + 0.5 ) * virtualRect.Width / frame.Width ) - offset.X;
			int y = (int)( ( position.Y + 0.5 ) * virtualRect.Height / frame.Height ) - offset.Y;
			using ( Pen pen = new Pen( Color.Yellow ) )
			{
				g.DrawLine( pen, x, -offset.Y, x, virtualRect.Height - offset.Y );
				g.DrawLine( pen, -offset.X, y, virtualRect.Width - offset.X, y );
			}
		}

		public override void OnMouseDown( object sender, MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left )
			{
				m_bDragging = true;
				MoveTo( e.Location );
			}
		}

		public override void OnMouseMove( object sender, MouseEventArgs e )
		{
			if ( m_bDragging )
			{
				MoveTo( e.Location );
			}
		}

		public override void OnMouseUp( object sender, MouseEventArgs e )
		{
			m_bDragging = false;
		}

		/// <summary>
		/// Sets the position to the image pixel under the screen point, kept inside the frame.
		/// </summary>
		private void MoveTo( Point screenPoint )
		{
			ViewerDisplayImage display = (ViewerDisplayImage)m_AssociatedControl;
			Size frame = FrameSize;
			Rectangle virtualRect = display.VirtualRectangle;
			if ( frame.Width <= 0 || frame.Height <= 0 || virtualRect.Width <= 0 || virtualRect.Height <= 0 )
			{
				return;
			}
			Point offset = display.VisibleRectangle.Location;
			int x = (int)( ( screenPoint.X + offset.X ) * (double)frame.Width / virtualRect.Width );
			int y = (int)( ( screenPoint.Y + offset.Y ) * (double)frame.Height / virtualRect.Height );
			m_Position.Value = new Point( Math.Max( 0, Math.Min( frame.Width - 1, x ) ), Math.Max( 0, Math.Min( frame.Height - 1, y ) ) );
			SubjectManager.Update();
		}

		private void OnUpdateObserver( object sender, EventArgs e )
		{
			m_AssociatedControl.Invalidate();
		}
	}
}
