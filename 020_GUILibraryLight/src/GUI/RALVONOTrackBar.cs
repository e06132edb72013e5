/*
 * Draws and runs a slider built on TrackBar. It keeps its own value in m_Value and maps it to a
 * pixel position along the range rectangle m_RectRange using m_fStep, the number of pixels per
 * unit. Mouse, keyboard, wheel and observer input turn positions back into values through
 * GetValue, assign Value and report through SendScrollEvent. A timer that restarts on each scroll
 * event brackets a gesture with StartScroll and EndScroll. ValueChanged is throttled by
 * UpdateFrequency, and a suppressed notification is raised when the timer ends the gesture.
 * OnResize rebuilds m_RectRange, which CalcStepSize and GetPixelPos read, so every value-to-pixel
 * mapping depends on that layout.
 */
#region Using directives

using System;  
using System.Drawing; 
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using VelmeTro.General;
using VelmeTro.Drawing;
using VelmeTro.Pattern;

#endregion

namespace VelmeTro.GUI
{
	#region Class RALVONOTrackBar
	/// <summary>
	/// This class is a timprovoved track bar from RALVONO
	/// </summary>
    [ToolboxItem(true)]   
    [ToolboxBitmap(typeof(RALVONOTrackBar), "RALVONOTrackBar.bmp")]
    public class RALVONOTrackBar : TrackBar
	{
		#region Declarations
		private const int WM_VSCROLL = 0x0115;
		private IntPtr parentHandle;
		private VelmeTro.General.DataTypes.HostType hostType;

		private Observer observer;
		private SubjectID valueID;
		/// <summary>
		/// Shown by OnMouseUp on a right-button release when set. No value update happens on that
		/// release.
		/// </summary>
		protected RALVONOContextMenu m_ContextMenu = null;  

		protected Cursor m_CursorControl = Cursors.Default;
		protected int _value;
		protected int previousValue;
		/// <summary>
		/// Pixel coordinate of the tracker centre along the range axis: x when horizontal, y when
		/// vertical. OnPaint recomputes it from m_Value on every paint.
		/// </summary>
		protected int m_TrackerPosition;
		/// <summary>
		/// Distance from the pointer to the tracker centre, taken when a press lands on the
		/// tracker. It is added to later pointer coordinates so the tracker does not jump to the
		/// cursor. It is reset to 0 for a press off the tracker and whenever the pointer passes
		/// either end of the range.
		/// </summary>
		protected int offset;
		/// <summary>
		/// Tracker extent along the range axis. Layout reserves margins of this size at the ends of
		/// the range.
		/// </summary>
		protected int m_WidthTracker = 10;  
		//tracker dimensions ...
		protected int m_HeightTracker = 10;

		/// <summary>
		/// Bounds of the tracker as last drawn by DrawHTracker or DrawVTracker. OnMouseDown and
		/// OnMouseMove use it for hit tests, so it is empty until the first paint.
		/// </summary>
		protected Rectangle m_RectTracker = Rectangle.Empty;

		/// <summary>
		/// Fixed thickness across the range axis that ResizeControl forces on the control when
		/// UseOptimalSize is off.
		/// </summary>
		protected int m_HeightControlMax = 24;
		/// <summary>
		/// Range length in pixels. SetOptimalSize sizes the control from it, and RangeLength only
		/// accepts changes while UseOptimalSize is on.
		/// </summary>
		protected int m_nRangeLength = 150;
		/// <summary>
		/// Thickness of the range bar. RangeHeight caps it at m_HeightRangeMax.
		/// </summary>
		protected int m_HeightRange;
		protected int m_HeightRangeMax = 12;
		/// <summary>
		/// Length of each tick line. SetOptimalSize also uses it as the margin before the range
		/// bar.
		/// </summary>
		protected int m_LengthTick = 2;    
		// Range area of the tracker
		protected Rectangle m_RectRange = Rectangle.Empty; 
		protected bool m_bShowFocusRect = true;

		protected int m_RangeMin;

		protected int m_RangeMax;

		// Step
		protected double m_fStep;

		/// <summary>is true if the control's size must be adapt to the range.</summary>
		protected bool m_bAdaptSizeToRange;

		/// <summary>Indicates whether filling mode</summary>
		protected bool m_bFill;

		/// <summary>Indicates whether tick marks should be displayed</summary>
		protected bool m_bShowTicks;

		/// <summary>Indicates whether min max marks should be displayed</summary>
		protected bool m_bMinMaxMark;

		/// <summary>Indicates whether central marks should be displayed</summary>
		protected bool m_bCentralMark;

		/// <summary>assumes that background is transparent</summary>
		protected bool m_bUseTransparentBkr = true;

		/// <summary>Indicates whether the cursor is over the thumb</summary>
		protected bool m_bMouseOver;
		
		/// <summary>Indicates whether the thumb is pressed</summary>
		protected bool m_bMouseDown;
		
		/// <summary>Indicates whether the value should be an integer</summary>
		protected bool m_bUseInteger;
	
		/// <summary>is true if the control can be resized independently </summary>
		protected bool m_bSizeable;

		/// <summary>is true if the control uses gradient colored filler</summary>
		protected bool m_bUseGradientFillColor;

		/// <summary>is true if the control uses a transparent background for its changing area</summary>
		protected bool m_bUseTransparentBkrRange;

		/// <summary>Color of the fill</summary>
		protected Color m_FillColor;

		/// <summary>Gradient color 1 of the fill</summary>
		protected Color m_GradientFillColor_1;

		/// <summary>Gardient color 2 of the fill</summary>
		protected Color m_GradientFillColor_2;

		/// <summary>
		/// Restarted by each SendScrollEvent. Its tick ends the gesture once the mouse button is no
		/// longer held.
		/// </summary>
		protected Timer m_ScrollTimer; 
		/// <summary>
		/// The value this control draws and reports. It is stored here, separately from base.Value.
		/// </summary>
		private int m_Value;	
		/// <summary>
		/// True between raising StartScroll and the timer tick that raises EndScroll.
		/// </summary>
		protected bool m_bStartScroll;

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, ref int lParam);
		#endregion Declarations

		#region Events
		/// <summary>
		/// Raised from SendScrollEvent on each processed input step, separately from any Scroll the
		/// base TrackBar raises.
		/// </summary>
		public event System.EventHandler Scroll; 
		/// <summary>
		/// Raised in three places: by the Value setter (throttled), by ValueMouseUp on every left
		/// release, and by the timer tick for a suppressed change.
		/// </summary>
		public event System.EventHandler ValueChanged;
		/// <summary>
		/// Raised once at the first SendScrollEvent of a gesture. Only when it has a subscriber
		/// does the timer interval become 1000 ms.
		/// </summary>
		public event System.EventHandler StartScroll;
		/// <summary>
		/// Raised by the timer tick after the mouse button is released.
		/// </summary>
		public event System.EventHandler EndScroll;


		#endregion Events

        #region Constructor & Destructor
        /// <summary>
        ///  Constructor
        /// </summary>
        public RALVONOTrackBar(): base()
		{
			// Repaints the whole control on resize. The control styles make all painting go
			// through OnPaint with double buffering.
			this.ResizeRedraw = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // This style must be enabled before BackColor is set to Color.Transparent, because
            // WinForms rejects a transparent back colour without it.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			this.BackColor = Color.Transparent;
			// Hooks the Resize handler that invalidates the control.
			InitializeComponent();
			// Stops TrackBar automatic sizing from overriding the sizes that ResizeControl and
			// SetOptimalSize set.
			this.AutoSize = false;
			parentHandle = IntPtr.Zero;
			hostType = VelmeTro.General.DataTypes.HostType.ManagedHost;
			observer = null;

			m_bFill          = false;
			m_bShowTicks     = true;
			m_bMinMaxMark    = false;
			m_bCentralMark   = false;
			m_bMouseOver     = false;
			m_bMouseDown     = false;
			m_bUseInteger    = true;
			m_bSizeable      = false;
			m_bUseGradientFillColor = false;
			this.TransparentBackround = true;	
			m_GradientFillColor_1 = new Color();
			m_GradientFillColor_2 = new Color();
			m_FillColor = new Color();
			// Set before Size is assigned below, because the layout run by OnResize reads it.
			m_HeightRange = 6;
			// m_Value is still 0 here, so the setter's inequality test fails and nothing is
			// repainted or raised.
			Value = 0;
			// The tick handler is wired now. The interval stays at the Timer default of 100 ms
			// until SendScrollEvent sets 1000 ms for a gesture that has a StartScroll subscriber.
			m_ScrollTimer = new System.Windows.Forms.Timer();
			m_ScrollTimer.Tick += new System.EventHandler(this.m_ScrollTimer_Tick);
			// Assigning Size runs OnResize, which builds m_RectRange for the current orientation
			// and sizing flags.
			this.Size = new Size(200,24);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches the handlers added in InitializeComponent and SetObserver so that timer
				// ticks and observer updates no longer reach this control.
				this.Resize -= new EventHandler(RALVONOTrackBar_Resize);
				m_ScrollTimer.Tick -= new System.EventHandler(this.m_ScrollTimer_Tick);
				if (observer != null)
				{
					observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
				}
			}
			base.Dispose (disposing);
		}
		#endregion Constructor & Destructor

		#region Properties
		[Browsable(true)]
		public Cursor CursorUser 
		{
			get { return m_CursorControl; }
			set { m_CursorControl = value; }
		}

		[Category("Appearance")]
		[Browsable(true)]
		public new Orientation Orientation
		{
			get { return base.Orientation; }
			set 
			{
				// The virtual OnOrientationChanged hook runs after the base property has changed.
				base.Orientation = value;
				OnOrientationChanged();
			}
		}

		[Browsable(false)]
		public int TrackerWidth
		{
			get { return m_WidthTracker; }
			set 
			{
				// Only repaints. m_RectRange keeps its margins until the next OnResize or layout
				// call.
				m_WidthTracker = value;
				this.Invalidate();
			}
		}

		[Browsable(false)]
		public int TrackerHeight
		{
			get { return m_HeightTracker; }
			set 
			{
				m_HeightTracker = value;
				this.Invalidate();
			}
		}
		/// <summary>if the control's size is adapted to the range, allow to change the range length </summary>
		[Category("Special Properties")]
		[Browsable(true)]
		public int RangeHeight
		{
			get { return m_HeightRange; }
			set 
			{ 
				// Caps the thickness: a request of 20 becomes 12. ResizeControl then rebuilds the
				// range rectangle with the fixed-thickness layout.
				m_HeightRange = Math.Min(value, m_HeightRangeMax);
				ResizeControl();
				// When the control is too small for the range, the rectangle is replaced by an
				// empty one at the origin. GetPixelPos then clamps every value to 0.
				if (m_RectRange.Width <= 0 || m_RectRange.Height <= 0)
				{   
					m_RectRange = new Rectangle(0 , 0 , 0 ,0 ); 
				}
				m_TrackerPosition = GetPixelPos(this.Value);
				this.Invalidate();
				this.Update();
			}
		}

		/// <summary>to update the value control </summary>
		private int LastValueChangedTimeStamp = Environment.TickCount;
		/// <summary>
		/// Minimum gap in milliseconds between ValueChanged events raised by the Value setter.
		/// </summary>
		private int _UpdateFrequency = 20;
		/// <summary>
		/// Set when the Value setter suppressed a ValueChanged. m_ScrollTimer_Tick raises the event
		/// later and clears the flag.
		/// </summary>
		private bool m_bValueChangedPending;
		[Category("UpdateFrequency")]
		[Browsable(true)]
		public int UpdateFrequency
		{
			get { return _UpdateFrequency; }
			set { _UpdateFrequency = value; }
		}

		/// <summary>the range control </summary>
		[Browsable(false)]
		public Rectangle RangeRect
		{
			get { return m_RectRange; }
		}

		/// <summary>the control's size can be changed only if Optimalsize is true </summary>      
		[Browsable(true)]
		public int RangeLength
		{
			get
			{
				return m_nRangeLength;
			}
			set
			{
				// Changes are ignored while UseOptimalSize is off.
				if (UseOptimalSize)
				{
					m_nRangeLength = value;
					SetOptimalSize();
					this.Invalidate();
					this.Update();
				}
			}
		}

		/// <summary>Indicates if the background is transparent</summary>
		[Browsable(true)]
		public bool TransparentBackround
		{
			get
			{
				return m_bUseTransparentBkr;
			}
			set
			{
				m_bUseTransparentBkr = value;
				this.Invalidate();
			}
		}

		/// <summary>Indicates if the background is transparent for the changing area</summary>
		[Browsable(true)]
		public bool TransparentRangeBackground
		{
			get
			{
				return m_bUseTransparentBkrRange;
			}
			set
			{
				m_bUseTransparentBkrRange = value;
				this.Invalidate();
			}
		}

		[Browsable(true)]
		public int TrackerPos
		{
			get
			{
				return m_TrackerPosition;
			}
			set
			{
				// OnPaint recomputes the position from m_Value, so a value set here lasts only
				// until the next paint.
				m_TrackerPosition = value;
			}
		}

		/// <summary>Indicates whether min/max mark should be displayed</summary>
		[Category("Special Properties")]
		[DefaultValue(false)]
		[Description("Show min and max marks of value range ")]
		[Browsable(true)]
		public bool MinMaxMark
		{
			get
			{
				return m_bMinMaxMark;
			}
			set
			{
				m_bMinMaxMark = value;
				this.Invalidate();
			}
		}
	
		/// <summary>Indicates whether central mark should be displayed</summary>
		[Category("Special Properties")]
		[DefaultValue(false)]
		[Description("Show center point tick mark ")]
		[Browsable(true)]
		public bool CenterMark
		{
			get
			{
				return m_bCentralMark;
			}
			set
			{
				m_bCentralMark = value;
				this.Invalidate();
			}
		}

		/// <summary>Indicates whether tick marks should be displayed</summary>
		[Category("Special Properties")]
		[DefaultValue(true)]
		[Description("Show tick marks ")]
		[Browsable(true)]
		public bool ShowTicks
		{
			get
			{
				return m_bShowTicks;
			}
			set
			{
				m_bShowTicks = value;
				this.Invalidate();
			}
		}

		/// <summary>if true, color the changing range in the same color as trackbar</summary>
		[Category("Special Properties")]
		[DefaultValue(false)]
		[Description("Marks the slided range of the control ")]
		[Browsable(true)]
		public bool ColorFiller
		{
			get
			{
				return m_bFill;
			}
			set
			{
				m_bFill = value;
				this.Invalidate();
			}
		}

		/// <summary>gradient "mixed color" from the trackbar-begin (1st color) </summary>
		[Category("Special Properties")]
		[DefaultValue(false)]
		[Description("Gradient coloring of the trackbar-Choose color 1")]
		[Browsable(true)]
		public Color GradientFillColor_1
		{
			get
			{
				return m_GradientFillColor_1;
			}
			set
			{
				m_GradientFillColor_1 = value;
				this.Invalidate();
			}
		}

		/// <summary>gradient "mixed color" from the trackbar-end (2nd color) </summary>
		[Category("Special Properties")]
		[DefaultValue(false)]
		[Description("Gradient coloring of the trackbar-Choose color 2")]
		[Browsable(true)]
		public Color GradientFillColor_2
		{
			get
			{
				return m_GradientFillColor_2;
			}
			set
			{
				m_GradientFillColor_2 = value;
				this.Invalidate();
			}
		}

		/// <summary>allows to choose the "mixed color" from the trackbar </summary>
		[Category("Special Properties")]
		[DefaultValue(false)]
		[Description("Gradient coloring of the trackbar")]
		[Browsable(true)]
		public bool UseGradientFillColoring
		{
			get
			{
				return m_bUseGradientFillColor;
			}
			set
			{
				m_bUseGradientFillColor = value;
				this.Invalidate();
			}
		}

		/// <summary>allows to choose a standard color as "mixed color pink" for example</summary>
		[Category("Special Properties")]
		[DefaultValue(false)]
		[Description("Standard coloring of the trackbar in fill mode")]
		[Browsable(true)]
		public Color FillColor
		{
			get
			{
				return m_FillColor;
			}
			set
			{
				m_FillColor = value;
				this.Invalidate();
			}
		}

		/// <summary>allows to set optional a RALVONOContextMenu</summary>
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Browsable(false)]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get
			{
				return m_ContextMenu;
			}
			set
			{
				m_ContextMenu = value;
			}
		}
		
		/// <summary>set the minimum of Range</summary>
		[Category("Behavior")]
		[DefaultValue("0")]
		[Description(" Sets the Minimum value of range.")]
		[Browsable(true)]
		public new int Minimum
		{
			get
			{
				return base.Minimum;
			}
			set
			{
				// A minimum above the current Maximum is silently ignored. An accepted change
				// recomputes the pixel step.
				if (value <= base.Maximum)
				{
					base.Minimum = value;
					CalcStepSize();
					this.Invalidate();
				}
			}
		}

		/// <summary>set the maximum of Range</summary>
		[Category("Behavior")]
		[DefaultValue("10")]
		[Description(" Sets the Maximum value of range.")]
		[Browsable(true)]
		public new int Maximum
		{
			get
			{
				return base.Maximum;
			}
			set
			{
				// A maximum below the current Minimum is silently ignored, which mirrors the
				// Minimum setter.
				if (value >= Minimum)
				{
					base.Maximum = value;
					CalcStepSize();
					this.Invalidate();
				}
			}
		}

		public int Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// Only an input that differs from the stored value runs the body. The test uses
				// the raw input before Limit is applied.
				if(value != m_Value)
				{
                    m_Value = WeldeRix.Limiter<int>.Limit(value, Minimum, Maximum);
                    this.Invalidate();
                    // Update paints synchronously so the tracker follows the pointer during a
                    // drag.
                    this.Update();

					// Ne pas lancer l'évènement trop frequemment !
					if (ValueChanged != null && (Environment.TickCount - LastValueChangedTimeStamp) > _UpdateFrequency)
					{
						// The event is throttled. With UpdateFrequency 20, a last raise at tick
						// 1000 and a change at tick 1015, the gap is 15, which is not greater than
						// 20, so the change only sets the pending flag for the timer to flush.
						m_bValueChangedPending = false;
						LastValueChangedTimeStamp = Environment.TickCount ;
	                    ValueChanged(this, new System.EventArgs());
					}
					else if (ValueChanged != null)
					{
						// The pending flag is set only when someone has subscribed.
						m_bValueChangedPending = true;
					}
				}
			}
		}

		/// <summary>
		/// Used on left release. There is no equality test and no throttle, so every release raises
		/// ValueChanged once, even when the value did not change. The pending flag is left as it
		/// is.
		/// </summary>
		private int ValueMouseUp
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = WeldeRix.Limiter<int>.Limit(value, Minimum, Maximum);
				this.Invalidate();
				this.Update();
				if (ValueChanged != null)
				{
					ValueChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// Updates and repaints without raising ValueChanged or Scroll, for values set from code.
		/// </summary>
		public int ValueWithoutEvent
		{
			get
			{
				return m_Value;
			}
			set
			{
                if (value != m_Value)
                {
                    m_Value = WeldeRix.Limiter<int>.Limit(value, Minimum, Maximum);
                    this.Invalidate();
                    this.Update();
                }
			}
		}
	

		/// <summary>ContextMenu property is removed</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ContextMenu ContextMenu
		{
			// The getter always returns null, and no setter is declared on this type.
			get
			{
				return null;
			}
		}

		/// <summary>type of parent window if it exist, gain 15% time</summary>
		[Category("RALVONO Options")]
		[DefaultValue(VelmeTro.General.DataTypes.HostType.ManagedHost)]
		[Description("Specifies which type of host the parent window is.")]
		[Browsable(true)]
		public VelmeTro.General.DataTypes.HostType HostType
		{
			get
			{
				return hostType;
			}
			set
			{
				hostType = value;
			}
		}

		/// <summary>
		/// is true if the control can be resized independently 
		/// </summary>
		[Category("Behaviour")]
		[Browsable(false)]
		public bool IsSizeable
		{
			// When true, OnResize skips layout, so m_RectRange keeps its last bounds.
			get
			{
				return m_bSizeable;
			}
			set
			{
				m_bSizeable = value;
			}
		}

		/// <summary>shows the focus rect</summary>
		[Category("Behaviour")]
		[Browsable(false)]
		public bool ShowFocus
		{
			// DrawHorizontal and DrawVertical draw the focus rectangle only when this is true and
			// the control has focus.
			get
			{
				return m_bShowFocusRect;
			}
			set
			{
				m_bShowFocusRect = value;
			}
		}

		/// <summary>using the optimal size</summary>
		[Category("Behaviour")]
		[Browsable(true)]
		public bool UseOptimalSize
		{
			get
			{
				return m_bAdaptSizeToRange;
			}
			set
			{
				m_bAdaptSizeToRange = value;
				// Turning it on hides the focus rectangle and sizes the control from RangeLength.
				// Turning it off restores the fixed thickness through ResizeControl.
				if (value)
				{
					this.ShowFocus = false;
					SetOptimalSize();
				}
				else
				{
					ResizeControl();
					this.ShowFocus = true;
				}
			}
		}
		#endregion Properties

		#region Method of Observable Control
		/// <summary>
		///  Set observer
		/// </summary>
		/// <param name="id">Observer iD</param>
		public void SetObserver(SubjectID id)
		{
			// Only the first call takes effect; later ids are ignored while an observer exists.
			if (observer == null)
			{
				observer = new Observer();
				observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
				observer.Register(id);
				valueID = id;
				// Pulls the current value straight away through the Value setter, which can raise
				// ValueChanged.
				UpdateObserver();
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Response to orientation change.
		/// </summary>
		protected virtual void OnOrientationChanged()
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
		}

		/// <summary>
		/// Paint this control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The value is the source of truth. The tracker position is re-derived here and
			// clamped into the range along the active axis.
			m_TrackerPosition = GetPixelPos(m_Value);
			if (Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				m_TrackerPosition = Math.Min(m_TrackerPosition, m_RectRange.Right);
				m_TrackerPosition = Math.Max(m_TrackerPosition, m_RectRange.Left);
				DrawHorizontal(g);                
			}
            else
            {
    			// In the vertical case the bottom of the range is Minimum, so larger values sit
    			// higher.
    			m_TrackerPosition = Math.Max(m_TrackerPosition, m_RectRange.Top);
                m_TrackerPosition = Math.Min(m_TrackerPosition, m_RectRange.Bottom);   
				DrawVertical(g);
			}
			// Raises the Paint event for subscribers after the custom drawing.
			base.OnPaint(e);
		}

		/// <summary>
		/// Mouse button press
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if (e.Button != MouseButtons.Left)
				return;

			// Hit-tests against the bounds from the last paint.
			Rectangle rect = m_RectTracker;
			// A press off the tracker jumps the value to that point. Capture is dropped so later
			// moves do not drag, and offset is cleared.
			if (!rect.Contains(new Point(e.X, e.Y)))
			{
				if (Orientation == System.Windows.Forms.Orientation.Horizontal)
				{
					// GetValue already rounds when m_bUseInteger is set; the cast then drops any
					// remaining fraction.
					this.Value = (int)GetValue(e.X);
					m_TrackerPosition = GetPixelPos(this.Value);
				}
				else
				{
					this.Value = (int)GetValue(e.Y);
					m_TrackerPosition = GetPixelPos(this.Value);
				}
				this.Capture = false;
				offset = 0;
			}
			else
			{
				// A press on the tracker marks it pressed. Dragging then happens in OnMouseMove
				// while Capture is held.
				m_bMouseDown = true;
				if (Orientation == System.Windows.Forms.Orientation.Horizontal)
				{
					// For example, a tracker rect whose Left is 45 with width 10 has its centre at
					// 50. A press at x 47 gives offset 3, so a later move to x 80 is read as 83.
					int curPos = rect.Left + m_WidthTracker / 2;
					offset = curPos - e.X;
				}
				else
				{
					int curPos = rect.Top + m_WidthTracker / 2;
					offset = curPos - e.Y;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// Mouse has moved
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// Hover state is recomputed only while not pressed. Both branches set modified, so
			// every unpressed move repaints and calls SendScrollEvent.
			m_bMouseOver = false;
			bool modified = false;
			if (!m_bMouseDown)
			{
				if(m_RectTracker.Contains(new Point(e.X,e.Y)))
				{
					m_bMouseOver = true;
					modified = true;
				}
				else
				{
					m_bMouseOver = false;
					modified = true;
				}
			}

			if (!this.Capture && e.Button != MouseButtons.Left)
			{
				modified = true;
			}
			// While dragging, passing either end of the range drops offset so the extreme value
			// can still be reached.
			if (this.Capture)
			{
				if (Orientation == System.Windows.Forms.Orientation.Horizontal)
				{
					if (e.X <= m_RectRange.Left)
					{
						offset = 0;
					}
					if (e.X >= m_RectRange.Right)
					{
						offset = 0;
					}
					this.Value = (int)GetValue(e.X + offset);
					m_TrackerPosition = GetPixelPos(this.Value);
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
                    this.Value = (int)GetValue(e.Y + offset);
                    m_TrackerPosition = GetPixelPos(this.Value);
				}
				modified = true;
			}
			if (modified)
			{
				this.Invalidate();
				this.Update();
				// Repaints first, then raises Scroll and restarts the end-of-gesture timer.
				this.SendScrollEvent();
			}	
		}

		/// <summary>
		/// Mouse button release
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// With a menu set, a right release shows it and skips the value update.
			if (e.Button == MouseButtons.Right && m_ContextMenu != null) 
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
				return;
			}
			if (e.Button != MouseButtons.Left)
				return;

			// Every left release sets the value from the release point. A click off the tracker
			// therefore sets the value twice: once through Value in OnMouseDown and again here
			// through ValueMouseUp.
			if (this.Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				if (e.X <= m_RectRange.Left)
				{
					offset = 0;
				}
				if (e.X >= m_RectRange.Right)
				{
					offset = 0;
				}
                this.ValueMouseUp = (int)GetValue(e.X + offset);
                m_TrackerPosition = GetPixelPos(this.Value);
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
                this.ValueMouseUp = (int)GetValue(e.Y + offset);
                m_TrackerPosition = GetPixelPos(this.Value);
			}
			// Clearing the pressed flag lets the next timer tick end the gesture.
			if (m_bMouseDown)
				m_bMouseDown = false;

			this.Capture = false;

			this.Invalidate();
		}
		
		/// <summary>
		/// A keyboard key has been pressed
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			bool bKeyProcessed = false;
			int val = this.Value;
			// KeyData is compared exactly, so combinations with modifiers, such as Shift+Left,
			// match none of these keys.
			if (e.KeyData == Keys.Left || e.KeyData == Keys.Down)
			{
				val -= this.SmallChange;
				bKeyProcessed = true;
			}

			if (e.KeyData == Keys.Right || e.KeyData == Keys.Up)
			{
				val += this.SmallChange;
				bKeyProcessed = true;
			}

			// Prior is Page Up and raises the value by LargeChange. Next is Page Down and lowers
			// it.
			if (e.KeyData == Keys.Prior)
			{
				val += this.LargeChange;
				bKeyProcessed = true;
			}

			if (e.KeyData == Keys.Next)
			{
				val -= this.LargeChange;
				bKeyProcessed = true;
			}
			if (e.KeyData == Keys.Home)
			{
				val = this.Minimum;
				bKeyProcessed = true;
			}

			if (e.KeyData == Keys.End)
			{
				val = this.Maximum;
				bKeyProcessed = true;
			}

			if (bKeyProcessed)
			{
				// Clamped here before assignment, so Home and End land exactly on the limits.
				val = Math.Max(this.Minimum, val);
				val = Math.Min(this.Maximum, val);
				this.Value = val;
			}
			// Invalidate and SendScrollEvent run for every key press, including keys not processed
			// above.
			this.Invalidate();
			this.SendScrollEvent();
		}

		protected override void OnScroll(EventArgs e)
		{
			base.OnScroll (e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{		
			base.OnMouseWheel (e);
			int scroll = this.Value;
			// Each wheel event moves by one SmallChange whatever the size of Delta. A Delta of 0
			// counts as upward.
			if (e.Delta < 0)
			{
				scroll -= this.SmallChange;
			}
			else
			{
				scroll += this.SmallChange;
			}
			scroll = Math.Max(scroll, Minimum);
			scroll = Math.Min(scroll, Maximum);
			this.Value = scroll;
			this.Invalidate();
			this.Update();
			this.SendScrollEvent();
		}

		protected override void OnResize(EventArgs e)
		{
			// When sizeable, layout is skipped and the existing range rectangle is kept.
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
				if (m_RectRange.Width <= 0 || m_RectRange.Height <= 0)
				{   
					m_RectRange = new Rectangle(0 , 0 , 0 ,0 ); 
				}
				// The tracker position is recomputed after layout because m_RectRange may have
				// moved.
				m_TrackerPosition = GetPixelPos(this.Value);
			}			

			base.OnResize(e);
		}

		#endregion Overrides

		#region Protected methods
		/// <summary>use to resize the control in the correct dimensions</summary>
		private void ResizeControl()
		{
            // Worked example: horizontal with a 200x24 client, tracker width 10 and range
            // thickness 6. The first rect is (5, 9, 190, 6), and the Inflate below makes it (10,
            // 9, 180, 6), leaving a 10-pixel margin at each end.
            if (Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				Size size = this.Size;
				if (size.Height != m_HeightControlMax)
				{
					// Setting Size re-enters OnResize and this method. The equality test stops the
					// recursion on the second pass.
					this.Size = new System.Drawing.Size(this.Size.Width, m_HeightControlMax);
				}
				m_RectRange = new Rectangle(m_WidthTracker / 2, 
					(int)((this.ClientRectangle.Height - m_HeightRange ) / 2.0f), 
					this.ClientRectangle.Width - m_WidthTracker , 
					m_HeightRange);
				m_RectRange.Inflate(-m_WidthTracker / 2, 0);
			}
			else
			{
				Size size = this.Size;
				if (size.Width != m_HeightControlMax)
				{
					this.Size = new System.Drawing.Size(m_HeightControlMax, this.Size.Height);
				}
				// Vertical mirror of the horizontal layout, with the axes swapped and margins at
				// the top and bottom.
				m_RectRange = new Rectangle((int)((this.ClientRectangle.Width - m_HeightRange )/ 2.0f),
					m_WidthTracker / 2,
					m_HeightRange,
					this.ClientRectangle.Height - m_WidthTracker);
				m_RectRange.Inflate(0, -m_WidthTracker / 2);
			}
		}

		/// <summary>optimal Size for the control</summary>
		protected void SetOptimalSize()
		{
			// With tick 2, tracker 10 and range 6, the thickness is 2 + 10 + 4 = 16.
			int height = m_LengthTick + m_HeightTracker + (m_HeightTracker - m_HeightRange);
			int width = m_LengthTick + m_WidthTracker + (m_WidthTracker - m_HeightRange);
            if (Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				Size size = this.Size;
				if ((size.Height != height) || 
					((m_nRangeLength + m_WidthTracker + 1) != this.Size.Width))
				{
					// With RangeLength 150 the control becomes 161x16 and the range is (5, 2, 150,
					// 6). The size check keeps the OnResize re-entry from looping.
					this.Size = new System.Drawing.Size(m_nRangeLength + m_WidthTracker + 1 , height);
				}
				m_RectRange = new Rectangle(m_WidthTracker / 2, m_LengthTick, m_nRangeLength , m_HeightRange);
			}
            else
			{
				Size size = this.Size;
				if (size.Width != width ||
					(m_nRangeLength + m_HeightTracker + 1) != this.Size.Height)
				{
					// Vertical counterpart: 16x161 with the range at (2, 5, 6, 150).
					this.Size = new System.Drawing.Size(width , m_nRangeLength + m_HeightTracker + 1);
				}
				m_RectRange = new Rectangle(m_LengthTick, m_WidthTracker / 2, m_HeightRange, m_nRangeLength);
			}
		}

		/// <summary>Draw the horizontal trackbar with ticks and steps</summary>
		/// <param name="g"></param>
		protected virtual void DrawHorizontal(Graphics g)
		{
			// The step is recomputed before the ticks use it, because layout or limits may have
			// changed since the last paint.
			CalcStepSize();
			
			if (Focused && ShowFocus)
			{
				DrawFocusRect(g,RALVONOColor.CoralRed);
			}

			// Colours come from RALVONOColor built with the Enabled state. The range, ticks,
			// filler and marks are drawn first so the tracker ends up on top.
			RALVONOColor col = new RALVONOColor(this.Enabled);			
			using (Pen pen = new Pen(col.GetBlackBlue())) 
			{
				using (SolidBrush brush = new System.Drawing.SolidBrush(col.GetDustyGray())) 
				{
					DrawRangeRect(g, brush , pen);
				}
				DrawHorizontalTicks(g, pen);
			}
			DrawFiller(g, m_TrackerPosition);
			DrawCenterMark(g, col.GetBlackBlue());
			using (SolidBrush brush = new System.Drawing.SolidBrush(col.GetBlackBlue())) 
			{
				DrawMinMaxMarks(g, brush);
			}
			DrawHTracker(g, m_TrackerPosition);
		}

		/// <summary>Draw the vertical trackbar with ticks and steps</summary>
		/// <param name="g"></param>
		protected virtual void DrawVertical(Graphics g)
		{
			CalcStepSize();
			
            if (Focused && ShowFocus)
			{
				DrawFocusRect(g, RALVONOColor.CoralRed);
			}
			RALVONOColor col = new RALVONOColor(this.Enabled);			
			using (Pen pen = new Pen(col.GetBlackBlue())) 
			{
                using (SolidBrush brush = new System.Drawing.SolidBrush(col.GetDustyGray()))
				{
                    DrawRangeRect(g, brush, pen);
				}
				DrawVerticalTicks(g, pen);
			}
			DrawFiller(g, m_TrackerPosition);
			DrawCenterMark(g, col.GetBlackBlue());
            using (SolidBrush brush = new System.Drawing.SolidBrush(col.GetBlackBlue()))
			{
				DrawMinMaxMarks(g, brush);
			}
			DrawVTracker(g, m_TrackerPosition);
		}

		/// <summary>draw tracker of a min max mark</summary>
		/// <param name="g"></param>
		/// <param name="brush"></param>
		protected virtual void DrawMinMaxMarks(Graphics g, Brush brush)
		{
			// Draws two small triangles above, or beside, the two ends of the range.
			if (!MinMaxMark)
				return;

			if (Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				// left arrow
				int nPosX = m_RectRange.Left - 1;
				Point pt1 = new Point(nPosX, m_RectRange.Top - 1);
				Point pt2 = new Point(nPosX + 4, m_RectRange.Top - 1);
				Point pt3 = new Point(nPosX + 4, m_RectRange.Top - 5);

				Point[] pts = { pt1, pt2, pt3 };
				g.FillPolygon(brush, pts);

				// right arrow
				nPosX = m_RectRange.Right;
				Point pt4 = new Point(nPosX, m_RectRange.Top - 1);
				Point pt5 = new Point(nPosX, m_RectRange.Top - 8);
				Point pt6 = new Point(nPosX - 7, m_RectRange.Top - 1);

				Point[] pts1 = { pt4, pt5, pt6 };
				g.FillPolygon(brush, pts1);
			}
			else
			{
				// left arrow
				int nPosY = m_RectRange.Bottom + 1;
				Point pt1 = new Point(m_RectRange.Left - 1, nPosY);
				Point pt2 = new Point(m_RectRange.Left - 4, nPosY - 3);
				Point pt3 = new Point(m_RectRange.Left - 1, nPosY - 3);

				Point[] pts = { pt1, pt2, pt3 };
				g.FillPolygon(new SolidBrush(RALVONOColor.BlackBlue), pts);

				// right arrow
				nPosY = m_RectRange.Top;
				Point pt4 = new Point(m_RectRange.Left - 1, nPosY);
				Point pt5 = new Point(m_RectRange.Left - 6, nPosY);
				Point pt6 = new Point(m_RectRange.Left - 1, nPosY + 5);

				Point[] pts1 = { pt4, pt5, pt6 };
				g.FillPolygon(new SolidBrush(RALVONOColor.BlackBlue), pts1);
			}
		}

		/// <summary>draw tracker of a center mark</summary>
		/// <param name="g"></param>
		/// <param name="color"></param>
		protected virtual void DrawCenterMark(Graphics g, Color color)
		{
			if (!CenterMark)
				return;

			if (Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				// Apex at the range top, halfway along. With Left 10 and Width 180 the apex is at
				// x 100, with the base 4 pixels above it.
				int nCenter = m_RectRange.Left + m_RectRange.Width / 2;
				Point pt1 = new Point(nCenter, m_RectRange.Top);
				Point pt2 = new Point(nCenter - 4, m_RectRange.Top - 4);
				Point pt3 = new Point(nCenter + 4, m_RectRange.Top - 4);

				Point[] pts = { pt1, pt2, pt3 };
				g.FillPolygon(new SolidBrush(color), pts, FillMode.Alternate);
			}
			else
			{
				// Vertical centre measured from the bottom, with the triangle pointing right
				// toward the range.
				int nCenter = m_RectRange.Bottom - m_RectRange.Height / 2;
				Point pt1 = new Point(m_RectRange.Left, nCenter);
				Point pt2 = new Point(m_RectRange.Left - 4, nCenter + 4);
				Point pt3 = new Point(m_RectRange.Left - 4, nCenter - 4);

				Point[] pts = { pt1, pt2, pt3 };
				g.FillPolygon(new SolidBrush(color), pts);
			}
		}

		/// <summary>draw filler</summary>
		/// <param name="g"></param>
		/// <param name="pos"></param>
		protected virtual void DrawFiller(Graphics g, int pos)
		{
			if (!ColorFiller)
				return;

			if (Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				// A solid fill runs from just inside the left edge to the tracker position.
				if (pos >= m_RectRange.Left)
				{
					Rectangle rectMove = new Rectangle(m_RectRange.Left + 1 , m_RectRange.Y + 1 , pos - (m_RectRange.Left + 1) , m_RectRange.Height - 2); 

					// Gradient mode covers the whole range whatever the tracker position. A solid
					// coat of the first colour is laid down before the gradient.
					if (m_bUseGradientFillColor)
					{
						rectMove = new Rectangle(m_RectRange.Left + 1 , m_RectRange.Y + 1 , m_RectRange.Width - 1 , m_RectRange.Height - 1); 
						if ((rectMove.Width > 0))
						{
							using (SolidBrush brush = new SolidBrush(m_GradientFillColor_1))
							{
								g.FillRectangle(brush, rectMove);
							}
							using (LinearGradientBrush brush = new LinearGradientBrush(rectMove,m_GradientFillColor_1 ,m_GradientFillColor_2, LinearGradientMode.Horizontal ))
							{
								g.FillRectangle(brush, rectMove);
							}
						}
					}
					else
					{
						using (SolidBrush brush = new SolidBrush(m_FillColor))
						{
							g.FillRectangle(brush, rectMove);
						}
					}
				}
			}
			else
			{
                // A vertical solid fill runs from the tracker position down to the bottom, which
                // is the Minimum end.
                if (pos <= m_RectRange.Bottom)
				{
                    Rectangle rectMove = new Rectangle(m_RectRange.Left + 1, pos, m_RectRange.Width - 1, m_RectRange.Bottom - pos);

					// Gradient coloring optional
					if (this.m_bUseGradientFillColor)
					{
						rectMove = new Rectangle(m_RectRange.Left + 1, m_RectRange.Y + 1, m_RectRange.Width - 1 , m_RectRange.Height - 1); 
						if ((rectMove.Height > 0))
						{
							using (LinearGradientBrush brush = new LinearGradientBrush(rectMove, m_GradientFillColor_1 , m_GradientFillColor_2, LinearGradientMode.Vertical))
							{

								g.FillRectangle(brush, rectMove);
							}
						}
					}
					else
					{
						using (SolidBrush brush = new SolidBrush(m_FillColor))
						{
							g.FillRectangle(brush, rectMove);
						}
					}
				}
			}
		}

		/// <summary>draw horizontal trackbar ticks</summary>
		/// <param name="g"></param>
		/// <param name="pen"></param>
		protected virtual void DrawHorizontalTicks(Graphics g, Pen pen)
		{
			// Pixels per tick. With a 180-pixel range, limits 0..10 and TickFrequency 1, the step
			// is 18. 180/18 = 10, so 11 ticks are drawn at x 10, 28, …, 190.
			double step = m_fStep * this.TickFrequency;
			double nXOffset = m_RectRange.Width / step;
			// Rounding to a tenth lets a ratio such as 9.96 become 10.0, so the last tick still
			// appears instead of being truncated away.
			nXOffset = System.Math.Round(nXOffset, 1); // nearest tenth
			int nX = (int)(nXOffset + 1);

			if (ShowTicks)
			{
				for (int i = 0; i < nX; i++)
				{
					int x = (int)(m_RectRange.Left + i * step);
					x = System.Math.Min(x, m_RectRange.Right);
					// Ticks rise above the range top by m_LengthTick.
					g.DrawLine(pen, x, m_RectRange.Top, x, m_RectRange.Top - m_LengthTick);
				}
			}
		}

		/// <summary>draw vertical traceker ticks</summary>
		/// <param name="g"></param>
		/// <param name="pen"></param>
		protected virtual void DrawVerticalTicks(Graphics g, Pen pen)
		{
			if (!ShowTicks)
				return;

			double step = m_fStep * this.TickFrequency;
			double nYOffset = m_RectRange.Height / step;
			nYOffset = Math.Round(nYOffset, 1);
			int nY = (int)(nYOffset + 1);

			for (int i = 0; i < nY; i++)
			{
				// Ticks start at the bottom (Minimum) and move upward. Each tick is clamped into
				// the range and drawn to the left of it.
				int y = (int)(m_RectRange.Bottom - i * step);
				y = Math.Min(Math.Max(y, m_RectRange.Top), m_RectRange.Bottom);
				g.DrawLine(pen, m_RectRange.Left, y, m_RectRange.Left - m_LengthTick, y);
			}
		}
		
		/// <summary>Draw a focus rectangle</summary>
		/// <param name="g"></param>
		/// <param name="color"></param>
        protected virtual void DrawFocusRect(Graphics g, Color color)
		{
            Rectangle focusRect;
            // Horizontal mode outlines the whole control. Vertical mode outlines the range grown
            // by 8 pixels sideways and 4 pixels lengthwise.
            if (Orientation == System.Windows.Forms.Orientation.Horizontal)
            {
				focusRect = new Rectangle(0 , 0, this.Width - 1, this.Height - 1);
                Draw.RoundedRectangle(g, color, focusRect, new Size(3,3));
            }
			else
			{
				focusRect = new Rectangle(m_RectRange.X , m_RectRange.Y, m_RectRange.Width , m_RectRange.Height);
				focusRect.Inflate(8,4);
				Draw.RoundedRectangle(g, color, focusRect, new Size(3,3));
			}
		}

		/// <summary>Redner the range rect </summary>
		/// <param name="g"></param>
		/// <param name="brush"></param>
		/// <param name="pen"></param>
        protected virtual void DrawRangeRect(Graphics g, Brush brush, Pen pen)
		{
			// if TransparentRangeBkr 
			if (!m_bUseTransparentBkrRange)
			{
				// The range is filled only when its background is not transparent. The outline is
				// always drawn.
				g.FillRectangle(brush, m_RectRange);
			}
            g.DrawRectangle(pen, m_RectRange.X,m_RectRange.Y , m_RectRange.Width, m_RectRange.Height);
		}

		/// <summary>we will create here a nice tracker</summary>
		/// <param name="g"></param>
		/// <param name="pos"></param>
		protected virtual void DrawHTracker(Graphics g,int pos)
		{
			// The tracker is an upward-pointing pentagon whose apex is centred on pos. With pos
			// 100 and width 10 the rect is (95, range top, 10, 10). Storing it in m_RectTracker
			// sets the hit-test area for the next mouse events.
			int vx=pos-m_WidthTracker/2;
			this.m_RectTracker=new Rectangle(vx,m_RectRange.Top,m_WidthTracker,m_HeightTracker);
			
			Point[] pts=new Point[6];
			Point pt1=new Point(this.m_RectTracker.Left,this.m_RectTracker.Bottom);
			Point pt2=new Point(this.m_RectTracker.Left,this.m_RectTracker.Bottom-this.m_RectTracker.Height/2);
			Point pt3=new Point (vx+this.m_RectTracker.Width/2,this.m_RectTracker.Top);
			Point pt5=new Point(this.m_RectTracker.Right,this.m_RectTracker.Bottom-this.m_RectTracker.Height/2);
			Point pt6=new Point(this.m_RectTracker.Right,this.m_RectTracker.Bottom);
			
			pts[0]=pt1;
			pts[1]=pt2;
			pts[2]=pt3;
			pts[3]=pt5;
			pts[4]=pt6;
			pts[5]=pt1;
			
			GraphicsPath pathTracker = new GraphicsPath();
			pathTracker.AddPolygon(pts);
			// A drop shadow is rendered only when GUIRender.NewStyle is false.
			if (!GUIRender.NewStyle) 
			{
				Shadow shadow = new Shadow(pathTracker, Shadow.ShadowStyle.BottomRight);
				shadow.Enabled = Enabled;
				shadow.Render(g);
			}

			// Point is a value type, so pts keeps the original corners. These shifted copies only
			// place the grey highlight lines one pixel inside the outline.
			pt2.X+=1;		
			pt3.Y+=1;
			pt5.X-=1;
			RALVONOColor temp = new RALVONOColor(Enabled);
			g.SmoothingMode = SmoothingMode.None;
			Pen p2=new Pen(temp.GetWhite());
			p2.Width=1.0f;
			using (SolidBrush brush = new SolidBrush(temp.GetBlackBlue()))
			{
				g.FillPolygon(brush, pts);
			}
			g.DrawPolygon(p2,pts);
			// Hover repaints the shape in RedBrown. Pressing does the same later and also draws
			// white lines, including a base line raised by one pixel.
			if (m_bMouseOver)
			{
				using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
				{
					g.FillPolygon(brush, pts);
				}
				g.DrawPolygon(p2,pts);
			}
			using (Pen pen = new Pen(temp.GetAgateGray()))
			{
				g.DrawLine(pen,pt2,pt3);
				g.DrawLine(pen,pt5,pt3);
			}
			if (m_bMouseDown)
			{
				using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
				{
					g.FillPolygon(brush, pts);
				}
				g.DrawPolygon(p2,pts);
				pt1.Y -= 1;
				pt6.Y -= 1;
				g.DrawLine(p2, pt1, pt6);
				g.DrawLine(p2,pt2,pt3);
				g.DrawLine(p2,pt5,pt3);

			}
			p2.Dispose();
			pathTracker.Dispose();
		}

		/// <summary>Draw Verical tracker (petite flèche) </summary>
		/// <param name="g"></param>
		/// <param name="pos"></param>
		protected virtual void DrawVTracker(Graphics g,int pos)
		{
			// The vertical tracker points left, with its apex at the range's left edge level with
			// pos.
			int vy=pos-m_WidthTracker/2;
			this.m_RectTracker=new Rectangle(m_RectRange.Left + 1,vy,m_WidthTracker,m_HeightTracker);

			Point[] pts=new Point[6];
			Point pt1=new Point(this.m_RectTracker.Right,this.m_RectTracker.Top);
			Point pt2=new Point(this.m_RectTracker.Right-this.m_RectTracker.Height/2,this.m_RectTracker.Top);
			Point pt3=new Point(this.m_RectTracker.Left,pos);
			Point pt4=new Point(this.m_RectTracker.Right-this.m_RectTracker.Height/2,this.m_RectTracker.Bottom);
			Point pt5=new Point(this.m_RectTracker.Right,this.m_RectTracker.Bottom);
			pts[0]=pt1;
			pts[1]=pt2;
			pts[2]=pt3;
			pts[3]=pt4;
			pts[4]=pt5;
			pts[5]=pt1;

			GraphicsPath pathTracker=new GraphicsPath();
			pathTracker.AddPolygon(pts);
			if (!GUIRender.NewStyle) 
			{
				Shadow shadow = new Shadow(pathTracker, Shadow.ShadowStyle.BottomRight);
				shadow.Enabled = Enabled;
				shadow.Render(g);
			}

			g.SmoothingMode = SmoothingMode.None;

			// These are shifted copies, as in DrawHTracker. pts is unchanged, so only the
			// highlight lines move inward.
			pt2.Y+=1;		
			pt3.X+=1;
			pt4.Y-=1;
			RALVONOColor temp= new RALVONOColor(Enabled);
			using (SolidBrush brush = new SolidBrush(temp.GetBlackBlue()))
			{
				g.FillPolygon(brush, pts);
			}
			using (Pen p2 = new Pen(temp.GetWhite()))
			{
				g.DrawPolygon(p2, pts);
				if (m_bMouseOver)
				{
					using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, pts);
					}
					g.DrawPolygon(p2,pts);
				}
				
				using (Pen pen = new Pen(temp.GetAgateGray()))
				{
					g.DrawLine(pen,pt2,pt3);
					g.DrawLine(pen,pt4,pt3);
				}
				if (m_bMouseDown)
				{
					using (SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, pts);
					}
					g.DrawPolygon(p2,pts);
					pt1.X -= 1;
					pt5.X -= 1;
					g.DrawLine(p2, pt1, pt5);
					g.DrawLine(p2, pt2,pt3);
					g.DrawLine(p2, pt4,pt3);
				}
			}
			pathTracker.Dispose();
		}

		/// <summary>
		/// Fire scroll event
		/// </summary>
		protected void SendScrollEvent()
		{
			if (Scroll != null)
			{
				Scroll(this, new System.EventArgs());
			}
			// Only the first call of a gesture raises StartScroll.
			if (!m_bStartScroll && StartScroll != null)
			{
				StartScroll(this, new System.EventArgs());
				m_bStartScroll = true;
				m_ScrollTimer.Interval = 1000;
			}
			// Restarting on every call means the tick comes only after a full interval with no
			// further input.
			m_ScrollTimer.Stop();
			m_ScrollTimer.Start();
		}

		/// <summary>
		/// Calculate step size
		/// </summary>
		protected virtual void CalcStepSize()
		{
			// m_fStep is pixels per unit: a 180-pixel range over 0..10 gives 18. If Maximum is not
			// above Minimum, or the client area is empty, the previous step is kept. Any exception
			// is swallowed.
			try
			{
				if (Orientation == System.Windows.Forms.Orientation.Horizontal)
				{
					if (Maximum > Minimum)
					{
						Rectangle rect = this.ClientRectangle;
						if (rect.Width > 0)
							m_fStep = (double)m_RectRange.Width / (double)(Maximum - Minimum);
					}
				}
				else
				{
					if (Maximum > Minimum && this.ClientRectangle.Height > 0)
					{
						m_fStep = (double)m_RectRange.Height / (double)(Maximum - Minimum);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Get value for pixel position
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		protected virtual double GetValue(int position)
		{
			double val = 0.0;

			// With no usable span the method returns Maximum and skips the division.
			if (Minimum >= Maximum)
			{
				System.Console.WriteLine("An error occured in Min Max settings !!");
				return Maximum;
			}
			if(Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				// This is the inverse of GetPixelPos. With Left 10 and step 18, x 100 gives 0 +
				// 90/18 = 5. The result is clamped to the limits, then rounded when integers are
				// used.
				val = (double)Minimum + (double)(position - m_RectRange.Left) / m_fStep;
			}
			else
			{
				// Vertical positions are measured up from the bottom, which holds Minimum.
				val = (double)Minimum + (double)(m_RectRange.Bottom - position ) / m_fStep;
			}
			val = Math.Max((double)Minimum, val);
			val = Math.Min((double)Maximum, val);

			if (m_bUseInteger)
			{
				val = System.Math.Round(val, 0);
			}

			return val;
		}

		/// <summary>
		/// Get pixel position for value
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private int GetPixelPos(double val)
		{
			// It recomputes the step first, so the result matches the current layout. With Left 10
			// and step 18, value 5 maps to 10 + 5 × 18 = 100, clamped into the range.
			int pixelpos = 0;
			CalcStepSize();
			if (Orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				pixelpos = (int)(m_RectRange.Left + (double)(val - Minimum) * m_fStep);
				pixelpos = Math.Min(Math.Max(m_RectRange.Left, pixelpos), m_RectRange.Right);
			}
			else
			{
				// In vertical mode, larger values map to smaller y.
				pixelpos = (int)(m_RectRange.Bottom - (double)(val - Minimum) * m_fStep);
				pixelpos = Math.Max(Math.Min(m_RectRange.Bottom, pixelpos), m_RectRange.Top);
			}

			return pixelpos;
		}

		/// <summary>
		/// Set slider position using a value
		/// </summary>
		/// <param name="nValue"></param>
		public void SetPos(int nValue)
		{
			// Goes through Value, so the same throttled ValueChanged rules apply.
			this.Value = nValue; // in the range of trakcbar'value
			this.Invalidate();
		}
		#endregion Protected methods
		#region Class private methods


		/// <summary>
		/// Update observer
		/// </summary>
		private void UpdateObserver()
		{
			if (observer != null)
			{
				// The observer's value is cast to int and applied through Value, which may raise
				// ValueChanged.
				this.Value = (int)observer.GetValue(valueID);
				this.Invalidate();
			}
		}
        
		/// <summary>
		/// Update observer event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateObserver(object sender, ObserverUpdateArgs e)
		{
			UpdateObserver();
		}
		#endregion 
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Resize += new System.EventHandler(this.RALVONOTrackBar_Resize);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
		#endregion

        #region EventHandler
		/// <summary>Applies the Invalidate method because of a bug in the .Net framework</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RALVONOTrackBar_Resize(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		private void m_ScrollTimer_Tick(object sender, EventArgs e)
		{
			// While the button is held the tick does nothing and the timer keeps running, so the
			// gesture ends only on a tick after release.
			if (!(m_bMouseDown))
			{
				m_ScrollTimer.Stop();
				m_bStartScroll = false;
				// Raises the ValueChanged that the Value setter throttled, then resets the
				// throttle timestamp.
				if (m_bValueChangedPending && ValueChanged != null)
				{
					m_bValueChangedPending = false;
					LastValueChangedTimeStamp = Environment.TickCount;
					ValueChanged(this, new System.EventArgs());
				}
				if (EndScroll != null)
				{
					EndScroll(this, new System.EventArgs());
				}
			}
		}
		#endregion EventHandler
	}
	#endregion Class RALVONOTrackBar
}
