/*
 * Implements a slider control that keeps its own integer value and paints itself: track rectangle,
 * ticks, optional fill and marks, and a pointer-shaped tracker. Layout (ResizeControl or
 * SetOptimalSize) sets m_RectRange first. CalcStepSize then derives pixels per value unit from
 * that rectangle. GetPixelPos and GetValue use that factor to convert between values and pixel
 * positions. Mouse, key and wheel input go through the Value setter, which raises a throttled
 * ValueChanged, and through SendScrollEvent, which raises Scroll and brackets bursts of activity
 * with StartScroll and EndScroll using a timer. An Observer, once set, can push values in from
 * outside.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using VelmeTro.Pattern;
using VelmeTro.General;
using VelmeTro.General.DataTypes;
using VelmeTro.Drawing;


namespace VelmeTro.GUI
{
	/// <summary>
	/// Represents a Windows TrackBar control.
	/// </summary>
	[ToolboxBitmap(typeof(RALVONOTrackBar), "RALVONOTrackBar.bmp")]
	[ToolboxItem(true)]
	public class RALVONOTrackBar : System.Windows.Forms.TrackBar
	{
	    private const int WM_VSCROLL = 0x115;

		[DllImport("user32.dll")] private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, ref int lParam);

            /// <summary>
            /// These events hide the TrackBar events of the same name and are raised only by this
            /// class's own code. Handlers attached through a RALVONOTrackBar reference therefore
            /// follow m_Value and not the native control's value.
            /// </summary>
            public new event EventHandler Scroll;
            public new event EventHandler ValueChanged;
            public event EventHandler StartScroll;
            public event EventHandler EndScroll;
#region Member variables
		/// <summary>
		/// indicates HWND of parent
		/// </summary>
		private IntPtr				parentHandle;
		/// <summary>
		/// indicates the Host-Type
		/// </summary>
		private HostType			hostType;
		/// <summary>
		/// indicates the observer-object
		/// </summary>
		private Observer			observer;
		/// <summary>
		/// indicates the value-ID
		/// </summary>
		private SubjectID			valueID;
		/// <summary>
		/// Indicates the context menu of the control
		/// </summary>
		protected RALVONOContextMenu	m_ContextMenu;
		/// <summary>
		/// Indicates the value
		/// </summary>
		protected int				_value;
		/// <summary>
		/// Indicates the previous value
		/// </summary>
		protected int				previousValue;
		/// <summary>
		/// Indicates the pixel position of the track-element
		/// </summary>
		protected int				m_TrackerPosition;
		/// <summary>
		/// Indicates the offset between mouse and center of the track-element
		/// </summary>
		protected int				offset;
		/// <summary>
		/// Indicates the CursorUser
		/// </summary>
		protected Cursor			m_CursorControl = Cursors.Default;
		/// <summary>
		/// Indicates the Width of the track-element
		/// </summary>
		protected int				m_WidthTracker = 10;
   		/// <summary>
		/// Indicates the Height of the track-element
		/// </summary>
		protected int				m_HeightTracker = 10;
        /// <summary>
        /// Rectangle of the track-element
        /// </summary>
        protected Rectangle			m_RectTracker = Rectangle.Empty;
		/// <summary>
		/// Indicates the default size of the control, default = 24
		/// </summary>
		protected int				m_HeightControlMax = 24;
		/// <summary>
		/// Indicates the length of the range, default = 150
		/// </summary>
		protected int				m_nRangeLength = 150;
  		/// <summary>
		/// Indicates the maximum Height of the range
		/// </summary>
		protected int				m_HeightRangeMax = 12;
		/// <summary>
		/// Indicates the height of the range-rect
		/// </summary>
		protected int				m_HeightRange;
		/// <summary>
		/// Indicates the length of the ticks, default = 2
		/// </summary>
		protected int				m_LengthTick = 2;
		/// <summary>
		/// Indicates the rectangle of the range
		/// </summary>
		protected Rectangle			m_RectRange = Rectangle.Empty;
		/// <summary>
		/// Indicates mimimum of the track-control
		/// </summary>
		protected int				m_RangeMin;
		/// <summary>
		/// Indicates maximum of the track-control
		/// </summary>
		protected int				m_RangeMax;
		/// <summary>
		/// Indicates step
		/// </summary>
		protected double			m_fStep;
		/// <summary>
		/// Indicates to draw the focus-rectangle, default = true
		/// </summary>
		protected bool				m_bShowFocusRect = true;
		/// <summary>
		/// Indicates to adapt the size of control to the range, default = false
		/// </summary>
		protected bool				m_bAdaptSizeToRange;
		/// <summary>
		/// Indicates to fill the control with color, default = false
		/// </summary>
		protected bool				m_bFill;
		/// <summary>
		/// Indicates to show ticks of control, default = true
		/// </summary>
		protected bool				m_bShowTicks;
		/// <summary>
		/// Indicates to show min and max-marks of control, default = false
		/// </summary>
		protected bool				m_bMinMaxMark;
		/// <summary>
		/// Indicates to show center mark of control, default = false
		/// </summary>
		protected bool				m_bCentralMark;
		/// <summary>
		/// Indicates mouse over
		/// </summary>
		protected bool				m_bMouseOver;
		/// <summary>
		/// Indicates mouse down
		/// </summary>
		protected bool				m_bMouseDown;
   		/// <summary>
		/// Indicates to use integer values only, default = true
		/// </summary>
		protected bool				m_bUseInteger;
		/// <summary>
		/// Indicates variabled size
		/// </summary>
		protected bool				m_bSizeable;
		/// <summary>
		/// Indicates to use gradient fill colors for backgound
		/// </summary>
		protected bool				m_bUseGradientFillColor;
		/// <summary>
		/// 1st color of gradient fill
		/// </summary>
		protected Color				m_GradientFillColor_1;
		/// <summary>
		/// 2nd color of gradient fill
		/// </summary>
		protected Color				m_GradientFillColor_2;
		/// <summary>
		/// Indicates to use the frame background color, default = true
		/// </summary>
		protected bool				m_bUseTransparentBkr = true;
		/// <summary>
		/// Indicates to use transparent range only, default = false
		/// </summary>
		protected bool				m_bUseTransparentBkrRange = false;
		/// <summary>
		/// Indicates the fill-color
		/// </summary>
		protected Color				m_FillColor;
        /// <summary>
        /// Restarted by every SendScrollEvent call, so its Tick arrives one interval after the last
        /// scroll activity and ends the burst.
        /// </summary>
        protected Timer m_ScrollTimer;
        /// <summary>
        /// True between the StartScroll raised for a burst and the EndScroll that closes it.
        /// </summary>
        protected bool m_bStartScroll;
        /// <summary>
        /// The value the control actually uses for painting and events. Minimum and Maximum come
        /// from the base TrackBar, but the value does not.
        /// </summary>
        private int m_Value;
        /// <summary>
        /// Minimum number of milliseconds, per Environment.TickCount, that must pass between two
        /// ValueChanged events raised by the Value setter.
        /// </summary>
        private int _UpdateFrequency = 20;
        /// <summary>
        /// Environment.TickCount at the last ValueChanged raised by the Value setter; the throttle
        /// measures from here.
        /// </summary>
        private int LastValueChangedTimeStamp = System.Environment.TickCount;
#endregion

		/// <summary>
		/// Default Constructor
		/// </summary>
		public RALVONOTrackBar()
		{
			ResizeRedraw = true;
			// All drawing happens in OnPaint, double-buffered, instead of through the native
			// trackbar; ResizeRedraw repaints the whole control on every size change.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;

            // Hooks Resize before Size is assigned below, so that first resize is already handled.
            InitializeComponent();

			AutoSize = false;
			parentHandle		= IntPtr.Zero;
			hostType			= HostType.ManagedHost;
			observer			= null;

			m_bFill					= false;
			m_bShowTicks			= true;
			m_bMinMaxMark			= false;
			m_bCentralMark			= false;
			m_bMouseOver			= false;
			m_bMouseDown			= false;
			m_bUseInteger			= true;
			m_bSizeable				= false;
			m_bUseGradientFillColor	= false;
			TransparentBackround	= true;

			m_GradientFillColor_1	= new Color();
			m_GradientFillColor_2	= new Color();
			m_FillColor				= new Color();
			m_HeightRange			= 6;
			// m_Value is already 0 here, so the setter's inequality check makes this assignment
			// raise nothing.
			Value					= 0;

		    m_ScrollTimer = new Timer();
            m_ScrollTimer.Tick += new EventHandler(m_ScrollTimer_Tick);
            // Assigning Size runs OnResize, which builds m_RectRange for the first time; until
            // then the range rectangle is empty.
            Size = new Size(200, 24);
		}
	   
		#region Properties
        [Browsable(true)]
		public Cursor CursorUser
		{
			get{ return m_CursorControl; }
			set{ m_CursorControl = value; }
		}

        [Browsable(true), Category("Appearance")]
        public new Orientation Orientation
        {
            get
            {
                return base.Orientation;
            }
            set
            {
                // Only the base orientation and the hook change here; m_RectRange is rebuilt on
                // the next resize or layout call.
                base.Orientation = value;
                OnOrientationChanged();
            }
        }

        [Browsable(false)]
		public int TrackerWidth
		{
			get{ return m_WidthTracker; }
			set{ m_WidthTracker = value; Invalidate(); }
		}

        [Browsable(false)]
		public int TrackerHeight
		{
			get{ return m_HeightTracker; }
			set{ m_HeightTracker = value; Invalidate(); }
		}

        [Browsable(true), Category("Special Properties")]
		public int RangeHeight
		{
			get { return m_HeightRange; }
			set 
			{ 
				// Capped at m_HeightRangeMax; with the default cap of 12, a request of 20 stores
				// 12.
				m_HeightRange = Math.Min(value, m_HeightRangeMax);
				ResizeControl();

				// A range too small to have area is reset to an all-zero rectangle so later
				// drawing and step maths start from a known state.
				if(m_RectRange.Width <= 0 || m_RectRange.Height <= 0)
				{
					m_RectRange = new Rectangle(0,0,0,0);
				}
        
				// Keeps the tracker on the same value after the range rectangle moved.
				m_TrackerPosition = GetPixelPos(Value);

				Invalidate();
				this.Update();
			}
		}
        
        [Browsable(true), Category("UpdateFrequency")]
        public int UpdateFrequency
        {
            get
            {
                return _UpdateFrequency;
            }
            set
            {
                // No range check is applied; 0 or a negative value lets every value change through
                // the throttle.
                _UpdateFrequency = value;
            }
        }

		/// <summary>
		/// Gets the rectangle of the range
		/// </summary>
        [Browsable(false)]
		public Rectangle RangeRect
		{
			get{ return m_RectRange; }
		}
        
        [Browsable(true)]
		public int RangeLength
		{
			get	{ return m_nRangeLength; }
			set 
			{
				// The new length is stored only while UseOptimalSize is true; otherwise the
				// assignment is ignored and m_nRangeLength keeps its old value.
				if (UseOptimalSize)
				{
					m_nRangeLength = value;
					SetOptimalSize();
					Invalidate();
					Update();
				}
			}
		}

        [Browsable(true)]
		public bool TransparentBackround
		{
			get{ return m_bUseTransparentBkr; }
			set{ m_bUseTransparentBkr = value; Invalidate(); }
		}

        [Browsable(true)]
		public bool TransparentRangeBackground
		{
			get{ return m_bUseTransparentBkrRange; }
			set{ m_bUseTransparentBkrRange = value; Invalidate(); }
		}

        [Browsable(true)]
		public int TrackerPos
		{
			get{ return m_TrackerPosition; }
			// Neither repaints nor persists: OnPaint recomputes the position from m_Value on every
			// paint.
			set{ m_TrackerPosition = value;}
		}

		/// <summary>
		/// Show min and max marks of value range
		/// </summary>
        [Browsable(true), Category("Special Properties"), DefaultValue(false), Description("Show min and max marks of value range ")]  
		public bool MinMaxMark
		{
			get { return m_bMinMaxMark;	}
			set { m_bMinMaxMark = value;  Invalidate(); }
		}

		/// <summary>
		/// Show center point tick mark 
		/// </summary>
        [Browsable(true), Category("Special Properties"), DefaultValue(false), Description("Show center point tick mark ")]
		public bool CenterMark
		{
			get	{ return m_bCentralMark; }
			set { m_bCentralMark = value; Invalidate(); }
		}

		/// <summary>
		/// Show tick marks 
		/// </summary>
		[DefaultValue(true), Browsable(true), Category("Special Properties"), Description("Show tick marks ")]
		public bool ShowTicks
		{
			get{ return m_bShowTicks; }
			set{ m_bShowTicks = value; Invalidate(); }
		}

		/// <summary>
		/// Marks the slided range of the control 
		/// </summary>
		[DefaultValue(false), Browsable(true), Category("Special Properties"), Description("Marks the slided range of the control ")]
        public bool ColorFiller
		{
			get{ return m_bFill; }
			set{ m_bFill = value; Invalidate(); }
		}

		/// <summary>
		/// Gradient coloring of the trackbar-Choose color 1
		/// </summary>
		[DefaultValue(false), Browsable(true), Category("Special Properties"), Description("Gradient coloring of the trackbar-Choose color 1") ]
		public Color GradientFillColor_1
		{
			get{ return m_GradientFillColor_1; }
			set{ m_GradientFillColor_1 = value; Invalidate(); }
		}

		/// <summary>
		/// Gradient coloring of the trackbar-Choose color 2
		/// </summary>
		[DefaultValue(false), Browsable(true), Category("Special Properties"), Description("Gradient coloring of the trackbar-Choose color 2") ]
		public Color GradientFillColor_2
		{
			get{ return m_GradientFillColor_2; }
			set{ m_GradientFillColor_2 = value; Invalidate(); }
		}

		/// <summary>
		/// Gradient coloring of the trackbar
		/// </summary>
		[DefaultValue(false), Browsable(true), Category("Special Properties"), Description("Gradient coloring of the trackbar") ]
		public bool UseGradientFillColoring
		{
			get{ return m_bUseGradientFillColor; }
			set{ m_bUseGradientFillColor = value; Invalidate(); }
		}

		/// <summary>
		/// Standard coloring of the trackbar in fill mode
		/// </summary>
		[DefaultValue(false), Browsable(true), Category("Special Properties"), Description("Standard coloring of the trackbar in fill mode")]
		public Color FillColor
		{
			get{ return m_FillColor; }
			set{ m_FillColor = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets the RALVONOContextMenu associated with the control.
		/// </summary>
		[Description("Gets or sets the RALVONOContextMenu associated with the control."), Category("Behavior"), DefaultValue(""), Browsable(false)]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu;}
			set { m_ContextMenu = value; }
		}
		/// <summary>
		/// Sets the Minimum value of range.
		/// </summary>
		[Browsable(true), Category("Behavior"), DefaultValue("0"), Description(" Sets the Minimum value of range.")]
		public new int Minimum
		{
			get { return base.Minimum;}
			set
				{
					// Values above the current Maximum are ignored, so widening a range upward
					// (for example 0..10 to 20..30) must set Maximum before Minimum. m_Value is
					// not re-limited here.
					if (value <= base.Maximum)
					{
						base.Minimum = value;
						CalcStepSize();
						Invalidate();
					}
				}
		}

		/// <summary>
		/// Sets the Maximum value of range.
		/// </summary>
		[Browsable(true), Description(" Sets the Maximum value of range."), Category("Behavior"), DefaultValue("10")]
		public new int Maximum
		{
			get { return base.Maximum;}
			set
				{
					// Values below the current Minimum are ignored; moving a range downward needs
					// Minimum set first.
					if (value >= Minimum)
					{
						base.Maximum = value;
						CalcStepSize();
						Invalidate();
					}
				}
		}

		/// <summary>
		/// Sets or gets the trackbar-value.
		/// </summary>
		public new int Value
		{
			get{ return m_Value; }
			set
			{
				if(value != m_Value)
				{

					// The equality test above runs against the unlimited input, and m_Value then
					// takes what WeldeRix.Limiter<int>.Limit returns for it with the current
					// Minimum and Maximum.
					m_Value = WeldeRix.Limiter<int>.Limit(value, Minimum, Maximum);

					Invalidate();
					Update();

					if (ValueChanged != null)
					{
                        // Throttle: with UpdateFrequency 20 and an event at tick 1000, a change at
                        // 1015 raises nothing and is never reported by this setter, while a change
                        // at 1025 raises the event and moves the stamp to 1025.
                        if (System.Environment.TickCount - LastValueChangedTimeStamp > _UpdateFrequency)
                        {
                            LastValueChangedTimeStamp = System.Environment.TickCount;
                            ValueChanged(this, new EventArgs());
                        }
					}
				}
			}
		}

        /// <summary>
        /// Used for the final value of a left-button release. It skips the equality check and the
        /// throttle, so ValueChanged always fires once on release, even when the value did not
        /// change or the drag's last change was throttled.
        /// </summary>
        private int ValueMouseUp
        {
            get { return m_Value; }
            set
            {
                {
                    m_Value = WeldeRix.Limiter<int>.Limit(value, Minimum, Maximum);

                    Invalidate();
                    Update();

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Same storage and repaint as Value without raising ValueChanged, for code that must
        /// update the display without triggering listeners.
        /// </summary>
        public int ValueWithoutEvent
        {
            get { return m_Value; }
            set
            {
                if (value != m_Value)
                {
                    m_Value = WeldeRix.Limiter<int>.Limit(value, Minimum, Maximum);
                    Invalidate();
                    Update();
                }
            }
        }

		/// <summary>
		/// IMPORTANT: the function will return a null value. It's impossible to set this to 
		/// a specific value
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override ContextMenu ContextMenu
		{
			// Always returns null, so the base context menu never shows; a right-button release
			// displays m_ContextMenu from OnMouseUp instead.
			get { return null;}
		}

		/// <summary>
		/// Specifies which type of host the parent window is.
		/// </summary>
		[Browsable(true), Category("RALVONO Options"), DefaultValue(HostType.ManagedHost), Description("Specifies which type of host the parent window is.")]
		public HostType HostType
		{
			get { return hostType; }
			set { hostType = value; }
		}

        [Browsable(false), Category("Behaviour")]
		public bool IsSizeable
		{
			get{ return m_bSizeable; }
			set{ m_bSizeable = value; }
		}

        [Browsable(false), Category("Behaviour")]
		public bool ShowFocus
		{
			get{ return m_bShowFocusRect; }
			set	{ m_bShowFocusRect = value; }
		}

        [Browsable(true), Category("Behaviour")]
		public bool  UseOptimalSize
		{
			get{ return m_bAdaptSizeToRange; }
			set
			{
				m_bAdaptSizeToRange = value;

				if (value)
				{
					ShowFocus = false;
					SetOptimalSize();
				}
				else
				{
					ResizeControl();
					ShowFocus = true;
				}
			}
		}

		/// <summary>
		/// Sets observer, if host-type is set to unmanaged.
		/// </summary>
		/// <param name="id"></param>
		public void SetObserver(SubjectID id)
		{
			// Only the first call has an effect. Later calls with another id are ignored, because
			// observer is no longer null.
			if (observer == null)
			{
				observer = new Observer();
				observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
				observer.Register(id);

				valueID = id;
				UpdateObserver();
			}
		}

		#endregion

		#region Overridables
		/// <summary>
		/// Hook for derived classes, called after the base orientation has been changed through the
		/// Orientation property.
		/// </summary>
		protected virtual void OnOrientationChanged()
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics	g = e.Graphics;
			Rectangle rect = this.ClientRectangle;

			// Position is re-derived from the value on every paint, so m_TrackerPosition never
			// keeps a stale pixel across layout changes.
			m_TrackerPosition = GetPixelPos(m_Value);

			if (Orientation == Orientation.Horizontal)
			{
				// Horizontal tracker positions are clamped into the range's left..right span; the
				// vertical branch below clamps into top..bottom.
				m_TrackerPosition = Math.Min(m_TrackerPosition,  m_RectRange.Right);
				m_TrackerPosition = Math.Max(m_TrackerPosition,   m_RectRange.Left);
       
				DrawHorizontal(g);
			}
			else
			{
				m_TrackerPosition = Math.Max(m_TrackerPosition,   m_RectRange.Top);
				m_TrackerPosition = Math.Min(m_TrackerPosition,   m_RectRange.Bottom);

				DrawVertical(g);
			}

			// Called after the custom drawing so Paint subscribers draw on top of it.
			base.OnPaint (e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// Only the left button starts a jump or drag; the right button is handled on release
			// in OnMouseUp.
			if (e.Button != MouseButtons.Left)
				return;

			Rectangle rect = m_RectTracker;

			// m_RectTracker is the tracker rectangle from the last paint, so hit-testing uses
			// where the tracker was drawn.
			if (!rect.Contains(new Point(e.X, e.Y)))
			{
				if (Orientation == Orientation.Horizontal)
				{
					Value = (int)(GetValue(e.X));
					m_TrackerPosition = GetPixelPos(Value);

				}
				else
				{
					Value = (int)(GetValue(e.Y));
					m_TrackerPosition = GetPixelPos(Value);
				}

				// A click beside the tracker jumps the value to the clicked point and releases
				// capture, so OnMouseMove does not continue it as a drag.
				this.Capture = false;
				offset = 0;
			}
			else
			{
				m_bMouseDown = true;

				if (Orientation == Orientation.Horizontal)
				{
					// offset is the distance from the cursor to the tracker's centre. Example:
					// tracker Left 45 and width 10 give centre 50; a press at X 47 stores offset
					// 3, so a later move to X 60 maps pixel 63 and the tracker does not jump under
					// the cursor.
					int d	= rect.Left + m_WidthTracker / 2;
					offset	= d - e.X;

				}
				else
				{
					int d = rect.Top + m_WidthTracker / 2;
					// As in horizontal mode, this is the value added to e.Y in OnMouseMove and
					// OnMouseUp.
					offset = d - e.Y;
				}
			}

			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			m_bMouseOver		= false;
			bool bChangePost	= false;

			// Hover state is tracked only when no drag is in progress. Both branches request a
			// repaint, so any move without a drag repaints and calls SendScrollEvent.
			if (!m_bMouseDown)
			{
				if(m_RectTracker.Contains(new Point(e.X, e.Y)))
				{
					m_bMouseOver	= true;
					bChangePost		= true;
				}
				else
				{
					m_bMouseOver = false;
					bChangePost	= true;
				}
			}

			// Dragging below depends on this.Capture, not on m_bMouseDown.
			if (!this.Capture && e.Button != MouseButtons.Left)
			{
				bChangePost = true;
			}

			if (this.Capture)
			{
				Rectangle rect = this.ClientRectangle;

				if (Orientation == Orientation.Horizontal)
				{
					// Once the pointer passes an end of the range the grab offset is dropped, so
					// the extreme values are reachable by pointer position alone.
					if (e.X <= m_RectRange.Left)
					{
						offset = 0;
					}

					if (e.X >= m_RectRange.Right)
					{
						offset = 0;
					}

					// The value goes through the throttled Value setter while dragging; the pixel
					// position is then snapped back to that value.
					Value = (int)(GetValue(e.X + offset));
					m_TrackerPosition = GetPixelPos(Value);
				}
				else
				{
					if (e.Y <= m_RectRange.Top)
					{
						offset = 0;
					}

					if (e.Y >= m_RectRange.Bottom)
					{
						offset = 0;
					}

					Value = (int)(GetValue(e.Y + offset));
					m_TrackerPosition = GetPixelPos(Value);
				}

				bChangePost = true;
			}

			// Every path that changed hover or value repaints synchronously and reports scroll
			// activity, which also keeps the EndScroll timer alive.
			if (bChangePost)
			{
				Invalidate();
				Update();
			    SendScrollEvent();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			// The right button only opens the context menu, if one is set, and never changes the
			// value.
			if (e.Button ==  MouseButtons.Right)
			{
				if (m_ContextMenu != null)
				{
					m_ContextMenu.Show((Control)this, new Point(e.X, e.Y));   
				}

				return;
			}

			if (e.Button != MouseButtons.Left)
				return;

			if (Orientation == Orientation.Horizontal)
			{
				if (e.X <= m_RectRange.Left)
				{
					offset = 0;
				}

				if (e.X >= m_RectRange.Right)
				{
					offset = 0;
				}

				// Runs for every left release, including one after a click beside the tracker;
				// that release maps the same point with offset 0 and raises ValueChanged again
				// through ValueMouseUp.
				ValueMouseUp = (int)(GetValue(e.X + offset));
				m_TrackerPosition = GetPixelPos(Value);
			}
			else
			{
				if (e.Y <= m_RectRange.Top)
				{
					offset = 0;
				}

				if (e.Y >= m_RectRange.Bottom)
				{
					offset = 0;
				}

				ValueMouseUp = (int)(GetValue(e.Y + offset));
				m_TrackerPosition = GetPixelPos(Value);
			}

			if (m_bMouseDown)
				m_bMouseDown = false;

			// Ends the drag, so later moves only update hover state.
			this.Capture = false;

			Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
		    bool bChangePost			= false;

			int nValue = Value;

			// KeyData is compared whole, so a key pressed with a modifier such as Shift matches
			// none of these cases.
			if (e.KeyData == Keys.Left || e.KeyData == Keys.Down)
			{
				nValue		-= SmallChange;
				bChangePost	= true;
			}

			if (e.KeyData == Keys.Right || e.KeyData == Keys.Up)
			{
				nValue += SmallChange;
				bChangePost	= true;
			}

			if (e.KeyData == Keys.PageUp)
			{
				nValue += LargeChange;
				bChangePost	= true;
			}

			if (e.KeyData == Keys.PageDown)
			{
				nValue -= LargeChange;
				bChangePost	= true;
			}

			if (e.KeyData == Keys.Home)
			{
				nValue = Minimum;
				bChangePost = true;
			}

			if (e.KeyData == Keys.End)
			{
				nValue = Maximum;
				bChangePost = true;
			}

			// Clamped to Minimum..Maximum before assignment; for example, Home with Minimum 0 goes
			// straight to 0, and PageDown from 3 with LargeChange 5 gives -2 and then 0.
			if (bChangePost)
			{
				nValue		= Math.Max(Minimum, nValue);
				nValue		= Math.Min(Maximum, nValue);
				Value = nValue;
			}
			
			// Runs for every key, handled or not, so any key press reports scroll activity.
			Invalidate();
			SendScrollEvent();
		}

		protected override void OnScroll(EventArgs e)
		{
			base.OnScroll (e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			int nValue = Value;

			// One SmallChange per wheel event whatever the delta's size: -240 and -120 both step
			// down once, and a delta of 0 counts as upward.
			if (e.Delta < 0)
			{
				nValue -= SmallChange;
			}
			else
			{
				nValue += SmallChange;
			}

			nValue		= Math.Max(nValue, Minimum);
			nValue		= Math.Min(nValue, Maximum);
			Value = nValue;

			Invalidate();
			this.Update();
		    SendScrollEvent();
		}

		protected override void OnResize(EventArgs e)
		{
			// When IsSizeable is true, layout is left alone and m_RectRange keeps its previous
			// geometry.
			if (!IsSizeable)
			{
				if (m_bAdaptSizeToRange)
				{
					SetOptimalSize();
				}
				else 
				{
					ResizeControl();
				}

				if(m_RectRange.Width <= 0 || m_RectRange.Height <= 0)
				{
					m_RectRange = new Rectangle(0,0,0,0);
				}
        
				m_TrackerPosition = GetPixelPos(Value);
			}

			base.OnResize(e);
		}

		private void ResizeControl()
		{
			if (Orientation == Orientation.Horizontal)
			{
				// The horizontal control is forced to m_HeightControlMax in height. Setting Size
				// re-enters OnResize, and the size check stops that second pass from setting it
				// again.
				if (Size.Height != this.m_HeightControlMax)
				{
					Size = new Size(Size.Width, this.m_HeightControlMax);
				}

				// With width 200, tracker width 10 and range height 6: x 5, y (24 - 6) / 2 = 9,
				// width 190.
				m_RectRange = new Rectangle(m_WidthTracker/2, (int)((this.ClientRectangle.Height - m_HeightRange)/2f),
											this.ClientRectangle.Width - m_WidthTracker,
											m_HeightRange);

				// Shrinks by half a tracker on each side: the example becomes x 10, width 180. The
				// range runs from 10 to 190, leaving room for the tracker's half-width at both
				// ends.
				m_RectRange.Inflate(-m_WidthTracker/2, 0);
			}
			else
			{
				if (Size.Width != this.m_HeightControlMax)
				{
					Size = new Size(this.m_HeightControlMax, Size.Height);
				}

				m_RectRange = new Rectangle((int)((this.ClientRectangle.Width - m_HeightRange)/2f), m_WidthTracker/2,
											m_HeightRange,
											this.ClientRectangle.Height - m_WidthTracker);

				m_RectRange.Inflate(0, -m_WidthTracker/2);
			}
		}

		protected void SetOptimalSize()
		{
			// With the defaults (tick 2, tracker 10, range 6): 2 + 10 + 4 = 16 pixels across the
			// range direction.
			int nHeight	= m_LengthTick + m_HeightTracker + (m_HeightTracker - m_HeightRange);
			int nWidth = m_LengthTick + m_WidthTracker + (m_WidthTracker - m_HeightRange);
			if(Orientation	== Orientation.Horizontal)
			{
				// Horizontal size becomes range length + tracker width + 1, for example 150 + 10 +
				// 1 = 161 by 16. Comparing first avoids an endless OnResize loop.
				if(Size.Height != nHeight  || this.m_nRangeLength + this.m_WidthTracker + 1 != Size.Width)
				{
					Size	= new Size(m_nRangeLength + this.m_WidthTracker + 1, nHeight);
				}

				// The range starts half a tracker in and just below the tick area, so ticks drawn
				// upward from its top stay inside the control.
				m_RectRange = new Rectangle(m_WidthTracker/2,
											m_LengthTick,
											this.m_nRangeLength,
											m_HeightRange);
			}
			else //Vertical
			{
				// The vertical length is built from m_HeightTracker, while the horizontal one uses
				// m_WidthTracker; both equal 10 by default.
				if(Size.Width != nWidth || m_nRangeLength+ m_HeightTracker + 1 != Size.Height)
				{
					Size = new Size(nWidth, m_nRangeLength + m_HeightTracker + 1);
				}

				m_RectRange = new Rectangle(m_LengthTick,
					m_WidthTracker / 2,
					m_HeightRange,
					this.m_nRangeLength);
			}
		}

		/// <summary>
		/// Draws horizontal.
		/// </summary>
		/// <param name="g">Device context to draw on.</param>
		protected virtual  void DrawHorizontal(Graphics g) 
		{
			// The step is refreshed before drawing because the ticks use m_fStep directly.
			CalcStepSize();

			if (Focused && ShowFocus)
			{
				DrawFocusRect(g, RALVONOColor.CoralRed);
			}

			RALVONOColor ralvonoColor = new RALVONOColor(Enabled);

			using (Pen nColorPen = new Pen(ralvonoColor.GetBlackBlue()))
			{
				using (SolidBrush brush = new SolidBrush(ralvonoColor.GetDustyGray()))
				{
					DrawRangeRect(g, brush, nColorPen);
				}

				DrawHorizontalTicks(g, nColorPen);
			}

			// Drawing order sets stacking: range, ticks, fill, marks, and the tracker last so it
			// sits on top of everything.
			DrawFiller(g, m_TrackerPosition);
			DrawCenterMark(g, ralvonoColor.GetBlackBlue());

			using (SolidBrush brush = new SolidBrush(ralvonoColor.GetBlackBlue()))
			{
				DrawMinMaxMarks(g, brush);
			}

			// Also records m_RectTracker, which the mouse handlers use for hit-testing.
			DrawHTracker(g, m_TrackerPosition);
		}

		/// <summary>
		/// Draws vertical.
		/// </summary>
		/// <param name="g">Device context to draw on.</param>
		protected virtual void DrawVertical(Graphics g)
		{
			CalcStepSize();

			if (Focused && ShowFocus)
			{
				DrawFocusRect(g, RALVONOColor.CoralRed);
			}

			RALVONOColor ralvonoColor = new RALVONOColor(Enabled);

			using (Pen nColorPen = new Pen(ralvonoColor.GetBlackBlue()))
			{
				using (SolidBrush brush = new SolidBrush(ralvonoColor.GetDustyGray()))
				{
					DrawRangeRect(g, brush, nColorPen);
				}

				DrawVerticalTicks(g, nColorPen);
			}

			DrawFiller(g, m_TrackerPosition);
			DrawCenterMark(g, ralvonoColor.GetBlackBlue());

			using (SolidBrush brush = new SolidBrush(ralvonoColor.GetBlackBlue()))
			{
				DrawMinMaxMarks(g, brush);
			}

			DrawVTracker(g, m_TrackerPosition);
		}

		protected virtual void DrawMinMaxMarks(Graphics g, Brush brush)
		{
			if (MinMaxMark)
			{
				if (Orientation == Orientation.Horizontal)
				{
					// Left mark: a small right triangle just above the range's left end, 4 pixels
					// wide and tall.
					int nXPos = m_RectRange.Left - 1;

					Point pt1 = new Point(nXPos, m_RectRange.Top - 1);
					Point pt2 = new Point(nXPos + 4, m_RectRange.Top - 1);
					Point pt3 = new Point(nXPos + 4, m_RectRange.Top - 5);
					Point[] pts = {pt1, pt2, pt3};
					g.FillPolygon( brush, pts);
					
					// Right mark: a larger triangle, 7 by 7, above the right end, with its
					// vertical edge on m_RectRange.Right.
					nXPos = m_RectRange.Right;

					Point pt4 = new Point(nXPos, m_RectRange.Top - 1);
					Point pt5 = new Point(nXPos, m_RectRange.Top - 8);
					Point pt6 = new Point(nXPos - 7, m_RectRange.Top - 1);
					Point[] pts2 = {pt4, pt5, pt6};
					g.FillPolygon( brush, pts2);
				}
				else 
				{
					int nYPos = m_RectRange.Bottom + 1;

					Point pt1 = new Point(m_RectRange.Left - 1, nYPos);
					Point pt2 =	new Point(m_RectRange.Left - 4, nYPos - 3);
					Point pt3 =	new Point(m_RectRange.Left - 1, nYPos - 3);

					Point[] pts = {pt1, pt2, pt3};
					g.FillPolygon( new SolidBrush(RALVONOColor.BlackBlue), pts);


					nYPos = m_RectRange.Top;

					int nXPos = m_RectRange.Left - 1;

					Point pt4 = new Point(nXPos, nYPos);
					Point pt5 = new Point(nXPos - 5, nYPos);
					Point pt6 = new Point(nXPos, nYPos + 5);

					Point[] pts2 = {pt4, pt5, pt6};
					g.FillPolygon( new SolidBrush(RALVONOColor.BlackBlue), pts2);
				}
			}
		}

		protected virtual void DrawCenterMark(Graphics g, Color color)
		{
			if (CenterMark)
			{
				if (Orientation == Orientation.Horizontal)
				{

					// Downward triangle, 8 pixels wide and 4 tall, with its tip on the range's top
					// centre; with Left 10 and Width 180 the tip is at X 100.
					int nXPos = m_RectRange.Left + m_RectRange.Width / 2;
					Point pt1 = new Point(nXPos, m_RectRange.Top);
					Point pt2 = new Point(nXPos - 4, m_RectRange.Top - 4);
					Point pt3 = new Point(nXPos + 4, m_RectRange.Top - 4);

					Point[] pts = {pt1, pt2, pt3};

					g.FillPolygon(new SolidBrush(color), pts, System.Drawing.Drawing2D.FillMode.Alternate);	

				}
				else //Vertical Orientation
				{
					int nYPos = m_RectRange.Bottom - m_RectRange.Height / 2;
					Point pt1 = new Point(m_RectRange.Left, nYPos);
					Point pt2 = new Point(m_RectRange.Left - 4, nYPos + 4);
					Point pt3 = new Point(m_RectRange.Left - 4, nYPos - 4);

					Point[] pts = {pt1, pt2, pt3};

					g.FillPolygon( new SolidBrush(color), pts);
				}
			}
		}

		protected virtual void DrawFiller(Graphics g, int pos)
		{
		    if (ColorFiller)
		    {
		        if (Orientation == Orientation.Horizontal)
		        {
		            // The solid fill spans from just inside the left edge up to the tracker pixel,
		            // so it marks the part of the range below the current value.
		            if (pos >= m_RectRange.Left)
		            {
		                Rectangle rect = new Rectangle(m_RectRange.Left + 1, m_RectRange.Y + 1,
		                                               pos - (m_RectRange.Left + 1), m_RectRange.Height - 2);

		                if (m_bUseGradientFillColor)
		                {
		                    // In gradient mode the rectangle is replaced by the whole inner range,
		                    // so the full track is painted whatever pos is.
		                    rect = new Rectangle(m_RectRange.Left + 1, m_RectRange.Y + 1, m_RectRange.Width - 1,
		                                         m_RectRange.Height - 1);

		                    // LinearGradientBrush throws on a rectangle without area, so an empty
		                    // range skips the gradient. Solid colour 1 is laid down before the
		                    // gradient.
		                    if (rect.Width > 0)
		                    {
		                        using (SolidBrush brush = new SolidBrush(GradientFillColor_1))
		                        {
		                            g.FillRectangle(brush, rect);
		                        }

		                        using (
		                            LinearGradientBrush brush2 = new LinearGradientBrush(rect, GradientFillColor_1,
		                                                                                 GradientFillColor_2, LinearGradientMode.Horizontal))
		                        {
		                            g.FillRectangle(brush2, rect);
		                        }
		                    }
		                }
		                else
		                {
		                    using (SolidBrush brush = new SolidBrush(m_FillColor))
		                    {
		                        g.FillRectangle(brush, rect);
		                    }
		                }
		            }
		        }
		        else//Vertical orientation
		        {
		            // Vertical values grow upward, so the fill runs from the tracker pixel down to
		            // the range bottom.
		            if (pos <= m_RectRange.Bottom)
		            {
		                Rectangle rect = new Rectangle(m_RectRange.Left + 1, pos, m_RectRange.Width - 1,
		                                               m_RectRange.Bottom - pos);

		                if (m_bUseGradientFillColor)
		                {
		                    rect = new Rectangle(m_RectRange.Left + 1, m_RectRange.Y + 1, m_RectRange.Width - 1,
		                                         m_RectRange.Height - 1);

		                    if (rect.Height > 0)
		                    {
		                        using (
		                            LinearGradientBrush brush2 = new LinearGradientBrush(rect, GradientFillColor_1,
		                                                                                 GradientFillColor_2, LinearGradientMode.Vertical))
		                        {
		                            g.FillRectangle(brush2, rect);
		                        }
		                    }

		                }
		                else
		                {
		                    using (SolidBrush brush = new SolidBrush(m_FillColor))
		                    {
		                        g.FillRectangle(brush, rect);
		                    }
		                }
		            }
		        }
		    }
		}

		protected virtual void DrawHorizontalTicks(Graphics g, Pen pen)
		{
			// Pixels between ticks. With width 180, range 0..10 and TickFrequency 1, m_fStep is
			// 18, giving 18 pixels and 180 / 18 = 10 intervals.
			double nTickFreqPixel = m_fStep * TickFrequency;
			double nTickFreq = m_RectRange.Width / nTickFreqPixel;
			// Rounding to one decimal keeps a quotient such as 9.9999 from truncating to 9 and
			// dropping the last tick. The example yields 11 ticks at X 10, 28, … 190.
			nTickFreq  = Math.Round(nTickFreq, 1);

			int nCount = (int)(nTickFreq + 1);
			Rectangle rect = ClientRectangle;

			if (ShowTicks)
			{
				for (int i = 0; i < nCount; i++)
				{
					// Each tick is capped at the right end so accumulated rounding cannot place
					// one past the range.
					int  nPos = (int) (m_RectRange.Left + i * nTickFreqPixel);
					nPos = Math.Min(nPos, m_RectRange.Right);

					g.DrawLine(pen, nPos, m_RectRange.Top, nPos, m_RectRange.Top - m_LengthTick);
				}
			}
		}

		protected virtual void DrawVerticalTicks(Graphics g, Pen pen)
		{
			// --- check if ticks must be drawed
			if (!ShowTicks)
				return;
			Pen nPen = new Pen(RALVONOColor.BlackBlue, 1);
			
			// --- calculate the number of ticks to be drawed
			double nTickFreqPixel = m_fStep * TickFrequency;
			double nTickFreq = m_RectRange.Height / nTickFreqPixel;
			nTickFreq  = Math.Round(nTickFreq, 1);
			int nCount = (int)(nTickFreq + 1); // number of tick to be drawed
			Rectangle rect = ClientRectangle;

			// Ticks are counted from the bottom upward, matching the vertical value direction, and
			// drawn leftward from the range's left edge.
			for (int i = 0; i < nCount; i++)
			{
				// --- calculate the position of each tick
				int nPos = (int) (m_RectRange.Bottom - i * nTickFreqPixel);
				nPos = Math.Min(Math.Max(nPos, m_RectRange.Top), m_RectRange.Bottom);

				g.DrawLine(pen, m_RectRange.Left, nPos, m_RectRange.Left - m_LengthTick, nPos);
			}
		}

		protected virtual void DrawFocusRect(Graphics g, Color color)
		{
			Rectangle rect;
			if (Orientation == Orientation.Horizontal)
			{
				// Horizontal focus frame: the whole control, shrunk by one pixel so the right and
				// bottom edges stay visible.
				rect = new  Rectangle(0, 0, Width - 1, Height - 1);

				Draw.RoundedRectangle(g, color, rect, new Size(3, 3));
			}
			else
			{
				// Vertical focus frame: the range rectangle grown by 8 pixels sideways and 4
				// lengthwise.
				Rectangle r = new Rectangle(m_RectRange.X, m_RectRange.Y, m_RectRange.Width, m_RectRange.Height);
				r.Inflate(8, 4);

				Draw.RoundedRectangle(g, color, r, new Size(3, 3));
			}
		}

		protected virtual void DrawRangeRect(Graphics g, Brush brush, Pen pen)
		{
			// TransparentRangeBackground skips only the fill; the outline below is always drawn.
			if (!m_bUseTransparentBkrRange)
			{
				g.FillRectangle(brush, m_RectRange);
			}

			// GDI+ outlines reach X + Width and Y + Height, so the border covers one pixel beyond
			// the filled area on the right and bottom.
			g.DrawRectangle(pen, m_RectRange.X, m_RectRange.Y , m_RectRange.Width, m_RectRange.Height);
		}


		protected virtual void DrawHTracker(Graphics g, int pos)
		{
			// The tracker rectangle is centred on pos and hangs from the range's top, so it covers
			// the track and extends below it.
			int left = pos - (int) (m_WidthTracker/2f);
			m_RectTracker = new Rectangle(left, m_RectRange.Top,
										  m_WidthTracker,
										  m_HeightTracker);

			Point pt1 = new Point(m_RectTracker.Left, m_RectTracker.Bottom);
			Point pt2 = new Point(m_RectTracker.Left, m_RectTracker.Bottom - m_RectTracker.Height / 2);
			Point pt3 = new Point(left + m_RectTracker.Width / 2, m_RectTracker.Top);
			Point pt4 = new Point(m_RectTracker.Right, m_RectTracker.Bottom - m_RectTracker.Height / 2);
			Point pt5 = new Point(m_RectTracker.Right, m_RectTracker.Bottom);
			// Five-sided pointer, apex at the top centre, closed by repeating pt1.
			Point[] pts = {pt1, pt2, pt3, pt4, pt5, pt1};

			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.AddPolygon(pts);

			// The drop shadow is rendered only when GUIRender.NewStyle is false, before the
			// tracker body so it lies underneath.
			if (!GUIRender.NewStyle)
			{
				Shadow arrowShadow = new Shadow(gp, Shadow.ShadowStyle.BottomRight);
				arrowShadow.Enabled = Enabled;
				arrowShadow.Render(g);
			}

			// Point is a value type, so pts already holds the original corners. These one-pixel
			// nudges affect only the inner highlight lines drawn with pt2, pt3 and pt4.
			pt2.X += 1;
			pt3.Y += 1;
			pt4.X -= 1;

			RALVONOColor ralvonoColor = new RALVONOColor(Enabled);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			using (Pen pen = new Pen(ralvonoColor.GetWhite()))
			{
				pen.Width = 1;
				using (SolidBrush brush = new SolidBrush(ralvonoColor.GetBlackBlue()))
				{
					g.FillPolygon(brush, pts);
				}

				g.DrawPolygon(pen, pts);

				// Hover repaints the body in RedBrown over the normal fill, then re-outlines it.
				if (m_bMouseOver)
				{
					using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, pts);
					}

					g.DrawPolygon(pen, pts);
				}

				using (Pen pen2 = new Pen(ralvonoColor.GetAgateGray()))
				{
					g.DrawLine(pen2, pt2, pt3);
					g.DrawLine(pen2, pt4, pt3);
				}

				// The pressed look repaints in RedBrown and adds white inner lines, with the base
				// line lifted one pixel to sit inside the outline.
				if (m_bMouseDown)
				{
					using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, pts);
					}

					g.DrawPolygon(pen, pts);

					// --- reduce coordinate
					pt1.Y -= 1;
					pt5.Y -= 1;
					
					g.DrawLine(pen, pt1, pt5);
					g.DrawLine(pen, pt2, pt3);
					g.DrawLine(pen, pt4, pt3);
				}
			}

			gp.Dispose();
		}

		protected virtual void DrawVTracker(Graphics g, int pos)
		{
			// The vertical tracker starts one pixel right of the range's left edge, centred on pos
			// along the length.
			int top = pos - m_WidthTracker/2;
			m_RectTracker = new Rectangle(m_RectRange.Left + 1, top, m_WidthTracker, m_HeightTracker);

			Point pt1 = new Point(m_RectTracker.Right, m_RectTracker.Top);
			Point pt2 = new Point(m_RectTracker.Right - m_RectTracker.Height/2, m_RectTracker.Top);
			// The apex points left at the exact value pixel, while the flat side lies on the
			// right.
			Point pt3 = new Point(m_RectTracker.Left, pos);
			Point pt4 = new Point(m_RectTracker.Right - m_RectTracker.Height/2, m_RectTracker.Bottom);
			Point pt5 = new Point(m_RectTracker.Right, m_RectTracker.Bottom);
			Point[] pts = {pt1, pt2, pt3, pt4, pt5, pt1};

			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.AddPolygon(pts);

			if (!GUIRender.NewStyle)
			{
				Shadow arrowShadow = new Shadow(gp, Shadow.ShadowStyle.BottomRight);
				arrowShadow.Enabled = Enabled;
				arrowShadow.Render(g);
			}
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

			// As in DrawHTracker, these adjustments leave pts untouched and only shift the
			// highlight lines inward.
			pt2.Y += 1;
			pt3.X += 1;
			pt4.Y -= 1;
            RALVONOColor ralvonoColor = new RALVONOColor(Enabled);
			using (SolidBrush brush = new SolidBrush(ralvonoColor.GetBlackBlue()))
			{
				g.FillPolygon(brush, pts);
			}

			using (Pen pen = new Pen(ralvonoColor.GetWhite()))
			{
				g.DrawPolygon(pen, pts);

				if (m_bMouseOver)
				{
					using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, pts);
					}

					g.DrawPolygon(pen, pts);
				}
				
				using (Pen p2 = new Pen(ralvonoColor.GetAgateGray()))
				{
					g.DrawLine(p2, pt2, pt3);
					g.DrawLine(p2, pt4, pt3);
				}

				if (m_bMouseDown)
				{
					using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, pts);
					}

					g.DrawPolygon(pen, pts);

					// --- reduce coordinates	
					pt1.X -= 1;
					pt5.X -= 1;
					
					g.DrawLine(pen, pt1, pt5);
					g.DrawLine(pen, pt2, pt3);
					g.DrawLine(pen, pt4, pt3);
				}
			}

			gp.Dispose();
		}
		
		protected void SendScrollEvent()
		{
			//default scroll-event
			if (Scroll != null)
			{
				// Scroll fires on every call, so a continuous drag raises it once per mouse move.
				Scroll(this, new EventArgs());
			}

			// StartScroll fires once per burst, and only when it has a subscriber. Without one,
			// m_bStartScroll stays false and the timer keeps its default 100 ms interval instead
			// of 1000.
			if(! m_bStartScroll && StartScroll!= null)
			{
				StartScroll(this, new EventArgs());
				m_bStartScroll = true;
				m_ScrollTimer.Interval = 1000;
			}

			// Restarting on each call pushes the Tick, and so EndScroll, to one interval after the
			// last activity.
			m_ScrollTimer.Stop();
			m_ScrollTimer.Start();
		}

		protected virtual void CalcStepSize()
		{
			try
			{
				if (Orientation == Orientation.Horizontal)
				{
					// An empty or inverted range or a zero-sized client area leaves m_fStep at its
					// previous value; any exception in the block does the same.
					if (Maximum > Minimum)
					{
						if (this.ClientRectangle.Width > 0)
						{
							m_fStep = (double) m_RectRange.Width/(Maximum - Minimum);
						}
					}
				}
				else
				{
					if (Maximum > Minimum)
					{
						if (this.ClientRectangle.Height > 0)
						{
							m_fStep = (double) m_RectRange.Height/(Maximum - Minimum);
						}
					}
				}
			}
			catch 
			{
			}
		}

		protected virtual double GetValue(int position)
		{
			double fValue = 0;
			// With no usable span there is no mapping, so the maximum is returned.
			if(Minimum >=  Maximum   )
			{
				Console.WriteLine("An error occured in Min Max settings !!");
				return Maximum;
			}

			if (Orientation == Orientation.Horizontal)
			{
				// Inverse of GetPixelPos. With Left 10, step 18 and Minimum 0, pixel 73 gives 63 /
				// 18 = 3.5.
				fValue = Minimum + (position - m_RectRange.Left) / m_fStep;
			}
			else
			{
				// Vertical positions count up from the range bottom, so a smaller Y means a larger
				// value.
				fValue = Minimum + (m_RectRange.Bottom - position) / m_fStep;
			}

			fValue = Math.Max(Minimum, fValue);
			fValue = Math.Min(Maximum, fValue);

			if (m_bUseInteger)
			{
				// Math.Round rounds halves to even, so 3.5 becomes 4 but 2.5 becomes 2. When
				// integers are off, callers' (int) casts truncate instead.
				fValue = Math.Round(fValue, 0);
			}

			return fValue;
		}
	
		private int GetPixelPos(double val)
		{
			int nPos = 0;

			CalcStepSize();

			if (Orientation == Orientation.Horizontal)
			{
				// Value 4 in the example above maps to 10 + 4 × 18 = 82. The result is clamped
				// into the range, so out-of-range values sit at an end.
				nPos = (int)(m_RectRange.Left + ((val - Minimum) * m_fStep));
				nPos = Math.Min(Math.Max(m_RectRange.Left, nPos), m_RectRange.Right);
			}
			else
			{
				// Vertical mapping measures upward from Bottom and clamps into top..bottom.
				nPos = (int)(m_RectRange.Bottom - ((val - Minimum) * m_fStep));
				nPos = Math.Max(Math.Min(m_RectRange.Bottom, nPos), m_RectRange.Top);
			}
			return nPos;
		}

		/// <summary>
		/// Sets the value of the track-element.
		/// </summary>
		public void SetPos(int nValue)
		{
			Value = nValue;
			Invalidate();
		}
	
		#endregion 

		#region ObserverPattern

		private void UpdateObserver()
		{
			if (observer != null)
			{
				// The observer's value is cast to int and assigned through Value, so it is limited
				// and may raise ValueChanged, subject to the throttle.
				Value = (int)observer.GetValue(valueID);
				Invalidate();
			}
		}

		private void OnUpdateObserver (object sender, ObserverUpdateArgs e)
		{
			UpdateObserver();
		}

		#endregion ObserverPattern

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Resize += new System.EventHandler(this.RALVONOTrackBar_Resize);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		private void RALVONOTrackBar_Resize(object sender, EventArgs e)
		{
			Invalidate();
		}

        private void m_ScrollTimer_Tick(object sender, EventArgs e)
        {
            // While the button is still held the timer keeps ticking and EndScroll is postponed;
            // the first tick after release stops it, clears the burst flag and raises EndScroll.
            if (!m_bMouseDown)
            {
                m_ScrollTimer.Stop();
                m_bStartScroll = false;
                if (EndScroll != null)
                {
                    EndScroll(this, new EventArgs());
                }
            }
        }
	}
}
