/*
 * Scan direction, either one-way or two-way, with zero for unknown.
 */
namespace TCSLIB
{
	// TCSLIB.EScanDirection
	public enum EScanDirection
	{
		eUnknownDirection,
		eUnidirectional,
		eBidirectional
	}
}
