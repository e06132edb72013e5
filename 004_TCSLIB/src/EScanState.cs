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
		eScanBusy,
		// Spellings the callers use
		ESS_Idle = eScanIdle,
		EScanState_ScanIdle = eScanIdle,
		Idle = eScanIdle,
		EIdle = eScanIdle,
		eIDLE = eScanIdle,
		scanstate_idle = eScanIdle,
		ESS_Busy = eScanBusy,
		EScanState_ScanBusy = eScanBusy,
		eLive = eScanContinuous,
		ELive = eScanContinuous,
		eScanState_Live = eScanContinuous,
		SCAN_CONTINUOUS = eScanContinuous,
		eCapt = eScanSingle,
		scanstate_capturing = eScanSingle,
		Running = eScanSeries,
		SCAN_ACQUIRING = eScanSeries,
	}
}
