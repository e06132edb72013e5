/*
 * A custom-painted toolbar button whose look is driven by hover, press and check flags that the
 * mouse handlers set and OnPaint reads. OnPaint either delegates to GUIRender when NewStyle is on,
 * or fills a face colour chosen by the toggle or push drawing helper. It then draws the image and
 * aligned text on top. The Style decides what a left release does to CheckState, and in
 * ToggleButton style with PermanentClick a timer keeps raising Click while the button is held. A
 * size preset fixes width, height and corner radius, and OnResize snaps back to it unless
 * GUIRender.Resizable is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GUILibraryLight.Drawing;
using GUILibraryLight.General;
using GUILibraryLight.GUI;

namespace GUILibraryLight.SubControls
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	public class ToolBarBtn : System.Windows.Forms.Button
	{
		public delegate void BeforeContextMenuShown(object sender);

		/// <summary>
		/// When true, a left release also opens the RALVONOContextMenu, as a right release does.
		/// </summary>
		public bool LeftMouseContext { private get; set; }

		/// <summary>
		/// Raised just before the context menu is shown, so handlers can adjust it first.
		/// </summary>
		public event BeforeContextMenuShown PreContext;
		
		#region Constructor

		public ToolBarBtn()
		{
			ResizeRedraw = true;
			// User painting with double buffering: the whole button, background included, is drawn
			// in OnPaint.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = System.Drawing.Color.Transparent;

			ForeColor = RALVONOColor.White;
			// ButtonColor is only read when UserColor is true, so by default the face colour comes
			// from RALVONOColor instead.
			ButtonColor = RALVONOColor.Black;

			m_bMouseButtonDown = false;
			m_bMouseOver = false;
			m_bChecked = false;
			// Field initialisers have already run, so this applies the Regular preset dimensions
			// of 34x31 before any BtnSize is chosen.
			Size = new Size(m_nWidth, m_nHeight);
			Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
			LeftMouseContext = false;

			// Initialize timer.
			m_Timer = new System.Windows.Forms.Timer();
			m_Timer.Tick += new EventHandler(m_Timer_Tick);
            // Milliseconds between repeated clicks while held; PermanentClickInterval reads and
            // writes this value.
            m_Timer.Interval = 100;
		}

		#endregion

		#region Overriden methods
		protected override void Dispose(bool disposing)
		{
			// The timer is detached, stopped and released before the base disposal.
			m_Timer.Tick -= new EventHandler(m_Timer_Tick);
			m_Timer.Stop();
			m_Timer.Dispose();
			base.Dispose (disposing);
		}

		/// <summary>
		/// Repeats the click while the mouse stays down. Once a release clears the flag, the next
		/// tick stops the timer.
		/// </summary>
		void m_Timer_Tick(object sender, EventArgs e)
		{
			if(m_bMouseButtonDown)
				OnClick(new EventArgs());
			else
				m_Timer.Stop();
		}

		/// <summary>
		/// Only the getter is overridden, so assignments still go to base.Font, and every read
		/// passes that value through GUIRender.GetFont.
		/// </summary>
		public override Font Font
		{
			get
			{
				return GUIRender.GetFont(base.Font);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			RALVONOColor col = new RALVONOColor(Enabled);
            Color anotherColor = Color.Transparent;

			if (GUIRender.NewStyle)
			{
				// In the new style the region stays rectangular and GUIRender paints the states.
				// anotherColor stays Transparent for the disabled-image drawing below.
				this.Region = Regions.RegionOfRectangle(this.ClientRectangle);
				GUIRender.RALVONOPaint(g, ClientRectangle, Enabled, m_bMouseOver, m_bMouseButtonDown);
				if (CheckState)
				{
					GUIRender.RALVONOPaintHot(g, ClientRectangle);
				}
			}
			else
			{
				// Rectangle borders leave the region alone. Other borders re-apply the rounded
				// region on every paint, so it follows the current size.
				if (m_Border != ToolBarBtnBorder.Rectangle)
					SetNewRegion();

				// The helper returns the face colour it painted. That colour is reused as the
				// background when a disabled image is synthesised.
				if(m_Style == ToolBarBtnStyle.ToggleButton)
					anotherColor = DrawToggleButton(g);
				else
					anotherColor = DrawPushButton(g);
			}

			if(Image != null)
			{
				Rectangle rImage = GetImageRectangle(ClientRectangle);

				if (Enabled)
				{
					// The checked image replaces the normal one only while CheckState is true.
					if (CheckedImage != null && CheckState == true)
						g.DrawImage(CheckedImage, rImage);
					else
						g.DrawImage(Image, rImage);
				}

				if (DisabledImage != null)
				{
					// Parent.Enabled is read here and below, so the button is expected to sit in a
					// parent control whenever it has an Image.
					if(!Enabled || !Parent.Enabled)
						g.DrawImage(DisabledImage, rImage);
				}

				// Without a DisabledImage, a greyed version is derived from Image.
				// Draw.DisabledImage is used when only the button is disabled, and
				// ControlPaint.DrawImageDisabled when the parent is disabled.
				if (DisabledImage == null)
				{
					if (Enabled == false && Parent.Enabled == true)
						Draw.DisabledImage(g, Image, new Point(rImage.X, rImage.Y), anotherColor);

					if(Parent.Enabled == false)
						ControlPaint.DrawImageDisabled(g, Image, rImage.X, rImage.Y, anotherColor);
				}
			}

			// ForeColor is mapped through RALVONOColor for the current Enabled state before the
			// text is drawn.
			Color foundColor = col.GetColor(ForeColor);  
			g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
			g.TextContrast = ResourceObjects.Instance.TextContrast;
			
			using (SolidBrush drBrush = new SolidBrush(foundColor))
			{
				g.DrawString(Text, Font, drBrush, GetTextPoint(ClientRectangle));    
			}
		}
 
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only the left button presses the button; other buttons are ignored here and are not
			// passed to the base handler.
			if(e.Button == MouseButtons.Left)
			{
				m_bMouseButtonDown = true;
				base.OnMouseDown (e);
				Invalidate();
				// Update forces the pressed look to paint at once, before the repeat timer starts.
				Update();

                if (m_bPermanentClick && m_Style == ToolBarBtnStyle.ToggleButton)
                    m_Timer.Start();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Rectangle rClient = this.ClientRectangle;
			Point ptMouse = new Point(e.X, e.Y);

			// A release outside the client area cancels the press. It repaints unpressed and skips
			// both the context menu and any CheckState change.
			if (!rClient.Contains(ptMouse))
			{
				m_bMouseButtonDown = false;
				this.Invalidate();
				this.Update();
				base.OnMouseUp(e);
				return;
			}

			//RightClick or Left Click With Context Menu
			if (e.Button == MouseButtons.Right || (LeftMouseContext && e.Button == MouseButtons.Left))
			{
				if (m_ContextMenu != null)
				{
					if (this.PreContext != null)
						this.PreContext(this);
					m_ContextMenu.Show(this, new Point(e.X, e.Y));

					// The menu path returns early, so CheckState is left unchanged and the flags
					// are cleared without an Invalidate call here.
					m_bMouseButtonDown = false;
					m_bMouseOver = false;
					base.OnMouseUp (e);
					return;
				}
			}

            if (e.Button == MouseButtons.Left)
            {
                m_bMouseButtonDown = false;

                if (m_bPermanentClick && m_Style == ToolBarBtnStyle.ToggleButton)
                    m_Timer.Stop();

                // On left release, PushButton flips CheckState, TriStateButton only sets it to
                // true, and ToggleButton leaves it as is. Example: a checked PushButton becomes
                // unchecked.
                if (m_Style == ToolBarBtnStyle.PushButton)
                    CheckState = !CheckState;
    			if(m_Style == ToolBarBtnStyle.TriStateButton)
	    			CheckState = true;

                Invalidate();                   	
            }

			base.OnMouseUp (e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
            base.OnMouseMove (e);

            // Invalidates only on entering the button, not on every move.
            if (!m_bMouseOver)
            {
                m_bMouseOver = true;
                this.Invalidate();
            }
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
            if (m_bMouseOver)
            {
                m_bMouseOver = false;
                this.Invalidate();
            }
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			
			// When resizing is not allowed, any size change is undone. The Size assignment
			// re-enters OnResize, but the sizes then match, so it stops.
			if (!GUIRender.Resizable)
			{
                Size testSize = this.Size;
                if (testSize.Width != m_nWidth || this.Size.Height != m_nHeight)
				    this.Size = new Size(m_nWidth, m_nHeight);
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// The border shapes both the window region and the pressed-state drawing in DrawSelection.
		/// </summary>
		public void SetButtonBorder(ToolBarBtnBorder style)
		{
			m_Border = style;
			SetNewRegion();
			this.Invalidate();
		}

		public ToolBarBtnBorder GetBorder()
		{
			return m_Border;
		}
		#endregion

		#region Private drawing helpers
		/// <summary>
		/// The toggle face is the user colour or GetBlackBlue, replaced by RedBrown on hover or
		/// press. A pressed button gets a white background with the face shape drawn by
		/// DrawSelection; otherwise the whole client area is filled.
		/// </summary>
		private Color DrawToggleButton(Graphics g)
		{
			RALVONOColor col = new RALVONOColor(Parent.Enabled);
			Rectangle rClient = this.ClientRectangle;
			Color cBtnFace;

			if (m_bUserColor)
				cBtnFace = m_cBtnFace;
			else
				cBtnFace = col.GetBlackBlue();

			Color cBTNHighlight = col.GetWhite();

			if (m_bMouseOver)
				cBtnFace = RALVONOColor.RedBrown;
			
			if(m_bMouseButtonDown)
				cBtnFace = RALVONOColor.RedBrown;

			g.SmoothingMode = SmoothingMode.Default;
			Brush drBlack = new SolidBrush(cBtnFace);

			if (m_bMouseButtonDown)
			{
				g.FillRectangle(new SolidBrush(RALVONOColor.White), rClient);
				DrawSelection(g, cBtnFace);
			}
			else
				g.FillRectangle(drBlack, rClient);

			drBlack.Dispose();
			return cBtnFace;
		}

		/// <summary>
		/// Works like DrawToggleButton, except that CheckState also changes the colour. A checked
		/// button shows GetCoralRed, and hover or press shows Vermillion instead of RedBrown while
		/// checked.
		/// </summary>
		private Color DrawPushButton(Graphics g)
		{
			RALVONOColor col = new RALVONOColor(Parent.Enabled);

			Rectangle rClient = this.ClientRectangle;
			Color cBtnFace;

			if (m_bUserColor)
				cBtnFace = m_cBtnFace;
			else
				cBtnFace = col.GetBlackBlue();

			Color cBTNHighlight = col.GetWhite();

			if (CheckState)
				cBtnFace = col.GetCoralRed();

			if (m_bMouseOver)
			{
				cBtnFace = RALVONOColor.RedBrown;
				if (CheckState)
					cBtnFace = RALVONOColor.Vermillion;
			}
			
			if(m_bMouseButtonDown)
			{
				cBtnFace = RALVONOColor.RedBrown;
				if (CheckState)
					cBtnFace = RALVONOColor.Vermillion;
			}

			g.SmoothingMode = SmoothingMode.Default;
			Brush drBlack = new SolidBrush(cBtnFace);

			if (m_bMouseButtonDown)
			{
				g.FillRectangle(new SolidBrush(RALVONOColor.White), rClient);
				DrawSelection(g, cBtnFace);
			}
			else
				g.FillRectangle(drBlack, rClient);

			drBlack.Dispose();
			return cBtnFace;
		}

		/// <summary>
		/// Centres the image at its own size within the client area inset by five pixels. Example:
		/// a 34x31 client and a 16x16 image give (5,5,24,21) and then the origin (9,7); integer
		/// division drops the odd leftover pixel.
		/// </summary>
		private System.Drawing.Rectangle GetImageRectangle(Rectangle rClient)
		{
			rClient.Inflate(-5, -5);
			Rectangle rTEMP = new Rectangle(0,0,0,0);
			int iRectPosX = rClient.X + (rClient.Width - (Image.Width))/2;
			int iRectPosY = rClient.Y + (rClient.Height - (Image.Height))/2;
			rTEMP = new Rectangle(iRectPosX, iRectPosY, Image.Width, Image.Height);

			return rTEMP;		
		}

		/// <summary>
		/// Measures the text through a Graphics created on the window handle and truncates it to
		/// whole pixels. It then places the text by TextAlign inside the client area inset by five
		/// pixels.
		/// </summary>
		private System.Drawing.PointF GetTextPoint(Rectangle rClient)
		{
			rClient.Inflate(-5, -5);
			PointF ptTXT = new PointF(0,0);
			SizeF sTXT;
			using (Graphics g = Graphics.FromHwnd(Handle))
				sTXT = g.MeasureString(this.Text, Font).ToSize();
			float iRectPosX = rClient.X + ((rClient.Width - (sTXT.Width))/2);
			float iRectPosY = rClient.Y + ((rClient.Height - (sTXT.Height))/2);

			switch(this.TextAlign)
			{
				case ContentAlignment.BottomCenter:
					ptTXT = new PointF(iRectPosX, rClient.Bottom - sTXT.Height);
					break;
				case ContentAlignment.BottomLeft:
					ptTXT = new PointF(rClient.X, rClient.Bottom - sTXT.Height);
					break;
				case ContentAlignment.BottomRight:
					ptTXT = new PointF(rClient.Right - sTXT.Width, rClient.Bottom - sTXT.Height);
					break;
				case ContentAlignment.MiddleCenter:
					ptTXT = new PointF(iRectPosX, iRectPosY);
					break;
				case ContentAlignment.MiddleLeft:
					ptTXT = new PointF(rClient.X, iRectPosY);
					break;
				case ContentAlignment.MiddleRight:
					ptTXT = new PointF(rClient.Right - sTXT.Width, iRectPosY);
					break;
				case ContentAlignment.TopCenter:
					ptTXT = new PointF(iRectPosX, rClient.Y);
					break;
				case ContentAlignment.TopLeft:
					ptTXT = new PointF(rClient.X, rClient.Y);
					break;
				case ContentAlignment.TopRight:
					ptTXT = new PointF(rClient.Right - sTXT.Width, rClient.Y);
					break;
			}

			return ptTXT;
		}

		private void SetNewRegion()
		{
			Rectangle rClient = this.ClientRectangle;
			// The corner size is one less than the preset radius, e.g. 14x14 for Regular's radius
			// of 15.
			Size roundRect = new Size(m_nButtonRadius - 1, m_nButtonRadius - 1);

			switch(m_Border)
			{
				case ToolBarBtnBorder.Rectangle:
					this.Region = Regions.RegionOfRectangle(rClient);
					break;
				case ToolBarBtnBorder.Round:
					this.Region = Regions.RegionOfRoundedRect(rClient, roundRect);
					break;
				case ToolBarBtnBorder.TopRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.Top);
					break;
				case ToolBarBtnBorder.BottomRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.Bottom);
					break;
				case ToolBarBtnBorder.LeftRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.Left);
					break;
				case ToolBarBtnBorder.RightRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.Right);
					break;
				case ToolBarBtnBorder.TopLeftRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.TopLeft);
					break;
				case ToolBarBtnBorder.TopRightRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.TopRight);
					break;
				case ToolBarBtnBorder.BottomLeftRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.BottomLeft);
					break;
				case ToolBarBtnBorder.BottomRightRound:
					this.Region = Regions.RegionOfSpecialRoundedRect(rClient, roundRect, GUI.RoundedCorner.BottomRight);
					break;
			}
		}

		/// <summary>
		/// The shape is one pixel smaller than the control so the white outline stays inside the
		/// client area. Rounded variants turn anti-aliasing on only while drawing and restore the
		/// default afterwards.
		/// </summary>
		private void DrawSelection(Graphics g, Color cBtnFace)
		{
			Size roundRect = new Size(m_nButtonRadius - 1, m_nButtonRadius - 1);

			switch(m_Border)
			{
				case ToolBarBtnBorder.Rectangle:
					Rectangle rBtnRect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
					Brush drBlack = new SolidBrush(cBtnFace);
					g.FillRectangle(drBlack, rBtnRect);
					g.DrawRectangle(new Pen(RALVONOColor.White), rBtnRect);
					break;
				case ToolBarBtnBorder.Round:
					Rectangle rBtnRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedRoundedRectangle(g, cBtnFace, RALVONOColor.White, rBtnRoundRect, roundRect, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.TopRound:
					Rectangle rBtnTopRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnTopRoundRect, roundRect, GUI.RoundedCorner.Top, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.BottomRound:
					Rectangle rBtnBottomRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnBottomRoundRect, roundRect, GUI.RoundedCorner.Bottom, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.LeftRound:
					Rectangle rBtnLeftRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnLeftRoundRect, roundRect, GUI.RoundedCorner.Left, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.RightRound:
					Rectangle rBtnRightRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnRightRoundRect, roundRect, GUI.RoundedCorner.Right, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.TopLeftRound:
					Rectangle rBtnTopLeftRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnTopLeftRoundRect, roundRect, GUI.RoundedCorner.TopLeft, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.TopRightRound:
					Rectangle rBtnTopRightRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnTopRightRoundRect, roundRect, GUI.RoundedCorner.TopRight, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.BottomLeftRound:
					Rectangle rBtnBottomLeftRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnBottomLeftRoundRect, roundRect, GUI.RoundedCorner.BottomLeft, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
				case ToolBarBtnBorder.BottomRightRound:
					Rectangle rBtnBottomRightRoundRect = new Rectangle(0, 0, this.Width -1, this.Height - 1);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Draw.OutlinedSpecialRoundedRect(g, cBtnFace, RALVONOColor.White, rBtnBottomRightRoundRect, roundRect, GUI.RoundedCorner.BottomRight, true);
					g.SmoothingMode = SmoothingMode.Default;
					break;
			}
		}

		/// <summary>
		/// Sets width, height and corner radius for the current m_Size, applies the size and
		/// returns it. An m_Size outside the four presets keeps the previous values.
		/// </summary>
		private Size SetSizeSettings()
		{
			switch(m_Size)
			{
				case ToolBarBtnSize.Small:
					m_nWidth = 18;
					m_nHeight = 16;
					m_nButtonRadius = 5;	
					break;

				case ToolBarBtnSize.Regular:
					m_nWidth = 34;
					m_nHeight = 31;
					m_nButtonRadius = 15;
					break;

				case ToolBarBtnSize.Middle:
					m_nWidth = 25;
					m_nHeight = 24;
					m_nButtonRadius = 12;
					break;

				case ToolBarBtnSize.Mini:
					m_nWidth = 14;
					m_nHeight = 12;
					m_nButtonRadius = 4;
					break;
			}

			this.Size = new Size(m_nWidth, m_nHeight);
			return this.Size;
		}

		#endregion

        #region Private variables

        private int m_nButtonRadius = 15;
        private int m_nWidth = 34;
        private int m_nHeight = 31;
        private ToolBarBtnBorder m_Border;
        private ToolBarBtnStyle m_Style;
        private ToolBarBtnSize m_Size;
        private bool m_bMouseButtonDown;
        private bool m_bMouseOver;
        private bool m_bChecked;
        private string m_sDataString;
        private Color m_cBtnFace;
        private Image m_DisabledImage;
        private Image m_CheckedImage;
        private bool m_bUserColor;
        private int m_Index = -1;
        private GUI.RALVONOContextMenu m_ContextMenu;
        private Timer m_Timer;
        private bool m_bPermanentClick;

        #endregion Private variables

		#region Public Properties (hiding for databinding)

		/// <summary>
		/// TabIndex, TabStop and ContextMenu are hidden by read-only versions that return fixed
		/// values: 1000, false and null. Code using a base-type reference still reaches the base
		/// properties.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new int TabIndex
		{
			get
			{
				return 1000;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool TabStop
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Hides the framework's ContextMenu; the menu used is the one set through
		/// RALVONOContextMenu.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ContextMenu ContextMenu
		{
			get
			{
				return null;
			}
		}
		#endregion

		#region Public properties

        [Browsable(false)]
		public bool UserColor
		{
			get
			{
				return m_bUserColor;
			}
			set
			{
				m_bUserColor = value;
			}
		}

		/// <summary>
		/// Always stored, but painted only when UserColor is true and NewStyle is off.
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
				m_cBtnFace = value;
				Invalidate();
				Update();
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("The style of the toolbar button.")]
		public ToolBarBtnStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				m_Style = value;
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("The current state of the button.")]
		public bool CheckState
		{
			get
			{
				return m_bChecked;
			}
			set
			{
				m_bChecked = value;
				this.Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("The current size of the button.")]
		public ToolBarBtnSize BtnSize
		{
			get
			{
				return m_Size;
			}
			set
			{
				// Assigning the current preset does nothing, so the size is recomputed only when
				// the value changes.
				if(m_Size != value)
				{
					m_Size = value;
					SetSizeSettings();
				}
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("The disabled image.")]
		public Image DisabledImage
		{
			get
			{
				return m_DisabledImage;
			}
			set
			{
				m_DisabledImage = value;
				Invalidate();
				Update();
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("The checked image.")]
		public Image CheckedImage
		{
			get
			{
				return m_CheckedImage;
			}
			set
			{
				m_CheckedImage = value;
				Invalidate();
				Update();
			}
		}

        public bool PermanentClick
        {
            get { return m_bPermanentClick; }
            set { m_bPermanentClick = value; }
        }

        /// <summary>
        /// Reads and writes the repeat timer's interval directly, in milliseconds.
        /// </summary>
        public int PermanentClickInterval
        {
            get { return m_Timer.Interval; }
            set { m_Timer.Interval = value; }
        }

		public int Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value;
			}
		}

		public string DataString
		{
			get
			{
				return m_sDataString;
			}
			set
			{
				m_sDataString = value;
			}
		}

		[DefaultValue("")]
		[Category("Behavior")]
		[Browsable(false)]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		public GUILibraryLight.GUI.RALVONOContextMenu RALVONOContextMenu
		{
			get
			{
				return this.m_ContextMenu;
			}
			set
			{
				m_ContextMenu = value;
			}
		}

        #endregion

		#region Public static methods

		/// <summary>
		/// Builds a temporary button to read a preset's size, then disposes it. SetSizeSettings is
		/// called directly, so the result is correct even when the preset equals the new button's
		/// initial m_Size.
		/// </summary>
		public static Size GetSize(ToolBarBtnSize eToolBarBtnSize)
		{
			ToolBarBtn tempBtn = new ToolBarBtn();
			tempBtn.BtnSize = eToolBarBtnSize;
			Size sRet = tempBtn.SetSizeSettings();
			tempBtn.Dispose();
			return sRet;
		}
		#endregion
	}
}
