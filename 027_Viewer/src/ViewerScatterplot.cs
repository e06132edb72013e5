/*
 * Wraps a ViewerDisplay that is docked to fill the control and fed by a scatterplot filter, and
 * passes on its natural-size and decorator-paint events as this control's own. Whenever the
 * display's natural size or this control's size changes, the display's virtual rectangle is reset
 * to its client area, so the plot always fills the display without scrolling. Dispose unhooks the
 * display events and disposes the event proxy if one was created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageProcessing;
using GUISubject.SubjectNodes;

namespace Viewer
{
	/// <summary>
	/// Scatterplot of the channels of the image: the display shows the output of the scatterplot
	/// filter run on its input image.
	/// </summary>
	public class ViewerScatterplot : Control, IViewerDecoratable, IViewerSnapshootable, IViewerPositionable
	{
		private ViewerDisplaySubjectNode	m_DisplaySubject;
		private ViewerDisplay				m_Display;
		private ViewerEventProxy			m_EventProxy;

		public event DecoratorPaintHandler DecoratorPaint;
		public event NaturalSizeChangedHandler NaturalSizeChanged;

		public ViewerScatterplot( ViewerDisplaySubjectNode displaySubject, ViewerDisplay display, ScatterplotFilter scatterplotFilter )
		{
			BackColor = Color.Black;
			m_DisplaySubject = displaySubject;
			m_Display = display;
			// The display is given the filter before it is docked and added, so its output comes
			// from the scatterplot filter.
			m_Display.ExternalFilter = scatterplotFilter;
			m_Display.Dock = DockStyle.Fill;
			m_Display.NaturalSizeChanged += new NaturalSizeChangedHandler( OnDisplayNaturalSizeChanged );
			m_Display.DecoratorPaint += new DecoratorPaintHandler( OnDisplayDecoratorPaint );
			Controls.Add( m_Display );
		}

		/// <summary>
		/// Created on first use.
		/// </summary>
		public ViewerEventProxy EventProxy
		{
			get
			{
				if ( m_EventProxy == null )
				{
					// Created lazily on first read, so it may still be null when the control is
					// disposed.
					m_EventProxy = new ViewerEventProxy( this );
				}
				return m_EventProxy;
			}
		}

		public Size NaturalSize
		{
			get { return m_Display.NaturalSize; }
		}

		public Bitmap Snapshot()
		{
			return m_Display.Snapshot();
		}

		private void OnDisplayNaturalSizeChanged( Size newSize )
		{
			// The filter's output fills the display
			m_Display.VirtualRectangle = new Rectangle( Point.Empty, m_Display.ClientSize );
			if ( NaturalSizeChanged != null )
				NaturalSizeChanged( newSize );
		}

		private void OnDisplayDecoratorPaint( object sender, Graphics g )
		{
			// The sender is replaced with this control, so decorator handlers see the scatterplot
			// rather than the inner display.
			if ( DecoratorPaint != null )
				DecoratorPaint( this, g );
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			// Keeps the virtual rectangle equal to the display's client area after every resize of
			// this control.
			m_Display.VirtualRectangle = new Rectangle( Point.Empty, m_Display.ClientSize );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				m_Display.NaturalSizeChanged -= new NaturalSizeChangedHandler( OnDisplayNaturalSizeChanged );
				m_Display.DecoratorPaint -= new DecoratorPaintHandler( OnDisplayDecoratorPaint );
				// Disposed only if EventProxy was ever read.
				if ( m_EventProxy != null )
				{
					m_EventProxy.Dispose();
					m_EventProxy = null;
				}
			}
			base.Dispose( disposing );
		}
	}
}
