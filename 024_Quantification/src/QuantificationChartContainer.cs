/*
 * Stacks quantification charts vertically inside a scrolling panel, with an optional image gallery
 * above them. In coupled mode the charts share one x axis, one horizontal scroll bar and an
 * optional range selection bar, all placed below the scroll panel. An observer on the chart
 * subject entries calls OnUpdateObserver, which rebuilds the charts through UpdateGraphs.
 * UpdateGraphs runs CreateScalingMap and CreateGraphs for the main results and CreateOtherCharts
 * for every other result, then calls CreateDisplayArea, which sizes and positions everything and
 * ends in RedrawXAxis. The y scaling of each main chart is kept in a map keyed by chart name, so
 * rebuilt charts get their previous ranges back. Mouse handlers let the user drag the gap under a
 * chart to resize it, and chart context menus route export and range commands back to this panel.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using VelmeTro.GUI;
using VelmeTro.General;
using VelmeTro.SubControls;
using VelmeTro.Drawing;
using CommonDataStructures;
using CommonDataStructures.SISystem;
using SoftwarePatterns;
using ChartControl;

namespace Quantification
{
	public class QuantificationChartContainer : RALVONOPanel
	{
		/// <summary>
		/// Scroll position entry on a subject that this container creates in its constructor and
		/// disposes in Dispose.
		/// </summary>
		protected SoftwarePatterns.ITSubjectEntry<Int32> m_EntryCommonScrollPos = null;
		/// <summary>
		/// Source of every selection, sorting, dimension and range entry read in this class.
		/// </summary>
		protected ChartSubjectEntries m_QEntries = null;
		protected ISubjectEntry m_XAutoScalingEntry = null;
		/// <summary>
		/// Set only in coupled mode when range selection is allowed, otherwise null; every use
		/// checks for null.
		/// </summary>
		protected ISubjectEntry m_RangeSelectionEntry = null;
		protected ISubjectEntry m_RangeMaxSelectionsEntry = null;
		protected IObserver m_Observer = null;
		/// <summary>
		/// Main results, looked up by the collection's MainQuantResultID. Their minimal and maximal
		/// possible values seed the y scaling of the main charts.
		/// </summary>
		protected IQuantificationResults m_Results = null;
		/// <summary>
		/// __CreateDisplayArea assigns this single transform to the common x axis, and RedrawXAxis
		/// moves its origin and end point to follow the view.
		/// </summary>
		protected ChartControl.ScaleTransform m_ScaleTransformXAxis = new ChartControl.ScaleTransform();

		protected LMSScrollPanel m_MainChartContainer = null;
		protected LMSHScrollBar m_CommonHScroll = null;
		protected LMSMultipleRangeBar m_CommonRangeSelectionBar = null;
		/// <summary>
		/// Passed to every chart constructor. It is null when charts are not coupled.
		/// </summary>
		protected QuantificationChartScrollManager m_CommonScrollManager = null;
		protected XAxis m_CommonXAxis = null;
		protected ToolTip m_ToolTip = new ToolTip();

		/// <summary>
		/// Pixel height of the common x axis, recomputed on each layout. It positions the scroll
		/// bar and sizes the repaint band in RedrawXAxis.
		/// </summary>
		protected int m_nHeightXAxis = 0; // XAxis Parameter
		/// <summary>
		/// Holds all charts and the gallery as children. Their child index is the top-to-bottom
		/// order used by layout, resizing and export.
		/// </summary>
		protected RALVONOBufferedDrawPanel m_SizeableChartsLayouter;
		/// <summary>
		/// Charts for the main results only. Charts for other results live in
		/// m_OtherResultsChartsMap.
		/// </summary>
		protected ArrayList m_ChartList = null;
		/// <summary>
		/// Height in pixels given to each chart when sizes are reset.
		/// </summary>
		protected int m_DefChartHeight = 130;
		protected int m_DefGalleryHeight = 60;
		/// <summary>
		/// Lower bound for a chart height while the user drags it.
		/// </summary>
		protected int m_MinChartHeight = 20;
		protected int m_MinChartWidth = 200;
		/// <summary>
		/// Vertical gap between stacked controls. The band of this height under a chart is also
		/// where the resize cursor appears.
		/// </summary>
		protected int m_nChartYDist = 3;
		/// <summary>
		/// When true, charts hide their own x axes, and the shared axis, scroll bar and range bar
		/// are created.
		/// </summary>
		protected bool m_CoupleCharts = false;

		/// <summary>
		/// Maps a selector name, which is also the chart's Name, to its ChartScalingParams.
		/// </summary>
		protected Hashtable m_ScalingMap = new Hashtable();
		/// <summary>
		/// Non-main results keyed by ID. UpdateResultsMap rebuilds it and keeps observer
		/// registrations in step.
		/// </summary>
		protected Hashtable m_ResultsMap = new Hashtable();
		/// <summary>
		/// Other-result charts keyed by OtherChartID: the result ID in the high 32 bits and the
		/// object ID, or 0, in the low bits.
		/// </summary>
		protected SortedList m_OtherResultsChartsMap = new SortedList();
		/// <summary>
		/// Last min/max applied to each other chart. A reused chart is rescaled only when these
		/// change, so a user-set range survives rebuilds.
		/// </summary>
		protected SortedList m_OtherResultsChartsScalingMap = new SortedList();
		protected ISubject m_Subject = null;
		/// <summary>
		/// Extremes used at the last full reseed of m_ScalingMap. OnUpdateObserver compares them
		/// with the current results.
		/// </summary>
		private double m_CurYMax = 0;
		private double m_CurYMin = 0;

		protected QuantificationResultsCollection m_ResultsCollection = null;
		/// <summary>
		/// Created only when the subject name contains "Stack"; null otherwise.
		/// </summary>
		protected QuantificationGalleryObserver m_PanelGallery = null;

		/// <summary>
		/// Uncoupled variant: no common axis, scroll bar or range bar.
		/// </summary>
		public QuantificationChartContainer(ChartSubjectEntries QEntries , QuantificationResultsCollection ResultsCollection) : this(QEntries,ResultsCollection, false) { }
		public QuantificationChartContainer(ChartSubjectEntries QEntries , QuantificationResultsCollection ResultsCollection, bool CoupleCharts) : base(true)
		{
			// Each tick of this 100 ms timer stops it and runs one deferred layout through
			// OnCreateDisplayAreaTimer.
			m_CreateDisplayAreaTimer = new Timer();
			m_CreateDisplayAreaTimer.Interval = 100;
			m_CreateDisplayAreaTimer.Tick += new EventHandler(OnCreateDisplayAreaTimer);

			m_ResultsCollection = ResultsCollection;
			m_Subject = SubjectManager.CreateSubject("ChartCommonScroll");
			m_EntryCommonScrollPos = m_Subject.CreateEntry<Int32>("CommonScrollPos", 0);

			m_QEntries = QEntries;
			m_Results = m_ResultsCollection.GetResults(m_ResultsCollection.MainQuantResultID);
			m_XAutoScalingEntry = QEntries.XAutoScalingTypeEntry;

			m_ChartList = new ArrayList();

			m_CoupleCharts = CoupleCharts;

			m_MainChartContainer = new LMSScrollPanel();
			m_MainChartContainer.AutoScroll = true;
			m_MainChartContainer.Visible = true;
			m_MainChartContainer.Parent = this;
			m_MainChartContainer.Padding = new Padding(0);
			this.Controls.Add(m_MainChartContainer);

			if (m_CoupleCharts)
			{
				m_CommonHScroll = new LMSHScrollBar();
				this.Controls.Add(m_CommonHScroll);
				// The scroll manager drives the common scroll bar from the global chart dimension
				// entry.
				m_CommonScrollManager = new QuantificationChartScrollManager(m_CommonHScroll, m_QEntries.GlobalChartDimensionEntry);
				m_CommonHScroll.Height = 14;
				// Hidden here. __CreateDisplayArea gives it its place and width under the first
				// chart's chart area.
				m_CommonHScroll.Visible = false;

				m_CommonXAxis = new XAxis();
				m_CommonXAxis.DescText = ResLibrary.ResObj.Instance.GetString("ID_ChartControl_XDescription");

				bool bCanDoRangeSelection = m_QEntries != null ? (bool)m_QEntries.CanDoRangeSelectionEntry.Get() : false;

				if (bCanDoRangeSelection)
				{
					m_CommonRangeSelectionBar = new LMSMultipleRangeBar();
					this.Controls.Add(m_CommonRangeSelectionBar);

					m_CommonRangeSelectionBar.Height = m_CommonRangeSelectionBar.MinHeight;
					m_CommonRangeSelectionBar.AllowMouseWheel = false;
					// Stays hidden until the first range is added through
					// AddRangeSelectionControl. While hidden, layout reserves no space for it.
					m_CommonRangeSelectionBar.Visible = false;
					m_CommonRangeSelectionBar.EventDataChanged += new EventHandler(OnCommonRangeSelectionEventDataChanged);

					// Entries
					m_RangeSelectionEntry = QEntries.ChartRangeSelection;
					m_RangeMaxSelectionsEntry = QEntries.ChartMaxRangeSelections;
				}
			}


			this.m_SizeableChartsLayouter = new VelmeTro.Drawing.RALVONOBufferedDrawPanel();
			// 
			// m_SizeableChartsLayouter
			// 
			this.m_SizeableChartsLayouter.Name = "m_SizeableChartsLayouter";
			this.m_SizeableChartsLayouter.Text = "Test";
			this.m_SizeableChartsLayouter.Parent = this.m_MainChartContainer;
			this.m_SizeableChartsLayouter.Size = new System.Drawing.Size(0, 0);
			this.m_SizeableChartsLayouter.Location = new System.Drawing.Point(0, 0);
			this.m_SizeableChartsLayouter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnSizeableChartsLayouterMouseMove);
			this.m_SizeableChartsLayouter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnSizeableChartsLayouterMouseUp);
			this.m_SizeableChartsLayouter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnSizeableChartsLayouterMouseDblClick);

			// Whether a gallery exists is decided only by the subject name containing "Stack".
			bool bGallery = QEntries.SubjectName.Contains("Stack");
			if (bGallery)
			{
				m_PanelGallery = new QuantificationGalleryObserver(QEntries, m_Results);
				m_PanelGallery.Name = "Gallery";
				m_PanelGallery.BackColor = RALVONOColor.GrayWhite;
				m_PanelGallery.Size = new System.Drawing.Size(0, 0);
				m_PanelGallery.Visible = true;
				m_PanelGallery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_PanelGallery_MouseMove);
				// The gallery is a child of the layouter, so layout, export and the resize drag
				// treat it like a chart row.
				m_SizeableChartsLayouter.Controls.Add(m_PanelGallery);
			}

			// The layouter is the single scrolled content of the scroll panel. Its size, set in
			// __CreateDisplayArea, sets the scroll extent.
			m_MainChartContainer.AddControl(m_SizeableChartsLayouter);
			m_ToolTip.SetToolTip(m_SizeableChartsLayouter, "Double-Click to reset size of charts");

			// CreateObserver already ends with UpdateGraphs(false), so the call below runs a
			// second pass. That pass finds the same charts by name and reuses them.
			CreateObserver();
			UpdateGraphs(false);
		}

		/// <summary>
		/// Registers every entry whose change must rebuild or redraw the charts. The coupled-only
		/// group feeds the axis redraw and range bar logic in OnUpdateObserver.
		/// </summary>
		private void CreateObserver()
		{
			m_Observer = SubjectManager.CreateObserver("QuantificationChartContainer");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(m_QEntries.Sorting);
			m_Observer.Register(m_QEntries.Sorting_SplitOtherCharts);
			m_Observer.Register(m_QEntries.Sorting_ShowImageGallery);
			m_Observer.Register(m_QEntries.ROISelection);
			m_Observer.Register(m_QEntries.ChannelSelection);
			m_Observer.Register(m_QEntries.OtherGraphSelection);
			if (m_CoupleCharts)
			{
				m_Observer.Register(m_QEntries.GlobalChartDimensionEntry);
				m_Observer.Register(m_XAutoScalingEntry);
				m_Observer.Register(QuanificationLogic.Instance.SourceData.ViewerCurrentImage);			
				m_Observer.Register(QuantificationSubjectNode.Instance.RangeMarkerActiveState);
				m_Observer.Register(m_QEntries.ChartCommonRangeData);
				m_Observer.Register(m_QEntries.XAutoScalingTypeEntry);
				if (m_RangeSelectionEntry != null)
				{
					m_Observer.Register(m_RangeSelectionEntry);
				}
				if (m_RangeMaxSelectionsEntry != null)
				{
					m_Observer.Register(m_RangeMaxSelectionsEntry);
				}
			}
			// Main results and the collection are registered for the lifetime of the container.
			// Other results are registered and unregistered as they appear and vanish, in
			// UpdateResultsMap.
			m_Observer.Register(m_Results.SubjectEntry);
			m_Observer.Register(m_ResultsCollection.SubjectEntry);
			m_Observer.Register(m_QEntries.CalculatorSelection);
			m_Observer.Update();
			UpdateGraphs(false);
		}

		/// <summary>
		/// Rebuilds m_ResultsMap from the collection and leaves the main result out. IDs found in
		/// the old map keep their registration. New IDs are registered, and IDs left in the old map
		/// are unregistered. Example: old {2,3}, now {3,4}: 3 is kept, 4 is registered, 2 is
		/// unregistered.
		/// </summary>
		private void UpdateResultsMap()
		{
			Hashtable OldMap = m_ResultsMap;
			m_ResultsMap = new Hashtable();
			ArrayList li = m_ResultsCollection.GetExistingQuantificationResults();
			foreach (IQuantificationResults i in li)
			{
				if (i.ID != m_ResultsCollection.MainQuantResultID)
				{
					if (OldMap.Contains(i.ID))
					{
						OldMap.Remove(i.ID);
					}
					else
					{
						m_Observer.Register(i.SubjectEntry);
					}
					m_ResultsMap.Add(i.ID, i);
				}
			}
			foreach (QuantificationResults i in OldMap.Values)
			{
				m_Observer.UnRegister(i.SubjectEntry);
			}
		}

		/// <summary>
		/// Releases the observer and the subject created in the constructor, then the base control,
		/// then the common scroll manager if one exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_Observer != null)
			{
				m_Observer.Dispose();
			}
			if (m_Subject != null)
			{
				m_Subject.Dispose();
			}
			base.Dispose(disposing);
			if (m_CommonScrollManager != null)
			{
				m_CommonScrollManager.Dispose();
			}
		}

		/// <summary>
		/// When the main results' extremes have changed, RecreateScaling rebuilds all y scaling
		/// from the new values and skips the keep-scaling rebuild. Otherwise SaveScaling first
		/// copies each chart's current y settings into m_ScalingMap, so UpdateGraphs applies them
		/// again. Example: maximum 100→200 clears the map and seeds every chart as manual up to
		/// 200.
		/// </summary>
		protected void OnUpdateObserver( object sender , EventArgs e)
		{
			bool bUpdateGraphsWithKeepScaling = true;
			bool bXAxisRedraw = false;

			if (m_Observer.HasEntryChanged(m_Results.SubjectEntry))
			{
				double yMax = m_Results.GetMaximalPossibleValue();
				double yMin = m_Results.GetMinimalPossibleValue();
				if ((m_CurYMax != yMax) || (m_CurYMin != yMin))
				{
					RecreateScaling();
					bUpdateGraphsWithKeepScaling = false;
				}
			}

			if (m_CoupleCharts)
			{
				// A change of view or global dimensions, of x auto-scaling, or of the viewer's
				// current image only moves the common axis. The charts are not rebuilt for this.
				if (m_Observer.HasEntryChanged(m_QEntries.GlobalChartDimensionEntry) || 
					m_Observer.HasEntryChanged(m_XAutoScalingEntry) ||
					m_Observer.HasEntryChanged(QuanificationLogic.Instance.SourceData.ViewerCurrentImage))
				{
					bXAxisRedraw = true;
				}

				if (m_Observer.HasEntryChanged(QuantificationSubjectNode.Instance.RangeMarkerActiveState) || 
					m_Observer.HasEntryChanged(m_QEntries.ChartCommonRangeData))
				{
					TwoValues marker_pos = (TwoValues)m_QEntries.ChartCommonRangeData.Get();
					float x1_mark = (float)marker_pos.val1; 
					float x2_mark = (float)marker_pos.val2; 
				}
			}

			if (bXAxisRedraw)
			{
				RedrawXAxis();
			}

			if (bUpdateGraphsWithKeepScaling)
			{
				SaveScaling();
				UpdateGraphs(false);
			}
		}


		/// <summary>
		/// Renders every layouter child into one bitmap in two passes. Pass 0 measures: width is
		/// the widest control, and height is a leading gap plus each control's height and a gap for
		/// every non-empty control. Pass 1 draws each control at a running y offset, then draws the
		/// common axis below. Example: two 130 px charts with a 3 px gap give height 3+130+3+130+3
		/// = 269, and the axis starts there.
		/// </summary>
		private void ExportToImage(QuantificationCommandExportImage Exporter)
		{
			Cursor cursor_old = Cursor;
			try
			{
				Cursor = Cursors.WaitCursor;
				int nChartCount = 0;
				foreach (Control ct in m_SizeableChartsLayouter.Controls)
				{
					nChartCount++;
				}
				int nExportWidth = 0, nExportHeight = m_nChartYDist;
				int nExportXAxis_Width = 0, nExportXAxis_Y = nExportHeight;
				int nExportXAxis_Left = 0, nChartYPos_Offset = m_nChartYDist;
				// This 640x480 bitmap only supplies a Graphics for the axis height measurements of
				// pass 0. At the end of pass 0 it is replaced by a bitmap of the measured size.
				Bitmap BigBitMap = new Bitmap(640, 480);
				Graphics BigBitMapGraphics = Graphics.FromImage(BigBitMap);

				int nOtherChartsCount = m_ChartList.Count + m_OtherResultsChartsMap.Count;
				// The common axis is exported only when it exists and at least one chart is
				// present, which matches PaintXAxis.
				bool bDrawXAxisBitmap = (m_CommonXAxis != null) && (nOtherChartsCount > 0) ? true : false;

				for (int i = 0; i < 2; i++)
				{
					int nChartHeight = 0; 
					int nChartWidth = 0;
					int nCtIndex = 0;
					foreach (Control ct in m_SizeableChartsLayouter.Controls)
					{				
						nCtIndex++;
						QuantificationSingleChartObserver SingleChartCtrl = (ct is QuantificationSingleChartObserver) ? (QuantificationSingleChartObserver)ct : null;
						nChartHeight = ct.ClientSize.Height;
						nChartWidth = ct.ClientSize.Width;
						if (SingleChartCtrl != null)
						{
							// Axis left and width are taken from the last single chart seen, so
							// the exported axis and the gallery line up with the chart plot area.
							nExportXAxis_Left = SingleChartCtrl.ChartArea.Left;
							nExportXAxis_Width = SingleChartCtrl.ChartArea.Width;
							if (SingleChartCtrl.DrawXAxis)
							{
								// In uncoupled mode each chart draws its own axis, so that axis's
								// height is added to the chart row.
								nChartHeight += (int)SingleChartCtrl.XAxisCtrl.CalculateXAxisDrawRectHeight(BigBitMapGraphics);
							}
						}
						
						if (i == 0)
						{
							nExportWidth = Math.Max(nExportWidth, nChartWidth);
							nExportHeight += nChartHeight;
							nExportHeight += (nChartHeight > 0) ? m_nChartYDist : 0;
							// After the last control, the image height is extended by the common
							// axis height. The axis is drawn from that running height downward.
							if (nCtIndex == nChartCount)
							{
								nExportXAxis_Y = nExportHeight + (bDrawXAxisBitmap ? (int)m_CommonXAxis.CalculateXAxisDrawRectHeight(BigBitMapGraphics) : 0); 
							}
						}
						else // Draw Bitmap to
						{
							Bitmap ChartBitMap = null;
							if (SingleChartCtrl != null)
							{
								// Each chart is re-rendered at the full export width, not at its
								// on-screen width.
								ChartBitMap = SingleChartCtrl.DrawChartBitmap(RALVONOColor.GrayWhite, new Size(nExportWidth, nChartHeight));
							}
							else if ((ct is QuantificationGalleryObserver) && (nChartHeight > 0))
							{
								QuantificationGalleryObserver Gallery = (QuantificationGalleryObserver)ct;
								ChartBitMap = new Bitmap(nExportWidth, nChartHeight);
								Graphics ChartGraphics = Graphics.FromImage(ChartBitMap);
								// The gallery is drawn shifted by the chart area's left edge, so
								// its images line up with the plot area.
								Gallery.DrawGallery(ref ChartGraphics, nExportXAxis_Left, 0);
							}
							if (ChartBitMap != null)
							{
								BigBitMapGraphics.DrawImageUnscaled(ChartBitMap, new Point(0, nChartYPos_Offset));
							}

							// The offset advances exactly as the height did in pass 0, so the
							// drawn positions match the measured size.
							nChartYPos_Offset += nChartHeight;
							nChartYPos_Offset += (nChartHeight > 0) ? m_nChartYDist : 0;
						}
					}

					if (i == 0)
					{
						BigBitMap = new Bitmap(nExportWidth, nExportXAxis_Y);
						BigBitMapGraphics = Graphics.FromImage(BigBitMap);
						BigBitMapGraphics.FillRectangle(new SolidBrush(RALVONOColor.GrayWhite), 0, 0, BigBitMap.Width, BigBitMap.Height);
					}
					else if (bDrawXAxisBitmap)
					{
						RectangleF OldXAxisRect = m_CommonXAxis.ChartArea;
						// The axis area is swapped for the export geometry only while drawing,
						// then restored, so the on-screen axis keeps its layout.
						RectangleF NewXAxisRect = new RectangleF(nExportXAxis_Left, 0, nExportXAxis_Width, nExportHeight);
						m_CommonXAxis.ChartArea = NewXAxisRect;
						m_CommonXAxis.Draw(BigBitMapGraphics);
						m_CommonXAxis.ChartArea = OldXAxisRect;
					}
				}

				// Export errors are written to the debug tracer and not rethrown. The wait cursor
				// is always restored in finally.
				if (BigBitMap != null)
				{
					Exporter.Image = BigBitMap;
					Exporter.Do();
				}
			} 
			catch (Exception e)
			{
				DebugTracer dbgTracer = new DebugTracer();
				dbgTracer.Write(e);
				dbgTracer.Trace();
			}
			finally
			{
				Cursor = cursor_old;
			}
		}

		private void Context_EventExportJpegCommand(object sender, EventArgs e)
		{
			QuantificationCommandExportJpeg exporter = new QuantificationCommandExportJpeg();
			ExportToImage(exporter);
		}

		private void Context_EventExportTiffCommand(object sender, EventArgs e)
		{
			QuantificationCommandExportTiff exporter = new QuantificationCommandExportTiff();
			ExportToImage(exporter);
		}

		/// <summary>
		/// Blocks adding once the marker count reaches the configured maximum. Without a max entry
		/// the limit is 0, so nothing is added while the bar exists. Example: max 3 with 3 markers
		/// → no add.
		/// </summary>
		private void Context_EventRangeSelectionAdd(object sender, EventArgs e)
		{
			bool bAddRangeSelection = true;
			if (m_CommonRangeSelectionBar != null)
			{
				int nNumOfRanges = m_CommonRangeSelectionBar.NumberOfRangeMarkers;
				uint nMaxRanges = (uint)(m_RangeMaxSelectionsEntry != null ? (uint)m_RangeMaxSelectionsEntry.Get() : 0);
				if (nNumOfRanges >= nMaxRanges)
				{
					bAddRangeSelection = false;
				}
			}

			if (bAddRangeSelection)
			{
				AddRangeSelection(true);
			}
		}

		private void Context_EventRangeSelectionRemove(object sender, EventArgs e)
		{
			RemoveRangeSelection(true);
		}

		#region Member Functions

		#region Paint
		/// <summary>
		/// With no charts the axis area is filled with the back color, which wipes an axis painted
		/// earlier.
		/// </summary>
		private void PaintXAxis(Graphics grfx)
		{
			int nOtherChartsCount = m_ChartList.Count + m_OtherResultsChartsMap.Count;
			if ((m_CommonXAxis != null) && (nOtherChartsCount > 0))
			{
				m_CommonXAxis.Draw(grfx);
			}
			else if (m_CommonXAxis != null)
			{
				grfx.FillRectangle(new SolidBrush(BackColor), m_CommonXAxis.DrawAxisRect);
			}
		}
		/// <summary>
		/// Maps the common axis transform to the current x view and updates its description, then
		/// repaints the axis band at once.
		/// </summary>
		private void RedrawXAxis()
		{
			GlobalChartDimensions gd = (GlobalChartDimensions)m_QEntries.GlobalChartDimensionEntry.Get();
			EAutoScalingType xArtoScaling = (EAutoScalingType)m_XAutoScalingEntry.Get();

			if ((m_CommonXAxis != null) && (m_CommonXAxis.TheTransform != null))
			{
				double global_x_min = gd.GlobalXMin;
				double global_x_max = gd.GlobalXMax;
				string x_unit = gd.XUnit;
				// Without a shared x range each chart shows the x range of its graphs, and so
				// does the common axis: that of the first chart.
				if (global_x_max <= global_x_min)
				{
					QuantificationSingleChartObserver chart = m_SizeableChartsLayouter.Controls.OfType<QuantificationSingleChartObserver>().FirstOrDefault();
					if (chart != null)
					{
						global_x_min = chart.XAxisMin;
						global_x_max = chart.XAxisMax;
						x_unit = chart.XUnit;
					}
				}
				int x_pos = 0;
				double ch_width = m_CommonXAxis.ChartArea.Width;
				// Only in non-auto x scaling, and only when the view is narrower than the global
				// range, is the transform stretched. The stretch makes just the viewed part fill
				// the chart area.
				if (0 == (xArtoScaling & EAutoScalingType.ASC_AUTO))
				{
					bool bViewChange = true;
					if (gd.ViewXMax - gd.ViewXMin < gd.GlobalXMax - gd.GlobalXMin)
					{
						// These two checks keep the division below from dividing by a zero view
						// width or a zero global range.
						bViewChange &= !((gd.ViewXMax - gd.ViewXMin) * m_CommonXAxis.ChartArea.Width == 0);
						bViewChange &= !(gd.GlobalXMax - gd.GlobalXMin == 0);
						if (bViewChange)
						{
							// Example: global 0..100, view 25..50, area width 400 give ch_width =
							// 100/25*400 = 1600 and x_pos = 25/100*1600 = 400. World 25 then maps
							// to the area's left edge and world 50 to left + 400.
							ch_width = ((gd.GlobalXMax - gd.GlobalXMin) / (gd.ViewXMax - gd.ViewXMin)) * m_CommonXAxis.ChartArea.Width;
							x_pos = (int)(((gd.ViewXMin - gd.GlobalXMin) / (gd.GlobalXMax - gd.GlobalXMin)) * (double)ch_width);
						}
					}
				}

				m_CommonXAxis.TheTransform.Origin = new PointF(m_CommonXAxis.ChartArea.Left - x_pos, m_CommonXAxis.TheTransform.Origin.Y);
				m_CommonXAxis.TheTransform.EndPoint_X = new PointF(m_CommonXAxis.ChartArea.Left - x_pos + (float)ch_width, m_CommonXAxis.TheTransform.Origin.Y);
				// World limits are the global (or first chart's) range, while the pixel ends
				// follow the stretch, so only the viewed part lands inside the area.
				m_CommonXAxis.TheTransform.SetWorldCoordinates(global_x_min, global_x_max,0,0,0,0);
				m_CommonXAxis.Unit = x_unit;

				if (m_CommonRangeSelectionBar != null)
				{
					// The range bar shows the same window as the axis.
					m_CommonRangeSelectionBar.MinimumVisible = gd.ViewXMin;
					m_CommonRangeSelectionBar.MaximumVisible = gd.ViewXMax;
				}

				// While the range marker is active, the description shows both marker positions in
				// ascending order and their distance. Example: val1 8, val2 3 give x1 3, x2 8, dx
				// 5.
				bool bShowDescText = (bool)QuantificationSubjectNode.Instance.RangeMarkerActiveState.Get();
				if (bShowDescText)
				{
					TwoValues marker_pos = (TwoValues)m_QEntries.ChartCommonRangeData.Get();
					double x1_mark = (double)marker_pos.val1; 
					double x2_mark = (double)marker_pos.val2; 
					if (x1_mark > x2_mark)
					{
						x1_mark = (double)marker_pos.val2; 
						x2_mark = (double)marker_pos.val1; 
					}

					GlobalChartDimensions GDims = (GlobalChartDimensions)m_QEntries.GlobalChartDimensionEntry.Get();

					LMSQuantity LmsQ = new LMSQuantity();
					// The positions are formatted with the axis unit currently set on the axis.
					LmsQ.BaseUnit = m_CommonXAxis.Unit;
					LmsQ.Format = EnumDataFormat.eNice;
					LmsQ.Value = x1_mark;
					string sX1 = LmsQ.ToString();
					LmsQ.Value = x2_mark;
					string sX2 = LmsQ.ToString();
					LmsQ.Value = Math.Abs(x1_mark - x2_mark);
					string sdx = LmsQ.ToString();

					m_CommonXAxis.DescText = String.Format("x1 = {0}    x2 = {1}    dx = {2}", sX1, sX2, sdx);
				}
				else
				{
					m_CommonXAxis.DescText = "";
				}


				Rectangle XAxis_DrawRect = Rectangle.Round(m_CommonXAxis.ChartArea);
				// The band starts at the axis chart area's bottom and 20 px to its left. Update
				// then paints it synchronously instead of waiting for the message loop.
				Rectangle XAxis_DrawRectExtraDescText = new Rectangle(XAxis_DrawRect.Left - 20, XAxis_DrawRect.Bottom, XAxis_DrawRect.Right, XAxis_DrawRect.Bottom + m_nHeightXAxis);


				this.Invalidate(XAxis_DrawRectExtraDescText, false);
				this.Update();
			}
		}

		#endregion
		#region Member Chart

		/// <summary>
		/// Rebuilds the chart set from the current selections and sort order. eChannnels makes one
		/// chart per selected channel, eROIs one per selected ROI, and eAll one combined chart.
		/// Other-result charts follow. If the control set is unchanged, layout keeps the current
		/// heights; otherwise heights are reset.
		/// </summary>
		private void UpdateGraphs(bool bUpdateScaling)
		{
			// Snapshot of the children before the rebuild, used below to detect whether the set of
			// charts changed.
			ArrayList oldlist = new ArrayList();
			foreach (Control ctrl in m_SizeableChartsLayouter.Controls)
			{
				oldlist.Add(ctrl);
			}
			ArrayList ROIChanList = (ArrayList)m_QEntries.ROISelection.Get();
			ArrayList OneMoreList = (ArrayList)m_QEntries.ChannelSelection.Get();
			ArrayList OtherGraphList = (ArrayList)m_QEntries.OtherGraphSelection.Get();
			EQuantifyDisplaySort Order = (EQuantifyDisplaySort)m_QEntries.Sorting.Get();
			switch (Order)
			{
				case EQuantifyDisplaySort.eChannnels:
				{
					CreateScalingMap(OneMoreList, m_Results.GetSelectorPossibilities("Channels"), bUpdateScaling);
					CreateGraphs(OneMoreList, ROIChanList, false);
				}
					break;
				case EQuantifyDisplaySort.eROIs:
				{
					CreateScalingMap(ROIChanList, m_Results.GetSelectorPossibilities("ROIs"), bUpdateScaling);
					CreateGraphs(ROIChanList, OneMoreList, false);
				}
					break;
				case EQuantifyDisplaySort.eAll:
				{
					CreateScalingMap(ROIChanList, m_Results.GetSelectorPossibilities("ROIs"), bUpdateScaling);
					CreateGraphs(ROIChanList, OneMoreList, true);
				}
					break;
				default:
					break;
			}
			
			CreateOtherCharts(OtherGraphList);
			
			bool bChanged = true;
			// Unchanged means the same non-zero count and every single chart found among the old
			// ones by identity or ChartName; the gallery always counts as found. Each match takes
			// the old control's size and location.
			if (m_SizeableChartsLayouter.Controls.Count == oldlist.Count && m_SizeableChartsLayouter.Controls.Count > 0)
			{
				bChanged = false;
				foreach (Control ctrl in m_SizeableChartsLayouter.Controls)
				{
					bool bFound = true;
					if (ctrl is QuantificationSingleChartObserver)
					{
						bFound = false;
						foreach (Control test in oldlist)
						{
							if (test is QuantificationSingleChartObserver)
							{
								if (test == ctrl || ((QuantificationSingleChartObserver)test).ChartName == ((QuantificationSingleChartObserver)ctrl).ChartName)
								{
									ctrl.Size = test.Size;
									ctrl.Location = test.Location;
									bFound = true;
									break;
								}
							}
						}
					}
					if (!bFound)
					{
						bChanged = true;
						break;
					}
				}
			}
			CreateDisplayArea(bChanged);
		}

		/// <summary>
		/// Discards all saved y scaling and rebuilds with a full reseed from the results' current
		/// extremes.
		/// </summary>
		private void RecreateScaling()
		{
			m_ScalingMap.Clear();
			UpdateGraphs(true);
		}

		/// <summary>
		/// With bUpdateScaling the map is cleared and every possibility seeded. Then the map is
		/// reconciled with Posibilities: keys no longer possible are removed, and missing ones are
		/// added with default scaling. Default: manual from the results' min to max when the
		/// maximum is non-zero, else semi-auto from 0. Example: map {A,B}, possibilities {B,C} → B
		/// kept, C added, A removed.
		/// </summary>
		private void CreateScalingMap(ArrayList ROIChanList, ArrayList Posibilities, bool bUpdateScaling)
		{
			ArrayList ToDel = new ArrayList();
			if (bUpdateScaling)
			{
				m_ScalingMap.Clear();
				foreach (string Sel in Posibilities)
				{
					ChartScalingParams scaling = new ChartScalingParams();
					scaling.ymin = 0;
					if (m_Results.GetMaximalPossibleValue() != 0)
					{
						scaling.ymin = m_Results.GetMinimalPossibleValue();
						scaling.ymax = m_Results.GetMaximalPossibleValue();
						// Only the reseed records the extremes, so OnUpdateObserver compares
						// against the last full reseed, not against entries added later.
						m_CurYMax = scaling.ymax;
						m_CurYMin = scaling.ymin;
						scaling.YAutoScalingType = EAutoScalingType.ASC_MANUAL;
					}
					else
					{
						scaling.YAutoScalingType = EAutoScalingType.ASC_SEMI_AUTO;
					}
					m_ScalingMap.Add(Sel, scaling);
				}
			}
			foreach (string i in m_ScalingMap.Keys)
			{
				ToDel.Add(i);
			}
			foreach (string Sel in Posibilities)
			{
				ChartScalingParams scaling = new ChartScalingParams();
				if (ToDel.Contains(Sel))
				{
					ToDel.Remove(Sel);
				}
				else
				{
					scaling.ymin = 0;
					if (m_Results.GetMaximalPossibleValue() != 0)
					{
						scaling.ymax = m_Results.GetMaximalPossibleValue();
						scaling.ymin = m_Results.GetMinimalPossibleValue();
						scaling.YAutoScalingType = EAutoScalingType.ASC_MANUAL;
					}
					else
					{
						scaling.YAutoScalingType = EAutoScalingType.ASC_SEMI_AUTO;
					}
					m_ScalingMap.Add(Sel, scaling);
				}
			}
			foreach (string Sel in ToDel)
			{
				m_ScalingMap.Remove(Sel);
			}
		}

		/// <summary>
		/// Copies one chart's current y range and scaling type into its map entry. The auto mode is
		/// reduced to semi-auto when the SEMI_AUTO bit is set, else manual.
		/// </summary>
		protected void SaveScaling(QuantificationSingleChartObserver chart)
		{
			if (m_ScalingMap.Contains(chart.Name))
			{
				ChartScalingParams scaling = (ChartScalingParams)m_ScalingMap[chart.Name];
				scaling.ymin = chart.YAxisMin;
				scaling.ymax = chart.YAxisMax;
				scaling.YScalingType = chart.YScaling;
				if ((int)(chart.AutoScalingType & EAutoScalingType.ASC_SEMI_AUTO ) != 0)
				{
					scaling.YAutoScalingType = EAutoScalingType.ASC_SEMI_AUTO;
				}
				else
				{
					scaling.YAutoScalingType = EAutoScalingType.ASC_MANUAL;
				}
			}
		}

		/// <summary>
		/// Same capture for every main chart. Charts whose Name has no map entry are skipped.
		/// </summary>
		protected void SaveScaling()
		{
			foreach (QuantificationSingleChartObserver chart in m_ChartList)
			{
				if (m_ScalingMap.Contains(chart.Name))
				{
					ChartScalingParams scaling = (ChartScalingParams)m_ScalingMap[chart.Name];
					scaling.ymin = chart.YAxisMin;
					scaling.ymax = chart.YAxisMax;
					scaling.YScalingType = chart.YScaling;
					if ((int)(chart.AutoScalingType & EAutoScalingType.ASC_SEMI_AUTO ) != 0)
					{
						scaling.YAutoScalingType = EAutoScalingType.ASC_SEMI_AUTO;
					}
					else
					{
						scaling.YAutoScalingType = EAutoScalingType.ASC_MANUAL;
					}
				}
			}
		}
		/// <summary>
		/// Applies the saved y range and scaling type. The auto mode is applied only while the user
		/// has not changed it on the chart.
		/// </summary>
		protected void SetScaling(QuantificationSingleChartObserver chart)
		{
			if (m_ScalingMap.Contains(chart.Name))
			{
				ChartScalingParams scaling = (ChartScalingParams)m_ScalingMap[chart.Name];
				chart.YAxisMin = scaling.ymin;
				chart.YAxisMax = scaling.ymax;
				chart.YScaling = scaling.YScalingType;
				if (!chart.AutoScalingChangedByUser)
				{
					chart.AutoScalingType = scaling.YAutoScalingType;
				}
			}
		}

		/// <summary>
		/// Example: ResultID 5, ObjectID 7 → (5 &lt;&lt; 32) | 7 = 21474836487. Unsplit charts use
		/// ObjectID 0, so one result yields one key.
		/// </summary>
		private ulong OtherChartID(uint ResultID, uint ObjectID)
		{
			ulong ChartID = ((ulong)ResultID << 32) | (ulong)ObjectID;
			return ChartID;
		}
		/// <summary>
		/// Stored boxed in m_OtherResultsChartsScalingMap and unboxed when read back.
		/// </summary>
		protected struct MinMaxValue
		{
			public double Min;
			public double Max;

			public MinMaxValue(double Min, double Max)
			{
				this.Min = Min;
				this.Max = Max;
			}

		}
		/// <summary>
		/// Creates or reuses the chart for one other-result key. Its selector is the result's first
		/// selector. The y extremes come from the result, or from the object itself when the chart
		/// holds exactly one graph.
		/// </summary>
		protected void CreateSingleOtherChart(SortedList TestList_ExistingCharts, ulong ChartID, IQuantificationResults Res, ArrayList DataGraphs, string sChartName)
		{
			QuantificationSingleChartObserver OtherChart = null;
			string MyChartName = (string)Res.Selectors[0];
			MinMaxValue chartMinMax = new MinMaxValue(Res.GetMinimalPossibleValue(), Res.GetMaximalPossibleValue());
			if (DataGraphs.Count == 1)
			{
				foreach (ResultObject resObj in DataGraphs)
				{
					chartMinMax.Min = resObj.GetSelectorMinPossVal(MyChartName);
					chartMinMax.Max = resObj.GetSelectorMaxPossVal(MyChartName);
					break;
				}
			}

			bool bRegiAtChart = true;
			// Reuse: the chart moves from the pending-removal list into the new map, and its
			// context events are unhooked (CreateOtherCharts hooks them again). It is then moved
			// to the last child index, so children follow creation order.
			if (TestList_ExistingCharts.Contains(ChartID))
			{
				OtherChart = (QuantificationSingleChartObserver)TestList_ExistingCharts[ChartID];
				m_OtherResultsChartsMap.Add(ChartID, OtherChart);
				QuantificationChartContextMenu Context = (QuantificationChartContextMenu)OtherChart.RALVONOContextMenu;
				RemoveContextEvents(ref Context);
				TestList_ExistingCharts.Remove(ChartID);
				m_SizeableChartsLayouter.Controls.SetChildIndex(OtherChart, m_SizeableChartsLayouter.Controls.Count - 1);


				MinMaxValue OldMinMax = (MinMaxValue)m_OtherResultsChartsScalingMap[ChartID];
				// A reused chart is rescaled only if its extremes differ from those applied
				// before.
				bRegiAtChart = (OldMinMax.Min != chartMinMax.Min) || (OldMinMax.Max != chartMinMax.Max);
			}
			else
			{
				OtherChart = new QuantificationSingleChartObserver(m_QEntries, m_ResultsCollection.EventMarkers, Res.PositionMarkerAxisValue, Res.PositionMarkerEnabled, m_CommonScrollManager);
				m_SizeableChartsLayouter.Controls.Add(OtherChart);
				m_OtherResultsChartsMap.Add(ChartID, OtherChart);
				m_OtherResultsChartsScalingMap.Add(ChartID, chartMinMax);
				bRegiAtChart = true;
			}
			if (bRegiAtChart)
			{
				m_OtherResultsChartsScalingMap[ChartID] = chartMinMax;
				// The choice between manual and semi-auto tests the result's own maximum, even
				// when the range came from a single object.
				if (Res.GetMaximalPossibleValue() != 0)
				{
					OtherChart.YAxisMin = chartMinMax.Min;
					OtherChart.YAxisMax = chartMinMax.Max;
					OtherChart.AutoScalingType = EAutoScalingType.ASC_MANUAL;
				}
				else
				{
					OtherChart.AutoScalingType = EAutoScalingType.ASC_SEMI_AUTO;
				}
			}
			// Data and styling are applied on every rebuild, whether the chart is new or reused.
			OtherChart.Init(DataGraphs, MyChartName);
			OtherChart.ChartName = sChartName;
			OtherChart.DoNotShowSelectorName = "";
			OtherChart.BackColor = RALVONOColor.GrayWhite;
			OtherChart.ChartBackColor = Color.White;
			OtherChart.GridColor = RALVONOColor.GrayWhite;
		}


		
		/// <summary>
		/// Rebuilds the charts of all non-main results. The previous map becomes a pending-removal
		/// list; CreateSingleOtherChart takes out every chart it reuses, and whatever is left is
		/// disposed. Unsplit mode gives one chart per result, split mode one chart per graph
		/// object.
		/// </summary>
		protected virtual void CreateOtherCharts(ArrayList OtherGraphList)
		{
			ArrayList CalcList = (ArrayList)m_QEntries.CalculatorSelection.Get();
			
			UpdateResultsMap();
			SortedList TestList_ExistingCharts = m_OtherResultsChartsMap;
			m_OtherResultsChartsMap = new SortedList();
			foreach (IQuantificationResults hack in m_ResultsMap.Values)
			{
				IQuantificationResults Res = (IQuantificationResults)hack;
				ArrayList Graphs = new ArrayList();
				ArrayList ChartNames = new ArrayList();
				ArrayList All = Res.GetAllResultObjects();
				foreach (ResultObject re in All)
				{
					bool bShowChart = true;
					string ChartTitel = (string)Res.Selectors[0];
					// Example: selector "Intensity" and object "Mean" form "Intensity_Mean", the
					// name looked up in OtherGraphList. An object with no matching entry is shown,
					// titled with the selector.
					string ObjName = ChartTitel + '_' + re.Name;
					string Selector = ChartTitel;
					foreach (ROIChannelInfo Info in OtherGraphList)
					{
						if (Info.name == ObjName)
						{
							bShowChart = Info.Selected;
							Selector = Info.Text;
							break;
						}
					}
					// Only selected objects whose payload is an IGraph become curves.
					if (bShowChart && re.Object is IGraph)
					{
						Graphs.Add(re);
						ChartNames.Add(Selector);
					}
				}
				if (Graphs.Count > 0)
				{
					if (false == m_QEntries.Sorting_SplitOtherCharts.Value)
					{
						string sChartName = Res.Name;
						// A result with a single shown graph takes that graph's text as its title
						// instead of the result name.
						if (Graphs.Count == 1)
							sChartName = (string)ChartNames[0];
						CreateSingleOtherChart(TestList_ExistingCharts, OtherChartID((uint)Res.ID, 0), Res, Graphs, sChartName);
					}					
					else
					{
						for (int i = 0; i < Graphs.Count; i++)
						{
							ResultObject Obj = (ResultObject)Graphs[i];
							ArrayList oneGraph = new ArrayList();
							oneGraph.Add(Obj);
							string sChartName1 = (string)ChartNames[i];
							
							CreateSingleOtherChart(TestList_ExistingCharts, OtherChartID((uint)Res.ID, (uint)Obj.SubjectEntry.ID), Res, oneGraph, sChartName1);
						}
					}
				}
			}
			// Leftover charts lose their scaling entry and event hooks, then their menu and the
			// chart are disposed.
			foreach (DictionaryEntry element in TestList_ExistingCharts)
			{
				m_OtherResultsChartsScalingMap.Remove(element.Key);
				QuantificationSingleChartObserver rem = (QuantificationSingleChartObserver)element.Value;
				QuantificationChartContextMenu Context = (QuantificationChartContextMenu)rem.RALVONOContextMenu;
				RemoveContextEvents(ref Context);

				rem.RALVONOContextMenu.Dispose();
				m_SizeableChartsLayouter.Controls.Remove(rem);
				rem.Dispose();
			}

			// Context events are hooked again only in coupled mode, after all reuse is done, so
			// each menu ends with one subscription.
			foreach (DictionaryEntry element in m_OtherResultsChartsMap)
			{
				QuantificationSingleChartObserver rem = (QuantificationSingleChartObserver)element.Value;
				rem.DrawXAxis = !m_CoupleCharts;
				if (m_CoupleCharts)
				{
					QuantificationChartContextMenu Context = (QuantificationChartContextMenu)rem.RALVONOContextMenu;
					AddContextEvents(ref Context);
				}
			}
		}

		/// <summary>
		/// OuterList decides which charts exist, and InnerList decides which series each chart
		/// shows. Outside all-in-one mode, charts are reused by Name for selected outer items,
		/// created with saved scaling for new ones, and disposed for deselected ones. All-in-one
		/// mode disposes the per-item charts once and keeps a single "AllInOne" chart.
		/// </summary>
		protected virtual void CreateGraphs(ArrayList OuterList, ArrayList InnerList, Boolean bAllInOne)
		{
			string InnerStringName = "";
			string OuterStringName = "";
			SortedList OldCharts = new SortedList();
			if (!bAllInOne)
			{
				foreach (QuantificationSingleChartObserver chart in m_ChartList)
				{
					OldCharts.Add(chart.Name, chart);

					// Events are unhooked from every current chart first and hooked again further
					// down for coupled charts, so rebuilding never stacks handlers.
					QuantificationChartContextMenu Context = (QuantificationChartContextMenu)chart.RALVONOContextMenu;
					RemoveContextEvents(ref Context);
				}
				m_ChartList.Clear();
				foreach (ROIChannelInfo OutInfo in OuterList)
				{
					if (OutInfo.Selected)
					{
						if (OldCharts.Contains(OutInfo.name))
						{
							m_ChartList.Add((QuantificationSingleChartObserver)OldCharts[OutInfo.name]);
							OldCharts.Remove(OutInfo.name);
						}
						else
						{
							QuantificationSingleChartObserver DesGraph = new QuantificationSingleChartObserver(m_QEntries, m_ResultsCollection.EventMarkers, m_ResultsCollection.PositionMarkerAxisValue, m_ResultsCollection.PositionMarkerEnabled, m_CommonScrollManager);
							DesGraph.Name = OutInfo.name;
							SetScaling(DesGraph);

							m_ChartList.Add(DesGraph);
							m_SizeableChartsLayouter.Controls.Add(DesGraph);
						}
					}
				}
				foreach (DictionaryEntry element in OldCharts)
				{
					QuantificationSingleChartObserver rem = (QuantificationSingleChartObserver)element.Value;
					rem.RALVONOContextMenu.Dispose();
					m_SizeableChartsLayouter.Controls.Remove(rem);
					rem.Dispose();
				}
				OldCharts.Clear();
			}
			else // All in One
			{
				foreach (QuantificationSingleChartObserver chart in m_ChartList)
				{
					OldCharts.Add(chart.Name, chart);
					QuantificationChartContextMenu Context = (QuantificationChartContextMenu)chart.RALVONOContextMenu;
					RemoveContextEvents(ref Context);
				}
				// Switching into all-in-one removes the per-item charts. An existing "AllInOne"
				// chart is kept.
				if (!OldCharts.Contains("AllInOne"))
				{
					m_ChartList.Clear();
					foreach (DictionaryEntry element in OldCharts)
					{
						QuantificationSingleChartObserver rem = (QuantificationSingleChartObserver)element.Value;
						rem.RALVONOContextMenu.Dispose();
						m_SizeableChartsLayouter.Controls.Remove(rem);
						rem.Dispose();
					}
				}
				OldCharts.Clear();
			}

			// OldCharts is refilled with the surviving charts so the loop below can look them up
			// by name.
			foreach (QuantificationSingleChartObserver chart in m_ChartList)
			{
				OldCharts.Add(chart.Name, chart);
				chart.DrawXAxis = !m_CoupleCharts;
				if (m_CoupleCharts)
				{
					QuantificationChartContextMenu Context = (QuantificationChartContextMenu)chart.RALVONOContextMenu;
					AddContextEvents(ref Context);
				}
			}

			ArrayList AddTheGraphObj = new ArrayList();
			foreach (ROIChannelInfo l in OuterList)
			{
				if (l.Selected == true)
				{
					// The title is a part of the backslash-split name: for example "a\b" gives "a"
					// under the Channels selector and "b" under ROIs.
					string[] names = l.name.Split('\\');
					if (l.SelectorName.Equals("Channels") == true && names.GetLength(0) > 0)
						OuterStringName = names[0];
					if (l.SelectorName.Equals("ROIs") == true && names.GetLength(0) >= 2)
						OuterStringName = names[1];
					foreach (ROIChannelInfo l2 in InnerList)
					{
						if (l2.Selected == true)
						{
							InnerStringName = l2.SelectorName;
							Hashtable sel = new Hashtable();
							sel.Add(l.SelectorName, l.name);
							sel.Add(l2.SelectorName, l2.name);
							// Selects result objects matching both the outer and the inner value.
							// Only IGraph objects are collected.
							ArrayList Res = m_Results.Select(sel, "");

							foreach (ResultObject Re in Res)
								if (Re.Object is IGraph) AddTheGraphObj.Add(Re);
						}
					}

					if (!bAllInOne)
					{
						if (OldCharts.Contains(l.name))
						{
							QuantificationSingleChartObserver SingleChart = (QuantificationSingleChartObserver)OldCharts[l.name];
							// The chart selector is the selector name of the last selected inner
							// item.
							SingleChart.Init(AddTheGraphObj, InnerStringName);
							SingleChart.ChartName = OuterStringName;
							SingleChart.DoNotShowSelectorName = l.SelectorName;
							SingleChart.BackColor = RALVONOColor.GrayWhite;
							SingleChart.ChartBackColor = Color.White;
							SingleChart.GridColor = RALVONOColor.GrayWhite;
							SetScaling(SingleChart);
						}
						// Per-item mode clears the graph list after each outer item. In all-in-one
						// mode graphs from all items accumulate into one list.
						AddTheGraphObj.Clear();
					}
				}
			}

			if (bAllInOne)
			{
				if (!OldCharts.Contains("AllInOne"))
				{
					// The combined chart is created only when there is at least one graph to show.
					if (AddTheGraphObj.Count > 0)
					{
						QuantificationSingleChartObserver AllChart = new QuantificationSingleChartObserver(m_QEntries, m_ResultsCollection.EventMarkers, m_ResultsCollection.PositionMarkerAxisValue, m_ResultsCollection.PositionMarkerEnabled, m_CommonScrollManager);
						AllChart.Name = "AllInOne";

						m_ChartList.Add(AllChart);
						m_SizeableChartsLayouter.Controls.Add(AllChart);
						OldCharts.Add("AllInOne", AllChart);
					}

				}				
				if (OldCharts.Contains("AllInOne"))
				{
					QuantificationSingleChartObserver AllChart = (QuantificationSingleChartObserver)OldCharts["AllInOne"];
					AllChart.Init(AddTheGraphObj, "ROIs");
					AllChart.DoNotShowSelectorName = "";
					AllChart.ChartName = "All in One";
					AllChart.BackColor = RALVONOColor.GrayWhite;
					AllChart.ChartBackColor = Color.White;
					AllChart.GridColor = RALVONOColor.GrayWhite;
					SetScaling(AllChart);

					// After SetScaling, the combined chart's y range is overwritten with the
					// results' extremes. When the maximum is 0 it is switched to ASC_USER instead.
					if (m_Results.GetMaximalPossibleValue() != 0)
					{
						AllChart.YAxisMin = m_Results.GetMinimalPossibleValue();
						AllChart.YAxisMax = m_Results.GetMaximalPossibleValue();
					}
					else
					{
						AllChart.AutoScalingType = EAutoScalingType.ASC_USER;
					}
					AllChart.DrawXAxis = !m_CoupleCharts;
				}
			}
		}

		protected void CreateDisplayArea(bool bResetChartSize)
		{
			__CreateDisplayArea(bResetChartSize);
		}

		private Timer m_CreateDisplayAreaTimer;
		/// <summary>
		/// Consumes the pending reset flag and clears it before layout, so one tick applies one
		/// reset.
		/// </summary>
		private void OnCreateDisplayAreaTimer(object sender, EventArgs e)
		{
			m_CreateDisplayAreaTimer.Stop();
			bool ResetChartSize = m_ResizeDisplayArea;
			m_ResizeDisplayArea = false;
			__CreateDisplayArea(ResetChartSize);
		}

		/// <summary>
		/// Lays out the gallery and charts top to bottom at full width and sizes the layouter to
		/// their total height. It also places the common axis, range bar and scroll bar under the
		/// first chart's plot area. Heights are kept unless a reset is requested, the gallery's
		/// visibility toggled, or the current heights leave empty space.
		/// </summary>
		private void __CreateDisplayArea(bool bResetChartSize)
		{
			int nOtherChartsCount = m_ChartList.Count + m_OtherResultsChartsMap.Count;
			bool bGalleryDisplayed = false;
			bool bGalleryDisplayChanged = bResetChartSize;
			bool bGalleryIsVisible = (m_PanelGallery != null) ? m_PanelGallery.Visible : false;
			// The gallery is shown only if both gallery flags are set and at least one main chart
			// exists.
			if ((m_PanelGallery != null) && m_QEntries.Show_ShowImageGallery.Value && m_QEntries.Sorting_ShowImageGallery.Value && (m_ChartList.Count != 0))
			{
				bGalleryDisplayed = true;
				m_PanelGallery.m_bActive = true;
				m_PanelGallery.Show();
				bGalleryDisplayChanged |= (bGalleryIsVisible == false);
			}
			else if (m_PanelGallery != null)
			{
				bGalleryDisplayed = false;
				m_PanelGallery.m_bActive = false;
				m_PanelGallery.Hide();
				bGalleryDisplayChanged |= (bGalleryIsVisible == true);
			}

			bResetChartSize |= bGalleryDisplayChanged;

			int nSpaceUsedByXAx = 0;
			Graphics XAxisGraphics = this.CreateGraphics();
			m_nHeightXAxis = (m_CommonXAxis != null) ? (int)m_CommonXAxis.CalculateXAxisDrawRectHeight(XAxisGraphics) : 0;
			nSpaceUsedByXAx += m_nHeightXAxis;
			// Space below the scroll panel is reserved for the axis, the scroll bar and a visible
			// range bar.
			nSpaceUsedByXAx += (m_CommonHScroll != null) ? m_CommonHScroll.Height : 0;
			nSpaceUsedByXAx += ((m_CommonRangeSelectionBar != null) && (m_CommonRangeSelectionBar.Visible)) ? m_CommonRangeSelectionBar.Height : 0;


			Size size = new Size(this.Width, this.Height - nSpaceUsedByXAx);
			m_MainChartContainer.Size = size;
			m_MainChartContainer.Location = new Point(0, 0);

			// With no charts the layouter collapses to zero size, and only the axis is redrawn.
			if (nOtherChartsCount == 0)
			{
				m_SizeableChartsLayouter.Size = new Size(0,0);
				RedrawXAxis();
				return;
			}

			int MinChartHeight = 0;
			int MinGalleryHeight = m_DefGalleryHeight - m_nChartYDist;
			Size niceSize;
			niceSize = new Size(0,0);

			int nChartWidth = 0;
			int AddHeight = m_MainChartContainer.Height - (bGalleryDisplayed ? MinGalleryHeight + m_nChartYDist: 0);
			// Reset height = max(130, available / count − gap). Example: 600 px and 3 charts →
			// 600/3 − 3 = 197. With 6 charts → 97 → 130, so the layouter grows taller than the
			// panel and scrolls.
			MinChartHeight = AddHeight / nOtherChartsCount;
			MinChartHeight -= m_nChartYDist;
			MinChartHeight = Math.Max(m_DefChartHeight, MinChartHeight);
			nChartWidth = Math.Max(m_MinChartWidth, m_MainChartContainer.Width - 16);


			// Children are sorted by chart name before positions are assigned.
			SortLayouter();


			int x_pos = 0;
			int y_pos = 0;
			int AddWidth3 = nChartWidth;

			if (!bResetChartSize)
			{
				int ChartHeights = 0;
				int ChartCount = 0;
				foreach (Control ctrl in m_SizeableChartsLayouter.Controls)
				{
					ChartHeights += (ctrl.Height + m_nChartYDist);
					ChartCount++;
				}
				int AddCharts = ChartCount;
				// Forces a reset when the kept heights plus gaps don't fill the panel. Example:
				// two 100 px charts give 206 < 600 − 2, so both are enlarged.
				if (ChartHeights < m_MainChartContainer.Height - AddCharts)
				{
					bResetChartSize = bGalleryDisplayChanged = true;
				}
			}
			foreach (Control ctrl in m_SizeableChartsLayouter.Controls)
			{
				int nNewHeightPlusDist = 0;
				ctrl.Location = new Point(x_pos, y_pos);
				if (ctrl is QuantificationGalleryObserver)
				{
					int ji = AddWidth3;
					// Gallery height is 0 when hidden, the default height minus one gap when its
					// visibility just changed, else its current height. The size itself is applied
					// in the later gallery loop.
					int ji2 = (!bGalleryDisplayed ) ? 0 : bGalleryDisplayChanged ? MinGalleryHeight : ctrl.Height;
					niceSize = new Size(ji, ji2);
					nNewHeightPlusDist = (niceSize.Height > 0) ? niceSize.Height + m_nChartYDist : 0;
				}
				else
				{
					int kl = AddWidth3;
					int ki = bResetChartSize ? MinChartHeight : ctrl.Height;
					Size chartSize = new Size(kl, ki);
					if (ctrl.Size != chartSize)
					{
						ctrl.Size = chartSize;
					}
					nNewHeightPlusDist = ctrl.Height + m_nChartYDist;
				}
				y_pos += nNewHeightPlusDist;
			}

			// In coupled mode the first single chart's plot area defines where the common axis,
			// range bar and scroll bar sit. The same left edge and width are kept to align the
			// gallery.
			foreach (Control ctrl in m_SizeableChartsLayouter.Controls)
			{
				if (m_CoupleCharts && ctrl is QuantificationSingleChartObserver)
				{
					QuantificationSingleChartObserver qCtrl = (QuantificationSingleChartObserver)ctrl;
					x_pos = qCtrl.ChartArea.Left;
					AddWidth3 = qCtrl.ChartArea.Width;

					// The axis area spans the whole scroll panel height, plus the range bar when
					// it is shown.
					Rectangle ImaginaryRect = new Rectangle(qCtrl.ChartArea.Left, m_MainChartContainer.Top, qCtrl.ChartArea.Width, m_MainChartContainer.Height);

					int nRangeBarHeight = 0;
					if ((m_CommonRangeSelectionBar != null) && (m_CommonRangeSelectionBar.Visible))
					{
						m_CommonRangeSelectionBar.Location = new Point(qCtrl.ChartArea.Left, m_MainChartContainer.Bottom);
						m_CommonRangeSelectionBar.Width = qCtrl.ChartArea.Width;
						ImaginaryRect.Height += m_CommonRangeSelectionBar.Height;
						nRangeBarHeight = m_CommonRangeSelectionBar.Height;
					}
				
					m_CommonXAxis.ChartArea = ImaginaryRect;
					m_CommonXAxis.TheTransform = m_ScaleTransformXAxis;

					m_CommonHScroll.Location = new Point(qCtrl.ChartArea.Left, m_MainChartContainer.Bottom + m_nHeightXAxis + nRangeBarHeight);
					m_CommonHScroll.Width = qCtrl.ChartArea.Width;

					break; // There is only one Graph with the x-Axis. 
				}
			}

			// The gallery is aligned to the plot area's left and width. Uncoupled, x_pos stays 0
			// and the width stays the full chart width.
			foreach (Control ctrl in m_SizeableChartsLayouter.Controls)
			{
				if (ctrl is QuantificationGalleryObserver)
				{
					ctrl.Location = new Point(x_pos, ctrl.Location.Y);
					int jk = AddWidth3;
					int jk2 = niceSize.Height;
					niceSize = new Size(jk, jk2);
					if (ctrl.Size != niceSize)
					{
						ctrl.Size = niceSize;
					}
				}
			}
			m_SizeableChartsLayouter.Location = new Point(0, 0);
			// This size sets the scroll extent of the scroll panel.
			m_SizeableChartsLayouter.Size = new Size(nChartWidth, y_pos);
			RedrawXAxis();
		}

		/// <summary>
		/// Exchange sort of the first m_ChartList.Count children by ChartName, ascending, with the
		/// culture-aware string.CompareTo. Only pairs in which both children are single charts are
		/// compared and swapped.
		/// </summary>
		private void SortLayouter()
		{
			int i_Count = m_ChartList.Count;
			for (int i = 0; i < (i_Count - 1); i++)
			{
				for (int j = i_Count - 1; i < j; j--)
				{
					if ((m_SizeableChartsLayouter.Controls[i] is QuantificationSingleChartObserver) && (m_SizeableChartsLayouter.Controls[j] is QuantificationSingleChartObserver))
					{
						QuantificationSingleChartObserver Ct0 = (QuantificationSingleChartObserver)m_SizeableChartsLayouter.Controls[i];
						QuantificationSingleChartObserver Ct1 = (QuantificationSingleChartObserver)m_SizeableChartsLayouter.Controls[j];
						if (Ct0.ChartName.CompareTo(Ct1.ChartName) > 0)
						{
							m_SizeableChartsLayouter.Controls.SetChildIndex(Ct0, j);
							m_SizeableChartsLayouter.Controls.SetChildIndex(Ct1, i);
						}
					}
				}
			}
		}
		#endregion

		#region Control
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			// Size changes keep the user's chart heights unless they leave empty space.
			CreateDisplayArea(false);
		}

		protected override void OnVisibleChanged( EventArgs e)
		{
			base.OnVisibleChanged(e);

			// Only the first time the panel becomes visible are the heights reset; later
			// visibility changes keep them.
			bool bResetChartSize = false;
			if (m_WasNeverVisible)
			{
				m_WasNeverVisible = false;
				bResetChartSize = true;
			}
			CreateDisplayArea(bResetChartSize);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The common axis is painted on this panel's own surface, below the scroll panel.
			PaintXAxis(e.Graphics);
		}

		#endregion
		#endregion

		#region Chart Reordering
		// Chart Reordering
		
		
		Cursor m_CursorResize = Cursors.HSplit;
		/// <summary>
		/// Control whose bottom gap the mouse is over, set by MouseMove and cleared on mouse up or
		/// double click.
		/// </summary>
		Control m_ChartResize = null;

		bool m_WasNeverVisible = true;
		/// <summary>
		/// Reset flag consumed by OnCreateDisplayAreaTimer.
		/// </summary>
		bool m_ResizeDisplayArea = true;
		
		/// <summary>
		/// Sets the dragged control's height to mouse y minus its top, at least 20 px, then
		/// restacks all children. When dragging up would leave the panel partly empty, the
		/// shortfall is added back to this control if nothing is below it, otherwise to the
		/// controls below.
		/// </summary>
		private void ResizeChart(int nBottomPos)
		{
			if (m_ChartResize != null)
			{
				if (m_SizeableChartsLayouter.Cursor == m_CursorResize)
				{
					bool bLayouterSizeExceedChart = nBottomPos > m_SizeableChartsLayouter.Height;
					
					int nSumChartSizes = 0;
					foreach (Control ct in m_SizeableChartsLayouter.Controls)
					{
						nSumChartSizes += ct.Height + m_nChartYDist;
					}
					int nNewHeight = nBottomPos - m_ChartResize.Top;
					nNewHeight = Math.Max(nNewHeight, m_MinChartHeight);
					
					
					int nUseUpSpace = 0;
					if (nNewHeight < m_ChartResize.Height) // dragged up
					{
						// Example: panel 600, three 200 px charts (sum with gaps 609), first
						// dragged to 150. Space needed without it = 600 − (609 − 200) = 191, and
						// the shortfall = 191 − 150 − 3 = 38. Each of the two charts below grows
						// by 38.
						int nRequiredSizeWithoutChart = Math.Max(0, m_MainChartContainer.Height - (nSumChartSizes - m_ChartResize.Height));
						nUseUpSpace = Math.Max(0, nRequiredSizeWithoutChart - nNewHeight - m_nChartYDist);
					}

					if (nNewHeight != m_ChartResize.Height)
					{
						if (nUseUpSpace > 0)
						{
							int CtrlsBelowCount = 0;
							foreach (Control ct in m_SizeableChartsLayouter.Controls)
							{
								CtrlsBelowCount += (ct.Top > m_ChartResize.Bottom) ? 1 : 0;
							}
							if (CtrlsBelowCount == 0)
							{
								nNewHeight += nUseUpSpace;
							}
						}
						m_ChartResize.Height = nNewHeight;

						int y_pos = 0;

						int nCountOfControls = 0;
						int UsedUpSpace = 0;
						foreach (Control ctrl in m_SizeableChartsLayouter.Controls)	
						{
							nCountOfControls++;
							ctrl.Top = y_pos;
							if (nUseUpSpace > 0 && ctrl.Top > m_ChartResize.Bottom)
							{
								int UseUpNow = nUseUpSpace;
								// The last control also receives the part of nUseUpSpace not yet
								// used by the controls above it.
								if (nCountOfControls == m_SizeableChartsLayouter.Controls.Count)
								{
									UseUpNow += (nUseUpSpace - UsedUpSpace);
								}
								if (UseUpNow > 0)
								{
									ctrl.Height += UseUpNow;
								}
								UsedUpSpace += UseUpNow;
							}
							y_pos = ctrl.Top + ctrl.Height + m_nChartYDist;
						}
						// The layouter height follows the restacked total so the scroll extent
						// stays in step.
						m_SizeableChartsLayouter.Height = y_pos;
					}
				}
			}
		}

		
		#endregion

		/// <summary>
		/// Hooks the export and range commands of a chart's menu to this panel. Callers always
		/// unhook first, so each menu carries one subscription.
		/// </summary>
		private void AddContextEvents(ref QuantificationChartContextMenu Context)
		{
			if (Context != null)
			{
				Context.EventExportAllJpegCommand += new EventHandler( Context_EventExportJpegCommand );
				Context.EventExportAllTiffCommand += new EventHandler( Context_EventExportTiffCommand );
				Context.EventRangeSelectionAdd += new EventHandler(Context_EventRangeSelectionAdd);
				Context.EventRangeSelectionRemove += new EventHandler(Context_EventRangeSelectionRemove);
			}
		}
		/// <summary>
		/// Removal matches handlers by target and method, so a new delegate instance removes the
		/// one added before.
		/// </summary>
		private void RemoveContextEvents(ref QuantificationChartContextMenu Context)
		{
			if (Context != null)
			{
				Context.EventExportAllJpegCommand -= new EventHandler( Context_EventExportJpegCommand );
				Context.EventExportAllTiffCommand -= new EventHandler( Context_EventExportTiffCommand );
				Context.EventRangeSelectionAdd -= new EventHandler(Context_EventRangeSelectionAdd);
				Context.EventRangeSelectionRemove -= new EventHandler(Context_EventRangeSelectionRemove);
			}
		}

		#region Mouse
		private void OnSizeableChartsLayouterMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pos = e.Location;
			// Applies the final drag position, then disarms the resize.
			ResizeChart(pos.Y);
			m_SizeableChartsLayouter.Cursor = Cursors.Default;
			m_ChartResize = null;
		}

		private void OnSizeableChartsLayouterMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pos = e.Location;
			Cursor NewCursor = Cursors.Default;
			// While the resize cursor is shown and the left button is held, the drag continues.
			// Otherwise each chart and gallery is hit-tested for the gap band under its bottom
			// edge, which arms m_ChartResize.
			if (m_SizeableChartsLayouter.Cursor == m_CursorResize && e.Button == MouseButtons.Left)
			{
				NewCursor = m_CursorResize;
			}
			else
			{
				foreach (Control ctrl in m_SizeableChartsLayouter.Controls)
				{
					if (ctrl is QuantificationSingleChartObserver || ctrl is QuantificationGalleryObserver)
					{
						if (pos.X >= ctrl.Left && pos.X <= ctrl.Right && pos.Y >= ctrl.Bottom && pos.Y <= ctrl.Bottom + m_nChartYDist)
						{
							NewCursor = m_CursorResize;
							m_ChartResize = ctrl;
							break;
						}
					}
				}
			}
			if (m_SizeableChartsLayouter.Cursor != NewCursor)
			{
				m_SizeableChartsLayouter.Cursor = NewCursor;
			}
			// Resizing runs live on every move with the left button held. ResizeChart acts only
			// while the resize cursor is shown.
			if (e.Button == MouseButtons.Left)
			{
				ResizeChart(pos.Y);
			}
		}

		/// <summary>
		/// Double-clicking a gap resets every chart to the default layout.
		/// </summary>
		private void OnSizeableChartsLayouterMouseDblClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_ChartResize != null)
			{
				if (m_SizeableChartsLayouter.Cursor == m_CursorResize)
				{
					CreateDisplayArea(true);
					m_SizeableChartsLayouter.Cursor = Cursors.Default;
					m_ChartResize = null;
				}
			}
		}

		#endregion
		private void m_PanelGallery_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Control panel = (Control)sender;
			// Moving over the gallery sets its cursor to the default one.
			panel.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Reads every marker's world x range from the bar into a list of TwoValues and stores it
		/// in the range selection entry. The observer then runs at once, and each range is written
		/// to the trace output.
		/// </summary>
		protected void OnCommonRangeSelectionEventDataChanged(object sender, System.EventArgs e)
		{
			if (m_CommonRangeSelectionBar != null)
			{
				int nNumRangeControls = m_CommonRangeSelectionBar.NumberOfRangeMarkers;
				ArrayList list = new ArrayList();
				Trace.WriteLine("New Range Selection:");
				for (int i = 0; i < nNumRangeControls; ++i)
				{
					double x1 = 0, x2 = 0;
					m_CommonRangeSelectionBar.GetXWorldDataRange(i, ref x1, ref x2);
					Trace.WriteLine("    Range Selection " + i + ": x1 = " + x1.ToString("F5") + ", x2 = " + x2.ToString("F5"));
					TwoValues vals = new TwoValues(x1,x2);
					list.Add(vals);
				}

				if (m_RangeSelectionEntry != null)
				{
					m_RangeSelectionEntry.Set(list);
					m_Observer.Update();
				}
			}
		}

		/// <summary>
		/// The bar's limits come from the common axis transform's world range, and its visible
		/// window from the view. Showing the bar changes the reserved space, so the layout runs
		/// again.
		/// </summary>
		private void AddRangeSelectionControl()
		{
			if ((m_CommonRangeSelectionBar != null) && (m_CommonXAxis.TheTransform != null))
			{
				double x_min = m_CommonXAxis.TheTransform.m_xmin;
				double x_max = m_CommonXAxis.TheTransform.m_xmax;
				m_CommonRangeSelectionBar.MinimumWorldRange = 0;
				m_CommonRangeSelectionBar.Minimum = x_min;
				m_CommonRangeSelectionBar.Maximum = x_max;

				GlobalChartDimensions DimInfo = (GlobalChartDimensions)m_QEntries.GlobalChartDimensionEntry.Get();
				m_CommonRangeSelectionBar.MinimumVisible = DimInfo.ViewXMin;
				m_CommonRangeSelectionBar.MaximumVisible = DimInfo.ViewXMax;

				m_CommonRangeSelectionBar.Visible = true;
				CreateDisplayArea(false);
				this.Invalidate();
				this.Update();
			}
		}

		private void AddRangeSelection(double x1, double x2, bool bGenerateEvent)
		{
			if ((m_CommonRangeSelectionBar != null) && (this.Controls.Contains(m_CommonRangeSelectionBar)))
			{
				if (!m_CommonRangeSelectionBar.Visible)
				{
					AddRangeSelectionControl();
				}
				int nNumOfRangeMarkers = m_CommonRangeSelectionBar.NumberOfRangeMarkers;
				// x1 = x2 = 0 requests default placement, so an explicit range of exactly (0, 0)
				// is never placed as given. The first marker spans the whole bar. Later ones halve
				// the last marker and take its upper half up to Maximum. Example: bar 0..100, last
				// 20..60 → last becomes 20..40, new 40..100.
				if ((0 == x1) && (0 == x2))
				{
					if (nNumOfRangeMarkers == 0)
					{
						x1 = m_CommonRangeSelectionBar.Minimum;
						x2 = m_CommonRangeSelectionBar.Maximum;
					}
					else
					{
						m_CommonRangeSelectionBar.GetXWorldDataRange(nNumOfRangeMarkers - 1, ref x1, ref x2);
						x2 = x1 + (x2 - x1) / 2;
						m_CommonRangeSelectionBar.SetWorldXDataRangeWithoutEvent(nNumOfRangeMarkers - 1, x1, x2);
						x1 = x2;
						x2 = m_CommonRangeSelectionBar.Maximum;
					}
				}

				m_CommonRangeSelectionBar.AddControl(x1, x2);
				if (bGenerateEvent)
				{
					LMSMultipleRangeBar.RangeDataArgs args = new LMSMultipleRangeBar.RangeDataArgs();
					args.X1 = x1;
					args.X2 = x2;
					// The new marker's index equals the count before it was added.
					args.index = nNumOfRangeMarkers;
					args.Action = ERangeBarAction.RB_ADD;
					OnCommonRangeSelectionEventDataChanged(m_CommonRangeSelectionBar, args);
				}
			}
		}

		public void AddRangeSelection(bool bGenerateEvent)
		{
			AddRangeSelection(0,0, bGenerateEvent);
		}

		public void RemoveRangeSelection(bool bGenerateEvent)
		{
			if ((m_CommonRangeSelectionBar != null))
			{
				// The active marker is removed, or the last one when none is active.
				int nRemoveIndex =  m_CommonRangeSelectionBar.ActiveControl();
				if (nRemoveIndex == -1)
				{
					nRemoveIndex = m_CommonRangeSelectionBar.NumberOfRangeMarkers - 1;
				}
				m_CommonRangeSelectionBar.RemoveControl(nRemoveIndex);

				if (bGenerateEvent)
				{
					LMSMultipleRangeBar.RangeDataArgs args = new LMSMultipleRangeBar.RangeDataArgs();
					args.X1 = 0;
					args.X2 = 0;
					args.index = 0;
					args.Action = ERangeBarAction.RB_ADD;
					OnCommonRangeSelectionEventDataChanged(m_CommonRangeSelectionBar, args);
				}

				// Once no marker is left the bar is hidden, and the layout runs again to free its
				// space.
				if (m_CommonRangeSelectionBar.NumberOfRangeMarkers == 0)
				{
					m_CommonRangeSelectionBar.Visible = false;
					CreateDisplayArea(false);
				}
			}
		}

		/// <summary>
		/// Brings the bar to match the given lists. Existing markers are repositioned without
		/// events, missing ones are appended, and extra ones are removed one at a time, each
		/// removal taking the active marker if any, else the last. listVal2 must hold at least
		/// listVal1.Count values. Example: 3 markers and 1 value → marker 0 moved, two removed.
		/// </summary>
		public void PositionRangeSelections(List<double> listVal1, List<double> listVal2)
		{
			if ((m_CommonRangeSelectionBar != null))
			{
				if (!m_CommonRangeSelectionBar.Visible)
				{
					AddRangeSelectionControl();
				}

				int nNumNewRangeMarkers = listVal1.Count;
				int i = 0;
				for (i = 0; i < nNumNewRangeMarkers; ++i)
				{
					if (i == m_CommonRangeSelectionBar.NumberOfRangeMarkers)
					{
						AddRangeSelection(listVal1[i], listVal2[i], false);
					}
					else
					{
						m_CommonRangeSelectionBar.SetWorldXDataRangeWithoutEvent(i, listVal1[i], listVal2[i]);
					}
				}
				int nNumToRemove = m_CommonRangeSelectionBar.NumberOfRangeMarkers - i;
				for (int j = 0; j < nNumToRemove; ++j)
				{
					RemoveRangeSelection(false);
				}

			}
		}
	}
}
