namespace TCSLIB
{
	// TCSLIB.EScanState
	public enum EScanState
	{
		/// <summary>
		/// Zero is idle, the state of an unset value.
		/// </summary>
		eScanIdle,
		eScanContinuous,
		eScanSingle,
		eScanSeries,
		eScanBusy
	}
}
