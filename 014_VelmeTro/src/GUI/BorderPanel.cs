/*
 * Declares a Panel hidden from the toolbox that paints itself, double-buffered, entirely within
 * its paint message.
 */
namespace VelmeTro.GUI
{
	using System.Windows.Forms;
	using System.ComponentModel;
	
	[ToolboxItem(false)]
	public class BorderPanel : Panel
	{
		public BorderPanel()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}
	}
}
