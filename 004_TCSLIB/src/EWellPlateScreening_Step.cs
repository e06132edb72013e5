/*
 * Well-plate screening steps in listed order, from overview at 0 through post-processing at 5.
 */
namespace TCSLIB
{
	// TCSLIB.EWellPlateScreening_Step
	public enum EWellPlateScreening_Step
	{
		eWellPlateScreening_StepOverview,
		eWellPlateScreening_StepDefineScanPattern,
		eWellPlateScreening_StepAlign,
		eWellPlateScreening_StepIdentifyZLevel,
		eWellPlateScreening_StepAcquire,
		eWellPlateScreening_StepPostProcess
	}
}
