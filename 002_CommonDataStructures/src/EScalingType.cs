/*
 * Linear or logarithmic scaling; all the aliases map onto the same two values, 0 and 1.
 */
namespace CommonDataStructures
{
	public enum EScalingType
	{
		eNormal		= 0,
		eLog		= 1,
		Linear = eNormal, LINEAR = eNormal, eLinear = eNormal, eSE_SCALING_LINEAR = eNormal,
		LogTen = eLog, LOG = eLog, LOGARITHMIC = eLog, eLogarithmic = eLog, eSE_SCALING_LOGARITHMIC = eLog
	}
}
