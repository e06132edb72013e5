/*
 * Owner-drawn toolbar button that paints its own face, image and text, and tracks hover, press and
 * checked state across mouse events. The mouse handlers set the hover and pressed flags, flip or
 * set the checked flag on a left release, and then invalidate so that OnPaint redraws with colours
 * chosen from those flags. Painting either goes through GUIRender when its new style is on, or
 * fills the face itself and clips the control to a region shaped by the border setting. A size
 * preset fixes width, height and corner radius together, and OnResize snaps the control back to
 * them unless GUIRender allows resizing. A timer repeats OnClick while the left button stays down
 * on a tri-state button that has permanent click set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeTro.GUI;
using VelmeTro.General;
using System.Management;

namespace VelmeTro.SubControls
{
    /// <summary>
    /// SubControl ToolBarBtn
    /// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	public class ToolBarBtn : System.Windows.Forms.Button
	{
        // Members //
        // Members for drawing
        private int m_nButtonRadius = 15;
		/// <summary>
		/// Button size in pixels, together with the corner radius above. The defaults match the
		/// Regular preset in SetSizeSettings, and OnResize restores this size when resizing is off.
		/// </summary>
		private int m_nWidth		=	34;
		private int m_nHeight		=	31;

		/// <summary>
		/// Shape of the button. It starts at the enum's zero value because the constructor never
		/// sets it, and it chooses both the clip region and the pressed outline.
		/// </summary>
		private ToolBarBtnBorder m_Border;
		private ToolBarBtnStyle m_Style;
		private ToolBarBtnSize m_Size;
		/// <summary>
		/// Set on a left mouse down and cleared on any release. It drives the pressed look and
		/// keeps the repeat timer clicking.
		/// </summary>
		private bool m_bMouseButtonDown;
		/// <summary>
		/// True from the first mouse move inside the button until the pointer leaves or a context
		/// menu opens.
		/// </summary>
		private bool m_bMouseOver;
		/// <summary>
		/// Backing value of CheckState. A push-button release toggles it, and a tri-state release
		/// forces it to true.
		/// </summary>
		private bool m_bChecked;
		private string m_sDataString;
		private Color m_cBtnFace;
		private Image	m_DisabledImage;
		private Image	m_CheckedImage;		
		/// <summary>
		/// When false, the old-style painters take the face colour from RALVONOColor and ignore
		/// ButtonColor.
		/// </summary>
		private bool m_bUserColor;
		private VelmeTro.GUI.RALVONOContextMenu m_ContextMenu;
		/// <summary>
		/// Repeat-click timer. It is started on a left mouse down for tri-state buttons with
		/// PermanentClick, and each tick raises OnClick while the button is held.
		/// </summary>
		private Timer m_Timer;
		private bool m_bPermanentClick;
		/// <summary>
		/// Stays -1 until a caller assigns it; it is only stored and returned through Index.
		/// </summary>
		private int m_Index = -1;
        

        /// <summary>
        /// Gets/sets if left mouse click should show of contextmenu
        /// </summary>
        public bool LeftMouseContext
        {
            // Readable only inside the class. OnMouseUp uses it so that a left release can also
            // open the context menu.
            private get;
            set;
        }

        /// <summary>
        /// Backing delegate for PreContext. It is invoked with this button as sender just before
        /// the context menu is shown.
        /// </summary>
        private BeforeContextMenuShown m_PreContextHandlers;
        public event BeforeContextMenuShown PreContext
        {
            add
            {
                m_PreContextHandlers += value;
            }
            remove
            {
                m_PreContextHandlers -= value;
            }
        }

		/// <summary>
		/// ctor
		/// </summary>
		public ToolBarBtn()
		{
            // Repaints the whole button on every size change, because the region, image and text
            // positions all depend on the client size.
            this.ResizeRedraw = true; 

            // The control does all of its own painting, double-buffered, instead of letting the
            // base Button draw.
            this.SetStyle( ControlStyles.UserPaint 
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true );

            // This style flag must be set before BackColor becomes Transparent; WinForms rejects a
            // transparent back colour without it.
            this.SetStyle( ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.ForeColor = RALVONOColor.White;
            // Goes through the ButtonColor setter, which invalidates and updates the control at
            // once.
            ButtonColor = RALVONOColor.Black;
            m_bMouseButtonDown = false;
            m_bMouseOver = false;
            m_bChecked = false;
            // Starts at the Regular preset size without running SetSizeSettings; m_Size keeps its
            // zero value until BtnSize is assigned.
            this.Size = new Size(m_nWidth, m_nHeight);
            this.Font = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
            LeftMouseContext = false;

			// Default repeat interval is 100 ms; PermanentClickInterval reads and writes the
			// timer's interval directly.
			m_Timer = new Timer();
			m_Timer.Tick += new EventHandler(m_Timer_Tick);
			m_Timer.Interval = 100;
		}

        /// <summary>
        /// Detaches and stops the repeat timer before disposing it, so no tick reaches a button
        /// that is being torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_Timer.Tick -= new EventHandler(m_Timer_Tick);
            m_Timer.Stop();
            m_Timer.Dispose();

            base.Dispose(disposing);
        }

		/// <summary>
		/// Repeat step: it raises Click again while the left button is held, and stops the timer on
		/// the first tick after release.
		/// </summary>
		private void m_Timer_Tick(object sender, EventArgs e)
		{
			if(m_bMouseButtonDown)
			{
				this.OnClick(new EventArgs());
			}
			else
			{
				m_Timer.Stop();
			}
		}

        #region Font
        /// <summary>
        /// Overridden for setting font freely in the control
        /// </summary>
        public override System.Drawing.Font Font
        {
            get
            {
                // Every read passes the base font through GUIRender.GetFont, so text measuring and
                // drawing use its result rather than the stored font.
                return GUIRender.GetFont(base.Font);
            }
        }
        #endregion Font

        #region Overriden methods
        /// <summary>
        /// Overrides OnPaint to have custom paint implementation of the ToolBarBtn
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Built from this button's Enabled flag; at the end of painting it maps ForeColor to
            // the text colour.
            RALVONOColor lc = new RALVONOColor(Enabled);
            // Stays transparent in the new style. The old-style painters return their face colour,
            // and the greyed-image drawing below uses that colour as its background.
            Color drawColor = Color.Transparent;

            // New style: a plain rectangular region and GUIRender painting from the hover and
            // pressed flags, plus a highlight overlay when checked. The border shape, Style and
            // ButtonColor are not used on this path.
            if(GUIRender.NewStyle)
            {
                this.Region = Regions.RegionOfRectangle( ClientRectangle );
                GUIRender.LMSPaint( g, ClientRectangle, Enabled, m_bMouseOver, m_bMouseButtonDown);

                if (CheckState)
                {
                    GUIRender.LMSPaintHot(g, ClientRectangle);
                }
            }
            else
            {
                // Rectangle borders keep the current region, and every other border rebuilds its
                // shaped region on each paint so that it follows size changes.
                if( m_Border != ToolBarBtnBorder.Rectangle )
                {
                   SetNewRegion();
                }

                // Tri-state buttons use the toggle painter, and every other style uses the push
                // painter.
                if (Style == ToolBarBtnStyle.TriStateButton)
                {
                    drawColor = DrawToggleButton( g );
                }
                else
                {
                    drawColor = DrawPushButton( g );
                }
            }

            // Stays empty when there is no image, and is only used inside the image branch.
            Rectangle rImage = new Rectangle( 0, 0, 0, 0);
            if( this.Image != null )
            {
                rImage = GetImageRectangle( this.ClientRectangle );

                if (Enabled)
                {
                    // The checked image replaces the normal image only while the button is both
                    // enabled and checked.
                    if (CheckedImage != null && CheckState )
                    {
                        g.DrawImage(CheckedImage, rImage);
                    }
                    else
                    {
                        g.DrawImage(this.Image, rImage);
                    }
                }
                if( DisabledImage != null )
                {
                    // A supplied disabled image is drawn when the button or its parent is
                    // disabled. When only the parent is disabled, the normal image is drawn first
                    // and this one on top of it.
                    if( !Enabled || !Parent.Enabled)
                    {
                        g.DrawImage( DisabledImage, rImage );
                    }
                }

                //draws gray image if disabled
                if( DisabledImage == null )
                {
                    // Without a disabled image, a greyed copy comes from Drawing.Draw when only
                    // the button is disabled, and from ControlPaint whenever the parent is
                    // disabled.
                    if( ! Enabled && Parent.Enabled)
                    {
						Drawing.Draw.DisabledImage(g, Image, new Point(rImage.X, rImage.Y), drawColor);
                    }

                    if( !Parent.Enabled)
                    {
                        ControlPaint.DrawImageDisabled(g, this.Image, rImage.X, rImage.Y, drawColor);
                    }
                }
            }

            // The text colour is ForeColor mapped by the helper that was built from Enabled.
            Color fontColor = lc.GetColor( this.ForeColor );

            // Text rendering hint and contrast come from the shared ResourceObjects instance
            // rather than from this control.
            g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
            g.TextContrast = ResourceObjects.Instance.TextContrast;

            using (SolidBrush br = new SolidBrush(fontColor))
            {
                // Text is drawn last, over the face and the image, at the point GetTextPoint
                // computes from TextAlign.
                g.DrawString(this.Text, Font, br, GetTextPoint(this.ClientRectangle));
            }
        }

		/// <summary>
		/// Only left presses are handled. Other buttons skip base.OnMouseDown as well, so a right
		/// click acts only on release.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				this.m_bMouseButtonDown = true;
				base.OnMouseDown (e);
				// Invalidate followed by Update shows the pressed look at once instead of waiting
				// for the next paint message.
				this.Invalidate();
				this.Update();

				// Repeat clicking applies only to tri-state buttons with PermanentClick, and the
				// first repeat comes one timer interval after the press.
				if(m_bPermanentClick  && Style == ToolBarBtnStyle.TriStateButton)
				{
					m_Timer.Start();
				}
			}
		}

        /// <summary>
        /// A release is handled in this order: outside the client area the press is cancelled with
        /// no state change; then a context-menu release; then a left release that changes the
        /// checked state.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {			
            // no processing if cursor is outside client area
            if( !this.ClientRectangle.Contains( new Point( e.X, e.Y ) ) )
            {
                // Clearing the flag cancels the press; any running repeat timer stops itself on
                // its next tick.
                m_bMouseButtonDown = false;
                this.Invalidate();
                this.Update();
                base.OnMouseUp( e );
                return;
            }

            // A right release, or a left release when LeftMouseContext is set, opens the context
            // menu if one is assigned. Without a menu, a left release falls through to the normal
            // state change.
            if (e.Button == MouseButtons.Right || (LeftMouseContext && e.Button == MouseButtons.Left))
            {
                if (m_ContextMenu != null)
                {
                    // Handlers run with this button as sender before the menu appears.
                    if (m_PreContextHandlers != null) m_PreContextHandlers(this);
                    m_ContextMenu.Show(this, new Point(e.X, e.Y));
                    // Pressed and hover flags are cleared without a repaint and without touching
                    // CheckState or the repeat timer.
                    m_bMouseButtonDown = false;
                    m_bMouseOver = false;
                    base.OnMouseUp(e);
                    return;
                }
            }
            // A left release inside the button ends the press and updates the checked state.
            if (e.Button == MouseButtons.Left)
            {
                m_bMouseButtonDown = false;

                if ( m_bPermanentClick && Style == ToolBarBtnStyle.TriStateButton)
                {
                    // Stops the repeats immediately instead of waiting for the next tick to see
                    // the cleared flag.
                    m_Timer.Stop();
                }

                // change state
                if (Style == ToolBarBtnStyle.PushButton)
                {
                    // Push buttons toggle on each release (unchecked, checked, unchecked, and so
                    // on), while tri-state buttons can only become checked here; clearing one
                    // needs CheckState.
                    m_bChecked = ! m_bChecked;
                }
                if (Style == ToolBarBtnStyle.TriStateButton)
                {
                    m_bChecked = true;
                }

                // No Update call here, so the repaint waits for the next paint message.
                this.Invalidate();
            }

            // Base handling runs after the checked state has already changed.
            base.OnMouseUp(e);
        }

		/// <summary>
		/// Overrides OnMouseMove, creates hand cursor if the cursor is above the control area
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// Only the first move after entering repaints; later moves find the flag already set.
			if( !m_bMouseOver )
			{
				m_bMouseOver = true;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Overrides OnMouseLeave, creates standard cursor if the cursor leaves the control area
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
            // Repaints only if the hover look was showing.
            if (m_bMouseOver)
            {
                m_bMouseOver = false;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Overides OnResize
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // When GUIRender disallows resizing, any other size is snapped back to the preset.
            // That assignment raises OnResize again, which then finds the sizes equal and stops.
            if (!GUIRender.Resizable)
            {
                Size currentSize = this.Size;

                if (currentSize.Width != m_nWidth || this.Size.Height != m_nHeight)
                {
                    this.Size = new Size(m_nWidth, m_nHeight);
                }
            }
        }

        #endregion

        #region SubButton specific methods
        /// <summary>
        /// Set the border and its styling
        /// Call before Invalidate and Update
        /// </summary>
        /// <param name="style"></param>
        public void SetButtonBorder(ToolBarBtnBorder style)
        {
            m_Border = style;
            // The region is rebuilt at once; in the new style, OnPaint later replaces it with a
            // plain rectangle.
            SetNewRegion();
            this.Invalidate();
        }

        /// <summary>
        /// Get the border style
        /// </summary>
        public ToolBarBtnBorder GetBorder()
        {
            return m_Border;
        }

        /// <summary>
        /// To be called to paint button
        /// </summary>
        /// <param name="g"></param>
        private Color DrawToggleButton(Graphics g)
        {
            // Colours follow the parent's Enabled flag, not the button's own.
            RALVONOColor lc = new RALVONOColor(Parent.Enabled);

            Rectangle rFull = this.ClientRectangle;
            Color cSelectColor;

            // Base face colour is ButtonColor when UserColor is set, otherwise the helper's
            // black-blue.
            if (m_bUserColor)
                cSelectColor = m_cBtnFace;
            else
                cSelectColor = lc.GetBlackBlue();

            Color cTriangle = lc.GetWhite();

            // Hover and press both override the base face with RedBrown. The toggle painter shows
            // no separate checked colour.
            if( m_bMouseOver )
            {
            	cSelectColor = RALVONOColor.RedBrown;
            }

            if (m_bMouseButtonDown)
            {
                cSelectColor = RALVONOColor.RedBrown;
            }

            g.SmoothingMode = SmoothingMode.Default;

            Brush btnBrush = new SolidBrush(cSelectColor);
            

            // While pressed, the area is filled white and an outlined face in the border shape is
            // drawn on top; otherwise the whole client area is filled flat.
            if (m_bMouseButtonDown)
            {
                g.FillRectangle(new SolidBrush(RALVONOColor.White), rFull);
                DrawSelection(g, cSelectColor);
            }
            else
            {
                g.FillRectangle(btnBrush, rFull);
            }

            btnBrush.Dispose();

            // The returned colour becomes the background for greyed images in OnPaint.
            return cSelectColor;
        }

        /// <summary>
        /// To be called to paint button
        /// </summary>
        /// <param name="g"></param>
        private Color DrawPushButton(Graphics g)
        {
            // As in the toggle painter, colours follow the parent's Enabled flag.
            RALVONOColor lc = new RALVONOColor(Parent.Enabled);

            Rectangle rFull = this.ClientRectangle;
            Color cSelectColor;

            if (m_bUserColor)
                cSelectColor = m_cBtnFace;
            else
                cSelectColor = lc.GetBlackBlue();

            Color cTriangle = lc.GetWhite();

            // Colour precedence, lowest first, is base face, coral red when checked, then hover,
            // then press. A checked button uses Vermillion instead of RedBrown while hovered or
            // pressed.
            if (CheckState)
            {
                cSelectColor = lc.GetCoralRed();
            }

            if (m_bMouseOver)
            {
                cSelectColor = RALVONOColor.RedBrown;

                if (CheckState)
                {
                    cSelectColor = RALVONOColor.Vermillion;
                }
            }

            if (m_bMouseButtonDown)
            {
                cSelectColor = RALVONOColor.RedBrown;

                if (CheckState)
                {
                    cSelectColor = RALVONOColor.Vermillion;
                }
            }

            g.SmoothingMode = SmoothingMode.Default;

            Brush btnBrush = new SolidBrush(cSelectColor);


            // Same fill split as the toggle painter: white plus a shaped outline while pressed,
            // and a flat fill otherwise.
            if (m_bMouseButtonDown)
            {
                g.FillRectangle(new SolidBrush(RALVONOColor.White), rFull);
                DrawSelection(g, cSelectColor);
            }
            else
            {
                g.FillRectangle(btnBrush, rFull);
            }

            btnBrush.Dispose();

            return cSelectColor;
        }

        /// <summary>
        /// Gets the imagerectangle which is located center of the inner area of rClient
        /// </summary>
        /// <returns></returns>
        private Rectangle GetImageRectangle(Rectangle rClient)
        {
            // A 5-pixel margin comes off each side, and then the image is centred at its own size.
            // For example, a 34x31 client becomes 24x21 at (5,5), and a 16x16 image lands at
            // (9,7).
            rClient.Inflate (-5, -5); 

            Rectangle rImage = new Rectangle(0, 0, 0, 0);
            int nMidX;
            int nMidY;
            // Integer division truncates. An image larger than the inner area gets a smaller X or
            // Y and overflows evenly on both sides.
            nMidX = rClient.X + (rClient.Width - this.Image.Width) / 2;
            nMidY = rClient.Y + (rClient.Height - this.Image.Height) / 2;
            rImage = new Rectangle(nMidX, nMidY, this.Image.Width, this.Image.Height);
            return rImage;
        }

        /// <summary>
        /// Gets the position for button text, depending on enumstyle ToolBarBtnStyle and the string length 
        /// </summary>
        /// <param name="rClient"></param>
        /// <returns></returns>
        private PointF GetTextPoint(Rectangle rClient)
        {
            // Uses the same 5-pixel margin as the image, so text and image share the inner area
            // and can overlap.
            rClient.Inflate (-5, -5); 
            PointF point = new PointF(0, 0);
            SizeF teckenBredd;
            // Measuring through the window handle creates that handle if it does not exist yet.
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                // The measured size is truncated to whole pixels by ToSize before positioning.
                teckenBredd = (SizeF)g.MeasureString(Text, Font).ToSize();
            }
            // For example, an inner width of 24 and a text width of 18 give middleX = 5 + 3 = 8.
            float middleX = rClient.X + ((rClient.Width - teckenBredd.Width) / 2);
            float middleY = rClient.Y + ((rClient.Height - teckenBredd.Height) / 2);

            switch (this.TextAlign)
            {
                case ContentAlignment.BottomCenter:
                    point = new PointF(middleX, rClient.Bottom - teckenBredd.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    point = new PointF(rClient.X, rClient.Bottom - teckenBredd.Height);
                    break;
                case ContentAlignment.BottomRight:
                    point = new PointF(rClient.Right - teckenBredd.Width, rClient.Bottom - teckenBredd.Height);
                    break;
                case ContentAlignment.MiddleCenter:
                    point = new PointF(middleX, middleY);
                    break;
                case ContentAlignment.MiddleLeft:
                    point = new PointF(rClient.X, middleY);
                    break;
                case ContentAlignment.MiddleRight:
                    point = new PointF(rClient.Right - teckenBredd.Width, middleY);
                    break;
                case ContentAlignment.TopCenter:
                    point = new PointF(middleX, rClient.Y);
                    break;
                case ContentAlignment.TopLeft:
                    point = new PointF(rClient.X, rClient.Y);
                    break;
                case ContentAlignment.TopRight:
                    point = new PointF(rClient.Right - teckenBredd.Width, rClient.Y);
                    break;
            }
            return point;
        }

        /// <summary>
        /// Sets the new region depending on m_Border value
        /// </summary>
        private void SetNewRegion()
        {
            // Corner size is one less than the preset radius, for example 14x14 for Regular
            // (radius 15).
            Size rRound = new Size(m_nButtonRadius - 1, m_nButtonRadius - 1);
            // Each border value maps to a region helper with the matching rounded corners; a value
            // not listed leaves Region unchanged.
            switch (m_Border)
            {
                case ToolBarBtnBorder.Rectangle:
                    this.Region = Regions.RegionOfRectangle( ClientRectangle );
                    break;
                case ToolBarBtnBorder.Round:
                    this.Region = Regions.RegionOfRoundedRect( ClientRectangle, rRound );
                    break;
                case ToolBarBtnBorder.TopRound:
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.Top);
                    break;
                case ToolBarBtnBorder.BottomRound:
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.Bottom);
                    break;
                case ToolBarBtnBorder.LeftRound:
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.Left);
                    break;
                case ToolBarBtnBorder.RightRound:
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.Right);
                    break;
                case ToolBarBtnBorder.TopLeftRound:
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.TopLeft);
                    break;
                case ToolBarBtnBorder.TopRightRound:
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.TopRight);
                    break;
                case ToolBarBtnBorder.BottomLeftRound:
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.BottomLeft);
                    break;
                case ToolBarBtnBorder.BottomRightRound:
                    Rectangle rRect = this.ClientRectangle;
                    rRect.Inflate(-1, -1);
                    this.Region = Regions.RegionOfSpecialRoundedRect(ClientRectangle, rRound, RoundedCorner.BottomRight);
                    break;
            }
        }

        /// <summary>
        /// Check button border und invoke border drawing
        /// </summary>
        /// <param name="g"></param>
        private void DrawSelection(Graphics g, Color cBtnFace)
        {
            // The frame is one pixel smaller than the control, because a drawn rectangle outline
            // covers one extra pixel at the right and bottom.
            Size rRound = new Size(m_nButtonRadius - 1, m_nButtonRadius - 1);
            switch (m_Border)
            {
                // Rectangle border: a plain fill plus a white outline, without anti-aliasing.
                case ToolBarBtnBorder.Rectangle:
                    Rectangle rIFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    Brush btnBrush = new SolidBrush(cBtnFace);
                    g.FillRectangle(btnBrush, rIFrame);
                    g.DrawRectangle(new Pen(RALVONOColor.White), rIFrame);
                    break; 
                case ToolBarBtnBorder.Round:
                    Rectangle rFrame = new Rectangle( 0, 0, this.Width - 1, this.Height - 1 );
                    // Anti-aliasing is turned on only for the curved outline and reset to Default
                    // afterwards, so later drawing on the same Graphics is unaffected.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedRoundedRectangle( g, cBtnFace, RALVONOColor.White, rFrame, rRound, true );
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.TopRound:
                    Rectangle rTopFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect( g, cBtnFace, RALVONOColor.White, rTopFrame, rRound, RoundedCorner.Top, true );
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.BottomRound:
                    Rectangle rBottomFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect( g, cBtnFace, RALVONOColor.White, rBottomFrame, rRound, RoundedCorner.Bottom, true );
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.LeftRound:
                    Rectangle rLeftFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect( g, cBtnFace, RALVONOColor.White, rLeftFrame, rRound, RoundedCorner.Left, true );
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.RightRound:
                    Rectangle rRightFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect( g, cBtnFace, RALVONOColor.White, rRightFrame, rRound, RoundedCorner.Right, true );
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.TopLeftRound:
                    Rectangle rTopLeftFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rTopLeftFrame, rRound, RoundedCorner.TopLeft, true);
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.TopRightRound:
                    Rectangle rTopRightFrame = new Rectangle(0, 0, this.Width - 1 , this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rTopRightFrame, rRound, RoundedCorner.TopRight, true);
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.BottomLeftRound:
                    Rectangle rBottomLeftFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBottomLeftFrame, rRound, RoundedCorner.BottomLeft, true);
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
                case ToolBarBtnBorder.BottomRightRound:
                    Rectangle rBottomRightFrame = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Drawing.Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBottomRightFrame, rRound, RoundedCorner.BottomRight, true);
                    g.SmoothingMode = SmoothingMode.Default;
                    break;
            }
        }

        /// <summary>
        /// Returns button size depending on m_Size
        /// 20x18 = Mini
        /// 32x29 = Regular
        /// Sets size variables
        /// </summary>
        private Size SetSizeSettings()
        {
            // Each preset sets width, height and corner radius together, and an unlisted size
            // keeps the current values. The size assignment below passes through OnResize, which
            // then already matches the new preset.
            switch ( m_Size )
            {
                case ToolBarBtnSize.Small:
                    m_nWidth         = 18;
                    m_nHeight        = 16;
                    m_nButtonRadius  = 5;
                    break;
                case ToolBarBtnSize.Regular:
                    m_nWidth         = 34;
                    m_nHeight        = 31;
                    m_nButtonRadius  = 15;
                    break;
                case ToolBarBtnSize.Middle:
                    m_nWidth         = 25;
                    m_nHeight        = 24;
                    m_nButtonRadius  = 12;
                    break;
                case ToolBarBtnSize.Mini:
                    m_nWidth         = 14;
                    m_nHeight        = 12;
                    m_nButtonRadius  = 4;
                    break;
            }

            // Returns the size actually applied to the control.
            this.Size = new Size(m_nWidth, m_nHeight);
            return this.Size;
        }

        /// <summary>
        /// Sets the tab index value of the control
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public new int TabIndex
		{
			// Fixed value with no setter. The new modifier hides Control.TabIndex only for access
			// through a ToolBarBtn reference.
			get{ return 1000; }
		}

        /// <summary>
        /// Sets and gets true or false for tab stop value
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public new bool TabStop
		{
			// Always false when read through ToolBarBtn; like TabIndex, it hides the base property
			// and has no setter.
			get{ return false; }
		}

        /// <summary>
        /// Gets the current context menu of the control
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ContextMenu ContextMenu
        {
            // Always null; the menu used on a right click is RALVONOContextMenu.
            get { return null; }
        }

        /// <summary>
        /// If true, ButtonColor will have its set value, else depending on control state
        /// </summary>
        [Browsable(false)]
        public bool UserColor
        {
            // Only the old-style painters read it, and setting it does not trigger a repaint.
            get { return m_bUserColor; }
            set { m_bUserColor = value;}
        }

        /// <summary>
        /// Sets and gets the ButtonColor Color value
        /// </summary>
        [Browsable(false)]
        public Color ButtonColor
        {
            get
            {
                return m_cBtnFace;
            }
            set
            {
                // Repaints at once, but the stored colour only shows when UserColor is true and
                // the old style is active.
                m_cBtnFace = value;
                this.Invalidate();
                this.Update();
            }
        }

        /// <summary>
        /// Sets and gets the button toggle style
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description ("The style of the toolbar button.")]
        public ToolBarBtnStyle Style
        {
            get { return m_Style; }
            // Changing Style neither repaints nor resets CheckState.
            set { m_Style = value; }
        }

        /// <summary>
        /// Sets and gets the current state of the button
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description ("The current state of the button.")]
        public bool CheckState
        {
            get { return m_bChecked; }
            set 
            { 
                // Lets callers clear a tri-state button, which a click can only set.
                m_bChecked = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sets and gets the current size of the button
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description ("The current size of the button.")]
        public ToolBarBtnSize BtnSize
        {
            get { return m_Size; }
            set 
            { 
                // Presets apply only on an actual change, so assigning the value m_Size already
                // holds does not resize the control.
                if (m_Size != value)
                {
                    m_Size = value;
                    SetSizeSettings();
                }
            }
        }

        /// <summary>
        /// Sets and gets the disabled image (OPTIONAL)
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description ("The disabled image.")]
        public Image DisabledImage
        {
            get { return m_DisabledImage; }
            set 
            { 
                m_DisabledImage = value; 
                this.Invalidate();
                this.Update();
            }
        }

        /// <summary>
        /// Sets and gets the checked image (OPTIONAL)
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description ("The checked image.")]
        public Image CheckedImage
        {
            get { return m_CheckedImage; }
            set 
            { 
                m_CheckedImage = value;
                this.Invalidate();
                this.Update();
            }
        }

        /// <summary>
        /// Gets/sets if permanent onclick event should be fired when the mousebutton is pressed donw.
        /// Only for ToolBarStyle TriState
        /// </summary>
		public bool PermanentClick
		{
            // Read on mouse down and up, and takes effect only for tri-state buttons.
            get { return m_bPermanentClick; }
			set{ m_bPermanentClick = value; }
		}

        /// <summary>
        /// Gets/Sets time between permanent onclick event is fired
        /// </summary>
		public int PermanentClickInterval
		{
            get { return m_Timer.Interval; }
			// Passed straight to the timer in milliseconds; the WinForms Timer rejects values
			// below 1.
			set{ m_Timer.Interval = value;}
		}

		/// <summary>
        /// Gets/sets the index of the button
        /// </summary>
        public int Index
		{
            get { return m_Index; }
			set { m_Index = value; }
		}

        /// <summary>
        /// Gets/Sets the datastring of the ToolBarBtn
        /// </summary>
        public string DataString
		{
            get { return m_sDataString; }
            set { m_sDataString = value; }
        }
		#endregion Overriden methods
		/// <summary>
		/// Sets and gets the RALVONOContextMenu property (overridable)
		/// </summary>
		[Browsable (false), 
		Category("Behavior"),
		Description("Gets or sets the RALVONOContextMenu associated with the control."),
		DefaultValue("")]
		public VelmeTro.GUI.RALVONOContextMenu RALVONOContextMenu
		{
			// This is the menu that OnMouseUp shows at the pointer on a right release, or on a
			// left release when LeftMouseContext is set.
			get { return m_ContextMenu; }
			set { m_ContextMenu = value; }
		}

        /// <summary>
        /// Gets size of ToolBarBtnSize
        /// </summary>
        /// <param name="eToolBarBtnSize">The size</param>
        /// <returns></returns>
        public static Size GetSize(ToolBarBtnSize eToolBarBtnSize)
        {
            // Builds a throwaway button to look up a preset's size, and disposes it before
            // returning. The explicit SetSizeSettings call applies the preset even when the setter
            // skipped it because the value equalled the initial one.
            ToolBarBtn btn = new ToolBarBtn();
            btn.BtnSize = eToolBarBtnSize;
            Size size = btn.SetSizeSettings();
            btn.Dispose();
            return size;
        }

        /// <summary>
        /// Signature of PreContext handlers; sender is the button whose menu is about to open.
        /// </summary>
        public delegate void BeforeContextMenuShown(object sender);
	}
}
