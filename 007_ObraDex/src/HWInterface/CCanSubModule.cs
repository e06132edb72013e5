namespace ObraDex.HWInterface
{
	/// <summary>
	/// Summary description for CCanSubModule.
	/// </summary>
	public class CCanSubModule : CCanDevice
	{
		/// <summary>												
		/// specific submodules								
		/// </summary>											
		public enum SubModuleType
		{
			eStepper,
			eStepperSP,
			eFlowControl,
			eShutter,
			eThermo,
			eLaser,
			eUnknown,
		}

		public enum SubModuleState
		{
			/// <summary>
			/// An inactive submodule is ignored, while a passive one only listens on the bus.
			/// </summary>
			eInactive,		// Ignoriert
			ePassive,		// listen only
			eActive,		// Send and listen
		}

		public string Name
		{
			// The name comes from the function code, so it stays unresolved while m_FunctionCode
			// is 0.
			get { return CLCSFunctionCodes.FCtoString(m_FunctionCode); }
		}


		public uint m_SubModuleNumber;
		public ushort	m_FunctionCode;
		public string FunctionCodeName = @"OneWireFunctionCode";
		public bool m_bFunctionCodeReady;
		public SubModuleState m_State;
		public SubModuleType m_SubModuleType;

		public CCanSubModule():base()
		{
			m_SubModuleNumber = 0;
			m_FunctionCode = 0;
			m_bFunctionCodeReady = false;
			// A submodule stays inactive until it is initialised.
			m_State = SubModuleState.eInactive;								// before initialization deactivate all subModules
			m_SubModuleType = SubModuleType.eUnknown;
		}
	}
}
