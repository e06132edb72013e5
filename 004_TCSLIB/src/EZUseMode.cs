/*
 * Z drive choice, from no use (0) up to microtome (5).
 */
namespace TCSLIB
{
	// TCSLIB.EZUseMode
	public enum EZUseMode
	{
		eUseNothing,
		eUseGalvo,
		eUseZWide,
		eUseBoth,
		eUseMicFineFocus,
		eUseMicrotome
	}
}
