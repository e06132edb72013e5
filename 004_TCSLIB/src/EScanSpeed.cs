/*
 * Scan speeds: five named levels after unknown 0, then numbered speeds from 100 to 109.
 */
namespace TCSLIB
{
	// TCSLIB.EScanSpeed
	public enum EScanSpeed
	{
		eUnknownSpeed,
		eLow,
		eMedium,
		eHigh,
		eResonant,
		eHighResonant,
		eSpeed1 = 100,
		eSpeed2,
		eSpeed3,
		eSpeed4,
		eSpeed5,
		eSpeed6,
		eSpeed7,
		eSpeed8,
		eSpeed9,
		eSpeed10
	}
}
