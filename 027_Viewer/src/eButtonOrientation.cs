/*
 * Two button layouts: Horizontal (0) and Vertical (1).
 */
using System;


namespace Viewer
{
    #region Orientation

	public enum eButtonOrientation : int
	{
		Horizontal,
		Vertical
	};

    #endregion

}
