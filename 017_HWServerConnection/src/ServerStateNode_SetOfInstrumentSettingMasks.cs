/*
 * Groups instrument setting masks. The set node has one fixed child mask for each EIPSType value
 * except EIPS_ALL. Each mask node holds dynamic ISMValue children, and each ISMValue holds an int
 * parameter, an enable flag, a label and a notify flag. The set constructs and connects its five
 * masks, then records each one in a Hashtable keyed by EIPSType so the indexer can map a type to
 * its mask. Each mask stores its EIPSType as MaskType, fixed at construction.
 */
using System;
using SoftwarePatterns;
using System.Collections;

namespace HWServerConnection
{
	//......................................................................
	public class ServerStateNode_SetOfInstrumentSettingMasks : ServerStateNode
	{
		//..................................................................
		public enum EIPSType
		{
			/// <summary>
			/// The numbers are explicit, and each of the mask values 0 to 4 has a matching field
			/// and table entry.
			/// </summary>
			Camera = 0,
			ConfocalApply = 1,
			ConfocalLoad = 2,
			ConfocalATL = 3,
			ConfocalSequentialFrame = 4,
			/// <summary>
			/// All masks together; it has no mask of its own, so the indexer returns null for it.
			/// </summary>
			EIPS_ALL = 5
		};

		//..................................................................
		public ServerStateNode_InstrumentSettingMask Camera;
		/// <summary>
		/// These fields and Camera above are each built with a node name equal to the field name
		/// and with their own EIPSType.
		/// </summary>
		public ServerStateNode_InstrumentSettingMask ConfocalApply;
		public ServerStateNode_InstrumentSettingMask ConfocalLoad;
		public ServerStateNode_InstrumentSettingMask ConfocalATL;
		public ServerStateNode_InstrumentSettingMask ConfocalSequentialFrame;

		//..................................................................
		public ServerStateNode_InstrumentSettingMask this [ EIPSType Type ]
		{
			get { return ( ServerStateNode_InstrumentSettingMask ) m_IPSTable [ Type ]; }
		}

		//..................................................................
		private  Hashtable m_IPSTable = new Hashtable();

		//..................................................................
		public ServerStateNode_SetOfInstrumentSettingMasks()
			: base( StaticNodeName )
		{
			// The same EIPSType given to each mask here is later used as its key in m_IPSTable.
			Camera = new ServerStateNode_InstrumentSettingMask( "Camera", EIPSType.Camera );
			CreateChildConnection( Camera );

			ConfocalApply = new ServerStateNode_InstrumentSettingMask( "ConfocalApply", EIPSType.ConfocalApply );
			CreateChildConnection( ConfocalApply );

			ConfocalLoad = new ServerStateNode_InstrumentSettingMask( "ConfocalLoad", EIPSType.ConfocalLoad );
			CreateChildConnection( ConfocalLoad );

			ConfocalATL = new ServerStateNode_InstrumentSettingMask( "ConfocalATL", EIPSType.ConfocalATL );
			CreateChildConnection( ConfocalATL );

            ConfocalSequentialFrame = new ServerStateNode_InstrumentSettingMask("ConfocalSequentialFrame", EIPSType.ConfocalSequentialFrame);
            CreateChildConnection(ConfocalSequentialFrame);
			

			// Only the five concrete types go into the table; Hashtable returns null for a key it
			// lacks, which is how this[EIPS_ALL] yields null rather than throwing. Hashtable.Add
			// throws on a duplicate key, so each type can be added only once.
			m_IPSTable.Add ( EIPSType.Camera, Camera );
			m_IPSTable.Add ( EIPSType.ConfocalApply, ConfocalApply );
			m_IPSTable.Add ( EIPSType.ConfocalLoad, ConfocalLoad );
			m_IPSTable.Add ( EIPSType.ConfocalATL, ConfocalATL );
            m_IPSTable.Add(EIPSType.ConfocalSequentialFrame, ConfocalSequentialFrame);
		}
		//..................................................................
		public static string StaticNodeName
		{
			get { return "SetOfInstrumentSettingMasks"; }
		}
	}

	//......................................................................
	public class ServerStateNode_ISMValue : ServerStateNode
	{
		//..................................................................
		public SoftwarePatterns.ITSubjectEntryReadOnly<int> ISMParameter;
		/// <summary>
		/// Enable is writable and logs its changes; ISMParameter and Label are read-only.
		/// </summary>
		public SoftwarePatterns.ITSubjectEntry<bool> Enable;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> Label;

		public SoftwarePatterns.ITSubjectEntry<bool> Notify;

		//..................................................................
		public ServerStateNode_ISMValue()
			: base( StaticNodeName )
		{
			ISMParameter = CreateConnectedEntry<int>( "ISMParameter", 0 );
			Enable = CreateConnectedEntry<bool>( "Enable", false );
            Enable.TraceChangesInLogFile = true;
			Label = CreateConnectedEntry<string>( "Label", "" );
			// Notify defaults to true, unlike every other bool entry in these nodes.
			Notify = CreateConnectedEntry<bool>( "Notify", true );
		}
		//..................................................................
		public static string StaticNodeName
		{
			get { return "ISMValue"; }
		}
	}

	//......................................................................
	public class ServerStateNode_InstrumentSettingMask : ServerStateNode
	{
		//..................................................................
		public ServerStateNode_InstrumentSettingMask( string NodeName,
													  ServerStateNode_SetOfInstrumentSettingMasks.EIPSType Type )
			: base( NodeName )
		{
			// The node name comes from the caller rather than a static name because the set
			// creates several masks of this one class under different names; MaskType records
			// which EIPSType each one has.
			m_MaskType = Type;
			// Each mask's dynamic children are ISMValue nodes, built by CreateDynamicChildNode
			// below.
			CreateDynamicChildrenConnection( ServerStateNode_ISMValue.StaticNodeName );
		}

		//..................................................................
		private ServerStateNode_SetOfInstrumentSettingMasks.EIPSType m_MaskType;
		/// <summary>
		/// Read-only view of the type given to the constructor; nothing in this class changes it
		/// afterwards.
		/// </summary>
		public ServerStateNode_SetOfInstrumentSettingMasks.EIPSType MaskType
		{
			get { return m_MaskType; }
		}


		//..................................................................
		public override ServerStateNode CreateDynamicChildNode()
		{
			// Returns a fresh ISMValue, the child type declared in the constructor.
			return new ServerStateNode_ISMValue();
		}
	}
}
