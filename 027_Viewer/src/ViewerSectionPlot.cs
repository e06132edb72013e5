using System;

namespace Viewer
{
	/// <summary>
	/// Intensity profile of the single viewer: the ortho slicer of its display with intensity
	/// profiles through the crosshair in the side views for flat images.
	/// </summary>
	public class ViewerSectionPlot : ViewerOrthoSlicer
	{
		public ViewerSectionPlot(ViewerControlSingle.SubjectNode viewerSubject, ViewerDisplayObserverEnabled display)
			: base(viewerSubject.Display, viewerSubject.Zoom, display, viewerSubject.CrosshairPosition,
				viewerSubject.CurrentDimPositions, viewerSubject.OrthoRatio, true)
		{
		}
	}
}
