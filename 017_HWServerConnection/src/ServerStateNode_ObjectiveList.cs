using TaldeVel;
using SoftwarePatterns;
using CommonDataStructures;


namespace HWServerConnection
{
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// This node contains the child dynamic list of objectives
	/// </summary>
	public class ServerStateNode_ObjectiveList : ServerStateNode
	{
		#region STATIC NAME 
		/// <summary>
		/// static name of the viewer state node
		/// </summary>
		public static string StaticNodeName
		{
			// ServerStateNode_Microscope connects this node as a fixed child under this name; the
			// objective info entries hang below it as dynamic children.
			get { return "ObjectiveList"; }
		}

		#endregion

		#region CONSTRUCTOR 

		/// <summary>
		/// C'TOR of this class
		/// </summary>
		public ServerStateNode_ObjectiveList() : base ( StaticNodeName )
		{
			// create the connected entries with default values
			UpdateFlag = CreateConnectedEntry("UpdateFlag" , 0);

			// create a dynamic list of children ( the lifetime of the child will be managed by the ServerState_Config
			CreateDynamicChildrenConnection( ServerStateNode_ObjectiveInfo.StaticNodeName );
		}

		#endregion

		#region UPDATE IS REQUIRED
		/// <summary>
		/// node list is updated
		/// </summary>
		public ITSubjectEntry< int> UpdateFlag = null;

		#endregion

		/// <summary>
		/// factory method
		/// </summary>
		/// <returns></returns>
		public override ServerStateNode CreateDynamicChildNode()
		{
			// provide an objective info node
			return new ServerStateNode_ObjectiveInfo();
		}
	}
}
