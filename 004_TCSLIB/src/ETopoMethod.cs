/*
 * Topography method: maximum intensity 0 or centre of mass 1.
 */
namespace TCSLIB
{
	// TCSLIB.ETopoMethod
	public enum ETopoMethod
	{
		eMaximumIntensity,
		eCenterOfMass
	}
}
