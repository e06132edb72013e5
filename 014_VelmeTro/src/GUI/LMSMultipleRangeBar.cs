/*
 * Lays out a row of RangeBar child controls along a horizontal world axis, by default 400 to 800,
 * and keeps each bar's world range and pixel position in step. World values become pixels through
 * one scale factor taken from the visible range and the client width less a 2-pixel border, so
 * every resize, bound change or visible-range change re-places the bars. Bars sit in m_List from
 * left to right; each bar's Index must equal its list position, because handlers look bars up by
 * that Index. User edits come back through the bars' events, which refresh every bar's neighbour
 * limits and then raise one of this control's events. A separate stepper bar with the fixed index
 * 999 can replace the visible bars while step mode is on.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using VelmeTro.SubControls;
using VelmeTro.Drawing;
using VelmeTro.GUI;
using VelmeTro.Pattern;
using VelmeTro.General;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Summary description for MultipleRangeBar.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LMSMultipleRangeBar), "LMSMultipleRangeBar.bmp")]
	public class LMSMultipleRangeBar : System.Windows.Forms.Control
	{
		#region member

		/// <summary>
		/// Smallest width and height OnResize lets the control shrink to.
		/// </summary>
		private int				m_MinWidth        = 20;
        private int				m_MinHeight       = 14;
		double m_wXmin;                             /// minimal world spektrum value
		double m_wXmax;                             /// maximal world spektrum value
		/// <summary>
		/// Spektrum value at left visible point
		/// </summary>
		double m_wXminVisible;
		/// <summary>
		/// Spektrum value at right visible point
		/// </summary>
		double m_wXmaxVisible;
		/// <summary>
		/// spektrum value per scalepoint
		/// </summary>
		double m_dXScaleFactor;

		/// <summary>
		/// RangeBar children ordered left to right, with bar i's Index equal to i; neighbour checks
		/// read X2World of i-1 and X1World of i+1.
		/// </summary>
		protected ArrayList m_List;

		/// <summary>
		/// Bar count, written only by AddControl(x1, x2) and RemoveControl, so it can lag behind
		/// m_List.Count after CreateControls or AddControl().
		/// </summary>
		private int				m_nNumOfControls;
		/// <summary>
		/// Equal bar width and gap width from CalculateStartupDrawingDims.
		/// </summary>
		private int				m_FirstControlWidth;
		private int				m_FirstSpaces;

		/// <summary>
		/// List position of the bar the Space key last moved to; OnControlActivated also sets it so
		/// cycling continues from a clicked bar.
		/// </summary>
		private int				m_Counter;
		/// <summary>
		/// Direction flags for the Space-key ping-pong in ProcessCmdKey; only one is true after
		/// each press.
		/// </summary>
		private bool			bBackward;
		private bool			bForward;

		/// <summary>
		/// Index given to the stepper bar, so GetXWorldDataRange and UpdateWorldData can tell it
		/// apart from list bars.
		/// </summary>
		int    m_StepperID         = 999;
		private RangeBar		m_StepperRangeBar;

		/// <summary>
		/// hide the ranges and show the stepper range
		/// </summary>
		private bool			m_bStepMode;

		/// <summary>
		/// the index of the pattern which is in stepper mode
		/// </summary>
		private int				m_nStepperIndex;
		
		bool						m_bSizableRanges = true;
		bool						m_bAllowMouseWheel = true;
		/// <summary>
		/// BackColor saved while the control is disabled and put back when it is enabled again.
		/// </summary>
		System.Drawing.Color		m_BackColor = RALVONOColor.AgateGray;
		private RALVONOContextMenu		m_ContextMenu = null;
		/// <summary>
		/// Smallest world width GetValidRange allows between x1 and x2.
		/// </summary>
		private double				m_MinWorldRange = 5.0f;
		#endregion



		#region constryctor
		/// <summary>
		/// Sets up a double-buffered, owner-painted control with an empty bar list, world and
		/// visible ranges both set to 400..800, and Space cycling starting forward.
		/// </summary>
		public LMSMultipleRangeBar()
		{
			Text = this.ToString();
			base.ResizeRedraw = true;

			SetStyle(System.Windows.Forms.ControlStyles.UserPaint
			  | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
			  | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

			m_List = new ArrayList();
			m_dXScaleFactor		= 1.0;
			m_wXmin				= 400;
			m_wXmax				= 800;
			m_wXminVisible		= m_wXmin;
			m_wXmaxVisible		= m_wXmax;

			BackColor = RALVONOColor.AgateGray;
			bBackward = false;
			bForward = true;
			m_StepperRangeBar = null;
		}

		#endregion

		#region methods


		/// <summary>
		/// Passes the same screen minimum to every current bar; bars added later keep their own
		/// default.
		/// </summary>
		public void SetMinimumScreenRange(float range)
		{
			if (m_List != null)
			{
				foreach (RangeBar rngBar in m_List)
				{
					rngBar.MinRange = range;
				}
			}
		}


		private void InitializeComponent()
		{
			this.BackColor = Color.Silver;
		}
		/// <summary>
		/// Detaches this control's four handlers from each bar before disposing it, so a disposed
		/// bar can't call back; the list is empty afterwards.
		/// </summary>
		public void RemoveAllRangeBars()
		{
			if (m_List != null)
			{
				RangeBar rngBar;
				for (int i = 0; i < m_List.Count; ++i)
				{
					rngBar = (RangeBar) m_List[i];
					rngBar.EventValuesByInteractionChanged   -= new System.EventHandler(this.OnRangeValuesChangedByInteraction);
					rngBar.EventControlActivated -= new System.EventHandler(this.OnControlActivated);
					rngBar.EventRangeValuesChanged       -= new System.EventHandler(this.OnRangeValuesChanged);
					rngBar.DoubleClick                   -= new System.EventHandler(this.OnRangeBarDoubleClick);
					rngBar.Dispose();
				}
				m_List.Clear();
			}
		}
		/// <summary>
		/// Replaces all bars with `counts` new ones, indexed 0..counts-1, then spreads them evenly
		/// with CalculateStartupDrawingDims. World values are not set here.
		/// </summary>
		public void CreateControls(int counts)
		{
			RemoveAllRangeBars();
			for (int i = 0; i < counts; ++i)
			{
				RangeBar rng = new RangeBar(this);
				rng.Parent = this;
				rng.EventValuesByInteractionChanged   += new System.EventHandler(this.OnRangeValuesChangedByInteraction);
				rng.EventControlActivated += new System.EventHandler(this.OnControlActivated);
				rng.EventRangeValuesChanged       += new System.EventHandler(this.OnRangeValuesChanged);
				rng.DoubleClick                   += new System.EventHandler(this.OnRangeBarDoubleClick);
				rng.Index = i;
				m_List.Add(rng);
			}
			CalculateStartupDrawingDims();
		}
		/// <summary>
		/// Appends one bar at the right end with the current Sizable setting. It gets no position
		/// or world values until a SetWorldXDataRange call.
		/// </summary>
		public void AddControl()
		{
			RangeBar rng = new RangeBar(this);
			rng.Parent = this;
			rng.Sizable = m_bSizableRanges;
			rng.EventValuesByInteractionChanged   += new System.EventHandler(this.OnRangeValuesChangedByInteraction);
			rng.EventControlActivated += new System.EventHandler(this.OnControlActivated);
			rng.EventRangeValuesChanged       += new System.EventHandler(this.OnRangeValuesChanged);
			rng.DoubleClick                   += new System.EventHandler(this.OnRangeBarDoubleClick);
			rng.Index = m_List.Count;
			m_List.Add(rng);
			Invalidate();
		}	

		/// <summary>
		/// Appends a bar and places it at world x1..x2 right away. The public SetWorldXDataRange
		/// skips the neighbour check, so the caller must keep x1 at or above the previous bar's
		/// X2World.
		/// </summary>
		public void AddControl(double x1, double x2)
		{
			RangeBar rng = new RangeBar(this);
			rng.Parent = this;
			rng.EventValuesByInteractionChanged   += new System.EventHandler(this.OnRangeValuesChangedByInteraction);
			rng.EventControlActivated += new System.EventHandler(this.OnControlActivated);
			rng.EventRangeValuesChanged       += new System.EventHandler(this.OnRangeValuesChanged);
			rng.DoubleClick                   += new System.EventHandler(this.OnRangeBarDoubleClick);
            rng.Index = m_List.Count;
			// Records the current drawable width so OnResize has a base for rescaling this bar's
			// pixels.
			rng.m_OldRangeWidth = ClientRectangle.Width-2;
			rng.Location = new Point(0,2);
			rng.X1World = x1;
			rng.X2World = x2;
			m_List.Add(rng);
			m_nNumOfControls = m_List.Count;
			SetWorldXDataRange(m_List.Count-1, x1, x2);
			Invalidate();
		}

		/// <summary>
		/// Out-of-range indexes are ignored. Removal shifts later bars left in the list, so their
		/// Index is renumbered to match; handlers are detached before the bar is disposed.
		/// </summary>
		public void RemoveControl(int index)
		{
			if (m_List.Count == 0)
			{ return; }
			if ((index < 0)||(index >= m_List.Count))
			{ return; }
			RangeBar rng = (RangeBar) m_List[index];
			rng.EventValuesByInteractionChanged   -= new System.EventHandler(this.OnRangeValuesChangedByInteraction);
			rng.EventControlActivated -= new System.EventHandler(this.OnControlActivated);
			rng.EventRangeValuesChanged       -= new System.EventHandler(this.OnRangeValuesChanged);
			rng.DoubleClick                   -= new System.EventHandler(this.OnRangeBarDoubleClick);
			m_List.RemoveAt(index);
			for (int i = index; i < m_List.Count; ++i)
			{
				((RangeBar) m_List[i]).Index = i;
			}
			rng.Dispose();
			m_nNumOfControls = m_List.Count;
		    Invalidate();
		}
		
		/// <summary>
		/// refresh the RangeBarParameters and draw areas after a World2Pixel scaling has changed (e.g. after world min or max has changed)
		/// </summary>
		/// <param name="index">the index of the range bar</param>
		/// <see cref="Minimum"> Minimum is a propertie which sets the world minimum value</see>
		/// <see cref="Maximum"/>Maximum is a propertie which sets the world maximum value</see>
		public void RefreshRangeBarParams(int index)
		{
			// Re-applies a bar's stored world range so its pixel position follows the current
			// scale. Because the call below runs the neighbour check, a bar that fails
			// IsValidRange keeps its old pixels.
			double x1 = 0.0;
			double x2 = 0.0;
			if (IsValidIndex(index))
			{
				GetXWorldDataRange(index, ref x1, ref x2);
				SetWorldXDataRangeWithoutEvent(index, x1, x2);
			}
		}

		/// <summary>
		/// Core setter: converts both world ends to pixels, then updates the left end, the right
		/// end or both, and resizes the bar to match. With bWithoutEvent, OnRangeValuesChanged is
		/// detached while the bar is changed, so any EventRangeValuesChanged raised then doesn't
		/// reach it. When the range check fails, nothing changes and nothing is redrawn.
		/// </summary>
		private void SetWorldXDataRange(int index, double x1, double x2, bool bWithoutEvent, bool bSkipRangeCheck, bool bUpdateLeft, bool bUpdateRight)
		{
			// Converts both ends before the check, from the visible range and current width; for
			// example, with visible 400..800 and width 402 the factor is 1.0, so world 500 maps to
			// pixel 101.
			float x1_s = (float)TransWorldToScreen_X(x1);
			float x2_s = (float)TransWorldToScreen_X(x2);
			if ((bSkipRangeCheck)||(IsValidRange(index, x1, x2)))
			{
				if (IsValidIndex(index))
				{
					RangeBar rng = (RangeBar) m_List[index];
					if (bWithoutEvent)
					{
					    rng.EventRangeValuesChanged -= new System.EventHandler(this.OnRangeValuesChanged);
					}
					rng.X1Pixel = bUpdateLeft ? x1_s : rng.X1Pixel;
					rng.X1World = bUpdateLeft ? x1   : rng.X1World;
					
					rng.X2Pixel = bUpdateRight ? x2_s : rng.X2Pixel;
					rng.X2World = bUpdateRight ? x2   : rng.X2World;

					// Width is cast to int, so fractional pixel spans are truncated.
					rng.Size	  = new System.Drawing.Size((int)(rng.X2Pixel-rng.X1Pixel), rng.Height);
					rng.Location = new Point((int)rng.X1Pixel, rng.Location.Y);
					if (bWithoutEvent)
					{
					    rng.EventRangeValuesChanged         += new System.EventHandler(this.OnRangeValuesChanged);
					}
				}
			    Invalidate();
			    Update();
			}
		}

		/// <summary>
		/// The only public setter that runs IsValidRange: x2 must exceed x1 and stay inside the
		/// neighbours and Minimum/Maximum.
		/// </summary>
		public void SetWorldXDataRangeWithoutEvent(int index, double x1, double x2)
		{
			SetWorldXDataRange(index, x1, x2, true, false, true, true);
		}

		/// <summary>
		/// Moves only the left end when bUpdateLeft is true, otherwise only the right end; the
		/// neighbour check is skipped.
		/// </summary>
		public void SetWorldXDataRange(int index, double x1, double x2, bool bUpdateLeft)
		{
			SetWorldXDataRange(index, x1, x2, false, true, bUpdateLeft, bUpdateLeft ? false : true);
		}
		/// <summary>
		/// Moves both ends with no neighbour check, and change events stay attached.
		/// </summary>
		public void SetWorldXDataRange(int index, double x1, double x2)
		{
			SetWorldXDataRange(index, x1, x2, false, true, true, true);
		}



		/// <summary>
		/// Returns false and leaves x1 and x2 untouched for negative or unknown indexes. A valid
		/// list index takes precedence over the stepper ID.
		/// </summary>
		public bool GetXWorldDataRange(int index, ref double x1, ref double x2)
		{
			bool bRet = false;
			if (index < 0 )
			{
			    return bRet;
			}

			if (IsValidIndex(index))
			{
				RangeBar rng = (RangeBar) m_List[index];	
				x1 = rng.X1World;
				x2 = rng.X2World;
				bRet = true;
			}
			else if (index == m_StepperID)
			{
				x1 = m_StepperRangeBar.X1World;
				x2 = m_StepperRangeBar.X2World;
				bRet = true;
			}
			return bRet;
		}
		/// <summary>
		/// hides the range bar controls
		/// </summary>
		/// <param name="">the index of the range bar</param>
		/// <returns>true if OK</returns>
		public bool HideControls(int iStart, int iEnd)
		{
			bool bRet = false;
			if (m_List.Count == 0)
			{
			    return bRet;
			}

			if (iStart >= iEnd)
			{
			    return bRet;
			}

			if ((iStart < 0)||(iEnd > (m_List.Count - 1)))
			{
			    return bRet;
			}

			for (int i = iStart; i <= iEnd; i++)
			{
				RangeBar rng = (RangeBar) m_List[i];	
				if (rng.Visible)
				{
				    rng.Visible = false;
				}
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// Shows only the bar at nIndex and hides all the others; OnPaint uses this to isolate the
		/// stepper's bar in step mode.
		/// </summary>
		public bool HideControls(int nIndex)
		{
			bool bRet = false;
			if (m_List.Count == 0)
			{
			    return bRet;
			}

			if ((nIndex < 0) || (nIndex > (m_List.Count - 1)))
			{
			    return bRet;
			}

			for (int i = 0; i < m_List.Count; i++)
			{
				RangeBar rng = (RangeBar) m_List[i];	
				if (i != nIndex)
				{
				   rng.Visible = false;
				}
				else
				{
				   rng.Visible = true;
				}
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// Makes every bar visible and returns true whenever the list is not empty.
		/// </summary>
		public bool ShowControls()
		{
			bool bRet = false;
			if (m_List.Count == 0)
			{
			   return bRet;
			}

			for (int i = 0; i < m_List.Count; i++)
			{
				RangeBar rng = (RangeBar) m_List[i];	
				if (!rng.Visible)
				{
				   rng.Visible = true;
				}
				bRet = true;
			}
			return bRet;
		}
		private bool IsValidIndex(int index)
		{
			if ((index < 0)||(index >= m_List.Count))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Requires x2 &gt; x1. For a valid index it also requires x1 ≥ the left limit (Minimum or
		/// the previous bar's X2World) and x2 ≤ the right limit (Maximum or the next bar's
		/// X1World). An invalid index passes on x2 &gt; x1 alone.
		/// </summary>
		private bool IsValidRange(int index, double x1, double x2)
		{
			bool bRet = true;
			if (!(bRet &= ((x2 - x1) > 0)))
			{ 
				return bRet;
			}

			if (IsValidIndex(index))
			{
				if (m_List.Count == 1)
				{
					bRet &= (x1 >= this.Minimum);
					bRet &= (x2 <= this.Maximum);
				}
				if (m_List.Count > 1)
				{
					if (index == 0)
					{
						RangeBar rngRight = (RangeBar) m_List[index + 1];
						bRet &= (x1 >= (double)this.Minimum);
						bRet &= (x2 <= rngRight.X1World);
					}
					else
					{
						if ((index > 0)&&(index < (m_List.Count - 1)))
						{
							RangeBar rngRight = (RangeBar) m_List[index + 1];
							RangeBar rngLeft = (RangeBar) m_List[index - 1];
							bRet &= x1 >= rngLeft.X2World;
							bRet &= (x2 <= rngRight.X1World);
						}
						else if (index == (m_List.Count -1))
						{
							RangeBar rngLeft = (RangeBar) m_List[index - 1];
							bRet &=(x1 >= rngLeft.X2World);
							bRet &=(x2 <= this.Maximum);
						}
					}
				}
			}
			return bRet;
		}
		/// <summary>
		/// Clamps x1 and x2 into the same neighbour limits IsValidRange uses, and keeps the width
		/// at least m_MinWorldRange.
		/// </summary>
		public void GetValidRange(int index, ref double x1, ref double x2)
		{
			RangeBar rng;
			RangeBar rng1;
			double left = 0.0;
			double right= 0.0;
			if (IsValidIndex(index))
			{
				if (m_List.Count == 1)
				{
					left = Minimum;
					right = Maximum;
				}
				if (m_List.Count > 1)
				{
					if (index == 0)
					{
						rng = (RangeBar) m_List[index + 1];
						left = Minimum;
						right = rng.X1World;
					}
					else if ((index > 0)&&(index < (m_List.Count - 1)))
					{
						rng = (RangeBar) m_List[index + 1];
						rng1 = (RangeBar) m_List[index - 1];
						left = rng1.X2World;
						right = rng.X1World;
					}
					else if (index == (m_List.Count -1))
					{
						rng1 = (RangeBar) m_List[index - 1];
						left = rng1.X2World;
						right = Maximum;
					}
				}
			}
			// Example: bar 0 of 2, Minimum 400, next bar starting at 600, minimum width 5. Input
			// 380..610 becomes 400..600. Input 598..599 becomes 598..603, because the
			// minimum-width floor is applied after the right limit.
			x1 = Math.Min(Math.Max(left, x1), right);
			x2 = Math.Max(Math.Min(right, x2), x1 + m_MinWorldRange);
		}

		/// <summary>
		/// Splits the drawable width into 2n+1 equal parts: n bars with n+1 gaps between and around
		/// them. Example: width 402 gives 400, and 3 bars give 7 parts of 57 (integer division), so
		/// bars start at 57, 171 and 285, each 57 wide and 15 high at y = 2.
		/// </summary>
		private void CalculateStartupDrawingDims()
		{
			int nParts			 = m_List.Count + 1;
			int nTotalParts      = nParts + m_List.Count;
			m_FirstSpaces		 = m_FirstControlWidth = (ClientRectangle.Width-2)/nTotalParts;
			int nOffset			 = m_FirstSpaces;
			if (m_List.Count == 0)
			{
			    return;
			}

			RangeBar curRangeBar;
			for (int i=0; i<m_List.Count; i++)
			{
				curRangeBar			 = (RangeBar) m_List[i];
				curRangeBar.Size	 = new System.Drawing.Size(m_FirstControlWidth, 15);
				curRangeBar.Location = new Point(nOffset, 2);
				curRangeBar.X1Pixel	 = nOffset;
				curRangeBar.X2Pixel	 = nOffset + m_FirstControlWidth;
				curRangeBar.m_OldRangeWidth = ClientRectangle.Width-2;
				nOffset += m_FirstSpaces + m_FirstControlWidth;
                curRangeBar.Index = i;
			}
		}
		/// <summary>
		/// Refreshes the drag limits of every bar after any one has moved, because each bar's
		/// limits depend on its neighbours.
		/// </summary>
		private void UpdateMinMax()
		{
			for (int i= 0; i < m_List.Count; i++)
			{
				UpdateRangeBarMinMax(i);
			}
		}
		/// <summary>
		/// Sets a bar's XMaxLeft/XMaxRight from its neighbours: Minimum or the previous bar's
		/// X2World on the left, Maximum or the next bar's X1World on the right. The two-bar and
		/// more-than-two-bar branches give the same limits.
		/// </summary>
		public void UpdateRangeBarMinMax(int curIndex)
		{
			if (m_List.Count == 0)
			{ 
				return ; 
			}
			else if (curIndex < 0 || curIndex >= m_List.Count)
			{
				return ;
			}
			else if (curIndex == m_StepperID)
			{
				curIndex = 0;
			}
			RangeBar current = (RangeBar) m_List[curIndex];	
			if ((curIndex >= 0)&&(curIndex < m_List.Count))
			{
				if (m_List.Count == 1)
				{
					current.XMaxLeft = Minimum;
					current.XMaxRight = Maximum;
				}
				if (m_List.Count == 2)
				{
					if (curIndex == 0)
					{
						RangeBar right = (RangeBar) m_List[curIndex+1];
						current.XMaxLeft = Minimum;
						current.XMaxRight = right.X1World;
					}
					if (curIndex == 1)
					{
						RangeBar left = (RangeBar) m_List[curIndex - 1];
						current.XMaxRight = Maximum;
						current.XMaxLeft = left.X2World;
					}
				}
				if (m_List.Count > 2) 
				{
					if (curIndex == 0)
					{
						RangeBar right = (RangeBar) m_List[curIndex+1];
						current.XMaxLeft = Minimum;
						current.XMaxRight = right.X1World;
					}
					else if ((curIndex > 0)&&(curIndex < m_List.Count - 1))
					{
						RangeBar left = (RangeBar) m_List[curIndex - 1];
						RangeBar right = (RangeBar) m_List[curIndex+1];
						current.XMaxLeft = left.X2World;
						current.XMaxRight = right.X1World;
					}
					else if (curIndex == (m_List.Count - 1))
					{
						RangeBar left = (RangeBar) m_List[curIndex-1];
						current.XMaxLeft = left.X2World;
						current.XMaxRight = Maximum;
					}
				}
			}
		}
		/// <summary>
		/// Payload for every event this control raises: the bar's world ends, its index (999 for
		/// the stepper) and the action that caused the event. Subscribers get it typed as EventArgs
		/// and must cast.
		/// </summary>
		public class RangeDataArgs : EventArgs
		{
			public double X1;
			public double X2;
			public int index;
			public ERangeBarAction Action;
		}

	    public event EventHandler EventMouseDown;
		public event EventHandler EventMouseMove;
		public event EventHandler EventMouseUp;
	
		public event EventHandler EventDataChanged;
		public event EventHandler EventKeyUp;
		public event EventHandler EventKeyDown;
	
	    public event EventHandler EventMouseWheel;
	
		public event EventHandler EventStepperWorldDataChanged;
	    public event EventHandler EventRangeBarDoubleClick;

		/// <summary>
		/// Reads the bar's current world range and raises one event. Stepper changes always go to
		/// EventStepperWorldDataChanged. Other bars use the event matching the action, and any
		/// action not listed goes to EventDataChanged.
		/// </summary>
		private void UpdateWorldData(int index, ERangeBarAction eAction)
		{
			double x1 = 0.0;
			double x2 = 0.0;
			GetXWorldDataRange(index, ref x1, ref x2);
			RangeDataArgs args = new RangeDataArgs();
			args.X1 = x1;
			args.X2 = x2;
			args.index = index;
			args.Action = eAction;
			if (index == m_StepperID)
			{
				if (EventStepperWorldDataChanged != null)
				{
					EventStepperWorldDataChanged(this, args);
				}
			}
				// check for precise event type
			else 
			{
				switch (eAction)
				{
					case ERangeBarAction.MOUSE_DOWN:
						if (EventMouseDown != null)
						{
							EventMouseDown(this, args);
						}
						break;
					case ERangeBarAction.MOUSE_MOVE:
						if (EventMouseMove != null)
						{
							EventMouseMove(this, args);
						}
						break;
					case ERangeBarAction.MOUSE_UP:
						if (EventMouseUp != null)
						{
							EventMouseUp(this, args);
						}
						break;
					case ERangeBarAction.KEY_DOWN:
						if (EventKeyDown != null)
						{
							EventKeyDown(this, args);
						}
						break;
					case ERangeBarAction.KEY_UP:
						if (EventKeyUp != null)
						{
							EventKeyUp(this, args);
						}
						break;
					case ERangeBarAction.MOUSE_WHEEL:
						if (EventMouseWheel != null)
						{
							EventMouseWheel(this, args);
						}
						break;
					default:
						if (EventDataChanged != null)
						{
							EventDataChanged(this, args);
						}
						break;
				}
			}
		}
		/// <summary>
		/// Only clears Active on every bar whose Index differs from nIndex; it does not set the
		/// target bar active.
		/// </summary>
		private void SetActiveRangeBar(int nIndex)
		{
			for (int i=0; i < m_List.Count; i++)
			{
				RangeBar rng = (RangeBar) m_List[i];
				if ((rng.Active) && (rng.Index != nIndex))
				{
					rng.Active = false;
				}
			}
		}
		/// <summary>
		/// Sets the chosen bar active first, then clears the others, so exactly one list bar is
		/// active afterwards.
		/// </summary>
		public void ActivateRangeBar(int nIndex)
		{
			if (nIndex >= 0 && nIndex < m_List.Count)
			{
				RangeBar rng = (RangeBar) m_List[nIndex];
				rng.Active = true;
				SetActiveRangeBar(nIndex);
				Refresh();
			}
		}
		/// <summary>
		/// Returns the first list position whose bar is active, or -1 when none is.
		/// </summary>
		public int ActiveControl()
		{
			int index = -1;
			for (int i = 0; i < m_List.Count; ++i)
			{
				if (IsActiveRangeBar(i))
				{
					index = i;
					break;
				}
			}
			return index;
		}
		/// <summary>
		/// Limits are refreshed before the event goes out, so subscribers and the bars see
		/// neighbour bounds that already include the move.
		/// </summary>
		private void OnRangeValuesChangedByInteraction(object sender, EventArgs e)
		{
			RangeBar.DataMessageArgs args = (RangeBar.DataMessageArgs) e;
			UpdateMinMax();
			UpdateWorldData(args.index, args.eInterAction);
		}
		/// <summary>
		/// Syncs m_Counter with the clicked bar so the next Space press moves on from it.
		/// </summary>
		private void OnControlActivated(object sender, EventArgs e)
		{
			RangeBar.EventControlActivatedArgs args = (RangeBar.EventControlActivatedArgs) e;
			int index = args.index;
			m_Counter = index;
			SetActiveRangeBar(index);
		}
		private void OnRangeValuesChanged(object sender, EventArgs e)
		{
			RangeBar.DataMessageArgs args = (RangeBar.DataMessageArgs) e;
			UpdateMinMax();
			UpdateWorldData(args.index, args.eInterAction);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();	
		}

		/// <summary>
		/// Step mode is applied here on every paint: in step mode only the bar at m_nStepperIndex
		/// stays visible, and otherwise all bars are shown again.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			System.Drawing.Graphics g = e.Graphics;
			// Set up lighting colors depending if we are enabled or not.
			RALVONOColor color = new RALVONOColor(Enabled);
			GraphicsPath path = new GraphicsPath();
			if (m_bStepMode)
			{
				this.HideControls(m_nStepperIndex);
			}
			else
			{
				this.ShowControls();
			}
			if (m_List.Count != 0)
			{
				for (int i=0; i < m_List.Count; i++)
				{
					RangeBar rng = (RangeBar) m_List[i];
					if (rng.Visible)
					{
						// Each visible bar's rectangle, shrunk by one pixel, is added to a single
						// path that is not cleared, so each shadow render draws all rectangles
						// added so far.
						Rectangle rect = rng.Bounds;
						rect.Size = new Size(rect.Width-1, rect.Height-1);
						path.AddRectangle(rect);
						// Draw the bottom/right shadow
						Shadow shadow = new Shadow(path, Shadow.ShadowStyle.BottomRight);
						shadow.Enabled = Enabled;
						shadow.Render(g, color.GetColor(Color.FromArgb(45, 49, 52)), color.GetColor(Color.FromArgb(12, 14, 13)));
					}
				}
			}
		}
		/// <summary>
		/// Scales every bar's pixel ends by newWidth/oldWidth so the bars keep their relative
		/// places. Example: old width 400 and new width 600 give a factor of 1.5, so pixels 57..114
		/// become 85.5..171 and the width becomes 85. The new width is then stored as the next
		/// base.
		/// </summary>
		protected override void OnResize(System.EventArgs e) 
		{	
			base.OnResize(e);
			if (m_List != null)
			{
				for (int i = 0; i < m_List.Count; i++)
				{
					RangeBar rng = (RangeBar) m_List[i];
					rng.X1Pixel = ((float) (this.ClientRectangle.Width - 2)/((float) rng.m_OldRangeWidth))*rng.X1Pixel;
					rng.X2Pixel = ((float) (this.ClientRectangle.Width - 2)/(float) rng.m_OldRangeWidth)*rng.X2Pixel;
					rng.Size = new System.Drawing.Size((int)(rng.X2Pixel - rng.X1Pixel), rng.Height);
					rng.Location = new Point((int)rng.X1Pixel, rng.Location.Y);
					rng.m_OldRangeWidth = this.ClientRectangle.Width-2;
				}
			}
			
			// Just trying to prevent user from making control too small
			int nHeight = Math.Max(Size.Height, m_MinHeight);
			int nWidth = Math.Max(Size.Width, m_MinWidth);
			Size = new System.Drawing.Size(nWidth, nHeight);
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent) 
		{
			// Let base do its thing and then redo our manual background coloring
			base.OnPaintBackground(pevent);

			// Get the Graphics object - easier to use
			Graphics gr = pevent.Graphics;

			// Draw our own background, plus the border around the edge
			gr.FillRectangle(new SolidBrush(BackColor), ClientRectangle); // This handles any background - even if user changes it
			gr.DrawRectangle(new Pen(Color.Black), ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width-1, ClientRectangle.Height-1);
		}

		/// <summary>
		/// Stores the user's BackColor when the control is disabled and shows the disabled gray
		/// instead; enabling puts the stored color back.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e) 
		{
			base.OnEnabledChanged(e);
            RALVONOColor color = new RALVONOColor(Enabled);	    
			if (!Enabled)
			{
				m_BackColor = BackColor;
				BackColor = color.GetAgateGray();
			}
			else
			{
				BackColor = m_BackColor;
			}
			
		}

		/// <summary>
		/// A right click shows the control's own context menu at the click point; the standard
		/// ContextMenu property is hidden and always returns null.
		/// </summary>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) 
		{
			base.OnMouseUp(e);

			if ((e.Button == MouseButtons.Right) && (m_ContextMenu != null))
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}
		}
		/// <summary>
		/// With no bars, every command key is reported as handled. A Space key-down (0x100 is
		/// WM_KEYDOWN) moves focus back and forth across the bars. With 3 bars, the sequence from
		/// bar 0 is 1, 2, 1, 0, 1, and so on.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			if (m_List.Count <= 0)
				return true;
			RangeBar active = (RangeBar) m_List[0];;
			if (msg.Msg == 0x100 && keyData == Keys.Space)
			{ 
				// Toggle Controls
				if (m_List.Count > 0)
				{
					// The direction flips at either end before the step, so the counter turns
					// around instead of running off the list.
					if (m_Counter == m_List.Count - 1)
					{
						bBackward = true;
						bForward = false;
					}
					if (m_Counter == 0)
					{
						bForward = true;
						bBackward = false;
					}
					if (bForward)
					{
						++m_Counter;
					}
					if (bBackward)
					{
						--m_Counter;
					}
					// If the counter falls outside the list, focus stays on the first bar.
					if ((m_Counter >= 0)&&(m_Counter < m_List.Count))
					{
						active = (RangeBar) m_List[m_Counter];
					}
					active.Focus();
					UpdateMinMax();
					// Reports the newly focused bar as a KEY_DOWN event with its current world
					// range.
					UpdateWorldData(active.Index, ERangeBarAction.KEY_DOWN);
				}
				return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		/// <summary>
		/// Matches on the bar's Index rather than list position, and scans the whole list.
		/// </summary>
		private bool IsActiveRangeBar(int index)
		{
			bool rRet = false;
			foreach (RangeBar rng in m_List)
			{
                if ((rng.Index == index) && rng.Active)
				{
					rRet = true;
				}
			}
			return rRet;
		}
		#region Stepper
		/// <summary>
		/// sets the controls into stepper mode, e.g. hides the ranges and shows a range with steps (for the stepper EP)
		/// </summary>
		/// <param name="nIndex"></param>
		/// <param name="nSteps"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="bandwidth"> should be used instead of step width</param> 
		/// <param name="stepsize"> could be replaced by bandwidth</param> 
		/// <param name="bWithEvent"> raises Range changed Event (usefull for the stepper)</param>
		/// <param name="ShowSteps"> shows ranges wish other color</param>
		/// <returns></returns>
		public bool SetStepMode(int nIndex, int nSteps, double min, double max, 
			double bandwidth, double stepsize, bool bWithEvent, bool ShowSteps)
		{
			bool bRet = false;
			try
			{
			if (m_List.Count == 0)
			{ 
				return bRet; 
			}
			if (min >= max)
			{
				return bRet ;
			}
			if (min < this.Minimum || max > this.Maximum)
			{
				return bRet;
			}
			if ((nIndex < 0)||(m_List.Count <= nIndex))
			{
				return bRet ; 
			}
			m_bStepMode     = true;
			m_nStepperIndex = nIndex;

			float x1_s = (float)TransWorldToScreen_X(min);
			float x2_s = (float)TransWorldToScreen_X(max);

			RangeBar rng = (RangeBar) m_List[nIndex];	
			// The stepper bar is built only once and reused until ResetStepMode disposes it. Its
			// Index of 999 routes its changes to EventStepperWorldDataChanged.
			if (m_StepperRangeBar == null)
			{
				m_StepperRangeBar = new RangeBar(this);
				m_StepperRangeBar.EventValuesByInteractionChanged   += new System.EventHandler(this.OnRangeValuesChangedByInteraction);
				m_StepperRangeBar.EventControlActivated += new System.EventHandler(this.OnControlActivated);
				m_StepperRangeBar.EventRangeValuesChanged       += new System.EventHandler(this.OnRangeValuesChanged);
				m_StepperRangeBar.DoubleClick                   += new System.EventHandler(this.OnRangeBarDoubleClick);

				m_StepperRangeBar.Index = m_StepperID;
				m_StepperRangeBar.EnumDrawingMode = eRangeBarDrawingMode.Discrete;
				Controls.Add(m_StepperRangeBar);
			}
			// Without bWithEvent, OnRangeValuesChanged is detached while the stepper's values are
			// set and re-attached afterwards.
			if (!bWithEvent)
			{
				m_StepperRangeBar.EventRangeValuesChanged -= new System.EventHandler(this.OnRangeValuesChanged);
			}

			// ShowSteps only controls whether the stepper is visible; step mode still hides the
			// other bars either way.
			m_StepperRangeBar.Visible     = ShowSteps;
			m_StepperRangeBar.StepsToDraw = nSteps;
			m_StepperRangeBar.XMaxLeft = this.Minimum;
			m_StepperRangeBar.XMaxRight = this.Maximum;
			m_StepperRangeBar.X1Pixel   = x1_s;
			m_StepperRangeBar.X2Pixel   = x2_s;
			m_StepperRangeBar.X1World   = min;
			m_StepperRangeBar.X2World   = max;
			m_StepperRangeBar.BandWidth  = bandwidth;
			m_StepperRangeBar.StepSize = stepsize;
			m_StepperRangeBar.Size		= new System.Drawing.Size((int)(m_StepperRangeBar.X2Pixel-m_StepperRangeBar.X1Pixel), m_StepperRangeBar.Height);
			m_StepperRangeBar.Location = new Point((int)m_StepperRangeBar.X1Pixel, 2);
			if (!bWithEvent)
			{
				m_StepperRangeBar.EventRangeValuesChanged         += new System.EventHandler(this.OnRangeValuesChanged);				
			}
			bRet = true;
			Invalidate();
			Update();
			}
			catch(Exception eX)
			{
				GUILibDebugTracer.Trace(eX.ToString());
			}
			return bRet;
		}
		/// <summary>
		/// Leaves step mode, and detaches, removes and disposes the stepper so that the next
		/// SetStepMode builds a new one.
		/// </summary>
		public void ResetStepMode()
		{
			m_bStepMode = false;
			if (m_StepperRangeBar != null)
			{
				m_StepperRangeBar.EventValuesByInteractionChanged   -= new System.EventHandler(this.OnRangeValuesChangedByInteraction);
				m_StepperRangeBar.EventControlActivated -= new System.EventHandler(this.OnControlActivated);
				m_StepperRangeBar.EventRangeValuesChanged       -= new System.EventHandler(this.OnRangeValuesChanged);
				m_StepperRangeBar.DoubleClick                   -= new System.EventHandler(this.OnRangeBarDoubleClick);
				Controls.Remove(m_StepperRangeBar);
				m_StepperRangeBar.Dispose();
				m_StepperRangeBar = null;
				Invalidate();
				Update();
			}
		}
		#endregion

		#endregion

		#region World/Screen-Atributes

		/// <summary>
		/// World units per pixel over the visible range, using the width less 2 border pixels. It
		/// returns false, with the factor left at 0, when the visible span or the drawable width is
		/// not positive.
		/// </summary>
		public bool CalculateScalingFactor()
		{
			m_dXScaleFactor = 0.0;
			if ((m_wXmaxVisible - m_wXminVisible) > 0)
			{
				if ((Size.Width - 2) > 0)
				{
					m_dXScaleFactor = (double) ((m_wXmaxVisible - m_wXminVisible)/(float)(Size.Width - 2));
				}
				else 
				{
					return false;
				}
			}
			else 
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Maps a point from within the interval [ClientRectangle.Left+1, ClientRectangle.Right-1] to an element in the interval [LeftValue, RightValue]
		/// </summary>
		public double TransScreenToWorld_X( double Xs )
		{
			// Example: visible 400..800 and width 402 give a factor of 1.0, so screen 101 maps to
			// world 500. When the factor can't be computed, the result is 1.0.
			if (CalculateScalingFactor())		
			{
				double Xw = (double) (m_wXminVisible + (Xs - (ClientRectangle.Left+1)) * m_dXScaleFactor);
				return Xw;
			}
			return 1.0;
		}

		/// <summary>
		/// Maps a point from within the interval [LeftValue, RightValue] to an element in the interval [ClientRectangle.Left+1, ClientRectangle.Right-1]
		/// </summary>
		public double TransWorldToScreen_X( double Xw )
		{
			// This is the inverse of TransScreenToWorld_X. It also returns 1.0 when there is no
			// valid scale, so callers get pixel 1 in that case.
			if (CalculateScalingFactor())		
			{
				double Xs = ClientRectangle.Left+1 + (Xw - m_wXminVisible)/m_dXScaleFactor;
				return Xs;
			}
			return 1.0;
		}

		/// <summary>
		/// Maps a length from within the interval  (0, ClientRectangle.Right-ClientRectangle.Left-2] to an element in the interval (0, RightValue-LeftValue]
		/// </summary>
		public double TransScreenToWorldLenght_DX( double dXs )
		{
			// Converts a length, with no offset; it returns 1.0 when there is no valid scale.
			if (CalculateScalingFactor())		
			{
				double dXw = (double)  dXs * m_dXScaleFactor;
				return dXw;
			}
			return 1.0;
		}

		/// <summary>
		/// Maps a length from within the interval (0, RightValue-LeftValue] to an element in the interval (0, ClientRectangle.Right-ClientRectangle.Left-2]
		/// </summary>
		public double TransWorldToScreenLenght_DX( double dXw )
		{
			// Converts a world length to a pixel length by dividing by the factor; it returns 1.0
			// when there is no valid scale.
			if (CalculateScalingFactor())		
			{
				double dXs = (double) dXw / m_dXScaleFactor;
				return dXs;
			}
			return 1.0;
		}

		public int MinHeight
		{
			get {return m_MinHeight; }
		}

			public double MinimumWorldRange
		{
			set
			{
			    m_MinWorldRange = value;
			}
			get
			{
				return m_MinWorldRange; 
			}
		}


	    /// <summary>
	    /// Applies the setting to all current bars and stores it for bars that AddControl() creates
	    /// later.
	    /// </summary>
	    public bool SizableRangeBars
	    {
		    set
		    {
			    foreach (RangeBar rngBar in m_List)
			    {
				    rngBar.Sizable = value;
			    }
			    m_bSizableRanges = value;
		    }
		    get
		    {
			    return m_bSizableRanges; 
		    }
	    }

	    /// <summary>
	    /// Same drawable width the scale factor divides by.
	    /// </summary>
	    public float MaxScreenRange
	    {
		    get
		    {
                return (float)(Size.Width - 2);
		    }
	    }
		
	    /// <summary>
	    /// Remaps every bar linearly from the old axis to the new one, clamps it to the new bounds,
	    /// and applies it with no event and no range check. Example: from 400..800 to 400..600 the
	    /// scale is 2, so a bar at 500..700 moves to 450..550.
	    /// </summary>
	    private void UpdateSelections(double dbOldXmin, double dbOldXmax)
	    {
		    if ((dbOldXmin != m_wXmin) || (dbOldXmax != m_wXmax))
		    {
			    if (m_wXmin < m_wXmax)
			    {
				    double x1 = 0.0;
				    double x2 = 0.0;
					double scale = (dbOldXmax - dbOldXmin) / (m_wXmax - m_wXmin);
			    
				    for (int i = 0; i < m_List.Count; ++i)
				    {
					    GetXWorldDataRange(i, ref x1, ref x2);
					    double l = Math.Max(((x1 - dbOldXmin) / scale) + m_wXmin, m_wXmin);
					    double r = Math.Min(((x2 - dbOldXmin) / scale) + m_wXmin, m_wXmax);
					    SetWorldXDataRange(i, l, r, true, true, true, true);
				    }
			    }
		    }
	    }

		/// <summary>
		/// total minimum value, changing needs refresh of the controls
		/// </summary>        
		public double Minimum
		{
			set 
			{
				// The visible minimum follows the total minimum only when they were equal, so a
				// zoomed-in view is kept.
				if (m_wXmin == m_wXminVisible)
				{
					m_wXminVisible = value;
				}
				double old = m_wXmin;
				m_wXmin = value;
				UpdateSelections(old, m_wXmax);
			}
			get 
			{
				return m_wXmin;
			}
		}
		/// <summary>
		/// total maximum value, changing needs refresh of the controls
		/// </summary>        
		public double Maximum
		{
			set 
			{
				// The visible maximum follows the total maximum only when they were equal.
				if (m_wXmax == m_wXmaxVisible)
				{
					m_wXmaxVisible = value;
				}
				double old = m_wXmax;
				m_wXmax = value;
				UpdateSelections(m_wXmin, old);
			}
			get 
			{
				return m_wXmax;
			}
		}
		/// <summary>
		/// minimum visible value, changing needs refresh of the controls
		/// </summary>        
		public double MinimumVisible
		{
			// Changes the scale and re-places every bar; a bar whose range fails IsValidRange
			// keeps its old pixels.
			set 
			{
				m_wXminVisible = value;
				for (int i =0; i < m_List.Count; ++i)
				{
					RefreshRangeBarParams(i);
				}
			}
			get 
			{
				return m_wXminVisible;
			}
		}
		/// <summary>
		/// maximum visible value, changing needs refresh of the controls
		/// </summary>        
		public double MaximumVisible
		{
			// Changes the scale and re-places every bar, in the same way as MinimumVisible.
			set 
			{
				m_wXmaxVisible = value;
				for (int i =0; i < m_List.Count; ++i)
				{
					RefreshRangeBarParams(i);
				}
			}
			get 
			{
				return m_wXmaxVisible;
			}
		}

		[Browsable(true)]
		public int NumberOfRangeMarkers
		{
			get
			{
				return m_List.Count;
			}
		}

		[Browsable(true)]
		public bool AllowMouseWheel
		{
			get
			{
				return m_bAllowMouseWheel;
			}
			set
			{
				m_bAllowMouseWheel = value;
			}
		}

		#endregion

		#region ContextMenu 
		
		[DefaultValue(""), Browsable(false),
		Category("Behavior"),
		Description("Gets or sets the RALVONOContextMenu associated with the control.")
		]
		public RALVONOContextMenu RALVONOContextMenu    
		{
			set
			{
				m_ContextMenu = value;
			}
			get
			{
				return m_ContextMenu;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ContextMenu ContextMenu
		{
			get
			{
				return null;
			}
		}
		#endregion

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// recieves a doublck click event, handled by Rangebar object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRangeBarDoubleClick(object sender, EventArgs e)
		{
			// Forwards the double click with the bar itself as sender and empty args, so
			// subscribers read the bar's Index from the sender.
			RangeBar rng = (RangeBar) sender;
			int index = rng.Index;
			if (EventRangeBarDoubleClick != null)
			{
				EventRangeBarDoubleClick(sender, new EventArgs());
			}
		}
	}
}
