using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using VelmeTro.GUI;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// Designer of <see cref="RALVONOWorkflowBar"/>: its workflow items belong to it, so the
	/// designer copies and deletes them together with the bar.
	/// </summary>
	public class WorkflowBarControlDesigner : ControlDesigner
	{
		private RALVONOWorkflowBar m_Control;

		public override ICollection AssociatedComponents
		{
			get { return m_Control.WorkflowItems; }
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			m_Control = (RALVONOWorkflowBar)component;
		}
	}
}
