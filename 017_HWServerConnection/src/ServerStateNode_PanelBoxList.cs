using System;
using SoftwarePatterns;

namespace HWServerConnection
{
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// the panel list contains static entries objects and a dynamic list of microscopes state node
	/// </summary>
	public class ServerStateNode_PanelBoxList : ServerStateNode
	{
		/// <summary>
		/// This name identifies the top node that holds the panel box settings and the dynamic list
		/// of panels.
		/// </summary>
		public static string StaticNodeName
		{
			// Changing this name changes the node path the server and clients must agree on.
			get { return "PanelBoxList"; }
		}


		#region STATE VALUE FOR THE MICROSCOPE STATE CONFIGURATION 

		/// <summary>
		/// do we have and/ or can we do panel box
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoPanelBox = null;
		/// <summary>
		/// specifies if the panelbox window is a USB device
		/// </summary>
		public ITSubjectEntryReadOnly<bool> IsPanelboxUSB = null;

		/// <summary>
		/// display intensity in case of generic panel window
		/// </summary>
		public ITSubjectEntry< int> DisplayIntensity = null;
		
		/// <summary>
		/// display intensity maximum
		/// </summary>
		public ITSubjectEntryReadOnly<int> DisplayIntensityMax = null;

		/// <summary>
		/// display intensity minimum
		/// </summary>
		public ITSubjectEntryReadOnly<int> DisplayIntensityMin = null;
		 
		/// <summary>
		/// display contrast in case of generic panel window
		/// </summary>
		public ITSubjectEntry< int> DisplayContrast = null;
		 
		/// <summary>
		/// display contrast maximum
		/// </summary>
		public ITSubjectEntryReadOnly<int> DisplayContrastMax = null;

		/// <summary>
		/// display contrast minimum
		/// </summary>
		public ITSubjectEntryReadOnly<int> DisplayContrastMin = null;

		/// <summary>
		/// list of the available panel types 
		/// </summary>
		public ITSubjectEntryReadOnly<Array> PanelTypeList = null;
		/// <summary>
		/// list of the names of the available panels
		/// </summary>
		public ITSubjectEntryReadOnly<Array> PanelNameList = null;

		/// <summary>
		/// smartchannel mask selected
		/// </summary>
		public ITSubjectEntry<uint> SmartChannelMask = null;

		
		/// <summary>
		/// Do we need to prevent panelbox to execute any recipe
		/// </summary>
		public ITSubjectEntry<bool> PanelBoxExecutionPrevented = null;
	
	
		/// <summary>
		/// Information related to why panelbox execution is prevented
		/// </summary>
		public ITSubjectEntryReadOnly< int> PanelBoxExecutionPreventedInfo = null;
		
		/// <summary>
		/// panel box profile 
		/// </summary>
		public ITSubjectEntryReadOnly<string> PanelBoxTemplate = null; 

		/// <summary>
		/// panel box profile located in the user folder or app data folder ( used by evaluation app )
		/// /// the whole path at the exception of the extension for the acquisition template (recipe or genericrecipe)
		/// </summary>
		public ITSubjectEntryReadOnly<string> ActualUserTemplatePath = null; 
		/// <summary>
		/// full path of the remote server recipe ( given by the remote interface => mwparser )
		/// the whole path at the exception of the extension for the acquisition template (recipe or genericrecipe)
		/// </summary>
		public ITSubjectEntryReadOnly<string> TemplatePath = null; 
		/// <summary>
		/// the extension for the acquisition template (recipe or genericrecipe) given by the remote interface (mwparser)
		/// </summary>
		public ITSubjectEntryReadOnly<string> TemplateDotExtension = null; 
		#endregion

		#region CONSTRUCTOR 

		/// <summary>
		/// C'TOR of this class
		/// </summary>
		public ServerStateNode_PanelBoxList() : base ( StaticNodeName )
		{
			// create the connected entries with default values
			CanDoPanelBox = CreateConnectedEntry("CanDoPanelBox", false);
			// The display intensity and contrast values, together with their minimums and
			// maximums, all start at 0, so every range is empty until the server sends the real
			// limits.
			IsPanelboxUSB = CreateConnectedEntry("IsPanelboxUSB", false);
			DisplayIntensity = CreateConnectedEntry("DisplayIntensity", 0);
			DisplayIntensityMax = CreateConnectedEntry("DisplayIntensityMax", 0);
			DisplayIntensityMin = CreateConnectedEntry("DisplayIntensityMin", 0);
			DisplayContrast = CreateConnectedEntry("DisplayContrast", 0);
			DisplayContrastMax = CreateConnectedEntry("DisplayContrastMax", 0);
			DisplayContrastMin = CreateConnectedEntry("DisplayContrastMin", 0);

			// Panel type and name lists are parallel arrays with one element by default, so index
			// i of each describes the same panel.
			PanelTypeList = CreateConnectedEntry("PanelTypeList", Array.CreateInstance(typeof(string), 1));
			PanelNameList = CreateConnectedEntry("PanelNameList", Array.CreateInstance(typeof(string), 1));

			// The cast to uint matches the entry type; the mask starts with no channel bits set.
			SmartChannelMask = CreateConnectedEntry("SmartChannelMask", (uint)0);
			// Changes to the mask are written to the log file, the only entry here with that
			// setting, so its changes can be traced afterwards.
			SmartChannelMask.TraceChangesInLogFile = true;
		
			// The prevented flag starts false; the info entry holds a code explaining why
			// execution is blocked, with 0 as the default.
			PanelBoxExecutionPrevented = CreateConnectedEntry("PanelBoxExecutionPrevented", false);
			PanelBoxExecutionPreventedInfo = CreateConnectedEntry("PanelBoxExecutionPreventedInfo" , 0);
			PanelBoxTemplate = CreateConnectedEntry("PanelBoxTemplate" , "");

			// Both template paths are stored without their extension; TemplateDotExtension
			// supplies it and must be appended to build a full file name.
			ActualUserTemplatePath = CreateConnectedEntry("ActualUserTemplatePath" , "");
			TemplatePath = CreateConnectedEntry("TemplatePath" , "");
			TemplateDotExtension = CreateConnectedEntry("TemplateDotExtension" , "");

			// create a dynamic list of children ( the lifetime of the child will be managed by the ServerState_Config
			CreateDynamicChildrenConnection(ServerStateNode_Panel.StaticNodeName);
		}

		#endregion


		/// <summary>
		/// factory method
		/// </summary>
		/// <returns></returns>
		public override ServerStateNode CreateDynamicChildNode()
		{

			// provide a node Panel, containing the list of microscope stands
			return new ServerStateNode_Panel();
		}

	}
}
