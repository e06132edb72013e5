/*
 * Control that draws one horizontal line along the top edge of its client area in LineColor,
 * LineStrength pixels thick. The parameterless constructor sets black and 2.0, replacing the field
 * defaults.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace VelmeTro.Drawing
{
  [ToolboxItem(true)]
  public class RALVONOLine : ShapeControl
  {
    public RALVONOLine() : this(Color.Black, 2.0f)
    {
    }

    private Color _LineColor = Color.Transparent;
    private float _LineStrength = 1.0f;

    

    public RALVONOLine(Color lineColor, float lineStrength)
    {
      LineStrength = lineStrength;
      LineColor = lineColor;
    }

    [Browsable(true), Category("Behavior")]
    [Description("Gets / Sets LineColor")]
    public Color LineColor
    {
      get { return _LineColor; }
      set { _LineColor = value; }
    }

    [Browsable(true), Category("Behavior")]
    [Description("Gets / Sets LineStrength")]
    public float LineStrength
    {
      get { return _LineStrength; }
      set { _LineStrength = value; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      Graphics g = e.Graphics;
      g.SmoothingMode = SmoothingMode.AntiAlias;

      using (Pen lpen = new Pen((LineColor), LineStrength))
      {
        // The stroke is centred on y = Top, so with GDI+'s default centred pen about half its
        // thickness falls above the client area and is clipped.
        g.DrawLine(lpen, new Point(ClientRectangle.Left, ClientRectangle.Top),
          new Point(ClientRectangle.Right, ClientRectangle.Top));
      }
    }
  }
}
