/*
 * Static GDI+ painting helpers that give controls their look from a few global switches. Style
 * (Old/New) and StyleEx (Light/Dark) pick base colours, highlight intensities and fonts. Most
 * paint routines follow one sequence: save SmoothingMode, optionally fill a black frame, clip to
 * the rectangle shrunk by one pixel or to a given region, fill a two-part vertical gradient, reset
 * the clip, add edge highlights and a translucent gloss band, then restore SmoothingMode. Changing
 * NewStyle or calling SwitchStyle rebuilds UI colours through LMSColor, but only the NewStyle
 * setter raises GUIChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using GUILibraryLight.General;
using GUILibraryLight.Win32;
using System.Windows.Forms;
namespace GUILibraryLight.GUI
{
    public class GUIRender
    {
        public enum RenderStyle
        {
            Old,
            New
        }
        public enum ExtendedRenderStyle
        {
            Light,
            Dark
        }
        /// <summary>
        /// Global render style, read through NewStyle by the tree-item colours and by GetFont.
        /// </summary>
        public static RenderStyle Style = RenderStyle.Old;
        /// <summary>
        /// Chooses between LMSPaintLight and LMSPaintDark in LMSPaint, picks the DrawHighlights
        /// preset, and affects the disabled colours of panels and control panels.
        /// </summary>
        public static ExtendedRenderStyle StyleEx = ExtendedRenderStyle.Dark;
        /// <summary>
        /// The setter maps the bool onto Style, rebuilds the UI colours with InitUIColors and
        /// LightenUIColors(-10), and only after that raises GUIChanged with a null sender.
        /// Subscribers are notified only after both colour calls have run.
        /// </summary>
        public static bool NewStyle { get { return Style == RenderStyle.New; } set { Style = value ? RenderStyle.New : RenderStyle.Old; LMSColor c = new LMSColor(); c.InitUIColors(); c.LightenUIColors(-10); if (mEmm != null) mEmm(null, new EventArgs()); } }
        public static bool GlossyLook = true;
        public static bool Resizable = false;
        public static bool Scrolling = false;
        public static bool WindowDrag = false;
        public static bool DebugFlag1 = false;
        public static bool NoWindowsTitleBar = false;
        /// <summary>
        /// Backing delegate for GUIChanged; it is null while nobody is subscribed, which is why the
        /// NewStyle setter tests it before invoking.
        /// </summary>
        static EventHandler mEmm;
        public static event EventHandler GUIChanged
        {
            add
            {
                mEmm += value;
            }
            remove
            {
                mEmm -= value;
            }
        }
        /// <summary>
        /// Toggles Style and rebuilds colours exactly as the NewStyle setter does, but does not
        /// raise GUIChanged.
        /// </summary>
        public static void SwitchStyle()
        {
            if (NewStyle == true)
                Style = RenderStyle.Old;
            else
                Style = RenderStyle.New;

            LMSColor c = new LMSColor();
            c.InitUIColors();
            c.LightenUIColors(-10);
        }
        /// <summary>
        /// Same steps as LMSPaintTab. A 100 percent gradient runs only the upper gradient pass, so
        /// the whole inset area gets one gradient of the tab colour.
        /// </summary>
        public static void LMSPaintCombo(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            // With no region, SetClipRect shrinks r through ref by one pixel per side, so the
            // gradient and gloss below use the inset rectangle, e.g. (0,0,100,20) becomes
            // (1,1,98,18).
            SetClipRect(g, ref r);
            DualGradientFill(g, r, GetTabColor(Enabled, MouseHover, MouseDown), 100);
            DrawGlossyHighlight(g, r);
            g.ResetClip();
            g.SmoothingMode = oldSM;
        }
        public static void DrawRect(Graphics g, Rectangle r, Color clr)
        {
            using (Pen p = new Pen(clr))
            {
                g.DrawRectangle(p, r);
            }
        }
        public static void FillRect(Graphics g, Rectangle r, Color clr)
        {
            using (SolidBrush sb = new SolidBrush(clr))
            {
                g.FillRectangle(sb, r);
            }
        }
        /// <summary>
        /// Convenience overload that draws with a one-pixel pen.
        /// </summary>
        public static void DrawLine(Graphics g, Point Start, Point End, Color clr)
        {
            DrawLine(g, Start, End, clr, 1);
        }
        public static void DrawLine(Graphics g, Point Start, Point End, Color clr, int Thickness)
        {
            using (Pen p = new Pen(clr))
            {
                p.Width = Thickness;
                g.DrawLine(p, Start, End);
            }
        }
        /// <summary>
        /// Tab background: clipped inset gradient of the tab colour for the given state, plus the
        /// gloss band.
        /// </summary>
        public static void LMSPaintTab(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            SetClipRect(g, ref r);
            DualGradientFill(g, r, GetTabColor(Enabled, MouseHover, MouseDown), 100);
            DrawGlossyHighlight(g, r);
            g.ResetClip();
            g.SmoothingMode = oldSM;
        }
        /// <summary>
        /// Fills the background with AgateGray in the new style or MainPanel otherwise, then passes
        /// that same colour on as BackColor so the separator line matches the fill.
        /// </summary>
        public static void LMSPaintTreeItem(Graphics g, Rectangle r, bool Enabled, bool MouseDown, bool MouseHover, bool Selected)
        {
            GUIRender.FillRect(g, r, NewStyle ? LMSColor.AgateGray : LMSColor.MainPanel);
            LMSPaintTreeItem(g, r, NewStyle ? LMSColor.AgateGray : LMSColor.MainPanel, Enabled, MouseDown, MouseHover, Selected);
        }
        /// <summary>
        /// Enabled and MouseHover are not read here; only Selected and MouseDown change the output.
        /// </summary>
        public static void LMSPaintTreeItem(Graphics g, Rectangle r, Color BackColor, bool Enabled, bool MouseDown, bool MouseHover, bool Selected)
        {
            if (Selected == true)
            {
                // Shifting r down one pixel also moves the separator line drawn below, because r
                // is reused after this block.
                r.Offset(0, 1);
                try
                {
                    // The selection is painted as a workflow item clipped to a rounded region with
                    // 2x2 corners, passing Selected as Enabled and top as true. Any exception is
                    // swallowed, so a failure skips the selection shading but still draws the
                    // separator.
                    IntPtr hrgn = WindowsAPI.CreateRoundRectRgn(r.Left, r.Top, r.Right, r.Bottom, 2, 2);
                    using (Region rg = Region.FromHrgn(hrgn))
                    {
                        rg.ReleaseHrgn(hrgn);
                        LMSPaintWorkFlowItem(g, r, rg, Selected, false, false, true);
                    }
                }
                catch (Exception exc)
                {
                }
            }
            // One-pixel separator along the top edge, 15 steps lighter than the background colour.
            using (Pen p = new Pen(LMSColorRange.Lighten(BackColor, 15)))
            {
                g.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
            }
            if (MouseDown == true)
                LMSPaintHot(g, r);
        }
        /// <summary>
        /// Unlike the other painters, this one paints over the full rectangle, not the inset one.
        /// </summary>
        public static void LMSPaintWorkFlowItem(Graphics g, Rectangle r, Region rg, bool Enabled, bool MouseHover, bool MouseDown, bool top)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            Rectangle old = r;
            // SetClipRect may shrink r when rg is null; restoring r from old keeps the one-pixel
            // inset for the clip only, while painting below uses the full rectangle.
            SetClipRect(g, ref r, rg);
            r = old;
            if (Enabled == true)
            {
                // With a region and an enabled item, a 2-pixel strip just below r is unioned into
                // the clip and r grows by 2 to cover it. For example r (0,0,100,20) adds strip
                // (0,20,100,2) and becomes (0,0,100,22).
                if (rg != null)
                {
                    Rectangle r2 = r;
                    r2.Offset(0, r2.Height);
                    r2.Height = 2;
                    Region rgx = new Region(r2);
                    g.SetClip(rgx, CombineMode.Union);
                }
                r.Height += 2;
            }
            DrawDarkFrame(g, r);
            // At 100 percent only the upper gradient pass runs, from Lighten(c, 500) to Lighten(c,
            // -500); the two lower factors are never used.
            DualGradientFill(g, r, GetWorkflowColor(Enabled, MouseHover, MouseDown), 100, 500, -500, 500, 500);
            if (Enabled == false)
            {
                // Disabled items get a translucent black overlay of alpha 50 on top of the
                // gradient.
                FillRect(g, r, Color.FromArgb(50, 0, 0, 0));
            }
            // top uses the StyleEx-dependent highlight preset; otherwise explicit intensities 0,
            // 0, 100, 100 are used.
            if (top == true)
                DrawHighlights(g, r);
            else
                DrawHighlights(g, r, 00, 00, 100, 100);

            g.ResetClip();
            g.SmoothingMode = oldSM;
        }
        public static void LMSPaintPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaintPanel(g, r, Enabled, MouseHover, MouseDown, 0, false);
        }
        /// <summary>
        /// The black frame covers the full r; after the clip shrinks r by one pixel, a 150 percent
        /// gradient runs only the upper pass. Its rectangle is taller than r (e.g. 18 px becomes 27
        /// px), and the clip cuts it off.
        /// </summary>
        public static void LMSPaintPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            DrawDarkFrame(g, r);
            SetClipRect(g, ref r);
            DualGradientFill(g, r, GetPanelColor(Enabled, false, false), 150);
            g.ResetClip();
            DrawHighlights(g, r);

            if (Expanded == true)
            {
                // When expanded, the caption grows by 2 px, is overlaid with MainPanel at alpha
                // 180, and gets a black divider line at its bottom edge.
                CaptionHeight += 2;
                using (SolidBrush sb = new SolidBrush(Color.FromArgb(180, LMSColor.MainPanel)))
                {
                    g.FillRectangle(sb, r.X + 1, r.Y, r.Right - 2, r.Y + CaptionHeight);
                }

                using (Pen p = new Pen(Color.Black))
                {
                    g.DrawLine(p, r.X + 1, r.Y + CaptionHeight, r.Right - 2, r.Y + CaptionHeight);
                }
            }
            // The gloss covers 45 percent of the height of the caption rectangle built here, not
            // of the whole panel.
            DrawGlossyHighlight(g, new Rectangle(r.X + 1, r.Y, r.Right - 2, r.Y + CaptionHeight));
            g.SmoothingMode = oldSM;
        }
        /// <summary>
        /// Shortcut for an enabled, idle control with no clip region.
        /// </summary>
        public static void LMSPaint(Graphics g, Rectangle r)
        {
            LMSPaint(g, r, true, false, false, null);
        }
        public static void LMSPaint(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaint(g, r, Enabled, MouseHover, MouseDown, null);
        }
        /// <summary>
        /// Dispatches on StyleEx; the region, if given, replaces the default inset clip in either
        /// branch.
        /// </summary>
        public static void LMSPaint(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, Region rg)
        {
            if (StyleEx == ExtendedRenderStyle.Light)
                LMSPaintLight(g, r, Enabled, MouseHover, MouseDown, rg);
            else
                LMSPaintDark(g, r, Enabled, MouseHover, MouseDown, rg);
        }
        /// <summary>
        /// Light look: the default gradient factors at 55 percent give two passes, upper from +40
        /// to +5 and lower from +40 to -30. Highlights and gloss are drawn after the clip is reset,
        /// on the inset rectangle.
        /// </summary>
        public static void LMSPaintLight(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, Region rg)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            DrawDarkFrame(g, r);
            SetClipRect(g, ref r, rg);
            DualGradientFill(g, r, GetColor(Enabled, MouseHover, MouseDown), 55);
            g.ResetClip();
            DrawHighlights(g, r);
            DrawGlossyHighlight(g, r);
            g.SmoothingMode = oldSM;
        }
        /// <summary>
        /// Dark look: the gradient ignores MouseDown (false is passed for the colour), and a
        /// pressed state is shown by the hot overlay instead. Gloss and hot fill are drawn while
        /// the clip is still active.
        /// </summary>
        public static void LMSPaintDark(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, Region rg)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            DrawDarkFrame(g, r);
            SetClipRect(g, ref r, rg);
            DualGradientFill(g, r, GetTabColor(Enabled, MouseHover, false), 75, 40, 5, 40, 0);
            DrawGlossyHighlight(g, r);
            if (MouseDown == true)
                LMSPaintHot(g, r);
            g.ResetClip();

            g.SmoothingMode = oldSM;
        }
        /// <summary>
        /// Fills the rectangle shrunk by one pixel on each side with LMSColor.Hot.
        /// </summary>
        public static void LMSPaintHot(Graphics g, Rectangle r)
        {
            using (SolidBrush sb = new SolidBrush(LMSColor.Hot))
            {
                g.FillRectangle(sb, Inflate(r, -1, -1));
            }
        }
        protected static void SetClipRect(Graphics g, ref Rectangle r)
        {
            SetClipRect(g, ref r, null);
        }
        /// <summary>
        /// Null region: r is shrunk one pixel per side through ref and becomes the clip. Non-null
        /// region: rg replaces the clip and r is left unchanged. Callers that rely on the inset
        /// therefore only get it in the null case.
        /// </summary>
        protected static void SetClipRect(Graphics g, ref Rectangle r, Region rg)
        {
            if (rg == null)
            {
                using (GraphicsPath gp = new GraphicsPath())
                {
                    r.Inflate(-1, -1);
                    gp.AddRectangle(r);
                    g.SetClip(gp);
                }
            }
            else
            {
                g.SetClip(rg, CombineMode.Replace);
            }
        }
        /// <summary>
        /// Does nothing unless GlossyLook is set; otherwise draws white at alpha 20 over the top 45
        /// percent.
        /// </summary>
        public static void DrawGlossyHighlight(Graphics g, Rectangle r)
        {
            if (GlossyLook == true)
                DrawGlossyHighlight(g, r, 45, Color.White, 20);
        }
        protected static void DrawGlossyHighlight(Graphics g, Rectangle r, int FillPercentage, Color clr, byte alpha)
        {
            // Example: a height of 20 at 45 percent gives PercentageToPixel(20, 45) = 9 pixels of
            // gloss.
            r.Height = PercentageToPixel(r.Height, (double)FillPercentage);
            FillRect(g, r, Color.FromArgb(alpha, clr));
        }
        /// <summary>
        /// Fills the whole rectangle black. The later inset fills leave a one-pixel black border.
        /// </summary>
        protected static void DrawDarkFrame(Graphics g, Rectangle r)
        {
            using (Brush b = new SolidBrush(Color.Black))
            {
                g.FillRectangle(b, r);
            }
        }
        /// <summary>
        /// Light uses intensities 80, 80, 40, 40; Dark uses 80, 40, 100, 100 for top, left, bottom
        /// and right.
        /// </summary>
        protected static void DrawHighlights(Graphics g, Rectangle r)
        {
            if (StyleEx == ExtendedRenderStyle.Light)
                DrawHighlights(g, r, 80, 80, 40, 40);
            else
                DrawHighlights(g, r, 80, 40, 100, 100);
        }
        /// <summary>
        /// Top and left lines are lightened GrayWhite, with the left one at alpha 128. Bottom and
        /// right are lightened AgateGray, drawn one pixel outside r at Bottom+1 and Right+1.
        /// SmoothingMode is left at None, so callers restore their saved mode.
        /// </summary>
        protected static void DrawHighlights(Graphics g, Rectangle r, int IntensityTop, int IntensityLeft, int IntensityBottom, int IntensityRight)
        {
            g.SmoothingMode = SmoothingMode.None;
            g.DrawLine(new Pen(LMSColorRange.Lighten(LMSColor.GrayWhite, IntensityTop)), r.X, r.Y, r.Right - 1, r.Y); // top
            g.DrawLine(new Pen(Color.FromArgb(128, LMSColorRange.Lighten(LMSColor.GrayWhite, IntensityLeft))), r.X, r.Y, r.X, r.Bottom - 1); // left
            g.DrawLine(new Pen(LMSColorRange.Lighten(LMSColor.AgateGray, IntensityBottom)), r.X, r.Bottom + 1, r.Right, r.Bottom + 1); // bottom
            g.DrawLine(new Pen(LMSColorRange.Lighten(LMSColor.AgateGray, IntensityRight)), r.Right + 1, r.Y, r.Right + 1, r.Bottom + 1); // right
        }
        /// <summary>
        /// Default lighten factors: upper pass from 40 to 5, lower pass from 40 to -30.
        /// </summary>
        protected static void DualGradientFill(Graphics g, Rectangle rect, Color clr, int GradientFillPercentage)
        {
            DualGradientFill(g, rect, clr, GradientFillPercentage, 40, 5, 40, 30);
        }
        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties to even. For example 13 px at 50
        /// percent gives 6.5, which becomes 6, while 11 px at 50 percent gives 5.5, which becomes
        /// 6.
        /// </summary>
        protected static int PercentageToPixel(int Pixel, double Percentage)
        {
            return Convert.ToInt32(Convert.ToDouble(Pixel) / 100.0 * Convert.ToDouble(Percentage));
        }
        /// <summary>
        /// Sets AntiAlias and does not restore it. The top part takes the given percentage of the
        /// height; the bottom part starts one pixel above the top part's bottom, so they overlap by
        /// one row. Example: height 20 at 55 percent gives rTop height 11, and rBottom Y = 10,
        /// height 10.
        /// </summary>
        protected static void DualGradientFill(Graphics g, Rectangle rect, Color clr, int GradientFillPercentage, int LightenFactorUpperStart, int LightenFactorUpperEnd, int LightenFactorLowerStart, int LightenFactorLowerEnd)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rTop = rect;
            rTop.Height = PercentageToPixel(rTop.Height, GradientFillPercentage);
            Rectangle rBottom = rect;
            rBottom.Height = rect.Height - rTop.Height + 1;
            rBottom.Y = rTop.Bottom - 1;

            // Don't draw nothing!
            if (rect.Height == 0)
                return;

            // The zero-height return above has to come first, because LinearGradientBrush rejects
            // a rectangle with zero height. Both brushes span the full rect, so each part shows
            // its own slice of one full-height gradient.
            using (LinearGradientBrush lgbTop = new LinearGradientBrush(rect, LMSColorRange.Lighten(clr, LightenFactorUpperStart), LMSColorRange.Lighten(clr, LightenFactorUpperEnd), LinearGradientMode.Vertical))
                g.FillRectangle(lgbTop, rTop);
            // At 100 percent or more the lower pass is skipped; its end factor is negated before
            // lightening.
            if (GradientFillPercentage < 100)
            {
                using (LinearGradientBrush lgbBottom = new LinearGradientBrush(rect,
                    LMSColorRange.Lighten(clr, LightenFactorLowerStart),
                    LMSColorRange.Lighten(clr, -LightenFactorLowerEnd), LinearGradientMode.Vertical))
                    g.FillRectangle(lgbBottom, rBottom);
            }
        }
        /// <summary>
        /// Sets AntiAlias and the shared TextRenderingHint on g, and leaves both in place after
        /// drawing.
        /// </summary>
        public static void DrawText(Graphics g, string text, Point Location, Font font, Color color)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush s = new SolidBrush(color))
            {
                StringFormat sf = new StringFormat();
                g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
                g.DrawString(text, font, s, Location, sf);
            }
        }
        /// <summary>
        /// Unselected text gets a black shadow copy at (+1,+2) drawn first, then the text in
        /// TextColor on top. Selected text is drawn once in black with no shadow. The font always
        /// comes from GetFont(null), so it is always the default font.
        /// </summary>
        public static void DrawText(Graphics g, Rectangle bounds, string text, Point Location, bool Selected)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush s1 = new SolidBrush(Selected ? Color.Black : LMSColor.TextColor))
            {
                StringFormat sf = new StringFormat();
                g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;

                if (Selected == false)
                {
                    using (SolidBrush s2 = new SolidBrush(Color.Black))
                    {
                        g.DrawString(text, GetFont(null), s2, new Point(Location.X + 1, Location.Y + 2), sf);
                    }
                }

                g.DrawString(text, GetFont(null), s1, Location, sf);
            }
        }
        public static void LMSPaintControlPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaintControlPanel(g, r, Enabled, MouseHover, MouseDown, 0, false);
        }
        /// <summary>
        /// Fills a rounded path (arc size 12, so corner radius 6) with the control panel colour
        /// lightened by 30. The caption is clipped to a path with arc size 8, and that path is
        /// outlined in black after the clip is reset. Hover and pressed states are not passed into
        /// the colour.
        /// </summary>
        public static void LMSPaintControlPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gp = GetPath(r, 12);
            IntPtr hrgn = WindowsAPI.CreateRoundRectRgn(r.Left, r.Top, r.Right, r.Bottom, 8, 8);
            using (Region rg = Region.FromHrgn(hrgn))
            { rg.ReleaseHrgn(hrgn); }

            GraphicsPath gp1 = GetPath(Inflate(r, 0, 0), 8);
            Pen p = new Pen(Color.Black, 1);
            p.Alignment = PenAlignment.Left;
            Color c = GetControlPanelColor(Enabled, false, false);
            g.FillPath(new SolidBrush(LMSColorRange.Lighten(c, 30)), gp);

            g.SetClip(gp1);
            if (Expanded == true)
            {
                CaptionHeight += 1;
                using (SolidBrush sb = new SolidBrush(LMSColorRange.Lighten(LMSColor.GrayWhite, -30)))
                {
                    g.FillRectangle(sb, r.X, r.Y, r.Right, r.Y + CaptionHeight);
                }

                using (Pen pb = new Pen(Color.Black))
                {
                    g.DrawLine(pb, r.X, r.Y + CaptionHeight, r.Right, r.Y + CaptionHeight);
                }
            }

            g.ResetClip();
            g.DrawPath(p, gp1);
            g.SmoothingMode = oldSM;
        }
        /// <summary>
        /// Enlarges r by one pixel, clips to the inset area, and fills a full gradient of GrayWhite
        /// lightened by -20. Solid GrayWhite then covers everything from 12 pixels below the inset
        /// top down, so only a 12-pixel band shows the gradient.
        /// </summary>
        public static void LMSPaintTab2(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            r.Height += 1;

            SetClipRect(g, ref r);
            DualGradientFill(g, r, LMSColorRange.Lighten(LMSColor.GrayWhite, -20), 100);
            Rectangle rB = r;
            rB.Y += 12;
            FillRect(g, rB, LMSColor.GrayWhite);
            g.ResetClip();
            g.SmoothingMode = oldSM;
        }
        public static void LMSPaintControlPanel2(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaintControlPanel2(g, r, Enabled, MouseHover, MouseDown, 0, false);
        }
        /// <summary>
        /// The base colour is GrayWhite lightened by 10. The body is filled with that colour
        /// lightened by 20, first as a nearly square path (arc size 1) and then as a 120 percent
        /// gradient, which runs only the upper pass.
        /// </summary>
        public static void LMSPaintControlPanel2(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gp = GetPath(r, 1);
            IntPtr hrgn = WindowsAPI.CreateRoundRectRgn(r.Left, r.Top, r.Right, r.Bottom, 8, 8);
            using (Region rg = Region.FromHrgn(hrgn))
            {
                rg.ReleaseHrgn(hrgn);
            }
            GraphicsPath gp1 = GetPath(Inflate(r, 0, 0), 8);

            Color black = LMSColorRange.Lighten(LMSColor.GrayWhite, 10);
            Pen p1 = new Pen(black, 3);
            p1.Alignment = PenAlignment.Inset;

            Color c = GetControlPanelColor(Enabled, MouseHover, MouseDown);
            g.FillPath(new SolidBrush(LMSColorRange.Lighten(black, 20)), gp);
            DualGradientFill(g, r, LMSColorRange.Lighten(black, 20), 120);

            // The 3-pixel inset border is drawn on the square path while clipped to the rounded
            // one, and drawn again on the rounded path after the clip is reset.
            g.SetClip(gp1);
            g.DrawPath(p1, gp);
            // The expanded caption is filled solid and then overlaid with a vertical gradient from
            // the base colour to 10 steps darker, closed by a black divider line.
            if (Expanded == true)
            {

                CaptionHeight += 1;
                using (SolidBrush sb = new SolidBrush(black))
                {
                    g.FillRectangle(sb, r.X, r.Y, r.Right, r.Y + CaptionHeight);
                }
                using (LinearGradientBrush sb = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Right, r.Y + CaptionHeight), black,
                    LMSColorRange.Lighten(black, -10), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(sb, r.X, r.Y, r.Right, r.Y + CaptionHeight);
                }

                using (Pen pb = new Pen(Color.Black))
                {
                    g.DrawLine(pb, r.X, r.Y + CaptionHeight, r.Right, r.Y + CaptionHeight);
                }
            }

            g.ResetClip();
            g.DrawPath(p1, gp1);
            g.SmoothingMode = oldSM;
        }
        /// <summary>
        /// Discards the rectangle returned by the full overload.
        /// </summary>
        public static void LMSPaintControlPanel3(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaintControlPanel3(g, r, Enabled, MouseHover, MouseDown, 0, false, false);
        }
        /// <summary>
        /// Returns the bounds of the expand triangle when Collapsible is set, and an empty
        /// rectangle otherwise.
        /// </summary>
        public static Rectangle LMSPaintControlPanel3(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded, bool Collapsible)
        {
            FillRect(g, r, GetPanelColor(Enabled, MouseHover, MouseDown));
            Rectangle r2 = r;
            r2.Height = CaptionHeight;
            if (Expanded == true)
            {
                // Example: r (0,0,200,100) with caption 20 becomes (0,20,200,80), then
                // (6,24,188,72) after Inflate(-6,-4), then (7,25,186,70) after the clip inset. The
                // black border is drawn there, and highlights are drawn on (8,26,185,69).
                r.Offset(0, CaptionHeight);
                r.Height -= CaptionHeight;
                r.Inflate(-6, -4);
                SetClipRect(g, ref r);
                FillRect(g, r, Color.FromArgb(32, LMSColor.White));
                g.ResetClip();
                DrawRect(g, r, Color.Black);
                r.Inflate(-1, -1);
                r.Height += 1;
                r.Width += 1;
                DrawHighlights(g, r, 20, 0, 60, 60);
            }
            if (Collapsible == true)
            {
                // Example: caption r2 (0,0,200,20) gives height 13.33. The offset by 183.33 and
                // 6.67 plus a width of 20 give (183.33,6.67,20,13.33), which rounds to
                // (183,7,20,13). The triangle is drawn at angle 0 when expanded and 90 when
                // collapsed.
                RectangleF r3 = r2;
                r3.Height = r3.Height / 1.5f;
                r3.Offset(r3.Width - r3.Width / 12, r3.Height / 2);
                r3.Width = r3.Height * 1.5f;
                Drawing.TriangleShape.Draw(g, Rectangle.Round(r3), Expanded ? 0 : 90, Color.Gray, Color.Black, Drawing.TriangleShape.MidPointPositon.Center);
                return Rectangle.Round(r3);
            }
            return new Rectangle(0, 0, 0, 0);
        }
        /// <summary>
        /// Draws four green copies of the text and nothing else. Each copy takes its offset plus
        /// the shared (+1,+2) shift, landing at (+2,+2), (+1,0), (0,+2) and (+1,+1) from Location.
        /// </summary>
        public static void DrawTextOutlined(Graphics g, Rectangle bounds, string text, Point Location, bool Selected)
        {
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.EllipsisWord;
            g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;

            // Outliner!
            Point loc = Location;
            // Location is a value-type copy. Resetting it from loc before each Offset keeps every
            // shift relative to the original point instead of accumulating.
            Location.Offset(1, 0);
            using (SolidBrush s = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), s, new Point(Location.X + 1, Location.Y + 2), sf);
            }
            Location = loc;
            Location.Offset(0, -2);
            using (SolidBrush s = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), s, new Point(Location.X + 1, Location.Y + 2), sf);
            }
            Location = loc;
            Location.Offset(-1, 0);
            using (SolidBrush s = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), s, new Point(Location.X + 1, Location.Y + 2), sf);
            }
            Location = loc;
            Location.Offset(0, -1);
            using (SolidBrush s = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), s, new Point(Location.X + 1, Location.Y + 2), sf);
            }
        }
        /// <summary>
        /// Both branches yield the same light gray of 220. Hover and press each lighten by 15 in
        /// sequence, so a hovered, pressed item is lightened twice.
        /// </summary>
        private static Color GetWorkflowColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color c = Enabled ? Color.FromArgb(220, 220, 220) : Color.FromArgb(220, 220, 220);
            if (MouseHover == true)
                c = LMSColorRange.Lighten(c, 15);
            if (MouseDown == true)
                c = LMSColorRange.Lighten(c, 15);
            return c;
        }
        /// <summary>
        /// MainPanel when enabled, AgateGray when disabled; hover and press each lighten by 15.
        /// </summary>
        private static Color GetTabColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color c = Enabled ? LMSColor.MainPanel : LMSColor.AgateGray;
            if (MouseHover == true)
                c = LMSColorRange.Lighten(c, 15);
            if (MouseDown == true)
                c = LMSColorRange.Lighten(c, 15);
            return c;
        }
        /// <summary>
        /// Enabled is GrayWhite in both extended styles; disabled is White in Light and GrayWhite
        /// in Dark. Hover and press each apply Lighten(-15).
        /// </summary>
        private static Color GetPanelColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color c = Enabled ? (StyleEx == ExtendedRenderStyle.Light ? LMSColor.GrayWhite : LMSColor.GrayWhite) : (StyleEx == ExtendedRenderStyle.Light ? LMSColor.White : LMSColor.GrayWhite);
            if (MouseHover == true)
                c = LMSColorRange.Lighten(c, -15);
            if (MouseDown == true)
                c = LMSColorRange.Lighten(c, -15);
            return c;
        }
        /// <summary>
        /// Enabled is AgateGray in both extended styles; disabled is White in Light and GrayWhite
        /// in Dark. Hover and press each apply Lighten(-15).
        /// </summary>
        private static Color GetControlPanelColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color c = Enabled ? (StyleEx == ExtendedRenderStyle.Light ? LMSColor.AgateGray : LMSColor.AgateGray) : (StyleEx == ExtendedRenderStyle.Light ? LMSColor.White : LMSColor.GrayWhite);
            if (MouseHover == true)
                c = LMSColorRange.Lighten(c, -15);
            if (MouseDown == true)
                c = LMSColorRange.Lighten(c, -15);
            return c;
        }
        /// <summary>
        /// GrayWhite when enabled, White when disabled; hover and press each apply Lighten(-15).
        /// </summary>
        private static Color GetColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color c = Enabled ? LMSColor.GrayWhite : LMSColor.White;
            if (MouseHover == true)
                c = LMSColorRange.Lighten(c, -15);
            if (MouseDown == true)
                c = LMSColorRange.Lighten(c, -15);
            return c;
        }
        /// <summary>
        /// Insets the rectangle by the radius and centres a quarter arc of radius roundRadius on
        /// each inset corner. Example: (0,0,100,40) with radius 5 gives an inset of (5,5,90,30);
        /// the bottom-right arc bounds (89,29,10,10) reach x 99 and y 39.
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath RoundRect(Rectangle rectangle, int roundRadius)
        {
            Rectangle rectangle2;
            rectangle2 = Rectangle.Inflate(rectangle, -roundRadius, -roundRadius);

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.StartFigure();
            path.AddArc(RoundBounds(rectangle2.Right - 1, rectangle2.Bottom - 1, roundRadius), 0, 90);
            path.AddArc(RoundBounds(rectangle2.Left, rectangle2.Bottom - 1, roundRadius), 90, 90);
            path.AddArc(RoundBounds(rectangle2.Left, rectangle2.Top, roundRadius), 180, 90);
            path.AddArc(RoundBounds(rectangle2.Right - 1, rectangle2.Top, roundRadius), 270, 90);
            path.CloseFigure();
            return path;
        }
        /// <summary>
        /// Square of side 2*rounding centred on (x, y).
        /// </summary>
        private static Rectangle RoundBounds(int x, int y, int rounding)
        {
            return new Rectangle(x - rounding, y - rounding, 2 * rounding, 2 * rounding);
        }
        /// <summary>
        /// r is the arc's bounding size, so each corner has radius r/2. The arcs run clockwise from
        /// the top-left corner and the figure is closed.
        /// </summary>
        private static System.Drawing.Drawing2D.GraphicsPath GetPath(RectangleF rc, int r)
        {
            float x = rc.X; float y = rc.Y; float w = rc.Width; float h = rc.Height;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(x, y, r, r, 180, 90);
            path.AddArc(x + w - r, y, r, r, 270, 90);
            path.AddArc(x + w - r, y + h - r, r, r, 0, 90);
            path.AddArc(x, y + h - r, r, r, 90, 90);
            path.CloseFigure();
            return path;
        }
        /// <summary>
        /// Shifts the position and changes the size independently, unlike Rectangle.Inflate, which
        /// grows both opposite sides.
        /// </summary>
        public static Rectangle Inflate(Rectangle rect, int x, int y, int width, int height)
        {
            rect.X += x;
            rect.Y += y;
            rect.Width += width;
            rect.Height += height;
            return rect;
        }
        public static Point TopLeft(Rectangle rect)
        {
            return new Point(rect.Left, rect.Top);
        }
        public static Point TopRight(Rectangle rect)
        {
            return new Point(rect.Right, rect.Top);
        }
        public static Point BottomRight(Rectangle rect)
        {
            return new Point(rect.Right, rect.Bottom);
        }
        public static Point BottomLeft(Rectangle rect)
        {
            return new Point(rect.Left, rect.Bottom);
        }
        /// <summary>
        /// Works on a copy of the struct and returns it. Each side moves by x and y, so
        /// Inflate((0,0,10,10), -1, -1) gives (1,1,8,8).
        /// </summary>
        public static Rectangle Inflate(Rectangle rect, int x, int y)
        {
            rect.Inflate(x, y);
            return rect;
        }
        /// <summary>
        /// Uses the default font whenever the new style is active or no base font is given;
        /// otherwise returns baseFont. Any exception is traced and the default font is returned.
        /// </summary>
        public static Font GetFont(Font baseFont)
        {
            try
            {
                if (NewStyle == true || baseFont == null)
                    return FontHelper.GetDefaultFont();
                else
                    return baseFont;
            }
            catch (Exception exc)
            {
                SoftwarePatterns.LMSTrace.Exception(exc);
                return FontHelper.GetDefaultFont();
            }
        }
    }
}
