/*
 * Implements a hand-drawn numeric spin control: an inner RALVONOTextBox shows the formatted number
 * and two painted buttons to its right step it up or down. Every change to the number goes through
 * the Value setter (or ValueWithoutEvent), which clamps to Minimum..Maximum and rewrites the text
 * through GetFormattedText; Value also raises ValueChanged. A button press steps once at once and
 * then repeats from a timer that speeds up while held, and OnMouseUp stops it. OnResize fixes the
 * control height to the text box and computes the button rectangles that hit tests and painting
 * use, so no point hits a button before it has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using GUILibraryLight.Drawing;
using GUILibraryLight.General;
using CommonDataStructures.MessageNotification;

namespace GUILibraryLight.GUI
{
	/// <summary>
	/// RALVONONumericUpDown replaces the System.Windows.Forms.NumericUpDown with a version better
	/// suting the needs at RALVONO AB.
	/// </summary>
	/// <remarks>
	/// The idea was to have a NumericUpDown without the fuglyness of the original.
	/// </remarks>
	public class RALVONONumericUpDown : Control
	{
		
		
		/// <summary>
		/// Gets or sets the mouse wheel step size.
		/// </summary>
		/// <value>The mouse wheel step size.</value>
		public int MouseWheelStepSize { private get; set; }
		
		#region Fields
		/// <summary>
		/// The current number, kept between m_Minimum and m_Maximum by the Value setters; the text
		/// box only ever holds its formatted text.
		/// </summary>
		private decimal m_Value;
		private decimal m_Maximum;
		private decimal m_Minimum;
		private decimal m_Increment;
		private int m_DecimalPlaces;
		/// <summary>
		/// When above zero the value is shown as a zero-padded integer with this many digits; the
		/// constructor leaves it at 0.
		/// </summary>
		private int m_TotalDigits;
		private bool m_bThousandsSeparator;
		private bool m_bHexadecimal;
		private bool m_bArrowKeys;
		
		/// <summary>
		/// Hover and pressed flags for the two buttons; they pick button colours in
		/// DrawUpDownControl, and the pressed flags also tell timer_Tick which way to step.
		/// </summary>
		private bool m_bMouseOverBottom;
		private bool m_bMouseOverTop;
		private bool m_bMouseDownBottom;
		private bool m_bMouseDownTop;
		
		/// <summary>
		/// Drives auto-repeat while a button is held; m_TimerCount counts ticks since the press so
		/// timer_Tick can shorten the interval.
		/// </summary>
		private Timer m_Timer;
		private int m_TimerCount;
		
		/// <summary>
		/// These start empty, so no point matches a button until OnResize lays them out in this
		/// control's client coordinates.
		/// </summary>
		private Rectangle m_rTopButton = new Rectangle(0, 0, 0, 0);
		private Rectangle m_rBottomButton = new Rectangle(0, 0, 0, 0);
		private Rectangle m_rUpDownRegion = new Rectangle(0, 0, 0, 0);
		
		/// <summary>
		/// Mirrors the inner text box focus; only OnPaint reads it, for the old-style focus frame.
		/// </summary>
		private bool m_bFocus;
		private RALVONOTextBox m_TextBox;
		private RALVONOContextMenu m_ContextMenu;

		private IMessageNotificator messageNotificator;
		#endregion

		#region Constructor/Init
		public RALVONONumericUpDown(IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
			
			ResizeRedraw = true;
			// Double buffering to prevent flicker
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// The BackColor override only replaces the getter, so this stores the base value while
			// the control always reports Transparent.
			BackColor = Color.Transparent;

			m_Value = 0;
			m_Maximum = 100;
			m_Minimum = 0;
			m_Increment = 1;
			m_DecimalPlaces = 0;
			m_bThousandsSeparator = false;
			m_bHexadecimal = false;
			// Arrow keys are off by default; InterceptArrowKeys must be set before ProcessCmdKey
			// steps the value.
			m_bArrowKeys = false;
			MouseWheelStepSize = 1;
			
			m_Timer = new Timer();
			m_Timer.Enabled = false;
			m_Timer.Tick += new EventHandler(timer_Tick);
			
			m_TextBox = new RALVONOTextBox(this.messageNotificator);
			m_TextBox.Border = false;
			m_TextBox.AutoSubmit = false;
			// The initial text is set before any handler is attached, so nothing is raised here.
			m_TextBox.Text = GetFormattedText();
			m_TextBox.GotFocus += new EventHandler(m_TextBox_GotFocus);
			m_TextBox.LostFocus += new EventHandler(m_TextBox_LostFocus);
			m_TextBox.Resize += new EventHandler(m_TextBox_Resize);
			m_TextBox.TextSubmitted += new EventHandler(m_TextBox_TextSubmitted);
			m_TextBox.Click += new EventHandler(m_TextBox_Click);
			// Text box presses and releases are passed to this control's OnMouseDown/OnMouseUp
			// with coordinates relative to the text box, so a right-click on the text opens the
			// RALVONOContextMenu and any release stops the repeat timer.
			m_TextBox.MouseDown += new MouseEventHandler(m_TextBox_MouseDown);
			m_TextBox.MouseUp += new MouseEventHandler(m_TextBox_MouseUp);
			MouseWheel += new MouseEventHandler(RALVONONumericUpDown_MouseWheel);
			
			Controls.Add(m_TextBox);
		}

		#endregion
		
		#region Windows.Forms.Control overrides
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing a new delegate instance works because delegates compare equal by target
				// and method.
				m_Timer.Tick -= new EventHandler(timer_Tick);
			}
			
			base.Dispose(disposing);
		}
		
		#region Eventhandlers/-senders
		
		private void m_TextBox_GotFocus(object sender, EventArgs e)
		{
			m_bFocus = true;
			// Update repaints at once, so the focus frame follows focus without waiting for the
			// next paint.
			this.Invalidate();
			this.Update();
		}
		
		private void m_TextBox_LostFocus(object sender, EventArgs e)
		{
			m_bFocus = false;
			this.Invalidate();
			this.Update();
		}
		
		private void m_TextBox_Resize(object sender, EventArgs e)
		{
			// A new text box height must relayout this control, since OnResize derives the control
			// height and button rectangles from it.
			OnResize(e);
		}
		
		private void m_TextBox_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}
		
		void RALVONONumericUpDown_MouseWheel(object sender, MouseEventArgs e)
		{
			// Integer division: a Delta of 240 gives 2 steps times MouseWheelStepSize, while a
			// Delta below 120 gives 0 and leaves Value unchanged. The change is clamped by Value.
			Value += ( e.Delta / 120 * MouseWheelStepSize );
		}
		
		private void m_TextBox_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}
		
		private void m_TextBox_MouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		private void m_TextBox_TextSubmitted(object sender, EventArgs e)
		{
			try
			{
				string targetNumber = m_TextBox.Text;
				// In hexadecimal mode the text is parsed as base 16 and turned into a decimal
				// string, so "1A" becomes "26" before the common conversion below.
				if( Hexadecimal )
				{
					targetNumber = Convert.ToInt32(targetNumber, 16).ToString();
				}
				decimal number = Convert.ToDecimal(targetNumber);
				Value = number;
				
				// Raised after the value is applied, also when the parsed number equals the
				// current one and Value therefore did nothing.
				SendTextSubmittedEvent();
			}
			catch
			{
				// Any parse or conversion failure puts back the text of the unchanged value and
				// raises ValueChanged instead of TextSubmitted.
				m_TextBox.Text = GetFormattedText();
				SendValueChangedEvent();
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// Steps in whichever direction is held; OnMouseUp clears both flags together.
			if (m_bMouseDownTop)
			{
				UpButton();
			}
			if (m_bMouseDownBottom)
			{
				DownButton();
			}

			// Tick n sees count n-1, so with the 700 ms start from OnMouseDown the first three
			// repeats come 700 ms apart, the next eight 100 ms apart, and from the twelfth on
			// every 10 ms.
			if (m_TimerCount > 1 && m_TimerCount < 10)
			{
				m_Timer.Interval = 100;
			}
			if (m_TimerCount >= 10)
			{
				m_Timer.Interval = 10;
			}

			m_TimerCount++;
		}
		#endregion
		
		#region GUI behavior
		/// <summary>
		/// Only the getters of these three properties are overridden, so setters still store into
		/// the base class while the control reports fixed values.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return Color.Transparent;
			}
		}
		
		public override Color ForeColor
		{
			get
			{
				return RALVONOColor.TextColor;
			}
		}

		public override Font Font
		{
			get
			{
				return GUIRender.GetFont(base.Font);
			}
		}
		
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			// Any click, including text box clicks passed on by m_TextBox_Click, moves keyboard
			// focus into the text box.
			m_TextBox.Focus();
		}
		
		public override bool Focused
		{
			get
			{
				// Focus is held by the inner text box, not by this container.
				return m_TextBox.Focused;
			}
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			
			// The text box sits at (5,5), so a frame starting at (3,3) extends 2 pixels past it on
			// every side; a 100x20 text box gives 104x24, shrunk to 103x23 below.
			Rectangle borderRect = new Rectangle(3, 3, m_TextBox.Width + 4, m_TextBox.Height + 4);
			
			Pen innerPen = new Pen(RALVONOColor.L_04);
			Pen outerPen = new Pen(RALVONOColor.L_03);
			
			// DrawRectangle covers Width+1 by Height+1 pixels, so the decrement keeps the drawn
			// frame at exactly text box size plus 4.
			borderRect.Width -= 1;
			borderRect.Height -= 1;
			
			g.DrawRectangle(innerPen, borderRect);
			// The top and left edges are drawn again with the second pen over the first frame.
			g.DrawLine(outerPen, borderRect.Left, borderRect.Top, borderRect.Right, borderRect.Top);
			g.DrawLine(outerPen, borderRect.Left, borderRect.Top, borderRect.Left, borderRect.Bottom);
			
			DrawUpDownControl(g);

			// Two rectangles, each one pixel shorter in one direction, together form the focus
			// frame; it is drawn only in the old style.
			if ( m_bFocus && GUIRender.NewStyle == false )
			{
				Pen focusPen = new Pen(RALVONOColor.L_08);
				
				Rectangle temp1 = new Rectangle(0,0,0,0);
				Rectangle temp2 = new Rectangle(0,0,0,0);
				
				temp1.X = ClientRectangle.X;
				temp1.Y = ClientRectangle.Y + 1;
				temp1.Width = ClientRectangle.Width - 1;
				temp1.Height = ClientRectangle.Height - 3;
				temp2.X = ClientRectangle.X + 1;
				temp2.Y = ClientRectangle.Y;
				temp2.Width = ClientRectangle.Width - 3; 
				temp2.Height = ClientRectangle.Height - 1;

				g.DrawRectangle(focusPen, temp1);
				g.DrawRectangle(focusPen, temp2);
			}
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			
			// The hover flags switch as the pointer moves between the buttons, and the control
			// repaints on every move so the colours follow.
			if ( m_rTopButton.Contains(e.X, e.Y) )
			{
				Cursor = Cursors.Hand;
				m_bMouseOverTop = true;
				m_bMouseOverBottom = false;
			}
			else if ( m_rBottomButton.Contains(e.X, e.Y) )
			{
				Cursor = Cursors.Hand;
				m_bMouseOverBottom = true;
				m_bMouseOverTop = false;
			}
			else
			{
				Cursor = Cursors.Default;
				m_bMouseOverBottom = false;
				m_bMouseOverTop = false;
			}
			
			Invalidate();
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			
			// Only the left button steps; a press steps once at once and arms the timer with a 700
			// ms first delay. The two rectangles do not overlap, so at most one branch runs.
			if ( e.Button == MouseButtons.Left )
			{
				if ( m_rTopButton.Contains(e.X, e.Y) )
				{
					m_bMouseDownTop = true;
					UpButton();
					m_Timer.Interval = 700;
					m_Timer.Enabled = true;
					Invalidate();
				}
				if ( m_rBottomButton.Contains(e.X, e.Y) )
				{
					m_bMouseDownBottom = true;
					DownButton();
					m_Timer.Interval = 700;
					m_Timer.Enabled = true;
					Invalidate();
				}
			}
		}
		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			
			// Right-click shows the RALVONOContextMenu at the release point, if one is set.
			if (e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}
			
			// A release of any button ends auto-repeat and resets the tick count, so the next
			// press starts slow again.
			m_bMouseDownTop = false;
			m_bMouseDownBottom = false;
			m_Timer.Enabled = false;
			m_TimerCount = 0;
			
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// Height is forced to text box height plus 10; setting Size raises OnResize again,
			// which stops here because the height then matches.
			if (Size.Height != m_TextBox.Height + 10)
			{
				Size = new Size(Width, m_TextBox.Height + 10);
			}

			m_TextBox.Location = new Point(5, 5);
			// The text box leaves 26 pixels on the right: the 5 pixel margin plus 21 for the
			// up-down region.
			m_TextBox.Size = new Size(Width - 26, m_TextBox.Height);

			// Example: a 20 pixel text box gives 25, rounded up to 26, so the region is 16x26 at
			// y=2 and each button is 15x12, the top at y=3 and the bottom at y=16.
			int height = m_TextBox.Height + 5;
			if ( height % 2 != 0 )
			{
				height += 1;
			}
			
			m_rUpDownRegion = new Rectangle(m_TextBox.Right + 2, m_TextBox.Top - 3, 16, height);
			m_rTopButton = new Rectangle(m_rUpDownRegion.Left + 1, m_rUpDownRegion.Top + 1, m_rUpDownRegion.Width - 1, (height / 2) - 1);
			m_rBottomButton = new Rectangle(m_rUpDownRegion.Left + 1, m_rTopButton.Bottom + 1, m_rUpDownRegion.Width - 1, (height / 2) - 1);

			this.Invalidate();
			this.Update();
		}
		
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Handled only for the message id tested here and when it targets this control or its
			// text box; returning true consumes Up/Down so the text box never sees them.
			if ( InterceptArrowKeys && msg.Msg == 0x0100 )
			{
				if( msg.HWnd == this.Handle || msg.HWnd == m_TextBox.Handle )
				{
					if( keyData == Keys.Down )
					{
						DownButton();
						return true;
					}
					else if( keyData == Keys.Up )
					{
						UpButton();
						return true;
					}
				}
			}
			
			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		public virtual void DownButton()
		{
			// Both steps go through Value, so they stop at the bounds and raise ValueChanged only
			// when the number really changes.
			Value -= Increment;
		}

		public virtual void UpButton()
		{
			Value += Increment;
		}

		public override string ToString()
		{
			// Adds the bounds to the base description, for example ", Minimum = 0, Maximum = 100"
			// with the defaults.
			string template = base.ToString() +
				", Minimum = " + this.Minimum.ToString() +
				", Maximum = " + this.Maximum.ToString();
			return template;
		}

		private void DrawUpDownControl(Graphics g)
		{
			RALVONOColor colors = new RALVONOColor(Enabled);

			// In the new style GUIRender paints the buttons and hover or press states are not
			// shown; the arrows below are drawn in both styles.
			if ( GUIRender.NewStyle )
			{
				GUIRender.RALVONOPaint(g, m_rTopButton);
				GUIRender.RALVONOPaint(g, m_rBottomButton);
			}
			else
			{
				GraphicsPath shadowPath = Regions.PathOfRoundedRect(m_rUpDownRegion, new Size(2,2));
				Shadow downShadow = new Shadow(shadowPath, Shadow.ShadowStyle.BottomRight);
				downShadow.Enabled = Enabled;
				downShadow.Render(g, colors.GetColor(Color.FromArgb(45, 49, 52)), colors.GetColor(Color.FromArgb(12, 14, 13)));
				shadowPath.Dispose();

				Color topColor = colors.GetBlackBlue();
				Color bottomColor = colors.GetBlackBlue();
				Color lightOutlineColor = colors.GetWhite();

				// A hovered or pressed button is filled with RALVONOColor.RedBrown instead of the
				// base colour.
				if ( m_bMouseOverTop || m_bMouseDownTop )
				{
					topColor = RALVONOColor.RedBrown;
				}
				if ( m_bMouseOverBottom || m_bMouseDownBottom )
				{
					bottomColor = RALVONOColor.RedBrown;
				}

				g.SmoothingMode = SmoothingMode.AntiAlias;

				Draw.OutlinedRoundedRectangle(g, RALVONOColor.BlackBlue, lightOutlineColor, 2, m_rUpDownRegion, new Size(3, 3));

				g.SmoothingMode = SmoothingMode.Default;

				Pen outlinePen = new Pen(RALVONOColor.B_03);

				g.DrawLine(outlinePen, m_rTopButton.X, m_rTopButton.Bottom, m_rTopButton.Right - 1, m_rTopButton.Bottom);

				SolidBrush topBrush = new SolidBrush(topColor);
				Rectangle topInnerButton = m_rTopButton;
				// A pressed button is filled one pixel inset, with a white line along the divider
				// between the buttons.
				if ( m_bMouseDownTop )
				{
					topInnerButton.Inflate(-1, -1);
					g.DrawLine(Pens.White, m_rTopButton.Left, m_rTopButton.Bottom, m_rTopButton.Right - 1, m_rTopButton.Bottom);
				}
				g.FillRectangle(topBrush, topInnerButton);

				SolidBrush bottomBrush = new SolidBrush(bottomColor);
				Rectangle bottomInnerButton = m_rBottomButton;
				if ( m_bMouseDownBottom )
				{
					bottomInnerButton.Inflate(-1, -1);
					g.DrawLine(Pens.White, m_rBottomButton.Left, m_rBottomButton.Top - 1, m_rBottomButton.Right - 1, m_rBottomButton.Top - 1);
				}
				g.FillRectangle(bottomBrush, bottomInnerButton);
			}

			// Each arrow spans from Left+4 to Left+10 and about four rows, so smaller buttons get
			// no arrow.
			if ( m_rTopButton.Width >= 8 && m_rTopButton.Height >= 8 )
			{
				DrawTopArrow(g);
			}
			if ( m_rBottomButton.Width >= 8 && m_rBottomButton.Height >= 8 )
			{
				DrawBottomArrow(g);
			}
		}

		private void DrawTopArrow(Graphics g)
		{
			RALVONOColor colors = new RALVONOColor(Enabled);

			Pen solid = new Pen(colors.GetWhite(), 1);

			// Three solid rows 1, 3 and 5 pixels wide, centred at Left+7 and starting at Top+3,
			// form the triangle.
			int startY = m_rTopButton.Top + 3;
			int startX = m_rTopButton.Left + 7;

			g.DrawLine(solid, startX, startY, startX, startY+2);
			g.DrawLine(solid, startX-1, startY+1, startX+1, startY+1);
			g.DrawLine(solid, startX-2, startY+2, startX+2, startY+2);

			Pen outline = new Pen(RALVONOColor.B_03);
			// The outline is a chevron whose tip is one pixel above the triangle, sloping three
			// pixels out on each side.
			startY -= 1;
			g.DrawLine(outline, startX, startY, startX-3, startY+3);
			g.DrawLine(outline, startX, startY, startX+3, startY+3);
		}

		private void DrawBottomArrow(Graphics g)
		{
			RALVONOColor colors = new RALVONOColor(Enabled);

			Pen solid = new Pen(colors.GetWhite(), 1);

			// Mirrors DrawTopArrow: the tip sits 4 pixels above the button bottom and the rows
			// widen upward.
			int startY = m_rBottomButton.Bottom - 4;
			int startX = m_rBottomButton.Left + 7;
			g.DrawLine(solid, startX, startY, startX, startY-2);
			g.DrawLine(solid, startX-1, startY-1, startX+1, startY-1);
			g.DrawLine(solid, startX-2, startY-2, startX+2, startY-2);

			Pen outline = new Pen(RALVONOColor.B_03);
			startY += 1;
			g.DrawLine(outline, startX, startY, startX-3, startY-3);
			g.DrawLine(outline, startX, startY, startX+3, startY-3);
		}

		private string GetFormattedText()
		{
			// Later options override earlier ones: Hexadecimal wins over ThousandsSeparator, which
			// wins over TotalDigits, which wins over plain "F" formatting; 12.5 with two decimal
			// places gives "12.50".
			string template = "F" + DecimalPlaces.ToString();
			string formattedText;
			
			formattedText = Value.ToString(template);

			if (TotalDigits > 0)
			{
				template = "D" + TotalDigits.ToString();
				// The cast truncates, so 12.7 with TotalDigits 4 shows as "0012".
				formattedText = ((int)Value).ToString(template);
			}
			if (ThousandsSeparator == true)
			{
				template = "N" + DecimalPlaces.ToString();
				formattedText = Value.ToString(template);
			}
			if (Hexadecimal == true)
			{
				template = "X";
				// Convert.ToInt32 rounds to the nearest integer, halves to even, so 26.4 shows as
				// "1A"; values outside the int range throw.
				int val = Convert.ToInt32(Value);
				formattedText = val.ToString(template);
			}
			return formattedText;
		}

		private void SendValueChangedEvent()
		{
			// Raised only when at least one handler is attached.
			if (ValueChanged != null)
			{
				EventArgs e = new EventArgs();
				ValueChanged(this, e);
			}
		}

		private void SendTextSubmittedEvent()
		{
			if( TextSubmitted != null )
			{
				EventArgs eArgs = new EventArgs();
				TextSubmitted(this, eArgs);
			}
		}
		#endregion
		#endregion
		
		#region public properties
		
		/// <summary>
		/// This property replaces the text property since the default behaviour
		/// of the text property is quite un-NumericUpDown'ish
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new string Text
		{
			// The shown text lives in m_TextBox; this control always reports an empty Text.
			get {return string.Empty;} 
		}
		
		/// <summary>
		/// This property replaces the ContextMenu property since the default behaviour
		/// of the text property is quite un-NumericUpDown'ish
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ContextMenu ContextMenu
		{
			// Always null. Right-click menus are shown only through RALVONOContextMenu.
			get {return null;} 
		}
		
		/// <summary>
		/// Gets or sets the value assigned to the up-down control.
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[Description("Gets or sets the value assigned to the up-down control.")]
		public decimal Value
		{
			get { return m_Value; }
			set
			{
				try
				{
					// The comparison uses the unclamped input, so setting 150 while already at
					// Maximum 100 still rewrites the text and raises ValueChanged.
					if (m_Value != value)
					{
						m_Value = value;

						if (m_Value > Maximum)
						{
							m_Value = Maximum;
						}
						if (m_Value < Minimum)
						{
							m_Value = Minimum;
						}

						m_TextBox.Text = GetFormattedText();
						
						SendValueChangedEvent();
					}
				}
				catch (Exception e)
				{
					// Exceptions from formatting or from ValueChanged handlers are written to the
					// console and not rethrown; m_Value keeps whatever was stored before the
					// failure.
					Console.WriteLine("RALVONONumericUpDown:setValue{0} exception:", e.ToString());
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the value assigned to the up-down control without fireing an value changed event.
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Gets or sets the value assigned to the up-down control without fireing an value changed event.")]
		public decimal ValueWithoutEvent
		{
			get { return m_Value; }
			set
			{
				// Same clamping and text refresh as Value, but without the try block and without
				// raising ValueChanged.
				if (m_Value != value)
				{
					m_Value = value;
					
					if (m_Value > Maximum)
					{
						m_Value = Maximum;
					}
					if (m_Value < Minimum)
					{
						m_Value = Minimum;
					}
					
					m_TextBox.Text = GetFormattedText();
				}
			}
		}

		/// <summary>
		/// Gets or sets the minimum allowed value for the up-down control.
		/// </summary>
		[Category("Data")]
		[Browsable(true)]
		[Description("Gets or sets the minimum allowed value for the up-down control.")]
		public decimal Minimum
		{
			get { return m_Minimum; }
			// Changing a bound does not re-clamp the current value; only the Value setters clamp.
			set { m_Minimum = value; }
		}
		
		/// <summary>
		/// Gets or sets the maximum value for the up-down control.
		/// </summary>
		[Category("Data")]
		[Browsable(true)]
		[Description("Gets or sets the maximum value for the up-down control.")]
		public decimal Maximum
		{
			get { return m_Maximum; }
			set { m_Maximum = value; }
		}


		/// <summary>
		/// Gets or sets the value to increment or decrement the up-down control
		/// when the up or down buttons are clicked.
		/// </summary>
		[Category("Data")]
		[Browsable(true)]
		[Description("Gets or sets the value to increment or decrement the up-down control when the up or down buttons are clicked.")]
		public decimal Increment
		{
			get { return m_Increment; }
			set { m_Increment = value; }
		}

		/// <summary>
		/// Gets or sets the number of decimal places to display in the up-down control.
		/// </summary>
		[Category("Data")]
		[Browsable(true)]
		[Description("Gets or sets the number of decimal places to display in the up-down control.")]
		public int DecimalPlaces
		{
			get { return m_DecimalPlaces; }
			set
			{
				m_DecimalPlaces = value;
				// Each display option reformats the current value at once through
				// GetFormattedText.
				m_TextBox.Text = GetFormattedText();
			}
		}

		/// <summary>
		/// Gets or sets with how many digits the value is displayed.
		/// </summary>
		[Category("Data")]
		[Browsable(true)]
		[Description("Gets or sets with how many digits the value is displayed.")]
		public int TotalDigits
		{
			get { return m_TotalDigits; }
			set
			{
				m_TotalDigits = value;
				m_TextBox.Text = GetFormattedText();
			}
		}

		/// <summary>
		/// Gets or sets whether the display shows with thousand separators with dots after each thousant.
		/// </summary>
		[Category("Data")]
		[Browsable(true)]
		[Description("Gets or sets a value indicating whether a thousands separator is displayed in the up-down control when appropriate.")]
		public bool ThousandsSeparator
		{
			get { return m_bThousandsSeparator; }
			set
			{
				m_bThousandsSeparator = value;
				m_TextBox.Text = GetFormattedText();
			}
		}
		
		/// <summary>
		/// Gets or sets whether the value property is displayed in hexadecimal format.
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[Description("Gets or sets a value indicating whether the up-down control should display the value it contains in hexadecimal format.")]
		public bool Hexadecimal
		{
			get { return m_bHexadecimal; }
			set
			{
				m_bHexadecimal = value;
				m_TextBox.Text = GetFormattedText();
			}
		}
		
		/// <summary>
		/// Gets or sets how text is aligned.
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[Description("Gets or sets how text is aligned.")]
		public HorizontalAlignment TextAlign
		{
			get { return m_TextBox.TextAlign; }
			set { m_TextBox.TextAlign = value; }
		}
		
		/// <summary>
		/// Gets or sets whether the user can use the UP ARROW and DOWN ARROW keys to select values.
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[Description("Gets or sets a value indicating whether the user can use the UP ARROW and DOWN ARROW keys to select values.")]
		public bool InterceptArrowKeys
		{
			get { return m_bArrowKeys; }
			set { m_bArrowKeys = value; }
		}
		
		/// <summary>
		/// Gets or sets whether the text may be changed by the use of the up or down buttons only.
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[Description("Gets or sets a value indicating whether the text may be changed by the use of the up or down buttons only.")]
		public bool ReadOnly
		{
			get { return m_TextBox.ReadOnly; }
			// Only typing is blocked; the buttons, mouse wheel and intercepted arrow keys still
			// change Value.
			set { m_TextBox.ReadOnly = value; }
		}
		
		/// <summary>
		/// Gets or sets the RALVONOContextMenu associated with the control.
		/// </summary>
		[Category("Behavior")]
		[Browsable(false)]
		[DefaultValue("")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu; }
			set { m_ContextMenu = value; }
		}
		
		/// <summary>
		/// Gets a reference to the inner textbox.
		/// </summary>
		public RALVONOTextBox TextBox
		{
			get { return m_TextBox; }
		}
		#endregion
		
		#region Events

		/// <summary>
		/// Obsevers of this event fire every time the value is changed for any reason.
		/// </summary>
		[Category("Action")]
		[Description("Occurs when the Value property has been changed in some way.")]
		[Browsable(true)]
		public event EventHandler ValueChanged;
		
		/// <summary>
		/// Observers of this event fire when ever the textbox has been submitted, that
		/// is the textbox has been updated and return pressed, or the timeout at the
		/// textbox has been reached.
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[Description("Event fired after text was editted and return was pressed, or keys weren't pressed for a little time.")]
		public event EventHandler TextSubmitted;
		#endregion
	}
}
