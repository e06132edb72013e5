/*
 * Draws flat shape controls and a two-handle range slider on the ShapeControl base.
 * RALVONORectangle fills its client area and outlines it. RALVONOSlider adds two child
 * RALVONOInteractiveRectangle handles; its horizontal and vertical subclasses size the handles,
 * stop a dragged handle from crossing the other, and paint a translucent bar between them. They
 * raise a value event only when more than 100 ms have passed since that handle's last event,
 * unless the drag is forced. RALVONOMultipleTrapezoid fills one trapezoid per index of four
 * parallel offset lists and strokes their slanted sides.
 */
namespace VelmeTro.Drawing
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeTro.GUI;

[ToolboxItem(true)]
public class RALVONORectangle : ShapeControl
{
	[Browsable(true),Description("Gets / Sets LineColor"), Category("Behavior")]
    public Color LineColor
    {
        get {return _LineColor;}
        set 
        {
			_LineColor = value;
        }
    }
    [Description("Gets / Sets LineStrength"), Browsable(true), Category("Behavior")]
    public float LineStrength
    {
        get {return _LineStrength;}
        set
        {
			_LineStrength = value;
        }
    }
    [Browsable(true),Description("Gets / Sets LineStrength"), Category("Behavior")]
    public Color FillColor
    {
        get {return _FillColor;}
        set
        {
			_FillColor = value;
        }
    }
    /// <summary>
    /// The parameterless constructor chains to a black outline on a white fill. The property
    /// setters only store values, so a change is seen at the next paint.
    /// </summary>
    public RALVONORectangle() : this(Color.Black, Color.White){}
    private Color _LineColor = Color.Black;
    private float _LineStrength = 1.0f;
    private Color _FillColor = Color.White;
    public RALVONORectangle( Color lineColor, Color fillColor )
    {
        LineColor = lineColor;
        FillColor = fillColor;
    }

    /// <summary>
    /// The client area is filled first and the outline drawn afterwards, so the border sits on top
    /// of the fill. Graphics.DrawRectangle reaches x+Width and y+Height, one pixel past a fill of
    /// the same rectangle. The outline rectangle goes through GUIRender.Inflate with -1 as its last
    /// two arguments.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint( e );
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using( SolidBrush sb = new SolidBrush( FillColor ) )
        {
            g.FillRectangle( sb, ClientRectangle );
        }
        using( Pen pen = new Pen( LineColor, LineStrength ) )
        {
            g.DrawRectangle( pen, GUIRender.Inflate( ClientRectangle, 0, 0, -1, -1 ) );
        }
    }
}

public class RALVONOSlider : RALVONORectangle
{
    /// <summary>
    /// These fields hold the TickCount time, in milliseconds, of the last event per handle. Because
    /// they start at construction time, an unforced drag within 100 ms of creation raises nothing.
    /// Subtracting them stays correct across the TickCount wrap because C# int arithmetic is
    /// unchecked by default.
    /// </summary>
    protected int LastUpdateTimeStamp1 = Environment.TickCount;
    protected int LastUpdateTimeStamp2 = Environment.TickCount;

    public RALVONOInteractiveRectangle rect1 = new RALVONOInteractiveRectangle();
    public RALVONOInteractiveRectangle rect2 = new RALVONOInteractiveRectangle();

    [Description("Event fired if step is added."), Bindable(true), Category("Step Events")]
    public RALVONOSlider()
    {
        // Both handles become child controls, so they take mouse input and paint over the slider's
        // own surface.
        Controls.Add( rect1 );
        Controls.Add( rect2 );
    }
    # region CLASS SliderEventArgs //#################################################################

    /// <summary>Carries the new value of a slider handle.</summary>
    public class SliderEventArgs : EventArgs
    {
        /// <summary>
        /// Set from the dragged handle's Value or ValueVertical just before raising; handlers get
        /// it typed as EventArgs and must cast to read it.
        /// </summary>
        public int Value;

        /// <summary>Creates a new instance of SliderEventArgs</summary>
        public SliderEventArgs():base(){}
    }

    #endregion CLASS SliderEventArgs	//#######################################################################
}

[ToolboxItem(true)]
public class RALVONOHorizontalSlider : RALVONOSlider
{
	[Category("Behavior"),Description("Gets / Sets RulerHeight"), Browsable(true)]
	public event EventHandler ValueChangedRight;
	[Category("Behavior"),Description("Gets / Sets RulerHeight"), Browsable(true)]
	public event EventHandler ValueChangedLeft;

    [Description("Gets / Sets RulerHeight"), Browsable(true), Category("Behavior")]
	public int LimitUpper
	{
		// Both handles share one limit: the setter writes it to each, and the getter reads rect1
		// alone on that basis.
		get {return rect1.LimitUpper;}
		set {rect2.LimitUpper = rect1.LimitUpper = value;}
	}
    [Description("Gets / Sets RulerHeight"), Browsable(true), Category("Behavior")]
	public int LimitLower
	{
		get {return rect1.LimitLower;}
		set {rect2.LimitLower = rect1.LimitLower = value;}
	}
    [Description("Gets / Sets RulerHeight"), Browsable(true), Category("Behavior")]
	public int ValueLeft
	{
		get {return rect1.Value;}
		// Invalidate makes OnPaint redraw the bar from the handles' current bounds.
		set {rect1.Value = value; Invalidate();}
	}
    [Description("Gets / Sets RulerHeight"), Browsable(true), Category("Behavior")]
    public int ValueRight
    {
        get { return rect2.Value; }
        set { rect2.Value = value; Invalidate(); }
    }
    public RALVONOHorizontalSlider()
    {
        // Horizontal handles are 30 px wide and 14 px high; only rect2 gets an IRType here, Right.
        rect1.Height = rect2.Height = 14;
        rect1.Width = rect2.Width = 30;
        rect1.DragUpdate += new EventHandler( rect1_DragUpdate );
        rect2.DragUpdate += new EventHandler( rect2_DragUpdate );
        rect2.IRType = RALVONOInteractiveRectangle.RectangleType.Right;
    }

	private void rect2_DragUpdate( Object sender, EventArgs e )
	{
		RALVONOInteractiveRectangle.DragEventArgs dea = e as RALVONOInteractiveRectangle.DragEventArgs;
		// Keeps the right handle off the left one: with rect1 at Left 40 and Width 30 (Right 70),
		// dragging rect2 to Left 60 puts it back at 70.
		if(rect2.Left < rect1.Right)
		{
			rect2.Left = rect1.Right;
		}
		// Invalidate(true) repaints the child handles as well as the bar.
		Invalidate(true);
		// With the last event at tick 5000, a drag at 5080 raises nothing and one at 5101 does; a
		// DragEventArgs with Force set is reported whatever the time.
		if((Environment.TickCount-LastUpdateTimeStamp2 > 100) || dea.Force)
		{
			// The timestamp advances even with no handler attached.
			LastUpdateTimeStamp2 = Environment.TickCount;
			if(ValueChangedRight!=null)
			{
				SliderEventArgs sea = new SliderEventArgs();
				sea.Value = rect2.Value;
				this.ValueChangedRight(this, sea);
			}
		}
	}

	private	void rect1_DragUpdate(Object sender, EventArgs e)
	{
		RALVONOInteractiveRectangle.DragEventArgs dea = e as RALVONOInteractiveRectangle.DragEventArgs;
		// Mirror rule for the left handle: with rect2 at Left 100 and rect1 (Width 30) dragged to
		// Left 80, Right 110, rect1.Left becomes 70.
		if(rect1.Right > rect2.Left)
		{
			rect1.Left = rect2.Left - rect1.Width;
		}
		Invalidate(true);
		if((Environment.TickCount-LastUpdateTimeStamp1 > 100) || dea.Force)
		{
			LastUpdateTimeStamp1 = Environment.TickCount;
			if(ValueChangedLeft!=null)
			{
				SliderEventArgs sea = new SliderEventArgs();
				sea.Value = rect1.Value;
				ValueChangedLeft(this, sea);
			}
		}			
	}
    protected override void OnPaint(PaintEventArgs e)
    {
        // Only the background is painted here, not the base rectangle's fill and outline.
        base.OnPaintBackground( e );
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using( SolidBrush sb = new SolidBrush( Color.FromArgb(192, Color.Black ) ) )
        {
			// The bar is black at alpha 192 of 255, overlapping each handle by one pixel:
			// rect1.Right 70 and rect2.Left 100 give x 69 to 101. It spans the handles' height
			// before GUIRender.Inflate with 0, -2.
			g.FillRectangle( sb, GUIRender.Inflate( Rectangle.FromLTRB( rect1.Right-1,rect1.Top,rect2.Left+1, rect2.Bottom ), 0, -2 ) );
        }
    }
}
[ToolboxItem(true)]
public class RALVONOVerticalSlider : RALVONOSlider
{
    [Browsable(true), Category("Behavior"), Description("")]
	public event EventHandler ValueChangedTop;
    [Description(""), Category("Behavior"), Browsable(true)]
	public event EventHandler ValueChangedBottom;

    [Browsable(true), Category("Behavior"), Description("")]
    public int ValueTop
	{
		// Vertical handles report ValueVertical instead of Value.
		get {return rect1.ValueVertical;}
		set {rect1.ValueVertical = value; Invalidate();}
	}
    [Browsable(true), Category("Behavior"), Description("")]
    public int ValueBottom
	{
		get {return rect2.ValueVertical;}
		set {rect2.ValueVertical = value; Invalidate();}
	}

	[Description(""), Browsable(true), Category("Behavior")]
	public int LimitUpper
	{
		get {return rect1.LimitUpper;}
		set {rect2.LimitUpper = rect1.LimitUpper = value;}
	}
    [Description(""), Browsable(true), Category("Behavior")]
	public int LimitLower
	{
		get {return rect1.LimitLower;}
		set {rect2.LimitLower = rect1.LimitLower = value;}
	}

	public RALVONOVerticalSlider()
	{
		// Vertical handles are 14 px wide and 30 px high, typed Top and Bottom.
		rect1.Height = rect2.Height = 30;
		rect1.Width = rect2.Width = 14;
		rect1.DragUpdate += new EventHandler(rect1_DragUpdate);
		rect2.DragUpdate += new EventHandler(rect2_DragUpdate);
		rect1.IRType = RALVONOInteractiveRectangle.RectangleType.Top;
		rect2.IRType = RALVONOInteractiveRectangle.RectangleType.Bottom;
	}

	private void rect2_DragUpdate( Object sender, EventArgs e )
	{
		RALVONOInteractiveRectangle.DragEventArgs dea = e as RALVONOInteractiveRectangle.DragEventArgs;
		// With rect1 at Top 20 and Height 30 (Bottom 50), dragging rect2 to Top 40 moves it to 50.
		if(rect2.Top < rect1.Bottom)
		{
			rect2.Top = rect1.Bottom;
		}
		Invalidate(true);
		if((Environment.TickCount-LastUpdateTimeStamp2 > 100) || dea.Force)
		{
			LastUpdateTimeStamp2 = Environment.TickCount;
			if(ValueChangedBottom!=null)
			{
				SliderEventArgs sea = new SliderEventArgs();
				sea.Value = rect2.ValueVertical;
				this.ValueChangedBottom(this, sea);
			}
		}
	}

	private	void rect1_DragUpdate(Object sender, EventArgs e)
	{
		RALVONOInteractiveRectangle.DragEventArgs dea = e as RALVONOInteractiveRectangle.DragEventArgs;
		// With rect2 at Top 100, dragging rect1 (Height 30) to Top 90 sets rect1.Top to 70.
		if(rect1.Bottom > rect2.Top)
		{
			rect1.Top = rect2.Top - rect1.Height;
		}
		Invalidate(true);
		// Same 100 ms rule, each handle with its own timestamp, so dragging one never delays the
		// other's events.
		if((Environment.TickCount-LastUpdateTimeStamp1 > 100) || dea.Force)
		{
			LastUpdateTimeStamp1 = Environment.TickCount;
			if(ValueChangedTop!=null)
			{
				SliderEventArgs sea = new SliderEventArgs();
				sea.Value = rect1.ValueVertical;
				ValueChangedTop(this, sea);
			}
		}			
	}

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using( SolidBrush sb = new SolidBrush( Color.FromArgb(192, Color.Black) ) )
        {
			// The bar runs from rect1.Left to rect2.Right across, and from rect1.Bottom-1 to
			// rect2.Top+1 down: Bottom 50 and Top 80 give y 49 to 81, then GUIRender.Inflate with
			// -2, 0.
			g.FillRectangle( sb, GUIRender.Inflate( Rectangle.FromLTRB( rect1.Left,rect1.Bottom-1,rect2.Right, rect2.Top+1 ), -2, 0 ) );
        }
    }
}
[ToolboxItem(true)]
public class RALVONOMultipleTrapezoid : ShapeControl
{
    /// <summary>
    /// Offsets from the client left edge; index i of all four lists describes trapezoid i.
    /// </summary>
    private System.Collections.Generic.List<int> _xBottomLeft;
    private System.Collections.Generic.List<int> _xBottomRight;
    private System.Collections.Generic.List<int> _xTopLeft;
    private System.Collections.Generic.List<int> _xTopRight;

    [Description("Gets / Sets xBottomLeft array"), Browsable(true), Category("Behavior")]
    public System.Collections.Generic.List<int> xBottomLeft
    {
        get {return _xBottomLeft;}
        set 
        {
            // The list is kept by reference, so later edits to the caller's list show at the next
            // paint.
            _xBottomLeft = value;
        }
    }
    [Description("Gets / Sets xBottomRight array"), Browsable(true), Category("Behavior")]
    public System.Collections.Generic.List<int> xBottomRight            
    {
        get {return _xBottomRight;}
        set
        {
            _xBottomRight = value;
        }
    }
    [Description("Gets / Sets xTopLeft array"), Browsable(true), Category("Behavior")]
    public System.Collections.Generic.List<int> xTopLeft            
    {
        get {return _xTopLeft;}
        set
        {
            _xTopLeft = value;
        }
    }
    [Description("Gets / Sets xTopRight array"), Browsable(true), Category("Behavior")]
    public System.Collections.Generic.List<int> xTopRight            
    {
        get {return _xTopRight;}
        set
        {
            _xTopRight = value;
        }
    }
    [Description("Gets / Sets LineColor"), Browsable(true), Category("Behavior")]
    public Color LineColor
    {
        get {return _LineColor;}
        set 
        {
			_LineColor = value;
        }
    }
    [Description("Gets / Sets LineStrength"), Browsable(true), Category("Behavior")]
    public float LineStrength
    {
        get {return _LineStrength;}
        set
        {
			_LineStrength = value;
        }
    }
    [Description("Gets / Sets LineStrength"), Browsable(true), Category("Behavior")]
    public Color FillColor
    {
        get {return _FillColor;}
        set
        {
			_FillColor = value;
        }
    }
    public RALVONOMultipleTrapezoid() : this(Color.Black, Color.White){}
    private Color _LineColor = Color.Black;
    private float _LineStrength = 1.0f;
    private Color _FillColor = Color.White;
    public RALVONOMultipleTrapezoid( Color lineColor, Color fillColor )
    {
        LineColor = lineColor;
        FillColor = fillColor;
        // The lists start empty, so nothing is drawn until all four have entries.
        _xBottomLeft = new System.Collections.Generic.List<int>();
        _xBottomRight = new System.Collections.Generic.List<int>();
        _xTopLeft = new System.Collections.Generic.List<int>();
        _xTopRight = new System.Collections.Generic.List<int>();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint( e );
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using( SolidBrush sb = new SolidBrush( FillColor ) )
        {
			 // Runs to the shortest list's count, ignoring extra entries. Offsets BL 0, BR 40, TL
			 // 10, TR 30 in a 20 px high control give the polygon (0,20), (40,20), (30,0), (10,0).
			 for (int i = 0; (i < xBottomLeft.Count) && (i < xBottomRight.Count) && (i < xTopLeft.Count) && (i < xTopRight.Count); i++)
			{
				Point[] ptBLetAusnahme1 = new Point[]{
								 new Point(ClientRectangle.Left+_xBottomLeft[i], ClientRectangle.Bottom),
								 new Point(ClientRectangle.Left+_xBottomRight[i], ClientRectangle.Bottom),
								 new Point(ClientRectangle.Left+_xTopRight[i], ClientRectangle.Top),
								 new Point(ClientRectangle.Left+_xTopLeft[i], ClientRectangle.Top),
								 new Point(ClientRectangle.Left+_xBottomLeft[i], ClientRectangle.Bottom)};

				GraphicsPath path1 = new GraphicsPath();
				path1.AddPolygon(ptBLetAusnahme1);
				g.FillPath(sb, path1);
			  }
        }
        // Every fill is done before any outline, so no later fill covers an earlier trapezoid's
        // sides.
        using( Pen pen = new Pen( LineColor, LineStrength ) )
        {
            pen.SetLineCap( LineCap.Round, LineCap.Round, DashCap.Flat);
            for (int i = 0; (i < xBottomLeft.Count) && (i < xBottomRight.Count) && (i < xTopLeft.Count) && (i < xTopRight.Count); i++)
			{

				// Only the slanted sides are stroked; the top and bottom edges, on the client Top
				// and Bottom, get no line.
				g.DrawLine( pen, ClientRectangle.Left+_xBottomRight[i], ClientRectangle.Bottom, ClientRectangle.Left+_xTopRight[i],	 ClientRectangle.Top );

				g.DrawLine( pen, ClientRectangle.Left+_xTopLeft[i],	 ClientRectangle.Top,  ClientRectangle.Left+_xBottomLeft[i],   ClientRectangle.Bottom	);
            }
	    }
    }
}
}
