/*
 * Two STED alignment states: zero means none and one means align.
 */
namespace TCSLIB
{
	// TCSLIB.ESTEDAlignFlag
	public enum ESTEDAlignFlag
	{
		eSTED_none_align,
		eSTED_align
	}
}
