namespace TCSLIB
{
	// TCSLIB.EATLMode
	public enum EATLMode
	{
		/// <summary>
		/// Compared with the ATLMode node; numbered after the EATLUIMode values so that no UI mode
		/// reads as one of these.
		/// </summary>
		eFindDefinite = 200,
		eLiveDataMode,
		ATL_ATL,
		ATL_FLIM_DELPHI_XY,
		EAtlMode_ManualACQ,
		ATL_RECORD_START,
	}
}
