/*
 * Stereo transmitted-light fine-tuning controls numbered from 0, with minus one for unknown.
 */
namespace TCSLIB
{
	// TCSLIB.EStereoTLFinetuningControl
	public enum EStereoTLFinetuningControl
	{
		eControlUnknown = -1,
		eTL_Aperture,
		eTL_Intensity,
		eTL_Balance,
		eTL_AutoButton,
		eTL_AutoButtonOn
	}
}
