/*
 * Stage use: none 0, mark-and-find 1, tile scan 2.
 */
namespace TCSLIB
{
	// TCSLIB.EStageUseMode
	public enum EStageUseMode
	{
		eStageUseModeNoUse,
		eStageUseModeMarkAndFind,
		eStageUseModeTileScan
	}
}
