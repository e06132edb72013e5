/*
 * Draws a checkbox as a custom-painted push button whose checked state, hover, press, focus,
 * validity and enabled state each change its fill colour. The FixButtonSize setter runs
 * SetStyleSettings, which picks the button size, corner radius and font. The Resize handler then
 * holds the control's height at that size plus a 5-pixel margin. OnPaint reads the mouse flags
 * kept by the mouse overrides and chooses between two render paths on GUIRender.NewStyle. It then
 * places the image and one or two lines of text, using either fixed positions or the ImageAlign
 * and TextAlign helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using VelmeTro.General;
using VelmeTro.Drawing;

namespace VelmeTro.GUI
{
    [ToolboxItem(true), ToolboxBitmap(typeof(RALVONOPushButton), "RALVONOPushButton.bmp")]
    public class RALVONOPushButton : System.Windows.Forms.CheckBox
    {
        /// <summary>
        /// Current size preset; SetStyleSettings turns it into m_nButtonSize, m_nButtonRadius and
        /// Font, and OnPaint uses it to skip text on Mini and Small buttons.
        /// </summary>
        private ButtonSize                  m_RALVONOButtonStyle;
        /// <summary>
        /// True only between a left-button press and its release; OnPaint uses it to show the
        /// pressed colour and a doubled outline width.
        /// </summary>
        private bool                        m_bMouseButtonDown;
        private bool                        m_bMouseOver;
        /// <summary>
        /// Size of the painted button body; the control itself is 5 pixels larger in each direction
        /// to leave room for the shadow and focus rim.
        /// </summary>
        private System.Drawing.Size         m_nButtonSize;
        private int                         m_nButtonRadius;
        /// <summary>
        /// Preset dimensions in pixels read by SetStyleSettings: Standard and Large share m_nWidth,
        /// while Small and Mini have their own width and height.
        /// </summary>
        private int                         m_nWidth            = 130;
        private int                         m_nSmallWidth       = 30;
        private int                         m_nSmallHeight      = 30;
        private int                         m_nStandardHeight   = 20;
        private int                         m_nLargeHeight      = 30;
        private int                         m_nMiniWidth        = 18;
        private int                         m_nMiniHeight       = 16;
        private bool                        m_bFixAlignment;
        /// <summary>
        /// When set on an enabled button, the fill becomes B15 unless a later state in OnPaint
        /// (checked, hover, press) overrides it.
        /// </summary>
        private bool                        m_bValid;
        /// <summary>
        /// Empty means single-line text; any other value makes OnPaint switch to the fixed 8-point
        /// font and draw two stacked lines.
        /// </summary>
        private string                      m_sSecondLineText;
        private RALVONOContextMenu              m_ContextMenu;
        private RoundedCorner               m_CornerType        = RoundedCorner.Round;

        /// <summary>
        /// Setting FixButtonSize here already sizes the control and sets the font through
        /// SetStyleSettings, so the closing Size assignment repeats the same 5-pixel-margin result.
        /// </summary>
        public RALVONOPushButton()
        {
            ResizeRedraw = true;
            // Double-buffered user painting with AllPaintingInWmPaint lets OnPaint draw everything
            // itself without flicker; SupportsTransparentBackColor is needed before BackColor can
            // be set to Transparent.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();

            // The override below only replaces the getter, so this assignment goes to the base
            // setter while reads always return Transparent.
            BackColor               = Color.Transparent;
            ForeColor                = RALVONOColor.White;
            FixButtonSize           = ButtonSize.Standard;
            m_bMouseButtonDown      = false;
            m_bMouseOver            = false;
            m_bFixAlignment         = true;
            m_bValid                = false;
            m_sSecondLineText       = String.Empty;

            Size                    = new Size(m_nButtonSize.Width + 5, m_nButtonSize.Height + 5);
        }

        private void InitializeComponent()
        {
            this.Resize += new EventHandler(RALVONOPushButton_Resize);
            this.Enter += new EventHandler(RALVONOPushButton_Enter);
            this.Leave += new EventHandler(RALVONOPushButton_Leave);
        }

        /// <summary>
        /// Only the width is free to change: any resize that alters the height is snapped back to
        /// the preset height plus 5, for example 25 for Standard. The nested Resize this raises
        /// finds the height already correct and stops.
        /// </summary>
        private void RALVONOPushButton_Resize(object sender, EventArgs e)
        {
            if (Size.Height != m_nButtonSize.Height + 5)
                Size = new Size(Width, m_nButtonSize.Height + 5);
        }

        /// <summary>
        /// Focus changes the old-style look between a shadow and a coral focus rim, so entering and
        /// leaving the control both repaint it.
        /// </summary>
        private void RALVONOPushButton_Enter(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void RALVONOPushButton_Leave(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Reads always return Transparent whatever was set, so the shadow path drawn in OnPaint
        /// and the painted background stay see-through.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get 
            {
                return Color.Transparent;
            }
        }

        public override System.Drawing.Color ForeColor
        {
            get
            {
                return RALVONOColor.TextColor;
            }
        }

        
        /// <summary>
        /// Whatever font is stored in the base is passed through GUIRender.GetFont on every read,
        /// so the drawing code sees the mapped font rather than the raw one.
        /// </summary>
        public override System.Drawing.Font Font
        {
            get
            {
                return (GUIRender.GetFont(base.Font));
            }
        }

        /// <summary>
        /// Paints the parent background first, then either the new-style fill or the old-style
        /// shadow or focus rim with a rounded button body. After that it draws the image and, for
        /// Standard and Large sizes, the text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints what lies behind the transparent control before anything else is drawn on
            // top.
            base.OnPaintBackground(e);

            RALVONOColor mcRALVONOColor = new RALVONOColor(Enabled);

            Graphics g                      = e.Graphics;
            Rectangle rButtonRect           = ClientRectangle;
            // Insets the body by 2 on the left and top and 3 on the right and bottom: a 135x25
            // Standard control gives (2, 2, 130, 20), exactly m_nButtonSize.
            rButtonRect                     = new Rectangle(rButtonRect.X + 2, ClientRectangle.Y + 2, ClientRectangle.Width - 5, ClientRectangle.Height - 5);
            
            // Prepare colors.
            Color cButtonColor              = RALVONOColor.B05;
            Color cButtonLineLeftColor      = RALVONOColor.L_02;
            Color cButtonLineTopColor       = RALVONOColor.T_02;
            
            g.SmoothingMode                 = SmoothingMode.AntiAlias;
            
            // The new style shows only the checked state through LMSPaintHot; hover, press, focus
            // and validity are not drawn on this path.
            if (GUIRender.NewStyle == true)
            {
                GUIRender.LMSPaint(g, rButtonRect);
                if (CheckState == CheckState.Checked)
                {
                    GUIRender.LMSPaintHot(g, rButtonRect);
                }
            }
            else
            {
                // If not focused draw a shadow on the button.
                if (Focused == false)
                {
                    // The path is drawn in the always-transparent BackColor, so its use here is as
                    // the outline that the bottom-right shadow is built from; it is disposed once
                    // the shadow is rendered.
                    GraphicsPath gPath      = Draw.OutlinedSpecialRoundedRect(g, BackColor, BackColor, rButtonRect, new Size(m_nButtonRadius, m_nButtonRadius), m_CornerType);
                    Shadow shadowObject    = new Shadow(gPath, Shadow.ShadowStyle.BottomRight) {Enabled = Enabled};
                    shadowObject.Render(g);
                    gPath.Dispose();
                }
                else
                {
                    Rectangle focusRect     = rButtonRect;
                    focusRect.Inflate(2, 2);
                    // Both the rectangle and the corner radius grow by 2, so the rim follows the
                    // body's curve at an even 2-pixel distance.
                    Draw.SpecialFillRoundedRect(g, RALVONOColor.CoralRed, focusRect, new Size(m_nButtonRadius + 2, m_nButtonRadius + 2), m_CornerType);
                }

                cButtonColor                = RALVONOColor.B05;
                cButtonLineLeftColor        = RALVONOColor.L_02;
                cButtonLineTopColor         = RALVONOColor.T_02;
   
                // Disabled changes the outline and text colours as well as the fill;
                // cButtonLineTopColor is later used as the text brush colour.
                if (Enabled == false)
                {
                    cButtonColor            = RALVONOColor.B13;
                    cButtonLineLeftColor    = RALVONOColor.L_13;
                    cButtonLineTopColor     = RALVONOColor.T_12;
                }
                
                float fWidthFactor          = 1F;

                // Each following check overwrites the fill chosen before it, so the order sets
                // priority: press beats hover, hover beats checked, checked beats valid, and valid
                // beats the default.
                if (m_bValid == true && Enabled == true)
                {
                    cButtonColor = RALVONOColor.B15;
                }

                if (CheckState == CheckState.Checked)
                {
                    // Uses the instance built with the current Enabled flag, not a static colour
                    // like the other states.
                    cButtonColor            = mcRALVONOColor.GetCoralRed();
                }

                // Hover and press pick B07 instead of B06 while checked, so the checked state
                // stays visible under the mouse.
                if (m_bMouseOver == true)
                {
                    cButtonColor            = RALVONOColor.B06;
                    if (CheckState == CheckState.Checked)
                        cButtonColor        = RALVONOColor.B07;
                }

                if (m_bMouseButtonDown == true)
                {
                    cButtonColor            = RALVONOColor.B06;
                    if (CheckState == CheckState.Checked)
                        cButtonColor        = RALVONOColor.B07;
                    // A pressed button is outlined twice as thick as the normal factor of 1.
                    fWidthFactor            = 2F;
                }

                g.SmoothingMode             = SmoothingMode.AntiAlias;

                // Draw button.
                Draw.OutlinedSpecialRoundedRect(g, cButtonColor, cButtonLineLeftColor, fWidthFactor, rButtonRect, new Size(m_nButtonRadius, m_nButtonRadius), m_CornerType);
            }

            // Enabled images are drawn at their own pixel size; disabled ones are greyed with
            // ControlPaint against the current fill colour.
            if (Image != null)
            {
                // Get image rectangle.
                Rectangle  rImageRectangle  = GetImageRectangle(rButtonRect);

                // Draw image.
                if (Enabled == true)
                    g.DrawImage(Image, rImageRectangle);
                else
                    ControlPaint.DrawImageDisabled(g, Image, rImageRectangle.X, rImageRectangle.Y, cButtonColor);
            }

            // New-style buttons always draw text in TextColor, replacing the old-style outline
            // colour used as the text brush.
            if (GUIRender.NewStyle == true)
            {
                cButtonLineTopColor     = RALVONOColor.TextColor;
            }

            // Mini and Small buttons show only their image; text is drawn only for the remaining
            // presets.
            if (m_RALVONOButtonStyle != ButtonSize.Mini && m_RALVONOButtonStyle != ButtonSize.Small)
            {
                // Text rendering hint and contrast come from the shared ResourceObjects instance,
                // so all such buttons render text alike.
                g.TextRenderingHint     = ResourceObjects.Instance.TextRenderingHint;
                g.TextContrast          = ResourceObjects.Instance.TextContrast;

                // Draw text.
                if (FixAlignment == true)
                {
                    // Fixed alignment with one line: GetTextPoint centres the text, or starts it
                    // just right of the image when one is set.
                    if (m_sSecondLineText == String.Empty)
                    {
                        g.DrawString(Text, Font, new SolidBrush(cButtonLineTopColor), GetTextPoint(Text, rButtonRect, Font));
                    }
                    else
                    {
                        // Two-line mode always uses the 8-point regular font, so both lines fit,
                        // whatever Font the preset chose.
                        Font fontText   = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
                        PointF pointText  = GetTextPoint(Text, rButtonRect, fontText);
                        
                        SizeF sizeString        = g.MeasureString(Text, fontText);
                        // Space left after two lines of text; a third of it goes above the first
                        // line and a third below the second. With a 30-pixel Large body and
                        // 13-pixel lines, 4 pixels remain, so the first line starts about 2.3
                        // pixels below the top, plus 1.
                        float fHeight           = rButtonRect.Height - sizeString.Height * 2;
                        
                        PointF pointFirstLine   = new PointF(pointText.X, rButtonRect.Y + fHeight / 3 + 1);
                        // The second line reuses the first line's X, so in fixed mode both lines
                        // start at the same left edge even when their widths differ.
                        PointF pointSecondLine  = new PointF(pointText.X, rButtonRect.Bottom - fHeight / 3 - sizeString.Height - 1);

                        g.DrawString(Text, fontText, new SolidBrush(cButtonLineTopColor), pointFirstLine);
                        g.DrawString(SecondTextLine, fontText, new SolidBrush(cButtonLineTopColor), pointSecondLine);
                    }
                }
                else
                {
                    if (m_sSecondLineText == String.Empty)
                    {
                        // Variable alignment with one line: TextAlign is converted into horizontal
                        // and vertical StringFormat alignment and applied across the whole body
                        // rectangle, without the 5-pixel inset the helpers use.
                        StringFormat stringformat = new StringFormat();
                        stringformat.Alignment = StringHelpers.ConvertContentAlignmentToHorizontalStringAlignment(TextAlign);
                        stringformat.LineAlignment = StringHelpers.ConvertContentAlignmentToVerticalStringAlignment(TextAlign);

                        g.DrawString(Text, Font, new SolidBrush(cButtonLineTopColor), rButtonRect, stringformat);
                    }
                    else
                    {
                        Font fontText           = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
                        SizeF sizeString        = g.MeasureString(Text, fontText);
                        float fHeight           = rButtonRect.Height - sizeString.Height * 2;
                        
                        // Each line gets its own X from TextAlign based on its own measured width,
                        // while the vertical positions still follow the thirds rule and ignore the
                        // vertical part of TextAlign.
                        PointF pointFirstLine   = new PointF(GetTextAlignmentPoint(Text, rButtonRect, fontText).X, rButtonRect.Y + fHeight / 3 + 1);
                        PointF pointSecondLine  = new PointF(GetTextAlignmentPoint(SecondTextLine, rButtonRect, fontText).X, rButtonRect.Bottom - fHeight / 3 - sizeString.Height - 1);

                        g.DrawString(Text, fontText, new SolidBrush(cButtonLineTopColor), pointFirstLine);
                        g.DrawString(SecondTextLine, fontText, new SolidBrush(cButtonLineTopColor), pointSecondLine);
                    }
                }
            }
        }

        /// <summary>
        /// Only the left button shows the pressed state; Update repaints at once instead of waiting
        /// for the next paint message.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown (e);
            if (e.Button == MouseButtons.Left)
            {
                m_bMouseButtonDown      = true;
                Invalidate();
                Update();
            }
        }

        // always call base to raise Click event 

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The base call runs first so the checkbox's own mouse-up handling still happens
            // before the local state is reset.
            base.OnMouseUp (e);
            // A right-button release opens the custom menu at the cursor, in client coordinates of
            // this control.
            if (e.Button == MouseButtons.Right && m_ContextMenu != null) {                
                m_ContextMenu.Show(this, new Point(e.X, e.Y));
            }
            
            if (e.Button == MouseButtons.Left)
            {
                m_bMouseButtonDown      = false;
                Invalidate();
                Update();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove (e);
            // The flag check limits repainting to the first move after entering, not every mouse
            // move.
            if (m_bMouseOver == false)
            {
                m_bMouseOver        = true;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave (e);
            if (m_bMouseOver == true)
            {
                m_bMouseOver        = false;
                Invalidate();
            }
        }

        #region Private Methodes

        /// <summary>
        /// Returns where the image goes inside a body rectangle first shrunk by 5 on every side.
        /// For (2, 2, 130, 20) and a 16x16 image, the inset area is (7, 7, 120, 10); the vertical
        /// centre is 7 + (10 - 16) / 2 = 4, so fixed alignment gives (12, 4, 16, 16).
        /// </summary>
        private Rectangle GetImageRectangle(Rectangle rClient)
        {
            rClient.Inflate(-5, -5);
            Rectangle rImage    = new Rectangle(0, 0, 0, 0);

            // Despite its name, nTopCenter is the horizontally centred X; nMiddleCenter is the
            // vertically centred Y. Both can fall outside the inset area when the image is larger
            // than it.
            int nTopCenter      = rClient.X + (rClient.Width - Image.Width) / 2;
            int nMiddleCenter   = rClient.Y + (rClient.Height - Image.Height) / 2;

            if (FixAlignment == true)
            {
                // Fixed alignment puts the image 5 pixels in from the inset left edge;
                // GetTextPoint uses the same offset to start text 3 pixels past the image.
                rImage          = new Rectangle(rClient.X + 5, nMiddleCenter, Image.Width, Image.Height);
                if (m_RALVONOButtonStyle == ButtonSize.Small)
                    rImage      = new Rectangle(nTopCenter, nMiddleCenter, Image.Width, Image.Height);
                if (m_RALVONOButtonStyle == ButtonSize.Mini)
                {
                    // Mini undoes the 5-pixel inset so the image sits at the body's top-left
                    // corner, offset by (2, 1).
                    rClient.Inflate(5, 5);
                    rImage      = new Rectangle(rClient.X + 2, rClient.Y + 1, Image.Width, Image.Height);
                }
            }
            else
            {
                // An ImageAlign value not listed here leaves the empty rectangle at (0, 0).
                switch(ImageAlign)
                {
                    case ContentAlignment.BottomCenter:
                        rImage  = new Rectangle(nTopCenter, rClient.Bottom - Image.Height, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.BottomLeft:
                        rImage  = new Rectangle(rClient.X, rClient.Bottom - Image.Height, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.BottomRight:
                        rImage  = new Rectangle(rClient.Right - Image.Width, rClient.Bottom - Image.Height, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.MiddleCenter:
                        rImage  = new Rectangle(nTopCenter, nMiddleCenter, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.MiddleLeft:
                        rImage  = new Rectangle(rClient.X, nMiddleCenter, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.MiddleRight:
                        rImage  = new Rectangle(rClient.Right - Image.Width, nMiddleCenter, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.TopCenter:
                        rImage  = new Rectangle(nTopCenter, rClient.Y, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.TopLeft:
                        rImage  = new Rectangle(rClient.X, rClient.Y, Image.Width, Image.Height);
                        break;
                    case ContentAlignment.TopRight:
                        rImage  = new Rectangle(rClient.Right - Image.Width, rClient.Y, Image.Width, Image.Height);
                        break;
                }
            }
            
            return rImage;
        }

        /// <summary>
        /// Measures the string with a temporary Graphics created from the window handle and
        /// disposed straight away. It returns the point that centres the text inside the body
        /// shrunk by 5 on every side.
        /// </summary>
        private PointF GetTextPoint(string s, Rectangle rClient, Font f)
        {
            rClient.Inflate(-5, -5);
            PointF p                = new PointF(0,0);
            Graphics g              = Graphics.FromHwnd(Handle);
            SizeF  siTextSize       = g.MeasureString(s, f);
            g.Dispose();

            float fTopCenter        = rClient.X + (rClient.Width - siTextSize.Width) / 2;
            float fMiddleCenter     = rClient.Y + (rClient.Height - siTextSize.Height) / 2;

            // With an image, text starts at inset X + 5 + image width + 3. For the example in
            // GetImageRectangle, the image spans 12 to 28, so the text starts at 31.
            if (Image != null)
                fTopCenter          = rClient.X + 5 + Image.Width + 3;
            
            p.X = fTopCenter;
            p.Y = fMiddleCenter;
            
            return p;
        }

        /// <summary>
        /// Same measuring and inset as GetTextPoint, but the position follows TextAlign. A
        /// TextAlign value not listed here returns (0, 0).
        /// </summary>
        private PointF GetTextAlignmentPoint(string s, Rectangle rClient, Font f)
        {
            rClient.Inflate(-5, -5);
            PointF p                = new PointF(0,0);
            Graphics g              = Graphics.FromHwnd(Handle);
            SizeF  siTextSize       = g.MeasureString(s, f);
            g.Dispose();
            
            float fTopCenter        = rClient.X + (rClient.Width - siTextSize.Width) / 2;
            float fMiddleCenter     = rClient.Y + (rClient.Height - siTextSize.Height) / 2;

            switch (TextAlign)
            {
                case ContentAlignment.BottomCenter:
                    p               = new PointF(fTopCenter, rClient.Bottom - siTextSize.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    p               = new PointF(rClient.X, rClient.Bottom - siTextSize.Height);
                    break;
                case ContentAlignment.BottomRight:
                    p               = new PointF(rClient.Right - siTextSize.Width, rClient.Bottom - siTextSize.Height);
                    break;
                case ContentAlignment.MiddleCenter:
                    p               = new PointF(fTopCenter, fMiddleCenter);
                    break;
                case ContentAlignment.MiddleLeft:
                    p               = new PointF(rClient.X, fMiddleCenter);
                    break;
                case ContentAlignment.MiddleRight:
                    p               = new PointF(rClient.Right - siTextSize.Width, fMiddleCenter);
                    break;
                case ContentAlignment.TopCenter:
                    p               = new PointF(fTopCenter, rClient.Y);
                    break;
                case ContentAlignment.TopLeft:
                    p               = new PointF(rClient.X, rClient.Y);
                    break;
                case ContentAlignment.TopRight:
                    p               = new PointF(rClient.Right - siTextSize.Width, rClient.Y);
                    break;
            }

            return p;
        }

        /// <summary>
        /// Turns the preset into body size, corner radius and font, then resizes the control to the
        /// body plus 5. An unlisted preset keeps the previous size and font.
        /// </summary>
        private void SetStyleSettings()
        {
            switch (m_RALVONOButtonStyle)
            {
                case ButtonSize.Small:
                    m_nButtonSize   = new Size(m_nSmallWidth, m_nSmallHeight);
                    // Half the 30-pixel height gives a 15-pixel radius on a 30x30 body, so the
                    // Small button is rounded into a circle.
                    m_nButtonRadius = m_nSmallHeight / 2;
                    Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
                    break;
                case ButtonSize.Standard:
                    m_nButtonSize   = new Size(m_nWidth, m_nStandardHeight);
                    // Standard and Large use their full height as the radius, while Mini uses a
                    // fixed 5.
                    m_nButtonRadius = m_nStandardHeight;
                    Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
                    break;
                case ButtonSize.Large:
                    m_nButtonSize   = new Size(m_nWidth, m_nLargeHeight);
                    m_nButtonRadius = m_nLargeHeight;
                    Font = FontHelper.GetUnivers57Font(9f, FontStyle.Bold);
                    break;
                case ButtonSize.Mini:
                    m_nButtonSize   = new Size(m_nMiniWidth, m_nMiniHeight);
                    m_nButtonRadius = 5;
                    Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
                    break;
            }

            Size = new Size(m_nButtonSize.Width + 5, m_nButtonSize.Height + 5);
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// The following hidden members pin inherited checkbox settings to fixed values and keep
        /// them out of the designer and serialization. Their getters ignore anything stored in the
        /// base.
        /// </summary>
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Appearance Appearance
        {
            get
            {
                return Appearance.Button;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new Image BackgroundImage
        {
            get
            {
                return null;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ContentAlignment CheckAlign
        {
            get
            {
                return ContentAlignment.MiddleCenter;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatStyle FlatStyle
        {
            get
            {
                return FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Returns null so the inherited menu is never used; right-click menus come only from the
        /// RALVONOContextMenu property, shown in OnMouseUp.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ContextMenu ContextMenu
        {
            get
            {
                return null;
            }
        }

        [Browsable(true), Description("Set the size and style of the Alrinor Button"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior")]
        public ButtonSize FixButtonSize
        {
            get
            {
                return m_RALVONOButtonStyle;
            }
            set
            {
                m_RALVONOButtonStyle    = value;
                SetStyleSettings();
                
                Invalidate();
            }
        }

        [Browsable(true), Description("Toggle between fix and variable alignment of text and images."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior")]
        public bool FixAlignment
        {
            get
            {
                return m_bFixAlignment;
            }
            set
            {
                m_bFixAlignment     = value;
                Invalidate();
                Update();
            }
        }

        [Browsable(true), Description("Mark button as a valid button."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior")]
        public bool Valid
        {
            get
            {
                return m_bValid;
            }
            set
            {
                m_bValid            = value;
                Invalidate();
                Update();
            }
        }

        [Browsable(true), Description("Define a second line of text for the button."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior")]
        public string SecondTextLine
        {
            get
            {
                return m_sSecondLineText;
            }
            set
            {
                m_sSecondLineText   = value;
                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// Corner shape passed to every rounded-rectangle draw in the old style, including the
        /// shadow path and the focus rim.
        /// </summary>
        public RoundedCorner CornerType
        {
            get {return m_CornerType;}
            set
            {
                m_CornerType = value;
                
                Invalidate();
                Update();
            }
        }

        [DefaultValue(""), Description("Gets or sets the RALVONOContextMenu associated with the control."),Browsable(false), Category("Behavior")]
        public RALVONOContextMenu RALVONOContextMenu {
            get {return m_ContextMenu;}
            set { m_ContextMenu = value;}
        }
        #endregion
    }

}
