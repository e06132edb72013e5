/*
 * Holds z-stack settings as connected entries. Begin and end positions each come with an is-set
 * flag; there are also section count, step size with its constant flag, focus and AF plane
 * positions with their flags, and bidirectional scanning. Writable values are typed
 * ITSubjectEntry, while the optimal and calculated values are ITSubjectEntryReadOnly. Every entry
 * starts at zero or false, except StepSizeUnit, which starts as "µm".
 */
using SoftwarePatterns;

namespace HWServerConnection
{
	public class ServerStateNode_AcquireZStackInfo : ServerStateNode
	{
		/// <summary>
		/// BeginValue and EndValue are paired with IsBeginSet and IsEndSet; both flags start false,
		/// so the 0.0 defaults come with flags saying neither end is set.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntry<bool> IsBeginSet;
		public SoftwarePatterns.ITSubjectEntry<bool> IsEndSet;
		public SoftwarePatterns.ITSubjectEntry<double> BeginValue;
		public SoftwarePatterns.ITSubjectEntry<double> EndValue;
        public SoftwarePatterns.ITSubjectEntry<uint> SectionsCount;
		public SoftwarePatterns.ITSubjectEntry<bool> UseSystemOptimizedCalculation;
        /// <summary>
        /// OptimalSectionsCount and OptimalStepSize are the read-only counterparts of the writable
        /// SectionsCount and StepSize.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> OptimalSectionsCount;
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> OptimalStepSize;
		public SoftwarePatterns.ITSubjectEntry<double> StepSize;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> StepSizeUnit;
		/// <summary>
		/// CalcStepSize, CalcSteps and StartCalculation are read-only here as well, and all start
		/// at zero.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> CalcStepSize;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> CalcSteps;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> StartCalculation;
		public SoftwarePatterns.ITSubjectEntry<bool> StepSizeConstant;
		/// <summary>
		/// FocusPosition/IsFocus and AFPlanePosition/IsAFPlanePosition follow the same
		/// value-plus-flag pattern as begin and end.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntry<double> FocusPosition;
		public SoftwarePatterns.ITSubjectEntry<bool> IsFocus;
		public SoftwarePatterns.ITSubjectEntry<double> AFPlanePosition;
		public SoftwarePatterns.ITSubjectEntry<bool> IsAFPlanePosition;
		public SoftwarePatterns.ITSubjectEntry<bool> IsBidirectional;

		public ServerStateNode_AcquireZStackInfo()
			: base( StaticNodeName )
		{
			IsBeginSet = CreateConnectedEntry<bool>( "IsBeginSet", false );
			IsEndSet = CreateConnectedEntry<bool>( "IsEndSet", false );
			BeginValue = CreateConnectedEntry<double>( "BeginValue", 0.0 );
			EndValue = CreateConnectedEntry<double>( "EndValue", 0.0 );
			SectionsCount = CreateConnectedEntry<uint>( "SectionsCount", 0u );
			UseSystemOptimizedCalculation = CreateConnectedEntry<bool>( "UseSystemOptimizedCalculation", false );
            OptimalSectionsCount = CreateConnectedEntry<uint>("OptimalSectionsCount", 0u);
			OptimalStepSize = CreateConnectedEntry<double>( "OptimalStepSize", 0.0 );
			StepSize = CreateConnectedEntry<double>( "StepSize", 0.0 );
			StepSizeUnit = CreateConnectedEntry<string>( "StepSizeUnit", "µm" );
			CalcStepSize = CreateConnectedEntry<double>( "CalcStepSize", 0.0 );
            CalcSteps = CreateConnectedEntry<uint>("CalcSteps", 0u);
            StartCalculation = CreateConnectedEntry<uint>("StartCalculation", 0u);
			StepSizeConstant = CreateConnectedEntry<bool>( "StepSizeConstant", false );
			FocusPosition = CreateConnectedEntry<double>( "FocusPosition", 0.0 );
			IsFocus = CreateConnectedEntry<bool>( "IsFocus", false );
			AFPlanePosition = CreateConnectedEntry<double>( "AFPlanePosition", 0.0 );
			IsAFPlanePosition = CreateConnectedEntry<bool>( "IsAFPlanePosition", false );
			IsBidirectional = CreateConnectedEntry<bool>( "IsBidirectional", false );
		}

		public static string StaticNodeName
		{
			get { return "AcquireZStackInfo"; }
		}
	}
}
