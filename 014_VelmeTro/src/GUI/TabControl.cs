/*
 * A tab page and a panel whose getters always return fixed RALVONOColor colours and a font passed
 * through GUIRender.GetFont. Only the getters are overridden, so assignments reach the base
 * setters but never change what these properties read back.
 */
using System.Windows.Forms;
using System.Drawing;
using VelmeTro.General;

namespace VelmeTro.GUI
{
	public class RALVONOTabPage : TabPage
	{
		public override System.Drawing.Color BackColor
		{
			get	{return RALVONOColor.AgateGray;}
		}

		public override System.Drawing.Color ForeColor
		{
			get	{return RALVONOColor.TextColor;}
		}

		public override System.Drawing.Font Font
		{
			get	{return GUIRender.GetFont(base.Font);}
		}

	}

	public class RALVONOTabPanel : Control
	{
		public RALVONOTabPanel()
		{			
			// The panel paints itself, double-buffered, and allows a transparent background.
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint|ControlStyles.OptimizedDoubleBuffer,true);	
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
		}

		public override System.Drawing.Color BackColor
		{
			get{return RALVONOColor.GrayWhite;}
		}
		
		public override System.Drawing.Color ForeColor
		{
			get	{return RALVONOColor.TextColor;}
		}

		public override System.Drawing.Font Font
		{
			get
			{
				return GUIRender.GetFont(base.Font);
			}
		}
	}
}
