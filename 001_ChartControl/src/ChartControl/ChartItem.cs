/*
 * Base chart element holding a data point array. It starts with one origin point, so ValidData is
 * true until the array becomes null or empty.
 */
using System.Drawing;
namespace ChartControl
{
	public class ChartItem : ChartGraphicsObjectBase
	{
		protected PointF[]		m_DataPoints = new PointF[1] {new PointF(0,0)};
		protected PointF[]		m_PixelDataPoints;
		
		// ctor
		public ChartItem()
		{			
		}

		public virtual bool ValidData
		{
			get
			{
				return (m_DataPoints != null) && (m_DataPoints.GetLength(0) >0);
			}
		}
	}
}
