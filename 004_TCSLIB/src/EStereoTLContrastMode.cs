/*
 * Stereo transmitted-light contrast modes start at 1; 0 has no member and minus one is unknown.
 */
namespace TCSLIB
{
	// TCSLIB.EStereoTLContrastMode
	public enum EStereoTLContrastMode
	{
		eStereoTLContrastMode_Unknown = -1,
		eStereoTLContrastMode_TL_BF = 1,
		eStereoTLContrastMode_TL_RC,
		eStereoTLContrastMode_TL_DF
	}
}
