using System;
using System.Drawing;
using SoftwarePatterns;
using GUISubject.SubjectNodes;

namespace Viewer
{
	/// <summary>
	/// Partition whose display is zoomed by a zoom subject node: RelativeFactor 1 fits the frame
	/// into the display, OneToOne shows one image pixel per screen pixel, and Coordinates (0 to 1
	/// in both axes) is the image point in the middle of the display. An image smaller than the
	/// display is placed by ChildControlAlignment.
	/// </summary>
	public class ViewerPartitionZoom : ViewerPartition
	{
		#region Member variables
		private ViewerDisplayImage				m_Display;
		private ViewerButtonsZoomSubjectNode	m_ZoomSubject;
		private IObserver						m_Observer;
		#endregion

		#region Constructor, Dispose
		public ViewerPartitionZoom( uint channelMask, ViewerDisplayImage display, ViewerButtonsZoomSubjectNode zoomSubject )
			: base( display, channelMask )
		{
			m_Display = display;
			m_ZoomSubject = zoomSubject;
			m_Display.Resize += new EventHandler( OnDisplayResize );

			m_Observer = SubjectManager.CreateObserver( "ViewerPartitionZoom" );
			m_Observer.UpdateEvent += new ObserverUpdateHandler( OnUpdateObserver );
			m_Observer.Register( m_ZoomSubject.RelativeFactor );
			m_Observer.Register( m_ZoomSubject.OneToOne );
			m_Observer.Register( m_ZoomSubject.Coordinates );
			UpdateZoom();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( m_Observer != null )
				{
					m_Observer.UpdateEvent -= new ObserverUpdateHandler( OnUpdateObserver );
					m_Observer.Dispose();
					m_Observer = null;
				}
				m_Display.Resize -= new EventHandler( OnDisplayResize );
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Zoom
		/// <summary>
		/// Sets the display's virtual rectangle (the frame at the current zoom) and its visible
		/// rectangle (the scroll offset).
		/// </summary>
		public void UpdateZoom()
		{
			if ( m_Display == null || m_ZoomSubject == null )
			{
				return;
			}
			Size natural = NaturalSize;
			Size client = m_Display.ClientSize;
			if ( natural.Width <= 0 || natural.Height <= 0 || client.Width <= 0 || client.Height <= 0 )
			{
				return;
			}
			double scale = 1.0;
			if ( !m_ZoomSubject.OneToOne.Value )
			{
				double fit = Math.Min( client.Width / (double)natural.Width, client.Height / (double)natural.Height );
				scale = fit * m_ZoomSubject.RelativeFactor.Value;
			}
			Size virtualSize = new Size( Math.Max( 1, (int)( natural.Width * scale + 0.5 ) ), Math.Max( 1, (int)( natural.Height * scale + 0.5 ) ) );
			PointF center = m_ZoomSubject.Coordinates.Value;
			Point offset = new Point(
				Offset( virtualSize.Width, client.Width, center.X, EChildControlAlignment.eLeft, EChildControlAlignment.eRight ),
				Offset( virtualSize.Height, client.Height, center.Y, EChildControlAlignment.eTop, EChildControlAlignment.eBottom ) );

			m_Display.VirtualRectangle = new Rectangle( Point.Empty, virtualSize );
			m_Display.VisibleRectangle = new Rectangle( offset, client );
			m_Display.Invalidate();
		}

		/// <summary>
		/// Scroll offset along one axis: an image larger than the display keeps the centre point
		/// in the middle as far as the image reaches; a smaller one is centred or pushed to a side
		/// (a negative offset moves the image into the display).
		/// </summary>
		private int Offset( int virtualLength, int clientLength, float center, EChildControlAlignment near, EChildControlAlignment far )
		{
			if ( virtualLength > clientLength )
			{
				int offset = (int)( center * virtualLength - clientLength / 2.0 );
				return Math.Max( 0, Math.Min( virtualLength - clientLength, offset ) );
			}
			if ( ( ChildControlAlignment & near ) != 0 )
			{
				return 0;
			}
			if ( ( ChildControlAlignment & far ) != 0 )
			{
				return virtualLength - clientLength;
			}
			return ( virtualLength - clientLength ) / 2;
		}

		protected override void OnChildNaturalSizeChanged( Size newSize )
		{
			UpdateZoom();
			base.OnChildNaturalSizeChanged( newSize );
		}

		private void OnDisplayResize( object sender, EventArgs e )
		{
			UpdateZoom();
		}

		private void OnUpdateObserver( object sender, EventArgs e )
		{
			if ( !IsDisposed )
			{
				UpdateZoom();
			}
		}
		#endregion
	}
}
