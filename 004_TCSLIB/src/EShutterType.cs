/*
 * Shutter kinds numbered from 0, with minus one for unknown.
 */
namespace TCSLIB
{
	// TCSLIB.EShutterType
	public enum EShutterType
	{
		eShutterType_Unknown = -1,
		eShutterType_TL,
		eShutterType_IL,
		eShutterType_RingLight,
		eShutterType_ArcLight
	}
}
