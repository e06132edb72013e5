/*
 * Owner-drawn WinForms button whose whole look is rebuilt in OnPaint from its properties and one
 * pressed state. That state, IsDown, is true while the mouse is held or while buttonOn is set, and
 * every drawing choice reads it: body colours, border, image, text, the shadow and a one-pixel
 * press offset. The mouse and click handlers only update buttonOn or mouseDown and call
 * Invalidate. OnPaint takes the outline from BodyPath, which uses RoundedPath, and the fill
 * colours from GetBodyColors. Apart from ButtonOn, the properties are plain auto-properties that
 * do not repaint, so their changes show at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvvaTra.Button
{
    /// <summary>
    /// Owner-drawn button of the screener panels: a shaped body in a preset or custom colour
    /// (plain or gradient), an optional shadow, an image and/or a text for its up and down
    /// states. In toggle mode each click switches ButtonOn; otherwise ButtonOn is true while the
    /// mouse button is held.
    /// </summary>
    public class Button : UserControl
    {
        #region enums
        /// <summary>
        /// Outline of the button. Several names are spellings of the same outline.
        /// </summary>
        public enum BUTTON_SHAPE
        {
            /// <summary>
            /// RECTANGLE is 0, so a new button's ButtonShape, never set in the constructor, starts
            /// as a plain rectangle.
            /// </summary>
            RECTANGLE = 0,
            ROUNDED,
            LEFT_ROUNDED,
            RIGHT_ROUNDED,
            ELLIPSE,
            IMAGE,
            LOWER_RIGHT_ROUNDED,

            /// <summary>
            /// Aliases share the value of a base member, so BodyPath's cases on the seven base
            /// members cover every alias; a base member added without a case there falls to the
            /// fully rounded outline.
            /// </summary>
            BUTTON_RECTANGLE = RECTANGLE,
            BUTTON_SHAPE_RECTANGLE = RECTANGLE,
            BUTTON_SHAPE_RECTANGLEREVERSE = RECTANGLE,
            BUTTON_SHAPE_RECTANGLEREVERSEMIRROR = RECTANGLE,
            RECT = RECTANGLE,
            SQUARE = RECTANGLE,
            NORMAL = RECTANGLE,
            Standard = RECTANGLE,
            BUTTON_DEFAULT = RECTANGLE,
            SHAPE_DEFAULT = RECTANGLE,
            BUTTON_STYLE_ = RECTANGLE,
            NO_ROUND_EDGED = RECTANGLE,
            TWO_BOXES_EDITABLE = RECTANGLE,
            TOP = RECTANGLE,
            ALLROUNDED = ROUNDED,
            ROUND = ROUNDED,
            Rounded = ROUNDED,
            ROUNDED_RECT = ROUNDED,
            RECT_RADIUS = ROUNDED,
            RECTCIRC = ROUNDED,
            ROUND_SIDES = ROUNDED,
            BUTTON_SHAPE_ROUNDCORNER = ROUNDED,
            LEFT = LEFT_ROUNDED,
            LeftRound = LEFT_ROUNDED,
            LEFT_ONLY_ROUND_EDGED = LEFT_ROUNDED,
            RECT_RADIUS_LEFT = LEFT_ROUNDED,
            SHAPE_ROUND_LEFT = LEFT_ROUNDED,
            ROUND_UPPER_LEFT_LOWER_LEFT = LEFT_ROUNDED,
            BUTTON_SHAPE_ROUNDCORNER_LEFT = LEFT_ROUNDED,
            RIGHT = RIGHT_ROUNDED,
            RightRound = RIGHT_ROUNDED,
            RIGHT_ONLY_ROUND_EDGED = RIGHT_ROUNDED,
            RECT_RADIUS_RIGHT = RIGHT_ROUNDED,
            SHAPE_ROUND_RIGHT = RIGHT_ROUNDED,
            ROUND_UPPER_RIGHT_LOWER_RIGHT = RIGHT_ROUNDED,
            BUTTON_SHAPE_ROUNDCORNER_RIGHT = RIGHT_ROUNDED,
            BUTTON_RIGHT_CORNER_ROUNDED = RIGHT_ROUNDED,
            CIRCLE = ELLIPSE,
            BUTTON_SHAPE_ELLIPSE = ELLIPSE,
            LeftCornersRound = LEFT_ROUNDED,
            OnlyLowerRightCornerRound = LOWER_RIGHT_ROUNDED,
            BUTTON_STYLE_3 = RECTANGLE,
            BUTTON_STYLE_4 = RECTANGLE,
            ROUND_NONE = RECTANGLE,
            ROUND_BOTH = ROUNDED,
            ROUND_ALL = ROUNDED,
            ROUND_LEFT = LEFT_ROUNDED,

            // Spellings of the members above used by the callers.
            ALL_ROUND = ROUNDED,
            ALL_ROUNDED = ROUNDED,
            BOTTOMRECTANGLE = RECTANGLE,
            BOTTOM_LEFT_ROUNDED_RECTANGLE = LEFT_ROUNDED,
            BS_LEFT_RIGHT_ROUND = ROUNDED,
            BS_RECTANGLE = RECTANGLE,
            BS_TOP_DOWN_ROUND = ROUNDED,
            BUTTON_GUI_FULLROUND = ROUNDED,
            BUTTON_GUI_LEFTROUND = LEFT_ROUNDED,
            BUTTON_GUI_RIGHTROUND = RIGHT_ROUNDED,
            BUTTON_GUI_ROUND = ROUNDED,
            BUTTON_ROUND = ROUNDED,
            BUTTON_ROUNDED = ROUNDED,
            BUTTON_ROUNDED_LEFT = LEFT_ROUNDED,
            BUTTON_ROUNDED_RECTANGLE_ALL = ROUNDED,
            BUTTON_ROUNDED_RECTANGLE_LEFT = LEFT_ROUNDED,
            BUTTON_ROUNDED_RIGHT = RIGHT_ROUNDED,
            BUTTON_ROUND_RIGHT = RIGHT_ROUNDED,
            BUTTON_ROUND_TOP_LEFT_BOTTOM_LEFT = LEFT_ROUNDED,
            BUTTON_ROUND_TOP_LEFT_TOP_RIGHT = ROUNDED,
            BUTTON_SHAPE_COMBINED = RECTANGLE,
            BUTTON_SHAPE_NORMAL = RECTANGLE,
            Box = RECTANGLE,
            CORNER_RECTANGLE = ROUNDED,
            CORNER_RECTANGLE_THIN_RIGHT = RIGHT_ROUNDED,
            CORNER_ROUNDED = ROUNDED,
            CORNER_SQUARE_LEFT = RECTANGLE,
            CORNER_SQUARE_RIGHT = RECTANGLE,
            Corner = ROUNDED,
            DISK = ELLIPSE,
            DOWN_LEFT_ROUND_CORNERED_45 = LEFT_ROUNDED,
            FOUR_INDIVIDUAL_CORNERS = ROUNDED,
            FROUND_LEFT = LEFT_ROUNDED,
            FROUND_RIGHT = RIGHT_ROUNDED,
            FULL_ROUND = ROUNDED,
            FULL_ROUNDED = ROUNDED,
            HALV_LEFT = RECTANGLE,
            HALV_TOP = RECTANGLE,
            HORIZONTAL = RECTANGLE,
            IndividualLeft = RECTANGLE,
            IndividualRight = RECTANGLE,
            LEFT_ROUND = LEFT_ROUNDED,
            LEFT_SIDE_ROUNDED = LEFT_ROUNDED,
            LOWER_RIGHT = LOWER_RIGHT_ROUNDED,
            LeftRounded = LEFT_ROUNDED,
            ORIGINAL = RECTANGLE,
            QuarterLowerRightRounded = LOWER_RIGHT_ROUNDED,
            QuarterUpperLeftRounded = LEFT_ROUNDED,
            RECTANGLE_NO_ROUND = RECTANGLE,
            RECTANGLE_ROUNDED_CORNER = ROUNDED,
            RECTANGLE_TOP_ROUND_LEFT = LEFT_ROUNDED,
            RECTANGLE_TOP_ROUND_RIGHT = RIGHT_ROUNDED,
            RECT_LEFT_ROUND = LEFT_ROUNDED,
            RECT_RIGHT_ROUND = RIGHT_ROUNDED,
            RIGHT_ALT = RIGHT_ROUNDED,
            RIGHT_ROUND = RIGHT_ROUNDED,
            RIGHT_SIDE_ROUNDED = RIGHT_ROUNDED,
            ROUNDED_BOTH = ROUNDED,
            ROUNDED_BOTH_RIGHT = RIGHT_ROUNDED,
            ROUNDED_CORNERS = ROUNDED,
            ROUNDED_LEFT = LEFT_ROUNDED,
            ROUNDED_LEFT_SIDES = LEFT_ROUNDED,
            ROUNDED_RECTANGLE = ROUNDED,
            ROUNDED_RIGHT = RIGHT_ROUNDED,
            ROUNDED_RIGHT_SIDES = RIGHT_ROUNDED,
            ROUNDLEFT = LEFT_ROUNDED,
            ROUNDRIGHT = RIGHT_ROUNDED,
            ROUND_RECTANGLE = ROUNDED,
            ROUND_RECTANGLE_LEFT_SIDE = LEFT_ROUNDED,
            ROUND_RECTANGLE_RIGHT_SIDE = RIGHT_ROUNDED,
            ROUND_RIGHT = RIGHT_ROUNDED,
            Rect = RECTANGLE,
            Rectangle = RECTANGLE,
            RightRounded = RIGHT_ROUNDED,
            Round = ROUNDED,
            RoundButtonLeft = LEFT_ROUNDED,
            RoundButtonRight = RIGHT_ROUNDED,
            RoundCorner = ROUNDED,
            RoundRect = ROUNDED,
            RoundedCornersLeftandRight = ROUNDED,
            RoundedFlanks = ROUNDED,
            RoundedLeftCorner = LEFT_ROUNDED,
            RoundedRect = ROUNDED,
            RoundedRightCorner = RIGHT_ROUNDED,
            RoundedUpperLeft = LEFT_ROUNDED,
            RoundedUpperRight = RIGHT_ROUNDED,
            SHAPE_CIRCLE = ELLIPSE,
            SHAPE_LEFT_ROUNDED = LEFT_ROUNDED,
            SHAPE_PARALLELOGRAM_RIGHT = RECTANGLE,
            SHAPE_RECT = RECTANGLE,
            SHAPE_RECT_NoBorder = RECTANGLE,
            SHAPE_RECT_TranslucentBorder_LowerRight = LOWER_RIGHT_ROUNDED,
            SHAPE_RECT_TranslucentBorder_UpperLeft = RECTANGLE,
            SHAPE_RIGHT_ROUNDED = RIGHT_ROUNDED,
            SHAPE_ROUNDED = ROUNDED,
            SOUTH_LEFT_ROUNDED = LEFT_ROUNDED,
            SOUTH_RIGHT_ROUNDED = RIGHT_ROUNDED,
            SQUAROUNDED = ROUNDED,
            Square = RECTANGLE,
            SquareButton = RECTANGLE,
            StartLeftCorners = LEFT_ROUNDED,
            StopRightCorners = RIGHT_ROUNDED,
            TAB_RIGHT = RECTANGLE,
            TOPRECTANGLE = RECTANGLE,
            TOP_LEFT_LOWER_RIGHT = LOWER_RIGHT_ROUNDED,
            TOP_LEFT_ROUNDED_RECTANGLE = LEFT_ROUNDED,
            UP_LEFT_ROUND_CORNERED_45 = LEFT_ROUNDED,
            UP_RIGHT_ROUND_CORNERED_90 = RIGHT_ROUNDED,
            VERTICAL = RECTANGLE,
            VERTICAL_LEFT = RECTANGLE,
            VERTICAL_RIGHT = RECTANGLE,
            WEST_ROUNDED = LEFT_ROUNDED
        }

        /// <summary>
        /// Colour scheme of the body: CUSTOM uses ButtonColorUp/Down, GRADIENT the gradient
        /// colours, the others fixed colours.
        /// </summary>
        public enum BUTTON_COLOR
        {
            /// <summary>
            /// CUSTOM is 0, so ButtonColor starts as CUSTOM and the body is filled with
            /// ButtonColorUp/ButtonColorDown.
            /// </summary>
            CUSTOM = 0,
            GRADIENT,
            BLACK,
            BLUE,
            GRAY,
            CHROME,
            ORANGE,
            DARKORANGE,
            RED,
            MODERNDESIGN,

            /// <summary>
            /// As with the shapes, aliases resolve to base members; a base member with no case in
            /// GetBodyColors is drawn with the custom colours.
            /// </summary>
            Custom = CUSTOM,
            COLOR_BLACK = BLACK,
            BUTTON_COLOR_ORANGE = ORANGE,
            BUTTON_COLOR_DARKORANGE = DARKORANGE,
            BUTTON_RED = RED,
            COLOR_MODERNDESIGN = MODERNDESIGN,
            AlrinorLASAF = MODERNDESIGN,
            ROUND_COLOR = CUSTOM,

            // Spellings of the members above used by the callers.
            BGColor = CUSTOM,
            BUTTON_BLACK = BLACK,
            BUTTON_COLOR_GRAYOLET = GRAY,
            BUTTON_STANDARD = MODERNDESIGN,
            Black = BLACK,
            COLORED = RED,
            COLOR_BROWN = ORANGE,
            COLOR_GRADIENT = GRADIENT,
            COLOR_RED = RED,
            COLOR_STANDARD_Gradient = GRADIENT,
            COLOR_TOOL = GRAY,
            COLOR_WHITE_TO_TRANSPARENT = GRADIENT,
            CORPORATE = MODERNDESIGN,
            CT_RECT_COLOR = CUSTOM,
            CUSTOMIZE = CUSTOM,
            CUSTOM_COLORS = CUSTOM,
            DARKBLUE = BLUE,
            Dark = BLACK,
            GRAY2 = GRAY,
            GREEN = CUSTOM,
            GREY = GRAY,
            Gold = ORANGE,
            Gradient = GRADIENT,
            Grey = GRAY,
            MosaicBlue = BLUE,
            Multiple = CUSTOM,
            NONE = CUSTOM,
            SILVER = CHROME,
            STEEL = CHROME,
            Silver = CHROME,
            Standard = MODERNDESIGN,
            TRANSPARENT = CUSTOM,
            UI_BLUE = BLUE,
            USER_COLOR = CUSTOM,
            WHITE = CHROME,
            YELLOW = ORANGE
        }
        #endregion

        #region fields
        /// <summary>
        /// Toggle state, kept apart from mouseDown so that holding the mouse only changes the
        /// drawing and never the value of ButtonOn.
        /// </summary>
        private bool buttonOn;
        /// <summary>
        /// True only between OnMouseDown and OnMouseUp; read through IsDown.
        /// </summary>
        private bool mouseDown;
        private Control setParent;
        #endregion

        public Button()
        {
            // SupportsTransparentBackColor must be set before BackColor becomes Transparent, as
            // WinForms rejects a transparent back colour otherwise; UserPaint with
            // AllPaintingInWmPaint and double buffering leaves all drawing to OnPaint without
            // flicker, and ResizeRedraw repaints on resize because every size in OnPaint comes
            // from Width and Height.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            ButtonColorUp = Color.FromArgb(60, 64, 72);
            ButtonColorDown = Color.FromArgb(35, 39, 46);
            // Gradient colours start equal to the plain colours, so switching to GRADIENT without
            // setting them still shows the default grey.
            ButtonGradientColorUp = ButtonColorUp;
            ButtonGradientColorDown = ButtonColorDown;
            ButtonGradient = LinearGradientMode.Vertical;
            BorderColorUp = Color.White;
            BorderColorDown = Color.White;
            TextColorUp = Color.White;
            TextColorDown = Color.White;
            TextUp = string.Empty;
            TextDown = string.Empty;
            TextFont = new Font("Arial", 10F);
            EnableText = true;
            ImageCentered = true;
            ShadowColor = Color.Black;
            CornerRadius = 5;
            OutLineThickness = 1;
            TransparentColor = Color.Magenta;
        }

        #region properties
        [DefaultValue(false)]
        public bool ButtonOn
        {
            get { return buttonOn; }
            // Setting the value from code repaints at once, unlike the other properties.
            set { buttonOn = value; Invalidate(); }
        }

        public bool ButtonToggleMode { get; set; }

        public BUTTON_SHAPE ButtonShape { get; set; }

        public BUTTON_COLOR ButtonColor { get; set; }

        public Color ButtonColorUp { get; set; }

        public Color ButtonColorDown { get; set; }

        public LinearGradientMode ButtonGradient { get; set; }

        public Color ButtonGradientColorUp { get; set; }

        public Color ButtonGradientColorDown { get; set; }

        public Color BorderColorUp { get; set; }

        public Color BorderColorDown { get; set; }

        public double OutLineThickness { get; set; }

        public Image ButtonImageOn { get; set; }

        public Image ButtonImageOff { get; set; }

        public bool EnableImage { get; set; }

        public bool ImageCentered { get; set; }

        public int ImageOffsetX { get; set; }

        /// <summary>
        /// Pixels of this colour in the images are drawn transparent.
        /// </summary>
        public Color TransparentColor { get; set; }

        public bool EnableText { get; set; }

        public string TextUp { get; set; }

        public string TextDown { get; set; }

        public Color TextColorUp { get; set; }

        public Color TextColorDown { get; set; }

        public Font TextFont { get; set; }

        public int TextOffsetX { get; set; }

        public bool EnableShadow { get; set; }

        public Color ShadowColor { get; set; }

        public int ShadowThickness { get; set; }

        public int CornerRadius { get; set; }

        public bool DrawIndividualCorners { get; set; }

        public int CornerRadiusUpperLeft { get; set; }

        public int CornerRadiusUpperRight { get; set; }

        public int CornerRadiusLowerLeft { get; set; }

        public int CornerRadiusLowerRight { get; set; }

        /// <summary>
        /// The control the button sits on; the button takes its place in its Controls.
        /// </summary>
        public Control SetParent
        {
            get { return setParent; }
            set
            {
                setParent = value;
                // Adding the button to the Controls of the new parent also sets Parent, and the
                // check keeps it from being added again when it is already there; null only clears
                // the field and leaves the button where it is.
                if (setParent != null && Parent != setParent)
                {
                    setParent.Controls.Add(this);
                }
            }
        }
        #endregion

        #region mouse
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Holding the mouse draws the pressed state in both modes; in toggle mode the Click
            // that follows decides whether it stays pressed.
            mouseDown = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseDown = false;
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            if (ButtonToggleMode)
            {
                // The field is flipped before base.OnClick, so Click handlers already read the new
                // ButtonOn; Invalidate is called here because the field, not the repainting
                // property, is written.
                buttonOn = !buttonOn;
                Invalidate();
            }
            base.OnClick(e);
        }
        #endregion

        #region drawing
        private bool IsDown
        {
            // Single pressed test used by all drawing, true whether the press is latched by
            // toggling or only held.
            get { return buttonOn || mouseDown; }
        }

        private void GetBodyColors(out Color first, out Color second)
        {
            // Preset schemes give a top and a bottom colour, the pair being swapped when pressed
            // so that the light side moves; GRADIENT and CUSTOM return early and are never
            // swapped.
            switch (ButtonColor)
            {
                case BUTTON_COLOR.GRADIENT:
                    // GRADIENT runs from the gradient colour to the plain colour of the current
                    // state, for example ButtonGradientColorUp to ButtonColorUp when released.
                    first = IsDown ? ButtonGradientColorDown : ButtonGradientColorUp;
                    second = IsDown ? ButtonColorDown : ButtonColorUp;
                    return;
                case BUTTON_COLOR.BLACK: first = Color.FromArgb(70, 70, 70); second = Color.Black; break;
                case BUTTON_COLOR.BLUE: first = Color.FromArgb(90, 140, 220); second = Color.FromArgb(20, 50, 120); break;
                case BUTTON_COLOR.GRAY: first = Color.FromArgb(200, 200, 200); second = Color.FromArgb(120, 120, 120); break;
                case BUTTON_COLOR.CHROME: first = Color.FromArgb(240, 240, 240); second = Color.FromArgb(160, 165, 170); break;
                case BUTTON_COLOR.ORANGE: first = Color.FromArgb(255, 190, 90); second = Color.FromArgb(230, 130, 20); break;
                case BUTTON_COLOR.DARKORANGE: first = Color.FromArgb(230, 140, 40); second = Color.FromArgb(160, 80, 10); break;
                case BUTTON_COLOR.RED: first = Color.FromArgb(101, 54, 43); second = Color.FromArgb(35, 39, 46); break;
                case BUTTON_COLOR.MODERNDESIGN: first = Color.FromArgb(60, 64, 72); second = Color.FromArgb(35, 39, 46); break;
                default:
                    // Both ends equal, so the gradient brush paints a solid fill in ButtonColorUp
                    // or ButtonColorDown.
                    first = IsDown ? ButtonColorDown : ButtonColorUp;
                    second = first;
                    return;
            }
            if (IsDown)
            {
                Color swap = first;
                first = second;
                second = swap;
            }
        }

        /// <summary>
        /// Rounded rectangle with one radius per corner; a radius of 0 gives a sharp corner.
        /// </summary>
        internal static GraphicsPath RoundedPath(Rectangle r, int upperLeft, int upperRight, int lowerRight, int lowerLeft)
        {
            GraphicsPath path = new GraphicsPath();
            // Empty or negative sizes get a plain rectangle path, which keeps the arcs from
            // getting zero or negative sizes.
            if (r.Width <= 0 || r.Height <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            // Each radius is clamped to 0..half the shorter side so opposite arcs never overlap:
            // for a 100x30 rectangle max is 15, so a radius of 20 becomes 15 and each rounded end
            // is a half circle of diameter 30, while -4 becomes 0.
            int max = Math.Min(r.Width, r.Height) / 2;
            upperLeft = Math.Max(0, Math.Min(upperLeft, max));
            upperRight = Math.Max(0, Math.Min(upperRight, max));
            lowerRight = Math.Max(0, Math.Min(lowerRight, max));
            lowerLeft = Math.Max(0, Math.Min(lowerLeft, max));
            // Corners are added clockwise from the upper left; a zero radius adds a zero-length
            // line at the corner point, so the figure passes through the sharp corner and the next
            // arc joins to it.
            if (upperLeft > 0) path.AddArc(r.Left, r.Top, upperLeft * 2, upperLeft * 2, 180, 90); else path.AddLine(r.Left, r.Top, r.Left, r.Top);
            if (upperRight > 0) path.AddArc(r.Right - upperRight * 2, r.Top, upperRight * 2, upperRight * 2, 270, 90); else path.AddLine(r.Right, r.Top, r.Right, r.Top);
            if (lowerRight > 0) path.AddArc(r.Right - lowerRight * 2, r.Bottom - lowerRight * 2, lowerRight * 2, lowerRight * 2, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (lowerLeft > 0) path.AddArc(r.Left, r.Bottom - lowerLeft * 2, lowerLeft * 2, lowerLeft * 2, 90, 90); else path.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
            // CloseFigure draws the left edge from the lower-left corner back to the start.
            path.CloseFigure();
            return path;
        }

        private GraphicsPath BodyPath(Rectangle r)
        {
            // CornerRadius applies to all four corners unless DrawIndividualCorners switches to
            // the four separate radii; the shape then decides which corners keep theirs and sets
            // the rest to 0.
            int ul = CornerRadius, ur = CornerRadius, lr = CornerRadius, ll = CornerRadius;
            if (DrawIndividualCorners)
            {
                ul = CornerRadiusUpperLeft;
                ur = CornerRadiusUpperRight;
                lr = CornerRadiusLowerRight;
                ll = CornerRadiusLowerLeft;
            }
            switch (ButtonShape)
            {
                case BUTTON_SHAPE.RECTANGLE:
                // IMAGE gets a rectangle here, but OnPaint never draws a body for that shape, so
                // only the image and text appear.
                case BUTTON_SHAPE.IMAGE:
                    return RoundedPath(r, 0, 0, 0, 0);
                case BUTTON_SHAPE.LEFT_ROUNDED:
                    return RoundedPath(r, ul, 0, 0, ll);
                case BUTTON_SHAPE.RIGHT_ROUNDED:
                    return RoundedPath(r, 0, ur, lr, 0);
                case BUTTON_SHAPE.LOWER_RIGHT_ROUNDED:
                    return RoundedPath(r, 0, 0, lr, 0);
                // The ellipse fills the body rectangle and ignores every radius.
                case BUTTON_SHAPE.ELLIPSE:
                    GraphicsPath ellipse = new GraphicsPath();
                    ellipse.AddEllipse(r);
                    return ellipse;
                default:
                    return RoundedPath(r, ul, ur, lr, ll);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The shadow takes its thickness off the right and bottom of the body; the extra 1
            // keeps the border pen inside the control: at 100x40 with shadow 3 the body is 96x36
            // at (0,0).
            int shadow = EnableShadow ? ShadowThickness : 0;
            Rectangle body = new Rectangle(0, 0, Width - 1 - shadow, Height - 1 - shadow);
            // Too small a control draws nothing, which also keeps the gradient brush and the paths
            // from getting an empty rectangle.
            if (body.Width <= 0 || body.Height <= 0)
            {
                return;
            }
            if (IsDown)
            {
                // When pressed and a shadow is enabled, the body moves one pixel right and down
                // and the shadow is left out, so the button looks pushed in; without a shadow the
                // body stays put.
                body.Offset(shadow > 0 ? 1 : 0, shadow > 0 ? 1 : 0);
            }
            if (ButtonShape != BUTTON_SHAPE.IMAGE)
            {
                if (shadow > 0 && !IsDown)
                {
                    Rectangle shadowRect = body;
                    // The shadow is the body outline moved by the full thickness, filled with the
                    // shadow colour at alpha 120 under the body, so only the strip to the right
                    // and below shows.
                    shadowRect.Offset(shadow, shadow);
                    using (GraphicsPath shadowPath = BodyPath(shadowRect))
                    using (Brush shadowBrush = new SolidBrush(Color.FromArgb(120, ShadowColor)))
                    {
                        g.FillPath(shadowBrush, shadowPath);
                    }
                }
                Color first, second;
                GetBodyColors(out first, out second);
                // Disabled buttons keep their scheme but darker; the text turns gray further down.
                if (!Enabled)
                {
                    first = ControlPaint.Dark(first);
                    second = ControlPaint.Dark(second);
                }
                using (GraphicsPath path = BodyPath(body))
                using (Brush brush = new LinearGradientBrush(body, first, second, ButtonGradient))
                using (Pen border = new Pen(IsDown ? BorderColorDown : BorderColorUp, (float)Math.Max(1, OutLineThickness)))
                {
                    g.FillPath(brush, path);
                    g.DrawPath(border, path);
                }
            }
            // The image follows the pressed state too: ButtonImageOn when down, ButtonImageOff
            // when up; EnableImage is false by default, so images stay hidden until it is set.
            Image image = IsDown ? ButtonImageOn : ButtonImageOff;
            if (EnableImage && image != null)
            {
                // Centred images sit in the middle of the body, for example (96 - 32) / 2 = 32 for
                // a 32-pixel-wide image; otherwise they start 2 pixels from the left edge, and
                // both are always centred vertically and moved by ImageOffsetX.
                int x = ImageCentered ? body.Left + (body.Width - image.Width) / 2 : body.Left + 2;
                int y = body.Top + (body.Height - image.Height) / 2;
                using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Low and high keys are the same colour, so exactly TransparentColor, Magenta
                    // by default, is left out of the drawn image.
                    attributes.SetColorKey(TransparentColor, TransparentColor);
                    // The image is drawn at its own pixel size and is not scaled to the body.
                    g.DrawImage(image, new Rectangle(x + ImageOffsetX, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            // TextUp and TextDown are empty by default, so no text is drawn until one is set for
            // the current state.
            string text = IsDown ? TextDown : TextUp;
            if (EnableText && !string.IsNullOrEmpty(text))
            {
                Color textColor = Enabled ? (IsDown ? TextColorDown : TextColorUp) : Color.Gray;
                Rectangle textRect = body;
                // TextOffsetX moves the whole text box sideways; the text is centred in the moved
                // box and wraps at word breaks within its width.
                textRect.Offset(TextOffsetX, 0);
                TextRenderer.DrawText(g, text, TextFont, textRect, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
        #endregion
    }
}
