/*
 * Arrow annotation whose constructor builds a pen in the inherited annotation color and width,
 * with an adjustable arrowhead end cap.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CommonDataStructures.Annotations
{
	public class AnnArrow:Annotation
	{
		private Pen m_Pen = new Pen(Color.Black,10);
		private uint m_PenWidth = 10;
		public AnnArrow()
		{
			m_Pen = new Pen(m_Color,m_PenWidth);
			m_Pen.EndCap = LineCap.Custom;
			m_Pen.CustomEndCap = new AdjustableArrowCap(3,3,false);
		}
	}
}
