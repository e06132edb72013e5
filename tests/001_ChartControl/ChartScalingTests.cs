using System.Drawing;
using ChartControl;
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
			Assert.True(view.GetAutoScaleParameters(ref xmin, ref xmax, ref ymin, ref ymax, ref zmin, ref zmax));

			// The bounds keep the origin; a span of 47.2 snaps to whole units, so 0..48.
			Assert.Equal(0.0, xmin, 6);
			Assert.Equal(48.0, xmax, 6);
			Assert.Same(view.TheTransform, graph.TheTransform);
		}
	}
}
