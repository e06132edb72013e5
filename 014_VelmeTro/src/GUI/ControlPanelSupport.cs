using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Whether an <see cref="LMSControlPanel"/> shows its content or only its caption.
	/// </summary>
	public enum ControlPanelState
	{
		Expanded,
		Collapsed,
		/// <summary>
		/// Callers' name of the expanded state.
		/// </summary>
		Normal = Expanded
	}

	/// <summary>
	/// Whether the user can collapse an <see cref="LMSControlPanel"/> by its caption.
	/// </summary>
	public enum ControlPanelStyle
	{
		Collapsible,
		NonCollapsible,
		/// <summary>
		/// The library's other name of the non-collapsible style.
		/// </summary>
		Normal = NonCollapsible,
		/// <summary>
		/// A panel laid out top to bottom that does not collapse.
		/// </summary>
		Vertical
	}

	/// <summary>
	/// Keeps the place of a panel that floats: same ID, size and state as the panel, painted
	/// as an empty panel. IsDockable tells whether the floating panel is over it.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class PanelPlaceHolder : LMSControlPanel
	{
		private bool m_bIsDockable;

		public PanelPlaceHolder(long id)
		{
			m_nID = id;
		}

		public bool IsDockable
		{
			get { return m_bIsDockable; }
			set { m_bIsDockable = value; }
		}
	}

	/// <summary>
	/// The window in which an <see cref="LMSControlPanel"/> floats; the panel fills it.
	/// </summary>
	public class FloatingPanelForm : LMSForm
	{
		private LMSControlPanel m_ControlPanel;
		private bool m_bFloatWithoutContainer;

		public FloatingPanelForm()
		{
		}

		/// <summary>
		/// The floating panel; setting it moves the panel into this window.
		/// </summary>
		public LMSControlPanel ControlPanel
		{
			get { return m_ControlPanel; }
			set
			{
				m_ControlPanel = value;
				if (m_ControlPanel != null)
				{
					Controls.Add(m_ControlPanel);
					m_ControlPanel.Dock = DockStyle.Fill;
				}
			}
		}

		/// <summary>
		/// True when the panel floats on its own, not inside a panel container.
		/// </summary>
		public bool FloatWithoutContainer
		{
			get { return m_bFloatWithoutContainer; }
			set { m_bFloatWithoutContainer = value; }
		}
	}
}
