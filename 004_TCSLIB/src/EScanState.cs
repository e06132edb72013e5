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
		// Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
		ESS_FRAP = 200,
		ESS_Cancelling,
		Starting,
		Stopping,
		ESS_ScanFCS,
		EScanState_ScanWaitConfirmation,
		eStartScanOn,
		EStart = Starting,
		EStop = Stopping,
		EScanning = eScanSeries,
		eNone = eScanIdle,
		eScanState_GridOrContinuous = eScanSeries,
		eScanState_QuicksnapAF = eScanBusy,
		eAcquisition = eScanSeries,
		eLineScanAcquisition,
	}
}
