/*
 * Defines a list node of auto-focus analyse types and its entry node. Both declare dynamic
 * children named AutoFocusAnalyseType_Entry and build each one through CreateDynamicChildNode. The
 * list carries a read-only uint UpdateFlag, and each entry carries a read-only type number and
 * name.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
	public class ServerStateNode_AutoFocusAnalyseType_Entry : ServerStateNode
	{
		public SoftwarePatterns.ITSubjectEntryReadOnly<int> AnalyseType;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> AnalyseName;

		public ServerStateNode_AutoFocusAnalyseType_Entry()
			: base( StaticNodeName )
		{
			AnalyseType = CreateConnectedEntry<int>( "AnalyseType", 0 );
			AnalyseName = CreateConnectedEntry<string>( "AnalyseName", "" );
			// An entry declares dynamic children of its own type, so entries can hold nested
			// entries of the same shape.
			CreateDynamicChildrenConnection( StaticNodeName );
		}

		//..................................................................
		public override ServerStateNode CreateDynamicChildNode()
		{
			return new ServerStateNode_AutoFocusAnalyseType_Entry();
		}
		//..................................................................
		public static string StaticNodeName
		{
			get { return "AutoFocusAnalyseType_Entry"; }
		}
	}

	public class ServerStateNode_AutoFocusAnalyseTypeList : ServerStateNode
	{
		public SoftwarePatterns.ITSubjectEntryReadOnly<uint> UpdateFlag;

		public ServerStateNode_AutoFocusAnalyseTypeList()
			: base( StaticNodeName )
		{
			UpdateFlag = CreateConnectedEntry<uint>( "UpdateFlag", 0u );
			// The child name is taken from the entry class, so the two classes cannot disagree on
			// it; CreateDynamicChildNode below returns the matching type.
			CreateDynamicChildrenConnection( ServerStateNode_AutoFocusAnalyseType_Entry.StaticNodeName );
		}

		//..................................................................
		public override ServerStateNode CreateDynamicChildNode()
		{
			return new ServerStateNode_AutoFocusAnalyseType_Entry();
		}
		//..................................................................
		public static string StaticNodeName
		{
			get { return "AutoFocusAnalyseTypeList"; }
		}
	}
}
