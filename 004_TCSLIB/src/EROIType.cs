/*
 * Lists region-of-interest shapes, with zero meaning an unknown shape.
 */
namespace TCSLIB
{
	// TCSLIB.EROIType
	public enum EROIType
	{
		eROITypeUnknown,
		eLine,
		eRect,
		eEllipse,
		ePolygon,
		eRange,
		ePoint
	}
}
