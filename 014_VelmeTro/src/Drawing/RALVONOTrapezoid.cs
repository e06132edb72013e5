/*
 * Control that fills a four-cornered shape spanning the full height of its client area and
 * outlines only its two slanted sides. The top corners sit at xTopLeft and xTopRight, the bottom
 * corners at xBottomLeft and xBottomRight, each measured from the client area's left edge. All
 * four offsets start at 0, which collapses the shape onto the left edge, so nothing shows until
 * they are set.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace VelmeTro.Drawing
{
  [ToolboxItem(true)]
  public class RALVONOTrapezoid : ShapeControl
  {
    public RALVONOTrapezoid() : this(Color.Black, Color.White)
    {
      _xBottomLeft = _xBottomRight = _xTopLeft = _xTopRight = 0;
    }

    private Color _LineColor = Color.Black;
    private float _LineStrength = 1.0f;
    private Color _FillColor = Color.White;

    private int _xBottomLeft;
    private int _xBottomRight;
    private int _xTopLeft;
    private int _xTopRight;

    public RALVONOTrapezoid(Color lineColor, Color fillColor)
    {
      LineColor = lineColor;
      FillColor = fillColor;
      _xBottomLeft = _xBottomRight = _xTopLeft = _xTopRight = 0;
    }

    /// <summary>
    /// These setters, like the colour ones below, only store the value; it takes effect on the
    /// control's next paint.
    /// </summary>
    [Browsable(true)]
    [Category("Behavior")]
    [Description("Gets / Sets xBottomLeft")]
    public int xBottomLeft
    {
      get { return _xBottomLeft; }
      set { _xBottomLeft = value; }
    }

    [Browsable(true)]
    [Category("Behavior")]
    [Description("Gets / Sets xBottomRight")]
    public int xBottomRight
    {
      get { return _xBottomRight; }
      set { _xBottomRight = value; }
    }

    [Browsable(true)]
    [Category("Behavior")]
    [Description("Gets / Sets xTopLeft")]
    public int xTopLeft
    {
      get { return _xTopLeft; }
      set { _xTopLeft = value; }
    }

    [Browsable(true)]
    [Category("Behavior")]
    [Description("Gets / Sets xTopRight")]
    public int xTopRight
    {
      get { return _xTopRight; }
      set { _xTopRight = value; }
    }

    [Browsable(true)]
    [Category("Behavior")]
    [Description("Gets / Sets LineColor")]
    public Color LineColor
    {
      get { return _LineColor; }
      set { _LineColor = value; }
    }

    [Browsable(true)]
    [Category("Behavior")]
    [Description("Gets / Sets LineStrength")]
    public float LineStrength
    {
      get { return _LineStrength; }
      set { _LineStrength = value; }
    }

    [Browsable(true)]
    [Category("Behavior")]
    [Description("Gets / Sets LineStrength")]
    public Color FillColor
    {
      get { return _FillColor; }
      set { _FillColor = value; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      Graphics g = e.Graphics;
      g.SmoothingMode = SmoothingMode.AntiAlias;

      using (SolidBrush lbrush = new SolidBrush(FillColor))
      {
        // For example, width 100 with xTopLeft 20, xTopRight 80, xBottomLeft 0 and xBottomRight
        // 100 gives a shape narrowing from the full bottom edge to the middle 60 pixels at the
        // top. The last point repeats the first to close the polygon.
        Point[] curvePoints ={
          new Point(ClientRectangle.Left+_xBottomLeft, ClientRectangle.Bottom),
          new Point(ClientRectangle.Left+_xBottomRight, ClientRectangle.Bottom),
          new Point(ClientRectangle.Left+_xTopRight, ClientRectangle.Top),
					new Point(ClientRectangle.Left+_xTopLeft, ClientRectangle.Top),
					new Point(ClientRectangle.Left+_xBottomLeft, ClientRectangle.Bottom)
				};

        GraphicsPath path = new GraphicsPath();
        path.AddPolygon(curvePoints);
        g.FillPath(lbrush, path);
      }

      // Draw outline of trapezoid
      using (Pen lpen = new Pen(LineColor, LineStrength))
      {
        // Only the right side (bottom-right to top-right) and the left side are stroked, with
        // round caps; the top and bottom edges get no outline.
        lpen.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Flat);
        g.DrawLine(lpen, ClientRectangle.Left+_xBottomRight, ClientRectangle.Bottom, ClientRectangle.Left+_xTopRight, ClientRectangle.Top);
        g.DrawLine(lpen, ClientRectangle.Left+_xTopLeft, ClientRectangle.Top, ClientRectangle.Left+_xBottomLeft, ClientRectangle.Bottom);
      }
    }

  }
}
