/*
 * Draws line graphs in a Windows Forms control, inside a computed plot rectangle with X, Y and
 * optional Z axes and a grid. It also offers interactive cross marker, range, zoom and
 * range-selection tools. Each paint runs through DrawChart: where auto scaling is on, axis limits
 * come from the data-derived auto values, and the result goes into the ChartView's transform,
 * which is then handed to the axes, grid and tools before they draw. Mouse handlers move the tools
 * in screen space and report world values through overridable hooks and events, while the scaling
 * dialog and the scroll managers rewrite axis limits, zoom ranges and transform end points.
 * Repaints go through TriggerRepaint and InvalidateAndUpdate, which throttle them with a 100 ms
 * timer and marshal them to the UI thread.
 */
#define TRACE

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.GUI;
using VelmeTro.SubControls;
using VelmeTro.General;
using CommonDataStructures;
using SoftwarePatterns;

namespace ChartControl
{
	/// <summary>
	/// Chart control displaying line graphs with axes, grid, zoom, range and cross marker tools.
	/// </summary>
	[ToolboxItem(true)]
	public class RALVONOChartControl : System.Windows.Forms.Control, IDisposable
	{
		/// <summary>
		/// ChartView that holds the graphs and tool objects and owns TheTransform, the screen-world
		/// mapping that DrawChart hands to axes, grid and tools.
		/// </summary>
		protected ChartView m_Chart;
		/// <summary>
		/// Axis limits fed to the transform; DrawChart overwrites each pair from the matching
		/// m_Auto* pair whenever that axis's auto scaling flag is set.
		/// </summary>
		protected double m_XAxisMin;
		protected double m_XAxisMax;
		protected double m_YAxisMin;
		protected double m_YAxisMax;
		protected double m_ZAxisMin;
		protected double m_ZAxisMax;
		/// <summary>
		/// Visible range chosen in the scaling dialog; the X pair is what SetScaling reports as the
		/// view range.
		/// </summary>
		protected double m_ZoomXAxisMin;
		protected double m_ZoomXAxisMax;
		protected double m_ZoomYAxisMin;
		protected double m_ZoomYAxisMax;
		/// <summary>
		/// Data extents from ChartView.GetAutoScaleParameters, refreshed when line graphs are added
		/// or removed; they are also the full range given to the scroll managers and the bounds
		/// CheckZoom tests against.
		/// </summary>
		protected double m_AutoXMin;
		protected double m_AutoXMax;
		protected double m_AutoYMin;
		protected double m_AutoYMax;
		protected double m_AutoZMin;
		protected double m_AutoZMax;
		/// <summary>
		/// When true, adding or removing line graphs no longer updates the m_Auto* extents, so
		/// derived classes can keep their own values.
		/// </summary>
		protected bool m_bPreventDeterminateAutoScaleValues;
		private Font m_AxisDescTextFont;
		private Font m_AxisLabelTextFont;
		private Color m_AxisLineColor;
		private Color m_AxisLabelColor;
		private Color m_AxisTickColor;
		private Color m_AxisDescTextColor;
		private Color m_ChartBackColor;
		private Color m_ChartNameTextColor;
		private Color m_GridColor;
		/// <summary>
		/// World positions of the range control's two markers, copied in RangeValueChanged and
		/// exposed as RangePos1 and RangePos2.
		/// </summary>
		private PointF m_wRangePos1;
		private PointF m_wRangePos2;
		/// <summary>
		/// World position of the cross marker, converted from its screen position on every
		/// DrawChart; the mouse-up tooltip and CrossPoint read it, so it reflects the last paint.
		/// </summary>
		private PointF m_wCrossMarkerPos;
		private bool m_ActivRangeControl;
		private bool m_bActiveZoom;
		private bool m_bHasCrossMarkerTooltip;
		private ToolTip m_ToolTip;
		/// <summary>
		/// Optional scroll bars supplied through the HScroll and VScroll setters; null until
		/// assigned, and each null check below depends on that.
		/// </summary>
		protected LMSHScrollBar m_HScroll;
		protected LMSVScrollBar m_VScroll;
		protected bool m_bDrawZAxis;
		private ChartScrollManager m_XScrollManager;
		private ChartScrollManager m_YScrollManager;
		protected EAutoScalingType m_eAutoScalingType;
		protected bool m_bAutoScalingChangedByUser;
		protected EScalingType m_eXScaling;
		protected EScalingType m_eYScaling;
		protected EScalingType m_eZScaling;
		protected EChartZoom m_eZoom;
		protected bool m_bManagedByContainer;
		protected XAxis m_XAxis;
		protected YAxis m_YAxis;
		protected ZAxis m_ZAxis;
		protected Grid m_Grid;
		protected RangeControl m_RangeControl;
		protected CrossMarker m_CrossMark;
		protected Zoom m_Zoom;
		/// <summary>
		/// Plot rectangle in client pixels from CalculateOptimalChartArea; the transform, axes,
		/// grid, hit tests and tool start points all read it, so it must be recalculated whenever
		/// size, axis layout or docked bars change.
		/// </summary>
		protected Rectangle m_ChartArea;
		/// <summary>
		/// Bar for multiple X range selections, created lazily and docked directly below the plot;
		/// while it is in Controls its height is taken off the chart area.
		/// </summary>
		protected LMSMultipleRangeBar m_RangeSelectionBar;
		/// <summary>
		/// TwoValues entries in world X, rebuilt from the selection bar and drawn as shaded bands
		/// behind the graphs.
		/// </summary>
		protected ArrayList m_ListSelections;
		private RALVONOContextMenu m_ChartMenu;
		private RALVONOContextMenu m_ContextMenu;
		public DateTime CurTime;
		private System.Windows.Forms.Timer m_RepaintTimer;
		/// <summary>
		/// True when the running timer was started right after an immediate repaint, so its tick
		/// has nothing left to paint.
		/// </summary>
		private bool m_DummyTimerStart;

		public event EventHandler RangeValuesChanged;
		public event EventHandler ChartAreaChanged;
		public event EventHandler RedrawXAxis;

		private bool m_bScalingDialog = true;
		private string m_ChartName = "";
		private string m_XUnit = "";
		private string m_YUnit = "";
		/// <summary>
		/// Screen position where a whole-range drag started; OnMouseMove measures the total drag
		/// offset from here.
		/// </summary>
		private PointF m_FirstPos = new PointF(0f, 0f);
		protected bool m_bDrawXAxis = true;
		protected bool m_bDrawYAxis = true;

		#region Constructor
		public RALVONOChartControl()
		{
			// Double buffering with all painting done in OnPaint keeps the full repaint of the
			// plot from flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			Text = ResLibrary.ResObj.Instance.GetString("ID_ChartControl_Chart");
			BackColor = SystemColors.Window;
			ForeColor = SystemColors.WindowText;

			m_ToolTip = new ToolTip();
			m_ChartArea = new Rectangle();
			m_Chart = new ChartView();
			m_XAxis = new XAxis();
			m_YAxis = new YAxis();
			m_ZAxis = new ZAxis();
			m_Grid = new Grid();
			m_RangeControl = new RangeControl();
			m_CrossMark = new CrossMarker();
			m_Zoom = new Zoom();
			m_ListSelections = new ArrayList();
			m_bManagedByContainer = false;

			// These subscriptions keep the auto-scale extents current and forward object changes
			// to the overridable hooks; Dispose removes them again.
			m_Chart.EventLineGraphAdded += new EventHandler(OnLineGraphAdded);
			m_Chart.EventLineGraphRemoved += new EventHandler(OnLineGraphRemoved);
			m_Chart.EventGraphicsObjectAdded += new ChartView.EventGraphicsObjectListChanged(m_Chart_EventGraphicsObjectAdded);
			m_Chart.EventGraphicsObjectRemoved += new ChartView.EventGraphicsObjectListChanged(m_Chart_EventGraphicsObjectRemoved);

			m_eXScaling = EScalingType.eLinear;
			m_eYScaling = EScalingType.eLinear;

			m_AxisDescTextFont = new Font("Arial", 10f, FontStyle.Regular);
			m_AxisLabelTextFont = new Font("Arial", 7f, FontStyle.Regular);
			m_ChartBackColor = Color.White;
			m_ChartNameTextColor = SystemColors.Control;
			m_AxisLineColor = Color.Black;
			m_AxisLabelColor = Color.Black;
			m_AxisTickColor = Color.Black;
			m_AxisDescTextColor = Color.Black;
			m_GridColor = Color.Black;

			m_XAxis.m_Container = this;
			m_XAxis.DescText = ResLibrary.ResObj.Instance.GetString("ID_ChartControl_XDescription");
			m_YAxis.DescText = ResLibrary.ResObj.Instance.GetString("ID_ChartControl_YDescription");

			// Axis and auto limits start equal at 0..10 on every axis, so the first paint has a
			// valid, non-empty range before any graph is added.
			m_AutoXMin = m_XAxisMin = 0d;
			m_AutoXMax = m_XAxisMax = 10d;
			m_AutoYMin = m_YAxisMin = 0d;
			m_AutoYMax = m_YAxisMax = 10d;
			m_AutoZMin = m_ZAxisMin = 0d;
			m_AutoZMax = m_ZAxisMax = 10d;

			// Set through the property so the cross marker, created above, gets the same flag;
			// this line has to stay after m_CrossMark is constructed.
			HasCrossMarkerTooltip = true;
			// Only Y is auto-scaled at first; X keeps its set limits until the scaling mode
			// changes.
			m_eAutoScalingType = EAutoScalingType.eAutoScale_Y;
			AutoScalingChangedByUser = false;

			m_wRangePos1 = new PointF(0f, 0f);
			m_wRangePos2 = new PointF(0f, 0f);
			m_wCrossMarkerPos = new PointF(0f, 0f);
			CurTime = new DateTime();

			// 100 ms is the window TriggerRepaint uses to merge bursts of repaint requests.
			m_RepaintTimer = new System.Windows.Forms.Timer();
			m_RepaintTimer.Interval = 100;
			m_RepaintTimer.Tick += new EventHandler(OnRepaintTimerTick);
		}
		#endregion

		/// <summary>
		/// Recomputes the plot rectangle for the new client size before raising ChartAreaChanged,
		/// so listeners read the new ChartArea, then repaints at once.
		/// </summary>
		protected override void OnResize(EventArgs ea)
		{
			base.OnResize(ea);
			Graphics grfx = CreateGraphics();
			m_ChartArea = CalculateOptimalChartArea(grfx, ClientRectangle);

			if (ChartAreaChanged != null)
				ChartAreaChanged(this, new EventArgs());

			InvalidateAndUpdate();
		}

		#region Line graphs
		/// <summary>
		/// Adds the object only when it implements ILineGraph and returns whether it did; it does
		/// not repaint itself, so the new graph appears on the next paint.
		/// </summary>
		public bool AddLineGraph(ChartGraphicsObjectBase Graph)
		{
			bool bAdded = true;
			bAdded &= Graph is ILineGraph;
			if (bAdded)
				m_Chart.AddObject(Graph);
			return bAdded;
		}

		/// <summary>
		/// Objects that are not line graphs are ignored, but the repaint happens either way.
		/// </summary>
		public void RemoveLineGraph(ChartGraphicsObjectBase Graph)
		{
			if (Graph is ILineGraph)
				m_Chart.RemoveObject(Graph);
			InvalidateAndUpdate();
		}
		#endregion

		#region Repaint
		/// <summary>
		/// Repaints immediately and suppresses further repaints until the timer elapses.
		/// </summary>
		protected void TriggerRepaint()
		{
			// Example of the throttle: a first call paints at once and starts the timer with
			// m_DummyTimerStart true; a second call 40 ms later restarts the timer with the flag
			// false, so one trailing paint follows 100 ms after that call and the last state is
			// never lost.
			if (!m_RepaintTimer.Enabled)
			{
				InvalidateAndUpdate();
				m_DummyTimerStart = true;
			}
			else
			{
				m_RepaintTimer.Stop();
				m_DummyTimerStart = false;
			}

			// A failure to start the timer is only traced; the immediate repaint, if any, has
			// already happened.
			try
			{
				m_RepaintTimer.Start();
			}
			catch (Exception ex)
			{
				DebugTracer debugTracer = new DebugTracer();
				debugTracer.WriteLine("Starting Timer failed: " + ex.Message);
				debugTracer.Write(ex);
				debugTracer.Trace();
			}
		}

		/// <summary>
		/// Stopping first makes each start produce one tick; a paint happens only if a request
		/// arrived while the timer was running.
		/// </summary>
		private void OnRepaintTimerTick(object sender, EventArgs e)
		{
			m_RepaintTimer.Stop();
			if (!m_DummyTimerStart)
				InvalidateAndUpdate();
			m_DummyTimerStart = false;
		}

		/// <summary>
		/// Update forces the queued paint to run now instead of waiting for the message loop.
		/// </summary>
		private void DoInvalidateAndUpdate()
		{
			Invalidate();
			Update();
		}

		/// <summary>
		/// Calls from worker threads are marshalled with Invoke, which blocks until the UI thread
		/// has painted; calls on the UI thread paint directly.
		/// </summary>
		private void InvalidateAndUpdate()
		{
			if (InvokeRequired)
			{
				Invoke(new InvalidateAndUpdateDelegate(DoInvalidateAndUpdate));
				return;
			}
			DoInvalidateAndUpdate();
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Each selection is converted to screen X through the transform, skipped if it lies wholly
		/// outside the plot, clamped to the plot edges and filled as a half-transparent band.
		/// Example: plot Left 42, Right 492 and a selection at screen 20..100 give a band at X 42,
		/// width 58.
		/// </summary>
		private void DrawRangeSelections(Graphics grfx)
		{
			if (m_ListSelections != null && m_ListSelections.Count > 0)
			{
				// Clipping keeps the bands off the axes; ResetClip at the end restores full
				// drawing for the rest of DrawChart.
				grfx.SetClip(m_ChartArea);
				for (int i = 0; i < m_ListSelections.Count; i++)
				{
					TwoValues selection = (TwoValues)m_ListSelections[i];
					double dScreenX1 = m_Chart.TheTransform.TransWorldToScreen_X(selection.val1);
					double dScreenX2 = m_Chart.TheTransform.TransWorldToScreen_X(selection.val2);
					try
					{
						if (dScreenX1 < m_ChartArea.Right && dScreenX2 > m_ChartArea.Left)
						{
							RectangleF rect = new RectangleF((float)dScreenX1, (float)m_ChartArea.Top, (float)(dScreenX2 - dScreenX1), (float)m_ChartArea.Height);
							if (rect.Right > m_ChartArea.Right)
								rect.Width = m_ChartArea.Right - rect.X;
							if (rect.Left < m_ChartArea.Left)
							{
								rect.Width = rect.Right - m_ChartArea.Left;
								rect.X = (float)m_ChartArea.Left;
							}

							grfx.FillRectangle(new SolidBrush(Color.FromArgb(128, RALVONOColor.M_03)), rect);

							// Border lines are drawn only on edges inside the plot, so an edge cut
							// off by the plot boundary gets no line; in the example above only the
							// right edge at 100 is drawn.
							if (rect.X > m_ChartArea.Left)
								grfx.DrawLine(new Pen(RALVONOColor.Black), new PointF(rect.Left, rect.Top), new PointF(rect.Left, rect.Bottom));
							if (rect.Right < m_ChartArea.Right)
								grfx.DrawLine(new Pen(RALVONOColor.Black), new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom));
						}
					}
					catch (Exception ex)
					{
						// A failure on one selection is traced and the loop goes on with the next
						// one.
						DebugTracer debugTracer = new DebugTracer();
						debugTracer.WriteLine("FillRectangle Rect: " + m_RangeControl.RangeRect.ToString());
						debugTracer.Write(ex);
						debugTracer.Trace();
					}
				}
				grfx.ResetClip();
			}
		}

		/// <summary>
		/// Order of work: apply auto limits, adjust and store world coordinates, re-lay out if the
		/// Y maximum changed, place the bars, reset transform end points for axes that are not
		/// zoomed, set the Z geometry, then draw background, range, selections, name, grid, axes
		/// and finally the chart objects. Any exception is traced and the paint stops, leaving what
		/// was already drawn.
		/// </summary>
		public virtual void DrawChart(Graphics grfx, Rectangle ChartRect, bool bDrawToImage)
		{
			try
			{
				// The X axis may get a taller rectangle than the plot, because the selection bar
				// can sit between plot and axis labels.
				Rectangle xAxisArea = m_ChartArea;
				bool bYMaxChanged = false;

				// Each axis flag is tested on its own bit, so a combined X and Y value copies both
				// pairs.
				if ((m_eAutoScalingType & EAutoScalingType.eAutoScale_X) != 0)
				{
					m_XAxisMin = m_AutoXMin;
					m_XAxisMax = m_AutoXMax;
				}
				if ((m_eAutoScalingType & EAutoScalingType.eAutoScale_Y) != 0)
				{
					m_YAxisMin = m_AutoYMin;
					// Only a change of the Y maximum is tracked, because that is the case that
					// triggers the re-layout below.
					bYMaxChanged = m_YAxisMax != m_AutoYMax;
					m_YAxisMax = m_AutoYMax;
				}
				if ((m_eAutoScalingType & EAutoScalingType.eAutoScale_Z) != 0)
				{
					m_ZAxisMin = m_AutoZMin;
					m_ZAxisMax = m_AutoZMax;
				}

				// ScaleTransform adjusts the X and Y limits by reference for the current scaling
				// types before they go into the transform, so the fields hold the adjusted values
				// afterwards.
				ScaleTransform.GetNiceLogScaling(m_Chart.XScaling, ref m_XAxisMin, ref m_XAxisMax, m_Chart.YScaling, ref m_YAxisMin, ref m_YAxisMax);
				m_Chart.TheTransform.SetWorldCoordinates(m_XAxisMin, m_XAxisMax, m_YAxisMin, m_YAxisMax, ZAxisMin, ZAxisMax);

				if (bYMaxChanged)
				{
					// Chooses the layout rectangle: the client rectangle, else the given
					// ChartRect, else the Graphics' visible clip bounds, so image output of a
					// control with no size still gets an area.
					Rectangle clientArea = ClientRectangle.IsEmpty
						? (ChartRect.IsEmpty
							? new Rectangle((int)grfx.VisibleClipBounds.Left, (int)grfx.VisibleClipBounds.Top, (int)grfx.VisibleClipBounds.Width, (int)grfx.VisibleClipBounds.Height)
							: ChartRect)
						: ClientRectangle;
					m_ChartArea = CalculateOptimalChartArea(CreateGraphics(), clientArea);
					xAxisArea = m_ChartArea;
				}

				// Skipped for image output, so exporting a bitmap does not move the live bar.
				if (m_RangeSelectionBar != null && Controls.Contains(m_RangeSelectionBar) && !bDrawToImage)
				{
					m_RangeSelectionBar.Location = new Point(m_ChartArea.Left, m_ChartArea.Bottom);
					m_RangeSelectionBar.Width = m_ChartArea.Width;
					// The bar occupies the band directly below the plot, so the X axis rectangle
					// grows by its height to place the labels under the bar.
					xAxisArea.Height += m_RangeSelectionBar.Height;
				}

				m_Chart.TheTransform.ChartArea = m_ChartArea;
				m_XAxis.ChartArea = xAxisArea;
				m_YAxis.ChartArea = m_ChartArea;
				m_ZAxis.ChartArea = m_ChartArea;
				m_Grid.ChartArea = m_ChartArea;

				// The horizontal bar is pinned to the control's bottom edge at 14 px high and made
				// as wide as the plot.
				if (m_HScroll != null)
				{
					m_HScroll.Height = 14;
					m_HScroll.Location = new Point(m_ChartArea.Left, Height - m_HScroll.Height);
					m_HScroll.Width = m_ChartArea.Width;
				}

				// With no zoom flag the origin goes to the plot's bottom-left; the per-axis blocks
				// below then reset the end point and scroll bar of each axis that is not zoomed.
				if ((m_eZoom & EChartZoom.eZoomAll) == 0)
				{
					m_Chart.TheTransform.Origin = new PointF((float)m_ChartArea.Left, (float)m_ChartArea.Bottom);
				}
				if ((m_eZoom & EChartZoom.eZoom_x) == 0)
				{
					m_Chart.TheTransform.Origin = new PointF(m_ChartArea.Left, m_Chart.TheTransform.Origin.Y);
					m_Chart.TheTransform.EndPoint_X = new PointF((float)m_ChartArea.Right, (float)m_ChartArea.Bottom);
					// Passing false disables zoom in the scroll manager, so the bar covers the
					// full auto range again.
					InitHScroll(false);
				}
				if ((m_eZoom & EChartZoom.eZoom_y) == 0)
				{
					m_Chart.TheTransform.Origin = new PointF(m_Chart.TheTransform.Origin.X, (float)m_ChartArea.Bottom);
					m_Chart.TheTransform.EndPoint_Y = new PointF((float)m_ChartArea.Left, (float)m_ChartArea.Top);
					InitVScroll(false);
				}

				// The Z axis rises to 75% of the plot height. Wide plots use a 60° angle and
				// derive the length, e.g. 400×200 gives 150 / tan 60° ≈ 86.6 px; otherwise the
				// length is half the width and the angle follows, e.g. 200×300 gives 100 px and
				// atan2(225, 100) ≈ 1.15 rad.
				double dZLength = 1d;
				float fZHeightFactor = 0.75f;
				float fZEndY = ChartArea.Bottom - ChartArea.Height * fZHeightFactor;
				if (m_ChartArea.Width > m_ChartArea.Height)
				{
					m_Chart.TheTransform.AlphaZ = Math.PI / 3.0;
					dZLength = (double)m_ChartArea.Height * (double)fZHeightFactor / Math.Tan(m_Chart.TheTransform.AlphaZ);
				}
				else
				{
					dZLength = m_ChartArea.Width / 2d;
					m_Chart.TheTransform.AlphaZ = Math.Atan2((double)(m_ChartArea.Height * fZHeightFactor), dZLength);
				}
				// The Z end point lies the Z length to the right of the origin and 75% of the plot
				// height above its bottom.
				m_Chart.TheTransform.EndPoint_Z = new PointF((float)dZLength + m_Chart.TheTransform.Origin.X, fZEndY);

				// Keeps the cross marker's world position in step with its screen position after
				// limits or layout have changed.
				if (m_Chart.IsContained(m_CrossMark))
				{
					m_wCrossMarkerPos.X = (float)m_Chart.ScaleScreenToWorld_X(m_CrossMark.Pos.X);
					m_wCrossMarkerPos.Y = (float)m_Chart.ScaleScreenToWorld_Y(m_CrossMark.Pos.Y);
				}

				// The name is centred in the plot in 20 pt Arial, e.g. a plot 450 px wide and a
				// name 120 px wide put it at Left + 165; it is drawn before the grid, so it sits
				// behind grid, axes and graphs.
				SizeF nameSize = grfx.MeasureString(ChartName, new Font("Arial", 20f));
				int iNameX = m_ChartArea.Left + (m_ChartArea.Width - (int)nameSize.Width) / 2;
				int iNameY = m_ChartArea.Top + (m_ChartArea.Height - (int)nameSize.Height) / 2;

				// The background fill comes first so everything after it draws on top.
				grfx.FillRectangle(new SolidBrush(m_ChartBackColor), m_ChartArea);

				// The range band is clipped to the plot and drawn in a light fill behind the
				// selections and graphs.
				if (m_Chart.IsContained(m_RangeControl))
				{
					grfx.SetClip(m_ChartArea);
					try
					{
						if (m_RangeControl.RangeRect.Left < m_ChartArea.Right)
						{
							if (m_RangeControl.RangeRect.Right > m_ChartArea.Left)
							{
								RectangleF rangeRect = m_RangeControl.RangeRect;
								if (rangeRect.Right > m_ChartArea.Right)
									rangeRect.Width = m_ChartArea.Right - rangeRect.X;
								if (rangeRect.Left < m_ChartArea.Left)
								{
									rangeRect.Width = rangeRect.Right - m_ChartArea.Left;
									rangeRect.X = (float)m_ChartArea.Left;
								}
								grfx.FillRectangle(new SolidBrush(Color.FromArgb(250, 249, 238)), m_RangeControl.RangeRect);
							}
						}
					}
					catch (Exception ex)
					{
						DebugTracer debugTracer = new DebugTracer();
						debugTracer.WriteLine("FillRectangle Rect: " + m_RangeControl.RangeRect.ToString());
						debugTracer.Write(ex);
						debugTracer.Trace();
					}
					grfx.ResetClip();
				}

				DrawRangeSelections(grfx);

				grfx.DrawString(ChartName, new Font("Arial", 20f), new SolidBrush(m_ChartNameTextColor), (float)iNameX, (float)iNameY);

				// All drawers get the same transform object, so data, grid lines and axis labels
				// map world values identically.
				m_ZAxis.TheTransform = m_Chart.TheTransform;
				m_YAxis.TheTransform = m_Chart.TheTransform;
				m_XAxis.TheTransform = m_Chart.TheTransform;
				m_Grid.TheTransform = m_Chart.TheTransform;

				m_Grid.Draw(grfx);

				if (m_bDrawXAxis)
					m_XAxis.Draw(grfx);

				// Raised after the X axis is drawn, so handlers can draw over it with the current
				// layout.
				if (RedrawXAxis != null)
					RedrawXAxis(this, new EventArgs());

				if (m_bDrawYAxis)
				{
					// At most one major Y tick per 20 px of plot height, e.g. 275 px allows 13.
					m_YAxis.MaxMajorTicks = m_ChartArea.Height / 20;
					m_YAxis.Draw(grfx);
				}

				if (m_bDrawZAxis)
					m_ZAxis.Draw(grfx);

				// Graphs and tool objects are drawn last, above grid and axes.
				m_Chart.Draw(grfx);
			}
			catch (Exception ex)
			{
				DebugTracer debugTracer = new DebugTracer();
				debugTracer.Write(ex);
				debugTracer.Trace();
			}
		}

		/// <summary>
		/// The whole control is redrawn through DrawChart using the client rectangle.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pea)
		{
			DrawChart(pea.Graphics, ClientRectangle, false);
		}

		/// <summary>
		/// Stopping the timer keeps a pending tick from painting a control whose handle is gone.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			m_RepaintTimer.Stop();
		}

		/// <summary>
		/// Renders into a new bitmap of the given size and background; the caller owns and disposes
		/// the bitmap. The chart area in force while drawing is the one computed from the bitmap
		/// size, and afterwards it is set back to the one for the client rectangle so the live
		/// control keeps its layout. DrawChart is told it is drawing to an image, which leaves the
		/// selection bar where it is.
		/// </summary>
		public virtual Bitmap DrawChartBitmap(Color Backround, Size BitmapSize)
		{
			Graphics grfx = null;
			Bitmap bitmap = new Bitmap(BitmapSize.Width, BitmapSize.Height);
			grfx = Graphics.FromImage(bitmap);
			grfx.FillRectangle(new SolidBrush(Backround), 0, 0, BitmapSize.Width, BitmapSize.Height);

			m_ChartArea = CalculateOptimalChartArea(grfx, new Rectangle(new Point(0, 0), BitmapSize));
			m_ChartArea = CalculateOptimalChartArea(CreateGraphics(), ClientRectangle);
			m_ChartArea = CalculateOptimalChartArea(grfx, new Rectangle(new Point(0, 0), BitmapSize));

			DrawChart(grfx, new Rectangle(new Point(0, 0), BitmapSize), true);

			m_ChartArea = CalculateOptimalChartArea(CreateGraphics(), ClientRectangle);
			grfx.Dispose();
			return bitmap;
		}

		/// <summary>
		/// Works out the plot rectangle inside ClientArea. It leaves a 2 px margin on the left, 10
		/// px less on the right, and 5 px at the top when the X axis is drawn. The Y axis label
		/// width, X axis height, a visible horizontal scroll bar and the range selection bar are
		/// all taken off. Example: client 500×300, Y axis 40 px, X axis 20 px, no bars: result (42,
		/// 5, 450, 275). A result of zero or negative size is possible for very small clients.
		/// </summary>
		public Rectangle CalculateOptimalChartArea(Graphics grfx, Rectangle ClientArea)
		{
			// Without both axis objects no layout can be computed, so an empty rectangle is
			// returned.
			if (m_XAxis == null || m_YAxis == null)
				return new Rectangle(0, 0, 0, 0);

			float fYAxisWidth = 40f;
			float fXAxisHeight = 10f;
			Rectangle chartArea = new Rectangle();
			Rectangle drawArea = new Rectangle(2, 5, ClientArea.Width - 10, ClientArea.Height - 5);

			// When the Y axis is hidden, a fixed 10 px margin replaces its label width.
			if (m_bDrawYAxis)
				fYAxisWidth = m_YAxis.CalculateYAxisDrawRectWidth(grfx, !m_bManagedByContainer);
			else
				fYAxisWidth = 10f;

			if (m_bDrawXAxis && m_XAxis != null)
			{
				fXAxisHeight = m_XAxis.CalculateXAxisDrawRectHeight(grfx);
			}
			else
			{
				// Without an X axis the top margin goes too and only 1 px is kept below the plot,
				// e.g. a 500×300 client with a 40 px Y axis gives (42, 0, 450, 299).
				drawArea = new Rectangle(2, 0, ClientArea.Width - 10, ClientArea.Height);
				fXAxisHeight = 1f;
			}

			// The bars only count while visible or contained in Controls, so showing or removing
			// them needs a new call here.
			if (m_HScroll != null && m_HScroll.Visible)
				fXAxisHeight += m_HScroll.Height;

			if (m_RangeSelectionBar != null && Controls.Contains(m_RangeSelectionBar))
				fXAxisHeight += m_RangeSelectionBar.Height;

			chartArea.Y = drawArea.Y;
			chartArea.X = (int)(drawArea.X + fYAxisWidth);
			chartArea.Width = (int)(drawArea.Width - fYAxisWidth);
			// Height is taken from the height of drawArea, so the top margin is left out of
			// it.
			chartArea.Height = (int)(drawArea.Height - fXAxisHeight);
			return chartArea;
		}

		/// <summary>
		/// Bounds are inclusive on all sides, e.g. with area (42, 5, 450, 275) the point (492, 280)
		/// still counts as valid.
		/// </summary>
		public bool IsValidPos(PointF pos)
		{
			bool bValid = true;
			bValid &= pos.X >= m_ChartArea.Left && pos.X <= m_ChartArea.Right && pos.Y >= m_ChartArea.Top && pos.Y <= m_ChartArea.Bottom;
			return bValid;
		}

		/// <summary>
		/// Same inclusive test for integer points, used for mouse positions.
		/// </summary>
		public bool IsValidPos(Point pos)
		{
			bool bValid = true;
			bValid &= pos.X >= m_ChartArea.Left && pos.X <= m_ChartArea.Right && pos.Y >= m_ChartArea.Top && pos.Y <= m_ChartArea.Bottom;
			return bValid;
		}
		#endregion

		#region Scrolling / Zoom
		/// <summary>
		/// Gives the X scroll manager the full data range (auto extents) and the plot's pixel span,
		/// then lets it rebuild the bar; without a horizontal bar nothing happens.
		/// </summary>
		private void InitHScroll(bool bZoomEnable)
		{
			if (m_XScrollManager != null)
			{
				m_XScrollManager.EnableZoom = bZoomEnable;
				m_XScrollManager.InitialMin = m_AutoXMin;
				m_XScrollManager.InitialMax = m_AutoXMax;
				m_XScrollManager.InitialStartPoint = m_ChartArea.Left;
				m_XScrollManager.InitialEndPoint = m_ChartArea.Right;
				m_XScrollManager.InitScrollbar();
			}
		}

		/// <summary>
		/// The Y pixel span runs from bottom to top because screen Y grows downwards while world Y
		/// grows upwards.
		/// </summary>
		private void InitVScroll(bool bZoomEnable)
		{
			if (m_YScrollManager != null)
			{
				m_YScrollManager.EnableZoom = bZoomEnable;
				m_YScrollManager.InitialMin = m_AutoYMin;
				m_YScrollManager.InitialMax = m_AutoYMax;
				m_YScrollManager.InitialStartPoint = m_ChartArea.Bottom;
				m_YScrollManager.InitialEndPoint = m_ChartArea.Top;
				m_YScrollManager.InitScrollbar();
			}
		}

		/// <summary>
		/// Applies the zoom rectangle's world bounds: on an auto-scaled axis they become the axis
		/// limits, otherwise they become the scroll manager's visible range with zoom enabled. Only
		/// exact matches with eAutoScale_All or the single-axis value count here, unlike the bit
		/// tests used in DrawChart.
		/// </summary>
		private void SetZoomMinMax()
		{
			XYZBounds bounds = m_Zoom.GetBounds();

			if (m_eAutoScalingType == EAutoScalingType.eAutoScale_All || m_eAutoScalingType == EAutoScalingType.eAutoScale_X)
			{
				XAxisMin = bounds.XBounds.Min;
				XAxisMax = bounds.XBounds.Max;
			}
			else if (m_XScrollManager != null)
			{
				m_XScrollManager.EnableZoom = true;
				m_XScrollManager.VisibleMin = bounds.XBounds.Min;
				m_XScrollManager.VisibleMax = bounds.XBounds.Max;
				m_XScrollManager.InitScrollbar();
			}

			if (m_eAutoScalingType == EAutoScalingType.eAutoScale_All || m_eAutoScalingType == EAutoScalingType.eAutoScale_Y)
			{
				YAxisMin = bounds.YBounds.Min;
				YAxisMax = bounds.YBounds.Max;
				// The return skips the Y scroll manager once the Y limits have been set directly.
				return;
			}

			if (m_YScrollManager != null)
			{
				m_YScrollManager.EnableZoom = true;
				m_YScrollManager.VisibleMin = bounds.YBounds.Min;
				m_YScrollManager.VisibleMax = bounds.YBounds.Max;
				m_YScrollManager.InitScrollbar();
			}
		}

		/// <summary>
		/// A range counts as a zoom only if it starts at or above the full minimum, ends strictly
		/// below the full maximum and is narrower. Example: full 0..10 and request 2..8 pass (6 /
		/// 10 = 0.6); 0..10 fails because 10 &lt; 10 is false, so callers set plain axis limits
		/// instead.
		/// </summary>
		protected bool CheckZoom(double WZoomMin, double WZoomMax, double min, double max)
		{
			bool bZoom = true;
			try
			{
				bZoom &= WZoomMin >= min && WZoomMax < max;
				bZoom &= (WZoomMax - WZoomMin) / (max - min) < 1d;
			}
			catch
			{
				bZoom = false;
			}
			return bZoom;
		}

		/// <summary>
		/// Once the scroll manager has computed the pixel start and end for the visible window, the
		/// transform origin, the X end point and the X axis ends are moved to them, so drawing
		/// follows the scroll manager's span.
		/// </summary>
		protected void InitZoom_X(double WZoomMin, double WZoomMax)
		{
			if (m_XScrollManager != null)
			{
				m_XScrollManager.EnableZoom = true;
				m_XScrollManager.VisibleMin = WZoomMin;
				m_XScrollManager.VisibleMax = WZoomMax;
				m_XScrollManager.InitScrollbar();

				float fStart = m_XScrollManager.Start;
				float fEnd = m_XScrollManager.End;
				m_Chart.TheTransform.Origin = new PointF(fStart, m_Chart.TheTransform.Origin.Y);
				m_Chart.TheTransform.EndPoint_X = new PointF(fEnd, m_Chart.TheTransform.Origin.Y);
				m_XAxis.StartPoint = new PointF(fStart, (float)m_ChartArea.Bottom);
				m_XAxis.EndPoint = new PointF(fEnd, (float)m_ChartArea.Bottom);
			}
		}

		/// <summary>
		/// For Y only the scroll manager is updated here; the transform is moved when its scroll
		/// event reaches OnVScroll.
		/// </summary>
		protected void InitZoom_Y(double WZoomMin, double WZoomMax)
		{
			if (m_YScrollManager != null)
			{
				m_YScrollManager.EnableZoom = true;
				m_YScrollManager.VisibleMin = WZoomMin;
				m_YScrollManager.VisibleMax = WZoomMax;
				m_YScrollManager.InitScrollbar();
			}
		}
		#endregion

		#region Context menu / Scaling dialog
		/// <summary>
		/// Builds the internal menu once with Scaling and Properties commands; later calls keep the
		/// existing menu. It is the fallback shown on right click when no RALVONOContextMenu is
		/// set.
		/// </summary>
		private void CreateContextMenu()
		{
			if (m_ChartMenu == null)
			{
				m_ChartMenu = new RALVONOContextMenu();

				MenuCommand menuScaling = new MenuCommand();
				menuScaling.Text = ResLibrary.ResObj.Instance.GetString("ID_ChartControl_Menu_Scaling");
				menuScaling.Click += new EventHandler(OnMCScaling);
				m_ChartMenu.MenuCommands.Add(menuScaling);

				MenuCommand menuProperties = new MenuCommand();
				menuProperties.Text = ResLibrary.ResObj.Instance.GetString("ID_ChartControl_Menu_Properties");
				menuProperties.Click += new EventHandler(OnMCProperties);
				m_ChartMenu.MenuCommands.Add(menuProperties);
			}
		}

		private void OnMCScaling(object sender, EventArgs e)
		{
			DoScaling();
		}

		/// <summary>
		/// Opens the modal scaling dialog. While it is open, the dialog events apply changes live.
		/// OK keeps the dialog values and cancel restores the state saved here; both report the
		/// scaling, as the live preview did. The fields are
		/// written directly instead of through AutoScalingType, because that setter would clear
		/// AutoScalingChangedByUser and trigger a repaint.
		/// </summary>
		protected virtual void DoScaling()
		{
			CommonDataStructures.SISystem.LMSQuantity quantity = new CommonDataStructures.SISystem.LMSQuantity();
			quantity.GetNiceExponent(XAxisMax - XAxisMin);
			quantity.GetNiceExponent(YAxisMax - YAxisMin);

			// Snapshot of limits, scaling types and auto flags, taken before the dialog opens,
			// because the dialog events change the chart live.
			double dOldXMin = XAxisMin;
			double dOldXMax = XAxisMax;
			double dOldYMin = YAxisMin;
			double dOldYMax = YAxisMax;

			// When X is zoomed, the visible window rather than the full axis range is what the
			// dialog shows and what cancelling restores.
			if ((m_eZoom & EChartZoom.eZoom_x) != 0)
			{
				dOldXMin = ZoomXAxisMin;
				dOldXMax = ZoomXAxisMax;
			}

			EAutoScalingType eOldXAutoScaling, eOldYAutoScaling;
			EScalingType eOldXScaling = XScaling;
			EScalingType eOldYScaling = YScaling;

			// The combined flag is split per axis for the dialog and rebuilt with | when the
			// dialog closes.
			if ((AutoScalingType & EAutoScalingType.eAutoScale_X) != 0)
				eOldXAutoScaling = EAutoScalingType.eAutoScale_X;
			else
				eOldXAutoScaling = EAutoScalingType.eNone;

			if ((AutoScalingType & EAutoScalingType.eAutoScale_Y) != 0)
				eOldYAutoScaling = EAutoScalingType.eAutoScale_Y;
			else
				eOldYAutoScaling = EAutoScalingType.eNone;

			ChartScalingDialog dlg = new ChartScalingDialog(true);
			dlg.EventMinMaxSettingsChanged += new EventHandler(ScalingDialog_EventMinMaxSettingsChanged);
			dlg.EventAutoScalingState += new EventHandler(ScalingDialog_EventAutoScalingState);
			dlg.EventScalingTypeChanged += new EventHandler(ScalingDialog_EventScalingTypeChanged);
			dlg.EventTimerUpdate += new EventHandler(ScalingDialog_EventTimerUpdate);
			dlg.Init(dOldXMin, dOldXMax, dOldYMin, dOldYMax, eOldXAutoScaling, eOldYAutoScaling, eOldXScaling, eOldYScaling);
			dlg.BringToFront();
			// Centres the dialog over the control in screen coordinates, e.g. a 600×400 control
			// and a 300×200 dialog give client (150, 100).
			dlg.Location = PointToScreen(new Point((Width - dlg.Width) / 2, (Height - dlg.Height) / 2));

			bool bOldChangedByUser = AutoScalingChangedByUser;

			DialogResult result = dlg.ShowDialog();
			if (result == DialogResult.OK)
			{
				// Zoom is cleared first; an X zoom is set again only when X is not auto-scaled and
				// CheckZoom accepts the dialog's X range, otherwise the range becomes the plain X
				// limits.
				m_eAutoScalingType = dlg.YAutoScaling | dlg.XAutoScaling;
				AutoScalingChangedByUser = true;
				m_eZoom = EChartZoom.eNone;

				if ((AutoScalingType & EAutoScalingType.eAutoScale_X) == 0)
				{
					if (CheckZoom(dlg.Xmin, dlg.Xmax, m_AutoXMin, m_AutoXMax))
					{
						m_eZoom = EChartZoom.eZoom_x;
						ZoomXAxisMin = dlg.Xmin;
						ZoomXAxisMax = dlg.Xmax;
						InitZoom_X(ZoomXAxisMin, ZoomXAxisMax);
					}
					else
					{
						XAxisMin = dlg.Xmin;
						XAxisMax = dlg.Xmax;
					}
				}

				// The Y limits are always written; if Y is auto-scaled, the next DrawChart
				// replaces them with the auto values.
				YAxisMin = dlg.Ymin;
				YAxisMax = dlg.Ymax;
				// SetScaling runs here before the dialog's scaling types are applied on the next
				// two lines.
				SetScaling();
				XScaling = dlg.XScalingType;
				YScaling = dlg.YScalingType;
			}
			else
			{
				XAxisMin = dOldXMin;
				XAxisMax = dOldXMax;
				YAxisMin = dOldYMin;
				YAxisMax = dOldYMax;
				XScaling = eOldXScaling;
				YScaling = eOldYScaling;
				m_eAutoScalingType = eOldXAutoScaling | eOldYAutoScaling;
				AutoScalingChangedByUser = bOldChangedByUser;
				SetScaling();
			}

			// Handlers are detached before the dialog is disposed.
			dlg.EventMinMaxSettingsChanged -= new EventHandler(ScalingDialog_EventMinMaxSettingsChanged);
			dlg.EventScalingTypeChanged -= new EventHandler(ScalingDialog_EventScalingTypeChanged);
			dlg.EventAutoScalingState -= new EventHandler(ScalingDialog_EventAutoScalingState);
			dlg.Dispose();

			// One throttled repaint shows the final state.
			TriggerRepaint();
		}

		private void OnMCProperties(object sender, EventArgs e)
		{
			MenuCommand menuCommand = (MenuCommand)sender;
		}
		#endregion

		#region Mouse handling
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			bool bRepaint = false;
			Cursor = Cursors.Default;
			// Taking focus on every press lets the control receive keyboard input after a click.
			Focus();

			Point pt = new Point(e.X, e.Y);

			// Without a transform there is no screen-world mapping, so no tool reacts.
			if (m_Chart.TheTransform == null)
				return;

			// A left press in zoom mode restarts the zoom rectangle; the first time it is also
			// added to the chart and a repaint is requested, later presses only reset it. A press
			// outside the plot leaves the start position unset.
			if (m_eZoom != EChartZoom.eNone && e.Button == MouseButtons.Left)
			{
				if (!m_Chart.IsContained(m_Zoom))
				{
					m_CrossMark.TheTransform = m_Chart.TheTransform;
					m_Zoom.Reset();
					if (IsValidPos(pt))
						m_Zoom.SetPos1((PointF)pt);
					m_Chart.AddObject(m_Zoom);
					bRepaint = true;
				}
				else
				{
					m_Zoom.Reset();
					if (IsValidPos(pt))
						m_Zoom.SetPos1((PointF)pt);
					bRepaint = false;
				}
				m_Zoom.Visible = true;
			}

			// With no range shown, a left press creates it at the clicked X, clamped to the
			// transform's X limits, with both markers together and marker 1 following the drag.
			// With a range shown, the press picks marker 1, marker 2 or the whole range, tested in
			// that order.
			if (ActivRanger && e.Button == MouseButtons.Left)
			{
				if (!m_Chart.IsContained(m_RangeControl))
				{
					double dXMin = m_Chart.TheTransform.m_xmin;
					double dXMax = m_Chart.TheTransform.m_xmax;
					PointF worldPos = m_Chart.TheTransform.TransScreenToWorld((PointF)pt);
					worldPos.X = (float)Math.Max(Math.Min((double)worldPos.X, dXMax), dXMin);

					m_RangeControl.SetWorldPos1(worldPos);
					m_RangeControl.SetWorldPos2(worldPos);
					m_RangeControl.MoveMarker1 = true;
					RangeValueChanged(EMouseAction.eMouseDown);
					m_Chart.AddObject(m_RangeControl);
					bRepaint = true;
				}
				else
				{
					RectangleF markerRect1 = m_RangeControl.GetMarkerRect1();
					RectangleF markerRect2 = m_RangeControl.GetMarkerRect2();
					RectangleF rangeRect = m_RangeControl.RangeRect;

					if (markerRect1.Contains(pt))
					{
						m_RangeControl.MoveMarker1 = true;
						Cursor = Cursors.Hand;
					}
					else if (markerRect2.Contains(pt))
					{
						m_RangeControl.MoveMarker2 = true;
						Cursor = Cursors.Hand;
					}
					else if (rangeRect.Contains(pt))
					{
						m_RangeControl.MoveRange = true;
						// The press position and saved world positions let OnMouseMove move the
						// range by the total offset since this press, not step by step.
						m_FirstPos = new PointF((float)e.X, (float)e.Y);
						m_RangeControl.SaveWorldPositions();
						Cursor = Cursors.SizeAll;
					}
				}
			}

			// A cross drag starts only when the press hits its marker rectangle, but any left
			// press repaints while the cross is shown.
			if (e.Button == MouseButtons.Left && m_Chart.IsContained(m_CrossMark))
			{
				bRepaint = true;
				RectangleF crossRect = m_CrossMark.GetMarkerRect();
				if (crossRect.Contains(pt))
					m_CrossMark.MoveCross = true;
			}

			if (bRepaint)
				TriggerRepaint();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			Cursor = Cursors.Default;
			Point pt = new Point(e.X, e.Y);

			if (ActivRanger && m_Chart.IsContained(m_RangeControl))
			{
				RectangleF markerRect1 = m_RangeControl.GetMarkerRect1();
				RectangleF markerRect2 = m_RangeControl.GetMarkerRect2();
				RectangleF rangeRect = m_RangeControl.RangeRect;

				if (markerRect1.Contains(pt))
					Cursor = Cursors.Hand;

				if (markerRect2.Contains(pt))
					Cursor = Cursors.Hand;
				else if (rangeRect.Contains(pt))
					Cursor = Cursors.SizeAll;

				// Marker drags are clamped to the transform's X limits; each change is reported
				// with eMouseMove and repainted through the throttle.
				if (e.Button == MouseButtons.Left)
				{
					double dXMin = m_Chart.TheTransform.m_xmin;
					double dXMax = m_Chart.TheTransform.m_xmax;

					if (m_RangeControl.MoveMarker1)
					{
						Cursor = Cursors.Hand;
						PointF worldPos = m_Chart.TheTransform.TransScreenToWorld((PointF)pt);
						worldPos.X = (float)Math.Max(Math.Min((double)worldPos.X, dXMax), dXMin);
						m_RangeControl.SetWorldPos1(worldPos);
						RangeValueChanged(EMouseAction.eMouseMove);
						TriggerRepaint();
					}
					else if (m_RangeControl.MoveMarker2)
					{
						Cursor = Cursors.Hand;
						PointF worldPos = m_Chart.TheTransform.TransScreenToWorld((PointF)pt);
						worldPos.X = (float)Math.Max(Math.Min((double)worldPos.X, dXMax), dXMin);
						m_RangeControl.SetWorldPos2(worldPos);
						RangeValueChanged(EMouseAction.eMouseMove);
						TriggerRepaint();
					}
					else if (m_RangeControl.MoveRange)
					{
						Cursor = Cursors.SizeAll;

						// The offset is converted as an unsigned length and the sign applied
						// afterwards, then added to the positions saved at mouse down.
						bool bMoveRight = e.X - m_FirstPos.X >= 0f;
						double dScreenDelta = Math.Abs(e.X - m_FirstPos.X);
						double dWorldDelta = m_Chart.TheTransform.TransScreenToWorldLenght_DX(dScreenDelta);

						PointF newPos1 = m_RangeControl.OldWorldPos1;
						PointF newPos2 = m_RangeControl.OldWorldPos2;
						if (bMoveRight)
						{
							newPos1.X += (float)dWorldDelta;
							newPos2.X += (float)dWorldDelta;
						}
						else
						{
							newPos1.X -= (float)dWorldDelta;
							newPos2.X -= (float)dWorldDelta;
						}

						// The clamping keeps the width unchanged at the limits. Example: limits
						// 0..10, saved range 2..5 (width 3), drag by +7 gives 9..12, clamped to
						// 7..10. The else branch does the same when marker 2 lies left of marker
						// 1.
						double dRangeWidth = Math.Abs(m_RangeControl.OldWorldPos2.X - m_RangeControl.OldWorldPos1.X);

						if (m_RangeControl.OldWorldPos2.X >= m_RangeControl.OldWorldPos1.X)
						{
							newPos1.X = (float)Math.Max(Math.Min((double)newPos1.X, dXMax - dRangeWidth), dXMin);
							newPos2.X = (float)Math.Max(Math.Min((double)newPos2.X, dXMax), dXMin + dRangeWidth);
						}
						else
						{
							newPos2.X = (float)Math.Max(Math.Min((double)newPos2.X, dXMax - dRangeWidth), dXMin);
							newPos1.X = (float)Math.Max(Math.Min((double)newPos1.X, dXMax), dXMin + dRangeWidth);
						}

						m_RangeControl.SetWorldPos1(newPos1);
						m_RangeControl.SetWorldPos2(newPos2);
						// During a whole-range move the hook is called directly, so RangePos1,
						// RangePos2 and the RangeValuesChanged event update only on mouse up
						// through RangeValueChanged.
						OnRangeValuesChanged(newPos1, newPos2, EMouseAction.eMouseMove);
						TriggerRepaint();
					}
				}
			}

			// The cross follows the mouse only while MoveCross is set; a plain Invalidate is used
			// here instead of the throttled repaint.
			if (m_Chart.IsContained(m_CrossMark) && e.Button == MouseButtons.Left && m_Chart.IsContained(m_CrossMark))
			{
				if (m_CrossMark.MoveCross)
					m_CrossMark.SetPos(pt);
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			Cursor = Cursors.Default;
			Point pt = new Point(e.X, e.Y);

			// An assigned RALVONOContextMenu takes priority over the internal menu; if neither
			// exists, no menu appears.
			if (e.Button == MouseButtons.Right)
			{
				if (RALVONOContextMenu != null)
					RALVONOContextMenu.Show(this, pt);
				else if (m_ChartMenu != null)
					m_ChartMenu.Show(this, pt);
				Invalidate();
			}

			// Ends any marker or range drag and reports the final positions once with eMouseUp.
			if (ActivRanger && e.Button == MouseButtons.Left && m_Chart.IsContained(m_RangeControl))
			{
				m_RangeControl.MoveMarker1 = false;
				m_RangeControl.MoveMarker2 = false;
				m_RangeControl.MoveRange = false;
				m_RangeControl.ResetSavedPositions();
				RangeValueChanged(EMouseAction.eMouseUp);
			}

			// A left release always ends a cross drag. The tooltip shows the world position from
			// the last paint rounded to two decimals, e.g. (3.14159, 2.71828) shows as {X=3.14,
			// Y=2.72}, and pops down after 2000 ms.
			if (e.Button == MouseButtons.Left)
			{
				m_CrossMark.MoveCross = false;
				Rectangle crossRect = m_CrossMark.GetMarkerRect();
				if (crossRect.Contains(pt) && m_CrossMark.HasToolTip)
				{
					PointF roundedPos = new PointF((float)Math.Round((double)m_wCrossMarkerPos.X, 2), (float)Math.Round((double)m_wCrossMarkerPos.Y, 2));
					string strToolTip = roundedPos.ToString();
					m_ToolTip.AutoPopDelay = 2000;
					m_ToolTip.SetToolTip(this, strToolTip);
				}
			}

			Invalidate();
		}
		#endregion

		#region Properties
		[Browsable(false)]
		public XAxis XAxisCtrl
		{
			get { return m_XAxis; }
		}

		[Browsable(false)]
		public YAxis YAxisCtrl
		{
			get { return m_YAxis; }
		}

		[Browsable(false)]
		public string XUnit
		{
			get { return m_XUnit; }
			// Stored here and forwarded to the X axis when one exists.
			set
			{
				m_XUnit = value;
				if (m_XAxis != null)
					m_XAxis.Unit = value;
			}
		}

		[Browsable(false)]
		public string YUnit
		{
			get { return m_YUnit; }
			set
			{
				m_YUnit = value;
				if (m_YAxis != null)
					m_YAxis.Unit = value;
			}
		}

		[Browsable(false)]
		public string ChartName
		{
			get { return m_ChartName; }
			set { m_ChartName = value; }
		}

		[Category("Behavior")]
		[Browsable(false)]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[DefaultValue("")]
		public virtual RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu; }
			// Replacing the menu disposes the previous one, so the control owns any menu assigned
			// here; Dispose releases the last one.
			set
			{
				if (m_ContextMenu != null && m_ContextMenu != value)
					m_ContextMenu.Dispose();
				m_ContextMenu = value;
			}
		}

		[Browsable(false)]
		public bool ScalingDialog
		{
			get { return m_bScalingDialog; }
			set { m_bScalingDialog = value; }
		}

		[Browsable(false)]
		public ChartView ChartDisplay
		{
			get { return m_Chart; }
		}

		[Browsable(false)]
		public LMSHScrollBar HScroll
		{
			get { return m_HScroll; }
			// A null value is ignored. A bar is added as a child control and wrapped in a scroll
			// manager whose events move the X part of the transform through OnHScroll.
			set
			{
				if (value != null)
				{
					m_HScroll = value;
					Controls.Add(m_HScroll);
					m_XScrollManager = new ChartScrollManager(value, this);
					m_XScrollManager.EventScrollDataChanged += new EventHandler(OnHScroll);
				}
			}
		}

		[Browsable(false)]
		public LMSVScrollBar VScroll
		{
			// The bar is not added to Controls here; only its scroll manager is created and wired
			// to OnVScroll. The property has no getter.
			set
			{
				if (value != null)
				{
					m_VScroll = value;
					m_YScrollManager = new ChartScrollManager(value, this);
					m_YScrollManager.EventScrollDataChanged += new EventHandler(OnVScroll);
				}
			}
		}
		#endregion

		#region Tools
		/// <summary>
		/// Each tool is added only if it is not already in the chart, so repeated calls keep the
		/// current one.
		/// </summary>
		public void SetTool(EChartTools eTool)
		{
			switch (eTool)
			{
				case EChartTools.eCross:
					if (!m_Chart.IsContained(m_CrossMark))
					{
						m_CrossMark.TheTransform = m_Chart.TheTransform;
						// The start point is computed from the plot size alone, e.g. a 450×275
						// area gives (215, 137); the cross is added only if SetPos accepts the
						// point, while MoveCross is set either way.
						if (m_CrossMark.SetPos(new Point(m_ChartArea.Width / 2 - 10, m_ChartArea.Height / 2)))
							m_Chart.AddObject(m_CrossMark);
						m_CrossMark.MoveCross = true;
					}
					break;

				case EChartTools.eRange:
					if (!m_Chart.IsContained(m_RangeControl))
					{
						m_RangeControl.TheTransform = m_Chart.TheTransform;
						// The range starts collapsed at half the plot size, with marker 1 active.
						m_RangeControl.SetPos1((PointF)new Point(m_ChartArea.Width / 2, m_ChartArea.Height / 2));
						m_RangeControl.SetPos2((PointF)new Point(m_ChartArea.Width / 2, m_ChartArea.Height / 2));
						m_RangeControl.MoveMarker1 = true;
						m_Chart.AddObject(m_RangeControl);
					}
					break;

				case EChartTools.eZoom:
					if (!m_Chart.IsContained(m_Zoom))
					{
						m_Zoom.Reset();
						m_Chart.AddObject(m_Zoom);
						// Auto scaling is turned off through the property, which also clears the
						// user flag and repaints.
						AutoScalingType = EAutoScalingType.eNone;
					}
					break;
			}
		}

		/// <summary>
		/// Removing zoom clears the zoom mode and switches to X auto scaling; every case ends with
		/// a throttled repaint, even if the tool was not shown.
		/// </summary>
		public void RemoveTool(EChartTools eTool)
		{
			switch (eTool)
			{
				case EChartTools.eCross:
					m_Chart.RemoveObject(m_CrossMark);
					break;
				case EChartTools.eRange:
					m_Chart.RemoveObject(m_RangeControl);
					break;
				case EChartTools.eZoom:
					m_Chart.RemoveObject(m_Zoom);
					m_eZoom = EChartZoom.eNone;
					AutoScalingType = EAutoScalingType.eAutoScale_X;
					break;
			}
			TriggerRepaint();
		}
		#endregion

		#region Chart options
		[Browsable(true)]
		[DefaultValue("false")]
		[Description("Activate Zoom")]
		[Category("Chart Options")]
		public bool ActivZoom
		{
			get { return m_bActiveZoom; }
			set
			{
				if (value != m_bActiveZoom)
					m_bActiveZoom = value;
			}
		}

		[DefaultValue("0")]
		[Browsable(true)]
		[Description("Activate RangeControl")]
		[Category("Chart Options")]
		public bool ActivRanger
		{
			get { return m_ActivRangeControl; }
			set { m_ActivRangeControl = value; }
		}

		[Browsable(false)]
		[DefaultValue(EChartZoom.eNone)]
		[Description("Zoom Modus")]
		[Category("Chart Options")]
		public EChartZoom ZoomStyle
		{
			get { return m_eZoom; }
			set { m_eZoom = value; }
		}

		[DefaultValue("true")]
		[Description("Auto Scaling Modus")]
		[Category("Chart Options")]
		[Browsable(true)]
		public EAutoScalingType AutoScalingType
		{
			get { return m_eAutoScalingType; }
			set
			{
				// Only a real change clears AutoScalingChangedByUser and repaints; code that must
				// keep the user flag writes m_eAutoScalingType directly.
				if (value != m_eAutoScalingType)
				{
					m_eAutoScalingType = value;
					AutoScalingChangedByUser = false;
					TriggerRepaint();
				}
			}
		}

		[Browsable(false)]
		public bool AutoScalingChangedByUser
		{
			get { return m_bAutoScalingChangedByUser; }
			set { m_bAutoScalingChangedByUser = value; }
		}

		[Description("Background color of the chart")]
		[Browsable(true)]
		[Category("Chart Options")]
		[DefaultValue("White")]
		public Color ChartBackColor
		{
			get { return m_ChartBackColor; }
			set
			{
				// Kept locally for the plot fill in DrawChart and also passed on to ChartView.
				m_ChartBackColor = value;
				m_Chart.BackColor = m_ChartBackColor;
				Invalidate();
			}
		}

		[Category("Chart Options")]
		[Browsable(true)]
		[DefaultValue("White")]
		[Description("Color of the chart background text")]
		public Color ChartNameTextColor
		{
			get { return m_ChartNameTextColor; }
			set
			{
				m_ChartNameTextColor = value;
				Invalidate();
			}
		}

		[Browsable(false)]
		public Rectangle ChartArea
		{
			get { return m_ChartArea; }
		}

		[Category("Chart Options")]
		[Description("Scaling mode of the x-axis normal or logarithm")]
		[Browsable(true)]
		public EScalingType XScaling
		{
			get { return m_eXScaling; }
			set
			{
				// The same type goes to chart, grid and X axis, so data, grid lines and labels are
				// mapped alike.
				m_eXScaling = value;
				m_Chart.XScaling = value;
				m_Grid.XScaling = value;
				m_XAxis.XScaling = value;
			}
		}

		[Category("Chart Options")]
		[Description("Scaling mode of the y-axis normal or logarithm")]
		[Browsable(true)]
		public EScalingType YScaling
		{
			get { return m_eYScaling; }
			set
			{
				m_eYScaling = value;
				m_Chart.YScaling = value;
				m_Grid.YScaling = value;
				m_YAxis.YScaling = value;
			}
		}

		[Browsable(true)]
		[Category("Chart Options")]
		[Description("Scaling mode of the z-axis normal or logarithm")]
		public EScalingType ZScaling
		{
			get { return m_eZScaling; }
			set
			{
				m_eZScaling = value;
				m_Chart.ZScaling = value;
				m_ZAxis.ZScaling = value;
			}
		}

		[Category("Chart Options")]
		[Browsable(true)]
		[Description("Decides if datapoints of a line graph are shown")]
		public bool ShowLineGraphPoints
		{
			get { return m_Chart.ShowLineGraphPoints; }
			set { m_Chart.ShowLineGraphPoints = value; }
		}

		[Category("Chart Options")]
		[Description("Decides whether the data is drawn as continuous line or as discrete data points")]
		[Browsable(true)]
		public bool DrawDiscreteValues
		{
			get { return m_Chart.DrawDiscreteValues; }
			set { m_Chart.DrawDiscreteValues = value; }
		}
		#endregion

		#region Grid / Axis options
		[DefaultValue("Black")]
		[Description("Color of the grid")]
		[Category("Grid Options")]
		[Browsable(true)]
		public Color GridColor
		{
			get { return m_GridColor; }
			set
			{
				m_GridColor = value;
				m_Grid.LineColor = value;
				Invalidate();
			}
		}

		[Description("Color of the axis")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		[DefaultValue("Black")]
		public Color AxisLineColor
		{
			get { return m_AxisLineColor; }
			set
			{
				m_AxisLineColor = value;
				m_XAxis.LineColor = m_AxisLineColor;
				m_YAxis.LineColor = m_AxisLineColor;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Axis Common Options")]
		[DefaultValue("Black")]
		[Description("Color of the axis tick marks")]
		public Color TickColor
		{
			get { return m_AxisTickColor; }
			set
			{
				m_AxisTickColor = value;
				m_YAxis.TickColor = value;
				m_XAxis.TickColor = value;
				Invalidate();
			}
		}

		[DefaultValue("Black")]
		[Description("Color of the axis labels")]
		[Category("Axis Common Options")]
		[Browsable(true)]
		public Color LabelTextColor
		{
			get { return m_AxisLabelColor; }
			set
			{
				m_AxisLabelColor = value;
				m_YAxis.LabelTextColor = value;
				m_XAxis.LabelTextColor = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Description("Color of the axis description text")]
		[Category("Axis Common Options")]
		[DefaultValue("Black")]
		public Color DescTextColor
		{
			get { return m_AxisDescTextColor; }
			set
			{
				m_AxisDescTextColor = value;
				m_YAxis.DescTextColor = value;
				m_XAxis.DescTextColor = value;
				Invalidate();
			}
		}

		[DefaultValue("Arial")]
		[Category("Axis Common Options")]
		[Description("Font of the axis labels")]
		[Browsable(true)]
		public Font FontLabelText
		{
			get { return m_AxisLabelTextFont; }
			set
			{
				m_AxisLabelTextFont = value;
				m_XAxis.FontLabelText = value;
				m_YAxis.FontLabelText = value;
				Invalidate();
			}
		}

		[Category("Axis Common Options")]
		[Browsable(true)]
		[Description("Font of the description text")]
		[DefaultValue("Arial")]
		public Font FontDescText
		{
			get { return m_AxisDescTextFont; }
			set
			{
				m_AxisDescTextFont = value;
				m_XAxis.FontDescText = value;
				m_YAxis.FontDescText = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Description("x-axis description text")]
		[Category("Axis Common Options")]
		[DefaultValue("x-Description")]
		public string XUnitText
		{
			get { return m_XAxis.UnitText; }
			set
			{
				m_XAxis.UnitText = value;
				Invalidate();
			}
		}

		[Description("Text alignment of x-axis unit text")]
		[Category("Axis Common Options")]
		[Browsable(true)]
		[DefaultValue(StringAlignment.Far)]
		public StringAlignment AlignmentXUnitText
		{
			get { return m_XAxis.TextAlignmentUnit; }
			set
			{
				m_XAxis.TextAlignmentUnit = value;
				Invalidate();
			}
		}

		[Description("x-axis description text")]
		[Browsable(true)]
		[DefaultValue("x-Description")]
		[Category("Axis Common Options")]
		public string XDescriptionText
		{
			get { return m_XAxis.DescText; }
			set
			{
				m_XAxis.DescText = value;
				Invalidate();
			}
		}

		[Category("Axis Common Options")]
		[Browsable(true)]
		[DefaultValue(StringAlignment.Near)]
		[Description("Text alignment of x-axis description text")]
		public StringAlignment AlignmentXDescriptionText
		{
			get { return m_XAxis.TextAlignmentDescription; }
			set
			{
				m_XAxis.TextAlignmentDescription = value;
				Invalidate();
			}
		}

		[Description("Text alignment of y-axis description text")]
		[DefaultValue(StringAlignment.Center)]
		[Browsable(true)]
		[Category("Axis Common Options")]
		public StringAlignment AlignmentYDescriptionText
		{
			get { return m_YAxis.TextAlignmentDescription; }
			set
			{
				m_YAxis.TextAlignmentDescription = value;
				Invalidate();
			}
		}

		[DefaultValue(true)]
		[Description("Decide if you want to draw the x axis")]
		[Category("Axis Common Options")]
		[Browsable(true)]
		public bool DrawXAxis
		{
			get { return m_bDrawXAxis; }
			set
			{
				m_bDrawXAxis = value;
				Invalidate();
			}
		}

		[Description("Decide if you want to draw the y axis")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		[DefaultValue(true)]
		public bool DrawYAxis
		{
			get { return m_bDrawYAxis; }
			set
			{
				m_bDrawYAxis = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Description("Decide if you want to draw the y axis")]
		[Category("Axis Common Options")]
		[DefaultValue(true)]
		public bool DrawZAxis
		{
			get { return m_bDrawZAxis; }
			set
			{
				m_bDrawZAxis = value;
				Invalidate();
			}
		}

		[Description("x-axis description text")]
		[DefaultValue("y-Description")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		public string YDescriptionText
		{
			get { return m_YAxis.DescText; }
			set
			{
				m_YAxis.DescText = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[DefaultValue("y-Description")]
		[Description("y-axis description text")]
		[Category("Axis Common Options")]
		public string YUnitText
		{
			get { return m_YAxis.UnitText; }
			set
			{
				m_YAxis.UnitText = value;
				Invalidate();
			}
		}

		[Description("Xmin")]
		[DefaultValue("0")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		public double XAxisMin
		{
			get { return m_XAxisMin; }
			set
			{
				m_XAxisMin = value;
				Invalidate();
			}
		}

		[Description("Xmax")]
		[DefaultValue("100.0")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		public double XAxisMax
		{
			get { return m_XAxisMax; }
			set
			{
				m_XAxisMax = value;
				Invalidate();
			}
		}

		[Category("Axis Common Options")]
		[DefaultValue("0")]
		[Description("Ymin")]
		[Browsable(true)]
		public double YAxisMin
		{
			get { return m_YAxisMin; }
			set
			{
				m_YAxisMin = value;
				Invalidate();
			}
		}

		[Category("Axis Common Options")]
		[Description("Ymax")]
		[Browsable(true)]
		[DefaultValue("100.0")]
		public double YAxisMax
		{
			get { return m_YAxisMax; }
			set
			{
				// Only a changed value recomputes the plot rectangle, matching what DrawChart does
				// when auto scaling changes the Y maximum; the other limit setters only
				// invalidate.
				bool bChanged = m_YAxisMax != value;
				m_YAxisMax = value;
				if (bChanged)
				{
					m_ChartArea = CalculateOptimalChartArea(CreateGraphics(), ClientRectangle);
					Invalidate();
				}
			}
		}

		[Description("Zmin")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		[DefaultValue("0")]
		public double ZAxisMin
		{
			get { return m_ZAxisMin; }
			set
			{
				m_ZAxisMin = value;
				Invalidate();
			}
		}

		[Category("Axis Common Options")]
		[Description("Zmax")]
		[Browsable(true)]
		[DefaultValue("100.0")]
		public double ZAxisMax
		{
			get { return m_ZAxisMax; }
			set
			{
				m_ZAxisMax = value;
				Invalidate();
			}
		}

		[DefaultValue("0")]
		[Description("Xmin")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		public double ZoomXAxisMin
		{
			get { return m_ZoomXAxisMin; }
			set
			{
				m_ZoomXAxisMin = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[DefaultValue("100.0")]
		[Description("Xmax")]
		[Category("Axis Common Options")]
		public double ZoomXAxisMax
		{
			get { return m_ZoomXAxisMax; }
			set
			{
				m_ZoomXAxisMax = value;
				Invalidate();
			}
		}

		[Description("Ymin")]
		[DefaultValue("0")]
		[Browsable(true)]
		[Category("Axis Common Options")]
		public double ZoomYAxisMin
		{
			get { return m_ZoomYAxisMin; }
			set
			{
				m_ZoomYAxisMin = value;
				Invalidate();
			}
		}

		[Category("Axis Common Options")]
		[Description("Ymax")]
		[Browsable(true)]
		[DefaultValue("100.0")]
		public double ZoomYAxisMax
		{
			get { return m_ZoomYAxisMax; }
			set
			{
				m_ZoomYAxisMax = value;
				Invalidate();
			}
		}
		#endregion

		#region Range / Marker options
		[Category("Range Control")]
		[Browsable(true)]
		[Description("X1,Y1 Position of RangeControl")]
		[DefaultValue("0")]
		public PointF RangePos1
		{
			get { return m_wRangePos1; }
			// Setting it only stores the value; the range control does not move.
			set { m_wRangePos1 = value; }
		}

		[Browsable(true)]
		[Description("X2,Y2 Position of RangeControl")]
		[Category("Range Control")]
		[DefaultValue("0")]
		public PointF RangePos2
		{
			get { return m_wRangePos2; }
			set { m_wRangePos2 = value; }
		}

		[Browsable(true)]
		[DefaultValue("true")]
		[Description("Activates or deactivates tooltip of the cross marker")]
		[Category("Marker Options")]
		public bool HasCrossMarkerTooltip
		{
			get { return m_bHasCrossMarkerTooltip; }
			set
			{
				// Forwarded to the marker, whose HasToolTip decides whether the mouse-up tooltip
				// appears.
				m_bHasCrossMarkerTooltip = value;
				m_CrossMark.HasToolTip = value;
			}
		}

		/// <summary>
		/// Setting is ignored unless the cross is shown; the getter returns the position from the
		/// last paint, so a value set here reads back only after the next DrawChart.
		/// </summary>
		public PointF CrossPoint
		{
			get { return m_wCrossMarkerPos; }
			set
			{
				if (m_Chart.IsContained(m_CrossMark))
				{
					m_CrossMark.SetWorldPos(value);
					Invalidate();
				}
			}
		}
		#endregion

		#region Scaling dialog events
		/// <summary>
		/// The dialog's timer event forces an immediate paint, bypassing the throttle.
		/// </summary>
		private void ScalingDialog_EventTimerUpdate(object sender, EventArgs e)
		{
			InvalidateAndUpdate();
		}

		/// <summary>
		/// Applies the dialog's current values live: auto flags, scaling types, X zoom or X limits,
		/// and Y limits, then reports and paints. The auto flags go straight to the field so the
		/// AutoScalingType setter cannot clear the user flag set next.
		/// </summary>
		private void ScalingDialog_EventMinMaxSettingsChanged(object sender, EventArgs e)
		{
			ChartScalingDialog dlg = (ChartScalingDialog)sender;
			m_eAutoScalingType = dlg.XAutoScaling | dlg.YAutoScaling;
			AutoScalingChangedByUser = true;
			XScaling = dlg.XScalingType;
			YScaling = dlg.YScalingType;
			// The X view range is stored before the zoom decision, so SetScaling reports the
			// dialog's X range in both branches.
			ZoomXAxisMin = dlg.Xmin;
			ZoomXAxisMax = dlg.Xmax;
			m_eZoom = EChartZoom.eNone;

			if ((AutoScalingType & EAutoScalingType.eAutoScale_X) == 0)
			{
				if (CheckZoom(dlg.Xmin, dlg.Xmax, m_AutoXMin, m_AutoXMax))
				{
					m_eZoom = EChartZoom.eZoom_x;
					ZoomXAxisMin = dlg.Xmin;
					ZoomXAxisMax = dlg.Xmax;
					InitZoom_X(ZoomXAxisMin, ZoomXAxisMax);
				}
				else
				{
					XAxisMin = dlg.Xmin;
					XAxisMax = dlg.Xmax;
				}
			}

			YAxisMin = dlg.Ymin;
			YAxisMax = dlg.Ymax;
			SetScaling();
			InvalidateAndUpdate();
		}

		/// <summary>
		/// Works like the min/max handler but leaves the scaling types unchanged and also stores
		/// the dialog's Y range as the zoom Y range.
		/// </summary>
		private void ScalingDialog_EventAutoScalingState(object sender, EventArgs e)
		{
			ChartScalingDialog dlg = (ChartScalingDialog)sender;
			m_eAutoScalingType = dlg.XAutoScaling | dlg.YAutoScaling;
			AutoScalingChangedByUser = true;
			ZoomXAxisMin = dlg.Xmin;
			ZoomXAxisMax = dlg.Xmax;
			ZoomYAxisMin = dlg.Ymin;
			ZoomYAxisMax = dlg.Ymax;
			m_eZoom = EChartZoom.eNone;

			if ((AutoScalingType & EAutoScalingType.eAutoScale_X) == 0)
			{
				if (CheckZoom(dlg.Xmin, dlg.Xmax, m_AutoXMin, m_AutoXMax))
				{
					m_eZoom = EChartZoom.eZoom_x;
					ZoomXAxisMin = dlg.Xmin;
					ZoomXAxisMax = dlg.Xmax;
					InitZoom_X(ZoomXAxisMin, ZoomXAxisMax);
				}
				else
				{
					XAxisMin = dlg.Xmin;
					XAxisMax = dlg.Xmax;
				}
			}

			YAxisMin = dlg.Ymin;
			YAxisMax = dlg.Ymax;
			SetScaling();
			InvalidateAndUpdate();
		}

		/// <summary>
		/// Combines both: scaling types, X and Y view ranges and the same X zoom decision.
		/// </summary>
		private void ScalingDialog_EventScalingTypeChanged(object sender, EventArgs e)
		{
			ChartScalingDialog dlg = (ChartScalingDialog)sender;
			m_eAutoScalingType = dlg.XAutoScaling | dlg.YAutoScaling;
			AutoScalingChangedByUser = true;
			XScaling = dlg.XScalingType;
			YScaling = dlg.YScalingType;
			ZoomXAxisMin = dlg.Xmin;
			ZoomXAxisMax = dlg.Xmax;
			ZoomYAxisMin = dlg.Ymin;
			ZoomYAxisMax = dlg.Ymax;
			m_eZoom = EChartZoom.eNone;

			if ((AutoScalingType & EAutoScalingType.eAutoScale_X) == 0)
			{
				if (CheckZoom(dlg.Xmin, dlg.Xmax, m_AutoXMin, m_AutoXMax))
				{
					m_eZoom = EChartZoom.eZoom_x;
					ZoomXAxisMin = dlg.Xmin;
					ZoomXAxisMax = dlg.Xmax;
					InitZoom_X(ZoomXAxisMin, ZoomXAxisMax);
				}
				else
				{
					XAxisMin = dlg.Xmin;
					XAxisMax = dlg.Xmax;
				}
			}

			YAxisMin = dlg.Ymin;
			YAxisMax = dlg.Ymax;
			SetScaling();
			InvalidateAndUpdate();
		}
		#endregion

		#region Scroll events
		/// <summary>
		/// The event args are the scroll manager's ScrollData; its new pixel start and end become
		/// the X origin and X end point, then the position goes to the overridable hook before the
		/// repaint.
		/// </summary>
		private void OnHScroll(object sender, EventArgs e)
		{
			ScrollData scrollData = (ScrollData)(object)e;
			m_Chart.TheTransform.Origin = new PointF(scrollData.NewStartDrawingPoint, m_Chart.TheTransform.Origin.Y);
			m_Chart.TheTransform.EndPoint_X = new PointF(scrollData.NewEndDrawingPoint, m_Chart.TheTransform.Origin.Y);
			OnHScrollPositionChanged(scrollData.HScrollPos);
			TriggerRepaint();
		}

		/// <summary>
		/// Same as OnHScroll for Y, moving the origin's Y and the Y end point; no hook is called.
		/// </summary>
		private void OnVScroll(object sender, EventArgs e)
		{
			ScrollData scrollData = (ScrollData)(object)e;
			m_Chart.TheTransform.Origin = new PointF(m_Chart.TheTransform.Origin.X, scrollData.NewStartDrawingPoint);
			m_Chart.TheTransform.EndPoint_Y = new PointF(m_Chart.TheTransform.Origin.X, scrollData.NewEndDrawingPoint);
			TriggerRepaint();
		}

		/// <summary>
		/// Does nothing until an HScroll bar has been assigned.
		/// </summary>
		public virtual void SetHScrollPos(int pos)
		{
			if (m_XScrollManager != null)
				m_XScrollManager.SetScrollPos(pos);
		}

		/// <summary>
		/// Override to follow horizontal scrolling; it runs after the transform has moved and
		/// before the repaint.
		/// </summary>
		public virtual void OnHScrollPositionChanged(int pos)
		{
		}
		#endregion

		/// <summary>
		/// Owned parts are released only on explicit disposal, with event handlers removed before
		/// their sources are disposed. The scroll bars are disposed here even though they may also
		/// be child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				if (m_XScrollManager != null)
				{
					m_XScrollManager.EventScrollDataChanged -= new EventHandler(OnHScroll);
					m_XScrollManager.Dispose();
				}
				if (m_YScrollManager != null)
				{
					m_YScrollManager.EventScrollDataChanged -= new EventHandler(OnVScroll);
					m_YScrollManager.Dispose();
				}
				if (m_ChartMenu != null)
					m_ChartMenu.Dispose();
				if (m_Zoom != null)
					m_Zoom.Dispose();
				if (m_RangeControl != null)
					m_RangeControl.Dispose();
				if (m_CrossMark != null)
					m_CrossMark.Dispose();
				if (m_HScroll != null)
					m_HScroll.Dispose();
				if (m_VScroll != null)
					m_VScroll.Dispose();
				if (m_Chart != null)
				{
					m_Chart.EventLineGraphAdded -= new EventHandler(OnLineGraphAdded);
					m_Chart.EventLineGraphRemoved -= new EventHandler(OnLineGraphRemoved);
					m_Chart.EventGraphicsObjectAdded -= new ChartView.EventGraphicsObjectListChanged(m_Chart_EventGraphicsObjectAdded);
					m_Chart.EventGraphicsObjectRemoved -= new ChartView.EventGraphicsObjectListChanged(m_Chart_EventGraphicsObjectRemoved);
					m_Chart.Dispose();
				}
				if (m_XAxis != null)
					m_XAxis.Dispose();
				if (m_YAxis != null)
					m_YAxis.Dispose();
				if (m_Grid != null)
					m_Grid.Dispose();
				if (m_ContextMenu != null)
					m_ContextMenu.Dispose();
				// Clearing the reference keeps a later assignment to RALVONOContextMenu from
				// disposing the same menu again.
				m_ContextMenu = null;
			}
		}

		#region Scaling
		public event EventHandler EventScalingChanged;

		/// <summary>
		/// Reports the X view range: the virtual ScalingChanged runs first, then
		/// EventScalingChanged subscribers. Only the ViewX values are filled in here.
		/// </summary>
		protected virtual void SetScaling()
		{
			RALVONOChartControl.ScalingEventArgs args = new RALVONOChartControl.ScalingEventArgs();
			args.m_ScaleParams.ViewXMin = ZoomXAxisMin;
			args.m_ScaleParams.ViewXMax = ZoomXAxisMax;

			ScalingChanged(args);

			if (EventScalingChanged != null)
				EventScalingChanged(this, args);
		}

		public virtual void ScalingChanged(RALVONOChartControl.ScalingEventArgs ScalingArgs)
		{
		}

		/// <summary>
		/// Recomputes all six auto extents from the chart's current graphs; they take effect at the
		/// next DrawChart.
		/// </summary>
		private void OnLineGraphAdded(object sender, EventArgs e)
		{
			if (!m_bPreventDeterminateAutoScaleValues)
				m_Chart.GetAutoScaleParameters(ref m_AutoXMin, ref m_AutoXMax, ref m_AutoYMin, ref m_AutoYMax, ref m_AutoZMin, ref m_AutoZMax);
		}

		private void OnLineGraphRemoved(object sender, EventArgs e)
		{
			if (!m_bPreventDeterminateAutoScaleValues)
				m_Chart.GetAutoScaleParameters(ref m_AutoXMin, ref m_AutoXMax, ref m_AutoYMin, ref m_AutoYMax, ref m_AutoZMin, ref m_AutoZMax);
		}
		#endregion

		#region Range control
		/// <summary>
		/// Places the range at two screen points and adds it without checking whether it is already
		/// in the chart.
		/// </summary>
		public void SetRangeControl(Point ScreenPos1, Point ScreenPos2)
		{
			if (m_Chart.TheTransform != null)
			{
				m_RangeControl.TheTransform = m_Chart.TheTransform;
				m_RangeControl.SetPos1((PointF)ScreenPos1);
				m_RangeControl.SetPos2((PointF)ScreenPos2);
				m_RangeControl.MoveMarker1 = true;
				m_Chart.AddObject(m_RangeControl);
				Invalidate();
			}
		}

		/// <summary>
		/// This overload acts only while the range is not shown, converting the world points to
		/// screen points first.
		/// </summary>
		public void SetRangeControl(PointF WorldPos1, PointF WorldPos2)
		{
			if (m_Chart.TheTransform != null && m_RangeControl != null && !m_Chart.IsContained(m_RangeControl))
			{
				PointF screenPos1 = m_Chart.TheTransform.TransWorldToScreen(WorldPos1);
				PointF screenPos2 = m_Chart.TheTransform.TransWorldToScreen(WorldPos2);
				m_RangeControl.TheTransform = m_Chart.TheTransform;
				m_RangeControl.SetPos1(screenPos1);
				m_RangeControl.SetPos2(screenPos2);
				m_RangeControl.MoveMarker1 = true;
				m_Chart.AddObject(m_RangeControl);
				Invalidate();
			}
		}

		/// <summary>
		/// Moves an existing range in world coordinates without repainting or raising events.
		/// </summary>
		public void PositionRangeControl(PointF WorldPos1, PointF WorldPos2)
		{
			if (m_Chart.TheTransform != null && m_RangeControl != null)
			{
				m_RangeControl.MoveMarker1 = true;
				m_RangeControl.SetWorldPos1(WorldPos1);
				m_RangeControl.SetWorldPos2(WorldPos2);
			}
		}

		/// <summary>
		/// Hides the range and clears the marker-1 drag state.
		/// </summary>
		public void RemoveRangeControl()
		{
			if (m_RangeControl != null && m_Chart.IsContained(m_RangeControl))
			{
				m_RangeControl.MoveMarker1 = false;
				m_Chart.RemoveObject(m_RangeControl);
				Invalidate();
			}
		}

		/// <summary>
		/// Copies the range's world positions into RangePos1 and RangePos2, then reports them to
		/// the virtual hook and the event, in that order; without a range control the last stored
		/// positions are reported.
		/// </summary>
		protected void RangeValueChanged(EMouseAction eAction)
		{
			if (m_RangeControl != null)
			{
				m_wRangePos1.X = (float)m_RangeControl.WorldPos1.X;
				m_wRangePos1.Y = (float)m_RangeControl.WorldPos1.Y;
				m_wRangePos2.X = (float)m_RangeControl.WorldPos2.X;
				m_wRangePos2.Y = (float)m_RangeControl.WorldPos2.Y;
			}

			OnRangeValuesChanged(m_wRangePos1, m_wRangePos2, eAction);

			if (RangeValuesChanged != null)
				RangeValuesChanged(this, new EventArgs());
		}

		public virtual void OnRangeValuesChanged(PointF pos1, PointF pos2, EMouseAction eAction)
		{
		}
		#endregion

		#region Range selections
		/// <summary>
		/// Rebuilds the whole selection list from the bar regardless of the event data, traces each
		/// range with five decimals and repaints.
		/// </summary>
		protected virtual void OnRangeSelectionEventDataChanged(object sender, EventArgs e)
		{
			if (m_RangeSelectionBar != null)
			{
				m_ListSelections.Clear();
				int iNumMarkers = m_RangeSelectionBar.NumberOfRangeMarkers;
				System.Diagnostics.Trace.WriteLine("New Range Selection:");
				for (int i = 0; i < iNumMarkers; i++)
				{
					double x1 = 0d;
					double x2 = 0d;
					m_RangeSelectionBar.GetXWorldDataRange(i, ref x1, ref x2);
					System.Diagnostics.Trace.WriteLine("    Range Selection " + i.ToString() + ": x1 = " + x1.ToString("F5") + ", x2 = " + x2.ToString("F5"));
					TwoValues selection = new TwoValues(x1, x2);
					m_ListSelections.Add(selection);
				}
				TriggerRepaint();
			}
		}

		/// <summary>
		/// Syncs the bar with the transform: its full range comes from the X world limits, its
		/// visible window from converting the plot's left and right pixel edges. With
		/// bGenerateEvent the list is rebuilt as if the bar had changed.
		/// </summary>
		public void UpdateRangeSelectionControl(bool bGenerateEvent)
		{
			if (m_RangeSelectionBar != null)
			{
				double dXMin = m_Chart.TheTransform.m_xmin;
				double dXMax = m_Chart.TheTransform.m_xmax;
				m_RangeSelectionBar.MinimumWorldRange = 0d;
				m_RangeSelectionBar.Minimum = dXMin;
				m_RangeSelectionBar.Maximum = dXMax;
				m_RangeSelectionBar.MinimumVisible = m_Chart.TheTransform.TransScreenToWorld_X(m_ChartArea.Left);
				m_RangeSelectionBar.MaximumVisible = m_Chart.TheTransform.TransScreenToWorld_X(m_ChartArea.Right);

				if (bGenerateEvent)
					GenerateSelectionBarEvent(0d, 0d, 0);
			}
		}

		/// <summary>
		/// Creates the bar once, wired to rebuild the list. Each call sizes it to the plot, syncs
		/// its range and adds it to Controls, then recomputes the plot rectangle because the bar's
		/// height is now taken off. Without a transform the bar is created but not shown.
		/// </summary>
		private void AddRangeSelectionControl()
		{
			if (m_RangeSelectionBar == null)
			{
				m_RangeSelectionBar = new LMSMultipleRangeBar();
				m_RangeSelectionBar.Height = m_RangeSelectionBar.MinHeight;
				m_RangeSelectionBar.AllowMouseWheel = false;
				m_RangeSelectionBar.EventDataChanged += new EventHandler(OnRangeSelectionEventDataChanged);
			}

			if (m_RangeSelectionBar != null && m_Chart.TheTransform != null)
			{
				m_RangeSelectionBar.Height = m_RangeSelectionBar.MinHeight;
				m_RangeSelectionBar.Width = m_ChartArea.Width;
				UpdateRangeSelectionControl(false);
				Controls.Add(m_RangeSelectionBar);

				Graphics grfx = CreateGraphics();
				m_ChartArea = CalculateOptimalChartArea(grfx, ClientRectangle);
				TriggerRepaint();
			}
		}

		/// <summary>
		/// Calls the handler directly with eUpdate args, as if the bar had raised the event.
		/// </summary>
		private void GenerateSelectionBarEvent(double x1, double x2, int index)
		{
			LMSMultipleRangeBar.RangeDataArgs args = new LMSMultipleRangeBar.RangeDataArgs();
			args.X1 = x1;
			args.X2 = x2;
			args.index = index;
			args.Action = ERangeBarAction.eUpdate;
			OnRangeSelectionEventDataChanged(m_RangeSelectionBar, args);
		}

		/// <summary>
		/// (0, 0) means no range was given: the first selection covers the bar's full range, and
		/// later ones split the last selection at its midpoint and take the half up to the maximum.
		/// Example: bar 0..10 with one selection 2..8 gives 2..5 plus a new 5..10.
		/// </summary>
		private void AddRangeSelection(double x1, double x2, bool bGenerateEvent)
		{
			if (m_RangeSelectionBar == null || !Controls.Contains(m_RangeSelectionBar))
				AddRangeSelectionControl();

			int iNumMarkers = m_RangeSelectionBar.NumberOfRangeMarkers;

			if (0d == x1 && 0d == x2)
			{
				if (iNumMarkers == 0)
				{
					x1 = m_RangeSelectionBar.Minimum;
					x2 = m_RangeSelectionBar.Maximum;
				}
				else
				{
					m_RangeSelectionBar.GetXWorldDataRange(iNumMarkers - 1, ref x1, ref x2);
					x2 = x1 + (x2 - x1) / 2d;
					// The shortened selection is set without an event, so only one update is
					// raised below.
					m_RangeSelectionBar.SetWorldXDataRangeWithoutEvent(iNumMarkers - 1, x1, x2);
					x1 = x2;
					x2 = m_RangeSelectionBar.Maximum;
				}
			}

			m_RangeSelectionBar.AddControl(x1, x2);

			// iNumMarkers is the count before adding, so it is the new selection's index.
			if (bGenerateEvent)
				GenerateSelectionBarEvent(x1, x2, iNumMarkers);
		}

		public void AddRangeSelection(bool bGenerateEvent)
		{
			AddRangeSelection(0d, 0d, bGenerateEvent);
		}

		/// <summary>
		/// Removes the active selection, or the last one when none is active. Once no selection is
		/// left, the bar leaves Controls and the plot regains its height.
		/// </summary>
		public void RemoveRangeSelection(bool bGenerateEvent)
		{
			if (m_RangeSelectionBar != null)
			{
				int iIndex = m_RangeSelectionBar.ActiveControl();
				if (iIndex == -1)
					iIndex = m_RangeSelectionBar.NumberOfRangeMarkers - 1;

				m_RangeSelectionBar.RemoveControl(iIndex);

				if (bGenerateEvent)
					GenerateSelectionBarEvent(0d, 0d, 0);

				if (m_RangeSelectionBar.NumberOfRangeMarkers == 0)
				{
					Controls.Remove(m_RangeSelectionBar);
					Graphics grfx = CreateGraphics();
					m_ChartArea = CalculateOptimalChartArea(grfx, ClientRectangle);
					TriggerRepaint();
				}
			}
		}

		/// <summary>
		/// Makes the bar hold exactly one selection per list entry: existing ones are moved without
		/// events, missing ones are added and extras are removed from the end. listVal2 must be at
		/// least as long as listVal1.
		/// </summary>
		public void PositionRangeSelections(List<double> listVal1, List<double> listVal2)
		{
			if (m_RangeSelectionBar == null || !Controls.Contains(m_RangeSelectionBar))
				AddRangeSelectionControl();

			if (m_RangeSelectionBar != null)
			{
				int iCount = listVal1.Count;
				int i = 0;
				for (; i < iCount; i++)
				{
					int iNumMarkers = m_RangeSelectionBar.NumberOfRangeMarkers;
					if (i == iNumMarkers)
						AddRangeSelection(listVal1[i], listVal2[i], false);
					else
						m_RangeSelectionBar.SetWorldXDataRangeWithoutEvent(i, listVal1[i], listVal2[i]);
				}

				// Example: 3 selections and one entry remove indices 2 and then 1; with empty
				// lists the final selection goes through RemoveRangeSelection, which also removes
				// the bar.
				int iNumToRemove = m_RangeSelectionBar.NumberOfRangeMarkers - i;
				for (int j = 0; j < iNumToRemove; j++)
				{
					if (m_RangeSelectionBar.NumberOfRangeMarkers > 1)
						m_RangeSelectionBar.RemoveControl(m_RangeSelectionBar.NumberOfRangeMarkers - 1);
					else
						RemoveRangeSelection(false);
				}
			}
		}
		#endregion

		#region Graphics objects
		private void m_Chart_EventGraphicsObjectAdded(object sender, ChartGraphicsObjectBase GraphicsObject)
		{
			OnGraphicsObjectAdded(GraphicsObject);
		}

		private void m_Chart_EventGraphicsObjectRemoved(object sender, ChartGraphicsObjectBase GraphicsObject)
		{
			OnGraphicsObjectRemoved(GraphicsObject);
		}

		/// <summary>
		/// Override to react to any object added to the chart view, tool objects included.
		/// </summary>
		public virtual void OnGraphicsObjectAdded(ChartGraphicsObjectBase GraphicsObject)
		{
		}

		public virtual void OnGraphicsObjectRemoved(ChartGraphicsObjectBase GraphicsObject)
		{
		}
		#endregion

		/// <summary>
		/// Carries ChartScalingParams to ScalingChanged and EventScalingChanged; the constructor
		/// creates the params so handlers never see null.
		/// </summary>
		public class ScalingEventArgs : EventArgs
		{
			public ChartScalingParams m_ScaleParams;

			public ScalingEventArgs()
			{
				m_ScaleParams = new ChartScalingParams();
			}
		}

		/// <summary>
		/// Lets InvalidateAndUpdate marshal the paint to the UI thread with Invoke.
		/// </summary>
		private delegate void InvalidateAndUpdateDelegate();
	}
}
