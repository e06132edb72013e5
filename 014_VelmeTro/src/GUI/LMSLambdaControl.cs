/*
 * Draws a two-axis chart with excitation values on a vertical ruler and detection values on a
 * horizontal ruler, and plots a list of step items as rectangles that each span a detection range
 * and an excitation range and carry evenly spaced step markers. OnPaint draws in a fixed order:
 * gradient backgrounds, rulers, a clip path built from the items and filled with the primary
 * blend, a header showing the control's Text, the grid with its diagonal and optional gap lines,
 * then item outlines and markers. Item, grid and line positions come from the two rulers mapping
 * values to pixels, so the ruler limits decide where everything lands. DrawItems changes
 * VerticalRuler.StepSize while it runs and restores it at the end. DrawRulers also moves any
 * attached slider controls and copies the ruler limits to them on every paint.
 */
namespace VelmeTro.GUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using VelmeTro.Drawing;
    using WeldeRix;
    using VelmeTro.Win32;

    /// <summary>
    /// LMSLambdaControl Control User Control
    /// </summary>
    [ToolboxItem( true )]
    public class LMSLambdaControl : Control
    {
        #region Variables
        /// <summary>
        /// Horizontal axis for detection values; its LimitLower, LimitUpper and StepSize back the
        /// Detection* properties, and GetPosByValue turns a detection value into an x pixel.
        /// </summary>
        public RALVONORulerHorizontal HorizontalRuler = new RALVONORulerHorizontal();
        /// <summary>
        /// Vertical axis for excitation values; GetPosByValue gives a y pixel, and DrawGrid relies
        /// on larger values sitting higher on screen (a smaller y).
        /// </summary>
        public RALVONORulerVertical VerticalRuler = new RALVONORulerVertical();
        /// <summary>
        /// Rebuilt on each paint by DrawItems(null) from every item rectangle and then used as the
        /// clip region, so the primary blend shows only inside the items.
        /// </summary>
        private GraphicsPath ItemPath = new GraphicsPath();

        /// <summary>
        /// Primary blend, painted through ItemPath; colors assigned through BlendColors get alpha
        /// 196, but this default pair keeps full opacity.
        /// </summary>
        protected ColorBlend _Colors = new ColorBlend()
        {
            Colors = new Color[] { Color.White, Color.Black },
            Positions = new float[] { 0.0f, 1.0f }
        };

        /// <summary>
        /// Secondary blend for the whole-control background and the plot area; the plot-area fill
        /// reads Colors[0] and Colors[1] directly, so it needs at least two colors.
        /// </summary>
        protected ColorBlend _ColorsSecondary = new ColorBlend()
        {
            Colors = new Color[] { Color.White, Color.Black },
            Positions = new float[] { 0.0f, 1.0f }
        };

        /// <summary>
        /// Alpha stamped on each color passed to BlendColors; AlphaSecondary forces colors passed
        /// to BlendColorsSecondary fully opaque.
        /// </summary>
        byte Alpha = 196;
        byte AlphaSecondary = 255;

        /// <summary>
        /// The default enum value, LinearGradientMode.Horizontal, used by both blend fills; the
        /// header ignores it and is always horizontal.
        /// </summary>
        LinearGradientMode _GradientMode = new LinearGradientMode();

        /// <summary>
        /// Gap widths in detection units; the constructor writes the same values again through the
        /// properties.
        /// </summary>
        int _MinimumGap = 10;
        int _MaximumGap = 140;
	    /// <summary>
	    /// Excitation range that positions the grid lines and the diagonal; the detection pair has
	    /// no part in the drawing shown here.
	    /// </summary>
	    int _DetectionBegin = 0, _DetectionEnd = 0;
	    int _ExcitationBegin = 0, _ExcitationEnd = 0;
        int _ExcitationSteps = 1;
        int _DetectionSteps = 1;

        /// <summary>
        /// Toggles for the red lines drawn parallel to the diagonal at MinimumGap and MaximumGap.
        /// </summary>
        bool _ShowMinGap = false;
        bool _ShowMaxGap = false;

        /// <summary>
        /// Drawn in list order; the item at index 0 gets a one-pixel vertical shift in DrawItems.
        /// </summary>
        List<LambdaStepItem> StepItemList = new List<LambdaStepItem>();
        #endregion Variables

        #region Constructors
        public LMSLambdaControl()
        {
            // Paints everything during WM_PAINT into an off-screen buffer, so the many overlapping
            // layers drawn in OnPaint do not flicker.
            this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true );
            // ResizeRedraw is needed because every layer is laid out from the current size;
            // SupportsTransparentBackColor must be on before BackColor is set to Transparent, or
            // WinForms rejects that value.
            this.SetStyle( ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true );
            this.BackColor = Color.Transparent;

            ExcitationBegin = 500;
            ExcitationEnd = 600;
            DetectionBegin = 510;
            DetectionEnd = 750;
            MinimumGap = 10;
            MaximumGap = 140;

            // Ruler limits set the visible value ranges: excitation 500 to 600, detection 500 to
            // 750, wide enough to hold the default items.
            ExcitationMin = 500;
            ExcitationMax = 600;
            DetectionMin = 500;
            DetectionMax = 750;
            // Goes through the property, so both rulers get the same thickness.
            RulerHeight = 36;

            VerticalRuler.Text = "Excitation";
            HorizontalRuler.Text = "Detection";

            // Loads the built-in set of ten step items.
            IntitStepItemList();
        }

        /// <summary>
        /// Empties the list but does not repaint; call Invalidate to see the change.
        /// </summary>
        public void ClearItems()
        {
            StepItemList.Clear();
        }

        /// <summary>
        /// Detection windows are 33 units wide and start 23 apart, overlapping by 10 (510 to 543,
        /// then 533 to 566, up to 717 to 750); the excitation spans widen from 500..500 to 500..600
        /// and then narrow again to 600..600.
        /// </summary>
        private void IntitStepItemList()
        {
            StepItemList.Clear();

            AddItem( 510, 543, 500, 500, 1 );
            AddItem( 533, 566, 500, 520, 3 );
            AddItem( 556, 589, 500, 540, 5 );
            AddItem( 579, 612, 500, 560, 7 );
            AddItem( 602, 635, 500, 590, 10 );
            AddItem( 625, 658, 500, 600, 11 );
            AddItem( 648, 681, 530, 600, 8 );
            AddItem( 671, 704, 550, 600, 6 );
            AddItem( 694, 727, 570, 600, 4 );
            AddItem( 717, 750, 600, 600, 1 );
        }

        /// <summary>
        /// Appends without checking ranges or order and without repainting; a Begin above its End
        /// gives a rectangle with negative size in DrawItems.
        /// </summary>
        public void AddItem( int detectionBegin, int detectionEnd, int excitationBegin, int excitationEnd, int steps )
        {
            LambdaStepItem item = new LambdaStepItem();
            item.DetectionBegin = detectionBegin;
            item.DetectionEnd = detectionEnd;
            item.ExcitationBegin = excitationBegin;
            item.ExcitationEnd = excitationEnd;
            item.Steps = steps;

            StepItemList.Add( item );
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Detection offset of the outer red line from the diagonal; setting it does not repaint.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int MaximumGap
        {
            get { return _MaximumGap; }
            set
            {
                _MaximumGap = value;
            }
        }

        /// <summary>
        /// Detection offset of the inner red line from the diagonal; setting it does not repaint.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        [Browsable( true )]
        public int MinimumGap
        {
            get { return _MinimumGap; }
            set
            {
                _MinimumGap = value;
            }
        }

        /// <summary>
        /// External slider that DrawRulers sizes and places under the control using this control's
        /// Left and Bottom, so those coordinates only line up if the slider shares the control's
        /// parent.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public RALVONOHorizontalSlider HorizontalSlider
        {
            get { return _HorizontalSlider; }
            set
            {
                _HorizontalSlider = value;
            }
        }

        /// <summary>
        /// External slider that DrawRulers places to the left of the control, two pixels away,
        /// starting 18 pixels below its top to line up with the vertical ruler.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public RALVONOVerticalSlider VerticalSlider
        {
            get { return _VerticalSlider; }
            set
            {
                _VerticalSlider = value;
            }
        }

        #region Gap properties
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public bool ShowMinGap
        {
            get { return _ShowMinGap; }
            set
            {
                _ShowMinGap = value;
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public bool ShowMaxGap
        {
            get { return _ShowMaxGap; }
            set
            {
                _ShowMaxGap = value;
            }
        }
        #endregion Gap properties

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int DetectionBegin
        {
            get { return _DetectionBegin; }
            set
            {
                _DetectionBegin = value;
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int DetectionEnd
        {
            get { return _DetectionEnd; }
            set
            {
                _DetectionEnd = value;
            }
        }

        /// <summary>
        /// ExcitationBegin and ExcitationEnd feed both rulers in DrawGrid: the diagonal runs
        /// between the points where the detection value equals these excitation values.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int ExcitationBegin
        {
            get { return _ExcitationBegin; }
            set
            {
                _ExcitationBegin = value;
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int ExcitationEnd
        {
            get { return _ExcitationEnd; }
            set
            {
                _ExcitationEnd = value;
            }
        }

        /// <summary>
        /// The value goes through Limiter&lt;int&gt;.Limit with bounds 1 and int.MaxValue before
        /// reaching the ruler.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int DetectionStepSize
        {
            get { return HorizontalRuler.StepSize; }
            set
            {
                HorizontalRuler.StepSize = Limiter<int>.Limit( value, 1, int.MaxValue );
            }
        }

        /// <summary>
        /// Spacing, in excitation units, of the horizontal grid lines; the lower bound of 1 keeps
        /// the DrawGrid loop moving.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int ExcitationStepSize
        {
            get { return VerticalRuler.StepSize; }
            set
            {
                VerticalRuler.StepSize = Limiter<int>.Limit( value, 1, int.MaxValue );
            }
        }

        /// <summary>
        /// The four Min/Max properties forward straight to the ruler limits, and DrawRulers copies
        /// these same limits to the sliders on each paint.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int ExcitationMin
        {
            get { return VerticalRuler.LimitLower; }
            set
            {
                VerticalRuler.LimitLower = value;
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int ExcitationMax
        {
            get { return VerticalRuler.LimitUpper; }
            set
            {
                VerticalRuler.LimitUpper = value;
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int DetectionMin
        {
            get { return HorizontalRuler.LimitLower; }
            set
            {
                HorizontalRuler.LimitLower = value;
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public int DetectionMax
        {
            get { return HorizontalRuler.LimitUpper; }
            set
            {
                HorizontalRuler.LimitUpper = value;
            }
        }

        /// <summary>
        /// Reads true if either ruler shows digits; writing sets both.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public bool ShowDigits
        {
            get { return HorizontalRuler.ShowDigits || VerticalRuler.ShowDigits; }
            set
            {
                HorizontalRuler.ShowDigits = VerticalRuler.ShowDigits = value;
            }
        }

        /// <summary>
        /// Keeps the assigned array itself and rewrites its entries with Alpha, so the caller's
        /// array changes too; for example, opaque red (255,255,0,0) is stored as (196,255,0,0).
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public Color[] BlendColors
        {
            get { return _Colors.Colors; }
            set
            {
                _Colors.Colors = value;
                for ( int i = 0; i < _Colors.Colors.GetLength( 0 ); i++ )
                {
                    _Colors.Colors[ i ] = Color.FromArgb( Alpha, _Colors.Colors[ i ] );
                }
            }
        }

        /// <summary>
        /// Same as BlendColors but with alpha 255, making these colors opaque whatever alpha they
        /// came with.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public Color[] BlendColorsSecondary
        {
            get { return _ColorsSecondary.Colors; }
            set
            {
                _ColorsSecondary.Colors = value;
                for ( int i = 0; i < _ColorsSecondary.Colors.GetLength( 0 ); i++ )
                {
                    _ColorsSecondary.Colors[ i ] = Color.FromArgb( AlphaSecondary, _ColorsSecondary.Colors[ i ] );
                }
            }
        }

        /// <summary>
        /// Must have as many entries as BlendColors, or OnPaint skips the clipped fill; GDI+ also
        /// needs the first position at 0 and the last at 1.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "Gets / Sets Colors" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public float[] BlendPositions
        {
            get { return _Colors.Positions; }
            set
            {
                _Colors.Positions = value;
            }
        }

        /// <summary>
        /// Its length must match BlendColorsSecondary, or OnPaint skips both background fills.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "Gets / Sets Colors" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public float[] BlendPositionsSecondary
        {
            get { return _ColorsSecondary.Positions; }
            set
            {
                _ColorsSecondary.Positions = value;
            }
        }

        /// <summary>
        /// The only setter here that invalidates; sets both rulers, and DrawRect and the ruler
        /// rectangles are derived from it.
        /// </summary>
        [Category( "Alrinor" )]
        [Description( "Gets / Sets RulerHeight" )]
        [Browsable( true )]
        public int RulerHeight
        {
            get { return VerticalRuler.RulerHeight; }
            set
            {
                HorizontalRuler.RulerHeight = VerticalRuler.RulerHeight = value;
                this.Invalidate();
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public float RulerFontSize
        {
            get { return VerticalRuler.FontSize; }
            set
            {
                VerticalRuler.FontSize =
                HorizontalRuler.FontSize = value;
            }
        }

        [Category( "Alrinor" )]
        [Description( "" )]
        [Browsable( true )]
        [NotifyParentProperty( true )]
        [RefreshProperties( RefreshProperties.All )]
        public string RulerVerticalAxisText
        {
            get { return VerticalRuler.Text; }
            set
            {
                VerticalRuler.Text = value;
            }
        }

        public string RulerHorizontalAxisText
        {
            get { return HorizontalRuler.Text; }
            set
            {
                HorizontalRuler.Text = value;
            }
        }

        public LinearGradientMode GradientMode
        {
            get { return _GradientMode; }
            set
            {
                _GradientMode = value;
            }
        }

        public int ExcitationSteps
        {
            get { return _ExcitationSteps; }
            set
            {
                _ExcitationSteps = value;
            }
        }

        public int DetectionSteps
        {
            get { return _DetectionSteps; }
            set
            {
                _DetectionSteps = value;
            }
        }

        /// <summary>
        /// Shifts the client area right by RulerHeight and trims RulerHeight off width and height,
        /// leaving the plot area beside the vertical ruler and above the horizontal one.
        /// </summary>
        protected Rectangle DrawRect
        {
            get { return GUIRender.Inflate( this.ClientRectangle, RulerHeight, 0, -RulerHeight, -RulerHeight ); }
        }
        #endregion Properties

        #region Events
        #region OnPaint
        protected override void OnPaint( PaintEventArgs e )
        {
            // Any exception thrown while drawing is swallowed, so a bad setting, such as a blend
            // with fewer than two colors, stops the paint at that layer instead of raising an
            // error.
            try
            {
                Graphics g = e.Graphics;

                // Fills the whole control with the secondary blend; the two colors given to the
                // brush constructor do not show once InterpolationColors is set.
                if ( _ColorsSecondary.Colors.Length == _ColorsSecondary.Positions.Length )
                {
                    using ( LinearGradientBrush CtrlBrush = new LinearGradientBrush( ClientRectangle, Color.Green, Color.Yellow, GradientMode ) )
                    {
                        CtrlBrush.InterpolationColors = _ColorsSecondary;
                        g.FillRectangle( CtrlBrush, ClientRectangle );
                    }
                }

                if ( _ColorsSecondary.Colors.Length == _ColorsSecondary.Positions.Length )
                {
                    // Fills the plot area with a plain two-color gradient running from the second
                    // color to the first.
                    using ( LinearGradientBrush DrawBrush = new LinearGradientBrush( DrawRect, _ColorsSecondary.Colors[ 1 ], _ColorsSecondary.Colors[ 0 ], GradientMode ) )
                    {
                        g.FillRectangle( DrawBrush, DrawRect );
                    }
                }

                // A white layer at alpha 64 lightens both fills underneath.
                using ( SolidBrush BackBrush = new SolidBrush( Color.FromArgb( 64, 255, 255, 255 ) ) )
                {
                    g.FillRectangle( BackBrush, this.ClientRectangle );
                }

                // Sets both ruler rectangles from the current size before the item path and grid
                // are mapped through the rulers.
                DrawRulers( g );

                // With a null Graphics, DrawItems only rebuilds ItemPath; the gradient brush spans
                // ClientRectangle, so its colors line up across all items instead of restarting in
                // each one.
                DrawItems( null );
                g.SetClip( ItemPath );
                if ( _Colors.Colors.Length == _Colors.Positions.Length )
                {
                    using ( LinearGradientBrush DrawBrush = new LinearGradientBrush( this.ClientRectangle, Color.Green, Color.Yellow, GradientMode ) )
                    {
                        DrawBrush.InterpolationColors = _Colors;
                        g.FillRectangle( DrawBrush, DrawRect );
                    }
                }
                // Lifts the item clip so the header, grid and outlines draw everywhere.
                g.ResetClip();

                DrawHeader( g );

                // DrawGrid runs before DrawItems(g), which puts VerticalRuler.StepSize back
                // after its loop, so the grid uses the ExcitationStepSize last set.
                DrawGrid( g );

                // Draws outlines and step markers over the grid and the clipped fill.
                DrawItems( g );

                // Outline with width and height reduced by one.
                GUIRender.DrawRect( g, GUIRender.Inflate( ClientRectangle, 0, 0, -1, -1 ), Color.Black );
            }
            catch ( Exception )
            {
            }
        }

        protected void DrawRulers( Graphics g )
        {
            // The vertical ruler starts at y = 18, under the header strip; with Height 200 and
            // RulerHeight 36 it covers y 18 to 164, and the horizontal ruler covers y 164 to 200,
            // from x 36 to Width - 18.
            VerticalRuler.RulerRect = Rectangle.FromLTRB( 0, 18, RulerHeight, Height - RulerHeight );
            VerticalRuler.Draw( g, Height );
            HorizontalRuler.RulerRect = Rectangle.FromLTRB( RulerHeight, Height - RulerHeight, Width - 18, Height );
            HorizontalRuler.Draw( g, Height );

            // Each paint moves the slider and copies the ruler limits to it, so its range follows
            // any change to DetectionMin or DetectionMax.
            if ( HorizontalSlider != null )
            {
                HorizontalSlider.Width = HorizontalRuler.RulerRect.Width;
                HorizontalSlider.Left = Left + RulerHeight;
                HorizontalSlider.Top = Bottom + 2;
                HorizontalSlider.LimitUpper = HorizontalRuler.LimitUpper;
                HorizontalSlider.LimitLower = HorizontalRuler.LimitLower;
            }

            if ( VerticalSlider != null )
            {
                VerticalSlider.Height = VerticalRuler.RulerRect.Height;
                VerticalSlider.Left = Left - VerticalSlider.Width - 2;
                VerticalSlider.Top = Top + 18;
                VerticalSlider.LimitUpper = VerticalRuler.LimitUpper;
                VerticalSlider.LimitLower = VerticalRuler.LimitLower;
            }
        }

        protected void DrawHeader( Graphics g )
        {
            // Cutting Height - 18 off the height leaves an 18-pixel strip at the top, matching the
            // 18 used in DrawRulers.
            Rectangle HeaderRect = GUIRender.Inflate( ClientRectangle, 0, 0, 0, -( Height - 18 ) );

            Rectangle gradRect = GUIRender.Inflate( HeaderRect, -1, -1 );

            // Inner fill runs from transparent on the left to half-opaque black on the right.
            using ( LinearGradientBrush HeaderBrush = new LinearGradientBrush( HeaderRect, Color.FromArgb( 0, 0, 0, 0 ), Color.FromArgb( 128, 0, 0, 0 ), LinearGradientMode.Horizontal ) )
            {
                g.FillRectangle( HeaderBrush, gradRect );
            }

            // Excludes the inner rectangle so the next fill paints only the edge band, giving a
            // darker frame that reaches opaque black on the right.
            g.SetClip( gradRect, CombineMode.Exclude );
            using ( LinearGradientBrush FrameBrush = new LinearGradientBrush( HeaderRect, Color.FromArgb( 0, 0, 0, 0 ), Color.FromArgb( 255, 0, 0, 0 ), LinearGradientMode.Horizontal ) )
            {
                g.FillRectangle( FrameBrush, HeaderRect );
            }
            g.ResetClip();

            using ( Font f = new Font( "Arial", 10.2f, FontStyle.Bold, GraphicsUnit.Point, ( (byte) ( 0 ) ) ) )
            {
                // Right-aligns the control's Text: starts at the header's top-right corner, moves
                // left by the measured text width and down one pixel.
                Point p = GUIRender.TopRight( HeaderRect );
                SizeF size = g.MeasureString( Text, f );
                p.X -= (int) size.Width;
                p.Y += 1;
                GUIRender.DrawText( g, Text, p, f, Color.White );
            }

            // Separator along the header's bottom edge, starting at the plot area's left edge.
            GUIRender.DrawLine( g, new Point( DrawRect.Left, HeaderRect.Bottom ), new Point( HeaderRect.Right, HeaderRect.Bottom ), Color.FromArgb( 128, 0, 0, 20 ) );
        }

        protected void DrawGrid( Graphics g )
        {
            // H1 and H2 are pixel rows; the loop below assumes End is drawn above Begin, that is
            // H2 < H1.
            int H1 = VerticalRuler.GetPosByValue( ExcitationBegin );
            int H2 = VerticalRuler.GetPosByValue( ExcitationEnd );

            int i = 0;

            // The first pass redraws the End row (i = 0) and the last pass draws the first row at
            // or below Begin; with Begin 500, End 600 and StepSize 10, lines go at 600, 590 and so
            // on down to 500, and with StepSize 30 they go at 600, 570, 540, 510 and 480. If End
            // is not above Begin, the loop is skipped and only the line below is drawn.
            while ( H2 < H1 )
            {                    
                H2 = VerticalRuler.GetPosByValue( ExcitationEnd - ( VerticalRuler.StepSize * i++ ) );
                // Loop lines run 10 detection units past DetectionMax on the right.
                GUIRender.DrawLine( g, new Point( HorizontalRuler.GetPosByValue( DetectionMax + 10 ), H2 ), new Point( HorizontalRuler.GetPosByValue( DetectionMin ), H2 ), Color.FromArgb( 128, 0, 0, 20 ) );
            }

            // Draws the last row again, this time ending exactly at DetectionMax.
            GUIRender.DrawLine( g, new Point( HorizontalRuler.GetPosByValue( DetectionMax ), H2 ), new Point( HorizontalRuler.GetPosByValue( DetectionMin ), H2 ), Color.FromArgb( 128, 0, 0, 20 ) );

            // Each end uses the same value on both rulers, so the line marks where detection
            // equals excitation between ExcitationBegin and ExcitationEnd.
            Point p1 = new Point( HorizontalRuler.GetPosByValue( ExcitationBegin ),
                                         VerticalRuler.GetPosByValue( ExcitationBegin ) );
            Point p2 = new Point( HorizontalRuler.GetPosByValue( ExcitationEnd ),
                                         VerticalRuler.GetPosByValue( ExcitationEnd ) );

            GUIRender.DrawLine( g, p1, p2, Color.FromArgb( 128, 0, 0, 0 ) );

            // Point is a struct, so the Offset calls inside these methods change copies only, and
            // both gap lines start from the same diagonal.
            DrawMinimumGap( g, p1, p2 );
            DrawMaximumGap( g, p1, p2 );
        }

        protected void DrawMinimumGap( Graphics g, Point p1, Point p2 )
        {
            if ( ShowMinGap )
            {
                // Moves the diagonal right by the pixel width HorizontalRuler.Scale gives for
                // MinimumGap, tracing detection = excitation + MinimumGap.
                p1.Offset( HorizontalRuler.Scale( MinimumGap ), 0 );
                p2.Offset( HorizontalRuler.Scale( MinimumGap ), 0 );

                GUIRender.DrawLine( g, p1, p2, Color.FromArgb( 128, 255, 0, 0 ) );
            }
        }

        protected void DrawMaximumGap( Graphics g, Point p1, Point p2 )
        {
            if ( ShowMaxGap )
            {
                // Same shift using MaximumGap, tracing detection = excitation + MaximumGap.
                p1.Offset( HorizontalRuler.Scale( MaximumGap ), 0 );
                p2.Offset( HorizontalRuler.Scale( MaximumGap ), 0 );

                GUIRender.DrawLine( g, p1, p2, Color.FromArgb( 128, 255, 0, 0 ) );
            }
        }

        /// <summary>
        /// With g null, only ItemPath is built; with a Graphics, only fills, outlines and markers
        /// are drawn. OnPaint calls the null form first so the path exists before it clips.
        /// </summary>
        protected void DrawItems( Graphics g )
        {
            if ( g == null )
            {
                ItemPath.Reset();
                // Winding fill makes the overlapping, same-direction rectangles add up to one
                // union; under Alternate fill the overlaps, such as detection 533 to 543 shared by
                // the first two default items, would drop out of the clip.
                ItemPath.FillMode = FillMode.Winding;
            }

            // Saved here and restored after the loop in both modes.
            int excitationStepSize = VerticalRuler.StepSize;
            foreach ( LambdaStepItem item in StepItemList )
            {
                // Top comes from ExcitationEnd and bottom from ExcitationBegin because higher
                // values sit higher; an item with equal bounds, like the first default item
                // (500..500), has zero height.
                Rectangle rect = Rectangle.FromLTRB(
                    HorizontalRuler.GetPosByValue( item.DetectionBegin ),
                    VerticalRuler.GetPosByValue( item.ExcitationEnd ),
                    HorizontalRuler.GetPosByValue( item.DetectionEnd ),
                    VerticalRuler.GetPosByValue( item.ExcitationBegin ) );

                if ( g == null )
                {
                    ItemPath.AddRectangle( rect );
                }

                if ( g != null )
                {
                    int size = 4;
                    // Compares by reference, so only the object at index 0 moves down one pixel.
                    rect.Y += ( ( item == StepItemList[ 0 ] ) ? 1 : 0 );

                    GUIRender.FillRect( g, rect, Color.FromArgb( 64, 128, 128, 128 ) );
                    GUIRender.DrawRect( g, rect, Color.FromArgb( 64, 0, 0, 0 ) );

                    if ( item.Steps > 1 )
                    {
                        // This changes the ruler's step size only while the items are drawn; the
                        // ExcitationStepSize value is put back after the loop.
                        VerticalRuler.StepSize = Limiter<int>.Limit( WindowsAPI.MulDiv( item.ExcitationEnd - item.ExcitationBegin, 10, ( item.Steps - 1 ) * 10 ), 1, int.MaxValue );
                    }

                    // Places Steps markers of 4×4 pixels, centred across the rectangle and spread
                    // from its top edge to its bottom edge; with a rectangle 80 pixels high and
                    // Steps 5, they sit at offsets 0, 20, 40, 60 and 80, each pulled up 2 so it is
                    // centred on that row. Steps of 0 or less draws none.
                    for ( int i = 0; i < item.Steps; i++ )
                    {
                        Rectangle irect = rect;

                        // For a rectangle 30 pixels wide this adds 15 - 2 = 13, putting the
                        // 4-pixel square in the middle.
                        irect.X += ( ( irect.Width / 2 ) - ( size / 2 ) );
                        irect.Y += WindowsAPI.MulDiv( i, rect.Height, item.Steps - 1 );
                        irect.Height = irect.Width = size;
                        irect.Y -= 2;

                        GUIRender.DrawRect( g, irect, Color.FromArgb( 192, 0, 0, 0 ) );
                        GUIRender.FillRect( g, irect, Color.FromArgb( 192, 255, 255, 255 ) );
                    }
                }
            }
            VerticalRuler.StepSize = excitationStepSize;
        }
        #endregion OnPaint
        #endregion Events

        #region IOCV
        /// <summary>
        /// Backing fields for HorizontalSlider and VerticalSlider; left null, DrawRulers skips that
        /// slider.
        /// </summary>
        public RALVONOHorizontalSlider _HorizontalSlider;

        public RALVONOVerticalSlider _VerticalSlider;
        #endregion IOCV
    }

    /// <summary>
    /// One step block: a detection range on the horizontal axis, an excitation range on the
    /// vertical axis and the number of markers drawn across it. Values are stored as given, without
    /// checks.
    /// </summary>
    public class LambdaStepItem
    {
        int _DetectionBegin = 0, _DetectionEnd = 0;
        int _ExcitationBegin = 0, _ExcitationEnd = 0;
        /// <summary>
        /// A new item has Steps 0, so it draws no markers and leaves the ruler step size unchanged.
        /// </summary>
        int _Steps = 0;

        public int ExcitationBegin
        {
            get { return _ExcitationBegin; }
            set
            {
                _ExcitationBegin = value;
            }
        }

        public int ExcitationEnd
        {
            get { return _ExcitationEnd; }
            set
            {
                _ExcitationEnd = value;
            }
        }

        public int Steps
        {
            get { return _Steps; }
            set
            {
                _Steps = value;
            }
        }

        public int DetectionBegin
        {
            get { return _DetectionBegin; }
            set
            {
                _DetectionBegin = value;
            }
        }

        public int DetectionEnd
        {
            get { return _DetectionEnd; }
            set
            {
                _DetectionEnd = value;
            }
        }
    }
}
