using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using VelmeTro.GUI;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// Designer of <see cref="RALVONOConfigItemContainer"/>: its config items belong to it, so the
	/// designer copies and deletes them together with the container.
	/// </summary>
	public class ConfigItemControlDesigner : ControlDesigner
	{
		private RALVONOConfigItemContainer m_Control;

		public override ICollection AssociatedComponents
		{
			get { return m_Control.ConfigItemCollection; }
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			m_Control = (RALVONOConfigItemContainer)component;
		}
	}
}
