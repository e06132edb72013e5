/*
 * Names the STED laser role: none, excitation or depletion, numbered 0 to 2.
 */
namespace TCSLIB
{
	// TCSLIB.ESTEDModeFlag
	public enum ESTEDModeFlag
	{
		eSTED_none_laser,
		eSTED_exc_laser,
		eSTED_depletion_laser
	}
}
