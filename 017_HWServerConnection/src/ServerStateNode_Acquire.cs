/*
 * Builds the "Acquire" node of the server state tree. The constructor first creates a fixed set of
 * child nodes, attaching each one with CreateChildConnection. It then creates one connected entry
 * per value field, each under a string key with a default value. CreateConnectedEntry<T> returns a
 * value that can be assigned to both ITSubjectEntry and ITSubjectEntryReadOnly fields, so the
 * declared field type decides which interface each value offers. A few entries have
 * TraceChangesInLogFile switched on right after creation.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
	public class ServerStateNode_Acquire : ServerStateNode
	{
		/// <summary>
		/// The constructor creates and connects every child node, so after construction these
		/// fields hold their nodes; it connects them in a different order than they are declared
		/// here (AutoFocusInfo is attached right after ImageSizeInfo).
		/// </summary>
		public ServerStateNode_ScanUpdate ScanUpdate;
		public ServerStateNode_ActiveDataSourceType DataSourceType;
		public ServerStateNode_AcquireZStackInfo ZStackInfo;
		public ServerStateNode_AcquireTStackInfo TStackInfo;
		public ServerStateNode_ATL ATL;
		public ServerStateNode_LUT LUT;
		public ServerStateNode_AcquireImageSizeInfo ImageSizeInfo;

		/// <summary>
		/// Per-technique child nodes, attached in the constructor in the order they are listed
		/// here.
		/// </summary>
		public ServerStateNode_FRAP FRAP;
		public ServerStateNode_FRAP_XT FRAP_XT;
		public ServerStateNode_FRET_AB FRET_AB;
		public ServerStateNode_FRET_SE FRET_SE;
		public ServerStateNode_FCS FCS;
		public ServerStateNode_FLIM FLIM;
		public ServerStateNode_GIST GIST;
        public ServerStateNode_WellPlateScreening WellPlateScreening;
        public ServerStateNode_MatrixScreener MatrixScreener;

		public ServerStateNode_AutoFocusInfo AutoFocusInfo;
		public ServerStateNode_SetOfInstrumentSettingMasks IPSMasks;
		public ServerStateNode_InScanImageProcessing InScanImageProcessing;

		/// <summary>
		/// Connected last among the children, after IPSMasks and InScanImageProcessing.
		/// </summary>
		public ServerStateNode_ZDriveList ZDriveList;

		/// <summary>
		/// The constructor assigns each entry field once through CreateConnectedEntry, with the key
		/// and default given there.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntry<string> LASAFversion;
		/// <summary>
		/// Stored under the key "AcquisitionState", not "ScanState"; the key is the string passed
		/// in the constructor, so renaming this field leaves the key as it is.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<int> ScanState;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> AcquisitionFinishedCounter;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> AcquisitionStartedCounter;
		/// <summary>
		/// Starts as a zero-length string array; see the constructor.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> ScanModeList;
		public SoftwarePatterns.ITSubjectEntry<string> ActiveScanMode;
		public SoftwarePatterns.ITSubjectEntry<int> RefreshScanModeList;
        /// <summary>
        /// ZPosition and ZPositionMode are writable, while the limits and unit are declared
        /// read-only; ZPositionMin and ZPositionMax both start at 0.0.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<double> ZPosition;
        public SoftwarePatterns.ITSubjectEntry<int> ZPositionMode;
        public SoftwarePatterns.ITSubjectEntryReadOnly<string> ZPositionUnit;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> ZPositionMin;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> ZPositionMax;
        public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> ZUseModeList;
		/// <summary>
		/// The whole ZWide group is declared read-only. The thresholds come in value/flag pairs,
		/// ZWideUpperThreshold with IsZWideUpperThreshold and the lower pair likewise, all starting
		/// at 0.0 or false.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoZWide;
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> ZWidePosition;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> ZWidePositionUnit;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsZWideThresholdPossible;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> ZWideUpperThreshold;
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> ZWideLowerThreshold;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsZWideUpperThreshold;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsZWideLowerThreshold;

		/// <summary>
		/// Filter settings paths and file extensions are read-only strings, each starting empty.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> AlrinorFilterSettingsPath;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> UserFilterSettingsPath;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> FilterSettingsDotExtension;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> SequentialDotExtension;

		//for export dialog
		public SoftwarePatterns.ITSubjectEntry<string> ExportDirectory;
		/// <summary>
		/// These export settings and ExportDirectory all have change tracing switched on in the
		/// constructor.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntry<bool> DeleteExportedExperiments;
		public SoftwarePatterns.ITSubjectEntry<bool> DoExportXLIF;

		//For AutoExportDLL
		public SoftwarePatterns.ITSubjectEntry<bool> ToggleAutoExporterDLLState;
		/// <summary>
		/// ToggleAutoExporterDLLState and AutoExporterDLLState are separate bool entries; of the
		/// three auto-export entries, only the state and its status message get change tracing.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntry<bool> AutoExporterDLLState;
		public SoftwarePatterns.ITSubjectEntry<string> AutoExporterDLLStatusMsg;

		/// <summary>
		/// Every CanDo flag in this node is declared read-only and starts as false.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoChangeOnIdleOrPrepare;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoChangeOnLive;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoAutoFocus;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoOnlineMaxProjection;
		public SoftwarePatterns.ITSubjectEntry<bool> IsOnlineMaxProjectionActive;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoSuperZ;
		/// <summary>
		/// EnableWholeRangeOfSuperZ is writable; the two range values are read-only and both start
		/// at 0.0.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntry<bool> EnableWholeRangeOfSuperZ;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> WholeRangeOfSuperZ;
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> RestrictedRangeOfSuperZ;
		public SoftwarePatterns.ITSubjectEntry<bool> IsOneChannelCaptureOnWideFieldSingleScanEnabled;
		/// <summary>
		/// In-series pause state is read-only, except InScanPauseResumeMode (int, starting at 0)
		/// and IsSubmitInSeriesPauseChangesForCurrentXYPosOnlyActive, which are writable.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoActivateInSeriesPause;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsInSeriesPauseActive;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsInSeriesPauseAutoResumeRunning;
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsInSeriesPauseLiveIsRunning;
		public SoftwarePatterns.ITSubjectEntry<int> InScanPauseResumeMode;
		public SoftwarePatterns.ITSubjectEntry<bool> IsSubmitInSeriesPauseChangesForCurrentXYPosOnlyActive;
        public SoftwarePatterns.ITSubjectEntryReadOnly<ulong> NextPointOfTime;
		public SoftwarePatterns.ITSubjectEntry<bool> IsNoneHWMode;
		/// <summary>
		/// Read-only capability flag paired with the writable EnableFlipX.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFlipX;
		public SoftwarePatterns.ITSubjectEntry<bool> EnableFlipX;
		public SoftwarePatterns.ITSubjectEntry<bool> EnableMicManual;

		/// <summary>
		/// Passes "Acquire" to the base as the node name, then builds all child nodes before
		/// creating any entry.
		/// </summary>
		public ServerStateNode_Acquire()
			: base( StaticNodeName )
		{
			// Each child is constructed and then attached with CreateChildConnection; adding a
			// child means adding both the field assignment and the connection call.
			ScanUpdate = new ServerStateNode_ScanUpdate();
			CreateChildConnection( ScanUpdate );

			DataSourceType = new ServerStateNode_ActiveDataSourceType();
			CreateChildConnection( DataSourceType );

			ZStackInfo = new ServerStateNode_AcquireZStackInfo();
			CreateChildConnection( ZStackInfo );

			TStackInfo = new ServerStateNode_AcquireTStackInfo();
			CreateChildConnection( TStackInfo );

			ATL = new ServerStateNode_ATL();
			CreateChildConnection( ATL );

			LUT = new ServerStateNode_LUT();
			CreateChildConnection( LUT );

			ImageSizeInfo = new ServerStateNode_AcquireImageSizeInfo();
			CreateChildConnection( ImageSizeInfo );

			AutoFocusInfo = new ServerStateNode_AutoFocusInfo();
			CreateChildConnection( AutoFocusInfo );

			FRAP = new ServerStateNode_FRAP();
			CreateChildConnection( FRAP );
			FRAP_XT = new ServerStateNode_FRAP_XT();
			CreateChildConnection( FRAP_XT );

			FRET_AB = new ServerStateNode_FRET_AB();
			CreateChildConnection( FRET_AB );
			FRET_SE = new ServerStateNode_FRET_SE();
			CreateChildConnection( FRET_SE );
			FCS = new ServerStateNode_FCS();
			CreateChildConnection( FCS );
			FLIM = new ServerStateNode_FLIM();
			CreateChildConnection( FLIM );
			GIST = new ServerStateNode_GIST();
            CreateChildConnection(GIST);
            WellPlateScreening = new ServerStateNode_WellPlateScreening();
            CreateChildConnection(WellPlateScreening);
			MatrixScreener = new ServerStateNode_MatrixScreener();
			CreateChildConnection( MatrixScreener );

			IPSMasks =  new ServerStateNode_SetOfInstrumentSettingMasks();
			CreateChildConnection( IPSMasks );

			InScanImageProcessing = new ServerStateNode_InScanImageProcessing();
			CreateChildConnection( InScanImageProcessing );

			ZDriveList = new HWServerConnection.ServerStateNode_ZDriveList();
			CreateChildConnection( ZDriveList );

            // Keys are the strings passed here, and defaults are the second argument, typed to
            // match the generic parameter, e.g. 0u for uint.
            ScanState = CreateConnectedEntry<int>("AcquisitionState", 0);
            AcquisitionFinishedCounter = CreateConnectedEntry<uint>("AcquisitionFinishedCounter", 0u);
            AcquisitionStartedCounter = CreateConnectedEntry<uint>("AcquisitionStartedCounter", 0u);
            // Change tracing is enabled on eight entries in this constructor: ScanState,
            // ActiveScanMode, AutoExporterDLLState, AutoExporterDLLStatusMsg, ExportDirectory,
            // DeleteExportedExperiments, DoExportXLIF and EnableFlipX.
            ScanState.TraceChangesInLogFile = true;
			LASAFversion = CreateConnectedEntry<string>( "LASAFversion", "" );
			ActiveScanMode = CreateConnectedEntry<string>( "ActiveScanMode", "" );
            ActiveScanMode.TraceChangesInLogFile = true;
            RefreshScanModeList = CreateConnectedEntry<int>("RefreshScanModeList", 0);
			ZPosition = CreateConnectedEntry<double>( "ZPosition", 0.0 );
			ZPositionMin = CreateConnectedEntry<double>( "ZPositionMin", 0.0 );
			ZPositionMax = CreateConnectedEntry<double>( "ZPositionMax", 0.0 );
			ZPositionMode = CreateConnectedEntry<int>( "ZPositionMode", 0 );
			// "µm" is the default unit for ZPositionUnit and ZWidePositionUnit, whereas the image
			// sizes in AcquireImageSizeInfo default to "m".
			ZPositionUnit = CreateConnectedEntry<string>( "ZPositionUnit", "µm" );
			ZWidePosition = CreateConnectedEntry<double>( "ZWidePosition", 0.0 );
			ZWidePositionUnit = CreateConnectedEntry<string>( "ZWidePositionUnit", "µm" );
			CanDoZWide = CreateConnectedEntry<bool>( "CanDoZWide", false );
			CanDoAutoFocus = CreateConnectedEntry<bool>( "CanDoAutoFocus", false );
			IsZWideThresholdPossible = CreateConnectedEntry<bool>( "IsZWideThresholdPossible", false );
			ZWideUpperThreshold = CreateConnectedEntry<double>( "ZWideUpperThreshold", 0.0 );
			ZWideLowerThreshold = CreateConnectedEntry<double>( "ZWideLowerThreshold", 0.0 );
			IsZWideUpperThreshold = CreateConnectedEntry<bool>( "IsZWideUpperThreshold", false );
			IsZWideLowerThreshold = CreateConnectedEntry<bool>( "IsZWideLowerThreshold", false );
			AlrinorFilterSettingsPath = CreateConnectedEntry<string>( "AlrinorFilterSettingsPath", "" );
			UserFilterSettingsPath = CreateConnectedEntry<string>( "UserFilterSettingsPath", "" );
			FilterSettingsDotExtension = CreateConnectedEntry<string>( "FilterSettingsDotExtension", "" );
			SequentialDotExtension = CreateConnectedEntry<string>( "SequentialDotExtension", "" );
			ToggleAutoExporterDLLState = CreateConnectedEntry<bool>( "ToggleAutoExporterDLLState", false );
			AutoExporterDLLState = CreateConnectedEntry<bool>( "AutoExporterDLLState", false );
			AutoExporterDLLState.TraceChangesInLogFile = true;
			// Besides the two Z units, this is the only string entry here with a non-empty
			// default.
			AutoExporterDLLStatusMsg = CreateConnectedEntry<string>( "AutoExporterDLLStatusMsg", "AutoExporter Module Unloaded" );
			AutoExporterDLLStatusMsg.TraceChangesInLogFile = true;
			ExportDirectory = CreateConnectedEntry<string>( "ExportDirectory", "" );
			ExportDirectory.TraceChangesInLogFile = true;
			DeleteExportedExperiments = CreateConnectedEntry<bool>( "DeleteExportedExperiments", false );
			DeleteExportedExperiments.TraceChangesInLogFile = true;
			DoExportXLIF = CreateConnectedEntry<bool>( "DoExportXLIF", false );
			DoExportXLIF.TraceChangesInLogFile = true;
			// ScanModeList starts as a zero-length string array rather than null, so readers can
			// take its Length without a null check.
			ScanModeList = CreateConnectedEntry<System.Array>( "ScanModeList", System.Array.CreateInstance( typeof( string ), 0 ) );
			// ZUseModeList starts with one int element, which Array.CreateInstance sets to 0, so
			// its Length is 1, unlike the empty ScanModeList.
			ZUseModeList = CreateConnectedEntry<System.Array>( "ZUseModeList", System.Array.CreateInstance( typeof( int ), 1 ) );
			CanDoChangeOnIdleOrPrepare = CreateConnectedEntry<bool>( "CanDoChangeOnIdleOrPrepare", false );
			CanDoChangeOnLive = CreateConnectedEntry<bool>( "CanDoChangeOnLive", false );
			CanDoOnlineMaxProjection = CreateConnectedEntry<bool>( "CanDoOnlineMaxProjection", false );
			IsOnlineMaxProjectionActive = CreateConnectedEntry<bool>( "IsOnlineMaxProjectionActive", false );
			CanDoSuperZ = CreateConnectedEntry<bool>( "CanDoSuperZ", false );
			EnableWholeRangeOfSuperZ = CreateConnectedEntry<bool>( "EnableWholeRangeOfSuperZ", false );
			WholeRangeOfSuperZ = CreateConnectedEntry<double>( "WholeRangeOfSuperZ", 0.0 );
			RestrictedRangeOfSuperZ = CreateConnectedEntry<double>( "RestrictedRangeOfSuperZ", 0.0 );
			IsOneChannelCaptureOnWideFieldSingleScanEnabled = CreateConnectedEntry<bool>( "IsOneChannelCaptureOnWideFieldSingleScanEnabled", false );
			CanDoActivateInSeriesPause = CreateConnectedEntry<bool>( "CanDoActivateInSeriesPause", false );
			IsInSeriesPauseActive = CreateConnectedEntry<bool>( "IsInSeriesPauseActive", false );
			IsInSeriesPauseAutoResumeRunning = CreateConnectedEntry<bool>( "IsInSeriesPauseAutoResumeRunning", false );
			IsInSeriesPauseLiveIsRunning = CreateConnectedEntry<bool>( "IsInSeriesPauseLiveIsRunning", false );
			InScanPauseResumeMode = CreateConnectedEntry<int>( "InScanPauseResumeMode", 0 );
			IsSubmitInSeriesPauseChangesForCurrentXYPosOnlyActive = CreateConnectedEntry<bool>( "IsSubmitInSeriesPauseChangesForCurrentXYPosOnlyActive", false );
            // The int literal 0 converts implicitly to ulong because it is a non-negative
            // constant.
            NextPointOfTime = CreateConnectedEntry<ulong>("NextPointOfTime", 0);
			IsNoneHWMode = CreateConnectedEntry<bool>( "IsNoneHWMode", false );
			CanDoFlipX = CreateConnectedEntry<bool>( "CanDoFlipX", false );
			EnableFlipX = CreateConnectedEntry<bool>( "EnableFlipX", false );
			EnableFlipX.TraceChangesInLogFile = true;
			EnableMicManual = CreateConnectedEntry<bool>( "EnableMicManual", false );
		}

		/// <summary>
		/// Static so the constructor can pass it to base before the instance exists, and so other
		/// code can name this node without creating one.
		/// </summary>
		public static string StaticNodeName
		{
			get { return "Acquire"; }
		}
	}
}
