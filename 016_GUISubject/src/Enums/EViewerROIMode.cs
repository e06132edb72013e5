/*
 * Lists the modes of EViewerROIMode: edit, select all, one create mode per shape or annotation
 * kind, then eNone.
 */
namespace GUISubject.Enums
{
	public enum EViewerROIMode
	{
		eEdit,
		eSelectAll,
		eCreateRectangle,
		eCreateEllipse,
		eCreatePolygon,
		eCreatePolyline,
		eCreateLine,
		eCreatePoint,
		eCreateScaleBar,
		eCreateCrossHair,
		eCreateDate,
		eCreateText,
		eCreateArrow,
		eCreateDistanceLine,
		eCreateCount,
		eCreateRange,
		eCreateScalingRectangle,
		eCreateSquare,
		/// <summary>
		/// eNone is declared last, so its default underlying value is 18, one past the eighteen
		/// other members.
		/// </summary>
		eNone
	}
}
