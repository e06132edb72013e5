using System;
using SoftwarePatterns;


namespace HWServerConnection
{

	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// This state node is added by all node like entries, dynamic and static child node values of the node Panel
	/// The node Panel contains the list of HW microscopes in a sub dynamic node containing at least a child binded to this node Panel 
	/// </summary>
	public class ServerStateNode_Panel : ServerStateNode
	{
		#region STATIC NAME 
		/// <summary>
		/// static name of the viewer state node
		/// </summary>
		public static string StaticNodeName
		{
			// This node name is also the name passed to CreateDynamicChildrenConnection below and
			// in PanelBoxList, so panels appear as dynamic children named this way.
			get { return "PanelboxPanel"; }
		}

		#endregion


		#region STATE VALUE FOR THE PANEL STATE 

		/// <summary>
		/// The numeric panel identifier starts at 0 until the server assigns one.
		/// </summary>
		public ITSubjectEntryReadOnly<int> PanelID = null;

		/// <summary>
		/// The panel type name is returned by ToString, so it is the text shown in lists of panels.
		/// </summary>
		public ITSubjectEntryReadOnly<string> TypeName = null;


		//user configuration
		/// <summary>
		/// Key name ( works only with local database
		/// </summary>
		public ITSubjectEntry<string> KeyName = null;

		//SELECTIVITY SETTINGS PART
		/// <summary>
		/// Do we hae a selectivity executer
		/// </summary>
		public ITSubjectEntryReadOnly<bool> CanDoSelectivity = null;
		
		/// <summary>
		/// user requested selectivity coding index
		/// </summary>
		public ITSubjectEntryReadOnly<int> UserSelectivityIndex = null;

		/// <summary>
		/// user requested selectivity coding value 
		/// </summary>
		public ITSubjectEntry<double> UserSelectivityValue = null;

		/// <summary>
		/// current list index
		/// </summary>
		public ITSubjectEntry<int> CurrentListIndex = null;

		/// <summary>
		/// Selectivity coding unit
		/// </summary>
		public ITSubjectEntryReadOnly<string> SelectivityUnit = null;
		/// <summary>
		/// Selectivity coding minimum
		/// </summary>
		public ITSubjectEntryReadOnly<double> SelectivityMin = null;
		/// <summary>
		/// Selectivity coding maximum
		/// </summary>
		public ITSubjectEntryReadOnly<double> SelectivityMax = null;
		/// <summary>
		/// Selectivity coding description list
		/// </summary>
		public ITSubjectEntryReadOnly<Array> SelectivityDescriptionList = null;
		/// <summary>
		/// Selectivity coding value list
		/// </summary>
		public ITSubjectEntryReadOnly<Array> SelectivityValueList = null;

		#endregion


		#region CONSTRUCTOR 

		/// <summary>
		/// C'TOR of this class
		/// </summary>
		public ServerStateNode_Panel() : base ( StaticNodeName  )
		{
			// create the connected entries with default values

			PanelID = CreateConnectedEntry("PanelID", 0);

			// An empty type name default makes ToString return an empty string before the first
			// update.
			TypeName = CreateConnectedEntry("TypeName", "");

			// KeyName is the only writable identity entry; the client may set it.
			KeyName = CreateConnectedEntry("KeyName", "");

			// uses by wfload and rules editor to have selectivity handling
			CanDoSelectivity = CreateConnectedEntry("CanDoSelectivity" , false);
			// The selectivity index, value and current list index start at 0; SelectivityMin and
			// SelectivityMax both start at 0, so the range is empty until the server fills it.
			UserSelectivityIndex = CreateConnectedEntry("UserSelectivityIndex", 0);
			UserSelectivityValue = CreateConnectedEntry("UserSelectivityValue", (double)0);
			CurrentListIndex = CreateConnectedEntry("CurrentListIndex" , 0);
			SelectivityUnit = CreateConnectedEntry("SelectivityUnit", "");
			SelectivityMin = CreateConnectedEntry("SelectivityMin", (double)0);
			SelectivityMax = CreateConnectedEntry("SelectivityMax", (double)0);
			// The description and value lists are parallel, string and int, one element each by
			// default so index 0 exists before the first update.
			Array arrayStrings = Array.CreateInstance(typeof(string), 1);
			SelectivityDescriptionList = CreateConnectedEntry("SelectivityDescriptionList", arrayStrings);
			Array arrayVals = Array.CreateInstance(typeof(int), 1);
			SelectivityValueList = CreateConnectedEntry("SelectivityValueList", arrayVals);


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

		/// <summary>
		/// see object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Concatenating with an empty string gives the text of TypeName and never returns
			// null.
			return TypeName +"";
		}

	}
}
