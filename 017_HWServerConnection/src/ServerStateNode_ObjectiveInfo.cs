using System;
using TaldeVel;
using SoftwarePatterns;
using CommonDataStructures;


namespace HWServerConnection
{
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// This state node contains the child nodes of the node ObjectiveList
	/// </summary>
	public class ServerStateNode_ObjectiveInfo : ServerStateNode
	{
		#region STATIC NAME 
		/// <summary>
		/// static name of the viewer state node
		/// </summary>
		public static string StaticNodeName
		{
			// This name is the one ObjectiveList registers for its dynamic children, so the two
			// names must stay the same.
			get { return "ObjectiveInfo"; }
		}

		#endregion

		#region STATE VALUE FOR THE OBJECTIVE INFO STATE CONFIGURATION 

		/// <summary>
		/// objective name
		/// </summary> 
		public ITSubjectEntryReadOnly<string> Name = null;
		/// <summary>
		/// objective type
		/// </summary> 
		public ITSubjectEntryReadOnly<string> Type = null;
		/// <summary>
		/// is UV Epi objective ?
		/// </summary> 
		public ITSubjectEntryReadOnly<bool> IsUV = null;
		/// <summary>
		/// fluo position 
		/// </summary> 
		public ITSubjectEntry<string> PHOpticUV = null;
		/// <summary>
		/// fluo position
		/// </summary> 
		public ITSubjectEntry<string> PHOptic405 = null;
		/// <summary>
		/// objective magnification
		/// </summary> 
		public ITSubjectEntry<double> Magnification = null;

		/// <summary>
		/// objective numerical aperture
		/// </summary> 
		public ITSubjectEntry<double> NumericalAperture = null;

		/// <summary>
		/// objective immersion
		/// </summary> 
		public ITSubjectEntry<string> Immersion = null;

		/// <summary>
		/// objective description
		/// </summary> 
		public ITSubjectEntry<string> Description = null;
		/// <summary>
		/// cover glass index
		/// </summary> 
		public ITSubjectEntry<string> CoverGlass = null;
		/// <summary>
		/// cover glass index unit
		/// </summary> 
		public ITSubjectEntry<string> CoverGlassUnit = null;
		/// <summary>
		/// resolution xy
		/// </summary> 
		public ITSubjectEntry<double> ResolutionXY = null;
		/// <summary>
		/// resolution xz
		/// </summary> 
		public ITSubjectEntry<double> ResolutionXZ = null;
		/// <summary>
		/// resolution unit
		/// </summary> 
		public ITSubjectEntry<string> ResolutionUnit = null;

		/// <summary>
		/// FWD value
		/// </summary> 
		public ITSubjectEntry<double> FreeWorkingDistance = null;
		/// <summary>
		/// FWD value unit
		/// </summary> 
		public ITSubjectEntry<string> FreeWorkingDistanceUnit = null;
		/// <summary>
		/// Objective focus depth
		/// </summary> 
		public ITSubjectEntry<double> FocusDepth = null;	
		/// <summary>
		/// Objective focus offset
		/// </summary> 
		public ITSubjectEntry<double> FocusOffset = null;
		/// <summary>
		/// Objective phase ring
		/// </summary> 
		public ITSubjectEntry<string> PhaseRing = null;
		/// <summary>
		/// Objective IC prism
		/// </summary> 
		public ITSubjectEntry<string> ICPrism = null;
		/// <summary>
		/// Objective technique
		/// </summary> 
		public ITSubjectEntry<string> Technique = null;
		/// <summary>
		/// Objective cond prism wave length
		/// </summary> 
		public ITSubjectEntry<string> CondPrismForDIC = null;

		/// <summary>
		/// Objective tube optic lens and menu order number
		/// </summary> 
		public ITSubjectEntry< int> OrderNumber = null;

		/// <summary>
		/// can do TIRF
		/// </summary>
		public ITSubjectEntry< bool> TIRFApplicable = null; 

		/// <summary>
		/// can do GIST
		/// </summary>
		public ITSubjectEntry< bool> GISTApplicable = null; 

		/// <summary>
		/// do we need autofocus ?
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsAFCApplicable = null;

		/// <summary>
		/// Do we need mot corr component
		/// </summary>
		public ITSubjectEntryReadOnly< bool> IsMotCorrApplicable = null;

		/// <summary>
		/// Minimum motor correction position
		/// </summary>
		public ITSubjectEntryReadOnly< double> MotCorrMin = null;

		/// <summary>
		/// Maximum motor correction position
		/// </summary>
		public ITSubjectEntryReadOnly< double> MotCorrMax = null;

		/// <summary>
		/// Corrected position is a difference relatively to the zero value
		/// So this value is subtracted on the motor correction value
		/// This a sum of the zero value of the factory named "Pos.:" that is a
		/// of the nominal refractive index plus the value from the instance configuration 
		/// of the Z interpolation
		/// </summary>
		public ITSubjectEntry< double> MotCorrRefPos = null;
		#endregion

		#region CONSTRUCTOR 

		/// <summary>
		/// C'TOR of this class
		/// </summary>
		public ServerStateNode_ObjectiveInfo() : base ( StaticNodeName )
		{
			// create the connected entries with default values
			Name = CreateConnectedEntry("Name", "");
			// Text fields default to empty strings, so ToString and display code get "" rather
			// than null before the server fills them.
			Type = CreateConnectedEntry("Type" , "");
			IsUV = CreateConnectedEntry("IsUV" , false);
			PHOpticUV = CreateConnectedEntry("PHOpticUV", "");
			PHOptic405 = CreateConnectedEntry("PHOptic405", "");
			// Magnification defaults to 1 rather than 0, so a calculation that scales by it is not
			// zeroed before real data arrives.
			Magnification = CreateConnectedEntry("Magnification" , (double)1 );
			NumericalAperture = CreateConnectedEntry("NumericalAperture" , (double)0 );
			Immersion = CreateConnectedEntry("Immersion" , "" );
			Description = CreateConnectedEntry("Description" , "" );
			CoverGlass = CreateConnectedEntry("CoverGlass" , "" );
			CoverGlassUnit = CreateConnectedEntry("CoverGlassUnit" , "" );
			ResolutionXY = CreateConnectedEntry("ResolutionXY" , (double)0 );
			ResolutionXZ = CreateConnectedEntry("ResolutionXZ" , (double)0 );
			ResolutionUnit = CreateConnectedEntry("ResolutionUnit" , "" );
			FreeWorkingDistance = CreateConnectedEntry("FreeWorkingDistance" , (double)0 );
			FreeWorkingDistanceUnit = CreateConnectedEntry("FreeWorkingDistanceUnit" , "" );
			FocusDepth = CreateConnectedEntry("FocusDepth" , (double)0 );
			FocusOffset = CreateConnectedEntry("FocusOffset" , (double)0 );
			PhaseRing = CreateConnectedEntry("PhaseRing" , "" );
			ICPrism = CreateConnectedEntry("ICPrism" , "" );
			Technique = CreateConnectedEntry("Technique" , "" );
			CondPrismForDIC = CreateConnectedEntry("CondPrismForDIC" , "" );
			
			// OrderNumber starts at 0, the same default the other numeric fields use before the
			// server sends values.
			OrderNumber = CreateConnectedEntry("OrderNumber" , 0 );
			TIRFApplicable = CreateConnectedEntry("TIRFApplicable" , false );
			GISTApplicable = CreateConnectedEntry("GISTApplicable" , false );
			IsAFCApplicable = CreateConnectedEntry("IsAFCApplicable" , false );
			IsMotCorrApplicable = CreateConnectedEntry("IsMotCorrApplicable" , false );
			// The motor correction minimum, maximum and reference position all start at -1 until
			// the objective data is loaded; check IsMotCorrApplicable before using them.
			MotCorrMin = CreateConnectedEntry("MotCorrMin" , (double)-1 );
			MotCorrMax = CreateConnectedEntry("MotCorrMax" , (double)-1 );
			MotCorrRefPos = CreateConnectedEntry("MotCorrRefPos" , (double)-1 );
		}

		#endregion

		/// <summary>
		/// node to string
		/// </summary>
		/// <returns></returns>
		public override string ToString() { return Name.Value; }

	}
}
