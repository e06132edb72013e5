namespace TCSLIB
{
	// TCSLIB.ERemoteCareDataItemID
	public enum ERemoteCareDataItemID
	{
		/// <summary>
		/// Values are grouped in numbered blocks such as 100, 200 and 300; new items must go inside
		/// their block so existing numbers stay fixed.
		/// </summary>
		eDataItemUnknown = -1,
		eDataItemAOBSTest,
		eDataItemAOBSTestResult,
		eDataItemAOTFVoltageTest,
		eDataItemAOTFVoltageTestResult,
		eDataItemAOTFDaughterboardTest,
		eDataItemAOTFDaughterboardTestResult,
		eDataItemAOTFPowerTest,
		eDataItemAOTFPowerTestResult,
		eDataItemAOTFTFCompensationTest,
		eDataItemAOTFTFCompensationTestResult,
		eDataItemAOTFCTITempTest,
		eDataItemAOTFCTITempTestResult,
		/// <summary>
		/// Here the numbering jumps to 100, so Cooling is 100 and CoolingPulse is 101.
		/// </summary>
		eDataItemCooling = 100,
		eDataItemCoolingPulse,
		eDataItemCurrentObjective,
		eDataItemCurrentWLLBooster,
		eDataItemCurrentWLLSeed,
		eDataItemCurrentWLLPreAmp,
		eDataItemDSPRegs = 200,
		eDataItemErrorWLL = 300,
		eDataItemEnvComputerName,
		eDataItemEnvComputerIdentifier,
		eDataItemEnvComputerCPUs,
		eDataItemErrorLCS,
		eDataItemErrorLASAF,
		/// <summary>
		/// Numbering jumps from 305 to 600, so HyDOverload is 601.
		/// </summary>
		eDataItemHWInventoryChange = 600,
		eDataItemHyDOverload,
		eDataItemLASAFStartup = 1000,
		eDataItemLASAFShutdown,
		eDataItemLaserPowerTest,
		eDataItemLaserPowerTestResult,
		eDataItemLaserPowerPSOPOVis,
		eDataItemLaserPowerPSOPOIr,
		eDataItemLaserGeneralError,
		eDataItemMPError = 1100,
		eDataItemMPMinWaveLength,
		eDataItemMPMaxWaveLength,
		eDataItemMPPower,
		eDataItemMPPulsing,
		eDataItemMPRuntime,
		eDataItemMPSerialNumber,
		eDataItemMPShutter,
		eDataItemMPWaveLength,
		/// <summary>
		/// A block of one: only 1300 is used.
		/// </summary>
		eDataItemOnlineStateEnterprise = 1300,
		eDataItemParameterWLLDaily = 1400,
		eDataItemPMTTest,
		eDataItemPMTTestResult,
		eDataItemPositionWLLSeed,
		eDataItemPinholePosToHome,
		eDataItemPDETest,
		eDataItemPDETestResult,
		eDataItemRuntimeWLLBooster = 1600,
		eDataItemRuntimeWLLSeed,
		eDataItemRuntimeWLLTotal,
		eDataItemRuntimeLaser,
		/// <summary>
		/// Serials0 to Serials2 are 1700 to 1702 and Shutter is 1708.
		/// </summary>
		eDataItemSerials0 = 1700,
		eDataItemSerials1,
		eDataItemSerials2,
		eDataItemSerialWLL,
		eDataItemSerialWLLBooster,
		eDataItemSerialWLLPreAmp,
		eDataItemSerialWLLSeed,
		eDataItemSTEDMonitorDiode,
		eDataItemShutter,
		eDataItemTempAOBS1 = 1800,
		eDataItemTempAOBS2,
		eDataItemTempAOBSDiff,
		eDataItemTempDetectorBoard,
		eDataItemTempDrvBoardIn,
		eDataItemTempDrvBoardOut,
		eDataItemTempExtDetectorBoard,
		eDataItemTempMainBoardFPGA,
		eDataItemTempSplitBoard,
		eDataItemTempWLLBooster,
		eDataItemTempWLLCase,
		eDataItemTempWLLPreAmp,
		eDataItemTempWLLSeed,
		eDataItemTempAOTFPort,
		/// <summary>
		/// Voltage tests follow the versions, so VoltagesTestResult is 2011.
		/// </summary>
		eDataItemVersionAOTFBoardFPGAFW = 2000,
		eDataItemVersionDetectorBoardFPGAFW,
		eDataItemVersionExtDetectorBoardFPGAFW,
		eDataItemVersionLASAF,
		eDataItemVersionLCS,
		eDataItemVersionMainBoardFPGA,
		eDataItemVersionMainBoardFW,
		eDataItemVersionNDDDetectorBoardFPGAFW,
		eDataItemVersionWLLFW,
		eDataItemVersionWLLDispFW,
		eDataItemVoltagesTest,
		eDataItemVoltagesTestResult
	}

	// TCSLIB.ERemoteCareEventType
	public enum ERemoteCareEventType
	{
		/// <summary>
		/// Minus one marks an unknown value, and Never takes zero.
		/// </summary>
		eRCEventType_Unknown = -1,
		eRCEventType_Never,
		eRCEventType_Startup,
		eRCEventType_ShutDown,
		/// <summary>
		/// The combined values come after their parts, in the order Startup, ShutDown, Idle.
		/// </summary>
		eRCEventType_StartupandShutDown,
		eRCEventType_Idle,
		eRCEventType_IdleandStartup,
		eRCEventType_IdleandShutDown,
		eRCEventType_Always
	}

	// TCSLIB.ERemoteCareOccurrenceType
	public enum ERemoteCareOccurrenceType
	{
		eRCOccurrence_Unknown = -1,
		eRCOccurrence_Everytime,
		eRCOccurrence_Daily,
		eRCOccurrence_Weekly,
		eRCOccurrence_Monthly
	}

	// TCSLIB.ERemoteCareSchedulerPolicy
	public enum ERemoteCareSchedulerPolicy
	{
		eRCSchedulerPolicy_Unknown = -1,
		/// <summary>
		/// DoAll is zero, so it is what an unset policy reads as.
		/// </summary>
		eRCSchedulerPolicy_DoAll,
		eRCSchedulerPolicy_DoOne
	}

	// TCSLIB.ERemoteCareTestID
	public enum ERemoteCareTestID
	{
		/// <summary>
		/// Test IDs do not match the data item numbers; map them explicitly.
		/// </summary>
		eRCTestID_Unknown = -1,
		eRCTestID_AOTFPower,
		eRCTestID_AOTFBoardVoltage,
		eRCTestID_AOTFDaughterboard,
		eRCTestID_AOTFTFCompensation,
		eRCTestID_PMT,
		eRCTestID_LaserPower,
		eRCTestID_AOBS,
		eRCTestID_SupplyVoltages,
		eRCTestID_PDE
	}

	// TCSLIB.ERemoteCareTestResult
	public enum ERemoteCareTestResult
	{
		/// <summary>
		/// Zero is Success, so a default value reads as a pass; check for Unknown separately.
		/// </summary>
		eRCTestResult_Unknown = -1,
		eRCTestResult_Success,
		eRCTestResult_Error,
		eRCTestResult_Canceled,
		eRCTestResult_WrongFW,
		eRCTestResult_Timeout,
		eRCTestResult_NoLight,
		eRCTestResult_MaxNrofTests,
		eRCTestResult_Skipped,
		eRCTestResult_OutofSpec
	}
}
