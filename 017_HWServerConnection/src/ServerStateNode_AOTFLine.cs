using CommonDataStructures;
using SoftwarePatterns;

namespace HWServerConnection
{
	/// <summary>
    /// Node to provide access to values of each line of a AOTF
    /// </summary>
    public class ServerStateNode_AOTFLaserLineValue : ServerStateNode
    {
		/// <summary>
		/// Child name that ServerStateNode_AOTFLaserLine uses to attach its dynamic value nodes.
		/// </summary>
		public static string StaticNodeName
		{
			get
			{
				return "LaserLineValue";
			}
		}

        /// <summary>
		/// Constructor.
		/// Use this constructor when no connection to a DataContainer should be set.
		/// </summary>
		public ServerStateNode_AOTFLaserLineValue()
			: base(StaticNodeName)
		{
            // Read-only, since the mux index comes from the server; the two intensities can also
            // be written by the client.
            MuxIndex = CreateConnectedEntry<int>("MuxIndex", 0);
            Intensity = CreateConnectedEntry<double>("Intensity", 0);
            LowIntensity = CreateConnectedEntry<double>("LowIntensity", 0);
                }

        public ITSubjectEntryReadOnly<int> MuxIndex;
        public ITSubjectEntry<double> Intensity;
        public ITSubjectEntry<double> LowIntensity;

	}


	/// <summary>
    /// Node to provide access to values of each line of a AOTF
    /// </summary>
    public class ServerStateNode_AOTFLaserLine : ServerStateNode
    {
        /// <summary>
		/// Constructor.
		/// Use this constructor when no connection to a DataContainer should be set.
		/// </summary>
		public ServerStateNode_AOTFLaserLine()
            : base(StaticNodeName)
        {
            // Wavelength, colour and deactivation are read-only; only the checked and visible
            // flags can be set by the client.
            WaveLength = CreateConnectedEntry<int>("WaveLength", 0);
            Color = CreateConnectedEntry<int>("Color", 0);
            IsLineDeactivated = CreateConnectedEntry<bool>("IsLineDeactivated", false);

            IsLineChecked = CreateConnectedEntry<bool>("IsLineChecked", false);
            // Lines are visible by default, unlike the other flags, which start false.
            IsLineVisible = CreateConnectedEntry<bool>("IsLineVisible", true);

            // Creates one value child per server entry named "LaserLine"/"LaserLineValue"; the
            // instances come from CreateDynamicChildNode.
            CreateDynamicChildrenConnection(ServerStateNode_AOTFLaserLineValue.StaticNodeName);
		}
 
        public static string StaticNodeName
        {
            get
            {
                return "LaserLine";
            }
        }

        public ITSubjectEntryReadOnly<int> WaveLength;

        public ITSubjectEntryReadOnly<int> Color;

        public ITSubjectEntryReadOnly<bool> IsLineDeactivated;

        public ITSubjectEntry<bool> IsLineChecked;

        public ITSubjectEntry<bool> IsLineVisible;

		/// <summary>
		/// Must return the type whose StaticNodeName was passed to CreateDynamicChildrenConnection,
		/// or the child entries will not connect.
		/// </summary>
		public override ServerStateNode CreateDynamicChildNode()
		{
			return new ServerStateNode_AOTFLaserLineValue();
		}
	}

	/// <summary>
	/// Node to provide access to values of an AOTF
	/// </summary>
	//CAUTION: This node is used for providing the information of two separated LSM devices
    public class ServerStateNode_AOTF : ServerStateNode
	{
        /// <summary>
		/// Constructor.
		/// Use this constructor when no connection to a DataContainer should be set.
		/// </summary>
		public ServerStateNode_AOTF()
			: base(StaticNodeName)
		{
            // AOTFType holds the type as text and AOTFeType as a number; both are kept in sync by
            // the server.
            AOTFType = CreateConnectedEntry<string>("AOTFType", "");
            AOTFeType = CreateConnectedEntry<int>("AOTFeType", 0);
            LightSourceQualifier = CreateConnectedEntry<int>("LightSourceQualifier", 0);
            IntensityMin = CreateConnectedEntry<double>("IntensityMin", 0);
            IntensityMax = CreateConnectedEntry<double>("IntensityMax", 0);
            IntensityUnit = CreateConnectedEntry<string>("IntensityUnit", "");
            WaveLengthUnit = CreateConnectedEntry<string>("WaveLengthUnit", "");
            WavelengthMin = CreateConnectedEntry<double>("WavelengthMin", 0);
            WavelengthMax = CreateConnectedEntry<double>("WavelengthMax", 0);
            CanDoChangeWavelength = CreateConnectedEntry<bool>("CanDoChangeWavelength", false);
            CanDoCheckLine = CreateConnectedEntry<bool>("CanDoCheckLine", false);
            CanDoSelectLineIndex = CreateConnectedEntry<bool>("CanDoSelectLineIndex", false);
            CanDoAOBSCoupling = CreateConnectedEntry<bool>("CanDoAOBSCoupling", false);
            // The selected line index can be written by the client, but CanDoSelectLineIndex
            // reports whether the device supports it.
            SelectedLineIndex = CreateConnectedEntry<int>("SelectedLineIndex", 0);
            ConstantPowerModeMaxPower = CreateConnectedEntry<double>("ConstantPowerModeMaxPower", 0);
            ConstantPowerModeCurrentPower = CreateConnectedEntry<double>("ConstantPowerModeCurrentPower", 0);

            // The gain and offset entries, including their limits and unit, can be written, unlike
            // the intensity and wavelength limits above.
            CanDoGainOffset = CreateConnectedEntry<bool>("CanDoGainOffset", false);
            Gain = CreateConnectedEntry<double>("Gain", 0);
            Offset = CreateConnectedEntry<double>("Offset", 0);
            GainOffsetMin = CreateConnectedEntry<double>("GainOffsetMin", 0);
            GainOffsetMax = CreateConnectedEntry<double>("GainOffsetMax", 0);
            GainOffsetUnit = CreateConnectedEntry<string>("GainOffsetUnit", "");
			
			STEDModeFlag = CreateConnectedEntry<int>("STEDModeFlag", 0);

            // Reports when the AOTF has no physical hardware; it is not set by the client when the
            // node is built.
            IsVirtualAOTF = CreateConnectedEntry<bool>("IsVirtualAOTF", false);

            PowerControlState = CreateConnectedEntry<bool>("PowerControlState", false);
            CanDoPowerControl = CreateConnectedEntry<bool>("CanDoPowerControl", false);

            EOMOptimizedMode = CreateConnectedEntry<bool>("EOMOptimizedMode", false);
            
		    CanDoEOMOptimizedMode = CreateConnectedEntry<bool>("CanDoEOMOptimizedMode", false);

			

            // Registers the laser-line children by name; the order of the entries above has no
            // effect on this.
            CreateDynamicChildrenConnection(ServerStateNode_AOTFLaserLine.StaticNodeName);
        }

        public static string StaticNodeName
        {
            get
            {
                return "AOTF";
            }
        }

        public ITSubjectEntryReadOnly<string> AOTFType;
        public ITSubjectEntryReadOnly<int> AOTFeType;
        public ITSubjectEntryReadOnly<int> LightSourceQualifier;

        public ITSubjectEntryReadOnly<double> IntensityMin;
        public ITSubjectEntryReadOnly<double> IntensityMax;
        public ITSubjectEntryReadOnly<string> IntensityUnit;

        public ITSubjectEntryReadOnly<string> WaveLengthUnit;
        public ITSubjectEntryReadOnly<double> WavelengthMin;
        public ITSubjectEntryReadOnly<double> WavelengthMax;
        public ITSubjectEntryReadOnly<bool> CanDoChangeWavelength;
        public ITSubjectEntryReadOnly<bool> CanDoCheckLine;
        public ITSubjectEntryReadOnly<bool> CanDoSelectLineIndex;
        public ITSubjectEntryReadOnly<bool> CanDoAOBSCoupling;
        public ITSubjectEntryReadOnly<bool> CanDoPowerControl;
        public ITSubjectEntryReadOnly<bool> CanDoEOMOptimizedMode; 

        public ITSubjectEntry<int> SelectedLineIndex;
        public ITSubjectEntryReadOnly<double> ConstantPowerModeMaxPower;
        public ITSubjectEntryReadOnly<double> ConstantPowerModeCurrentPower;
 		
		public ITSubjectEntry<bool> CanDoGainOffset;
		public ITSubjectEntry<double> Gain;
        public ITSubjectEntry<double> Offset;
        public ITSubjectEntry<double> GainOffsetMin;
        public ITSubjectEntry<double> GainOffsetMax;
        public ITSubjectEntry<string> GainOffsetUnit;

		public ITSubjectEntry<int> STEDModeFlag;
        
        public ITSubjectEntry<bool> IsVirtualAOTF;
        public ITSubjectEntry<bool> PowerControlState;

        public ITSubjectEntry<bool> EOMOptimizedMode;



        /// <summary>
        /// Laser lines of a AOTF
        /// </summary> 
        /// <returns></returns>
        public override ServerStateNode CreateDynamicChildNode()
        {
            // Each dynamic child of an AOTF is a laser line, matching the name registered in the
            // constructor.
            return new ServerStateNode_AOTFLaserLine();
        }
	}

	/// <summary>
	/// Node to provide access to values of an AOTF
	/// </summary>
	//CAUTION: This node is used for providing the information of two separated LSM devices
	public class ServerStateNode_AOTFList : ServerStateNode
	{
		/// <summary>
		/// Constructor.
		/// Use this constructor when no connection to a DataContainer should be set.
		/// </summary>
		public ServerStateNode_AOTFList()
			: base(StaticNodeName)
		{
			// The list node has no entries of its own, only one child node per AOTF that the
			// server reports.
			CreateDynamicChildrenConnection(ServerStateNode_AOTF.StaticNodeName);
		}

		public static string StaticNodeName
		{
			get
			{
				return "AOTFList";
			}
		}

		/// <summary>
		/// AOTFs of the list
		/// </summary> 
		/// <returns></returns>
		public override ServerStateNode CreateDynamicChildNode()
		{
			return new ServerStateNode_AOTF();
		}
	}
}
