/*
 * Implements a custom-painted WinForms button with fixed size presets, an optional second text
 * line and an optional right-click LMSContextMenu. The FixButtonSize setter runs SetStyleSettings,
 * which chooses frame size, corner radius and font, then resizes the control. Mouse, focus and
 * Valid changes set flags and invalidate, and OnPaint reads those flags to choose the frame and
 * border colours. OnPaint also places the image through GetImageRectangle and the text through
 * GetTextPoint or GetTextAlignmentPoint, depending on FixAlignment. Either GUIRender.LMSPaint or
 * the file's own rounded-rectangle drawing paints the frame, depending on GUIRender.NewStyle.
 */
namespace GUILibraryLight.GUI
{
	#region Usings
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.ComponentModel;

	using GUILibraryLight.General;
	using GUILibraryLight.Drawing;
	#endregion
	#region LMSButton
	/// <summary>
	/// <June 2007>
	/// Version 1.6.2.0
	///	- changes in OnMouseMove to prevent Invalidation when a tooltip is shown:
	///	  added flag m_bMouseOver and invalidate only wehn mouseover changes.
	///	</June 2007>
	/// </summary>
	[ToolboxBitmap(typeof(LMSButton), "LMSButton.bmp"),
	ToolboxItem(true)]
	public class LMSButton : System.Windows.Forms.Button
	{
		#region Declarations

		/// <summary>
		/// Preset read by SetStyleSettings and OnPaint. Small and Mini buttons with an image draw
		/// no text, and they also get their own image placement.
		/// </summary>
		private ButtonSize	m_ButtonSize	= ButtonSize.Standard;


		/// <summary>
		/// Set in OnMouseDown and cleared in OnMouseUp or Reset. While set, OnPaint draws a 2-pixel
		/// border.
		/// </summary>
		private	bool		m_bMouseButtonDown;
		/// <summary>
		/// Changes only on the transition into or out of the control, so a mouse move while already
		/// over the button does not repaint.
		/// </summary>
		private bool		m_bMouseOver;
		/// <summary>
		/// Frame size chosen by SetStyleSettings. The control itself is always set 5 pixels larger
		/// in each direction, and OnPaint's frame rectangle comes back to exactly this size.
		/// </summary>
		private Size		m_nButtonSize;
		/// <summary>
		/// Corner radius for the rounded frame. It equals the frame height for Standard and Large,
		/// half the height for Small, and 5 for Mini.
		/// </summary>
		private int			m_nButtonRadius;
		private int			m_nWidth		= 130;
		private int			m_nSmallWidth	= 30;
		private int			m_nSmallHeight	= 30;
		private int			m_nStandardHeight = 20;
		private int			m_nLargeHeight	= 30;
		private int			m_nMiniWidth	= 18;
		private int			m_nMiniHeight	= 16;
		private bool		m_bFixAlignment;
		/// <summary>
		/// When true and the button is enabled, the old-style paint draws the border in B15, unless
		/// a hover or a pressed mouse button overrides it.
		/// </summary>
		private bool		m_bValid;
		/// <summary>
		/// An empty string selects single-line text in OnPaint. Any other value draws Text and this
		/// line as two lines in an 8-point font.
		/// </summary>
		private string		m_sSecondLineText;
		private LMSContextMenu m_ContextMenu;
		private RoundedCorner	m_CornerType = RoundedCorner.Round;


		#endregion


		/// <summary>
		/// Control styles are set before BackColor, because WinForms accepts a transparent back
		/// colour only once SupportsTransparentBackColor is enabled.
		/// </summary>
		public LMSButton()
		{
			ResizeRedraw = true;

			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			InitializeComponent();
			
			BackColor	= System.Drawing.Color.Transparent;
			ForeColor	= LMSColor.White;

			// Assigning the property rather than the field runs SetStyleSettings, which fills
			// m_nButtonSize, the radius and the font before Size is computed below.
			FixButtonSize	= m_ButtonSize;
			m_bMouseButtonDown	= false;
			m_bMouseOver		= false;
			m_bFixAlignment		= true;
			m_bValid			= false;
			m_sSecondLineText	= string.Empty;


			Size = new Size(m_nButtonSize.Width + 5, m_nButtonSize.Height + 5);
		}
        //-------------------------------------------------------------
        private void InitializeComponent()
        {
            this.Resize += new System.EventHandler(this.LMSButton_Resize);
            this.Enter += new System.EventHandler(this.LMSButton_Enter);
            this.Leave += new System.EventHandler(this.LMSButton_Leave);
        }
        //-------------------------------------------------------------
        private void LMSButton_Resize(object sender, System.EventArgs e)
        {
            // Only the height is forced back to frame height + 5; the width may still change while
            // GUIRender does not allow resizing.
            if (!GUIRender.Resizable)
            {
                // Button should not be resizable, so reset it to initial size.
                if (Size.Height != (m_nButtonSize.Height + 5))
                {
                    Size = new Size(Width, m_nButtonSize.Height + 5);
                }
            }
        }
        //-------------------------------------------------------------
        private void LMSButton_Enter(object sender, System.EventArgs e)
        {
            // Repaint so the old-style paint can switch between the focus fill and the shadow.
            Invalidate();
        }
        //-------------------------------------------------------------
        private void LMSButton_Leave(object sender, System.EventArgs e)
        {
            Invalidate();
        }
		//-------------------------------------------------------------
		public override Color BackColor
		{
			// Always reports Transparent whatever value was assigned, so the background fill in
			// OnPaint and the image paths never pick up a colour set elsewhere.
			get { return Color.Transparent; }
		}
		//-------------------------------------------------------------
		public override Color ForeColor
		{
			// Ignores any assigned colour. The paint code takes its text colours from LMSColor
			// directly.
			get { return LMSColor.TextColor; }
		}
		//-------------------------------------------------------------
		public override Font Font
		{
			// Every font read, including the one used to measure and draw text, passes through
			// GUIRender.GetFont.
			get { return GUIRender.GetFont(base.Font); }
		}
		//-------------------------------------------------------------
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Avoid calling 
			//				base.OnPaint(e);
			// because winforms button paints parent of button. This leads to
			// visible redraw of scale window when alrinor buttons are used.

			base.OnPaintBackground(e);

			// Constructed for its Enabled argument; the instance is not read again in this method.
			LMSColor cLMSColor = new LMSColor(this.Enabled);
			Graphics g = e.Graphics;

			// Insets the frame 2 pixels at left and top and leaves 3 at right and bottom. A
			// Standard button of 135x25 gives the rectangle (2,2,130,20), the same as its frame
			// size.
			Rectangle rRoundedRect = new Rectangle(ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.Width - 5, ClientRectangle.Height - 5);
			Color cBorder			= LMSColor.B05;
			Color cClientBackground = LMSColor.L_02;
			Color cButtonText		= LMSColor.T_02;


            // Paint the button.
            if (GUIRender.NewStyle)
            {
                // New-style painting hands hover and pressed state to GUIRender instead of
                // computing border colours here.
                GUIRender.LMSPaint(g, rRoundedRect, Enabled, m_bMouseOver, m_bMouseButtonDown);
            }
            else
            {
                SolidBrush bg = new SolidBrush(this.BackColor);
                try
                {
                    g.FillRectangle(bg, ClientRectangle);
                }
                finally
                {
                    if (bg != null)
                        ((IDisposable)bg).Dispose();
                }

                g.SmoothingMode = SmoothingMode.AntiAlias;
                // An unfocused button gets a bottom-right shadow behind its frame. A focused one
                // instead gets a CoralRed rounded fill 2 pixels larger on every side, with the
                // radius grown by 2 to match.
                if (!this.Focused)
                {
                    GraphicsPath pathBackground = Draw.OutlinedSpecialRoundedRect(g, BackColor, BackColor, rRoundedRect, new Size(m_nButtonRadius, m_nButtonRadius), m_CornerType);
                    Shadow s = new Shadow(pathBackground, Shadow.ShadowStyle.BottomRight);
                    s.Enabled = this.Enabled;
                    s.Render(g);
                    pathBackground.Dispose();
                }
                else
                {
                    Rectangle rFocus = rRoundedRect;
                    rFocus.Inflate(2, 2);
                    Draw.SpecialFillRoundedRect(g, LMSColor.CoralRed, rFocus, new Size(m_nButtonRadius + 2, m_nButtonRadius + 2), m_CornerType);
                }

                // Each later assignment overrides the earlier ones. The order is disabled colours,
                // then Valid, then hover, then pressed, so a pressed button shows B06 at width 2
                // even when it is Valid.
                if (!this.Enabled)
                {
                    cBorder = LMSColor.B13;
                    cClientBackground = LMSColor.L_13;
                    cButtonText = LMSColor.T_12;
                }

                float width = 1.0f;


                if (m_bValid && this.Enabled) cBorder = LMSColor.B15;

                if (m_bMouseOver)
                {
                    cBorder = LMSColor.B06;
                }

                if (m_bMouseButtonDown)
                {
                    cBorder = LMSColor.B06;
                    width = 2.0f;
                }
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Draw.OutlinedSpecialRoundedRect(g, cBorder, cClientBackground, width, rRoundedRect, new Size(m_nButtonRadius, m_nButtonRadius), m_CornerType);
            }


 
			if (Image != null)
			{
				Rectangle rImage = GetImageRectangle(rRoundedRect);
				// A disabled image is drawn greyed by ControlPaint, with cBorder passed as its
				// background colour.
				if(Enabled)
                    g.DrawImage(Image,rImage);
                else
                    ControlPaint.DrawImageDisabled(g, Image, rImage.X, rImage.Y, cBorder);
			}

			// Disable SmoothingMode for text.
            if (GUIRender.NewStyle)
            {
                cButtonText = LMSColor.TextColor;
            }

			// Antialiasing is switched off here so that text is drawn with the TextRenderingHint
			// set below.
			g.SmoothingMode = SmoothingMode.None;

			// Paint text if there is one.
			if ( !((m_ButtonSize == ButtonSize.Mini || m_ButtonSize == ButtonSize.Small) && Image != null) )
			{

				// Text rendering settings come from the shared ResourceObjects instance, so every
				// button draws text the same way.
				g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
				g.TextContrast = ResourceObjects.Instance.TextContrast;

				StringFormat sf = new StringFormat();
				sf.FormatFlags = StringFormatFlags.NoWrap;

				// Measured with the control font. Text wider than the frame is cut to frame width
				// minus 2, so a 130-pixel frame truncates to 128 pixels.
				SizeF textSize = g.MeasureString(Text, Font);
				string sText = Text;
				// Text wider than the frame is shortened to the frame width minus 2. Drawing
				// positions it by measuring the shortened text.
				if (rRoundedRect.Width < textSize.Width) sText = StringHelpers.TruncateString(Text, (int)(rRoundedRect.Width - 2), g, Font);

				if(m_bFixAlignment)
				{
					//  for LMSButton, correct text starting point by switch.
					if(m_sSecondLineText == string.Empty)
					{
						using (SolidBrush sb = new SolidBrush(cButtonText))
						{
							g.DrawString(sText, Font,sb, GetTextPoint(sText, rRoundedRect, Font)); 
						}
					}
					else
					{
						Font f = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
						// Both lines share the X position computed from the first line's text. The
						// Y positions split the leftover height: with a 30-pixel frame and
						// 12-pixel lines, the space is 6, the first line sits at top+3 and the
						// second at top+15.
						PointF ptText = GetTextPoint(Text, rRoundedRect, f);
						SizeF sizeString = g.MeasureString(Text, f);

						float verticalSpace = rRoundedRect.Height - sizeString.Height * 2.0f;
						PointF TextOne = new PointF(ptText.X,rRoundedRect.Y + (verticalSpace / 3.0f) + 1.0f);
						PointF TextTwo = new PointF(ptText.X,rRoundedRect.Bottom - (verticalSpace / 3.0f) - sizeString.Height - 1.0f);

						using (SolidBrush sb = new SolidBrush(cButtonText))
						{
							g.DrawString(sText, f ,sb, TextOne); 
							g.DrawString(SecondTextLine, f,sb, TextTwo); 
						}
					}
				}
				else
				{
					if(m_sSecondLineText == string.Empty)
					{
						// The TextAlign value is split into horizontal and vertical
						// StringAlignment, so DrawString lays the text out inside the frame
						// rectangle.
						sf.Alignment = StringHelpers.ConvertContentAlignmentToHorizontalStringAlignment(TextAlign);
						sf.LineAlignment = StringHelpers.ConvertContentAlignmentToVerticalStringAlignment(TextAlign);

						using (SolidBrush sb = new SolidBrush(cButtonText))
						{
							g.DrawString(sText, Font, sb, rRoundedRect, sf); 
						}
					}
					else
					{
						Font f = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
						SizeF sizeString = g.MeasureString(Text, f);
						float verticalSpace = rRoundedRect.Height - sizeString.Height * 2.0f;

						// Each line gets its own horizontal position from TextAlign, measured on
						// its own text. The vertical part of TextAlign is ignored, and the lines
						// use the same thirds split as the fixed layout.
						PointF TextOne = new PointF(GetTextAlignmentPoint(Text, rRoundedRect, f).X,rRoundedRect.Y + (verticalSpace / 3.0f) + 1.0f);
						PointF TextTwo = new PointF(GetTextAlignmentPoint(SecondTextLine, rRoundedRect, f).X,rRoundedRect.Bottom - (verticalSpace / 3.0f) - sizeString.Height - 1.0f);
											

						using (SolidBrush sb = new SolidBrush(cButtonText))
						{
							g.DrawString(sText, f ,sb, TextOne); 
							g.DrawString(SecondTextLine, f,sb, TextTwo); 
						}
					}
				}
			}
		}
		//-------------------------------------------------------------
		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_bMouseButtonDown = true;
			// The flag is set before the base call, so any repaint the base handler triggers
			// already shows the pressed state.
			base.OnMouseDown(e);
		}
		//-------------------------------------------------------------
		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_bMouseButtonDown = false;
			base.OnMouseUp(e);

			// Only a right click with an LMSContextMenu assigned opens the menu, at the mouse
			// position in client coordinates.
			if (e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}

		}
		//-------------------------------------------------------------
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Invalidates only on the first move inside the control, so repeated moves do not
			// repaint the button.
			if (!m_bMouseOver)
			{
				m_bMouseOver = true;
				Invalidate();
			}
		}
		//-------------------------------------------------------------
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			
			if (m_bMouseOver)
			{
				m_bMouseOver = false;
				Invalidate();
			}
		}
		//-------------------------------------------------------------
		public void Reset()
		{
			// Clears both interaction flags so the next paint shows the resting state, for example
			// when a mouse-up never reached the control.
			m_bMouseOver		= false;
			m_bMouseButtonDown	= false;

			// Calling Invalidate without Refresh does not work in this context. 
			// Atleast not with controls which are hosted in another thread 
			// than the control. 
			if (this.InvokeRequired)
			{
				// When called from another thread, the repaint is marshalled onto the control's
				// thread without waiting for it.
				this.BeginInvoke(new MethodInvoker(this.Refresh));
			}
			else
			{
				this.Refresh();
			}
		}
		//-------------------------------------------------------------
		private Rectangle GetImageRectangle(Rectangle rClient)
		{
			// inflate rClient to prevent images overlapping buttonframe.
			rClient.Inflate(-5,-5);

			Rectangle rImage = new Rectangle(0, 0, 0, 0);
			// Centres with integer division: a 120-pixel area and a 16-pixel image give an offset
			// of 52.
			int iXCenter = rClient.X + (rClient.Width - Image.Width) / 2;
			int iYCenter = rClient.Y + (rClient.Height - Image.Height) / 2;

			if (m_bFixAlignment)
			{
				// Fixed layout puts the image 5 pixels inside the deflated area, 10 pixels from
				// the frame's left edge, and centres it vertically. GetTextPoint starts text 3
				// pixels after this image.
				rImage = new Rectangle(rClient.X + 5, iYCenter, Image.Width, Image.Height);

				if (m_ButtonSize == ButtonSize.Small)
				{
					rImage = new Rectangle(iXCenter, iYCenter, Image.Width, Image.Height);
				}
				if (m_ButtonSize == ButtonSize.Mini)
				{
					// Mini undoes the deflation and places the image 2 pixels right of and 1 pixel
					// below the frame corner, since the Mini frame is only 18x16.
					rClient.Inflate(5,5);

					rImage = new Rectangle(rClient.X + 2, rClient.Y + 1, Image.Width, Image.Height);
				}
			}
			else
			{
				// Variable layout follows ImageAlign over the nine ContentAlignment values. Any
				// value outside these cases leaves the empty rectangle.
				switch(ImageAlign)
				{
					case ContentAlignment.BottomCenter:
						rImage = new Rectangle(iXCenter, rClient.Bottom - Image.Height, Image.Width, Image.Height);
						break;
					case ContentAlignment.BottomLeft:
						rImage = new Rectangle(rClient.X, rClient.Bottom - Image.Height, Image.Width, Image.Height);
						break;
					case ContentAlignment.BottomRight:
						rImage = new Rectangle(rClient.Right - Image.Width, rClient.Bottom - Image.Height, Image.Width, Image.Height);
						break;

					case ContentAlignment.MiddleCenter:
						rImage = new Rectangle(iXCenter, iYCenter, Image.Width, Image.Height);
						break;
					case ContentAlignment.MiddleLeft:
						rImage = new Rectangle(rClient.X, iYCenter, Image.Width, Image.Height);
						break;
					case ContentAlignment.MiddleRight:
						rImage = new Rectangle(rClient.Right - Image.Width, iYCenter, Image.Width, Image.Height);
						break;

					case ContentAlignment.TopCenter:
						rImage = new Rectangle(iXCenter, rClient.Y, Image.Width, Image.Height);
						break;
					case ContentAlignment.TopLeft:
						rImage = new Rectangle(rClient.X, rClient.Y, Image.Width, Image.Height);
						break;
					case ContentAlignment.TopRight:
						rImage = new Rectangle(rClient.Right - Image.Width, rClient.Y, Image.Width, Image.Height);
						break;
				}
			}
			return rImage;
		}
		//-------------------------------------------------------------
		private PointF GetTextPoint(string s, Rectangle rClient, Font f)
		{
			// inflate rClient to prevent text overlapping frame of button.
			rClient.Inflate(-5,-5);

			PointF rText = new PointF(0,0);
			SizeF sizeString;
			// Measuring through a Graphics made from Handle requires the control's window handle,
			// which reading Handle creates if it does not exist yet.
			using(Graphics g = Graphics.FromHwnd(Handle))
				sizeString = g.MeasureString(s, f);

			// Centred in both directions by default. With an image, X moves to 10 pixels from the
			// frame edge plus the image width plus 3, just right of the image placed by
			// GetImageRectangle's fixed layout.
			float length = rClient.X + (rClient.Width - sizeString.Width) / 2f;
			float height = rClient.Y + (rClient.Height - sizeString.Height) / 2f;

			if(Image != null) length = (rClient.X + 5) + Image.Width + 3;

			rText = new PointF(length , height);

			return rText;
		}
		//-------------------------------------------------------------
		private PointF GetTextAlignmentPoint(string s, Rectangle rClient, Font f)
		{
			// inflate rClient to prevent text overlapping frame of button.
			rClient.Inflate(-5,-5);
			PointF ptTextAlignment = new PointF(0,0);
			SizeF sizeString;
			using(Graphics g = Graphics.FromHwnd(Handle))
				sizeString = g.MeasureString(s, f);

			// Centre coordinates are computed once and reused by the centre cases of the switch.
			// Left and right cases use the deflated edges instead.
			float length = rClient.X + (rClient.Width - sizeString.Width) / 2f;
			float height = rClient.Y + (rClient.Height - sizeString.Height) / 2f;


			// Any TextAlign outside the nine cases leaves the point at (0,0).
			switch(TextAlign)
			{
				case ContentAlignment.BottomCenter:
					ptTextAlignment = new PointF(length, rClient.Bottom - sizeString.Height);
					break;
				case ContentAlignment.BottomLeft:
					ptTextAlignment = new PointF(rClient.X, rClient.Bottom - sizeString.Height);
					break;
				case ContentAlignment.BottomRight:
					ptTextAlignment = new PointF(rClient.Right - sizeString.Width, rClient.Bottom - sizeString.Height);
					break;

				case ContentAlignment.MiddleCenter:
					ptTextAlignment = new PointF(length, height);
					break;
				case ContentAlignment.MiddleLeft:
					ptTextAlignment = new PointF(rClient.X, height);
					break;
				case ContentAlignment.MiddleRight:
					ptTextAlignment = new PointF(rClient.Right - sizeString.Width, height);
					break;

				case ContentAlignment.TopCenter:
					ptTextAlignment = new PointF(length, rClient.Y);
					break;
				case ContentAlignment.TopLeft:
					ptTextAlignment = new PointF(rClient.X, rClient.Y);
					break;
				case ContentAlignment.TopRight:
					ptTextAlignment = new PointF(rClient.Right - sizeString.Width, rClient.Y);
					break;
			}
			return ptTextAlignment;
		}
		//-------------------------------------------------------------
		private void SetStyleSettings()
		{
			// Each preset sets frame size, corner radius and font together. Changing one dimension
			// field alters only the presets that read it.
			switch(m_ButtonSize)
			{
				case ButtonSize.Small:
					m_nButtonSize = new Size(m_nSmallWidth, m_nSmallHeight);
					m_nButtonRadius = m_nSmallHeight / 2;
					// Small uses half the height as radius: 30 / 2 = 15.
					Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
					break;
				case ButtonSize.Standard:
					m_nButtonSize = new Size(m_nWidth, m_nStandardHeight);
					m_nButtonRadius = m_nStandardHeight;
					Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
					break;
				case ButtonSize.Large:
					m_nButtonSize = new Size(m_nWidth, m_nLargeHeight);
					m_nButtonRadius = m_nLargeHeight;
					Font = FontHelper.GetUnivers57Font(10f, FontStyle.Regular);
					break;
				case ButtonSize.Mini:
					m_nButtonSize = new Size(m_nMiniWidth, m_nMiniHeight);
					m_nButtonRadius = 5;
					Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
					break;
			}
			// This resize discards any earlier manual size. For Standard, 130x20 becomes a 135x25
			// control.
			Size = new Size(m_nButtonSize.Width + 5, m_nButtonSize.Height + 5);
		}
		//-------------------------------------------------------------
		#region Properties
		//-------------------------------------------------------------
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Image BackgroundImage
		{
			// Always null and hidden from the designer, because the paint code never draws a
			// background image.
			get { return null; }
		}
		//-------------------------------------------------------------
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FlatStyle FlatStyle
		{
			// Always Standard and hidden, because painting never consults the base flat style.
			get { return System.Windows.Forms.FlatStyle.Standard; }
		}
		//-------------------------------------------------------------
		[
		Browsable (false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ContextMenu ContextMenu
		{
			// Always null. Right-click menus come only from the LMSContextMenu property, which
			// OnMouseUp shows.
			get { return null; }
		}
		//-------------------------------------------------------------
		[
		Browsable(true),
		Category("Behavior"),
		Description("Set the size and style of the Alrinor Button"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ButtonSize FixButtonSize
		{
			get { return m_ButtonSize; }
			set
			{
				m_ButtonSize = value;
				// Sizing runs before Invalidate, so the repaint uses the new frame size, radius
				// and font.
				SetStyleSettings();
				Invalidate();
			}
		}
		//-------------------------------------------------------------
		[
		Browsable(true),
		Category("Behavior"),
		Description("Mark button as a valid button."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool Valid
		{
			get { return m_bValid; }
			set
			{
				m_bValid = value;
				// Invalidate followed by Update paints the change at once rather than waiting for
				// the next paint cycle. The other appearance setters below do the same.
				Invalidate();
				Update();
			}
		}
		//-------------------------------------------------------------
		[
		Browsable(true),
		Category("Behavior"),
		Description("Define a second line of text for the button."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string SecondTextLine
		{
			get { return m_sSecondLineText; }
			set
			{
				// Switching between an empty and a non-empty value toggles OnPaint between
				// one-line and two-line layout.
				m_sSecondLineText = value;
				Invalidate();
				Update();
			}
		}
		//-------------------------------------------------------------
		[
		Browsable(true),
		Category("Behavior"),
		Description("Toggle between fix and variable alignment of text and images."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool FixAlignment
		{
			get { return m_bFixAlignment; }
			set
			{
				// True selects the fixed image and text positions; false follows ImageAlign and
				// TextAlign.
				m_bFixAlignment = value;
				Invalidate();
				Update();
			}
		}
		//-------------------------------------------------------------
		public RoundedCorner CornerType
		{
			get { return m_CornerType; }
			set
			{
				// Passed to the rounded-rectangle, focus and shadow drawing calls in the old-style
				// paint path. The new-style GUIRender call does not receive it.
				m_CornerType = value;
				Invalidate();
				Update();
			}
		}
		//-------------------------------------------------------------

		#endregion
		//-------------------------------------------------------------
		/// <summary>
		/// Gets or sets the LMSContextMenu associated with this LMSButton.
		/// </summary>
		/// <value>
		/// The LMSContextMenu that is associated with this control. The default is null.
		/// </value>
		/// <remarks>
		/// This property specifies the associated context menu to display the when the user right-clicks the LMSButton.
		/// </remarks>
		[
		Browsable(false),
		Category("Behavior"),
		DefaultValue(""),
		Description("Gets or sets the LMSContextMenu associated with the control.")]
		public LMSContextMenu LMSContextMenu
		{
			// Stored only. Nothing else happens until a right-button mouse-up in OnMouseUp.
			get { return m_ContextMenu; }
			set { m_ContextMenu = value; }
		}
		//-------------------------------------------------------------
	} 
	#endregion
}
