/*
 * Time calculation kinds; zero is unknown and the other three follow.
 */
namespace TCSLIB
{
	// TCSLIB.ETimeCalculation
	public enum ETimeCalculation
	{
		eUnknownCalculation,
		ePeriodeCalculation,
		eReplicationCalculation,
		eCompleteTimeCalculation
	}
}
