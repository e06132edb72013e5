/*
 * Builds a borderless WinForms window with rounded corners that paints its own caption bar, three
 * caption buttons, an optional help icon and a resize grip in the bottom-right corner, and that
 * moves and resizes itself. The constructor creates the picture-box buttons first and then sets
 * defaults that read them. Load, Resize and Maximize rebuild the window region, the outline path
 * that OnPaint fills and the caption region that places the help icon. The mouse handlers share
 * DragState, ResizeState, ResizeCaptured and mouseOffset: a left press in the caption or the grip
 * captures the mouse, later moves change Location or size, and the release clears the flags. A
 * click on the help icon either shows linked help or raises HelpClicked.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using VelmeTro.Drawing;
using VelmeTro.General;
using VelmeTro.SubControls;
using VelmeTro.GUI;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;

namespace VelmeTro.GUI
{
    /// <summary>
    /// A window that draws all of its chrome itself. The caption, the buttons, the grip and the
    /// help icon are all painted from the fields below, and every layout value comes from the
    /// client size in LMSForm_Resize and CreateWindowRegion. Because the border style is None,
    /// client coordinates and window coordinates are the same, and the drag and resize arithmetic
    /// relies on that.
    /// </summary>
    [ToolboxItem(true)]
    public class LMSForm : ShadowedWindow
    {
        #region events

        /// <summary>
        /// Occurs on click on help icon.
        /// </summary>
        [Category("Action"),
        Browsable(true),
        Description("Event fired if the help icon was clicked.")]
        public event System.EventHandler HelpClicked;

        #endregion

        #region declaration

        /// <summary>
        /// Font int the drawing form.
        /// </summary>
        protected Font m_Font;

        /// <summary>
        /// Height of the captionbar.
        /// </summary>
        protected int m_CaptionHeight;

        /// <summary>
        /// Region of the caption area.
        /// </summary>
        protected Region CaptionRegion;

        /// <summary>
        /// The radius of the rendered edges.
        /// </summary>
        protected int m_nRadius;

        /// <summary>
        /// Space between buttons.
        /// </summary>
        protected int cxSpace;

        /// <summary>
        /// Formats the caption text if the caption is to short.
        /// </summary>
        protected StringFormat sf;

        /// <summary>
        /// Offset of the mouse position while dragging or resizing.
        /// </summary>
        protected System.Drawing.Point mouseOffset = new System.Drawing.Point(0, 0);

        /// <summary>
        /// Set to Color.Transparent in the constructor.
        /// </summary>
        protected Color m_TransparentColor;

        /// <summary>
        /// The rectangle of the caption text.
        /// </summary>
        protected Rectangle RectCaptionText;

        /// <summary>
        /// The resizing area of the resizable form.
        /// </summary>
        protected Rectangle ResizeRect;

        /// <summary>
        /// CaptionRectangle.
        /// </summary>
        protected Rectangle CaptionRect;

        /// <summary>
        /// Contains the actual drag state.
        /// </summary>
        protected bool DragState;

        /// <summary>
        /// Contains the actual resize state.
        /// </summary>
        protected bool ResizeState;

        /// <summary>
        /// Flag if the mouse cursor is on the rester area and the drawing form is resizeable or not.
        /// </summary>
        protected bool ResizeCaptured;

        /// <summary>
        /// Backing field of Resizeable. The mouse handlers read it directly to decide whether the
        /// grip reacts.
        /// </summary>
        protected bool m_bResize;

        /// <summary>
        /// Smallest allowed width in pixels, computed in the constructor and passed on to
        /// MinimumSize.
        /// </summary>
        protected int MinWidth;

        /// <summary>
        /// Backcolor-property.
        /// </summary>
        private bool m_bUseBackColor;

        /// <summary>
        /// Minimize-button.
        /// </summary>
        protected PictureBox MinimizeBtnBox;

        /// <summary>
        /// Maximize-button.
        /// </summary>
        protected PictureBox MaximizeBtnBox;

        /// <summary>
        /// Close-button.
        /// </summary>
        protected PictureBox CloseBtnBox;

        /// <summary>
        /// Represents the text-alignment of the form text (horizontally).
        /// </summary>
        protected StringAlignment m_CaptionTextStringAlignment;

        /// <summary>
        /// Represents the text-alignment of the form text (vertically).
        /// </summary>
        protected StringAlignment m_CaptionTextLineAlignment;
        
        /// <summary>
        /// Font.
        /// </summary>
        protected Font FontCaptionText;

        /// <summary>
        /// Our ContextMenu
        /// </summary>
        private RALVONOContextMenu m_ContextMenu = null;

        /// <summary>
        /// Determines wether a horizontal caption line is drawn or not.
        /// </summary>
        private bool m_bCaptionLine = true;

        /// <summary>
        /// Help image.
        /// </summary>
        private Image m_HelpImage = null;

        /// <summary>
        /// Help rectangle.
        /// </summary>
        private Rectangle m_HelpRect;

        /// <summary>
        /// True if the help icon was pressed.
        /// </summary>
        private bool m_bHelpIcon;

        /// <summary>
        /// True if the mouse is over the help icon.
        /// </summary>
        private bool m_bMouseOver;

        /// <summary>
        /// Linked help.
        /// </summary>
        private LMSHelp m_Help;

        #endregion

        #region constructor

        /// <summary>
        /// Initialization.
        /// </summary>
        public LMSForm()
        {
            // to avoid flickering
            m_nRadius = 20;
            // Together with the OnPaintBackground override, this sends all painting through an
            // off-screen buffer during WM_PAINT, so the frame is drawn in one step.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // This must run before the CloseButton, MaximizeButton and MinimizeButton setters and
            // before MinWidth is computed, because all of them dereference the picture boxes
            // created here.
            CreateFormIcons();
            // InitializeComponent sets Text to "LMSForm" and FormBorderStyle to None. The resource
            // string assigned below overwrites the Text.
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            this.CloseButton = true;
            this.MaximizeButton = true;
            this.MinimizeButton = true;
            this.BackColor = RALVONOColor.GrayWhite;
            this.m_TransparentColor = Color.Transparent;
            this.m_CaptionHeight = 20;
            this.cxSpace = 5;
            this.Text = ResourceObjects.Instance.GetString("Form");
            // The caption hit area is a fixed 20 pixels high across the full client width.
            // LMSForm_Resize recomputes it with the same literal height.
            this.CaptionRect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width, 20);     
            CaptionTextLineAlignment = StringAlignment.Center;
            CaptionTextStringAlignment = StringAlignment.Near;
            FontCaptionText = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
            Font = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
            // The grip hit area is the 15x15 square in the bottom-right corner. For a 300x200 form
            // it is (285,185,15,15).
            ResizeRect = new Rectangle(this.Width - 15, this.Height - 15, 15, 15);
            Resizeable = true;
            // This leaves room for the three 12-pixel buttons, fixed margins and about five
            // characters of caption. With an 8-point font the sum is 9 + 36 + 20 + 20 + 10 + 40 =
            // 135 pixels.
            MinWidth = 9 + (3 * CloseBtnBox.Width) + 20 + 20 + 10 + (5 * (int)Font.Size);
            // The height floor is the caption height plus 10, so 30 pixels with the default
            // caption height of 20.
            this.MinimumSize = new Size(MinWidth, m_CaptionHeight + 10);
            BorderStyle = new Pen(Color.Black);
            m_Help = new LMSHelp();      
        }

        /// <summary>
        /// Initializes the form and connects the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LMSForm";
            this.Text = "LMSForm";
            this.Resize += new System.EventHandler(this.LMSForm_Resize);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LMSForm_MouseDown);
            this.Load += new System.EventHandler(this.LMSForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LMSForm_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LMSForm_MouseMove);
            this.MouseLeave += new System.EventHandler(this.LMSForm_MouseLeave);
            this.Activated += new System.EventHandler(this.LMSForm_Activate);
        }

        /// <summary>
        /// Connect help event with XML doc file.
        /// </summary>
        /// <param name="Navigator"></param>
        public void LinkHelp(string Navigator)
        {
            // After linking, a help-icon click shows m_Help instead of raising HelpClicked,
            // because SendHelpClickedEvent checks m_Help.Nav.
            m_Help.Link(Navigator);
            // Turns the icon on. Its setter repaints, so DrawHelpIcon runs and sets the hit
            // rectangle m_HelpRect.
            this.HelpIcon = true;
        }

        #endregion

        #region properties

        /// <summary>
        /// The window border.
        /// </summary>
        [
        System.ComponentModel.Browsable(false),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
        System.ComponentModel.Bindable(true)
        ]
        public new System.Windows.Forms.FormBorderStyle FormBorderStyle
        {
            // The getter always reports None, whatever value was assigned. The setter still
            // forwards the value to the base form, and the designer does not serialize this
            // property.
            get { return System.Windows.Forms.FormBorderStyle.None; }
            // InitializeComponent uses this setter to actually remove the native border.
            set { base.FormBorderStyle = value; }
        }

        /// <summary>
        /// Backcolor of the main panel.
        /// </summary>
        public override Color BackColor
        {
            // Always returns RALVONOColor.MainPanel, so assigning BackColor has no visible effect on
            // what this getter returns. OnPaintBackground and UseBackColor both read this value.
            get { return RALVONOColor.MainPanel; }
        }

        /// <summary>
        /// Forecolor of the text.
        /// </summary>
        public override Color ForeColor
        {
            // The getter always returns this fixed color. OnPaint passes it through
            // RALVONOColor.GetColor to get the caption text color.
            get { return RALVONOColor.TextColor; }
        }

        /// <summary>
        /// Font of text
        /// </summary>
        public override Font Font
        {
            get
            {
                // Every read goes through GUIRender.GetFont, so the font in use can differ from
                // the one assigned. The MinWidth calculation in the constructor reads its Size
                // from here.
                return GUIRender.GetFont(base.Font);
            }
        }
        
        #endregion

        #region events

        /// <summary>
        /// Creates a route for the shadow.
        /// </summary>
        /// <returns></returns>
        protected override GraphicsPath PreparePath()
        {
            // The outline has the same corner radius as the window region (m_nRadius, 20 by
            // default) and is built fresh from the current client rectangle on each call.
            return VelmeTro.General.Regions.PathOfRoundedRect(this.ClientRectangle, new Size(m_nRadius, m_nRadius));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // base.OnMouseMove raises MouseMove, so LMSForm_MouseMove (drag, resize, grip hover)
            // runs before the help-icon hover check below.
            base.OnMouseMove(e);

            bool onKHMButton = false;

            // m_HelpRect stays empty until DrawHelpIcon has painted the icon once. An empty
            // rectangle contains no point, so there is no hover effect before that.
            if (m_HelpRect.Contains(e.X, e.Y))
            {
                onKHMButton = true;
            }

            // The cursor changes only on the transition into the icon, so repeated moves inside it
            // do not reassign Cursor.
            if (!m_bMouseOver)
            {
                if (onKHMButton)
                {
                    m_bMouseOver = true;

                    this.Cursor = Cursors.Hand;
                }
            }

            // On the transition out of the icon, the cursor goes back to the default.
            if (m_bMouseOver && !onKHMButton)
            {
                m_bMouseOver = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fires the help event if the help icon was clicked.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base call raises MouseDown first, so LMSForm_MouseDown may start a drag before
            // the help check runs. The help icon sits inside the 20-pixel caption band, so a click
            // on it is also a caption press.
            base.OnMouseDown(e);

            // All three must hold: the icon is enabled, the point lies in the last painted icon
            // rectangle, and the button is the left one.
            if (m_bHelpIcon && m_HelpRect.Contains(e.X, e.Y) && e.Button == MouseButtons.Left)
            {
                SendHelpClickedEvent();
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Renders the window region.
        /// </summary>
        private void CreateWindowRegion()
        {
            // Rebuilds three shapes from the current client rectangle: the outline path that
            // OnPaint reads through GetPath, the window Region that clips the form, and
            // CaptionRegion, whose bounds DrawHelpIcon uses to place the icon. It must run again
            // whenever the size changes, or the clip and the painted outline will not match the
            // form.
            CaptionRegion = new Region();
            Rectangle rect = this.ClientRectangle;
            // When GUIRender.NoWindowsTitleBar is set, only the bottom corners are rounded and the
            // top edge stays square.
            if (GUIRender.NoWindowsTitleBar)
            {
                SetPath(VelmeTro.General.Regions.PathOfSpecialRoundedRect(rect, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom));
                this.Region = VelmeTro.General.Regions.RegionOfSpecialRoundedRect(rect, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom);
            }
            else
            {
                SetPath(VelmeTro.General.Regions.PathOfRoundedRect(rect, new Size(m_nRadius, m_nRadius)));
                this.Region = VelmeTro.General.Regions.RegionOfRoundedRect(rect, new Size(m_nRadius, m_nRadius));
            }
            // The caption rectangle is inset by one pixel on the left, right and top, and its
            // height is m_CaptionHeight - 1 (19 by default), so it stays inside the border line.
            Rectangle CaptionRectangle = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, m_CaptionHeight - 1);
            // Only the top corners of the caption are rounded, so that it meets the body of the
            // window along a straight edge.
            CaptionRegion = VelmeTro.General.Regions.RegionOfSpecialRoundedRect(CaptionRectangle, new Size(m_nRadius, m_nRadius), RoundedCorner.Top);
        }

        /// <summary>
        /// Creates the icons of the window.
        /// </summary>
        protected void CreateFormIcons()
        {
            // The three 12x12 boxes are anchored to the top right. The locations set here are
            // provisional, because LMSForm_Resize computes them again from the client width and
            // cxSpace.
            this.MinimizeBtnBox = new System.Windows.Forms.PictureBox();
            this.MaximizeBtnBox = new System.Windows.Forms.PictureBox();
            this.CloseBtnBox = new System.Windows.Forms.PictureBox();
            // 
            // CloseBtnBox
            // 
            this.CloseBtnBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.CloseBtnBox.Cursor = System.Windows.Forms.Cursors.Hand;
            // The close box sits cxSpace + 16 pixels left of the right edge and 5 pixels below the
            // top.
            this.CloseBtnBox.Location = new System.Drawing.Point(this.ClientRectangle.Width - cxSpace - 16, ClientRectangle.Top + 5);
            this.CloseBtnBox.Name = "CloseBtnBox";
            this.CloseBtnBox.Size = new System.Drawing.Size(12, 12);
            this.CloseBtnBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CloseBtnBox.TabIndex = 6;
            this.CloseBtnBox.TabStop = false;
            this.CloseBtnBox.Click += new System.EventHandler(this.CloseBtnBox_Click);
            this.CloseBtnBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CloseBtnBox_MouseMove);
            this.CloseBtnBox.MouseLeave += new System.EventHandler(this.CloseBtnBox_MouseLeave);
            this.CloseBtnBox.Paint += new System.Windows.Forms.PaintEventHandler(this.CloseBtnBox_Paint);

            // 
            // MaximizeBtnBox
            // 
            this.MaximizeBtnBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            // The maximize box is placed one gap (cxSpace) to the left of the close box.
            this.MaximizeBtnBox.Location = new System.Drawing.Point(CloseBtnBox.Left - cxSpace - this.MaximizeBtnBox.Width, ClientRectangle.Top + 5);
            this.MaximizeBtnBox.Name = "MaximizeBtnBox";
            this.MaximizeBtnBox.Size = new System.Drawing.Size(12, 12);
            this.MaximizeBtnBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MaximizeBtnBox.TabIndex = 5;
            this.MaximizeBtnBox.TabStop = false;
            this.MaximizeBtnBox.Click += new System.EventHandler(this.MaximizeBtnBox_Click);
            this.MaximizeBtnBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MaximizeBtnBox_MouseMove);
            this.MaximizeBtnBox.MouseLeave += new System.EventHandler(this.MaximizeBtnBox_MouseLeave);
            this.MaximizeBtnBox.Paint += new System.Windows.Forms.PaintEventHandler(this.MaximizeBtnBox_Paint);

            // 
            // MinimizeBtnBox
            // 
            this.MinimizeBtnBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            // The minimize box is placed one more gap to the left of the maximize box.
            this.MinimizeBtnBox.Location = new System.Drawing.Point(MaximizeBtnBox.Left - cxSpace - this.MinimizeBtnBox.Width, ClientRectangle.Top + 5);
            this.MinimizeBtnBox.Name = "MinimizeBtnBox";
            this.MinimizeBtnBox.Size = new System.Drawing.Size(12, 12);
            this.MinimizeBtnBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MinimizeBtnBox.TabIndex = 4;
            this.MinimizeBtnBox.TabStop = false;
            this.MinimizeBtnBox.Click += new System.EventHandler(this.MinimizeBtnBox_Click);
            this.MinimizeBtnBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MinimizeBtnBox_MouseMove);
            this.MinimizeBtnBox.MouseLeave += new System.EventHandler(this.MinimizeBtnBox_MouseLeave);
            this.MinimizeBtnBox.Paint += new System.Windows.Forms.PaintEventHandler(this.MinimizeBtnBox_Paint);
            // Adding the boxes as child controls lets them get their own Paint, Click and hover
            // events, handled further down.
            this.Controls.Add(this.CloseBtnBox);
            this.Controls.Add(this.MaximizeBtnBox);
            this.Controls.Add(this.MinimizeBtnBox);
            // The help bitmap is loaded once here. DrawHelpIcon draws nothing while this is null.
            m_HelpImage = (System.Drawing.Image)ResourceObjects.Instance.GetBitmap("Help");
        }

        /// <summary>
        /// Fires the HelpClicked event.
        /// </summary>
        private void SendHelpClickedEvent()
        {
            // Linked help takes priority. HelpClicked is raised only when no navigator has been
            // linked through LinkHelp.
            if (m_Help.Nav != null)
            {
                m_Help.Show();
            }
            else
            {
                // Nothing happens when there are no subscribers.
                if (HelpClicked != null)
                {
                    HelpClicked(this, new EventArgs());
                }
            }
        }

        #endregion

        #region event methods

        /// <summary>
        /// Sets the resizable-area and moves the buttons if the form was resized.
        /// </summary>
        private void LMSForm_Resize(object sender, EventArgs e)
        {
            // Keeps the drag hit area in line with the new width. The height stays at the literal
            // 20.
            this.CaptionRect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width, 20);
            // Form size is used rather than client size. The two are equal for this borderless
            // form.
            this.ResizeRect = new Rectangle(this.Width - 15, this.Height - 15, 15, 15);
            // Buttons are laid out from the right edge. At width 300 with cxSpace 5: close at x =
            // 300 - 5 - 16 = 279, maximize at 279 - 5 - 12 = 262, minimize at 262 - 5 - 12 = 245,
            // all at y = 5.
            this.CloseBtnBox.Location = new System.Drawing.Point(this.ClientRectangle.Width - cxSpace - 16, ClientRectangle.Top + 5);
            this.MaximizeBtnBox.Location = new System.Drawing.Point(CloseBtnBox.Left - cxSpace - this.MaximizeBtnBox.Width, ClientRectangle.Top + 5);
            this.MinimizeBtnBox.Location = new System.Drawing.Point(MaximizeBtnBox.Left - cxSpace - this.MinimizeBtnBox.Width, ClientRectangle.Top + 5);
            // Resets each box to 12x12 if any layout change altered its size. The drawing in the
            // button Paint handlers assumes that size.
            if (CloseBtnBox.Size.Width != 12 || CloseBtnBox.Height != 12)
            {
                CloseBtnBox.Size = new Size(12, 12);
            }
            if (MaximizeBtnBox.Size.Width != 12 || MaximizeBtnBox.Height != 12)
            {
                MaximizeBtnBox.Size = new Size(12, 12);
            }
            if (MinimizeBtnBox.Size.Width != 12 || MinimizeBtnBox.Height != 12)
            {
                MinimizeBtnBox.Size = new Size(12, 12);
            }
            // The region and the outline path depend on the new client size, so they are rebuilt
            // last, after the hit areas.
            CreateWindowRegion();
        }
        /// <summary>
        /// Renders the form.
        /// </summary>
        private void LMSForm_Load(object sender, EventArgs e)
        {
            // The first region and path are built here rather than in the constructor, using the
            // size the form has when it loads.
            CreateWindowRegion();
        }

        /// <summary>
        /// Starts the draging, resizing, shadowing if the mousebutton was pressed.
        /// </summary>
        private void LMSForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press in the caption band starts a drag. The negated client point is stored
            // so that the move handler can subtract it from screen coordinates.
            if (e.Button == MouseButtons.Left && CaptionRect.Contains(e.X, e.Y))
            {
                this.mouseOffset.X = -e.X;
                this.mouseOffset.Y = -e.Y;
                this.DragState = true;
                // Capturing the mouse keeps MouseMove and MouseUp coming to this form even when
                // the cursor leaves it during a fast drag.
                this.Capture = true;

                if (this.Shadow)
                {
                    // The shadow is hidden during the drag and shown again in LMSForm_MouseUp,
                    // which checks the same Shadow flag.
                    this.HideShadow();
                }
            }

            // A left press on the grip starts a resize, but only while Resizeable is on.
            if (e.Button == MouseButtons.Left && ResizeRect.Contains(e.X, e.Y) && m_bResize)
            {
                this.mouseOffset.X = -e.X;
                this.mouseOffset.Y = -e.Y;
                this.ResizeState = true;
                Cursor.Current = Cursors.SizeNWSE;
                this.Capture = true;

                if (this.Shadow)
                {
                    this.HideShadow();
                }
            }
        }

        /// <summary>
        /// Represents the drawing item beheaviour when the mouse is moved over it.
        /// </summary>
        private void LMSForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering over the grip with the left button up marks it as captured, which makes
            // OnPaint draw the white highlight. This handler itself repaints only while resizing,
            // so the highlight appears at the next paint.
            if (e.Button != MouseButtons.Left && this.ResizeRect.Contains(e.X, e.Y) && m_bResize)
            {
                Cursor.Current = Cursors.SizeNWSE;
                this.ResizeCaptured = true;
            }
            else
            {
                this.ResizeCaptured = false;
            }

            if (DragState)
            {
                // The new Location is the screen cursor minus the grab point. For a press at
                // client (30,8) and a cursor now at screen (500,300), the form moves to (470,292).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.ResizeCaptured = true;
                this.Location = mousePos;
            }

            if (ResizeState)
            {
                // Grows or shrinks by the distance between the cursor and the right and bottom
                // client edges. At width 300 with the cursor at client x = 320, the width becomes
                // 320. MinimumSize stops it from shrinking below the floor set in the constructor.
                this.Width = (this.Width + (e.X - this.ClientRectangle.Right));
                this.Height = (this.Height + (e.Y - this.ClientRectangle.Bottom));
                this.ResizeCaptured = true;
                // The repaint is immediate, so the grip and the outline follow the new size while
                // the mouse moves.
                this.Invalidate();
                this.Update();
            }
        }

        /// <summary>
        /// Activate window if mouse is moved over it.
        /// </summary>
        private void LMSForm_Activate(object sender, System.EventArgs e)
        {
            // activate window
            this.Activate();
            // Update forces any pending paint to run before the handler returns.
            this.Update();
        }

        /// <summary>
        /// Resetting if mouse left the window.
        /// </summary>
        private void LMSForm_MouseLeave(object sender, EventArgs e)
        {
            // Clears the grip hover flag when the cursor leaves the form. OnPaint reads this flag.
            this.ResizeCaptured = false;
        }

        /// <summary>
        /// End of resizing and draging.
        /// </summary>
        private void LMSForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Any left release ends both drag and resize and gives the mouse capture back.
            if (e.Button == MouseButtons.Left)
            {
                this.Capture = false;
                this.DragState = false;
                this.ResizeState = false;
                Cursor.Current = Cursors.Default;

                if (this.Shadow)
                {
                    // Shows again the shadow that was hidden on the left press in
                    // LMSForm_MouseDown.
                    this.ShowShadow();
                }
            }

            // The right-click menu comes only from RALVONOContextMenu and opens at the client
            // point of the release. The standard ContextMenu property always returns null.
            if (e.Button == MouseButtons.Right && m_ContextMenu != null)
            {
                m_ContextMenu.Show(this, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Handles the Clicked-event of the MinimizeBtnBox.
        /// </summary>
        private void MinimizeBtnBox_Click(object sender, EventArgs e)
        {
            // Minimizing works even when Resizeable is false. Only Maximize checks that flag.
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Switches between the maximized and the normal window state.
        /// </summary>
        public void Maximize()
        {
            // Does nothing when the form is not resizable, so the maximize button has no effect
            // then.
            if (Resizeable)
            {
                // Any state other than Normal, including Minimized, falls through to Normal.
                if (WindowState == FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Maximized;
                    // The region and path are rebuilt right away for the new size.
                    CreateWindowRegion();
                }
                else
                {
                    WindowState = FormWindowState.Normal;
                    CreateWindowRegion();
                }
            }
        }
        /// <summary>
        /// Handles the Clicked-event of the MaximizeBtnBox.
        /// </summary>
        private void MaximizeBtnBox_Click(object sender, EventArgs e)
        {
            Maximize();
        }
        /// <summary>
        /// Handles the Clicked-event of the CloseBtnBox.
        /// </summary>
        private void CloseBtnBox_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Changes the appearance of the minimize-button if the mouse is over it.
        /// </summary>
        private void MinimizeBtnBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Draws a hover frame directly onto the form surface, outside the paint cycle. The
            // frame is 2 pixels up and left of the button and 3 pixels larger, so bounds
            // (245,5,12,12) become (243,3,15,15). The next repaint of the form erases it.
            RALVONOColor currentColor = new RALVONOColor(this.Enabled);
            Rectangle MinimizeBtnBox = this.MinimizeBtnBox.Bounds;
            MinimizeBtnBox.Location = new Point(MinimizeBtnBox.Location.X - 2, MinimizeBtnBox.Location.Y - 2);
            MinimizeBtnBox.Size = new Size(MinimizeBtnBox.Size.Width + 3, MinimizeBtnBox.Size.Height + 3);
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                Draw.RoundedRectangle(g, currentColor.GetWhite(), 1, MinimizeBtnBox, new Size(4, 4));
            }
        }

        /// <summary>
        /// Changes the appearance of the maximize-button if the mouse is over it.
        /// </summary>
        private void MaximizeBtnBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hover frame as for the minimize box, drawn around the maximize box's bounds in
            // form coordinates.
            RALVONOColor currentColor = new RALVONOColor(this.Enabled);
            Rectangle MaximizeBtnBox = this.MaximizeBtnBox.Bounds;
            MaximizeBtnBox.Location = new Point(MaximizeBtnBox.Location.X - 2, MaximizeBtnBox.Location.Y - 2);
            MaximizeBtnBox.Size = new Size(MaximizeBtnBox.Size.Width + 3, MaximizeBtnBox.Size.Height + 3);
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                Draw.RoundedRectangle(g, currentColor.GetWhite(), 1, MaximizeBtnBox, new Size(4, 4));
            }
        }

        /// <summary>
        /// Changes the appearance of the close-button if the mouse is over it.
        /// </summary>
        private void CloseBtnBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hover frame, drawn around the close box.
            RALVONOColor currentColor = new RALVONOColor(this.Enabled);
            Rectangle CloseBtnBox = this.CloseBtnBox.Bounds;
            CloseBtnBox.Location = new Point(CloseBtnBox.Location.X - 2, CloseBtnBox.Location.Y - 2);
            CloseBtnBox.Size = new Size(CloseBtnBox.Size.Width + 3, CloseBtnBox.Size.Height + 3);
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                Draw.RoundedRectangle(g, currentColor.GetWhite(), 1, CloseBtnBox, new Size(4, 4));
            }
        }

        /// <summary>
        /// Changes the appearance back to normal if mouse leaves the minimize-button.
        /// </summary>
        private void MinimizeBtnBox_MouseLeave(object sender, EventArgs e)
        {
            // Invalidate followed by Update repaints the form at once and erases the hover frame
            // drawn by the MouseMove handler.
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Changes the appearance back to normal if mouse leaves the maximize-button.
        /// </summary>
        private void MaximizeBtnBox_MouseLeave(object sender, EventArgs e)
        {
            // Erases the maximize hover frame in the same way.
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Changes the appearance back to normal if mouse leaves the close-button.
        /// </summary>
        private void CloseBtnBox_MouseLeave(object sender, EventArgs e)
        {
            // Erases the close hover frame in the same way.
            this.Invalidate();
            this.Update();
        }

        #endregion

        #region public properties

        /// <summary>
        /// Sets resizing activate.
        /// </summary>
        [
        Browsable(true),
        DefaultValue(true),
        Description("Sets panel resizable or not"),
        Category("LMSProperties")
        ]
        public bool Resizeable
        {
            get { return m_bResize; }
            // The repaint adds or removes the grip triangle. The mouse handlers read the backing
            // field and stop or start reacting to the grip immediately.
            set { m_bResize = value; this.Invalidate(); }
        }
        
        /// <summary>
        /// Text alignment of the caption text (horizontally).
        /// </summary>
        public StringAlignment CaptionTextStringAlignment
        {

            get { return m_CaptionTextStringAlignment; }
            // Read in OnPaint, where it chooses one of two caption text layouts and sets
            // StringFormat.Alignment.
            set { m_CaptionTextStringAlignment = value; }
        }

        /// <summary>
        /// Text alignment of the caption text (vertically).
        /// </summary>
        public StringAlignment CaptionTextLineAlignment
        {
            get { return m_CaptionTextLineAlignment; }
            // Read in OnPaint as StringFormat.LineAlignment. The constructor sets it to Center.
            set { m_CaptionTextLineAlignment = value; }
        }

        /// <summary>
        /// Font of the caption text.
        /// </summary>
        [
        Category("LMSProperties"),
        Browsable(true),
        Description("Sets the font of the Caption Text")
        ]
        public Font FontCaption
        {
            get { return this.FontCaptionText; }
            // The setter repaints so that the new font shows at once. OnPaint draws the caption
            // with this font, while the inherited Font property is only used for MinWidth.
            set { this.FontCaptionText = value; this.Invalidate(); }
        }

        /// <summary>
        /// Flag if a minimize-button is drawn.
        /// </summary>
        [
        Category("LMSProperties"),
        Browsable(true),
        Description("Has a minimize button or not")
        ]
        public bool MinimizeButton
        {
            // The getter reports Enabled, while the setter changes both Enabled and Visible.
            // DrawHelpIcon reads this value to decide how far left the help icon goes.
            get { return this.MinimizeBtnBox.Enabled; }
            set { this.MinimizeBtnBox.Enabled = value; this.MinimizeBtnBox.Visible = value; this.MinimizeBtnBox.Invalidate(); }
        }

        /// <summary>
        /// Flag if a maximize-button is drawn.
        /// </summary>
        [
        Category("LMSProperties"),
        Browsable(true),
        Description("Has a maximize button or not")
        ]
        public bool MaximizeButton
        {
            get { return this.MaximizeBtnBox.Enabled; }
            set { this.MaximizeBtnBox.Enabled = value; this.MaximizeBtnBox.Visible = value; this.MaximizeBtnBox.Invalidate(); }
        }

        /// <summary>
        /// Show current Backcolor or not.
        /// </summary>
        [
        Category("LMSProperties"),
        Browsable(true),
        Description("Use the BackColor property, or use default settings.")
        ]
        public bool UseBackColor
        {
            get { return m_bUseBackColor; }
            // When true, OnPaint fills the body with BackColor instead of the default gray-white.
            // BackColor always returns RALVONOColor.MainPanel.
            set { m_bUseBackColor = value; this.Invalidate(); this.Update(); }
        }

        /// <summary>
        /// Draws a horizontal line at the title bar or not.
        /// </summary>
        [
        Category("LMSProperties"),
        Browsable(true),
        Description("Draw the caption line, or not.")
        ]
        public bool DrawCaptionLine
        {
            get { return m_bCaptionLine; }
            // Controls the coral line drawn at y = m_CaptionHeight below the caption.
            set { m_bCaptionLine = value; this.Invalidate(); this.Update(); }
        }

        /// <summary>
        /// Flag if the close-button is drawn.
        /// </summary>
        [
        Category("LMSProperties"),
        Browsable(true),
        Description("Has a close button or not")
        ]
        public bool CloseButton
        {
            get { return this.CloseBtnBox.Enabled; }
            // Same pattern as MinimizeButton: Enabled and Visible together. It also shifts where
            // the help icon is placed.
            set { this.CloseBtnBox.Enabled = value; this.CloseBtnBox.Visible = value; this.CloseBtnBox.Invalidate(); }
        }

        /// <summary>
        /// Determines wether the floating panel has a question mark symbol or not.
        /// </summary>
        [
        Category("ControlPanel"),
        Browsable(true),
        Description("Determines wether the floating panel has a question mark symbol or not.")
        ]
        public bool HelpIcon
        {
            get { return m_bHelpIcon; }
            // Also controls clicks: OnMouseDown fires the help action only while this is true.
            set { m_bHelpIcon = value; this.Invalidate(); this.Update(); }
        }

        /// <summary>
        /// Gets or sets the RALVONOContextMenu associated with the control.
        /// </summary>
        [
        Category("Behavior"),
        DefaultValue(""),
        Description("Gets or sets the RALVONOContextMenu associated with the control."),
        Browsable(false)
        ]
        public RALVONOContextMenu RALVONOContextMenu
        {
            // No copy is made. The menu assigned here is the one shown on right-click release.
            set { m_ContextMenu = value; }
            get { return m_ContextMenu; }
        }

        /// <summary>
        /// Hides the standard ContextMenu; use RALVONOContextMenu instead.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new ContextMenu ContextMenu
        {
            // Always returns null. Right-click menus go through RALVONOContextMenu instead.
            get { return null; }
        }
 
        #endregion

        #region drawing


        /// <summary>
        /// Rendering the floating panel.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint order: dark fill of the outline path, border pen, outlined gray-white body,
            // BlackBlue outline, caption line, caption text, resize grip, help icon. Each later
            // step draws over the earlier ones.
            try
            {
                RALVONOColor currentColor = new RALVONOColor(this.Enabled);
                Graphics gr = e.Graphics;
                // The path comes from CreateWindowRegion through SetPath, so it matches the
                // current size only after Load or Resize has run.
                GraphicsPath path = GetPath();               
                
                gr.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;

                Rectangle rect = this.ClientRectangle;
                // A fixed dark blue fills the outline first. The body rectangle drawn next covers
                // it except at the edges.
                Brush b1 = new SolidBrush(Color.FromArgb(56, 75, 112));

                gr.FillPath(b1, path);

                Color BlackBlue = currentColor.GetBlackBlue();
                Color GrayWhite = currentColor.GetGrayWhite();
                Color CoralRed = currentColor.GetCoralRed();
                Color TextColor = currentColor.GetColor(this.ForeColor);

                // With UseBackColor on, the body fill takes the BackColor getter's value instead
                // of the state-dependent gray-white.
                if (m_bUseBackColor)
                {
                    GrayWhite = this.BackColor;
                }

                gr.SmoothingMode = SmoothingMode.AntiAlias;
                
                // BorderStyle is the Pen assigned in the constructor, which is black by default.
                gr.DrawPath(this.BorderStyle, path);

                // The rectangle is one pixel smaller in width and height, so its right and bottom
                // outline stays inside the clipped region.
                Draw.OutlinedRoundedRectangle(gr, GrayWhite, BlackBlue,
                    new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1), new Size(m_nRadius, m_nRadius));

                Pen bl = new Pen(BlackBlue);
                gr.DrawPath(bl, path);

                if (m_bCaptionLine)
                {
                    Pen cr = new Pen(CoralRed);
                    // The line runs from x + 1 to Right - 2 at the caption height, which is y = 20
                    // by default.
                    gr.DrawLine(cr, rect.X + 1, rect.Y + m_CaptionHeight, rect.Right - 2, rect.Y + m_CaptionHeight);
                }
                   
                this.RectCaptionText = new Rectangle();
                Brush b2 = new SolidBrush(TextColor);

                //Draws the shortened caption text
                sf = new StringFormat();
                // Ellipsis trimming together with LineLimit shortens a caption that is too long to
                // "..." and never draws a partial line.
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.LineLimit;
                sf.LineAlignment = this.m_CaptionTextLineAlignment;
                sf.Alignment = this.m_CaptionTextStringAlignment;

                // For Near and Far, the text box starts 10 pixels in and its width is reduced by
                // 29 + 3 * 13 = 68 pixels to stay clear of the buttons. At width 300 it is 232
                // pixels wide, 18 high, at y = 3.
                if (m_CaptionTextStringAlignment == StringAlignment.Far || m_CaptionTextStringAlignment == StringAlignment.Near)
                {
                    RectCaptionText.Location = new Point(rect.X + 10, rect.Y + 3);
                    RectCaptionText.Size = new Size(rect.Width - 29 - 3 * 13, m_CaptionHeight - 2);
                }

                else if (m_CaptionTextStringAlignment == StringAlignment.Center)
                {
                    // Centered text uses a symmetric margin of 15 pixels on each side, so it may
                    // run under the caption buttons.
                    RectCaptionText.Location = new Point(rect.X + 15, rect.Y + 3);
                    RectCaptionText.Size = new Size(rect.Width - 30, m_CaptionHeight - 2);
                }
                // Any other alignment value leaves RectCaptionText empty.
                gr.DrawString(this.Text, this.FontCaption, b2, RectCaptionText, sf);

                if (this.Resizeable)
                {
                    gr.SmoothingMode = SmoothingMode.Default;
                    //Drawing the resizeable-box.
                    Point tpAngle = new Point(this.ClientRectangle.Right - 7, this.ClientRectangle.Bottom - 7);
                    Point secondPoint = new Point(tpAngle.X, tpAngle.Y - 6);
                    Point thirdPoint = new Point(tpAngle.X - 6, tpAngle.Y);

                    Point[] locationPoint = { tpAngle, secondPoint, thirdPoint };
                    gr.FillPolygon(new SolidBrush(currentColor.GetBlackBlue()), locationPoint);

                    // A parallel line one pixel up and left of the hypotenuse, from (292,186) to
                    // (286,192) in the 300x200 example.
                    Point tp = new Point(secondPoint.X - 1, secondPoint.Y - 1);
                    Point tp2 = new Point(thirdPoint.X - 1, thirdPoint.Y - 1);
                    gr.DrawLine(new Pen(currentColor.GetBlackBlue()), tp, tp2);

                    if (this.ResizeCaptured)
                    {
                        // The hover highlight is a larger white triangle around the grip. In the
                        // 300x200 example its points are (294,194), (294,182) and (282,194).
                        Point hlp = new Point(tpAngle.X + 1, tpAngle.Y + 1);
                        Point hlp2 = new Point(tp.X + 2, tp.Y - 4);
                        Point hlp3 = new Point(tp2.X - 4, tp2.Y + 2);
                        Point[] points = {hlp, hlp2, hlp3};
                        gr.DrawPolygon(new Pen(currentColor.GetWhite(), 1), points);
                    }
                }
                // The help icon is drawn last so that it sits on top of the caption. DrawHelpIcon
                // also updates the click and hover rectangle.
                if (HelpIcon)
                {
                    DrawHelpIcon(gr);
                }
            }
            catch (Exception)
            {
                //temporary for shutdown errors
            }
            
        }

        /// <summary>
        /// Manages the actions of the form to be resized.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // base.OnResize raises the Resize event, which runs LMSForm_Resize and relays out
            // everything.
            base.OnResize(e);
        }
        
        //Removes the Flicker of the Control.
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The whole client rectangle is filled with BackColor and the base method is not
            // called. The window Region clips away the parts outside the rounded corners.
            Graphics g = pevent.Graphics;
            using (SolidBrush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, ClientRectangle);
            }
        }
        
        /// <summary>
        /// Draws the minimize-button.
        /// </summary>
        private void MinimizeBtnBox_Paint(object sender, PaintEventArgs e)
        {
            // Button Paint handlers draw in the box's own coordinates. GUIRender.NewStyle switches
            // the stroke between gray-white and BlackBlue.
            Graphics g = e.Graphics;
            RALVONOColor currentColor = new RALVONOColor(this.Enabled);
            Rectangle rect = new Rectangle(this.MinimizeBtnBox.ClientRectangle.X, this.MinimizeBtnBox.ClientRectangle.Y, this.MinimizeBtnBox.ClientRectangle.Width - 1,
            this.MinimizeBtnBox.ClientRectangle.Height - 1);
            Draw.RoundedRectangle(g, GUIRender.NewStyle ? RALVONOColor.GrayWhite : currentColor.GetBlackBlue(), rect, new Size(4, 4));
            // A 2-pixel bar near the bottom, from x = 2 to x = 8, marks minimize.
            g.DrawLine(new Pen(GUIRender.NewStyle ? RALVONOColor.GrayWhite : currentColor.GetBlackBlue(), 2), new Point(rect.Left + 2, rect.Bottom - 2), new Point(rect.Left + 8, rect.Bottom - 2));
        }
        /// <summary>
        /// Draws the maximize-button.
        /// </summary>
        private void MaximizeBtnBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            RALVONOColor currentColor = new RALVONOColor(this.Enabled);
            GraphicsPath path = new GraphicsPath();
            Rectangle rect = new Rectangle(this.MaximizeBtnBox.ClientRectangle.X, this.MaximizeBtnBox.ClientRectangle.Y, this.MaximizeBtnBox.ClientRectangle.Width - 1,
                this.MaximizeBtnBox.ClientRectangle.Height - 1);
            // The outline of the maximize symbol, drawn in the same color choice as minimize.
            Draw.RoundedRectangle(g, GUIRender.NewStyle ? RALVONOColor.GrayWhite : currentColor.GetBlackBlue(), rect, new Size(4, 4));
            Rectangle helper = new Rectangle(rect.Location, rect.Size);
            // A 3-pixel-high band at the top, rounded at the top corners, forms the title strip of
            // the window symbol. The helper returns the path it filled so that the path can be
            // outlined next.
            helper.Height = 3;
            path = Draw.SpecialFillRoundedRect(g, GUIRender.NewStyle ? RALVONOColor.GrayWhite : currentColor.GetBlackBlue(), helper, new Size(4, 4), RoundedCorner.Top);
            Pen pen = new Pen(currentColor.GetBlackBlue());
            try
            {
                // The band path is outlined in BlackBlue whichever style is active. The pen is
                // disposed in the finally block even if drawing throws.
                g.DrawPath(pen, path);
            }
            finally
            {
                if (pen != null)
                {
                    ((System.IDisposable)(pen)).Dispose();
                }
            }
            path.Dispose();
        }
        /// <summary>
        /// Draws the close-button.
        /// </summary>
        private void CloseBtnBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            RALVONOColor currentColor = new RALVONOColor(this.Enabled);
            // Both boxes are kept at 12x12, so this is the rectangle (0,0) to (11,11) used for the
            // two diagonals.
            Rectangle rect = new Rectangle(this.MaximizeBtnBox.ClientRectangle.X, this.MaximizeBtnBox.ClientRectangle.Y, this.MaximizeBtnBox.ClientRectangle.Width - 1,
                this.MaximizeBtnBox.ClientRectangle.Height - 1);
            Pen pen = new Pen(GUIRender.NewStyle ? RALVONOColor.GrayWhite : currentColor.GetBlackBlue(), 2);
            try
            {
                // Two 2-pixel diagonals from corner to corner form the X.
                g.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Bottom);
                g.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Top);
            }
            finally
            {
                if (pen != null)
                {
                    ((System.IDisposable)(pen)).Dispose();
                }
            }
        }

        /// <summary>
        /// Draws a question mark in the frame.
        /// </summary>
        private void DrawHelpIcon(Graphics g)
        {
            // Both the bitmap and the flag must be present. OnPaint already checks HelpIcon, so
            // the inner test repeats it.
            if (m_HelpImage != null)
            {
                if (m_bHelpIcon)
                {
                    RALVONOColor currentColor = new RALVONOColor(this.Enabled);
                
                    // The icon is positioned from the bounds of CaptionRegion, which
                    // CreateWindowRegion rebuilds on each resize.
                    RectangleF cCaptionRectangle = this.CaptionRegion.GetBounds(g);

                    // The left offset from the caption's right edge starts at 20 pixels and grows
                    // by 19 for each button whose Enabled flag is set. With all three it is 20 +
                    // 57 = 77, so the icon sits 77 pixels left of the caption's right bound.
                    int subtrcValue = 20;

                    if (CloseButton)
                    {
                        subtrcValue += 19;
                    }

                    if (MaximizeButton)
                    {
                        subtrcValue += 19;
                    }

                    if (MinimizeButton)
                    {
                        subtrcValue += 19;
                    }
 
                    // The circle is 14x14 and sits 3 pixels below the caption's top.
                    Rectangle rect = new Rectangle((int)cCaptionRectangle.Right - subtrcValue, (int)cCaptionRectangle.Y + 3, 14, 14);

                    GraphicsPath path = new GraphicsPath();
                    path.AddEllipse(rect);
                    // The shadow is rendered before the circle is filled, so it shows only at the
                    // bottom-right edges.
                    VelmeTro.Drawing.Shadow shadow = new VelmeTro.Drawing.Shadow(path, VelmeTro.Drawing.Shadow.ShadowStyle.BottomRight);
                    shadow.Enabled = this.Enabled;
                    shadow.Render(g);

                    Color cBlackBlue = currentColor.GetBlackBlue();
                    Color cWhite = currentColor.GetWhite();

                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Brush rectbrush = new SolidBrush(cBlackBlue);
                    // A BlackBlue disc with a white outline forms the background of the bitmap.
                    g.FillEllipse(rectbrush, rect);
                    Pen pen = new Pen(cWhite);
                    g.DrawEllipse(pen, rect);
                    //since the SM has no the new icons with 15x14 resolution we have to use the scaled old bitmap                    
                    Rectangle resizeRec = new Rectangle((int)cCaptionRectangle.Right - subtrcValue, (int)cCaptionRectangle.Y + 3, 15, 15);
                    // The hit rectangle is stored as 15x15 at the same origin as the circle.
                    // OnMouseMove and OnMouseDown test this stored rectangle, so it follows the
                    // icon only after a paint.
                    m_HelpRect = resizeRec;
                    // The bitmap is drawn at its own size from the circle's origin.
                    g.DrawImage(m_HelpImage, resizeRec.X, resizeRec.Y);
                }
            }
        }
        #endregion
    }
}
