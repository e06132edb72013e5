/*
 * Splits a hardware setting element into its ScannerSetting and FilterSetting children and hands
 * each child to its own analyser, which the two properties expose.
 */
using System;
using System.Xml;

namespace CommonDataStructures
{
	/// <summary>
	/// Description of XML Hardware settings stored
	/// in Configs enclsed XML documents, needed by
	/// HardwareScanner
	/// </summary>
	public class XMLAnalysator_HWSetting
	{
		private XMLAnalysator_HWScannerSetting m_ScannerSetting = new XMLAnalysator_HWScannerSetting();
		public XMLAnalysator_HWScannerSetting ScannerSetting
		{
			get
			{
				return m_ScannerSetting;
			}
		}

		private XMLAnalysator_HWFilterSetting m_FilterSetting = new XMLAnalysator_HWFilterSetting();
		public XMLAnalysator_HWFilterSetting FilterSetting
		{
			get
			{
				return m_FilterSetting;
			}
		}
		private XmlElement m_SettingNode;
		public void Analyse( XmlElement SettingNode )
		{
			m_SettingNode = SettingNode;
			// Every child must be an element. A later child with the same name replaces an earlier
			// one, and an analyser with no matching child keeps its previous element.
			foreach( XmlElement Item in SettingNode )
			{
				if( Item.Name.CompareTo( "ScannerSetting" ) == 0 )
					m_ScannerSetting.Analyse( Item );
				if( Item.Name.CompareTo( "FilterSetting" ) == 0 )
					m_FilterSetting.Analyse( Item );
			}
		}

	}
}
