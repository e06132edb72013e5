/*
 * Checks chart scaling with xUnit facts: auto-scaled bounds of a line graph, logarithmic screen
 * lengths, the scaling dialog's starting ranges, and where the chart area sits above the X axis.
 * Each fact builds its own view, transform, dialog or control, so the facts share no state.
 */
using System.Drawing;
using ChartControl;
using EScalingType = CommonDataStructures.EScalingType;
using Xunit;

namespace Tests.ChartControlTests
{
	public class ChartScalingTests
	{
		[Fact]
		public void AutoScaleSnapsLineGraphBoundsOutward()
		{
			ChartView view = new ChartView();
			LineGraph graph = new LineGraph();
			graph.DataPoints = new PointF[] { new PointF(3.7f, 1f), new PointF(47.2f, 5f) };
			view.AddObject(graph);

			double xmin = 0, xmax = 0, ymin = 0, ymax = 0, zmin = 0, zmax = 0;
			// The six bounds start at 0 and come back by ref, but only the X bounds are checked.
			Assert.True(view.GetAutoScaleParameters(ref xmin, ref xmax, ref ymin, ref ymax, ref zmin, ref zmax));

			// The bounds keep the origin; a span of 47.2 snaps to whole units, so 0..48.
			Assert.Equal(0.0, xmin, 6);
			Assert.Equal(48.0, xmax, 6);
			// Adding the graph hands it the view's own transform instance, not a copy.
			Assert.Same(view.TheTransform, graph.TheTransform);
		}

		[Fact]
		public void LogLengthsUseLogScale()
		{
			// 1..1000 over 300 pixels on both axes: one decade is 100 pixels.
			ScaleTransform t = new ScaleTransform();
			t.m_xmin = t.m_ymin = 1;
			t.m_xmax = t.m_ymax = 1000;
			t.Origin = new PointF(0, 300);
			t.EndPoint_X = new PointF(300, 300);
			t.EndPoint_Y = new PointF(0, 0);

			// The expected 200 is two decades (log10 of 100) at 100 pixels each. Y runs upward
			// from 300 to 0, yet its length is positive too.
			Assert.Equal(200.0, t.TransLogWorldToScreenLenght_DX(100), 6);
			Assert.Equal(200.0, t.TransLogWorldToScreenLenght_DY(100), 6);
		}

		[Fact]
		public void InitKeepsAYRangeAboveThePanelsStartingMax()
		{
			// The panel's Y Max box starts at 10; a minimum above it must not be clamped to it.
			using (ChartScalingDialog dlg = new ChartScalingDialog(false))
			{
				Assert.True(dlg.Init(0, 88, 50, 100, EAutoScalingType.eNone, EAutoScalingType.eNone, EScalingType.eNormal, EScalingType.eNormal));

				Assert.Equal(50.0, dlg.Ymin, 6);
				Assert.Equal(100.0, dlg.Ymax, 6);
			}
		}

		[Fact]
		public void ChartAreaStopsAboveXAxis()
		{
			using (RALVONOChartControl chart = new RALVONOChartControl())
			using (Bitmap bmp = new Bitmap(500, 300))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				Rectangle area = chart.CalculateOptimalChartArea(g, new Rectangle(0, 0, 500, 300));
				float fXAxisHeight = chart.XAxisCtrl.CalculateXAxisDrawRectHeight(g);

				// The area starts 5 pixels down and must leave below it at least the height the X
				// axis needs in this graphics context.
				Assert.Equal(5, area.Top);
				Assert.True(area.Bottom <= 300 - fXAxisHeight);
			}
		}
	}
}
