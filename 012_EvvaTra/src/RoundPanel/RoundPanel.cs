/*
 * A panel that paints itself as a rounded, gradient-filled shape with a border and, when enabled,
 * a translucent shadow offset down and to the right. The outline comes from four corner radii:
 * CornerRadius for every corner, or the four individual values when DrawIndividualCorners is set.
 * The shadow is painted before the body so the body covers all of it except the offset strip.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvvaTra.RoundPanel
{
    /// <summary>
    /// Panel with rounded corners, a gradient fill, a border and an optional drop shadow; the
    /// screener panels group their buttons on it.
    /// </summary>
    public class RoundPanel : Panel
    {
        public RoundPanel()
        {
            // UserPaint and AllPaintingInWmPaint hand all drawing to OnPaint.
            // SupportsTransparentBackColor together with the transparent BackColor lets the parent
            // show through outside the rounded outline.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            PanelColor = Color.FromArgb(212, 211, 204);
            // The two gradient colours are equal by default, so the fill looks solid until
            // PanelGradientColor is changed.
            PanelGradientColor = PanelColor;
            PanelGradient = LinearGradientMode.Vertical;
            BorderColor = Color.Gray;
            ShadowColor = Color.Black;
            CornerRadius = 5;
        }

        public Color PanelColor { get; set; }

        public Color PanelGradientColor { get; set; }

        public LinearGradientMode PanelGradient { get; set; }

        public Color BorderColor { get; set; }

        public bool EnableShadow { get; set; }

        public Color ShadowColor { get; set; }

        public int ShadowThickness { get; set; }

        public int CornerRadius { get; set; }

        public bool DrawIndividualCorners { get; set; }

        public int CornerRadiusUpperLeft { get; set; }

        public int CornerRadiusUpperRight { get; set; }

        public int CornerRadiusLowerLeft { get; set; }

        public int CornerRadiusLowerRight { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The shadow takes ShadowThickness pixels off the right and bottom of the body.
            // ShadowThickness defaults to 0, so EnableShadow on its own changes nothing. Example:
            // 100 x 50 with thickness 4 gives a 95 x 45 body at 0,0 and the shadow at 4,4.
            int shadow = EnableShadow ? ShadowThickness : 0;
            Rectangle body = new Rectangle(0, 0, Width - 1 - shadow, Height - 1 - shadow);
            // A panel that is too small, or a shadow as thick as the panel, leaves no body, and
            // then nothing at all is drawn.
            if (body.Width <= 0 || body.Height <= 0)
            {
                return;
            }
            int ul = CornerRadius, ur = CornerRadius, lr = CornerRadius, ll = CornerRadius;
            if (DrawIndividualCorners)
            {
                ul = CornerRadiusUpperLeft;
                ur = CornerRadiusUpperRight;
                lr = CornerRadiusLowerRight;
                ll = CornerRadiusLowerLeft;
            }
            // Alpha 120 out of 255 keeps the shadow translucent over whatever lies behind the
            // panel.
            if (shadow > 0)
            {
                Rectangle shadowRect = body;
                shadowRect.Offset(shadow, shadow);
                using (GraphicsPath shadowPath = EvvaTra.Button.Button.RoundedPath(shadowRect, ul, ur, lr, ll))
                using (Brush shadowBrush = new SolidBrush(Color.FromArgb(120, ShadowColor)))
                {
                    g.FillPath(shadowBrush, shadowPath);
                }
            }
            using (GraphicsPath path = EvvaTra.Button.Button.RoundedPath(body, ul, ur, lr, ll))
            using (Brush brush = new LinearGradientBrush(body, PanelColor, PanelGradientColor, PanelGradient))
            using (Pen border = new Pen(BorderColor))
            {
                g.FillPath(brush, path);
                g.DrawPath(border, path);
            }
        }
    }
}
