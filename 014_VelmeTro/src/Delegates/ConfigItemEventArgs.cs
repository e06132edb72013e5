/*
 * Event payload pairing a ConfigItem with the HardwareConfigChangedTypes value describing the
 * change; the change type is fixed at construction while the item can be replaced.
 */
using System;
using System.Windows.Forms;
using VelmeTro.SubControls;

namespace VelmeTro.Delegates
{
	public class ConfigItemEventArgs: EventArgs
	{
		private ConfigItem m_ConfigItem;
    private HardwareConfigChangedTypes m_ctType;

    public ConfigItemEventArgs(HardwareConfigChangedTypes ctType, ConfigItem _ConfigItem)
		{
			m_ConfigItem = _ConfigItem;
      m_ctType = ctType;
		}

    public ConfigItem ConfigItem { get { return m_ConfigItem; } set { m_ConfigItem = value; } }

    public HardwareConfigChangedTypes ChangedType { get { return m_ctType; } }
	}
}
