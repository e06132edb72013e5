using TaldeVel;
using SoftwarePatterns;
using CommonDataStructures;

namespace HWServerConnection
{
	#region TUBE OPTIC LENS
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// description of a tube optic lens
	/// </summary>
	public class ServerStateNode_TubeOpticLens : ServerStateNode
	{
		/// <summary>
		/// This node describes one tube optic lens, holding its position, name and magnification.
		/// </summary>
		public static string StaticNodeName
		{
			get { return "TubeOpticLens"; }
		}

		/// <summary>
		/// All entries are read-only; only the server supplies them.
		/// </summary>
		public ITSubjectEntryReadOnly< int> Position = null;
		public ITSubjectEntryReadOnly<string> sName = null;
		public ITSubjectEntryReadOnly<double> Magnification = null;
		

		/// <summary>
		/// C'TOR 
		/// </summary>
		public ServerStateNode_TubeOpticLens() : base ( StaticNodeName  )
		{
			// create the connected entries with default values
			Position = CreateConnectedEntry("Position", 0);
			sName = CreateConnectedEntry("sName", "");
			// A magnification default of 0 means no value until the server supplies one, unlike
			// the objective default of 1.
			Magnification = CreateConnectedEntry("Magnification", (double)0);
		}


		/// <summary>
		/// see object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Returns the lens name for display; it is an empty string until the name is set.
			return sName.Value;
		}
	}


	#endregion


	#region TUBE OPTIC PORT MAG LENS
	/// <summary>
	/// server state node as specific implementation of the basic server state node class
	/// description of a tube optic port magnification lens
	/// </summary>
	public class ServerStateNode_TubeOpticLensPortMag : ServerStateNode
	{
		/// <summary>
		/// This node has the same layout as TubeOpticLens but is published under its own name, so
		/// the two lens kinds stay separate.
		/// </summary>
		public static string StaticNodeName
		{
			get { return "TubeOpticLensPortMag"; }
		}

		/// <summary>
		/// All entries are read-only for clients.
		/// </summary>
		public ITSubjectEntryReadOnly< int> Position = null;
		public ITSubjectEntryReadOnly<string> sName = null;
		public ITSubjectEntryReadOnly<double> Magnification = null;


		/// <summary>
		/// C'TOR 
		/// </summary>
		public ServerStateNode_TubeOpticLensPortMag() : base ( StaticNodeName  )
		{
			// create the connected entries with default values
			Position = CreateConnectedEntry("Position", 0);
			sName = CreateConnectedEntry("sName", "");
			// Magnification defaults to 0, and this class does not override ToString.
			Magnification = CreateConnectedEntry("Magnification", (double)0);
		}
	}


	#endregion

}
