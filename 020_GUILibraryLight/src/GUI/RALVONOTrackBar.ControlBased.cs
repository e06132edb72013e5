using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GUILibraryLight.General;
using GUILibraryLight.Drawing;

namespace GUILibraryLight.GUI
{
	/// <summary>
	/// Track bar control.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(RALVONOTrackBar), "RALVONOTrackBar.bmp")]
	public partial class RALVONOTrackBar : System.Windows.Forms.Control
	{
		#region Constructor
		public RALVONOTrackBar()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker, since OnPaint redraws
            // the whole control.
            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw |
                System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer |
                System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            CursorUser = Cursors.Hand;
			m_tagParams				= new RALVONOControlTag();
			m_tagParams.Palette		= RALVONOPalette.ToDefault();
			m_ArrowStep				= 1;
			// The tracker sizes set here feed every step size calculation, which subtracts two
			// tracker widths from the client length.
			m_WidthTracker			= m_nWidthTracker = 11;
			m_HeightTracker			= m_nHeightTracker = 15;
			m_Orientation			= Orientation.Horizontal;
			m_TrackerPosition		= 0;
			this.m_bShowTicks       = true;

			MouseEnter += new System.EventHandler(TrackBar_MouseEnter);
			MouseLeave += new System.EventHandler(TrackBar_MouseLeave);
		}
		#endregion


		#region KeyWords
		/// <summary>
		/// KeyWords for Statements
		/// </summary>
		enum KeyWord
		{
			vertical,
			minimum,
			maximum,
			smallchange,
			largechange,
			curvalue,
			decimals,
			Invert,
			bindvar,
			sizex,
			sizey,
			posx,
			posy
		};
		#endregion



		#region Properties

        [DllImport("user32.dll")]
        static extern IntPtr GetActiveWindow();

		/// <summary>
		/// Colors
		/// </summary>
		#region Tag Params
		// define fixed positions for tag params array
		private enum TagParamPos
		{
			name 				= 0,
			visibility			= 1,
			style 				= 2,		// default dark, any arbitrary value other than default dark(0) will be treated as white mode as in original
			tooltip 			= 3,
			action 				= 4,
			alarm 				= 5,
			alarmblink			= 6,
			bindvar 			= 7,
			sizex 				= 8,
			sizey 				= 9,
			posx 				= 10,
			posy 				= 11,
			ststyle  			= 12,
			slider				= 13,
			Invert				= 14,
			userbackcolor		= 15,
			userframecolor		= 16,
			usetextcolor		= 17,
			usefillcolor 		= 18,
			bargraph_min		= 19,
			bargraph_max		= 20,
			userSliderColor		= 21,
			min					= 22,
			max					= 23,
			smallchange			= 24,
			largechange			= 25,
			curvalue			= 26,
			imgBack				= 27
		};

		protected RALVONOControlTag	    m_tagParams;
		protected int				m_ArrowStep;
		/// <summary>
		/// Stored state of m_nUseRange
		/// </summary>
		protected bool				m_bStoreUseRange;
		#endregion

		#region Member vars
		/// <summary>
		/// current char Orientation
		/// </summary>
		protected internal Orientation Orientation
		{
			// The setter calls OnOrientationChanged so subclasses can rebuild layout that depends
			// on the axis.
			set {m_Orientation = value; OnOrientationChanged(); Invalidate();}
			get {return m_Orientation;}
		}
		protected Orientation		m_Orientation;

        /// <summary>
		/// Distance between two small tasktics
		/// </summary>
		protected double			m_MinorStep;

        /// <summary>
		/// last mouse position, required for calculating mouse offset
		/// </summary>
		protected System.Drawing.Point m_SavedPos;

		/// <summary>
		/// Space + width/height occupied by insert
		/// </summary>
		protected Rectangle			m_RectRange			= new Rectangle(0, 0, 0, 0);

		/// <summary>
		/// width of the tracker
		/// </summary>
		protected Rectangle			m_RectTracker;

		/// <summary>
		/// Position of the inserted part
		/// </summary>
		protected int				m_TrackerPosition;

		/// <summary>
		/// Min width/height of the inserted block
		/// </summary>
		protected int				m_nWidthTracker;
		protected int				m_nHeightTracker;

		/// <summary>
		/// Width/height of the inserted block
		/// </summary>
		protected int				m_WidthTracker;
		protected int				m_HeightTracker;

		/// <summary>
		/// smallchange and largechange
		/// </summary>
		protected int				m_nSmallChange = 1;
		protected int				m_nLargeChange = 10;

		/// <summary>
		/// Mouse is inside
		/// </summary>
		protected bool				m_bMouseOver;

		/// <summary>
		/// Mouse left button hseadr
		/// </summary>
		protected bool				m_bMouseDown;

		/// <summary>
		/// For orientation aware calculations
		/// </summary>
		protected int				m_containerW;
		protected int				m_containerH;

		/// <summary>
		/// If scale should be conform to IEC61131-rules
		/// </summary>
		protected bool				m_bIEC611131Conform;

		/// <summary>
		/// Use integer numbers (no fracture (e.g. 2.5) )
		/// </summary>
		protected bool				m_bUseInteger = true;

		/// <summary>
		/// draw ticks only in range
		/// </summary>
		protected bool				m_bRangeOnly;

		/// <summary>
		/// minmax in tag used
		/// </summary>
		protected	bool			m_bUseMinMax;

		/// <summary>
		/// Flag for using the m_RenderRange RangeSize
		/// </summary>
		protected bool				m_bUseRange	;

		/// <summary> 
		/// Background bitmap
		/// </summary>
		protected Bitmap				pBackBitmap = null;

		/// <summary>
		///	Delta cursor position by gesture to track place 
		/// </summary>
		protected int offset = 0;

		#endregion

		#region ColorProperties

		/// <summary>
		/// Perr control decorating (Color, Antialisation, etc)
		/// </summary>
		protected  bool m_bUseGradientFillColor;

		#endregion
		#region Display Properties

		#region Minor Tick spacing
		/// <summary>
		/// Minor tick type
		/// </summary>
		private TickStyle m_tsTickStyle = TickStyle.Both;

		[System.ComponentModel.Category("Drawing Stuff")]
		[System.ComponentModel.Description("Tick position")]
		[System.ComponentModel.DefaultValue(typeof(TickStyle), "0")]
		public TickStyle TickStyle
		{
			get
			{
				return m_tsTickStyle;
			}
			set
			{
				// Setting the same value returns early and skips the step recalculation and
				// repaint.
				if(m_tsTickStyle==value)
					return;
				m_tsTickStyle = value;
				CalcStepSize();
				Invalidate();
			}
		}
		#endregion

		protected bool m_bShowTicks;
		protected bool m_bMinMaxMark;
		protected bool m_bCentralMark;

     
        /// <summary>
        /// Defines, if control is to be seen as part of a round meter
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("RoundMeter")]
        public bool RoundMeter
        {
            get
            {
                return m_bRoundMeter;
            }
            set
            {
                m_bRoundMeter = value;
                m_tagParams.RoundMeter = value;
                Invalidate();
            }
        }
		#endregion
		#region Events
		/// <summary>
		/// Event methods
		/// </summary>
		public event EventHandler EventScroll;


        [Browsable(true)]
        [Description("Font")]
        [Category("Drawing Stuff")]
        public new Font Font
        {
            set
            {
                // m_Font must not be null before the first set, or Equals throws.
                if (m_Font.Equals(value))
                    return;
                m_Font = value;
                Invalidate();
                // OnFontChanged is passed null rather than an EventArgs, so handlers must not read
                // its argument.
                OnFontChanged(null);
            }
            get
            {
                return m_Font;
            }
        }


		/// <summary>
		/// send event
		/// </summary>
		protected virtual void SendScrollEvent()
		{
			if (EventScroll != null)
				EventScroll(this, new EventArgs());
		}

        /// <summary>
        /// Used by mouse related events to know if mouse events will be handled
        /// Control must hold the input focus
        /// 
        /// </summary>
        protected bool IsInputAllowed
        {
            get
            {
                // Mouse move input is handled only while the tag reports focus; the setter ignores
                // what it is given.
                return m_tagParams.HasFocus;
            }
            set
            {

            }
        }

		#endregion


		/// <summary>
		/// my main resizing routines
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			CalcStepSize();
		}

		/// <summary>
		/// ""THUMB 
		/// </summary>
		protected virtual void OnOrientationChanged()
		{
			Invalidate();
		}


		/// <summary>
		/// Manually set bitmap
		/// </summary>
		/// <param name="bmp"></param>
		public void SetBackBitmap(Bitmap bmp)
		{
			pBackBitmap = bmp;
		}

		#endregion


		#region Message Handling
		/// <summary>
		/// Mouse down
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// The offset is cleared first so a click outside the tracker cannot reuse the offset
			// from an earlier drag.
			offset = 0;
			if(e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			// inside the tracker
			if(m_RectTracker.Contains(new  System.Drawing.Point(e.X, e.Y)))
			{
				// save current mouse position
				m_SavedPos = new System.Drawing.Point(e.X, e.Y);
			

				m_bMouseDown = true;
				Cursor = Cursors.Default;

				// get the mouse cursors offset from the tracker  (parallell verschiebung!)
				// max = horizontal: right border of thumb, vertical: lower border of thumb
				// min = horizontal: left border of thumb, vertical: upper border of thumb 
				if (Orientation == Orientation.Horizontal)
				{
					int center = m_RectTracker.Left + m_RectTracker.Width / 2;
					// Storing where the pointer sits against the tracker centre keeps the tracker
					// from jumping to the pointer when the drag starts.
					offset = center - e.X;
				}
				else
				{
					int center = m_RectTracker.Top + m_RectTracker.Height / 2;
					// As in horizontal layout, the offset is the centre minus the pointer.
					offset = center - e.Y;
				}

				// send event
				SendScrollEvent();
			}
			else if(m_RangeRect.Contains(new System.Drawing.Point(e.X, e.Y)))
			{
				if (Orientation == Orientation.Horizontal)
				{
					// A click on the range outside the tracker sets the value straight away,
					// truncated to an int.
					m_tagParams.SetIntValue( (int)GetRangeValue(e.X) );
					OnPositionChanged();
				}
				else
				{
					m_tagParams.SetIntValue( (int)GetRangeValue(e.Y) );
					OnPositionChanged();
				}
			}

			Invalidate();
			Update();
		}

		/// <summary>
		/// Mouse move 
		/// </summary>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(!IsInputAllowed)
				return;

			m_bMouseOver = false;
			bool redraw = m_bMouseDown;

			// redraw when raised up
			if(!m_bMouseDown)
			{
				if(m_RectTracker.Contains(new Point(e.X, e.Y)))
				{
					// Mouse over ?
					Cursor = Cursors.Hand;
					m_bMouseOver = true;
					redraw = true;
				}
				else
				{
					Cursor = Cursors.Default;
					m_bMouseOver = false;
					redraw = true;
				}
			}	

			// stop if redrawing is not necessary
			if(!redraw)
				return;

			// set cursor position, if capturing is on
			if(Capture)
			{
				// mouse position = client rectangle
				System.Drawing.Rectangle rect = this.ClientRectangle;

				// position to value
				if (Orientation == Orientation.Horizontal)
				{
					// Dropping the offset at the range edges lets the pointer drive the value to
					// the exact minimum or maximum.
					if(e.X >= m_RectRange.Right) offset = 0;		// not while dragging the tracker
					if(e.X <= m_RectRange.Left) offset=0;			// not while dragging the tracker
					m_tagParams.SetIntValue( (int)GetRangeValue(e.X + offset) );
				}
				else
				{
					if(e.Y >= m_RectRange.Bottom) offset = 0;		// not while dragging the tracker
					if(e.Y <= m_RectRange.Top) offset=0;			// not while dragging the tracker
					m_tagParams.SetIntValue( (int)GetRangeValue(e.Y + offset) );
				}

				// send event
				SendScrollEvent();
			}

			// redraw for mouseover-effect
			if(redraw)
			{
				OnPositionChanged();				

				Invalidate();
				Update();
			}
		}

		protected int tempOffset = 0;
		protected int temp = 0;

		/// <summary>
		/// On Mouse-Up
		/// </summary>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			if(m_tagParams.HasFocus)
				this.Focus();

			// while mouse-dragging
			if(m_bMouseDown)
				m_bMouseDown = false;

			// release capture
			Capture = false;

			// redraw
			Invalidate();
			Update();
		}
		#endregion
				
		#region Position calculation methods

		/// <summary>
		/// to calculate step size for position and range checking
		/// </summary>
		protected virtual void CalcStepSize()
		{
			// The step is only recomputed for a non-empty range, so GetRangeValue keeps using the
			// previous step otherwise.
			if(m_tagParams.Max > m_tagParams.Min)
				if (Orientation == Orientation.Horizontal)
				{
					if (this.ClientRectangle.Width > 0)
						m_MinorStep = (float)(this.ClientRectangle.Width - 2 * m_WidthTracker) / (m_tagParams.Max - m_tagParams.Min);
				}
				else
				{
					if (this.ClientRectangle.Height > 0)
						m_MinorStep = (float)(this.ClientRectangle.Height - 2 * m_WidthTracker) / (m_tagParams.Max - m_tagParams.Min);
				}
		}

		public int StepCount
		{
			get
			{
				// Divides by Max minus Min with no guard, and gives pixels per unit rounded down
				// rather than a number of steps.
				int nStepSize = (int)((float)(this.ClientRectangle.Width - 2 * m_WidthTracker) / (m_tagParams.Max - m_tagParams.Min)); 
				return nStepSize;
			}
		}
		/// <summary>
		/// sets the position of the tracker, depending on the current value
		/// </summary>
		protected virtual void SetPosition()	
		{
			if (Orientation == Orientation.Horizontal)
			{
				m_TrackerPosition = m_RectRange.Left + (int)((m_tagParams.m_fCurValue - m_tagParams.Min) * m_MinorStep);
				Invalidate();
			}
			else
			{
				// Vertically Min is at the bottom, as in GetRangeValue.
				m_TrackerPosition = m_RectRange.Bottom - (int)((m_tagParams.m_fCurValue - m_tagParams.Min) * m_MinorStep + 0.5f);
				Invalidate();
			}
		}

		/// <summary>
		/// converts the mouses current position to value between "min" and "max"
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		protected virtual float GetRangeValue(int position)
		{
			// Pixels map to values through m_MinorStep and are clamped to Min and Max: with Left
			// 11, a step of 2 and Min 0, pixel 31 gives 10.
			float nPos = 0;

			if (Orientation == Orientation.Horizontal)
				nPos = m_tagParams.Min + (position - m_RectRange.Left) / m_MinorStep;
			else
				nPos = m_tagParams.m_fMin + (m_RectRange.Bottom  - position) / m_MinorStep;

			nPos = Math.Max(m_tagParams.Min, nPos);
			nPos = Math.Min(m_tagParams.Max, nPos);

			if(m_bUseInteger)
			{
				// In integer mode the result is rounded, so 10.5 becomes 10 under the default
				// rounding to even.
				nPos = (float)Math.Round(nPos, 0);
			}

			return nPos;
		}

		#endregion

		#region Mouse cursor activation


		/// <summary>
		/// tell editor to activate the current mouse cursor
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
		}

		protected void TrackBar_MouseEnter(object sender, System.EventArgs e)
		{
			return;
		}

		/// <summary>
		/// tell editor to deactivate the current mouse cursor
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
		}

		protected void TrackBar_MouseLeave(object sender, System.EventArgs e)
		{
			return;
		}


		#endregion



	}
}
