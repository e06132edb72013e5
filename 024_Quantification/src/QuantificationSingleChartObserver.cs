using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using VelmeTro.GUI;
using CommonDataStructures;
using SoftwarePatterns;
using ChartControl;

namespace Quantification
{
	/// <summary>
	/// One quantification chart: the graphs of its result objects (IGraph results) drawn as lines
	/// in the colour each result gives its colour selector, labelled by their other selector
	/// values. It follows its results and the shared x range of the chart entries, marks the
	/// acquisition events and the position marker on the x axis, and has the quantification
	/// context menu. Charts given a scroll manager are coupled: their x range is the shared view,
	/// and an x range chosen in the scaling dialog becomes the shared view.
	/// </summary>
	public class QuantificationSingleChartObserver : RALVONOChartControl
	{
		private ChartSubjectEntries m_QEntries = null;
		private EventMarkers m_EventMarkers = null;
		private ITSubjectEntry<double> m_PositionMarkerAxisValue = null;
		private ITSubjectEntry<bool> m_PositionMarkerEnabled = null;
		private QuantificationChartScrollManager m_ScrollManager = null;
		private IObserver m_Observer = null;
		private ArrayList m_ResultObjects = new ArrayList();
		private ArrayList m_LineGraphs = new ArrayList();
		private string m_ColorSelector = "";
		private string m_DoNotShowSelectorName = "";
		private Font m_LegendFont = new Font("Arial", 7f);

		public QuantificationSingleChartObserver(ChartSubjectEntries QEntries, EventMarkers Markers, ITSubjectEntry<double> PositionMarkerAxisValue, ITSubjectEntry<bool> PositionMarkerEnabled)
			: this(QEntries, Markers, PositionMarkerAxisValue, PositionMarkerEnabled, null)
		{
		}

		public QuantificationSingleChartObserver(ChartSubjectEntries QEntries, EventMarkers Markers, ITSubjectEntry<double> PositionMarkerAxisValue, ITSubjectEntry<bool> PositionMarkerEnabled, QuantificationChartScrollManager ScrollManager)
		{
			m_QEntries = QEntries;
			m_EventMarkers = Markers;
			m_PositionMarkerAxisValue = PositionMarkerAxisValue;
			m_PositionMarkerEnabled = PositionMarkerEnabled;
			m_ScrollManager = ScrollManager;

			RALVONOContextMenu = new QuantificationChartContextMenu(QEntries);

			m_Observer = SubjectManager.CreateObserver("QuantificationSingleChartObserver");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(m_QEntries.GlobalChartDimensionEntry);
			if (m_PositionMarkerAxisValue != null)
				m_Observer.Register(m_PositionMarkerAxisValue);
			if (m_PositionMarkerEnabled != null)
				m_Observer.Register(m_PositionMarkerEnabled);
		}

		#region Properties
		/// <summary>
		/// The selector whose values the labels leave out, e.g. "Channels" in a chart per channel.
		/// </summary>
		public string DoNotShowSelectorName
		{
			get { return m_DoNotShowSelectorName; }
			set
			{
				m_DoNotShowSelectorName = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The scaling item of a quantification context menu opens this chart's scaling dialog.
		/// </summary>
		public override RALVONOContextMenu RALVONOContextMenu
		{
			get { return base.RALVONOContextMenu; }
			set
			{
				QuantificationChartContextMenu oldMenu = base.RALVONOContextMenu as QuantificationChartContextMenu;
				if (oldMenu != null)
					oldMenu.EventScalingCommand -= new EventHandler(OnScalingCommand);
				base.RALVONOContextMenu = value;
				QuantificationChartContextMenu newMenu = value as QuantificationChartContextMenu;
				if (newMenu != null)
					newMenu.EventScalingCommand += new EventHandler(OnScalingCommand);
			}
		}
		#endregion

		/// <summary>
		/// Shows the graphs of the result objects (those whose Object is an IGraph), each in the
		/// colour it has for ColorSelector, and follows their changes.
		/// </summary>
		public void Init(ArrayList Graphs, string ColorSelector)
		{
			foreach (ResultObject re in m_ResultObjects)
				m_Observer.UnRegister(re.SubjectEntry);
			m_ResultObjects = new ArrayList(Graphs);
			foreach (ResultObject re in m_ResultObjects)
				m_Observer.Register(re.SubjectEntry);
			m_ColorSelector = ColorSelector;
			CreateLineGraphs();
		}

		private void CreateLineGraphs()
		{
			foreach (LineGraph lg in m_LineGraphs)
			{
				RemoveLineGraph(lg);
				lg.Dispose();
			}
			m_LineGraphs.Clear();

			foreach (ResultObject re in m_ResultObjects)
			{
				IGraph graph = re.Object as IGraph;
				if (graph == null || graph.Count == 0)
					continue;
				PointF[] points = new PointF[graph.Count];
				for (uint i = 0; i < graph.Count; i++)
					points[i] = graph.GetPhysPointFValAt(i);

				LineGraph lg = new LineGraph();
				lg.DataPoints = points;
				lg.LineColor = re.GetSelectorColor(m_ColorSelector);
				AddLineGraph(lg);
				m_LineGraphs.Add(lg);
				XUnit = graph.Axis.Unit;
				YUnit = graph.Unit;
			}
			SetXRange();
			Invalidate();
		}

		/// <summary>
		/// The x axis shows the shared view where one is set, otherwise the x range of the graphs.
		/// </summary>
		private void SetXRange()
		{
			GlobalChartDimensions gd = m_QEntries.GlobalChartDimensionEntry.Value;
			if (gd.ViewXMax > gd.ViewXMin)
			{
				XAxisMin = gd.ViewXMin;
				XAxisMax = gd.ViewXMax;
				return;
			}
			bool bFirst = true;
			double dMin = 0, dMax = 0;
			foreach (LineGraph lg in m_LineGraphs)
			{
				foreach (PointF p in lg.DataPoints)
				{
					dMin = bFirst ? p.X : Math.Min(dMin, p.X);
					dMax = bFirst ? p.X : Math.Max(dMax, p.X);
					bFirst = false;
				}
			}
			if (!bFirst)
			{
				XAxisMin = dMin;
				XAxisMax = (dMax > dMin) ? dMax : dMin + 1;
			}
		}

		private void OnUpdateObserver(object sender, EventArgs e)
		{
			bool bRecreate = false;
			foreach (ResultObject re in m_ResultObjects)
				bRecreate |= m_Observer.HasEntryChanged(re.SubjectEntry);
			if (bRecreate)
				CreateLineGraphs();
			else if (m_Observer.HasEntryChanged(m_QEntries.GlobalChartDimensionEntry))
				SetXRange();
			Invalidate();
		}

		private void OnScalingCommand(object sender, EventArgs e)
		{
			DoScaling();
		}

		/// <summary>
		/// Coupled charts hand an x range chosen in the scaling dialog to all charts as the shared
		/// view: a zoom, a range replacing the axis limits, or with auto x the data's range. The
		/// whole range spans the data and the view, and the charts, the common axis and its scroll
		/// bar follow at once. The view is no zoom of this chart's own, which has no scroll manager,
		/// and auto x, once handed over, is not kept, so that the chart follows the shared view.
		/// </summary>
		public override void ScalingChanged(RALVONOChartControl.ScalingEventArgs ScalingArgs)
		{
			bool bAutoX = (AutoScalingType & EAutoScalingType.eAutoScale_X) != 0;
			bool bZoomX = (ZoomStyle & EChartZoom.eZoom_x) != 0;
			double dViewXMin = bAutoX ? m_AutoXMin : bZoomX ? ScalingArgs.m_ScaleParams.ViewXMin : XAxisMin;
			double dViewXMax = bAutoX ? m_AutoXMax : bZoomX ? ScalingArgs.m_ScaleParams.ViewXMax : XAxisMax;
			if (m_ScrollManager != null && dViewXMax > dViewXMin)
			{
				ZoomStyle = EChartZoom.eNone;
				m_eAutoScalingType &= ~EAutoScalingType.eAutoScale_X;
				GlobalChartDimensions gd = (GlobalChartDimensions)m_QEntries.GlobalChartDimensionEntry.Value.Clone();
				gd.ViewXMin = dViewXMin;
				gd.ViewXMax = dViewXMax;
				gd.GlobalXMin = Math.Min(m_AutoXMin, dViewXMin);
				gd.GlobalXMax = Math.Max(m_AutoXMax, dViewXMax);
				m_QEntries.GlobalChartDimensionEntry.Value = gd;
				SubjectManager.Update();
			}
		}

		#region Drawing
		/// <summary>
		/// Draws the chart, then the event markers, the position marker and the labels of the
		/// graphs over it.
		/// </summary>
		public override void DrawChart(Graphics grfx, Rectangle ChartRect, bool bDrawToImage)
		{
			base.DrawChart(grfx, ChartRect, bDrawToImage);
			ChartControl.ScaleTransform transform = ChartDisplay.TheTransform;
			if (transform == null)
				return;

			if (m_EventMarkers != null)
			{
				using (Pen pen = new Pen(Color.DarkOrange))
				{
					pen.DashStyle = DashStyle.Dash;
					foreach (AcquisitionEvent evt in m_EventMarkers.Events)
					{
						if (evt.bShowInGraph)
							DrawXMarker(grfx, pen, transform, evt.RelativeTime);
					}
				}
			}
			if (m_PositionMarkerEnabled != null && m_PositionMarkerAxisValue != null && m_PositionMarkerEnabled.Value)
			{
				using (Pen pen = new Pen(Color.Red))
					DrawXMarker(grfx, pen, transform, m_PositionMarkerAxisValue.Value);
			}
			DrawLabels(grfx);
		}

		/// <summary>
		/// A vertical line over the chart area at the x value, if the value is on view.
		/// </summary>
		private void DrawXMarker(Graphics grfx, Pen pen, ChartControl.ScaleTransform transform, double x)
		{
			float fX = (float)transform.TransWorldToScreen_X(x);
			if (fX >= ChartArea.Left && fX <= ChartArea.Right)
				grfx.DrawLine(pen, fX, ChartArea.Top, fX, ChartArea.Bottom);
		}

		/// <summary>
		/// One line per graph at the top left of the chart area, in the graph's colour: its
		/// selector values but the one of DoNotShowSelectorName.
		/// </summary>
		private void DrawLabels(Graphics grfx)
		{
			float fY = ChartArea.Top + 2;
			foreach (ResultObject re in m_ResultObjects)
			{
				if (!(re.Object is IGraph))
					continue;
				string sLabel = "";
				foreach (DictionaryEntry entry in re.SelectorMap)
				{
					if ((string)entry.Key != m_DoNotShowSelectorName)
						sLabel += (sLabel.Length > 0 ? " " : "") + entry.Value;
				}
				using (Brush brush = new SolidBrush(re.GetSelectorColor(m_ColorSelector)))
					grfx.DrawString(sLabel, m_LegendFont, brush, ChartArea.Left + 4, fY);
				fY += m_LegendFont.Height;
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Observer != null)
			{
				m_Observer.Dispose();
				m_Observer = null;
			}
			base.Dispose(disposing);
		}
	}
}
