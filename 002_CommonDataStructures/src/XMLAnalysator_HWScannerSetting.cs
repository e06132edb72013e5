/*
 * Gives record-level access to the scanner part of a hardware setting. Analyse stores the element,
 * and every access wraps a child node, cast to XmlElement, in a new ScannerSettingRecord.
 * GetSettingNode hands back the stored element itself rather than a copy built here.
 */
using System;
using System.Xml;
using System.Collections;

namespace CommonDataStructures
{

	public class ScannerSettingRecord
	{
		XmlElement m_Record;
		private string Get( string Name )
		{
			if( m_Record == null )
				return "";
			return m_Record.GetAttribute( Name );
		}
		public string Identifier{ get{ return Get( "Identifier" ); } }
		public string Description{ get{ return Get( "Description" ); } }
		public string Data{ get{ return Get( "Data" ); } }
		public string Variant{ get{ return Get( "Variant" ); } }
		public string VariantType{ get{ return Get( "VariantType" ); } }
		public ScannerSettingRecord( XmlElement Record )
		{
			m_Record = Record;
		}
	}

	/// <summary>
	/// analyses single scanner tags
	/// </summary>
	public class XMLAnalysator_HWScannerSetting
	{
		public int Count
		{
			get
			{
				if( m_Setting == null )
					return 0;
				return m_Setting.ChildNodes.Count;
			}
		}
		private ScannerSettingRecord this[ int index ]
		{
			get
			{
				if( m_Setting == null )
					return new ScannerSettingRecord( null );
				return new ScannerSettingRecord( (XmlElement)m_Setting.ChildNodes[ index ] );
			}
		}
		public ArrayList Find( string Identifier )
		{
			// An empty Identifier matches every record. Otherwise the record's Identifier
			// attribute must compare equal; a record without one reads as empty and never matches
			// a non-empty Identifier.
			int Count1 = Count;
			ArrayList result = new ArrayList();
			for( int i = 0; i < Count1; i++ )
			{
				bool Match = true;
				ScannerSettingRecord ssr = this[ i ];
				if( Identifier.Length != 0 )
					Match = Identifier.CompareTo( ssr.Identifier ) == 0;
				if( Match )
					result.Add( ssr );
			}
			return result;
		}
		private XmlElement m_Setting;
		public void Analyse( XmlElement Setting )
		{
			m_Setting = Setting;
		}
		public XmlElement GetSettingNode()
		{
			return m_Setting;
		}
	}
}
