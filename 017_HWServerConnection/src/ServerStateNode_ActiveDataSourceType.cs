/*
 * Exposes two read-only uint entries, CurrentType and CurrentSystemType, both starting at 0u; the
 * node is registered as "ActiveDataSource", a name that differs from the class name.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
	public class ServerStateNode_ActiveDataSourceType : ServerStateNode
	{
		public SoftwarePatterns.ITSubjectEntryReadOnly<uint> CurrentType;
		public SoftwarePatterns.ITSubjectEntryReadOnly<uint> CurrentSystemType;

		public ServerStateNode_ActiveDataSourceType()
			: base( StaticNodeName )
		{
			CurrentType = CreateConnectedEntry<uint>( "CurrentType", 0u );
			CurrentSystemType = CreateConnectedEntry<uint>( "CurrentSystemType", 0u );
		}

		public static string StaticNodeName
		{
			get { return "ActiveDataSource"; }
		}
	}
}
