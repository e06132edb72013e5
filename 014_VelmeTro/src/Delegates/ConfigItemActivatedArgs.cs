/*
 * Event payload naming a configuration item by an ID string and a ConfigItem reference, both open
 * to reassignment through setters.
 */
using System;
using System.Windows.Forms;
using VelmeTro.SubControls;

namespace VelmeTro.Delegates
{
	public class ConfigItemActivatedArgs: EventArgs
	{
		private string       m_sConfigID;
		private ConfigItem   m_ConfigItem;

		/// <summary>
		/// The parameterless form starts with an empty ID and a null item, so handlers must check
		/// ConfigItem before use.
		/// </summary>
		public ConfigItemActivatedArgs()
		{
			m_sConfigID = "";
		  m_ConfigItem =  null;
		}

		public ConfigItemActivatedArgs(string _sConfigID, ConfigItem _ConfigItem)
		{
			m_sConfigID = _sConfigID;
			m_ConfigItem = _ConfigItem;
		}

		public string ConfigID
		{
			get{return m_sConfigID;}
			set{m_sConfigID = value;}
		}

		public ConfigItem ConfigItem
		{
			get{return m_ConfigItem;}
			set{m_ConfigItem = value;}
		}
	}
}
