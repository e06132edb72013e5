using System;
using TaldeVel;
using SoftwarePatterns;
using CommonDataStructures;


namespace HWServerConnection
{

	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// This state node is added by all node like entries, dynamic and static child node values of the node Panel
	/// The node Panel contains the list of HW microscopes in a sub dynamic node , this dynamic list is updated by the Server when the panel value changes
	/// And then this state node is destroyed and recreated in the server state management configuration ( via change update flag mechanism )
	/// </summary>
	public class ServerStateNode_Microscope : ServerStateNode
	{

		#region STATIC NAME 
		/// <summary>
		/// static name of the viewer state node
		/// </summary>
		public static string StaticNodeName
		{
			// This name is passed to the base constructor, so it is the key under which this node
			// is published; renaming it changes the node path the server and clients agree on.
			get { return "Microscope"; }
		}

		#endregion


		#region STATE VALUE FOR THE MICROSCOPE STATE CONFIGURATION 

		/// <summary>
		/// names of all available microscope stands
		/// </summary>
		public ITSubjectEntryReadOnly<Array> MicStandNameList = null;
		/// <summary>
		/// name of the currently selected stand
		/// </summary>
		public ITSubjectEntryReadOnly<string> CurrentMicStandName = null;
		/// <summary>
		/// iit is an inverted stand ?
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsInversMicStand = null;
		/// <summary>
		/// list of the available Fluo/EpiFl filter blocks positions
		/// </summary>
		public ITSubjectEntryReadOnly<Array> FluoPositionList = null;
		/// <summary>
		/// list of the names corresponding to the Fluo/EpiFl filter blocks positions
		/// </summary>
		public ITSubjectEntryReadOnly<Array> FluoNameList = null;
		/// <summary>
		/// list of the available contrasting methods
		/// </summary>
		public ITSubjectEntryReadOnly<Array> ContrastingMethodList = null;
		/// <summary>
		/// list of the names corresponding to the contrasting methods
		/// </summary>
		public ITSubjectEntryReadOnly<Array> ContrastingMethodNameList = null;
		/// <summary>
		/// list of the descriptions corresponding to the contrasting methods
		/// </summary>
		public ITSubjectEntryReadOnly<Array> ContrastingMethodDescriptionList = null;
		/// <summary>
		/// list of the turret objectives / 
		/// </summary>
		public ITSubjectEntryReadOnly<Array> TurretObjectiveList = null;
		/// <summary>
		/// list of the turret objective magnification values
		/// </summary>
		public ITSubjectEntryReadOnly<Array> TurretObjectiveMagnific = null;
		/// <summary>
		/// number of properties describing an objective
		/// </summary> 
		public ITSubjectEntryReadOnly< int> ObjectiveProperties = null;
		/// <summary>
		/// position of the currently selected objective in the (turret ) objective list
		/// </summary> 
		public ITSubjectEntry<uint> SlotPosition = null;

		/// <summary>
		/// current value of the current mot corr position
		/// </summary>
		public ITSubjectEntry<double> CurrentMotCorrPos = null;
		/// <summary>
		/// predefined unit of the motcorrection
		/// </summary>
		public ITSubjectEntryReadOnly<string> MotCorrUnit = null;

		/// <summary>
		/// Camera port exit index
		/// <remarks>-1 mean the camera port exit does not exist </remarks>
		/// </summary>
		public ITSubjectEntry<int> CameraPortExitIndex = null;
		/// <summary>
		/// return the count of camera port exits
		/// </summary>
		public ITSubjectEntryReadOnly<int> CameraPortExitCount = null;
		/// <summary>
		/// flag to use the current selected index ( -1 means do not use)
		/// </summary>
		public ITSubjectEntry<int> CameraPortExitToUse = null;

		/// <summary>
		/// do we need to do the turn manually ( neeeded for NIKON MACRO microscope )
		/// </summary>
		public ITSubjectEntryReadOnly<bool> DoTurnManual = null;
		/// <summary>
		/// is the microscope is manual (without microscope module) ?
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsManual = null;
		/// <summary>
		/// flag indicating if an Fluo filter is present on this microscope
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsManualFluo = null;
		/// <summary>
		/// is the software based tube optic command manual ?
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsManualTubeOptic = null;

		/// <summary>
		/// can do the zoomwide on the selected objective
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoZWide = null;

		/// <summary>
		/// can do bestfocus
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoBestFocus = null;

		/// <summary>
		/// list for submethod for TL direct
		/// </summary>
		public ITSubjectEntryReadOnly<Array> CS_SubMethodForTLD_List = null;
		/// <summary>
		/// list for submethod for TL direct
		/// </summary>
		public ITSubjectEntryReadOnly<Array> CS_SubMethodForTLD_NameList = null;
		/// <summary>
		/// list for submethod for TL direct
		/// </summary>
		public ITSubjectEntryReadOnly<Array> CS_SubMethodForTLD_DescriptionList = null;
		/// <summary>
		/// current ID for the sub method id TL direct
		/// </summary>
		public ITSubjectEntry<int> CS_SubMethodCurrIDForTLD = null;
		/// <summary>
		/// list for submethod for RL direct
		/// </summary>
		public ITSubjectEntryReadOnly<Array> CS_SubMethodForRLD_List = null;
		/// <summary>
		/// list for submethod for RL direct
		/// </summary>
		public ITSubjectEntryReadOnly<Array> CS_SubMethodForRLD_NameList = null;
		/// <summary>
		/// list for submethod for RL direct
		/// </summary>
		public ITSubjectEntryReadOnly<Array> CS_SubMethodForRLD_DescriptionList = null;
		/// <summary>
		/// current ID for the sub method id RL direct
		/// </summary>
		public ITSubjectEntry<int> CS_SubMethodCurrIDForRLD = null;

		/// <summary>
		/// dynamic list of the state nodes of the FluoCubes list
		/// </summary>
		public ServerStateNode_FluoCubesList FluoCubesList = null;

		/// <summary>
		/// dynamic list of the state nodes of the spin disk filter sets
		/// </summary>
		public ServerStateNode_SpinDiskFilterSetList SpinDiskFilterSetList = null;

		/// <summary>
		/// dynamic list of the state nodes of the tubeoptic
		/// </summary>
		public ServerStateNode_TubeOptic TubeOpticList = null;
		/// <summary>
		/// dynamic list of the state nodes of the tubeoptic
		/// </summary>
		public ServerStateNode_TubeOpticPortMag TubeOpticListPortMag = null;
		/// <summary>
		/// Illumination ILLE Diaphragms part 
		/// </summary>
		public ServerStateNode_ILLEDIllumination ILLEDIllumination = null; 
		/// <summary>
		/// Illumination DIC part 
		/// </summary>
		public ServerStateNode_DIC DIC = null; 
		/// <summary>
		/// objective dynamic list of the geometric and technical properties
		/// </summary>
		public ServerStateNode_ObjectiveList ObjectiveList = null;
		/// <summary>
		/// light control part in three child mere arrays ( Brig., Cont., Color Temperature )
		/// </summary>
		public ServerStateNode_LightControl LightControl = null; 
		/// <summary>
		/// has the autofocus  
		/// </summary>
		public ServerStateNode_AFC AFC = null; 
		/// <summary>
		/// stereo transmitted light base
		/// </summary>
		public ServerStateNode_StereoTLBase StereoTLBase = null;

		// microscope micronms zoom. in case of CAN dial
		/// <summary>
		/// Can do a stand zoom
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoMicMotorZoom = null;
		/// <summary>
		/// Stand zoom
		/// </summary>
		public ITSubjectEntry<double> MicMotorZoom = null;
		/// <summary>
		/// stand zoom minimum
		/// </summary>
		public ITSubjectEntryReadOnly<double> MicMotorZoomMin = null;
		/// <summary>
		/// stand zoom maximum
		/// </summary>
		public ITSubjectEntryReadOnly<double> MicMotorZoomMax = null;
		/// <summary>
		/// fluo position 
		/// </summary>
		public ITSubjectEntryReadOnly< Array> PHOpticArrayUV = null;
		/// <summary>
		/// fluo position
		/// </summary>
		public ITSubjectEntryReadOnly< Array> PHOpticArray405 = null;
		/// <summary>
		/// can do a shutter mode
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoShutterMode = null;
		/// <summary>
		/// shutter mode ( use magnification or shutter )
		/// </summary>
		public ITSubjectEntry<int> ShutterMode = null;

		/// <summary>
		/// can do spin disk module
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoSpinDisk = null;
		/// <summary>
		/// enable or not the spin disk module ( is on or not )
		/// </summary>
		public ITSubjectEntry<bool> SpinDiskMotorEnabled = null;

		/// <summary>
		/// XY Stage orientation
		/// </summary>
		public ITSubjectEntryReadOnly<int> XYStageOrientation = null;

		/// <summary>
		/// refractiveIndex used for the Z correction component.
		/// </summary>
		public ITSubjectEntryReadOnly<double> RefractionIndex = null;

		/// <summary>
		/// stereo
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsStereo = null;
		/// <summary>
		/// led transmission
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoILLED = null; 
		/// <summary>
		/// flag for DIC Bias ( usefull for DIC epi on ECLIPSE fn1)
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoDICBias = null; 
		/// <summary>
		/// DIC shearing directori
		/// </summary>
		public ITSubjectEntry< int> DICShearingIndex = null; 
		/// <summary>
		/// provide the list of shearing, might not be exhaustive
		/// </summary>
		public ITSubjectEntryReadOnly<Array> DICShearingList = null; 

		#region ADVANCED ( CMM CONFIGURATION ) 
		//--------------------------------------------CONFIGURATION PART
		/// <summary>
		/// current ID of the method => provided only the 3 methods widefield , TIRF and  photomanipulation / ILAS
		/// </summary>
		public ITSubjectEntryReadOnly<int> MethodID = null;
		/// <summary>
		/// flag for the autofocus 
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsAFCSupported = null; 
		/// <summary>
		/// flag for GIST
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsGISTSupported = null;
		/// <summary>
		/// GIST slider is on objective plage ?
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsGISTSliderPosIn = null;

		/// <summary>
		/// start mic config recipe execution request and response
		/// </summary>
		public ITSubjectEntry< bool> MicConfig_StartRequest = null;
		/// <summary>
		/// start mic config recipe execution request and response
		/// </summary>
		public ITSubjectEntry< bool> MicConfig_StartResponse = null;
		/// <summary>
		/// end mic config recipe execution request and response
		/// </summary>
		public ITSubjectEntry< bool> MicConfig_EndRequest = null;
		/// <summary>
		/// end mic config recipe execution request and response
		/// </summary>
		public ITSubjectEntry< bool> MicConfig_EndResponse = null;

		#endregion

		#endregion

		#region CONSTRUCTOR 

		/// <summary>
		/// C'TOR of this class
		/// </summary>
		public ServerStateNode_Microscope() : base ( StaticNodeName )
		{
			// create the connected entries with default values
			MicStandNameList = CreateConnectedEntry("MicStandNameList", Array.CreateInstance(typeof(string), 1));
			// Each entry name string is the key the server uses to match the value, so it must
			// stay identical on both sides; the second argument is the value seen until the server
			// sends one.
			CurrentMicStandName = CreateConnectedEntry("CurrentMicStandName", "");
			IsInversMicStand = CreateConnectedEntry("IsInversMicStand", false);
			// Default lists are created with one element rather than empty, so a consumer reading
			// index 0 before the first server update finds an element, with a zero or null value,
			// instead of an empty array.
			FluoPositionList = CreateConnectedEntry("FluoPositionList", Array.CreateInstance(typeof(int), 1));
			FluoNameList = CreateConnectedEntry("FluoNameList", Array.CreateInstance(typeof(string), 1));

			// The method, name and description lists are parallel arrays: index i of each refers
			// to the same contrasting method, so they must keep the same length and order.
			ContrastingMethodList = CreateConnectedEntry("ContrastingMethodList", Array.CreateInstance(typeof(int), 1));
			ContrastingMethodNameList = CreateConnectedEntry("ContrastingMethodNameList", Array.CreateInstance(typeof(string), 1));
			ContrastingMethodDescriptionList = CreateConnectedEntry("ContrastingMethodDescriptionList", Array.CreateInstance(typeof(string), 1));

			// The default objective record has 18 string fields; ObjectiveProperties is taken from
			// this length, so resizing the array changes the published property count as well.
			string[] strListDefault = new string[18];
			ObjectiveProperties = CreateConnectedEntry("ObjectiveProperties" , strListDefault.Length);
			// A new string array holds nulls, so every slot is first set to an empty string; slots
			// the default leaves unset (4, 7 to 12, 16, 17) stay empty rather than null.
			for (int i = 0; i < strListDefault.Length; i++) strListDefault[i] = "";
			// Sample values for one objective fill fixed slots; the slot index is the property
			// position a reader of TurretObjectiveList relies on, so the order must not change.
			strListDefault[0] = "C PLAN";
			strListDefault[1] = "10x";
			strListDefault[2] = "0.22";
			strListDefault[3] = "DRY";
			strListDefault[5] = "887.3 nm";
			strListDefault[6] = "7800.0 µm";
			strListDefault[13] = "POL";
			strListDefault[14] = "---";
			strListDefault[15] = "506031";

			// The explicit Array type argument makes the string[] be stored as a plain Array
			// entry, matching the declared ITSubjectEntryReadOnly<Array> field.
			TurretObjectiveList = CreateConnectedEntry<Array>("TurretObjectiveList", strListDefault);
			TurretObjectiveMagnific = CreateConnectedEntry("TurretObjectiveMagnific", Array.CreateInstance(typeof(float), 1));
			// The cast to uint is needed so the entry type matches ITSubjectEntry<uint>; an uncast
			// 1 would infer int. The default selects slot 1, not 0.
			SlotPosition = CreateConnectedEntry("SlotPosition" , (uint)1);

			// A value of -1 is used as the default for the motor correction position, the same
			// value ObjectiveInfo uses for its motor correction limits and reference.
			CurrentMotCorrPos = CreateConnectedEntry("CurrentMotCorrPos", (double)-1);
			MotCorrUnit = CreateConnectedEntry("MotCorrUnit", "");

			// An index of -1 means no camera port exit exists, matching the count default of 0;
			// CameraPortExitToUse starts at 0 even though its comment treats -1 as "do not use".
			CameraPortExitIndex = CreateConnectedEntry("CameraPortExitIndex" , -1);
			CameraPortExitCount = CreateConnectedEntry("CameraPortExitCount" , 0);
			CameraPortExitToUse = CreateConnectedEntry("CameraPortExitToUse" , 0);

			DoTurnManual = CreateConnectedEntry("DoTurnManual", false);
			IsManual = CreateConnectedEntry("IsManual", false);
			IsManualFluo = CreateConnectedEntry("IsManualFluo", false);
			IsManualTubeOptic = CreateConnectedEntry("IsManualTubeOptic", false);
			CanDoSpinDisk = CreateConnectedEntry("CanDoSpinDisk", false);
			SpinDiskMotorEnabled = CreateConnectedEntry("SpinDiskMotorEnabled", false);
			// The stage orientation starts at -1 until the server reports a real orientation.
			XYStageOrientation = CreateConnectedEntry("XYStageOrientation", -1);

			IsStereo =  CreateConnectedEntry("IsStereo", false);
			// A refraction index of 0 is only a placeholder default and is not a physical index.
			RefractionIndex = CreateConnectedEntry("RefractionIndex", (double)0);
			CanDoZWide = CreateConnectedEntry("CanDoZWide", false);
			CanDoBestFocus = CreateConnectedEntry("CanDoBestFocus", false);

			CanDoMicMotorZoom = CreateConnectedEntry("CanDoMicMotorZoom" , false);
			// Zoom, minimum and maximum all start at 0, so the range is empty until
			// CanDoMicMotorZoom is set and the server sends real limits.
			MicMotorZoom = CreateConnectedEntry("MicMotorZoom" , (double)0);
			MicMotorZoomMin = CreateConnectedEntry("MicMotorZoomMin" , (double)0);
			MicMotorZoomMax = CreateConnectedEntry("MicMotorZoomMax" , (double)0);

			CanDoShutterMode = CreateConnectedEntry("CanDoShutterMode" , false);
			ShutterMode = CreateConnectedEntry("ShutterMode" , 0);


			// The start and end handshakes each use a request and a response flag; both start
			// false so no configuration recipe run is pending when the node is built.
			MicConfig_StartRequest = CreateConnectedEntry("MicConfig_StartRequest", false);
			MicConfig_StartResponse = CreateConnectedEntry("MicConfig_StartResponse", false);
			MicConfig_EndRequest = CreateConnectedEntry("MicConfig_EndRequest", false);
			MicConfig_EndResponse = CreateConnectedEntry("MicConfig_EndResponse", false);


			// The UV and 405 arrays hold strings, matching the string PHOpticUV and PHOptic405
			// entries of each ObjectiveInfo node.
			PHOpticArrayUV = CreateConnectedEntry("PHOpticArrayUV", Array.CreateInstance(typeof(string), 1));
			PHOpticArray405 = CreateConnectedEntry("PHOpticArray405", Array.CreateInstance(typeof(string), 1));

			CS_SubMethodForTLD_List = CreateConnectedEntry("CS_SubMethodForTLD_List", Array.CreateInstance(typeof(int), 1));
			CS_SubMethodForTLD_NameList = CreateConnectedEntry("CS_SubMethodForTLD_NameList", Array.CreateInstance(typeof(string), 1));
			CS_SubMethodForTLD_DescriptionList = CreateConnectedEntry("CS_SubMethodForTLD_DescriptionList", Array.CreateInstance(typeof(string), 1));
			// A current sub-method ID of -1 means none is selected; the TLD list, name and
			// description arrays are parallel, with one element by default.
			CS_SubMethodCurrIDForTLD = CreateConnectedEntry("CS_SubMethodCurrIDForTLD", -1);

			CS_SubMethodForRLD_List = CreateConnectedEntry("CS_SubMethodForRLD_List", Array.CreateInstance(typeof(int), 1));
			CS_SubMethodForRLD_NameList = CreateConnectedEntry("CS_SubMethodForRLD_NameList", Array.CreateInstance(typeof(string), 1));
			CS_SubMethodForRLD_DescriptionList = CreateConnectedEntry("CS_SubMethodForRLD_DescriptionList", Array.CreateInstance(typeof(string), 1));
			// The same rule holds for RL direct: -1 means no sub-method is selected, and the three
			// lists are parallel.
			CS_SubMethodCurrIDForRLD = CreateConnectedEntry("CS_SubMethodCurrIDForRLD", -1);

			CanDoILLED = CreateConnectedEntry("CanDoILLED", false);
			CanDoDICBias = CreateConnectedEntry("CanDoDICBias", false);
			DICShearingIndex = CreateConnectedEntry("DICShearingIndex", (int)0);
			// Unlike the other default lists, the shearing list starts empty (length 0), so
			// readers must check the length before indexing it.
			DICShearingList = CreateConnectedEntry("DICShearingList", Array.CreateInstance(typeof(string), 0));

			// The method ID defaults to 101, a code read as given and not interpreted here.
			MethodID = CreateConnectedEntry("MethodID", 101);
			IsAFCSupported = CreateConnectedEntry("IsAFCSupported", false);
			IsGISTSupported = CreateConnectedEntry("IsGISTSupported", false);
			IsGISTSliderPosIn = CreateConnectedEntry("IsGISTSliderPosIn", false);

			// Fixed child nodes are created and connected once here; each one keeps its own node
			// name under this node.
			FluoCubesList = new ServerStateNode_FluoCubesList();
			CreateChildConnection(FluoCubesList);

			SpinDiskFilterSetList = new ServerStateNode_SpinDiskFilterSetList();
			CreateChildConnection(SpinDiskFilterSetList);

			ObjectiveList = new ServerStateNode_ObjectiveList();
			CreateChildConnection(ObjectiveList);

			TubeOpticList = new ServerStateNode_TubeOptic();
			CreateChildConnection(TubeOpticList);

			TubeOpticListPortMag = new ServerStateNode_TubeOpticPortMag();
			CreateChildConnection(TubeOpticListPortMag);

			ILLEDIllumination = new ServerStateNode_ILLEDIllumination();
			CreateChildConnection(ILLEDIllumination);

			DIC = new ServerStateNode_DIC();
			CreateChildConnection(DIC);

			LightControl = new ServerStateNode_LightControl();
			CreateChildConnection(LightControl);

			AFC = new ServerStateNode_AFC();
			CreateChildConnection(AFC);

			StereoTLBase = new ServerStateNode_StereoTLBase();
			CreateChildConnection(StereoTLBase);
		}

		#endregion


	}
}
