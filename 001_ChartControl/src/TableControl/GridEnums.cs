using System;

namespace TableControl
{
	#region GridStyle
	/// <summary>
	/// eAll sets every low 16 bits, so it also includes both eHorizontal and eVertical.
	/// </summary>
	[Flags]
	public enum GridStyle
	{
		eNone = 0x00,
		eHorizontal = 0x01,
		eVertical = 0x02,
		eAll = 0xFFFF,
	}
	#endregion
	#region GridLinesStyles
	/// <summary>
	/// Defines the different gridlines for a TableEx control.
	/// </summary>
	public enum GridLinesStyles
	{
		/// <summary>
		/// No gridlines are shown.
		/// </summary>
		gridNone,
		/// <summary>
		/// Gridlines are shown with a dashed line.
		/// </summary>
		gridDashed,
		/// <summary>
		/// Gridlines are shown with a solid line.
		/// </summary>
		gridSolid
	}
	#endregion
	#region TableControlStyles
	/// <summary>
	/// Defines the three different styles of the tablecontrol.
	/// </summary>
	public enum TableControlStyles
	{
		/// <summary>
		/// Normal Windows 3D-Style.
		/// </summary>
		Normal,
		/// <summary>
		/// Flat style.
		/// </summary>
		SuperFlat,
		/// <summary>
		/// XP Style.
		/// </summary>
		XP
	}
	#endregion

}
