/*
 * Extends a TextBox so that it draws its own border onto the window frame and replaces the system
 * selection highlight with a recolored snapshot, shown in a child picture box laid over the text.
 * After paints, clicks, left-button drags and Shift key presses, WndProc captures the window,
 * turns highlight pixels SandYellow and blends the selected text toward ForeColor, then shows that
 * image. The overlay posts mouse input back to the text box so that selecting still works through
 * it. TextSubmitted is raised on Return, on focus loss, or after a quiet period when AutoSubmit is
 * on; on Return the box can briefly flash SignalColor. Optional numeric modes filter typed
 * characters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GUILibraryLight.Drawing;
using GUILibraryLight.Win32;
using GUILibraryLight.General;
using System.Drawing.Imaging;
using SoftwarePatterns;
using System.Globalization;
using CommonDataStructures.MessageNotification;

namespace GUILibraryLight.GUI
{
	[ToolboxItem(true), ToolboxBitmap(typeof(LMSTextBox), "LMSTextBox.bmp"),]
	public class LMSTextBox : TextBox
	{
		#region Declaratios and properties
		/// <summary>
		/// When true, OnKeyPress accepts only digits, control characters, a leading '-' and one
		/// decimal separator.
		/// </summary>
		public bool IsDoubleDigit
		{
			get { return _IsDoubleDigit; }
			set { _IsDoubleDigit = value; }
		}
		/// <summary>
		/// When true, OnKeyPress accepts only digits, control characters and a leading '-'; no
		/// separator is allowed.
		/// </summary>
		public bool IsIntDigit
		{
			get { return _IsIntDigit; }
			set { _IsIntDigit = value; }
		}
		/// <summary>
		/// SelectionChanged is declared as a plain EventHandler, so handlers must cast the args to
		/// this type to read SelectedAll, which is true after a double-click has selected
		/// everything.
		/// </summary>
		public class SelectionChangedArgs : EventArgs
		{
			public bool SelectedAll;
		}

		/// <summary>
		/// Overlay that shows the recolored selection snapshot; it cannot take focus and is double
		/// buffered to avoid flicker.
		/// </summary>
		public class uPictureBox : PictureBox
		{
			public uPictureBox()
			{
				this.SetStyle(ControlStyles.Selectable, false);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.DoubleBuffer, true);

				this.Cursor = null;
				this.Enabled = true;
				this.SizeMode = PictureBoxSizeMode.Normal;
			}

			protected override void WndProc(ref Message m)
			{
				// Presses, double-clicks, moves and leave are reposted to the parent text box, so
				// caret placement and drag selection keep working through the overlay. The overlay
				// fills the box, so lParam coordinates are reused unchanged.
				if( m.Msg == (int)WindowsAPI.WM.WM_LBUTTONDOWN ||
					m.Msg == (int)WindowsAPI.WM.WM_RBUTTONDOWN ||
					m.Msg == (int)WindowsAPI.WM.WM_LBUTTONDBLCLK  || 
					m.Msg == (int)WindowsAPI.WM.WM_MOUSELEAVE ||
					m.Msg == (int)WindowsAPI.WM.WM_MOUSEMOVE
				){
					WindowsAPI.PostMessage( this.Parent.Handle, m.Msg, m.WParam.ToInt32(), m.LParam.ToInt32() );
				}else if(m.Msg == (int)WindowsAPI.WM.WM_LBUTTONUP ){
					// Left-button release is not forwarded; instead the parent repaints, which
					// refreshes the overlay through WM_PAINT.
					this.Parent.Invalidate();
				}else{
					base.WndProc(ref m);
				}
			}
		}

		private uPictureBox m_PictureBox;
		/// <summary>
		/// Last captured and recolored window image. A clone of it goes into the picture box, so
		/// this copy can be disposed at the next capture.
		/// </summary>
		private Bitmap m_Bitmap;
		/// <summary>
		/// Back color saved before the select-all tint, restored when the select-all flag is
		/// cleared.
		/// </summary>
		private Color m_OldBackColor;
		/// <summary>
		/// Back color saved before the submit flash, restored by m_TimerSignal_Tick.
		/// </summary>
		private Color m_bBackColor;
		private System.Windows.Forms.Timer m_Timer;
		private System.Windows.Forms.Timer m_TimerSignal;
		/// <summary>
		/// Parent's back color, used for the outermost border ring so that it blends into the
		/// parent.
		/// </summary>
		Color m_cTransparent;
	
		[Category("Behavior"), Browsable(true),
		Description("Event fired when the text selction was changed."),]
		public event EventHandler SelectionChanged;
		
		[Category("Behavior"),
		Description("Event fired after text was editted and return was pressed, or keys weren't pressed for a little time."),
		Browsable(true),]
		public event EventHandler TextSubmitted;

		/// <summary>
		/// Set by a double-click; cleared by a left click or a key press.
		/// </summary>
		bool m_bSelectAll;
		Color m_BorderColTop;
		Color m_BorderColBottom;
		bool m_bBorder = true;
		bool m_bAutoSubmit;
		bool m_bDoColorSignal = true;
		Color m_cSignalColor = LMSColor.CoralRed;
		bool m_SubmitTextOnLostFocus = true;

		LMSContextMenu m_ContextMenu;
		private IMessageNotificator messageNotificator;

		/// <summary>
		/// Hides the inherited property so that, through this type, it reads as null; right-button
		/// release shows LMSContextMenu instead.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),]
		new public ContextMenu ContextMenu{ get{ return null; } }
		[Browsable(true), Category("Appearance"), 
		Description("Set a border to a stand alone textbox, or deselect the border for an embedded textbox"),]
		public bool Border
		{
			// Also gates DrawLMSTextBox, which draws the custom border only while this is true.
			set
			{
				m_bBorder = value;
				if( m_bBorder )
					this.BorderStyle = BorderStyle.Fixed3D;
				else
					this.BorderStyle = BorderStyle.None;
				this.Invalidate();
			}
			get{ return m_bBorder; }
		}

		public Color BorderColorTop
		{
			get{ return this.m_BorderColTop;  }
			// Update forces an immediate repaint. When not focused, this color draws the top and
			// left edges over the bottom-colored rectangle.
			set
			{
				this.m_BorderColTop = value ;
				this.Invalidate();
				this.Update();
			}
		}

		public Color BorderColorBottom
		{
			get{ return this.m_BorderColBottom;  }
			set
			{
				this.m_BorderColBottom = value ;
				this.Invalidate();
				this.Update();
			}
		}

		public bool AutoSubmit
		{
			get{  return m_bAutoSubmit; }
			// Enabling starts the timer at once, so a submission can fire one interval later even
			// without typing.
			set
			{ 
				m_bAutoSubmit = value;
				m_Timer.Enabled = m_bAutoSubmit;
			}
		}
		public bool SubmitTextOnLostFocus
		{
			get{ return this.m_SubmitTextOnLostFocus; }
			set{ this.m_SubmitTextOnLostFocus = value; }
		}



		/// <summary>
		/// Milliseconds of inactivity before an auto-submit; the constructor sets 2000. This reads
		/// m_Timer directly, so it must not run before the timer exists.
		/// </summary>
		public int SubmitInterval
		{
			get{ return m_Timer.Interval; }
			set{ m_Timer.Interval = value; }
		}
		public bool ColorSignalIfSubmitted
		{
			get{ return this.m_bDoColorSignal; }
			set{ this.m_bDoColorSignal = value; }
		}
		public Color SignalColor
		{
			get{ return this.m_cSignalColor; }
			set{ this.m_cSignalColor = value; }
		}
		/// <summary>
		/// Duration of the submit flash in milliseconds; the constructor sets 100.
		/// </summary>
		public int SignalInterval
		{
			get{ return this.m_TimerSignal.Interval; }
			set{ this.m_TimerSignal.Interval = value; }
		}

		[Category("Behavior"), Description("Gets or sets the LMSContextMenu associated with the control."),
		Browsable(false),
		DefaultValue("")]
		public LMSContextMenu LMSContextMenu 
		{
			get{ return m_ContextMenu; }
			set{ m_ContextMenu = value; }
		}

		#endregion
		#region Constructors & Destructor
		/// <summary>
		/// m_Timer must be created before SubmitInterval and AutoSubmit are assigned, because both
		/// setters dereference it. messageNotificator is later used by ShowValidationMessage.
		/// </summary>
		public LMSTextBox( IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
			this.SetStyle( ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true );

            m_PictureBox = new uPictureBox();
            this.Controls.Add( m_PictureBox );
            m_PictureBox.BackColor = Color.Transparent;
            m_PictureBox.Dock = DockStyle.Fill;

			InitializeComponent();
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			
			this.Font	  = new Font("Arial", 8, FontStyle.Regular);
			this.ForeColor= Color.Black;
			this.BackColor= Color.White;
			// Stays white until a parent is assigned and OnParentChanged replaces it.
			m_cTransparent= this.BackColor;
			
			this.m_BorderColTop    = LMSColor.BlackBlue;
			m_BorderColBottom      = LMSColor.DustyGray;
			this.m_Bitmap = null;
			this.m_Timer	 = new System.Windows.Forms.Timer();
		    SubmitInterval = 2000;
			AutoSubmit		 = false;

			SubmitTextOnLostFocus = true;
			
			this.m_Timer.Tick += new EventHandler(timer_Tick);
			this.m_TimerSignal = new System.Windows.Forms.Timer();
			this.m_TimerSignal.Interval = 100;
			this.m_TimerSignal.Tick += new EventHandler( m_TimerSignal_Tick);
		}
		public LMSTextBox( string Text, IMessageNotificator messageNotificator)
			: this(messageNotificator)
		{
			this.Text = Text;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clean up any components being used.
				this.Leave -= new EventHandler( this.LMSTextBox_Leave );
				this.Enter -= new EventHandler( this.LMSTextBox_Enter );
				m_Timer.Tick -= new EventHandler(timer_Tick);
				m_TimerSignal.Tick -= new EventHandler( m_TimerSignal_Tick);
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Private methods
		private void InitializeComponent()
		{
			this.Leave += new EventHandler(LMSTextBox_Leave);
			this.Enter += new EventHandler(LMSTextBox_Enter);
		}

		private void LMSTextBox_Enter(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		private void LMSTextBox_Leave(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		/// <summary>
		/// One-shot: stopping first makes each quiet period give a single submission, without the
		/// color flash.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			this.m_Timer.Stop();
			SendTextSubmitted();
		}
		/// <summary>
		/// Restores the color saved by SendTextSubmittedWithSignal, or B14 if the box was disabled
		/// during the flash.
		/// </summary>
		private void m_TimerSignal_Tick(object sender, EventArgs e)
		{
			this.m_TimerSignal.Stop();
			if(base.Enabled)
				this.BackColor = this.m_bBackColor;
			else
				this.BackColor = LMSColor.B14;
			this.Refresh();
		}
		

		#endregion
		#region Protected methods
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged (e);
			if(Parent!=null)
				m_cTransparent = Parent.BackColor;
		}
		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged (e);
			if(Parent!=null)
				m_cTransparent = Parent.BackColor;
		}

		bool Initialized = false;
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			try{
				// On the first key press, LastValid takes the current text in place of its initial
				// "0".
				if(!Initialized)
				{
					Initialized = true;
					LastValid = this.Text;
				}
				base.OnKeyPress(e);

				if(this.IsDoubleDigit || this.IsIntDigit)
				{
					// Only the first character of the culture's separator counts. If it is '.',
					// then '.' is the separator and ',' the alternate; otherwise ',' is the
					// separator and '.' the alternate.
					char c =CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray(0,1)[0];
					char sep = c=='.'?'.':',';
					char alternate=c=='.'?',':'.';

					// Typing the alternate counts as the separator; for example, under a ','
					// culture a typed '.' becomes ','.
					if(e.KeyChar==alternate)e.KeyChar =sep;

					// With text "12,5" and separator ',', a second ',' is blocked unless the whole
					// text is selected.
					bool existDec = this.Text.IndexOf(sep)==-1 ?false:true;
					bool existNeg = this.Text.IndexOf('-')==-1 ?false:true;
					// Also true for an empty box with no selection (0 == 0), so '-' at position 0
					// is always accepted there.
					bool selAll = this.SelectionLength==this.Text.Length?true:false;
				
					// The key is blocked unless it is a digit, backspace (8) or another control
					// character, a '-' typed at position 0 while no '-' exists or all is selected,
					// or the separator in double mode while none exists or all is selected.
					// Setting Handled after base.OnKeyPress still stops the character from
					// reaching the box.
					e.Handled = 
						!(Char.IsDigit(e.KeyChar) ||
								e.KeyChar==8 || Char.IsControl(e.KeyChar) ||
									(
										e.KeyChar=='-' && 
										(
										!existNeg ||
										selAll
										) &&
										this.SelectionStart ==0
									) ||
									(
										e.KeyChar==sep &&
										(
										!existDec || selAll
										) &&
										this.IsDoubleDigit
									)
								);
				}
			}catch(Exception ex)
			{
				// If this is reached before Handled is set, Handled keeps its default of false and
				// the key reaches the box unfiltered.
				System.Console.WriteLine(ex.ToString());
			}
		}
		string LastValid="0";
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			try
			{
				// The select-all tint is reapplied if the flag survived a focus change.
				if( m_bSelectAll )
				{
					m_OldBackColor = this.BackColor;
					this.BackColor = LMSColor.SandYellow;
				}
				this.UpdatePictureBox();
			}
			catch( Exception ex ){ LMSTrace.Exception( ex ); }
		}

		/// <summary>
		/// m_OldBackColor is restored only while select-all has tinted the box.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			if( m_bSelectAll )
				this.BackColor = m_OldBackColor;
			// The overlay is hidden because the custom highlight is shown only while focused.
			// Submission fires on every focus loss while enabled, even if the text is unchanged.
			m_PictureBox.Visible = false;
			if( m_SubmitTextOnLostFocus )
				SendTextSubmitted();
		}
		public void ShowValidationMessage( string Text )
		{
			ShowValidationMessage(Text, Application.ProductName );
		}
		public void ShowValidationMessage( string Text, string Caption   )
		{
			// Submit-on-lost-focus is switched off while the message shows and focus returns, so
			// neither step raises TextSubmitted. It is turned back on only if it was on before.
			bool tsaux = m_SubmitTextOnLostFocus;
			m_SubmitTextOnLostFocus = false;
            messageNotificator.ShowMessage(Text, Caption, MessageConfirmationAction.Ok);
			this.Focus();
			if(tsaux)
			m_SubmitTextOnLostFocus = true;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			// Read-only boxes keep the color set by OnReadOnlyChanged.
			if(!this.ReadOnly)
			{
				if( this.Enabled  )
				{
					this.BackColor = LMSColor.B01;
					this.ForeColor = LMSColor.T_01;
				}
				else
				{
					this.BackColor = LMSColor.B14;
					this.ForeColor = LMSColor.T_11;
				}
				this.Invalidate();
				this.Update();
			}
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged (e);
			if( m_bAutoSubmit )
			{
				// Restarting on each change makes the submission fire one interval after the last
				// edit. With 2000 ms and three keys typed 500 ms apart, it fires once, 2000 ms
				// after the third.
				this.m_Timer.Stop();
				this.m_Timer.Start();
			}
		}
		protected override void OnReadOnlyChanged(EventArgs e)
		{
			base.OnReadOnlyChanged (e);
			if( this.ReadOnly )
				this.BackColor = LMSColor.B14;
			else
				this.BackColor = LMSColor.B01;
			// Keeps the select-all restore in step, so clearing the tint returns to the read-only
			// color.
			m_OldBackColor = this.BackColor;
			this.Invalidate();
			this.Update();
		}
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);
		}

		private void SendSelectionChangedEvent( bool bSelectAll )
		{
			if( SelectionChanged != null )
			{
				SelectionChangedArgs sca = new SelectionChangedArgs();
				sca.SelectedAll = bSelectAll;
				SelectionChanged( this, sca);
			}
		}
		private void SendTextSubmitted()
		{
			if( this.TextSubmitted != null )
				TextSubmitted( this, new EventArgs());
		}
		private void SendTextSubmittedWithSignal()
		{
            // Without subscribers nothing happens, not even the flash. Stopping m_Timer keeps a
            // Return from being followed by a second auto-submission.
            if (TextSubmitted != null)
            {
                this.m_Timer.Stop();
                TextSubmitted(this, new EventArgs());
                if (this.m_bDoColorSignal)
                {
                    this.m_bBackColor = this.BackColor;
                    this.BackColor = m_cSignalColor;
                    this.m_TimerSignal.Start();
                }
            }
		}

		protected override void WndProc(ref Message m)
		{
			switch( (WindowsAPI.WM) m.Msg )
			{
				// The base paints the text first; the overlay is then refreshed and the border
				// drawn on top of the native frame.
				case (WindowsAPI.WM.WM_PAINT):
					base.WndProc(ref m);
					this.UpdatePictureBox();
					DrawLMSTextBox();
					break;
				// The color is saved and the flag set before the base selects the word, so
				// UpdatePictureBox afterwards sees the selection and reports SelectedAll true.
				case (WindowsAPI.WM.WM_LBUTTONDBLCLK):
					m_OldBackColor = this.BackColor;
					this.BackColor = LMSColor.SandYellow;
					m_bSelectAll = true;
					base.WndProc(ref m);
					this.UpdatePictureBox();
					break;
				// A click collapses the selection, so the tint is undone and listeners receive
				// SelectedAll false.
				case (WindowsAPI.WM.WM_LBUTTONDOWN):
					base.WndProc(ref m);
					if( m_bSelectAll )
						this.BackColor = m_OldBackColor;
					m_bSelectAll = false;
					SendSelectionChangedEvent(m_bSelectAll);
					break;
				// Not passed to the base, so the default text box menu never opens. The menu opens
				// at the click point, with x from the low word of lParam and y from the high word.
				case (WindowsAPI.WM.WM_RBUTTONUP):
					if( m_ContextMenu != null )
					{
						//In a wrapper RichTextBox the context menu was showed under the mouse and therefore losing the focus 
						//of the RichTextBox. This have produced a behavior wich not desired on the parent application
						this.Cursor = System.Windows.Forms.Cursors.Arrow;

						m_ContextMenu.Show( this, new System.Drawing.Point(
									Tools.LoWord(m.LParam.ToInt32()),
									Tools.HiWord(m.LParam.ToInt32())));
					}
					this.Cursor = System.Windows.Forms.Cursors.IBeam;
					
					break;
				case (WindowsAPI.WM.WM_MOUSEMOVE):
					base.WndProc(ref m);
					// A wParam of exactly 1 (MK_LBUTTON) is a drag with only the left button,
					// which can change the selection.
					if( m.WParam == (System.IntPtr)1)
						UpdatePictureBox();
					break;
				case (WindowsAPI.WM.WM_KEYDOWN):
					base.WndProc(ref m);
					if( m_bSelectAll )
						this.BackColor = m_OldBackColor;
					m_bSelectAll = false;
					// && binds tighter than ||, so this matches Shift alone or Ctrl with Shift,
					// the keyboard selection-extending combinations. Any other key hides the
					// overlay, and Return submits with the flash.
					if( Control.ModifierKeys==Keys.Shift ||
						(Control.ModifierKeys & Keys.Control)==Keys.Control &&
						(Control.ModifierKeys & Keys.Shift)== Keys.Shift 
					){
						UpdatePictureBox();
					}else{
						 m_PictureBox.Visible = false;
						if( m.WParam == (System.IntPtr)WindowsAPI.VK.RETURN)
						{
							SendTextSubmittedWithSignal();
						}
					}
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}
		#endregion

		/// <summary>
		/// Draws through the window DC, so the border covers the non-client frame. Drawing goes
		/// into a 32bpp buffer the size of the whole window, which is then copied in one step.
		/// </summary>
		private void DrawLMSTextBox( )
		{
			try{
				LMSColor colors = new LMSColor( this.Enabled );
				IntPtr hdc = WindowsAPI.GetWindowDC( this.Handle );
				Graphics g = Graphics.FromHdc(hdc);
	
				DoubleBuffer dbuffer = new DoubleBuffer();
				Rectangle TBRect = this.GetTextBoxRect();
                Graphics gb = dbuffer.GetBufferGraphicsDevice(Color.Transparent, TBRect.Size, true, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

				if( m_bBorder )
				{
					Pen TransparentPen = new Pen( m_cTransparent );
	
					Rectangle BorderRect = TBRect;
					// DrawRectangle covers width+1 pixels, so a 100×20 window gives a rectangle of
					// 99×19 that touches the last pixel column and row.
					BorderRect.Width  -= 1;
					BorderRect.Height -= 1;
					
					gb.DrawRectangle( TransparentPen, BorderRect ) ;
					BorderRect.Inflate(-1, -1);
					// When focused, two CoralRed rectangles offset by one pixel form the frame.
					// For 100×20, the first spans x 0..99 and y 1..17; the second spans x 1..98
					// and y 0..19.
					if( this.Focused )
					{
						Pen p = new Pen(LMSColor.CoralRed);
						Rectangle FocusRect1 = new Rectangle(0,0,0,0);
						Rectangle FocusRect2 = new Rectangle(0,0,0,0);

						FocusRect1.X		= TBRect.X;
						FocusRect1.Y		= TBRect.Y + 1;
						FocusRect1.Width	= TBRect.Width-1;
						FocusRect1.Height	= TBRect.Height-3;

						gb.DrawRectangle( p, FocusRect1 );

						FocusRect2.X		= TBRect.X+1;
						FocusRect2.Y		= TBRect.Y;
						FocusRect2.Width	= TBRect.Width-3;
						FocusRect2.Height	= TBRect.Height-1;

						gb.DrawRectangle( p, FocusRect2 );
					}else
					{
						Color topColor		= colors.GetColor( m_BorderColTop );
						Color bottomColor	= colors.GetColor( m_BorderColBottom );
						
						Pen bottomPen		= new Pen(bottomColor);
						Pen topPen			= new Pen(topColor);
						
						// The bottom color draws the full inner rectangle; the top and left edges
						// are then drawn over in the top color.
						gb.DrawRectangle( bottomPen, BorderRect );
						gb.DrawLine( topPen, BorderRect.Left , BorderRect.Top, BorderRect.Right, BorderRect.Top );
						gb.DrawLine( topPen, BorderRect.Left , BorderRect.Top, BorderRect.Left, BorderRect.Bottom );

					}
				}
                dbuffer.PaintBuffer(g, TBRect.Left, TBRect.Top);
                dbuffer.Dispose();

				g.Dispose();
				WindowsAPI.ReleaseDC( this.Handle,hdc );
			}catch( Exception e ){ LMSTrace.Exception( e ); }
		}

		/// <summary>
		/// GetWindowRect includes the non-client frame; the origin is moved to 0,0 because drawing
		/// uses the window DC.
		/// </summary>
		private Rectangle GetTextBoxRect()
		{
			RECT r = new RECT();
			WindowsAPI.GetWindowRect( this.Handle, ref r );
			Rectangle TBRect = new Rectangle(0,0,r.right-r.left, r.bottom-r.top);
			return TBRect;
		}

		/// <summary>
		/// The measured string is centered vertically in rect, and the bounds of the first measured
		/// character range are returned.
		/// </summary>
		private RectangleF GetTextRect( Graphics g, Rectangle rect )
		{
			SizeF s = g.MeasureString( this.Text, this.Font );

			PointF Loc = new PointF( rect.Left, (float) rect.Top + ((float)rect.Height -(float)s.Height)/2);
			RectangleF FontRect = new RectangleF(Loc, s);

			CharacterRange [] chr = {new CharacterRange(0, this.Text.Length -1)};
			StringFormat format = new StringFormat();
			format.SetMeasurableCharacterRanges(chr);
			Region[] r = new Region[1];
			r = g.MeasureCharacterRanges( this.Text, this.Font, FontRect, format );
			return r[0].GetBounds(g);
		}

		/// <summary>
		/// Measures the whole text in the window DC and places its size at the origin; the
		/// selection itself is not consulted.
		/// </summary>
		protected  Rectangle GetSelectionRect()
		{
			IntPtr hdc	  = WindowsAPI.GetWindowDC( this.Handle );
			Graphics g	  = Graphics.FromHdc(hdc);
			SizeF	 s	  = g.MeasureString( this.Text, this.Font );
				
			Rectangle FontRect = new Rectangle( 0, 0, Convert.ToInt32(s.Width), Convert.ToInt32(s.Height));
			g.Dispose();
			WindowsAPI.ReleaseDC( this.Handle,hdc );
			return FontRect;
		}

		/// <summary>
		/// Euclidean distance in RGB, ignoring alpha; black to white gives sqrt(3·255²) ≈ 441.7.
		/// </summary>
		private double ColorDist( Color c1, Color c2 )
		{
			double dif1 = c1.R-c2.R;
			double dif2 = c1.G-c2.G;
			double dif3 = c1.B-c2.B;

			return Math.Sqrt(dif1*dif1 + dif2*dif2 + dif3*dif3);

		}

		/// <summary>
		/// Moves linearly from c1 toward c2 by factor, clamps each channel to 0..255 and keeps c1's
		/// alpha. From (255,255,0) toward black at 0.5: 255 + (int)(-127.5) = 128, giving
		/// (128,128,0).
		/// </summary>
		private Color CalcColor( Color c1, Color c2, double factor )
		{
			double dif1 = c2.R-c1.R;
			double dif2 = c2.G-c1.G;
			double dif3 = c2.B-c1.B;

			dif1 = dif1*factor;
			dif2 = dif2*factor;
			dif3 = dif3*factor;


			int rv = c1.R + (int)dif1;
			int gv = c1.G + (int)dif2;
			int bv = c1.B + (int)dif3;
			if( rv<0 )rv= 0;
			if( gv<0 )gv= 0;
			if( bv<0 )bv= 0;
			if( rv>255 )rv= 255;
			if( gv>255 )gv= 255;
			if( bv>255 )bv= 255;
			
			return Color.FromArgb( c1.A, rv, gv, bv );

		}
		/// <summary>
		/// Only single-line boxes are recolored. Multiline boxes get a plain window capture.
		/// </summary>
		private void GetBitmaps()
		{
			try{
				if( m_Bitmap != null )
				{
					m_Bitmap.Dispose();
					m_Bitmap = null;
				}

				Rectangle TBRect = this.GetTextBoxRect();
				m_Bitmap = new Bitmap( TBRect.Width, TBRect.Height);
				
				Color selColor	 = ColorTranslator.FromWin32(WindowsAPI.GetSysColor( (int ) WindowsAPI.COLORS.COLOR_HIGHLIGHT ));
				Color selTextColor = ColorTranslator.FromWin32(WindowsAPI.GetSysColor( (int ) WindowsAPI.COLORS.COLOR_HIGHLIGHTTEXT ));

				
				Point P1 = new Point(0,0);
				Point P2 = new Point(0,0);
				
				Tools.CaptureWindow( this, ref m_Bitmap);
				if( !this.Multiline )
				{
					Rectangle selRect = this.GetSelectionRect();				
					
					// The highlight box is located in four scans: the first highlight pixel on the
					// middle row gives P1.X, the top one in that column P1.Y, the last one on row
					// P1.Y gives P2.X, and the bottom one in column P2.X gives P2.Y. Any scan that
					// finds nothing leaves 0.
					for( int x = 0; x < m_Bitmap.Width; x++ )
					{
						Color c = m_Bitmap.GetPixel( x, m_Bitmap.Height/2 );
						if( c.ToArgb() == selColor.ToArgb() )
						{
							P1.X = x;
							break;
						}
					}
					for( int y = 0; y < m_Bitmap.Height; y++ )
					{
						Color c = m_Bitmap.GetPixel( P1.X, y );
						if( c.ToArgb() == selColor.ToArgb() )
						{
							P1.Y = y;
							break;
						}
					}
					for( int x = m_Bitmap.Width-1; x >= 0; x-- )
					{
						Color c = m_Bitmap.GetPixel( x, P1.Y );
						if( c.ToArgb() == selColor.ToArgb() )
						{
							P2.X = x;
							break;
						}
					}
					for( int y = m_Bitmap.Height-1; y >= 0; y-- )
					{
						Color c = m_Bitmap.GetPixel( P2.X, y );
						if( c.ToArgb() == selColor.ToArgb() )
						{
							P2.Y = y;
							break;
						}
					}
					//Update the Picture-Bitmap:
					bool selWord = false;
					int w = 0;
					double dist = ColorDist( selColor, selTextColor );
					ColorDist( LMSColor.SandYellow, this.ForeColor );
					// f scales distances so that a pixel as far from the highlight as the
					// highlight text color gets factor 1, meaning ForeColor. A pixel halfway lands
					// midway between SandYellow and ForeColor.
					double f = 1/dist;
					for( int x = 0; x < m_Bitmap.Width; x++ )
					{
						// The inner loop runs over rows, so w is the column of the latest
						// highlight pixel. Blending applies only to pixels in that same column
						// that lie below it.
						for( int y = P1.Y; y <= P2.Y; y++ )
						{
							Color c = m_Bitmap.GetPixel( x, y );
							if( c.ToArgb() == selColor.ToArgb() )
							{
								selWord = true;
								w = x;
								c = LMSColor.SandYellow;
							}else if( selWord && x<=w )
							{
								if( c.ToArgb() == selTextColor.ToArgb() )
									c = this.ForeColor;
								else
								{
									double d = ColorDist( selColor, c );
									double factor = d*f;
									c = CalcColor( LMSColor.SandYellow, this.ForeColor, factor);
								}
							}
							m_Bitmap.SetPixel( x, y, c );
						}
					}
				}
			}catch( Exception e){ LMSTrace.Exception( e ); }
		}
		private bool InRange( int val, int valMin, int valMax )
		{
			return val>=valMin && val <= valMax;
		}

		protected void UpdatePictureBox()
		{
			try{
				// The overlay is shown only while focused with a non-empty selection; otherwise
				// the native drawing stays visible.
				if( this.SelectionLength != 0 && this.Focused )
				{
					this.m_PictureBox.Visible = true;
					GetBitmaps();
					if(m_PictureBox.Image!= null)
						m_PictureBox.Image.Dispose();
					// A clone is stored so that the overlay owns its image. The previous image is
					// disposed just before it is replaced.
					m_PictureBox.Image = (System.Drawing.Image)m_Bitmap.Clone();
					SendSelectionChangedEvent(m_bSelectAll);
				}else{
					m_PictureBox.Visible=false;
				}
			}catch( Exception e){  LMSTrace.Exception( e ); }
		}
        private bool _IsDoubleDigit=false;
        private bool _IsIntDigit = false;
    }
}
