using System;
using SoftwarePatterns;
using VelmeTro.GUI;

namespace Quantification
{
	/// <summary>
	/// Couples the common horizontal scrollbar of the quantification charts with the shared x
	/// range: the bar shows where the view (ViewXMin..ViewXMax) lies in the whole range
	/// (GlobalXMin..GlobalXMax), and moving it moves the view, keeping its width. The bar is
	/// visible only while the view is narrower than the whole range.
	/// </summary>
	public class QuantificationChartScrollManager : IDisposable
	{
		/// <summary>
		/// Scroll steps over the part of the whole range the view can move across.
		/// </summary>
		private const int m_nSteps = 1000;

		private LMSHScrollBar m_HScrollbar = null;
		private ITSubjectEntry<GlobalChartDimensions> m_DimensionEntry = null;
		private IObserver m_Observer = null;
		private bool m_bInitializing = false;

		public QuantificationChartScrollManager(LMSHScrollBar HScroller, ITSubjectEntry<GlobalChartDimensions> DimensionEntry)
		{
			m_HScrollbar = HScroller;
			m_DimensionEntry = DimensionEntry;
			m_HScrollbar.ValueChanged += new EventHandler(OnHScrollValueChanged);

			m_Observer = SubjectManager.CreateObserver("QuantificationChartScrollManager");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(m_DimensionEntry);
			InitScrollbar();
		}

		private void OnUpdateObserver(object sender, EventArgs e)
		{
			InitScrollbar();
		}

		/// <summary>
		/// Sets the bar from the shared range without moving the view.
		/// </summary>
		public void InitScrollbar()
		{
			GlobalChartDimensions gd = m_DimensionEntry.Value;
			double dGlobalSpan = gd.GlobalXMax - gd.GlobalXMin;
			double dViewSpan = gd.ViewXMax - gd.ViewXMin;
			m_bInitializing = true;
			if (dViewSpan <= 0 || dGlobalSpan <= dViewSpan)
			{
				m_HScrollbar.Value = 0;
				m_HScrollbar.Visible = false;
			}
			else
			{
				m_HScrollbar.Minimum = 0;
				m_HScrollbar.Maximum = m_nSteps;
				// The thumb shows the share of the view in the whole range.
				m_HScrollbar.LargeChange = Math.Max(1, (int)(m_nSteps * dViewSpan / dGlobalSpan));
				m_HScrollbar.SmallChange = Math.Max(1, m_HScrollbar.LargeChange / 10);
				m_HScrollbar.Value = (int)Math.Round((gd.ViewXMin - gd.GlobalXMin) / (dGlobalSpan - dViewSpan) * m_nSteps);
				m_HScrollbar.Visible = true;
			}
			m_bInitializing = false;
		}

		/// <summary>
		/// Moves the view to the bar position: 0 puts its start on GlobalXMin, the last step its
		/// end on GlobalXMax.
		/// </summary>
		private void OnHScrollValueChanged(object sender, EventArgs e)
		{
			if (m_bInitializing)
				return;
			GlobalChartDimensions gd = (GlobalChartDimensions)m_DimensionEntry.Value.Clone();
			double dViewSpan = gd.ViewXMax - gd.ViewXMin;
			double dGlobalSpan = gd.GlobalXMax - gd.GlobalXMin;
			if (dViewSpan <= 0 || dGlobalSpan <= dViewSpan)
				return;
			gd.ViewXMin = gd.GlobalXMin + (dGlobalSpan - dViewSpan) * m_HScrollbar.Value / m_nSteps;
			gd.ViewXMax = gd.ViewXMin + dViewSpan;
			m_DimensionEntry.Value = gd;
			SubjectManager.Update();
		}

		public void Dispose()
		{
			m_HScrollbar.ValueChanged -= new EventHandler(OnHScrollValueChanged);
			m_Observer.Dispose();
		}
	}
}
