/*
 * Defines the remote-care codes: data item IDs grouped into numbered bands, event triggers,
 * occurrence intervals, scheduler policy, test IDs and test results. Each of the six enums starts
 * at minus one for unknown. Five of them then add alias members that reuse existing values, so
 * several names map to one number. Because of this, converting a number back to a name with
 * ToString or Enum.GetName may return any of the names that share it.
 */
namespace TCSLIB
{
	// TCSLIB.ERemoteCareDataItemID
	public enum ERemoteCareDataItemID
	{
		/// <summary>
		/// Minus one marks an unknown item. The first real item takes 0, and each test is followed
		/// by its result at the next value: AOBSTest is 0 and its result 1, AOTFVoltageTest is 2
		/// and its result 3, up to CTITempTestResult at 11.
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
		/// Bands start at round numbers, and members after each start count up by one. So
		/// eDataItemCoolingPulse is 101 and eDataItemCurrentWLLPreAmp is 105.
		/// </summary>
		eDataItemCooling = 100,
		eDataItemCoolingPulse,
		eDataItemCurrentObjective,
		eDataItemCurrentWLLBooster,
		eDataItemCurrentWLLSeed,
		eDataItemCurrentWLLPreAmp,
		/// <summary>
		/// This band has a single member. Values between bands, such as 201 to 299 or 306 to 599,
		/// belong to no member.
		/// </summary>
		eDataItemDSPRegs = 200,
		/// <summary>
		/// This band runs from 300 to eDataItemErrorLASAF at 305.
		/// </summary>
		eDataItemErrorWLL = 300,
		eDataItemEnvComputerName,
		eDataItemEnvComputerIdentifier,
		eDataItemEnvComputerCPUs,
		eDataItemErrorLCS,
		eDataItemErrorLASAF,
		eDataItemHWInventoryChange = 600,
		eDataItemHyDOverload,
		eDataItemLASAFStartup = 1000,
		eDataItemLASAFShutdown,
		eDataItemLaserPowerTest,
		eDataItemLaserPowerTestResult,
		eDataItemLaserPowerPSOPOVis,
		eDataItemLaserPowerPSOPOIr,
		eDataItemLaserGeneralError,
		/// <summary>
		/// This band runs from 1100 to eDataItemMPWaveLength at 1108.
		/// </summary>
		eDataItemMPError = 1100,
		eDataItemMPMinWaveLength,
		eDataItemMPMaxWaveLength,
		eDataItemMPPower,
		eDataItemMPPulsing,
		eDataItemMPRuntime,
		eDataItemMPSerialNumber,
		eDataItemMPShutter,
		eDataItemMPWaveLength,
		eDataItemOnlineStateEnterprise = 1300,
		/// <summary>
		/// Here eDataItemPMTTest is 1401, its result 1402, eDataItemPositionWLLSeed 1403 and
		/// eDataItemPinholePosToHome 1404.
		/// </summary>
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
		eDataItemSerials0 = 1700,
		eDataItemSerials1,
		eDataItemSerials2,
		eDataItemSerialWLL,
		eDataItemSerialWLLBooster,
		eDataItemSerialWLLPreAmp,
		eDataItemSerialWLLSeed,
		eDataItemSTEDMonitorDiode,
		eDataItemShutter,
		/// <summary>
		/// The temperature band runs from 1800 to eDataItemTempAOTFPort at 1813.
		/// </summary>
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
		/// The last band ends with eDataItemVoltagesTest at 2010 and its result at 2011.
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
		eDataItemVoltagesTestResult,
		// Spellings the callers use
		ERCADIStatusMessage = eDataItemErrorLASAF,
		AOTFTF_TXT = eDataItemAOTFTFCompensationTest,
		AOTFTF_VALUE = eDataItemAOTFTFCompensationTestResult,
		/// <summary>
		/// Two aliases can point at one item: CARE_ITM_CLCS_VERSION and
		/// DATA_ITEM_ALRINOR_RMS_AGENT_KERNEL_VERSION both equal eDataItemVersionLCS, 2004.
		/// </summary>
		CARE_ITM_CLCS_VERSION = eDataItemVersionLCS,
		CARE_ITM_LASAFVERSION = eDataItemVersionLASAF,
		/// <summary>
		/// CARE_ITM_STARTEND_TIME and DATA_ITEM_STARTUP_DATE_TIME both resolve to 1000.
		/// </summary>
		CARE_ITM_STARTEND_TIME = eDataItemLASAFStartup,
		CARE_ITM_RESULT_KEY = eDataItemAOTFVoltageTest,
		CARE_ITM_RESULT_VALUE = eDataItemAOTFVoltageTestResult,
		DATA_ITEM_ALRINOR_RMS_AGENT_KERNEL_VERSION = eDataItemVersionLCS,
		DATA_ITEM_ALRINOR_RMS_AGENT_VERSION = eDataItemVersionLASAF,
		DATA_ITEM_SHUTDOWN_DATE_TIME = eDataItemLASAFShutdown,
		DATA_ITEM_STARTUP_DATE_TIME = eDataItemLASAFStartup,
		eRemoteCareDataItemDiagAOTFTestComments = eDataItemAOTFPowerTest,
		eRemoteCareDataItemDiagAOTFTestResult = eDataItemAOTFPowerTestResult,
		eRemoteCareDataItemIDdmPMTTESTRESULT = eDataItemPMTTestResult,
		eRemoteCareDataItemIDdmPMTTESTVALUES = eDataItemPMTTest,
		/// <summary>
		/// This alias maps to eDataItemPinholePosToHome (1404), not to a separate test-result item.
		/// </summary>
		eRemoteCareDataItemIDdmPinholeTestResult = eDataItemPinholePosToHome,
		/// <summary>
		/// rcdiLastShutdownTime shares 1001 with DATA_ITEM_SHUTDOWN_DATE_TIME.
		/// </summary>
		rcdiLastShutdownTime = eDataItemLASAFShutdown,
		rcdiMainBoardVoltagesReadOut = eDataItemVoltagesTest,
		rcdiMainBoardVoltagesTestResult = eDataItemVoltagesTestResult,
	}

	// TCSLIB.ERemoteCareEventType
	public enum ERemoteCareEventType
	{
		/// <summary>
		/// The numbers line up so that each combined member equals the bitwise OR of its parts.
		/// Startup 1 | ShutDown 2 gives 3, Idle 4 | Startup 1 gives 5, and Always 7 holds all
		/// three.
		/// </summary>
		eRCEventType_Unknown = -1,
		eRCEventType_Never,
		eRCEventType_Startup,
		eRCEventType_ShutDown,
		eRCEventType_StartupandShutDown,
		eRCEventType_Idle,
		eRCEventType_IdleandStartup,
		eRCEventType_IdleandShutDown,
		eRCEventType_Always,
		// Spellings the callers use
		kUnknown = eRCEventType_Unknown,
		kNever = eRCEventType_Never,
		kStartup = eRCEventType_Startup,
		kShutdown = eRCEventType_ShutDown,
		kStartupShutDown = eRCEventType_StartupandShutDown,
		kIdle = eRCEventType_Idle,
		kIdleStartup = eRCEventType_IdleandStartup,
		kIdleShutDown = eRCEventType_IdleandShutDown,
		kAlways = eRCEventType_Always,
		/// <summary>
		/// EVENT_ON_LASAF_STARTUP and EVENT_ON_LASAF_SHUTDOWN equal kStartup 1 and kShutdown 2.
		/// </summary>
		EVENT_ON_LASAF_STARTUP = eRCEventType_Startup,
		EVENT_ON_LASAF_SHUTDOWN = eRCEventType_ShutDown,
	}

	// TCSLIB.ERemoteCareOccurrenceType
	public enum ERemoteCareOccurrenceType
	{
		/// <summary>
		/// After unknown, values run from every time (0) through monthly (3).
		/// </summary>
		eRCOccurrence_Unknown = -1,
		eRCOccurrence_Everytime,
		eRCOccurrence_Daily,
		eRCOccurrence_Weekly,
		eRCOccurrence_Monthly,
		// Spellings the callers use
		kUnknown = eRCOccurrence_Unknown,
		kEveryTime = eRCOccurrence_Everytime,
		kDaily = eRCOccurrence_Daily,
		kWeekly = eRCOccurrence_Weekly,
		kMonthly = eRCOccurrence_Monthly,
	}

	// TCSLIB.ERemoteCareSchedulerPolicy
	public enum ERemoteCareSchedulerPolicy
	{
		/// <summary>
		/// This is the only remote-care enum with no alias members; DoAll is 0 and DoOne is 1.
		/// </summary>
		eRCSchedulerPolicy_Unknown = -1,
		eRCSchedulerPolicy_DoAll,
		eRCSchedulerPolicy_DoOne
	}

	// TCSLIB.ERemoteCareTestID
	public enum ERemoteCareTestID
	{
		/// <summary>
		/// Test IDs are numbered apart from data items. kAOTFPower is 0, while its data item
		/// eDataItemAOTFPowerTest is 6.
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
		eRCTestID_PDE,
		// Spellings the callers use
		kUnknown = eRCTestID_Unknown,
		kAOTFPower = eRCTestID_AOTFPower,
		kAOTFBoardVoltage = eRCTestID_AOTFBoardVoltage,
		kAOTFDaughterboard = eRCTestID_AOTFDaughterboard,
		kAOTFTFCompensation = eRCTestID_AOTFTFCompensation,
		kPMT = eRCTestID_PMT,
		kLaserPower = eRCTestID_LaserPower,
		kAOBS = eRCTestID_AOBS,
		kSupplyVoltages = eRCTestID_SupplyVoltages,
		kPDE = eRCTestID_PDE,
	}

	// TCSLIB.ERemoteCareTestResult
	public enum ERemoteCareTestResult
	{
		/// <summary>
		/// Success is 0, and every other outcome is positive, up to OutofSpec at 8.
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
		eRCTestResult_OutofSpec,
		// Spellings the callers use
		kUnknown = eRCTestResult_Unknown,
		kSuccess = eRCTestResult_Success,
		kError = eRCTestResult_Error,
		kCanceled = eRCTestResult_Canceled,
		kWrongFW = eRCTestResult_WrongFW,
		kTimeout = eRCTestResult_Timeout,
		kNoLight = eRCTestResult_NoLight,
		kMaxNrofTests = eRCTestResult_MaxNrofTests,
		kSkipped = eRCTestResult_Skipped,
		/// <summary>
		/// The alias is spelled kOutofSpecification, unlike eRCTestResult_OutofSpec; both are 8.
		/// </summary>
		kOutofSpecification = eRCTestResult_OutofSpec,
	}
}
