/*
 * How a mark-and-find stack is defined; the values are 0 and 2, and 1 is unassigned.
 */
namespace TCSLIB
{
	// TCSLIB.EStackDefinitionModeForMarkAndFind
	public enum EStackDefinitionModeForMarkAndFind
	{
		eStackDefMode_UseFocusAsReferencePoint,
		eStackDefMode_UseBeginEndWithStackAsymmetry = 2
	}
}
