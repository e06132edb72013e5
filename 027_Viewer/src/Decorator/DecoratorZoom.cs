using System;
using System.Drawing;
using System.Windows.Forms;
using GUISubject.SubjectNodes;

namespace Viewer.Decorator
{
	/// <summary>
	/// Pans a zoomed display: dragging with the middle mouse button moves the image point shown
	/// in the middle of the display (the zoom node's Coordinates). The decorator registers itself
	/// with the display's event proxy, which owns it.
	/// </summary>
	public class DecoratorZoom : BDecorator
	{
		private ViewerButtonsZoomSubjectNode	m_ZoomSubject;
		private bool							m_bDragging;
		private Point							m_LastPoint;

		public DecoratorZoom( ViewerDisplayImage display, ViewerButtonsZoomSubjectNode zoomSubject )
			: base( display )
		{
			m_ZoomSubject = zoomSubject;
			display.EventProxy.RegisterDecoratorWithEventSet( this, EDecoratorEventSet.eMouse );
			display.EventProxy.AssumeOwnershipOf( this );
		}

		public override void OnMouseDown( object sender, MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Middle )
			{
				m_bDragging = true;
				m_LastPoint = e.Location;
			}
		}

		public override void OnMouseMove( object sender, MouseEventArgs e )
		{
			if ( !m_bDragging )
			{
				return;
			}
			Size virtualSize = ( (ViewerDisplayImage)m_AssociatedControl ).VirtualSize;
			if ( virtualSize.Width > 0 && virtualSize.Height > 0 )
			{
				PointF center = m_ZoomSubject.Coordinates.Value;
				center.X -= ( e.X - m_LastPoint.X ) / (float)virtualSize.Width;
				center.Y -= ( e.Y - m_LastPoint.Y ) / (float)virtualSize.Height;
				center.X = Math.Max( 0.0f, Math.Min( 1.0f, center.X ) );
				center.Y = Math.Max( 0.0f, Math.Min( 1.0f, center.Y ) );
				m_ZoomSubject.Coordinates.Value = center;
				SoftwarePatterns.SubjectManager.Update();
			}
			m_LastPoint = e.Location;
		}

		public override void OnMouseUp( object sender, MouseEventArgs e )
		{
			m_bDragging = false;
		}
	}
}
