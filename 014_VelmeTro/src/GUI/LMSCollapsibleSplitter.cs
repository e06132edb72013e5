using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelmeTro.GUI
{
	/// <summary>
	/// A splitter that collapses the pane it sizes on a double click and expands it again on the
	/// next. State tells which: Collapsed, or Expanded_Right / Expanded_Down by the splitter's
	/// direction (side-by-side or stacked panes). SplitterStateChanged follows every change.
	/// </summary>
	public class LMSCollapsibleSplitter : LMSSplitter
	{
		private SplitterState m_State = SplitterState.Expanded;
		private Control m_ControlToHide;

		public event EventHandler SplitterStateChanged;

		public LMSCollapsibleSplitter()
		{
		}

		/// <summary>
		/// The pane that collapses; the control the splitter is docked against when none is set.
		/// </summary>
		[DefaultValue(null)]
		public Control ControlToHide
		{
			get { return m_ControlToHide ?? FindTarget(); }
			set { m_ControlToHide = value; }
		}

		[Browsable(false)]
		public SplitterState State
		{
			get
			{
				if (m_State == SplitterState.Expanded)
					return (Dock == DockStyle.Left || Dock == DockStyle.Right) ? SplitterState.Expanded_Right : SplitterState.Expanded_Down;
				return m_State;
			}
		}

		[Browsable(false)]
		public bool IsCollapsed
		{
			get { return m_State == SplitterState.Collapsed; }
		}

		/// <summary>
		/// Hides the pane (collapse) or shows it again (expand).
		/// </summary>
		public void ToggleState()
		{
			Control target = ControlToHide;
			if (target == null)
				return;
			bool collapse = m_State != SplitterState.Collapsed;
			target.Visible = !collapse;
			m_State = collapse ? SplitterState.Collapsed : SplitterState.Expanded;
			if (SplitterStateChanged != null)
				SplitterStateChanged(this, EventArgs.Empty);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			ToggleState();
		}

		/// <summary>
		/// The sibling docked on the same side just before the splitter, which a splitter sizes.
		/// </summary>
		private Control FindTarget()
		{
			if (Parent == null)
				return null;
			int index = Parent.Controls.GetChildIndex(this);
			for (int i = index + 1; i < Parent.Controls.Count; i++)
			{
				Control c = Parent.Controls[i];
				if (c.Dock == Dock)
					return c;
			}
			return null;
		}
	}
}
