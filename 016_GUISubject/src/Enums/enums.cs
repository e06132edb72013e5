/*
 * Numbered modes for the viewer layout and for channel versus single view.
 */
namespace GUISubject.Enums
{
	public enum EViewerMode : int
	{
		eMultiple	= 0,
		eOverlay	= 1,
		eOrtho		= 2,
		eProfile	= 3
	}

	public enum EViewMode : int
	{
		eChannel 	= 0,
		eSingle 	= 1
	}
}
