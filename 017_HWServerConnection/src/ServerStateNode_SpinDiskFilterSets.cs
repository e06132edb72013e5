using TaldeVel;
using SoftwarePatterns;
using CommonDataStructures;

namespace HWServerConnection
{
	#region SpinDisk Filter Set
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// description of a spindisk filter set
	/// </summary>
	public class ServerStateNode_SpinDiskFilterSet : ServerStateNode
	{
		/// <summary>
		/// This name must match the one SpinDiskFilterSetList registers for its dynamic children.
		/// </summary>
		public static string StaticNodeName
		{
			get { return "SpinDiskFilterSet"; }
		}

		/// <summary>
		/// The entries have the same layout as a fluo cube: position, name and use methods, all
		/// read-only.
		/// </summary>
		public ITSubjectEntryReadOnly<int> Position = null;
		public ITSubjectEntryReadOnly<string> sName = null;
		public ITSubjectEntryReadOnly<string> AllUseMethods = null;


		/// <summary>
		/// C'TOR 
		/// </summary>
		public ServerStateNode_SpinDiskFilterSet() : base(StaticNodeName)
		{
			// create the connected entries with default values
			Position = CreateConnectedEntry("Position", 0);
			// Defaults are 0 and empty strings until the server sends the filter set data.
			sName = CreateConnectedEntry("sName", "");
			AllUseMethods = CreateConnectedEntry("AllUseMethods", "");
		}

	}
	#endregion

	#region SpinDisk Filter Set LIST
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// this node contains a dynamic list of child nodes
	/// </summary>
	public class ServerStateNode_SpinDiskFilterSetList : ServerStateNode
	{
		/// <summary>
		/// Microscope connects this node as a fixed child; filter sets are added as dynamic
		/// children.
		/// </summary>
		public static string StaticNodeName
		{
			// Changing this name moves the filter set list to a different node path.
			get { return "SpinDiskFilterSetList"; }
		}

		/// <summary>
		/// C'TOR 
		/// </summary>
		public ServerStateNode_SpinDiskFilterSetList() : base ( StaticNodeName )
		{
			// create a dynamic list of children ( the lifetime of the child will be managed by the ServerState_Config
			CreateDynamicChildrenConnection(ServerStateNode_SpinDiskFilterSet.StaticNodeName);
		} 

		/// <summary>
		/// factory method
		/// </summary>
		/// <returns></returns>
		public override ServerStateNode CreateDynamicChildNode()
		{
			// provide a spin disk filter set node
			return new ServerStateNode_SpinDiskFilterSet();
		}

	}

	#endregion


}
