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

	#region ActiveRoiSetInfo

	/// <summary>
	/// structure that keeps track of a roi set show info
	/// </summary>
	public struct ActiveROISetInfo
	{
		/// <summary>
		/// Only one entry per id is kept in the active list by the add and remove commands, and
		/// index 0 is the current set.
		/// </summary>
		public UInt64	ROISetID;	// the roiset id as defined in ROIRepository
		public bool		bShow;
	};
	#endregion
}
