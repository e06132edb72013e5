/*
 * Fast TIRF illumination switching: unknown 0, FLUO 1, TIRF 2.
 */
namespace TCSLIB
{
	// TCSLIB.ETIRFFastIlluminationSwitchingMode
	public enum ETIRFFastIlluminationSwitchingMode
	{
		eFastTIRFIlluminationSwitchingModeUnknown,
		eFastTIRFIlluminationSwitchingModeFLUO,
		eFastTIRFIlluminationSwitchingModeTIRF
	}
}
