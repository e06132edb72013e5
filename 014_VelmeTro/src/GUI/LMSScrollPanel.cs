using System;
using System.ComponentModel;
using System.Windows.Forms;

using VelmeTro.General;

namespace VelmeTro.GUI
{
	/// <summary>
	/// A scrolling panel in the library's colours whose content is added with AddControl.
	/// </summary>
	[ToolboxItem(true)]
	public class LMSScrollPanel : Panel
	{
		public LMSScrollPanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			BackColor = RALVONOColor.MainPanel;
		}

		/// <summary>
		/// Puts a control into the scrolled area.
		/// </summary>
		public void AddControl(Control control)
		{
			if (!Controls.Contains(control))
				Controls.Add(control);
		}
	}
}
