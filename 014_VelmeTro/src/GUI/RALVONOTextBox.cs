/*
 * A WinForms text box that draws its own frame on top of the native one and shows the focused
 * selection in a sand-yellow colour scheme. It can also limit typing to integer or decimal input,
 * and it raises TextSubmitted on Return, on focus loss or after a pause in typing. WndProc is the
 * hub: paint, mouse and key messages lead to UpdatePictureBox, which calls GetBitmaps to capture
 * the window and recolour the highlighted pixels into a child overlay, and then to
 * DrawRALVONOTextBox, which paints the frame through the window DC. The overlay posts its mouse
 * messages back to the text box, so clicks and drags still reach the text under it. m_bSelectAll
 * and m_OldBackColor are shared by the double-click, click, key-down and focus handlers to set and
 * later restore the background. Of the two timers, m_Timer drives the delayed submit and
 * m_TimerSignal puts the background back after the submit signal colour.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Diagnostics;


using VelmeTro.General;
using VelmeTro.Pattern;
using VelmeTro.Win32;

using VelmeTro.Drawing;


namespace VelmeTro.GUI
{
    /// <summary>
    /// Summary description for RALVONOTextBox.
    /// </summary>
    [ToolboxBitmap(typeof(RALVONOTextBox), "RALVONOTextBox.bmp"), ToolboxItem(true)]
    public class RALVONOTextBox : System.Windows.Forms.TextBox
    {
        #region Event args
        /// <summary>
        /// Passed to SelectionChanged handlers as a plain EventArgs, so a handler must cast to read
        /// SelectedAll. It is true only while double-click select-all mode is active.
        /// </summary>
        public class SelectionChangedArgs : System.EventArgs
        {
            public bool SelectedAll;
        }
        #endregion

        #region member
        /// <summary>
        /// Win32 message ids used by WndProc and by the overlay's forwarding, plus the GetSysColor
        /// indexes that GetBitmaps uses to recognise highlight pixels.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MOUSELEAVE = 0x02A3;
        private const int COLOR_HIGHLIGHT = 13;
        private const int COLOR_HIGHLIGHTTEXT = 14;

        /// <summary>
        /// When true, DrawRALVONOTextBox paints the custom frame after each paint; when false it
        /// draws nothing.
        /// </summary>
        private bool m_bBorder = true;

        /// <summary>
        /// Colour of the outermost frame ring. It is copied from the parent's BackColor so the edge
        /// blends in, and it stays White until a parent is assigned.
        /// </summary>
        private Color m_cTransparent;
        /// <summary>
        /// Set by a double click and cleared by a single click or any key down. While it is set the
        /// background is SandYellow and m_OldBackColor holds the colour to put back.
        /// </summary>
        private bool m_bSelectAll = false;
        /// <summary>
        /// Child control docked over the text box that shows the recoloured capture while a focused
        /// selection exists.
        /// </summary>
        private uPictureBox m_PictureBox = null;
        /// <summary>
        /// Latest window capture. It is disposed and rebuilt on every GetBitmaps call, and the
        /// overlay only ever receives a clone of it.
        /// </summary>
        private Bitmap m_Bitmap = null;
        /// <summary>
        /// Background saved before switching to SandYellow; restored on focus loss, single click or
        /// key down.
        /// </summary>
        private Color m_OldBackColor;
        private Timer m_Timer;

        private Color m_BorderColTop;
        private Color m_BorderColBottom;
        private bool m_bAutoSubmit;
        private bool m_bDoColorSignal = true;

        private Color m_cSignalColor = RALVONOColor.CoralRed;
        /// <summary>
        /// Background saved by SendTextSubmittedWithSignal and put back by m_TimerSignal_Tick once
        /// the signal colour has been shown.
        /// </summary>
        private Color m_bBackColor;

        /// <summary>
        /// ShowValidationMessage clears this for the duration of its message box.
        /// </summary>
        private bool m_SubmitTextOnLostFocus = true;

        private Timer m_TimerSignal = null;

        private RALVONOContextMenu m_ContextMenu;

        private bool _IsDoubleDigit;

        private bool _IsIntDigit;

        /// <summary>
        /// Set on the first key press, at which point LastValid takes a copy of the current text.
        /// </summary>
        private bool Initialized;

        private string LastValid = "0";

        #endregion
        #region Event definitions
        /// <summary>
        /// Event fired when the text selction was changed.
        /// </summary>
        [Category("Behavior"), Browsable(true),
        Description("Event fired when the text selction was changed.")]
        public event System.EventHandler SelectionChanged;


        /// <summary>
        /// Event fired after text was editted and return was pressed, or keys weren't pressed for a little time.
        /// </summary>
        [Category("Behavior"), Browsable(true),
        Description("Event fired after text was editted and return was pressed, or keys weren't pressed for a little time.")]
        public event System.EventHandler TextSubmitted;

        /// <summary>
        /// When true, OnKeyPress accepts digits, a leading minus and a single decimal separator. If
        /// IsIntDigit is also set, the separator is still allowed, because only this flag is
        /// checked for it.
        /// </summary>
        public bool IsDoubleDigit
        {
            get { return _IsDoubleDigit; }
            set { _IsDoubleDigit = value; }
        }

        /// <summary>
        /// When true, OnKeyPress accepts only digits, control keys and a leading minus.
        /// </summary>
        public bool IsIntDigit
        {
            get { return _IsIntDigit; }
            set { _IsIntDigit = value; }
        }
        #endregion

        #region constructor & destructor

        /// <summary>
        /// The order matters: m_Timer must exist before SubmitInterval and AutoSubmit are set,
        /// because both setters use it directly. AutoSubmit is false here, so the submit timer
        /// starts out disabled.
        /// </summary>
        public RALVONOTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.OptimizedDoubleBuffer, true);
            // The overlay is added before the designer setup and fills the control. It stays
            // hidden except while a focused selection is drawn; it starts hidden, since under Mono
            // the text box it covers gets no first paint that would hide it.
            m_PictureBox = new uPictureBox();

            Controls.Add(m_PictureBox);
            m_PictureBox.BackColor = Color.Transparent;
            m_PictureBox.Dock = DockStyle.Fill;
            m_PictureBox.Visible = false;


            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Set directly rather than through Border, so m_bBorder stays true and the custom
            // frame is still drawn.
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
            ForeColor = Color.Black;
            BackColor = Color.White;
            // Temporary value; OnParentChanged replaces it with the parent's colour once the
            // control is added to a container.
            m_cTransparent = BackColor;

            m_BorderColTop = RALVONOColor.BlackBlue;
            m_BorderColBottom = RALVONOColor.DustyGray;

            m_Bitmap = null;

            m_Timer = new Timer();
            this.SubmitInterval = 2000;
            this.AutoSubmit = false;

            this.SubmitTextOnLostFocus = true;

            m_Timer.Tick += new EventHandler(timer_Tick);

            // With 100 ms, the signal colour stays for about a tenth of a second after Return
            // before the background is restored.
            m_TimerSignal = new Timer();
            m_TimerSignal.Interval = 100;
            m_TimerSignal.Tick += new EventHandler(m_TimerSignal_Tick);
        }

        /// <summary>
        /// Text is set after the default setup; with AutoSubmit off, the resulting OnTextChanged
        /// does not start the submit countdown.
        /// </summary>
        public RALVONOTextBox(string Text)
            : this()
        {
            this.Text = Text;
        }

        /// <summary>
        /// Both tick handlers are detached before base disposal, so a tick still pending no longer
        /// reaches this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Timer.Tick -= new EventHandler(timer_Tick);
                m_TimerSignal.Tick -= new EventHandler(m_TimerSignal_Tick);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Enter and Leave only invalidate the control, so the next paint switches between the
        /// focused red frame and the normal frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.Leave += new System.EventHandler(this.RALVONOTextBox_Leave);
            this.Enter += new System.EventHandler(this.RALVONOTextBox_Enter);
        }
        #endregion
        #region overridden Event Handler

        private void RALVONOTextBox_Enter(object sender, System.EventArgs e)
        {
            // when focus gets the control, paint it
            this.Invalidate();
        }

        /// <summary>
        /// Filters characters only when IsDoubleDigit or IsIntDigit is set; otherwise every key
        /// passes through unchanged.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                if (!Initialized)
                {
                    Initialized = true;
                    LastValid = this.Text;
                }

                // The base call raises KeyPress first, so subscribers see the raw character before
                // the separator swap and before Handled is decided.
                base.OnKeyPress(e);

                if (IsDoubleDigit || IsIntDigit)
                {
                    // Only the first character of the culture's decimal separator is used.
                    char systemDecSeperator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray(0, 1)[0];
                    // The separator used is '.' when the culture uses '.', and ',' otherwise. For
                    // example, under a culture with ',', typing '.' is rewritten to ',' before the
                    // checks below.
                    char decSeperator = systemDecSeperator == '.' ? '.' : ',';  
                    char wrongSeperator = systemDecSeperator == '.' ? ',' : '.';

                    if (e.KeyChar == wrongSeperator)
                    {
                        e.KeyChar = decSeperator;
                    }

                    // Both checks look at the whole text, not only the selection. With "1,5" and
                    // only "1" selected, a second separator is still refused.
                    bool hasDecimalDigit = (this.Text.IndexOf(decSeperator) != -1);
                    bool hasMinus = (this.Text.IndexOf('-') != -1);

                    // Empty text counts as all selected, since 0 equals 0. For example, with
                    // "12,5" fully selected and the caret at 0, '-' and ',' are both accepted and
                    // replace the selection.
                    bool allSelected = (this.SelectionLength == this.Text.Length);
                    // A key press is let through only if it is a digit, a backspace (char 8) or
                    // other control character, a minus at position 0 when there is no minus yet or
                    // all text is selected, or, in decimal mode only, one decimal separator when
                    // there is none yet or all text is selected. Anything else is swallowed by
                    // setting Handled.
                    e.Handled = !( char.IsDigit(e.KeyChar) || 
                                  (e.KeyChar == 8) || char.IsControl(e.KeyChar) || 
                                  ((e.KeyChar == '-') && ((!hasMinus || allSelected) && (this.SelectionStart == 0))) || 
                                  (e.KeyChar == decSeperator) && ((!hasDecimalDigit || allSelected) && IsDoubleDigit));
                }
            }
            catch (Exception ex)
            {
                // On an exception the key keeps whatever Handled value it had at that point.
                Console.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Repaint so the red focus frame is replaced by the normal frame.
        /// </summary>
        private void RALVONOTextBox_Leave(object sender, System.EventArgs e)
        {
            // It's a visual change, so repaint the control
            this.Invalidate();
        }

        /// <summary>
        /// With AutoSubmit on, each text change restarts this timer (SubmitInterval, 2000 ms by
        /// default). The submit fires once after that pause, and the timer is stopped here until
        /// the next text change.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            m_Timer.Stop();
            this.SendTextSubmitted();
        }

        /// <summary>
        /// Runs once per signal. An enabled box gets back the colour saved before the signal; a
        /// disabled one gets the disabled colour B14. Refresh repaints at once instead of waiting
        /// for the next paint.
        /// </summary>
        private void m_TimerSignal_Tick(object sender, System.EventArgs e)
        {
            m_TimerSignal.Stop();
            if (this.Enabled)
            {
                this.BackColor = m_bBackColor;
            }
            else
            {
                this.BackColor = RALVONOColor.B14;
            }
            this.Refresh();
        }

        /// <summary>
        /// Keeps the outer frame ring matching the new container's background.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                m_cTransparent = this.Parent.BackColor;
            }
        }

        /// <summary>
        /// Follows later colour changes of the container so the outer ring still blends in.
        /// </summary>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            if (this.Parent != null)
            {
                m_cTransparent = this.Parent.BackColor;
            }
        }

        /// <summary>
        /// If select-all mode survived a focus change, the current colour is saved again and
        /// SandYellow applied. UpdatePictureBox then shows the overlay only if text is selected.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            try
            {
                if (m_bSelectAll)
                {
                    m_OldBackColor = this.BackColor;
                    this.BackColor = RALVONOColor.SandYellow;
                }
                UpdatePictureBox();
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
            }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Focus loss in select-all mode restores the colour saved when it was set.
            if (m_bSelectAll)
                this.BackColor = m_OldBackColor;
            // Hidden here because UpdatePictureBox only handles the focused case, and no further
            // paint is guaranteed after focus leaves.
            m_PictureBox.Visible = false;

            if (m_SubmitTextOnLostFocus)
            {
                SendTextSubmitted();
            }
        }

        /// <summary>
        /// Uses the application's product name as the caption.
        /// </summary>
        public void ShowValidationMessage(string Text)
        {
            ShowValidationMessage(Text, System.Windows.Forms.Application.ProductName);
        }

        public void ShowValidationMessage(string Text, string Caption)
        {
            // guard against recursive callings
            bool oldState = m_SubmitTextOnLostFocus;
            // The message box takes focus away from the text box; without this, OnLostFocus would
            // raise TextSubmitted again while the message is open.
            m_SubmitTextOnLostFocus = false;

            LMSMessageBox.Show(Text,Caption);
            // Focus returns to the box so the user can correct the value.
            this.Focus();

            // guard against recursive callings
            if (oldState)
            {
                m_SubmitTextOnLostFocus = true;
            }
        }

        /// <summary>
        /// Read-only boxes are skipped, so the colour set by OnReadOnlyChanged stays. Invalidate
        /// followed by Update repaints immediately.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!this.ReadOnly)
            {
                if (this.Enabled)
                {
                    this.BackColor = RALVONOColor.B01;
                    this.ForeColor = RALVONOColor.T_01;
                }
                else
                {
                    this.BackColor = RALVONOColor.B14;
                    this.ForeColor = RALVONOColor.T_11;
                }
                this.Invalidate();
                this.Update();
            }
        }

        /// <summary>
        /// Stop then Start restarts the countdown on every change. For example, typing "123" with
        /// gaps under 2000 ms gives a single submit 2000 ms after the '3'. Setting Text from code
        /// also counts as a change.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.AutoSubmit)
            {
                m_Timer.Stop();
                m_Timer.Start();
            }
        }

        /// <summary>
        /// m_OldBackColor is updated as well, so a later restore from select-all mode uses the new
        /// read-only or editable colour rather than an older one.
        /// </summary>
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            if (this.ReadOnly)
            {
                this.BackColor = RALVONOColor.B14;
            }
            else
            {
                this.BackColor = RALVONOColor.B01;
            }
            m_OldBackColor = this.BackColor;
            this.Invalidate();
            this.Update();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
        }

        #endregion

        #region custom Event sender

        /// <summary>
        /// Called from UpdatePictureBox with the current mode and from a single click with false.
        /// </summary>
        private void SendSelectionChangedEvent(bool bSelectAll)
        {
            // Declare temporary variable for thread safety. 
            System.EventHandler SelectionChangedHandle = SelectionChanged;
            if (SelectionChangedHandle != null)
            {
                SelectionChangedArgs e = new SelectionChangedArgs();
                e.SelectedAll = bSelectAll;

                // Invoke the event handler. 
                SelectionChangedHandle(this, e);
            }
        }

        /// <summary>
        /// Plain submit used by the auto-submit timer and by focus loss, with no colour signal.
        /// </summary>
        private void SendTextSubmitted()
        {
            if (TextSubmitted != null)
            {
                // Invoke the event handler. 
                TextSubmitted(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Return-key submit. The auto-submit timer is stopped first so the same text is not
        /// submitted a second time when the pause runs out. The colour signal runs only when a
        /// TextSubmitted handler exists and ColorSignalIfSubmitted is true.
        /// </summary>
        private void SendTextSubmittedWithSignal()
        {
            if (TextSubmitted != null)
            {
                // Invoke the event handler. 
                m_Timer.Stop();
                TextSubmitted(this, new System.EventArgs());

                if (m_bDoColorSignal)
                {
                    m_bBackColor = this.BackColor;
                    this.BackColor = m_cSignalColor;
                    m_TimerSignal.Start();
                }
            }
        }

        #endregion

        #region helper Methods


        /// <summary>
        /// GetWindowRect covers the whole window, border included, so the result is that size
        /// placed at 0,0. This matches the window-DC coordinates used for drawing and capture.
        /// </summary>
        Rectangle GetTextBoxRect()
        {
            RECT lprect = new RECT();
            WindowsAPI.GetWindowRect(Handle, ref lprect);
            Rectangle r = new Rectangle(0, 0, (lprect.right - lprect.left),
                                         (lprect.bottom - lprect.top));
            return r;
        }
        /// <summary>
        /// Measures Text, centres that size vertically in rect, then narrows it to the bounds of
        /// the character range starting at index 0 with length Text.Length - 1, as measured by
        /// MeasureCharacterRanges.
        /// </summary>
        RectangleF GetTextRect(Graphics g, Rectangle rect)
        {
            SizeF measure = g.MeasureString(Text, Font);
            PointF start = new PointF(rect.Left,
                                    rect.Top + ((rect.Height - measure.Height) / 2));
            RectangleF realRect = new RectangleF(start, measure);

            CharacterRange[] characterRanges = { new CharacterRange(0,Text.Length-1) };
            StringFormat stringFormat = new StringFormat(); stringFormat.SetMeasurableCharacterRanges(characterRanges);

            Region[] regions = new Region[1]; regions = g.MeasureCharacterRanges(Text, Font, realRect, stringFormat);

            //Return real string's bounding rect
            return regions[0].GetBounds(g);
        }
        /// <summary>
        /// Draws through GetWindowDC rather than OnPaint, so the frame can cover the non-client
        /// border. Because WndProc calls it after the base paint, it lands on top of the native
        /// frame.
        /// </summary>
        private void DrawRALVONOTextBox()
        {
            try
            {
                // Built with the enabled state; its GetColor maps the configured edge colours for
                // the unfocused frame.
                RALVONOColor RALVONOCol = new RALVONOColor(this.Enabled);

                IntPtr lpPaintWidget = WindowsAPI.GetWindowDC(Handle);
                Graphics gPaintWidget = Graphics.FromHdc(lpPaintWidget);

                DoubleBuffer db = new DoubleBuffer();
                Rectangle tbRect = GetTextBoxRect();

                // A transparent 32-bit buffer, so only the drawn lines cover the window when the
                // buffer is copied out.
                Graphics gPaintBuffer = db.GetBufferGraphicsDevice(Color.Transparent,
                                      tbRect.Size, true, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                if (m_bBorder)
                {
                    Pen backPen = new Pen(m_cTransparent);

                    // draw the transparent colored outer rectangle
                    Rectangle buffRect = tbRect;
                    // DrawRectangle outlines width + 1 by height + 1 pixels. For a 100x20 window
                    // the 99x19 rectangle touches pixels 0..99 by 0..19, the outermost ring.
                    buffRect.Width -= 1;
                    buffRect.Height -= 1;

                    gPaintBuffer.DrawRectangle(backPen, buffRect);

                    // make the rectangle smaller bei unteres Layer dicker zeichnen
                    buffRect.Inflate(-1, -1);

                    // When the control has focus, then draw a red Border
                    if (Focused)
                    {
                        // Two rectangles offset by one pixel form a two-pixel red frame with the
                        // four corner pixels left out. For 100x20, line1 covers x 0..99 and y
                        // 1..18, and line2 covers x 1..98 and y 0..19.
                        Pen activePen = new Pen(RALVONOColor.CoralRed);
                        Rectangle line1Rect = new Rectangle(0, 0, 0, 0);
                        Rectangle line2Rect = new Rectangle(0, 0, 0, 0);

                        line1Rect.X = tbRect.X;
                        line1Rect.Y = tbRect.Y + 1;
                        line1Rect.Width = tbRect.Width - 1;
                        line1Rect.Height = tbRect.Height - 3;

                        gPaintBuffer.DrawRectangle(activePen, line1Rect);

                        line2Rect.X = tbRect.X + 1;
                        line2Rect.Y = tbRect.Y;
                        line2Rect.Width = tbRect.Width - 3;
                        line2Rect.Height = tbRect.Height - 1;

                        gPaintBuffer.DrawRectangle(activePen, line2Rect);
                    }
                    else
                    {
                        // The bottom colour outlines the whole inner ring first, then the top and
                        // left edges are drawn over it in the top colour, which gives a sunken
                        // look.
                        Color clrTopEdge = RALVONOCol.GetColor(m_BorderColTop);
                        Color clrBottomEdge = RALVONOCol.GetColor(m_BorderColBottom);

                        Pen penBottomRight = new Pen(clrBottomEdge);
                        Pen penTopLeft = new Pen(clrTopEdge);

                        gPaintBuffer.DrawRectangle(penBottomRight, buffRect);
                        gPaintBuffer.DrawLine(penTopLeft, buffRect.Left, buffRect.Top, buffRect.Right, buffRect.Top);
                        gPaintBuffer.DrawLine(penTopLeft, buffRect.Left, buffRect.Top, buffRect.Left, buffRect.Bottom);
                    }
                }
                // Draw the double buffer out to the actual surface.
                db.PaintBuffer(gPaintWidget, tbRect.Left, tbRect.Top);
                db.Dispose();
                gPaintWidget.Dispose();
                // Releases the DC taken by GetWindowDC at the start; this call must pair with it.
                WindowsAPI.ReleaseDC(Handle, lpPaintWidget);
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
            }
        }

        /// <summary>
        /// Measures the whole Text, not just the selected part, and returns that size at 0,0 with
        /// each dimension rounded by Convert.ToInt32.
        /// </summary>
        protected Rectangle GetSelectionRect()
        {
            IntPtr lpPaintWidget = WindowsAPI.GetWindowDC(Handle);
            Graphics gPaintWidget = Graphics.FromHdc(lpPaintWidget);
            SizeF textSize = gPaintWidget.MeasureString(this.Text, this.Font);
            Rectangle r = new Rectangle(0, 0,
                Convert.ToInt32(textSize.Width), Convert.ToInt32(textSize.Height));
            gPaintWidget.Dispose();
            WindowsAPI.ReleaseDC(Handle, lpPaintWidget);
            return r;
        }

        /// <summary>
        /// Euclidean distance in RGB, ignoring alpha. Black to white is sqrt(3 * 255²) ≈ 441.7.
        /// </summary>
        double ColorDist(Color c1, Color c2)
        {
            double dr = c1.R - c2.R;
            double dg = c1.G - c2.G;
            double db = c1.B - c2.B;
            return Math.Sqrt(dr * dr + dg * dg + db * db);
        }
        /// <summary>
        /// Linear blend from oldColor towards newColor: factor 0 gives oldColor and 1 gives
        /// newColor. Each step is truncated toward zero and clamped to 0..255, and oldColor's alpha
        /// is kept. Example: (255,200,0) to (0,0,0) at 0.5 gives (128,100,0).
        /// </summary>
        Color CalcColor(Color oldColor, Color newColor, double factor)
        {
            double dr = newColor.R - oldColor.R;
            double dg = newColor.G - oldColor.G;
            double db = newColor.B - oldColor.B;
            dr *= factor;
            dg *= factor;
            db *= factor;
            int r = oldColor.R + (int)dr;
            int g = oldColor.G + (int)dg;
            int b = oldColor.B + (int)db;
            if (r < 0) r = 0; if (g < 0) g = 0; if (b < 0) b = 0;
            if (r > 255) r = 255; if (g > 255) g = 255; if (b > 255) b = 255;
            return Color.FromArgb(oldColor.A, r, g, b);
        }

        /// <summary>
        /// Captures the window into m_Bitmap, finds the band of highlight-coloured pixels and
        /// recolours it. Highlight background becomes SandYellow, and pixels below a highlight
        /// pixel in the same column are blended towards ForeColor.
        /// </summary>
        void GetBitmaps()
        {
            try
            {
                if (m_Bitmap != null)
                {
                    m_Bitmap.Dispose(); m_Bitmap = null;
                }

                Rectangle rect = GetTextBoxRect();

                m_Bitmap = new Bitmap(rect.Width, rect.Height);
                Tools.CaptureWindow(this, ref m_Bitmap);
                // Pixels in the system highlight color are replaced with sandyellow.
                Color bgcolor = ColorTranslator.FromWin32(WindowsAPI.GetSysColor(COLOR_HIGHLIGHT));
                // Pixels in the system highlight text color get the text color.
                Color bgselcolor = ColorTranslator.FromWin32(WindowsAPI.GetSysColor(COLOR_HIGHLIGHTTEXT));

                Point ptMin = new Point(0, 0);
                Point ptMax = new Point(0, 0);

                // Only single-line boxes are recoloured; a multiline capture is kept as it was
                // taken.
                if (!Multiline)
                {
                    // Single line

                    GetSelectionRect();
                    // get the minimum points of bounding rect
                    for (int x = 0; x < m_Bitmap.Width; x++)
                    {
                        // Scans the middle row from the left for the first highlight pixel. If
                        // none is found, ptMin.X stays 0, and the later scans behave the same way.
                        Color pickcolor = m_Bitmap.GetPixel(x, m_Bitmap.Height / 2);
                        if (pickcolor.ToArgb() == bgcolor.ToArgb())
                        {
                            ptMin.X = x; break;
                        }
                    }
                    // Walks down that column to find the top row of the highlight.
                    for (int y = 0; y < m_Bitmap.Height; y++)
                    {
                        Color pickcolor = m_Bitmap.GetPixel(ptMin.X, y);
                        if (pickcolor.ToArgb() == bgcolor.ToArgb())
                        {
                            ptMin.Y = y; break;
                        }
                    }
                    // Scans the top highlight row from the right to find its last column.
                    for (int x = m_Bitmap.Width - 1; x >= 0; x--)
                    {
                        Color pickcolor = m_Bitmap.GetPixel(x, ptMin.Y);
                        if (pickcolor.ToArgb() == bgcolor.ToArgb())
                        {
                            ptMax.X = x; break;
                        }
                    }
                    // Walks up that column to find the bottom row; only rows ptMin.Y..ptMax.Y are
                    // recoloured below.
                    for (int y = m_Bitmap.Height - 1; y >= 0; y--)
                    {
                        Color pickcolor = m_Bitmap.GetPixel(ptMax.X, y);
                        if (pickcolor.ToArgb() == bgcolor.ToArgb())
                        {
                            ptMax.Y = y; break;
                        }
                    }
                    // iSelepoint holds the column of the latest highlight pixel. Because x only
                    // grows, x <= iSelepoint holds only further down the same column, after a
                    // highlight pixel has been found in it.
                    bool bBGFound = false;
                    int iSelepoint = 0;
                    double distBG = ColorDist(bgcolor, bgselcolor);
                    double distColor = ColorDist(RALVONOColor.SandYellow, this.ForeColor);
                    // Scaling by 1/distBG maps a pixel's distance from the highlight background to
                    // 0..1. A pixel exactly at the highlight-text colour gets 1 and so becomes
                    // ForeColor.
                    double factor = 1.0 / distBG;
                    for (int x = 0; x < m_Bitmap.Width; x++)
                    {
                        for (int y = ptMin.Y; y <= ptMax.Y; y++)
                        {
                            Color pickcolor = m_Bitmap.GetPixel(x, y);
                            if (pickcolor.ToArgb() == bgcolor.ToArgb())
                            {
                                bBGFound = true; iSelepoint = x; pickcolor = RALVONOColor.SandYellow;
                            }
                            else if (bBGFound && x <= iSelepoint)
                            {
                                if (pickcolor.ToArgb() == bgselcolor.ToArgb())
                                {
                                    pickcolor = this.ForeColor;
                                }
                                else
                                {
                                    // Anti-aliased edge pixels are blended by how far they are
                                    // from the highlight background. A pixel halfway between the
                                    // two system colours ends up halfway between SandYellow and
                                    // ForeColor.
                                    double dist = ColorDist(bgcolor, pickcolor);
                                    double fac = dist * factor;
                                    pickcolor = CalcColor(RALVONOColor.SandYellow, this.ForeColor, fac);
                                }
                            }
                            m_Bitmap.SetPixel(x, y, pickcolor);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
            }
        }
        /// <summary>
        /// Inclusive range test: InRange(5, 0, 5) is true, InRange(6, 0, 5) is false.
        /// </summary>
        private bool InRange(int val, int valMin, int valMax)
        {
            return (valMin <= val) && (val <= valMax);
        }

        #endregion
        #region overridden Methods

        /// <summary>
        /// Runs on each paint, on each drag move and on selection keys. With a focused selection it
        /// recaptures and swaps the overlay image, disposing the old one and using a clone so
        /// m_Bitmap can be replaced independently. It raises SelectionChanged each time.
        /// </summary>
        protected void UpdatePictureBox()
        {
            try
            {
                if ((this.SelectionLength != 0) && (this.Focused))
                {
                    m_PictureBox.Visible = true;
                    GetBitmaps();
                    if (m_PictureBox.Image != null)
                    {
                        m_PictureBox.Image.Dispose();
                    }
                    m_PictureBox.Image = (Image)m_Bitmap.Clone();
                    this.SendSelectionChangedEvent(m_bSelectAll);
                }
                else
                {
                    m_PictureBox.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The native text is painted first, then the overlay is refreshed and the custom
                // frame drawn over both.
                case User32.WM_PAINT:
                    {
                        base.WndProc(ref m);
                        this.UpdatePictureBox();
                        this.DrawRALVONOTextBox();
                        break;
                    }
                // The colour is saved before SandYellow is applied so a later click, key or focus
                // loss can restore it. base then performs the native double-click selection before
                // the overlay is captured.
                case User32.WM_LBUTTONDBLCLK:
                    {
                        m_OldBackColor = this.BackColor;
                        this.BackColor = RALVONOColor.SandYellow;
                        m_bSelectAll = true;
                        base.WndProc(ref m);
                        this.UpdatePictureBox();
                        break;
                    }
                case User32.WM_LBUTTONDOWN:
                    {
                        // A single click clears select-all mode, puts the saved background back
                        // if select-all was active, and notifies listeners with SelectedAll false.
                        base.WndProc(ref m);
                        if (m_bSelectAll)
                            this.BackColor = m_OldBackColor;
                        m_bSelectAll = false;
                        this.SendSelectionChangedEvent(m_bSelectAll);
                        break;
                    }
                // The message is not passed to base, so the default right-button-up handling does
                // not run. The custom menu opens at the client point packed in LParam (low word x,
                // high word y).
                case User32.WM_RBUTTONUP:
                    {
                        if (m_ContextMenu != null)
                        {
                            this.Cursor = Cursors.Arrow;
                            m_ContextMenu.Show(this, new Point(Tools.LoWord(m.LParam.ToInt32()),
                                                               Tools.HiWord(m.LParam.ToInt32())));
                        }

                        this.Cursor = Cursors.IBeam;

                        break;
                    }
                // WParam equal to 1 means only the left button is down, with no modifier keys,
                // which is a drag selection. The overlay follows the growing selection.
                case WM_MOUSEMOVE:
                    {
                        base.WndProc(ref m);
                        if (m.WParam.ToInt32() == 1)
                        {
                            this.UpdatePictureBox();
                        }
                        break;
                    }
                // Any key ends select-all mode. Shift alone, or any combination that includes both
                // Ctrl and Shift, extends the selection, so the overlay is redrawn. For example,
                // Shift+Right keeps it while Right alone hides it, and only Return submits with
                // the colour signal.
                case WM_KEYDOWN:
                    {
                        base.WndProc(ref m);
                        if (m_bSelectAll)
                            this.BackColor = m_OldBackColor;
                        m_bSelectAll = false;
                        if ((Control.ModifierKeys == Keys.Shift) ||
                            ((Control.ModifierKeys & Keys.Control) == Keys.Control && ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)))
                        {
                            this.UpdatePictureBox();
                        }
                        else
                        {
                            m_PictureBox.Visible = false;
                            if (m.WParam.ToInt32() == (int)Keys.Return)
                            {
                                this.SendTextSubmittedWithSignal();
                            }
                        }
                        break;
                    }
                default:
                    {
                        base.WndProc(ref m);
                        break;
                    }
            }
        }

        #endregion
        #region public Properties

        // hide the contextmenu property - it should not be visible in the properties window
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new ContextMenu ContextMenu
        {
            // Always null, so the standard context menu is never attached. RALVONOContextMenu is
            // used instead.
            get { return null; }
        }

        /// <summary>
        /// Set a border to a stand alone textbox, or deselect the border for an embedded textbox
        /// </summary>
        [Category("Appearance"), Browsable(true),
        Description("Set a border to a stand alone textbox, or deselect the border for an embedded textbox")]
        public bool Border
        {
            // True gives the native Fixed3D border with the custom frame painted over it; false
            // removes both.
            get { return m_bBorder; }
            set
            {
                m_bBorder = value;
                if (m_bBorder)
                {
                    this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                }
                else
                {
                    this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Invalidate followed by Update repaints the unfocused frame immediately with the new
        /// colour.
        /// </summary>
        public Color BorderColorTop
        {
            get { return m_BorderColTop; }
            set
            {
                m_BorderColTop = value;
                this.Invalidate();
                this.Update();
            }
        }
        public Color BorderColorBottom
        {
            get { return m_BorderColBottom; }
            set
            {
                m_BorderColBottom = value;
                this.Invalidate();
                this.Update();
            }
        }

        /// <summary>
        /// Enabling it sets the timer running right away, so one submit can follow after
        /// SubmitInterval even if the text does not change.
        /// </summary>
        public bool AutoSubmit
        {
            get { return m_bAutoSubmit; }
            set
            {
                m_bAutoSubmit = value;
                m_Timer.Enabled = m_bAutoSubmit;
            }
        }

        public bool SubmitTextOnLostFocus
        {
            get { return m_SubmitTextOnLostFocus; }
            set
            {
                m_SubmitTextOnLostFocus = value;
            }
        }

        /// <summary>
        /// Sets the timeout interval (in milli seconds) until key strokes come together
        /// until the text submit happens.
        /// </summary>
        public int SubmitInterval
        {
            // Reads and writes the auto-submit timer directly; the WinForms Timer rejects values
            // below 1.
            get { return m_Timer.Interval; }
            set
            {
                m_Timer.Interval = value;
            }
        }

        public bool ColorSignalIfSubmitted
        {
            get { return m_bDoColorSignal; }
            set { m_bDoColorSignal = value; }
        }

        public Color SignalColor
        {
            get { return m_cSignalColor; }
            set { m_cSignalColor = value; }
        }

        /// <summary>
        /// How long in milliseconds the signal colour stays after a Return submit.
        /// </summary>
        public int SignalInterval
        {
            get { return m_TimerSignal.Interval; }
            set { m_TimerSignal.Interval = value; }
        }

        /// <summary>
        /// Gets or sets the RALVONOContextMenu associated with the control.
        /// </summary>
        [Browsable(false), DefaultValue(""), Category("Behavior"),
        Description("Gets or sets the RALVONOContextMenu associated with the control.")]
        public RALVONOContextMenu RALVONOContextMenu
        {
            // The menu opened by WndProc on right-button release; when it is null, no menu is
            // shown.
            get { return m_ContextMenu; }
            set { m_ContextMenu = value; }
        }

        #endregion

        #region uPictureBox

        /// <summary>
        /// Overlay that never takes focus. It posts mouse messages to its parent so clicks and
        /// drags act on the text box underneath, and on left-button release it only invalidates the
        /// parent, which repaints and refreshes the overlay.
        /// </summary>
        public class uPictureBox : PictureBox
        {
            public uPictureBox()
            {
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                Cursor = null;
                Enabled = true;
                SizeMode = PictureBoxSizeMode.Normal;
            }
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == User32.WM_LBUTTONDOWN ||
                    m.Msg == WM_RBUTTONDOWN ||
                    m.Msg == User32.WM_LBUTTONDBLCLK ||
                    m.Msg == WM_MOUSELEAVE ||
                    m.Msg == WM_MOUSEMOVE)
                {
                    // Posting is asynchronous, so the text box handles the click after this
                    // overlay has returned.
                    WindowsAPI.PostMessage(this.Parent.Handle, m.Msg, (int)m.WParam.ToInt32(), (int)m.LParam.ToInt32());
                    return;
                }
                else if (m.Msg == User32.WM_LBUTTONUP)
                {
                    this.Parent.Invalidate();
                    return;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
        }
        #endregion
    }
}
