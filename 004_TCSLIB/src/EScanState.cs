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
		// States, modes and steps the client code tests for that this server never reports
		ESS_FRAP = 200,
		ESS_Cancelling,
		Starting,
		Stopping,
		ESS_ScanFCS,
		EScanState_ScanWaitConfirmation,
		EStart = Starting,
		EStop = Stopping,
		EScanning = eScanSeries,
	}
}
