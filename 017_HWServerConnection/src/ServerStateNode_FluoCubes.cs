using TaldeVel;
using SoftwarePatterns;
using CommonDataStructures;

namespace HWServerConnection
{
	#region FLUO CUBE
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// description of a Fluo cube
	/// </summary>
	public class ServerStateNode_FluoCube : ServerStateNode
	{
		/// <summary>
		/// This name must match the one FluoCubesList registers for its dynamic children.
		/// </summary>
		public static string StaticNodeName
		{
			get { return "FluoCube"; }
		}



		/// <summary>
		/// Position, name and use methods are all read-only for clients; only the server fills
		/// them.
		/// </summary>
		public ITSubjectEntryReadOnly< int> Position = null;
		public ITSubjectEntryReadOnly<string> sName = null;
		public ITSubjectEntryReadOnly<string> AllUseMethods = null;


		/// <summary>
		/// C'TOR 
		/// </summary>
		public ServerStateNode_FluoCube() : base ( StaticNodeName  )
		{
			// create the connected entries with default values
			Position = CreateConnectedEntry("Position", 0);
			// Defaults are 0 and empty strings until the server sends the cube data.
			sName = CreateConnectedEntry("sName", "");
			AllUseMethods = CreateConnectedEntry("AllUseMethods", "");
		}

	}
	#endregion

	#region FLUO CUBE LIST
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// this node contains a dynamic list of child nodes
	/// </summary>
	public class ServerStateNode_FluoCubesList : ServerStateNode
	{
		/// <summary>
		/// Microscope connects this node as a fixed child; its cube entries are created through
		/// CreateDynamicChildNode.
		/// </summary>
		public static string StaticNodeName
		{
			// Changing this name moves the cube list to a different node path.
			get { return "FluoCubesList"; }
		}

		/// <summary>
		/// C'TOR 
		/// </summary>
		public ServerStateNode_FluoCubesList() : base ( StaticNodeName )
		{
			// create a dynamic list of children ( the lifetime of the child will be managed by the ServerState_Config
			CreateDynamicChildrenConnection( ServerStateNode_FluoCube.StaticNodeName );
		}

		/// <summary>
		/// factory method
		/// </summary>
		/// <returns></returns>
		public override ServerStateNode CreateDynamicChildNode()
		{

			// provide a fluo cube node
			return new ServerStateNode_FluoCube();
		}

	}

	#endregion
}
