/*
 * Wide-field trigger modes count up from 0 (first); minus one marks not supported.
 */
namespace TCSLIB
{
	// TCSLIB.EWFTriggerMode
	public enum EWFTriggerMode
	{
		eWFTriggerModeNotSupported = -1,
		eWFTriggerModeFirst,
		eWFTriggerModeEach,
		eWFTriggerModeFirstOnStart,
		eWFTriggerModeEachOnStart,
		eWFTriggerModeEachOnEnd,
		eWFTriggerModeLastOnEnd
	}
}
