namespace VelmeTro.SubControls
{
	/// <summary>
	/// What changed a range of a <see cref="RangeBar"/>: the user's input, or a caller that adds
	/// or updates a range.
	/// </summary>
	public enum ERangeBarAction
	{
		NONE,
		MOUSE_DOWN,
		MOUSE_MOVE,
		MOUSE_UP,
		MOUSE_WHEEL,
		KEY_DOWN,
		KEY_UP,
		RB_ADD,
		eUpdate
	}

	/// <summary>
	/// How a <see cref="RangeBar"/> moves its markers: continuously or in steps.
	/// </summary>
	public enum eRangeBarDrawingMode
	{
		Smooth,
		Discrete
	}
}
