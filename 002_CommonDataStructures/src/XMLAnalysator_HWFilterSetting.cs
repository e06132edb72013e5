/*
 * Gives record-level access to the filter part of a hardware setting. Analyse only stores the
 * element, while Count, the private indexer and Find read its child nodes on every call and wrap
 * each one in a new FilterSettingRecord. Every child node is cast to XmlElement, so the element is
 * expected to hold elements only.
 */
using System;
using System.Xml;
using System.Collections;

namespace CommonDataStructures
{
	public class FilterSettingRecord
	{
		XmlElement m_Record;
		/// <summary>
		/// Returns the attribute text, or an empty string when there is no element or the attribute
		/// is missing.
		/// </summary>
		public string Get( string Name )
		{
			if( m_Record == null )
				return "";
			return m_Record.GetAttribute( Name );
		}
		public string ObjectName{ get{ return Get( "ObjectName" ); } }
		public string ClassName{ get{ return Get( "ClassName" ); } }
		public string Attribute{ get{ return Get( "Attribute" ); } }
		public string Description{ get{ return Get( "Description" ); } }
		public string Data{ get{ return Get( "Data" ); } }
		public string Variant{ get{ return Get( "Variant" ); } }
		public string VariantType{ get{ return Get( "VariantType" ); } }
		public FilterSettingRecord( XmlElement Record )
		{
			m_Record = Record;
		}
	}

	/// <summary>
	/// analyses single filter tags
	/// </summary>
	public class XMLAnalysator_HWFilterSetting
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
		private FilterSettingRecord this[ int index ]
		{
			get
			{
				if( m_Setting == null )
					return new FilterSettingRecord( null );
				return new FilterSettingRecord( (XmlElement)m_Setting.ChildNodes[ index ] );
			}
		}

		public ArrayList Find( string SearchField, string WantedValue )
		{
			// Collects records whose SearchField attribute equals WantedValue under
			// culture-sensitive CompareTo. A missing attribute reads as empty, so an empty
			// WantedValue matches records that lack it.
			int Count1 = Count;
			ArrayList result = new ArrayList();
			for( int i = 0; i < Count1; i++ )
			{
				FilterSettingRecord fsr = this[ i ];
				if( fsr.Get( SearchField ).CompareTo( WantedValue ) == 0 )
					result.Add( fsr );
			}
			return result;
		}
		private XmlElement m_Setting;
		public void Analyse( XmlElement Setting )
		{
			m_Setting = Setting;
		}
	}
}
