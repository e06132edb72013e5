/*
 * Builds stack profile results by hand and checks how the chart container lays them out. There is
 * one chart per selected channel, sorted by name, each with one line per selected ROI in that
 * ROI's colour; after the sorting is switched, a single chart holds all pairs. A second test moves
 * the shared horizontal scroll bar and checks that the global view window shifts while keeping its
 * width. Charts are read from the container's first child's first child and ordered by their Top
 * position.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ChartControl;
using VelmeTro.GUI;
using CommonDataStructures;
using Quantification;
using SoftwarePatterns;
using Xunit;

namespace Tests.QuantificationTests
{
	public class QuantificationChartContainerTests
	{
		/// <summary>
		/// A profile over 0, 1, 2 s as a calculator files it: under its ROI and channel, in its
		/// ROI's colour.
		/// </summary>
		internal static void AddProfile(QuantificationResults results, string roi, string channel, double[] values, Color color)
		{
			// Each value gets an axis point equal to its index, so the values land at x 0, 1 and
			// 2. The result is keyed by both ROIs and Channels, the two selectors that the tests'
			// results are created with.
			Axis axis = new Axis();
			Graph graph = new Graph(axis);
			for (uint i = 0; i < values.Length; i++)
			{
				axis.Add(i);
				GraphValue value = new GraphValue();
				value.AxisIndex = i;
				value.Value = values[i];
				graph.Add(value);
			}
			ResultObject result = results.CreateResultObject(new Hashtable { { "ROIs", roi }, { "Channels", channel } }, "Stack Profile");
			result.SetSelectorColor("ROIs", color);
			result.Object = graph;
		}

		/// <summary>
		/// Gives an entry the same name and text and marks it selected, so the container shows
		/// charts or lines for it.
		/// </summary>
		private static ROIChannelInfo Info(string selector, string name)
		{
			ROIChannelInfo info = new ROIChannelInfo();
			info.SelectorName = selector;
			info.name = name;
			info.Text = name;
			info.Selected = true;
			return info;
		}

		/// <summary>
		/// Every control in the layouter is cast to a single chart observer, and the cast throws
		/// for any other control. Sorting by Top returns the charts in their on-screen order.
		/// </summary>
		private static List<QuantificationSingleChartObserver> ChartsTopDown(QuantificationChartContainer container)
		{
			Control layouter = container.Controls[0].Controls[0];
			List<QuantificationSingleChartObserver> charts = new List<QuantificationSingleChartObserver>();
			foreach (Control ctrl in layouter.Controls)
				charts.Add((QuantificationSingleChartObserver)ctrl);
			charts.Sort((a, b) => a.Top.CompareTo(b.Top));
			return charts;
		}

		/// <summary>
		/// Keeps only the LineGraph items and skips every other item in the chart display.
		/// </summary>
		private static List<LineGraph> Lines(QuantificationSingleChartObserver chart)
		{
			List<LineGraph> lines = new List<LineGraph>();
			foreach (ChartGraphicsObjectBase item in chart.ChartDisplay)
			{
				if (item is LineGraph)
					lines.Add((LineGraph)item);
			}
			return lines;
		}

		[Fact]
		public void ChartsPerChannelAreSortedByNameAndShowTheirROIsProfiles()
		{
			UiThread.Run(() =>
			{
				QuantificationResultsCollection collection = new QuantificationResultsCollection();
				QuantificationResults results = collection.CreateQuantificationResults(new ArrayList { "ROIs", "Channels" });
				// The maximal value of 30 sets the charts' y range, which is checked below as
				// YAxisMax.
				results.SetMaximalPossibleValue("Stack Profile", 30.0);
				AddProfile(results, "ROI 1", "Channel 1", new double[] { 10, 20, 30 }, Color.Red);
				AddProfile(results, "ROI 2", "Channel 1", new double[] { 5, 5, 5 }, Color.Blue);
				AddProfile(results, "ROI 1", "Channel 2", new double[] { 1, 2, 3 }, Color.Red);

				ChartSubjectEntries entries = new ChartSubjectEntries("QuantifyProfile");
				entries.ChannelSelection.Value = new ArrayList { Info("Channels", "Channel 2"), Info("Channels", "Channel 1") };
				entries.ROISelection.Value = new ArrayList { Info("ROIs", "ROI 1"), Info("ROIs", "ROI 2") };

				QuantificationChartContainer container = new QuantificationChartContainer(entries, collection);
				container.Size = new Size(400, 600);

				// Selected as channel 2, channel 1: shown top down by name.
				List<QuantificationSingleChartObserver> charts = ChartsTopDown(container);
				Assert.Equal(2, charts.Count);
				Assert.Equal("Channel 1", charts[0].ChartName);
				Assert.Equal("Channel 2", charts[1].ChartName);

				// Channel 1 shows both ROIs' profiles in their colours, on the results' y range.
				List<LineGraph> lines = Lines(charts[0]);
				Assert.Equal(2, lines.Count);
				// Only ROI 1 is red in channel 1, so Find picks its line; the remaining line must
				// then be ROI 2's blue one.
				LineGraph roi1 = lines.Find(l => l.LineColor == Color.Red);
				Assert.Equal(new PointF[] { new PointF(0, 10), new PointF(1, 20), new PointF(2, 30) }, roi1.DataPoints);
				Assert.Equal(Color.Blue, lines.Find(l => l != roi1).LineColor);
				Assert.Equal(30.0, charts[0].YAxisMax);
				Assert.Single(Lines(charts[1]));

				// Drawn, the chart holds its red profile.
				Bitmap bitmap = charts[0].DrawChartBitmap(Color.White, new Size(300, 150));
				// The scan stops at the first pixel that is exactly red.
				bool bRed = false;
				for (int x = 0; x < bitmap.Width && !bRed; x++)
					for (int y = 0; y < bitmap.Height && !bRed; y++)
						bRed = bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
				Assert.True(bRed);

				// All in one: one chart with every selected ROI and channel pair.
				entries.Sorting.Value = EQuantifyDisplaySort.eAll;
				SubjectManager.Update();
				charts = ChartsTopDown(container);
				Assert.Single(charts);
				Assert.Equal("All in One", charts[0].ChartName);
				Assert.Equal(3, Lines(charts[0]).Count);
				container.Dispose();
			});
		}

		[Fact]
		public void CommonScrollBarMovesTheSharedViewKeepingItsWidth()
		{
			UiThread.Run(() =>
			{
				ChartSubjectEntries entries = new ChartSubjectEntries("QuantifyScroll");
				// The global range is 10 to 110, 100 wide, and the view is 10 to 35, 25 wide, so
				// the view can move across 100 - 25 = 75.
				GlobalChartDimensions dims = new GlobalChartDimensions();
				dims.GlobalXMin = 10;
				dims.GlobalXMax = 110;
				dims.ViewXMin = 10;
				dims.ViewXMax = 35;
				entries.GlobalChartDimensionEntry.Value = dims;
				LMSHScrollBar bar = new LMSHScrollBar();
				QuantificationChartScrollManager manager = new QuantificationChartScrollManager(bar, entries.GlobalChartDimensionEntry);
				Assert.True(bar.Visible);
				Assert.Equal(0, bar.Value);

				// Half way: the view of 25 starts half way through the 75 it can move across.
				bar.Value = bar.Maximum / 2;
				// At half the maximum, ViewXMin is 10 + 75 / 2 = 47.5, and ViewXMax adds the kept
				// width of 25 to reach 72.5.
				Assert.Equal(47.5, entries.GlobalChartDimensionEntry.Value.ViewXMin, 6);
				Assert.Equal(72.5, entries.GlobalChartDimensionEntry.Value.ViewXMax, 6);

				// The whole range on view: nothing to scroll.
				GlobalChartDimensions all = (GlobalChartDimensions)dims.Clone();
				all.ViewXMax = 110;
				entries.GlobalChartDimensionEntry.Value = all;
				SubjectManager.Update();
				Assert.False(bar.Visible);
				manager.Dispose();
			});
		}
	}
}
