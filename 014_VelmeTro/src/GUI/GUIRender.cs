/*
 * Static painting helpers for owner-drawn Windows Forms controls: buttons, tabs, combos, tree
 * items, panels, text and rounded paths. Static flags (Style, StyleEx, GlossyLook) choose colors
 * and drawing branches for every caller at once. Most paint methods follow the same order: save
 * the SmoothingMode, optionally fill a black frame, clip to a 1-pixel inset with SetClipRect, fill
 * with DualGradientFill using a color from a Get*Color picker, add edge highlights and a gloss
 * band, then ResetClip and restore the SmoothingMode. Because they call ResetClip, any clip the
 * caller had set is lost afterwards. Changing NewStyle rebuilds the UI colors and raises
 * GUIChanged so listeners can repaint.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using VelmeTro.General;
using VelmeTro.Drawing;
using VelmeTro.Win32;
using VelmeTro.Pattern;

namespace VelmeTro.GUI
{
    #region Main Render Class
    /// <summary>
    /// Main GUI Render class
    /// </summary>
    public class GUIRender
    {
        
        #region Global Members
        /// <summary>
        /// GUI Render Styles (Old or New)
        /// </summary>
        public enum RenderStyle
        {
            Old = 0,
            New = 1
        };
        /// <summary>
        /// Chooses between the Light and Dark branches in LMSPaint, DrawHighlights, GetPanelColor
        /// and GetControlPanelColor.
        /// </summary>
        public enum ExtendedRenderStyle
        {
            Light = 0,
            Dark = 1
        };
        /// <summary>
        /// Read through NewStyle; changed by SwitchStyle or the NewStyle setter.
        /// </summary>
        public static RenderStyle Style = RenderStyle.Old;
        public static ExtendedRenderStyle StyleEx = ExtendedRenderStyle.Dark;
        /// <summary>
        /// Gates only the public two-argument DrawGlossyHighlight; the protected overload draws no
        /// matter what this is set to.
        /// </summary>
        public static bool GlossyLook = true;
        public static bool Resizable = false;
        public static bool Scrolling = false;
        public static bool WindowDrag = false;
        public static bool DebugFlag1 = false;
        public static bool NoWindowsTitleBar = false;
        #endregion
        
        
        #region Events
        /// <summary>
        /// Backing delegate for GUIChanged; it is raised only from the NewStyle setter, with a null
        /// sender.
        /// </summary>
        private static System.EventHandler GUIChangedEvent = null;
        /// <summary>
        /// Synchronized on static accessors locks on the type, so subscribing and unsubscribing
        /// from several threads do not interleave.
        /// </summary>
        public static event EventHandler GUIChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                GUIChangedEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                GUIChangedEvent -= value;
            }
        }
        #endregion

        /// <summary>
        /// Toggles Style and rebuilds the UI colors the same way the NewStyle setter does, but does
        /// not raise GUIChanged, so listeners are not told.
        /// </summary>
        public static void SwitchStyle()
        {
            if(NewStyle)
               Style = RenderStyle.Old;
            else
               Style = RenderStyle.New;
            RALVONOColor color = new VelmeTro.General.RALVONOColor();
            color.InitUIColors();
            color.LightenUIColors(-10);
        }

        /// <summary>
        /// Uses the same steps as LMSPaintTab: a tab-colored gradient over the whole inset
        /// rectangle (100% upper band), then the gloss band.
        /// </summary>
        public static void LMSPaintCombo(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            SmoothingMode smOld = g.SmoothingMode;

            // r is passed by ref and shrunk by 1 on each side, so the fill and gloss below use the
            // inset rectangle; for example (0,0,100,20) becomes (1,1,98,18).
            SetClipRect(g, ref r);
            DualGradientFill(g, r, GetTabColor(Enabled, MouseHover, MouseDown), 100);
            DrawGlossyHighlight(g,r);

            g.ResetClip();
            g.SmoothingMode = smOld;
        }

        public static void DrawRect(Graphics g, Rectangle r, Color clr)
        {
            
            using (Pen pen = new Pen(clr))
           {
              g.DrawRectangle(pen, r);
           }
        }

        public static void FillRect(Graphics g, Rectangle r, Color clr)
        {
            using (SolidBrush brush = new SolidBrush(clr))
            {
               g.FillRectangle(brush, r);
            }
        }

        /// <summary>
        /// Draws a line one pixel wide.
        /// </summary>
        public static void DrawLine(Graphics g, Point Start, Point End, Color clr)
        {
           DrawLine(g, Start, End, clr, 1);
        }

        public static void DrawLine(Graphics g, Point Start, Point End, Color clr, int Thickness)
        {
           using (Pen pn = new Pen(clr))
           {
               pn.Width = Thickness;
               g.DrawLine(pn, Start, End);
           }
        }

        public static void LMSPaintTab(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {

            SmoothingMode smOld = g.SmoothingMode;

            SetClipRect(g, ref r);

            DualGradientFill(g, r, GetTabColor(Enabled, MouseHover, MouseDown), 100);
            DrawGlossyHighlight(g, r);

            g.ResetClip();
            g.SmoothingMode = smOld;
        }

        /// <summary>
        /// Fills the background with AgateGray in the new style and MainPanel in the old one, then
        /// passes that same color on as BackColor for the separator line.
        /// </summary>
        public static void LMSPaintTreeItem(Graphics g, Rectangle r, bool Enabled, bool MouseDown, bool MouseHover, bool Selected)
        {
            FillRect(g, r, NewStyle ? RALVONOColor.AgateGray : RALVONOColor.MainPanel);
            LMSPaintTreeItem(g, r, NewStyle ? RALVONOColor.AgateGray : RALVONOColor.MainPanel, Enabled, MouseDown, MouseHover, Selected);
        }

        public static void LMSPaintTreeItem(Graphics g, Rectangle r, Color BackColor, bool Enabled, bool MouseDown, bool MouseHover, bool Selected)
        {
            // A selected item is drawn as an enabled workflow item clipped to a region with
            // 2-pixel rounded corners. Any exception in building the region or painting is
            // swallowed, so the separator line and hot overlay are still drawn.
            if (Selected)
            {
                // The one-pixel downward shift stays in r, so the separator line and hot fill
                // below are drawn one pixel lower too.
                r.Offset(0, 1);
                try
                {
                   IntPtr hrgn = WindowsAPI.CreateRoundRectRgn(r.Left, r.Top, r.Right, r.Bottom, 2, 2);
                   using (Region region = Region.FromHrgn(hrgn))
                   {
                      // The GDI region handle is released once the Region object has been created
                      // from it.
                      region.ReleaseHrgn(hrgn);
                      GUIRender.LMSPaintWorkFlowItem(g, r, region, Selected, false, false, true);
                   }
                }
                catch (Exception)
                {
                }
            }

            // Separator along the top edge, 15 lighter than the background.
            using (Pen pen = new Pen(RALVONOColorRange.Lighten(BackColor, 15)))
            {
               g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
            }

            if(MouseDown)
               LMSPaintHot(g, r);
        }

        /// <summary>
        /// Paints a gradient item inside an optional region. When the item is enabled, it grows 2
        /// pixels downward so the fill can reach a strip just below the item.
        /// </summary>
        public static void LMSPaintWorkFlowItem(Graphics g, Rectangle r, Region rg, bool Enabled, bool MouseHover, bool MouseDown, bool top)
        {
            SmoothingMode smOld = g.SmoothingMode;

            // SetClipRect would shrink r when rg is null; restoring the saved copy keeps the full
            // rectangle for the frame and fill, so only the clip provides the inset.
            Rectangle rect = r;
            SetClipRect(g, ref r, rg);
            r = rect;
            if (Enabled)
            {
                // Unions a 2-pixel strip directly under the rectangle into the region clip. For r
                // at Y=10 with height 20, the strip covers Y 30 to 32 and r grows to height 22.
                // Without a region, the clip is the inset rectangle and the extra height is
                // clipped away.
                if (rg != null)
                {
                    Rectangle rs = r;
                    rs.Offset(0, rs.Height);
                    rs.Height = 2;
                    Region tmp = new Region(rs);
                    g.SetClip(tmp, System.Drawing.Drawing2D.CombineMode.Union);
                }
                r.Height += 2;
            }
            DrawDarkFrame(g, r);
            // With 100% only the upper band is painted, because the lower band is drawn only below
            // 100%. Its gradient runs from the color lightened by 500 to the color lightened by
            // -500.
            DualGradientFill(g, r, GetWorkflowColor(Enabled, MouseHover, MouseDown), 100, 500, -500, 500, 500);
            // Disabled items get a black overlay with alpha 50 on top of the gradient.
            if (!Enabled)
            {
                FillRect(g, r, Color.FromArgb(50, 0, 0, 0));
            }
            // Top items use the style-dependent highlights; other items pass 0 for the top and
            // left intensities.
            if(top)
              DrawHighlights(g, r);
            else
               DrawHighlights(g, r, 0, 0, 100, 100);
            g.ResetClip();
            g.SmoothingMode = smOld;
        }

        public static void LMSPaintPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaintPanel(g, r, Enabled, MouseHover, MouseDown, 0, false);
        }

        /// <summary>
        /// The frame is filled on the full rectangle before SetClipRect shrinks r, leaving a
        /// 1-pixel black border. At 150% the upper band is taller than r (height 20 gives 30) and
        /// is cut off by the clip, and the lower band is skipped.
        /// </summary>
        public static void LMSPaintPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded)
        {
            SmoothingMode smOld = g.SmoothingMode;
            DrawDarkFrame(g, r);
            SetClipRect(g, ref r);
            DualGradientFill(g, r, GetPanelColor(Enabled, false, false), 150);
            g.ResetClip();
            DrawHighlights(g, r);
            // Expanded panels get a caption band 2 pixels taller than CaptionHeight, filled with
            // MainPanel at alpha 180, with a black line under it.
            if (Expanded)
            {
                CaptionHeight += 2;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(180, RALVONOColor.MainPanel)))
                {
                    g.FillRectangle(brush, r.X + 1, r.Y, r.Right - 2, r.Y + CaptionHeight);
                }
                using (Pen pen = new Pen(Color.Black))
                {
                    g.DrawLine(pen, r.X + 1, r.Y + CaptionHeight, r.Right - 2, r.Y + CaptionHeight);
                }
            }
            // The gloss covers 45% of this caption-sized rectangle, and only while GlossyLook is
            // set.
            DrawGlossyHighlight(g, new Rectangle(r.X + 1, r.Y, r.Right - 2, r.Y + CaptionHeight));
            g.SmoothingMode = smOld;
        }

        #region new code for gradient buttons etc..
        public static void LMSPaint(Graphics g, Rectangle r)
        {
           LMSPaint(g, r, true, false, false, null);
        }

        public static void LMSPaint(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
           LMSPaint(g, r, Enabled, MouseHover, MouseDown, null);
        }

        
        /// <summary>
        /// The light or dark painter is chosen by StyleEx; a non-null rg replaces the rectangular
        /// inset clip.
        /// </summary>
        public static void LMSPaint(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, Region rg)
        {
           if (StyleEx == ExtendedRenderStyle.Light)
              LMSPaintLight(g, r, Enabled, MouseHover, MouseDown, rg);
            else
              LMSPaintDark(g, r, Enabled, MouseHover, MouseDown, rg);
        }

        /// <summary>
        /// Light look: the upper 55% runs from +40 to +5 and the lower part from +40 to -30, using
        /// the default factors. Highlights are drawn after ResetClip so they can reach past the
        /// clipped area onto the frame.
        /// </summary>
        public static void LMSPaintLight(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, Region rg)
        {
            SmoothingMode smOld = g.SmoothingMode;
            DrawDarkFrame(g, r);
            SetClipRect(g, ref r, rg);
            DualGradientFill(g, r, GetColor(Enabled, MouseHover, MouseDown), 55);
            g.ResetClip();
            DrawHighlights(g, r);
            DrawGlossyHighlight(g, r);
            g.SmoothingMode = smOld;
        }

        /// <summary>
        /// Dark look: the fill ignores MouseDown. Pressing is shown instead by the Hot overlay,
        /// which is painted while the clip is still set. The lower band ends at the unlightened
        /// color, since its end factor is 0.
        /// </summary>
        public static void LMSPaintDark(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, Region rg)
        {
            SmoothingMode smOld = g.SmoothingMode;
            DrawDarkFrame(g, r);
            SetClipRect(g, ref r, rg);
            DualGradientFill(g, r, GetTabColor(Enabled, MouseHover, false), 75, 40, 5, 40, 0);
            DrawGlossyHighlight(g, r);
            if (MouseDown)
              LMSPaintHot(g, r);
            g.ResetClip();
            g.SmoothingMode = smOld;
        }
        #endregion

        /// <summary>
        /// Fills RALVONOColor.Hot into r shrunk by 1 on each side; for example (1,1,98,18) becomes
        /// (2,2,96,16).
        /// </summary>
        public static void LMSPaintHot(Graphics g, Rectangle r)
        {
            using (SolidBrush brush = new SolidBrush(RALVONOColor.Hot))
            {
               g.FillRectangle(brush, GUIRender.Inflate(r, -1, -1));
            }
        }

        protected static void SetClipRect(Graphics g, ref Rectangle r)
        {
           SetClipRect(g, ref r, null);
        }

        /// <summary>
        /// With no region, r is shrunk by 1 and the clip is replaced by that rectangle. With a
        /// region, the clip is replaced by the region and r is left unchanged. Callers must call
        /// ResetClip afterwards.
        /// </summary>
        protected static void SetClipRect(Graphics g, ref Rectangle r, Region rg)
        {
            if (rg == null)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    r.Inflate(-1, -1);
                    path.AddRectangle(r);
                    g.SetClip(path);
                }
            }
            else
            {
               g.SetClip(rg, CombineMode.Replace);
            }
        }

        public static void DrawGlossyHighlight(Graphics g, Rectangle r)
        {
            if (GlossyLook)
               DrawGlossyHighlight(g, r, 45, Color.White, 20);
        }

        /// <summary>
        /// Only the height changes, so the band keeps the full width and covers the top
        /// FillPercentage of r.
        /// </summary>
        protected static void DrawGlossyHighlight(Graphics g, Rectangle r, int FillPercentage, Color clr, byte alpha)
        {
            // For a height of 20 at 45%, the band is 9 pixels tall.
            r.Height = PercentageToPixel(r.Height, FillPercentage);
            FillRect(g, r, Color.FromArgb(alpha, clr));
        }

        /// <summary>
        /// Fills the whole rectangle black; the later fill over the 1-pixel inset leaves this
        /// showing only as a border.
        /// </summary>
        protected static void DrawDarkFrame(Graphics g, Rectangle r)
        {
            using (Brush br = new SolidBrush(Color.Black))
            {
                g.FillRectangle(br, r);
            }
        }

        /// <summary>
        /// Light uses intensities 80/80/40/40 and Dark uses 80/40/100/100 (top, left, bottom,
        /// right).
        /// </summary>
        protected static void DrawHighlights(Graphics g, Rectangle r)
        {
          if (StyleEx == ExtendedRenderStyle.Light)
            DrawHighlights(g, r, 80, 80, 40, 40);
          else
           DrawHighlights(g, r, 80, 40, 100, 100);
        }

        /// <summary>
        /// Draws with SmoothingMode.None and leaves it set, so callers restore the mode afterwards.
        /// The top and left lines lie inside r, with the left one at alpha 128. The bottom and
        /// right lines lie one pixel beyond Bottom and Right; for r = (1,1,98,18), the bottom line
        /// is at y = 20 and the right line at x = 100.
        /// </summary>
        protected static void DrawHighlights(Graphics g, Rectangle r, int IntensityTop, int IntensityLeft, int IntensityBottom, int IntensityRight)
        {
           Pen pn;
           g.SmoothingMode = SmoothingMode.None;
           pn = new Pen(RALVONOColorRange.Lighten(RALVONOColor.GrayWhite, IntensityTop));
           g.DrawLine(pn, r.X, r.Y, r.Right - 1, r.Y);
           pn = new Pen(Color.FromArgb(128, RALVONOColorRange.Lighten(RALVONOColor.GrayWhite, IntensityLeft)));
           g.DrawLine(pn, r.X, r.Y, r.X, r.Bottom - 1);
           pn = new Pen(RALVONOColorRange.Lighten(RALVONOColor.AgateGray, IntensityBottom));
           g.DrawLine(pn, r.X, r.Bottom + 1, r.Right, r.Bottom + 1);
           pn = new Pen(RALVONOColorRange.Lighten(RALVONOColor.AgateGray, IntensityRight));
           g.DrawLine(pn, r.Right + 1, r.Y, r.Right + 1, r.Bottom + 1);
        }

        /// <summary>
        /// Default factors: the upper band goes from +40 to +5 and the lower band from +40 to -30.
        /// </summary>
        protected static void DualGradientFill(Graphics g, Rectangle rect, Color clr, int GradientFillPercentage)
        {
           DualGradientFill(g, rect, clr, GradientFillPercentage, 40, 5, 40, 30);
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer, so 25 pixels at 55% (13.75) gives 14.
        /// Percentages above 100 give values larger than Pixel.
        /// </summary>
        protected static int PercentageToPixel(int Pixel, double Percentage)
        {
            return Convert.ToInt32(Convert.ToDouble(Pixel) / 100.0 * Convert.ToDouble(Percentage));
        }

        /// <summary>
        /// Sets AntiAlias and does not restore it. Both brushes span the whole rect, so each band
        /// shows its own slice of a gradient running the full height. The lower end factor is
        /// negated before use.
        /// </summary>
        protected static void DualGradientFill(Graphics g, Rectangle rect, Color clr, int GradientFillPercentage, int LightenFactorUpperStart, int LightenFactorUpperEnd, int LightenFactorLowerStart, int LightenFactorLowerEnd)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rectUpper = rect;
            rectUpper.Height = PercentageToPixel(rectUpper.Height, GradientFillPercentage);
            Rectangle rectLower = rect;
            // The lower band starts one pixel above the upper band's bottom, so the two overlap by
            // a row. For rect Y=1, height 18 at 55%: the upper band is 10 tall and ends at 11, and
            // the lower band starts at Y=10 with height 9, ending at 19, the rect's bottom.
            rectLower.Height = rect.Height - rectUpper.Height + 1;
            rectLower.Y = rectUpper.Bottom - 1;
            // A zero-height rectangle skips both fills, because a LinearGradientBrush cannot be
            // built over it.
            if (rect.Height != 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, RALVONOColorRange.Lighten(clr, LightenFactorUpperStart), RALVONOColorRange.Lighten(clr, LightenFactorUpperEnd), LinearGradientMode.Vertical))
                {
                   g.FillRectangle(brush, rectUpper);
                }
            }

            // At 100% or more the upper band already covers the whole rectangle, so the lower band
            // is drawn only below 100.
            if (GradientFillPercentage < 100 && rect.Height != 0)
            {
               using (LinearGradientBrush brush = new LinearGradientBrush(rect, RALVONOColorRange.Lighten(clr, LightenFactorLowerStart), RALVONOColorRange.Lighten(clr, -LightenFactorLowerEnd), LinearGradientMode.Vertical))
               {
                   g.FillRectangle(brush, rectLower);
               }
            }
        }

        /// <summary>
        /// Draws in the caller's font; the text rendering hint comes from the shared
        /// ResourceObjects instance. SmoothingMode is left at AntiAlias.
        /// </summary>
        public static void DrawText(Graphics g, string text, Point Location, Font font, Color color)
        {
          g.SmoothingMode = SmoothingMode.AntiAlias;
          using (SolidBrush brush = new SolidBrush(color))
          {
             StringFormat format = new StringFormat();
             g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
             g.DrawString(text, font, brush, Location, format);
          }
        }

        /// <summary>
        /// Selected text is drawn in black only. Unselected text first gets a black shadow offset
        /// by (+1,+2), then TextColor on top. Both use the font from GetFont(null).
        /// </summary>
        public static void DrawText(Graphics g, Rectangle bounds, string text, Point Location, bool Selected)
        {
           g.SmoothingMode = SmoothingMode.AntiAlias;
           using (SolidBrush brush = new SolidBrush(Selected ? Color.Black : RALVONOColor.TextColor))
           {
              StringFormat format = new StringFormat();
              g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
              if (!Selected)
                 using (SolidBrush sb = new SolidBrush(Color.Black))
                 {
                    g.DrawString(text, GetFont(null), sb, new Point(Location.X + 1, Location.Y + 2), format);
                 }
              g.DrawString(text, GetFont(null), brush, Location, format);
           }
        }

        #region xp style drawing
        /// <summary>
        /// Rounded panel: the outer path (corner size 12) is filled with the panel color lightened
        /// by 30. Then the panel is clipped to an inner path (corner size 8) on the same rectangle
        /// for the caption band. After the clip is reset, that inner path is outlined in black.
        /// </summary>
        public static void LMSPaintControlPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
           LMSPaintControlPanel(g, r, Enabled, MouseHover, MouseDown, 0, false);
        }

        public static void LMSPaintControlPanel(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded)
        {
            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // GetPath's second argument is the size of each corner's arc box, not a radius.
            GraphicsPath gpOut = GUIRender.GetPath(r, 12);

            GraphicsPath gpIn = GUIRender.GetPath(Inflate(r, 0, 0), 8);

            IntPtr hrgn = WindowsAPI.CreateRoundRectRgn(r.Left,
                                                                       r.Top,
                                                                       r.Right, r.Bottom, 8, 8);
            using (Region reg = Region.FromHrgn(hrgn))
            {
                reg.ReleaseHrgn(hrgn);
            }
            Pen pn = new Pen(Color.Black, 1);
            pn.Alignment = PenAlignment.Left;
            // The color depends only on Enabled; hover and press are not passed on.
            Color clr = GetControlPanelColor(Enabled, false, false);
            g.FillPath(new SolidBrush(RALVONOColorRange.Lighten(clr, 30)), gpOut);
            g.SetClip(gpIn);
           

            if (Expanded)
            {
                CaptionHeight += 1;
                using (SolidBrush br = new SolidBrush(RALVONOColorRange.Lighten(RALVONOColor.GrayWhite, -30)))
                {
                    g.FillRectangle(br, r.X, r.Y, r.Right, r.Y + CaptionHeight);
                }

                using (Pen p = new Pen(Color.Black))
                {
                    g.DrawLine(p, r.X, r.Y + CaptionHeight, r.Right, r.Y + CaptionHeight);
                }
                
            }
            g.ResetClip();
            
            g.DrawPath(pn, gpIn);
            g.SmoothingMode = sm;            
        }

        /// <summary>
        /// The height grows by 1 before the inset. The gradient is then covered with solid
        /// GrayWhite from 12 pixels below the inset top, so only the top 12 rows show it.
        /// </summary>
        public static void LMSPaintTab2(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {

            SmoothingMode smOld = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            

            r.Height += 1;
            SetClipRect(g, ref r);

            DualGradientFill(g, r, RALVONOColorRange.Lighten(RALVONOColor.GrayWhite, -20),100);

            Rectangle rr = r;
            rr.Y += 12;
            FillRect(g, rr, RALVONOColor.GrayWhite);
            g.ResetClip();
            g.SmoothingMode = smOld;
        }

        public static void LMSPaintControlPanel2(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaintControlPanel2(g, r, Enabled, MouseHover, MouseDown, 0, false);
        }

        /// <summary>
        /// Near-square outer path (corner 1) filled and given a gradient at 120%, which paints only
        /// the upper band. A 3-pixel inset pen then traces the outer path inside the clip of the
        /// rounded inner path. After the clip is reset, the same pen outlines the inner path.
        /// </summary>
        public static void LMSPaintControlPanel2(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded)
        {
            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath gpOut = GUIRender.GetPath(r,1);

            GraphicsPath gpIn = GUIRender.GetPath(Inflate(r, 0, 0), 8);
            IntPtr hrgn = WindowsAPI.CreateRoundRectRgn(r.Left,
                                                                       r.Top,
                                                                       r.Right, r.Bottom, 8, 8);
            using (Region reg = Region.FromHrgn(hrgn))
            {
                reg.ReleaseHrgn(hrgn);
            }
            
            Color clrPen= RALVONOColorRange.Lighten(RALVONOColor.GrayWhite, 10);
            Pen pn = new Pen(clrPen,3);
            pn.Alignment = PenAlignment.Inset;
            Color clr = GetControlPanelColor(Enabled, MouseHover, MouseDown);
            g.FillPath(new SolidBrush(RALVONOColorRange.Lighten(clrPen, 20)), gpOut);
            DualGradientFill(g, r, RALVONOColorRange.Lighten(clrPen,20), 120);
            
            g.SetClip(gpIn);
            g.DrawPath(pn, gpOut);
            

            if (Expanded)
            {
                CaptionHeight += 1;
                using (SolidBrush br = new SolidBrush(clrPen))
                {
                    g.FillRectangle(br, r.X, r.Y, r.Right, r.Y + CaptionHeight);
                }
                // The caption band is painted twice: solid clrPen first, then a vertical gradient
                // from clrPen to the same color darkened by 10.
                using(LinearGradientBrush brush = new LinearGradientBrush(  
                      new Rectangle( r.X, r.Y, r.Right, r.Y+CaptionHeight),
                      clrPen,RALVONOColorRange.Lighten(clrPen,-10), LinearGradientMode.Vertical ))
                {
                   g.FillRectangle(brush, new Rectangle(r.X, r.Y, r.Right, r.Y + CaptionHeight));
                }
                
                using (Pen p = new Pen(Color.Black))
                {
                    g.DrawLine(p, r.X, r.Y + CaptionHeight, r.Right, r.Y + CaptionHeight);
                }
                
            }            
            g.ResetClip();
            
            g.DrawPath(pn, gpIn);
            g.SmoothingMode = sm;
        }
        #endregion

        #region simplified gui

        public static void LMSPaintControlPanel3(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown)
        {
            LMSPaintControlPanel3(g, r, Enabled, MouseHover, MouseDown, 0, false, false);
        }

        /// <summary>
        /// Flat panel with an optional framed content area below the caption. Returns the bounds of
        /// the collapse triangle when Collapsible is set, and an empty rectangle otherwise.
        /// </summary>
        public static Rectangle LMSPaintControlPanel3(Graphics g, Rectangle r, bool Enabled, bool MouseHover, bool MouseDown, int CaptionHeight, bool Expanded, bool Collapsible)
        {
            FillRect(g, r, GetPanelColor(Enabled, MouseHover, MouseDown));

            Rectangle rMain = r;
            rMain.Height = CaptionHeight;

            if (Expanded)
            {
                // Trace for r (0,0,200,100) with a caption of 20: (0,20,200,80), then
                // (6,24,188,72). SetClipRect then shrinks it to (7,25,186,70), and the black
                // border is drawn on that shrunk rectangle.
                r.Offset(0, CaptionHeight);
                r.Height -= CaptionHeight;
                r.Inflate(-6, -4);
                SetClipRect(g, ref r);
                FillRect(g, r, Color.FromArgb(32, RALVONOColor.White));
                g.ResetClip();
                DrawRect(g, r, Color.Black);
                // The highlights then go on (8,26,185,69) after the shrink and one-pixel growth.
                r.Inflate(-1, -1);
                r.Height += 1;
                r.Width += 1;
                DrawHighlights(g, r, 20, 0, 60, 60);
            }

            if (Collapsible)
            {
               // For a caption rect (0,0,200,24): the height becomes 16 and the offset is x
               // 183.33, y 8. The width becomes 24, and rounding gives (183,8,24,16). The offset
               // uses the full width, since Width is changed only afterwards.
               RectangleF rf = (RectangleF)rMain;
               rf.Height /= 1.5f;
               rf.Offset(rf.Width - rf.Width / 12, rf.Height / 2);
               rf.Width = rf.Height * 1.5f;
            
               // The triangle is drawn at angle 0 when expanded and 90 when collapsed.
               TriangleShape.Draw(g, Rectangle.Round(rf), Expanded ? 0 : 90, Color.Gray, Color.Black, TriangleShape.MidPointPositon.Center);
               return Rectangle.Round(rf);
            }
            
            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// Draws the text four times in green, at (+2,+2), (+1,0), (0,+2) and (+1,+1) from
        /// Location. Each pass restores the saved point and applies its own shift. Location is a
        /// struct copy, so the caller's point is unchanged.
        /// </summary>
        public static void DrawTextOutlined(Graphics g, Rectangle bounds, string text, Point Location, bool Selected)
        {
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisWord;
            g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
            Point loc = Location;
            Location.Offset(1, 0);
            using (SolidBrush sb = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), sb, new Point(Location.X + 1, Location.Y + 2), format);
            }
            Location = loc;
            Location.Offset(0, -2);
            using (SolidBrush sb = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), sb, new Point(Location.X + 1, Location.Y + 2), format);
            }
            Location = loc;
            Location.Offset(-1, 0);
            using (SolidBrush sb = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), sb, new Point(Location.X + 1, Location.Y + 2), format);
            }
            Location = loc;
            Location.Offset(0, -1);
            using (SolidBrush sb = new SolidBrush(Color.Green))
            {
                g.DrawString(text, GetFont(null), sb, new Point(Location.X + 1, Location.Y + 2), format);
            }
        }

        /// <summary>
        /// The setter rebuilds the UI colors and raises GUIChanged on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        public static bool NewStyle
        {
            get
            {
                return Style == RenderStyle.New;
            }
            set
            {
                Style = (value) ? RenderStyle.New : RenderStyle.Old;
                RALVONOColor color = new VelmeTro.General.RALVONOColor();
                color.InitUIColors();
                color.LightenUIColors(-10);
                if (GUIChangedEvent!=null)
                    GUIChangedEvent(null, new EventArgs());
            }
        }


        /// <summary>
        /// Both branches start from gray 220. Hover and press each lighten by 15, so both together
        /// lighten twice.
        /// </summary>
        private static Color GetWorkflowColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color clr = Enabled ? Color.FromArgb(220, 220, 220) : Color.FromArgb(220, 220, 220);
            if (MouseHover) clr = RALVONOColorRange.Lighten(clr, 15);
            if (MouseDown) clr = RALVONOColorRange.Lighten(clr, 15);
            return clr;
        }

        /// <summary>
        /// Enabled tabs start from MainPanel and disabled ones from AgateGray. Hover and press each
        /// lighten by 15.
        /// </summary>
        private static Color GetTabColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color clr = Enabled ? RALVONOColor.MainPanel : RALVONOColor.AgateGray;
            if (MouseHover) clr = RALVONOColorRange.Lighten(clr, 15);
            if (MouseDown) clr = RALVONOColorRange.Lighten(clr, 15);
            return clr;
        }

        /// <summary>
        /// Enabled panels are GrayWhite in both styles. Disabled panels are White in Light and
        /// GrayWhite in Dark. Hover and press each darken by 15.
        /// </summary>
        private static Color GetPanelColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color clr = Enabled ? StyleEx == ExtendedRenderStyle.Light ? RALVONOColor.GrayWhite : RALVONOColor.GrayWhite : StyleEx == ExtendedRenderStyle.Light ? RALVONOColor.White : RALVONOColor.GrayWhite;
            if (MouseHover) clr = RALVONOColorRange.Lighten(clr, -15);
            if (MouseDown) clr = RALVONOColorRange.Lighten(clr, -15);
            return clr;
        }

        /// <summary>
        /// Enabled control panels are AgateGray in both styles. Disabled ones are White in Light
        /// and GrayWhite in Dark.
        /// </summary>
        private static Color GetControlPanelColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color clr = Enabled ? StyleEx == ExtendedRenderStyle.Light ? RALVONOColor.AgateGray : RALVONOColor.AgateGray : StyleEx == ExtendedRenderStyle.Light ? RALVONOColor.White : RALVONOColor.GrayWhite;
            if (MouseHover) clr = RALVONOColorRange.Lighten(clr, -15);
            if (MouseDown) clr = RALVONOColorRange.Lighten(clr, -15);
            return clr;
        }

        /// <summary>
        /// Hover and press each darken the base color by 15.
        /// </summary>
        private static Color GetColor(bool Enabled, bool MouseHover, bool MouseDown)
        {
            Color clr = Enabled ? RALVONOColor.GrayWhite : RALVONOColor.White;
            if (MouseHover) clr = RALVONOColorRange.Lighten(clr, -15);
            if (MouseDown) clr = RALVONOColorRange.Lighten(clr, -15);
            return clr;
        }

        #endregion

        /// <summary>
        /// The rectangle is shrunk by the radius, and each arc box is a 2*radius square centered on
        /// a shrunk corner, so the arcs reach the original edges. For (0,0,100,40) with radius 5,
        /// the bottom-right box is (89,29,10,10). Consecutive arcs are joined by straight lines.
        /// </summary>
        public static GraphicsPath RoundRect(Rectangle rectangle, int roundRadius)
        {
            Rectangle rect = Rectangle.Inflate(rectangle, -roundRadius, -roundRadius);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(RoundBounds(rect.Right - 1, rect.Bottom - 1, roundRadius), 0, 90);
            path.AddArc(RoundBounds(rect.Left, rect.Bottom - 1, roundRadius), 90, 90);
            path.AddArc(RoundBounds(rect.Left, rect.Top, roundRadius), 180, 90);
            path.AddArc(RoundBounds(rect.Right - 1, rect.Top, roundRadius), 270, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Square of side 2*rounding centered on (x,y).
        /// </summary>
        static Rectangle RoundBounds(int x, int y, int rounding)
        {
            return new Rectangle(x - rounding, y - rounding, 2 * rounding, 2 * rounding);
        }


        /// <summary>
        /// Corners are added clockwise from top-left, each in an r-by-r box. A Rectangle argument
        /// converts to RectangleF implicitly.
        /// </summary>
        private static GraphicsPath GetPath(RectangleF rc,int r)
        {
            float x = rc.X, y = rc.Y;
            float width = rc.Width, height = rc.Height;

            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, r, r, 180, 90);
            gp.AddArc(x + width - r, y, r, r, 270, 90);
            gp.AddArc(x + width - r, y + height - r, r, r, 0, 90);
            gp.AddArc(x, y + height - r, r, r, 90, 90);
           
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Shifts the origin by (x,y) and adds width and height to the size. Inflate(r,2,3,-4,-6)
        /// gives a 2-pixel margin left and right and a 3-pixel margin top and bottom.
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

        /// <summary>
        /// Right and Bottom are the exclusive edges, so these corner points lie one past the last
        /// pixel.
        /// </summary>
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
        /// Returns a copy grown by x on the left and right and by y on the top and bottom; negative
        /// values shrink it, so (-1,-1) turns 100x20 at (0,0) into 98x18 at (1,1).
        /// </summary>
        public static Rectangle Inflate(Rectangle rect, int x, int y)
        {
           rect.Inflate(x, y);
           return rect;
        }

        /// <summary>
        /// Returns the default font when the new style is active or baseFont is null, and baseFont
        /// otherwise. Any exception is traced and the default font is returned instead.
        /// </summary>
        public static Font GetFont(Font baseFont)
        {            
            try
            {
                if (NewStyle || baseFont == null)
                    return VelmeTro.General.FontHelper.GetDefaultFont();
                return baseFont;
            }
            catch (Exception e)
            {
                GUILibDebugTracer.Trace(e.ToString());
                return VelmeTro.General.FontHelper.GetDefaultFont();
            }
        }
    }
    #endregion
}
