#region using directives

using System;
using System.Windows.Forms;
using VelmeTro.GUI;

#endregion using directives

namespace ChartControl
{
	/// <summary>
	/// Summary description for ScrollData.
	/// </summary>
	public class ScrollData : EventArgs
	{
		public float	NewStartDrawingPoint ;
		public float	NewEndDrawingPoint;
		public double	Length;
		public double	InitialWorldMin;
		public double	InitialWorldMax;
		public double	VisibleWorldMin;
		public double	VisibleWorldMax;
		public int		HScrollPos;
		public int      VScrollPos;
	}
	
	/// <summary>
	/// Summary description for ChartScrollManager.
	/// </summary>
	public class ChartScrollManager : IDisposable
	{
		#region class members
		//	the user world coordinates fpr scrolling
		private double		m_wInitialMin ; 
		private double		m_wInitialMax ; 
		// Chart Area start and end display position
		private float		m_pInitialStart;
		private float		m_pInitialEnd;

		// visible user world coordinates
		private double		m_wVisibleMin; 
		private double		m_wVisibleMax; 
		// visible start and end display position
		private float		m_pCurStart ;
		private float		m_pCurEnd;
		// scrollbar handling
		private double		m_VirtualLength;
		
		private bool		m_bEnableZoom;
		private int			m_HScrollPos;
		private int			m_VScrollPos;
		private LMSHScrollBar		m_HScrollbar ;
		private LMSVScrollBar		m_VScrollbar ;
		private Control		m_AssociatedControl;
		#endregion
		#region Constructor
		public ChartScrollManager(LMSHScrollBar HScroller, Control associatedControl)
		{
			m_HScrollbar = HScroller;
			m_AssociatedControl = associatedControl;
			m_HScrollbar.ValueChanged += new EventHandler(OnHScrollValueChanged);
			m_pCurStart = m_pCurEnd = 0;
		}
		public ChartScrollManager(LMSVScrollBar VScroller, Control associatedControl)
		{
			m_VScrollbar = VScroller;
			m_AssociatedControl = associatedControl;
			m_VScrollbar.ValueChanged += new EventHandler(OnVScrollValueChanged);
			m_pCurStart = m_pCurEnd = 0;
		}
		public event EventHandler EventScrollDataChanged;

		#endregion
		#region Flow
        /// <summary>
        /// Function to have access to the dispose
        /// </summary>
		public void Dispose()
		{
			if ( m_HScrollbar != null )
				m_HScrollbar.ValueChanged -= new EventHandler(OnHScrollValueChanged);

			if ( m_VScrollbar != null )
				m_VScrollbar.ValueChanged -= new EventHandler(OnVScrollValueChanged);
		}

        /// <summary>
        /// Handles the horizontal scroll bar changed
        /// </summary>
		private void OnHScrollValueChanged(object sender, EventArgs e)
		{
			// The horizontal bar moves content left, so the drawing start goes back by the bar
			// value while the end keeps the full virtual length after it.
			m_pCurStart =  m_pInitialStart - m_HScrollbar.Value;   
            m_pCurEnd	=  (float)(m_pCurStart + m_VirtualLength);
			m_HScrollPos =  m_HScrollbar.Value;
			// re-calcule the Min & Max of X-self according to the current
			// Chart Area Start & End Points
			Update();        
		
		}
		private void OnVScrollValueChanged(object sender, EventArgs e)
		{
			// The vertical bar moves the drawing start forward by the bar value, the opposite
			// direction of the horizontal bar.
			m_pCurStart =  m_pInitialStart + m_VScrollbar.Value;   
            m_pCurEnd	=  (float)(m_pCurStart + m_VirtualLength);
			m_VScrollPos =  m_VScrollbar.Value;
			// re-calcule the Min & Max of X-self according to the current
			// Chart Area Start & End Points
			Update();        
		}
		/// <summary>
		///  raise event to let owner update..
		/// </summary>
		private void Update()
		{
			// Without zoom nothing is raised or repainted, so scrolling has no visible effect.
			if(m_bEnableZoom)
			{
				ScrollData oData = new ScrollData();
				oData.InitialWorldMax = m_wInitialMax;
				oData.InitialWorldMin = m_wInitialMin;
				oData.VisibleWorldMax = m_wVisibleMax;
				oData.VisibleWorldMin = m_wVisibleMin;
				oData.NewStartDrawingPoint = m_pCurStart;
				oData.NewEndDrawingPoint = m_pCurEnd;
				oData.Length = m_VirtualLength;
				oData.HScrollPos = m_HScrollPos;
				oData.VScrollPos = m_VScrollPos;

				if ( EventScrollDataChanged != null )
					EventScrollDataChanged(this,oData);

				if(m_AssociatedControl != null ) // zooming has been done
				{
					m_AssociatedControl.Invalidate();
					// Update after Invalidate forces the repaint now, so the chart follows the
					// scroll bar while it is dragged.
					m_AssociatedControl.Update();
				}
			}
		}

		private bool CheckMinMax()
		{
			bool bRet = true;
			bRet &= (m_wVisibleMax > m_wVisibleMin);
			bRet &= (m_wInitialMax > m_wInitialMin);
			// Scrolling is only meaningful when the visible range is a true part of the initial
			// range on at least one side.
			bRet &= (m_wVisibleMax < m_wInitialMax || m_wVisibleMin > m_wInitialMin);

			if(m_HScrollbar != null)
			{
				if(bRet)
					m_HScrollbar.Visible = true;
				else
					m_HScrollbar.Visible = false;
			}

			return bRet;
		}
		/// <summary>
		/// Calculates the new length of the chart.
		/// </summary>
		public void CalcNewLength()
		{
			m_VirtualLength = 0;
			try
			{
				double dRatio = 1;
				if ( m_wVisibleMax - m_wVisibleMin != 0)
					dRatio = (m_wInitialMax - m_wInitialMin) / (m_wVisibleMax - m_wVisibleMin);
				m_VirtualLength = dRatio * Math.Abs(m_pInitialEnd - m_pInitialStart);
			}
			catch{}
		}	

        /// <summary>
        /// Sets the position of the both scrollbars.
        /// </summary>
        /// <param name="pos"></param>
		public void SetScrollPos(int pos)
		{
			if(m_HScrollbar != null)
					m_HScrollbar.Value = Math.Min(Math.Max(m_HScrollbar.Minimum, pos),m_HScrollbar.Maximum);
			if(m_VScrollbar != null)
					m_VScrollbar.Value = Math.Min(Math.Max(m_VScrollbar.Minimum, pos),m_VScrollbar.Maximum);
		}
		/// <summary>
		/// initialize the scrollbar
		/// </summary>
		public void InitScrollbar()
		{
			int pos = 0;
			if(m_HScrollbar != null)
			{   
				// Calculate length of diagram
				CalcNewLength();
				// The bar position is the visible start as a share of the initial range times the
				// virtual length, e.g. 25 of 100 over 1600 gives 400.
				pos = (int)(
					((m_wVisibleMin - m_wInitialMin) / (m_wInitialMax - m_wInitialMin) ) * m_VirtualLength );

				// scrolling area maximum
				m_HScrollbar.Maximum = (int)Math.Round(m_VirtualLength, 0);
				
				// no scrolling necessary
				if ( (m_pInitialEnd - m_pInitialStart) >= m_VirtualLength)
				{	
					m_HScrollbar.Visible = false;
					//set to 0
					m_HScrollbar.Value = 0;
				}	
				else //allow scrolling
				{	
					// One page is the visible pixel span, and a small step is a tenth of it.
					m_HScrollbar.LargeChange = (int)(Math.Abs(m_pInitialEnd - m_pInitialStart) + 1);
					m_HScrollbar.SmallChange = m_HScrollbar.LargeChange / 10;

					m_HScrollbar.Visible = true;

					m_HScrollbar.Value = pos;
				}

				m_pCurStart	=  m_pInitialStart - m_HScrollbar.Value;     
				m_pCurEnd	=  (float)(m_pCurStart + m_VirtualLength);
			}
			// Unlike the horizontal bar, the vertical bar is only set up when CheckMinMax passes,
			// and otherwise keeps its old state.
			if(m_VScrollbar != null && CheckMinMax())
			{
			// Calculate length of diagram
				CalcNewLength();
				pos = (int)(
					((m_wVisibleMin - m_wInitialMin) / (m_wInitialMax - m_wInitialMin) ) * m_VirtualLength );

				// scrolling area maximum
				m_VScrollbar.Maximum = (int)Math.Round(m_VirtualLength, 0);
				
				// no scrolling necessary
				if ( (m_pInitialEnd - m_pInitialStart) >= m_VirtualLength)
				{	
					m_VScrollbar.Visible = false;
					//set to 0
					m_VScrollbar.Value = 0;
				}	
				else //allow scrolling
				{	
					m_VScrollbar.LargeChange = (int)(Math.Abs(m_pInitialEnd - m_pInitialStart) + 1);
					m_VScrollbar.SmallChange = m_VScrollbar.LargeChange / 10;

					m_VScrollbar.Visible = true;

					m_VScrollbar.Value = pos;
				}

				m_pCurStart	=  (float)m_pInitialStart + m_VScrollbar.Value;     
				m_pCurEnd	=  (float)(m_pCurStart + m_VirtualLength);
			}
		}
		#endregion
		#region properties
		public float Start 
		{
			get {return m_pCurStart;}
		}
		public float End
		{
			get {return m_pCurEnd;}
		}

		public double VisibleMin
		{
			set 
			{
				if (m_wVisibleMin != value)
				{
					m_wVisibleMin = value;
				}
			}
		}
		public double VisibleMax
		{
			set 
			{
				if (value != m_wVisibleMax)
				{
					m_wVisibleMax = value;
				} 
			}
		}
		public float InitialStartPoint
		{
			set 
			{
				if (!m_pInitialStart.Equals(value))
				{
					m_pInitialStart = value;
				}
			}
		}
		public float InitialEndPoint
		{
			set
			{
				if (!m_pInitialEnd.Equals(value))
				{
					m_pInitialEnd = value;
				}
			}
		}

		public double InitialMax
		{
			set 
			{
				if (value != m_wInitialMax)
				{
					m_wInitialMax = value;			
				} 
				// Without zoom the visible range always follows the initial range, so setting
				// InitialMin and InitialMax is enough.
				if(!m_bEnableZoom)
				{
					m_wVisibleMax = m_wInitialMax;
				}
			}
		}
		public double InitialMin
		{
			set 
			{
				if (value != m_wInitialMin)
				{
					m_wInitialMin = value;
				}
				if(!m_bEnableZoom)
				{
					m_wVisibleMin = m_wInitialMin;
				}
			}
		}
		public bool EnableZoom
		{
			get{return m_bEnableZoom;}
			set{m_bEnableZoom = value;}
		}
		#endregion
	}
}
