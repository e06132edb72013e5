/*
 * Provides a custom-drawn numeric spin box: a borderless RALVONOTextBox shows the formatted value,
 * and two painted buttons to its right step it. Value and ValueWithoutEvent clamp into
 * Minimum..Maximum, rewrite the text through GetFormattedText, and only Value raises ValueChanged.
 * Clicks on the buttons step once, then a 100 ms timer repeats the step after 600 ms of holding,
 * scaling it by the hold time. Typed text comes back through the text box's TextSubmitted event
 * and is parsed into Value. OnResize fixes the control height and computes the button rectangles
 * that painting and hit-testing both use.
 */
namespace VelmeTro.GUI
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelmeTro.General;
using VelmeTro.Drawing;

	public class RALVONONumericUpDown : Control
	{
		private decimal m_Value = 0;
		private decimal m_Maximum = 100;
		private decimal m_Minimum = 0;
		private decimal m_Increment = 1;
		private int m_DecimalPlaces = 0;
		private int m_TotalDigits = 0;
		private bool m_bThousandsSeparator = false;
		private bool m_bHexadecimal = false;
		private bool m_bArrowKeys = false;
		/// <summary>
		/// Multiplier applied to Increment by UpButton and DownButton. It is 1 at each mouse press
		/// and grows with the hold time during auto-repeat.
		/// </summary>
		private decimal m_speed = 1;
		private DateTime m_time = new DateTime();
		/// <summary>
		/// Computed in OnResize. They stay empty until the first resize, so until then no click can
		/// hit a button.
		/// </summary>
		private Rectangle m_rTopButton = new Rectangle(0, 0, 0, 0);
		private Rectangle m_rBottomButton = new Rectangle(0, 0, 0, 0);
		private Rectangle m_rUpDownRegion = new Rectangle(0, 0, 0, 0);
		private bool m_bMouseOverBottom = false;
		private bool m_bMouseOverTop = false;
		private bool m_bMouseDownBottom = false;
		private bool m_bMouseDownTop = false;
		private System.Windows.Forms.Timer m_Timer = null;
		private int m_TimerCount = 0;
		private bool m_bFocus = false;
		/// <summary>
		/// Start of the current button hold; timer_Tick measures the repeat delay and the speed
		/// from it.
		/// </summary>
		private DateTime TimeMouseDown;
		private RALVONOTextBox m_TextBox = null;
		private RALVONOContextMenu m_ContextMenu = null;

		/// <summary>
		/// The getter is private, so callers can set the wheel step but not read it back.
		/// </summary>
		public int MouseWheelStepSize { private get; set; }

		public RALVONOTextBox TextBox
		{
			get {return m_TextBox;}
		}

		#region Events
		[Browsable(true), 
		 Category("Action"), 
		 Description("Occurs when the Value property has been changed in some way.")]
		public event EventHandler ValueChanged;
		[
		 Browsable(true),
		 Category("Behavior"),
		 Description("Event fired after text was editted and return was pressed, or keys weren't pressed for a little time.")
		]
		public event EventHandler TextSubmitted;
		#endregion
		/// <summary>
		/// The defaults below match the field initializers. The text box text is set before the
		/// handlers are attached, so this first assignment goes through none of them.
		/// </summary>
		public RALVONONumericUpDown()
		{
			this.ResizeRedraw = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;

			m_Value = 0;
			m_Maximum = 100;
			m_Minimum = 0;
			m_Increment = 1;
			m_DecimalPlaces = 0;
			m_bThousandsSeparator = false;
			m_bHexadecimal = false;
			m_bArrowKeys = false;
			this.MouseWheelStepSize = 1;

			m_Timer = new System.Windows.Forms.Timer();
			m_Timer.Enabled = false;
			m_Timer.Tick += new EventHandler(timer_Tick);

			// create a borderless text box
			m_TextBox = new RALVONOTextBox();
			m_TextBox.Border= false;
			// TextSubmitted from the text box is the only route from typing to Value.
			m_TextBox.AutoSubmit = false;
			m_TextBox.Text = this.GetFormattedText();

			this.m_TextBox.GotFocus += new System.EventHandler(m_TextBox_GotFocus);
			this.m_TextBox.LostFocus += new System.EventHandler(m_TextBox_LostFocus);
			this.m_TextBox.Resize += new System.EventHandler(m_TextBox_Resize);
			this.m_TextBox.TextSubmitted += new EventHandler(m_TextBox_TextSubmitted);
			this.m_TextBox.Click += new EventHandler(m_TextBox_Click);
			this.m_TextBox.MouseDown += new MouseEventHandler(m_TextBox_MouseDown);
			this.m_TextBox.MouseUp += new MouseEventHandler(m_TextBox_MouseUp);

			this.MouseWheel += new MouseEventHandler(RALVONONumericUpDown_MouseWheel);

			// The text box is added last, after all of its handlers are in place.
			Controls.Add(m_TextBox);
		}

		/// <summary>
		/// Unsubscribing with a new delegate works because delegates compare equal by target and
		/// method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				m_Timer.Tick -= new EventHandler(this.timer_Tick);
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// m_bFocus drives the focus frame in OnPaint; Update forces the repaint at once.
		/// </summary>
		private void m_TextBox_GotFocus(object sender, EventArgs e)
		{
			m_bFocus = true;
			Invalidate();
			Update();
		}

		private void m_TextBox_LostFocus(object sender, EventArgs e)
		{
			m_bFocus = false;
			Invalidate();
			Update();
		}

		/// <summary>
		/// Lets a size change of the text box trigger the height and button layout in OnResize.
		/// </summary>
		private void m_TextBox_Resize(object sender, EventArgs e)
		{
			// this is the way for the ralvono text box to tell the control, that it resized
			OnResize(e);
		}

		private void m_TextBox_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}

		private void RALVONONumericUpDown_MouseWheel(object sender, MouseEventArgs e)
		{
			// Integer arithmetic: a delta of 120 gives one step and 240 gives two, while a delta
			// below 120 truncates to zero. The result goes through the clamping Value setter.
			this.Value += (decimal)(e.Delta / 120 * this.MouseWheelStepSize);
		}

		private void m_TextBox_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}

		private void m_TextBox_MouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		/// <summary>
		/// Parses the typed text into Value. In hex mode "FF" becomes "255" and then 255.
		/// TextSubmitted is raised even when the value did not change.
		/// </summary>
		private void m_TextBox_TextSubmitted(object sender, EventArgs e)
		{
			try
			{
				string str = m_TextBox.Text;
				if (this.Hexadecimal)
					str = Convert.ToInt32(str, 16).ToString();

				decimal val = Convert.ToDecimal(str);
				this.Value = val;
				this.SendTextSubmittedEvent();
			}
			catch
			{
				// in the case of an exception
				// restore the control text
				m_TextBox.Text = this.GetFormattedText();
				this.SendValueChangedEvent();
			}
		}

		/// <summary>
		/// Gives the auto-repeat: ticks in the first 600 ms of a hold only keep m_speed at 1. After
		/// that each 100 ms tick steps once, with m_speed set to the seconds held; after 1500 ms
		/// and Increment 1 each step is 1.5. UpButton runs before this tick's speed is set, so it
		/// uses the previous speed, while DownButton uses the new one.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			TimeSpan span = DateTime.Now - TimeMouseDown;
			if (span.TotalMilliseconds > 600)
			{
				// Stopping and restarting the timer begins a fresh interval after the step.
				m_Timer.Stop();
				if (m_bMouseDownTop)
				{
					UpButton();
				}
				m_speed = (decimal)span.TotalMilliseconds / 1000;
				if (m_bMouseDownBottom)
				{
					DownButton();
				}
				m_time = DateTime.Now;
				m_TimerCount++;
				m_Timer.Start();
			}
			else
			{
				m_speed = 1;
			}
		}

		/// <summary>
		/// Getter-only overrides: whatever is assigned, the control reports a transparent
		/// background, the theme text colour and the font from GUIRender.
		/// </summary>
		public override System.Drawing.Color BackColor
		{
			get { return Color.Transparent; }
		}

		public override System.Drawing.Color ForeColor
		{
			get { return RALVONOColor.TextColor; }
		}

		public override System.Drawing.Font Font
		{
			get
			{
				return GUIRender.GetFont(base.Font);
			}
		}

		/// <summary>
		/// The text box's Click is forwarded here, so any click moves the keyboard focus into the
		/// text box.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			m_TextBox.Focus();
		}

		/// <summary>
		/// Reports focus only through the text box, because the control itself does not take input.
		/// </summary>
		public override bool Focused
		{
			get { return m_TextBox.Focused;	}
		}

		/// <summary>
		/// Draws the sunken frame around the text box, then the buttons. In the old style it adds a
		/// focus frame made of two overlapping rectangles, each inset one pixel on a different
		/// axis.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			Graphics g = e.Graphics;
			// The frame starts at (3,3) and extends 4 pixels past the text box, which sits at
			// (5,5).
			Rectangle rUpDown = new Rectangle(3, 3, m_TextBox.Width + 4, m_TextBox.Height + 4);

			System.Drawing.Pen darkpen = new System.Drawing.Pen(RALVONOColor.L_04);
			System.Drawing.Pen lightpen = new System.Drawing.Pen(RALVONOColor.L_03);

			rUpDown.Width -= 1;
			rUpDown.Height -= 1;
			g.DrawRectangle(darkpen, rUpDown);
			g.DrawLine(lightpen, rUpDown.Left, rUpDown.Top, rUpDown.Right, rUpDown.Top);
			g.DrawLine(lightpen, rUpDown.Left, rUpDown.Top, rUpDown.Left, rUpDown.Bottom);

			DrawUpDownControl(g);
			
			if (m_bFocus && !GUIRender.NewStyle)
			{
				System.Drawing.Pen pen = new System.Drawing.Pen(RALVONOColor.L_08);
				Rectangle rF = new Rectangle(0, 0, 0, 0);
				Rectangle rC = new Rectangle(0, 0, 0, 0);

				rF.X = ClientRectangle.X;
				rF.Y = ClientRectangle.Y + 1;
				rF.Width = ClientRectangle.Width - 1;
				rF.Height = ClientRectangle.Height - 3;
				g.DrawRectangle(pen, rF);

				rC.X = ClientRectangle.X + 1;
				rC.Y = ClientRectangle.Y;
				rC.Width = ClientRectangle.Width - 3;
				rC.Height = ClientRectangle.Height - 1;
				g.DrawRectangle(pen, rC);
			}
		}
		
		/// <summary>
		/// Sets the hover flags that DrawUpDownControl uses to colour a button, and shows a hand
		/// cursor over either button.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if ( m_rTopButton.Contains( e.X, e.Y ) )
			{
				Cursor = Cursors.Hand;
				m_bMouseOverTop = true;
				m_bMouseOverBottom = false;
			}
			else if ( m_rBottomButton.Contains( e.X, e.Y ) )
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
		
		/// <summary>
		/// The first step happens here at once, and the timer then takes over the repeating. The
		/// two button rectangles never overlap, so one press hits at most one of them.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			if (e.Button == MouseButtons.Left)
			{
				if ( m_rTopButton.Contains( e.X, e.Y ) )
				{
					TimeMouseDown = DateTime.Now;
					m_bMouseDownTop = true;
					m_speed = 1;
					UpButton();
					m_Timer.Interval = 100;
					m_Timer.Enabled = true;
					Invalidate();
				}
			}
			if (e.Button == MouseButtons.Left)
			{
				if ( m_rBottomButton.Contains( e.X, e.Y ) )
				{
					TimeMouseDown = DateTime.Now;
					m_bMouseDownBottom = true;
					m_speed = 1;
					DownButton();
					m_Timer.Interval = 100;
					m_Timer.Enabled = true;
					Invalidate();
				}
			}
		}
		
		/// <summary>
		/// Releasing any mouse button ends the auto-repeat. Right-button release also shows the
		/// RALVONOContextMenu, if one is set.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			if (e.Button == MouseButtons.Right)
			{
				if (m_ContextMenu != null)
				{
					m_ContextMenu.Show(this, new Point(e.X, e.Y));
				}
			}
			m_bMouseDownTop = false;
			m_bMouseDownBottom = false;
			m_Timer.Enabled = false;
			m_TimerCount = 0;
			Invalidate();
		}

		/// <summary>
		/// Keeps the control exactly 10 pixels taller than the text box. Setting Size runs OnResize
		/// again, and on that second pass the heights match, so it stops. Trace for a text box
		/// height of 20: the control height is 30, and h = 25 is rounded up to the even 26. The
		/// region is then 16 by 26 at y 2, and each button is 15 by 12, the top one at y 3 and the
		/// bottom one at y 16.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			if (this.Size.Height != m_TextBox.Height + 10)
				this.Size = new Size(this.Width, m_TextBox.Height + 10);
			
			m_TextBox.Location = new Point(5, 5);
			m_TextBox.Size = new Size(this.Width - 26, m_TextBox.Height);

			int h = m_TextBox.Height + 5;
			// Keeping h even lets the region divide into two equal buttons.
			if ((h % 2) != 0)
				h++;

			m_rUpDownRegion = new Rectangle(m_TextBox.Right + 2, m_TextBox.Top - 3, 16, h);

			m_rTopButton = new Rectangle(m_rUpDownRegion.Left + 1, m_rUpDownRegion.Top + 1, m_rUpDownRegion.Width - 1, h/2 - 1);
			m_rBottomButton = new Rectangle(m_rUpDownRegion.Left + 1, m_rTopButton.Bottom + 1, m_rUpDownRegion.Width - 1, h/2 - 1);
			Invalidate();
			Update();
		}

		/// <summary>
		/// Only when InterceptArrowKeys is on and the message targets this control or its text box.
		/// keyData must equal the bare key, so Shift+Up is not caught. A caught key is consumed
		/// (true) and steps by Increment times m_speed, and m_speed still holds whatever the last
		/// mouse repeat left in it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (this.InterceptArrowKeys == true && msg.Msg == 0x100)
			{
				if (msg.HWnd == this.Handle || msg.HWnd == m_TextBox.Handle)
				{
					if ( keyData == Keys.Down )
					{
						DownButton();
						return true;
					}
					else if ( keyData == Keys.Up )
					{
						UpButton();
						return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// The result goes through the Value setter, so it is clamped and raises ValueChanged;
		/// Increment 0.5 at m_speed 1 moves 10 to 9.5.
		/// </summary>
		public virtual void DownButton()
		{
			this.Value -= (Increment * m_speed);
		}

		public virtual void UpButton()
		{
			this.Value += (Increment * m_speed);
		}

		public override string ToString()
		{
			string s = base.ToString() + ", Minimum = " + this.Minimum.ToString() + ", Maximum = " + this.Maximum.ToString();
			return s;
		}

		/// <summary>
		/// The new style delegates button painting to GUIRender. The old style draws a shadowed
		/// rounded box with the hover or pressed colour, and a pressed button is filled one pixel
		/// smaller with a white edge.
		/// </summary>
		private void DrawUpDownControl(Graphics g)
		{
			RALVONOColor c = new RALVONOColor(Enabled);

			if (GUIRender.NewStyle)
			{
				GUIRender.LMSPaint(g, m_rTopButton);
				GUIRender.LMSPaint(g, m_rBottomButton);
			}
			else
			{
				System.Drawing.Drawing2D.GraphicsPath path = Regions.PathOfRoundedRect(m_rUpDownRegion, new Size(2, 2));
				Shadow shadow = new Shadow(path, Shadow.ShadowStyle.BottomRight);
				shadow.Enabled = Enabled;
				shadow.Render(g, c.GetColor(Color.FromArgb(45, 49, 52)), c.GetColor(Color.FromArgb(12, 14, 13)));
				path.Dispose();

				Color ColorTop = c.GetBlackBlue();
				Color ColorBottom = c.GetBlackBlue();
				Color ColorBox = c.GetWhite();
			
				if (m_bMouseOverTop || m_bMouseDownTop)
					ColorTop = RALVONOColor.RedBrown;

				if (m_bMouseOverBottom || m_bMouseDownBottom)
					ColorBottom = RALVONOColor.RedBrown;

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				Draw.OutlinedRoundedRectangle(g, RALVONOColor.BlackBlue, ColorBox, 2, m_rUpDownRegion, new Size(3, 3));
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

				Pen p = new Pen(RALVONOColor.B_03);
				g.DrawLine(p, m_rTopButton.X, m_rTopButton.Bottom, m_rTopButton.Right - 1, m_rTopButton.Bottom);

				SolidBrush TopBrush = new SolidBrush(ColorTop);
				Rectangle tr = m_rTopButton;
				if (m_bMouseDownTop)
				{
					tr.Inflate(-1, -1);
					g.DrawLine(Pens.White, m_rTopButton.Left, m_rTopButton.Bottom, m_rTopButton.Right - 1, m_rTopButton.Bottom);
				}
				g.FillRectangle(TopBrush, tr);

				SolidBrush BottomBrush = new SolidBrush(ColorBottom);
				Rectangle br = m_rBottomButton;
				if (m_bMouseDownBottom)
				{
					br.Inflate(-1, -1);
					g.DrawLine(Pens.White, m_rBottomButton.Left, m_rBottomButton.Top - 1, m_rBottomButton.Right - 1, m_rBottomButton.Top - 1);
				}
				g.FillRectangle(BottomBrush, br);
			}

			// Arrows need at least 8 by 8 pixels, since each arrow is drawn 7 pixels from the
			// button's left edge and spans 3 pixels on either side.
			if (m_rTopButton.Width >= 8 && m_rTopButton.Height >= 8)
				DrawTopArrow(g);

			if (m_rBottomButton.Width >= 8 && m_rBottomButton.Height >= 8)
				DrawBottomArrow(g);
		}
		
		private void DrawTopArrow(Graphics g)
		{		
			RALVONOColor c = new RALVONOColor(Enabled);
			Pen whitepen = new Pen(c.GetWhite(), 1);

			// The white fill is three rows 1, 3 and 5 pixels wide, with the tip 3 below the button
			// top. The grey outline starts one pixel higher.
			int top = m_rTopButton.Top + 3;
			int lft = m_rTopButton.Left + 7;
			
			g.DrawLine(whitepen, lft, top, lft, top + 2);
			g.DrawLine(whitepen, lft - 1, top + 1, lft + 1, top + 1);
			g.DrawLine(whitepen, lft - 2, top + 2, lft + 2, top + 2);

			Pen greypen = new Pen(RALVONOColor.B_03);

			top--;
			g.DrawLine(greypen, lft, top, lft - 3, top + 3);
			g.DrawLine(greypen, lft, top, lft + 3, top + 3);
		}
		
		private void DrawBottomArrow(Graphics g)
		{
			RALVONOColor c = new RALVONOColor(Enabled);
			Pen whitepen = new Pen(c.GetWhite(), 1);

			// Mirror of DrawTopArrow: the tip is 4 pixels above the button bottom, and the arrow
			// widens upward.
			int bottom = m_rBottomButton.Bottom - 4;
			int lft = m_rBottomButton.Left + 7;
			
			g.DrawLine(whitepen, lft, bottom, lft, bottom - 2);
			g.DrawLine(whitepen, lft - 1, bottom - 1, lft + 1, bottom - 1);
			g.DrawLine(whitepen, lft - 2, bottom - 2, lft + 2, bottom - 2);

			Pen greypen = new Pen(RALVONOColor.B_03);
			
			bottom++;
			g.DrawLine(greypen, lft, bottom, lft - 3, bottom - 3);
			g.DrawLine(greypen, lft, bottom, lft + 3, bottom - 3);
		}
		
		/// <summary>
		/// Each later rule overrides the earlier ones: hex beats the thousands separator, which
		/// beats TotalDigits, which beats the plain "F" format. Value 12.5 with DecimalPlaces 1
		/// gives "12.5", with TotalDigits 4 gives "0012" because the cast truncates, and in hex 255
		/// gives "FF". Convert.ToInt32 rounds rather than truncates.
		/// </summary>
		private string GetFormattedText()
		{
			string format1 = "F" + DecimalPlaces.ToString();
			string text;

			text = Value.ToString(format1);
			
			if (TotalDigits > 0)
			{
				format1 = "D" + TotalDigits.ToString();
				int intVal = (int)this.Value;
				text = intVal.ToString(format1);
			}
			if (ThousandsSeparator == true)
			{
				format1 = "N" + DecimalPlaces.ToString();
				text = Value.ToString(format1);
			}
			if (Hexadecimal == true)
			{
				format1 = "X";
				int intVal = Convert.ToInt32(Value);
				text = intVal.ToString(format1);
			}
			return text;
		}

		private void SendValueChangedEvent()
		{
			if (ValueChanged != null) 
			{
				EventArgs evt = new EventArgs();
				ValueChanged(this, evt);
			}
		}

		private void SendTextSubmittedEvent()
		{
			if (TextSubmitted != null) 
			{
				EventArgs evt = new EventArgs();
				TextSubmitted(this, evt);
			}
		}
		#region Public Properties
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) 
		] 
		public new string Text
		{
			// Hides the inherited Text: it always returns an empty string, and the shown number
			// lives in the text box.
			get {return String.Empty;}
		}

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) 
		] 
		public new ContextMenu ContextMenu
		{
			// Hides the standard ContextMenu; the menu shown on right click is RALVONOContextMenu.
			get {return null;}
		}

		[Browsable(true),
		 Category("Appearance"),
		 Description("Gets or sets the value assigned to the up-down control.")]
		public decimal Value
		{
			get
			{
				return m_Value;
			}
			// The change check uses the unclamped input, so setting 150 while the value already
			// sits at a Maximum of 100 still rewrites the text and raises ValueChanged. Exceptions
			// are written to the console, not rethrown.
			set
			{
				try
				{
					if (m_Value != value)
					{
						m_Value = value;
						if (m_Value > this.Maximum)
							m_Value = this.Maximum;
						if (m_Value < this.Minimum)
							m_Value = this.Minimum;
						m_TextBox.Text = this.GetFormattedText();
						SendValueChangedEvent();
					}
				}
				catch (Exception e)
				{
					System.Console.WriteLine("RALVONONumericUpDown:setValue{0} exception:", e.ToString());
				}
			}
		}

		[Browsable(true),
		 Category("Appearance"),
		 Description("Gets or sets the value assigned to the up-down control without fireing an value changed event.")]
		public decimal ValueWithoutEvent
		{
			get
			{
				return m_Value;
			}
			// Same clamping and text update as Value, but without raising ValueChanged and without
			// the try/catch.
			set
			{
				if (m_Value != value)
				{
					m_Value = value;
					if (m_Value > this.Maximum)
						m_Value = this.Maximum;
					if (m_Value < this.Minimum)
						m_Value = this.Minimum;
					m_TextBox.Text = this.GetFormattedText();
				}
			}
		}

		[Browsable(true),
		 Category("Data"),
		 Description("Gets or sets the minimum allowed value for the up-down control.")]
		public decimal Minimum
		{
			get
			{
				return m_Minimum;
			}
			// Changing Minimum or Maximum does not re-clamp the current value; the new range
			// applies only at the next assignment.
			set
			{
				m_Minimum = value;
			}
		}

		[Browsable(true),
		 Category("Data"),
		 Description("Gets or sets the maximum value for the up-down control.")]
		public decimal Maximum
		{
			get
			{
				return m_Maximum;
			}
			set
			{
				m_Maximum = value;
			}
		}

		[Browsable(true),
		 Category("Data"),
		 Description("Gets or sets the value to increment or decrement the up-down control when the up or down buttons are clicked.")]
		public decimal Increment
		{
			get
			{
				return m_Increment;
			}
			set
			{
				m_Increment = value;
			}
		}

		[Browsable(true),
		 Category("Data"),
		 Description("Gets or sets the number of decimal places to display in the up-down control.")]
		public int DecimalPlaces
		{
			get
			{
				return m_DecimalPlaces;
			}
			set
			{
				// This setter and the other format setters refresh the shown text at once.
				m_DecimalPlaces = value;
				m_TextBox.Text = this.GetFormattedText();
			}
		}

		[Browsable(true),
		 Category("Data"),
		 Description("Gets or sets with how many digits the value is displayed.")]
		public int TotalDigits
		{
			get
			{
				return m_TotalDigits;
			}
			set
			{
				m_TotalDigits = value;
				m_TextBox.Text = this.GetFormattedText();
			}
		}
		
		[Browsable(true),
		 Category("Data"),
		 Description("Gets or sets a value indicating whether a thousands separator is displayed in the up-down control when appropriate.")]
		public bool ThousandsSeparator
		{
			get
			{
				return m_bThousandsSeparator;
			}
			set
			{
				m_bThousandsSeparator = value;
				m_TextBox.Text = this.GetFormattedText();
			}
		}

		[Browsable(true),
		 Category("Appearance"),
		 Description("Gets or sets a value indicating whether the up-down control should display the value it contains in hexadecimal format.")]
		public bool Hexadecimal
		{
			get
			{
				return m_bHexadecimal;
			}
			set
			{
				m_bHexadecimal = value;
				m_TextBox.Text = this.GetFormattedText();
			}
		}

		[Browsable(true),
		 Category("Behavior"),
		 Description("Gets or sets how text is aligned.")]
		public HorizontalAlignment TextAlign
		{
			get
			{
				return m_TextBox.TextAlign;
			}
			set
			{
				m_TextBox.TextAlign = value;
			}
		}

		[Browsable(true),
		 Category("Behavior"),
		 Description("Gets or sets a value indicating whether the user can use the UP ARROW and DOWN ARROW keys to select values.")]
		public bool InterceptArrowKeys
		{
			get
			{
				return m_bArrowKeys;
			}
			set
			{
				m_bArrowKeys = value;
			}
		}

		[Browsable(true),
		 Category("Behavior"),
		 Description("Gets or sets a value indicating whether the text may be changed by the use of the up or down buttons only.")]
		public bool ReadOnly
		{
			get
			{
				return m_TextBox.ReadOnly;
			}
			set
			{
				m_TextBox.ReadOnly = value;
			}
		}

		/// get or set the ContextMenu.
		[
		Browsable(false),
		Category("Behavior"),
		DefaultValue(""),
		Description("Gets or sets the RALVONOContextMenu associated with the control.")
		] 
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
		#endregion
	}
}
