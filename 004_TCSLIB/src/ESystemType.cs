namespace TCSLIB
{
	// TCSLIB.ESystemType
	public enum ESystemType
	{
		eTCS_SP = 1,
		eTCS_SP2,
		eTCS_NT,
		eTCS_NT2,
		eICM1000,
		eTCS_SL,
		eTCS_MA4,
		eQUASAR,
		eASMDW,
		eAF6000LX,
		eAF6000,
		/// <summary>
		/// The resonant scanner stick system; it may switch between camera and confocal without
		/// the camera/confocal licence.
		/// </summary>
		ScannerSystemType_RS_STICK_S,
		/// <summary>
		/// Simulators start at 100; real systems run from 1 to 12 and unknown is minus one.
		/// </summary>
		eSIMULATOR = 100,
		eSIMULATOR_QUASAR,
		eUnknownSystem = -1
	}
}
