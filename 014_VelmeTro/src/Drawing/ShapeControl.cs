/*
 * Base control for the drawn shapes: it turns on resize redraw, all-painting in WM_PAINT, double
 * buffering and a transparent back colour. It also offers Center helpers.
 */
namespace VelmeTro.Drawing
{
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

[ToolboxItem(false)]
public class ShapeControl : Control
{
    public ShapeControl()
    {
        SetStyle( ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true );
        SetStyle( ControlStyles.SupportsTransparentBackColor, true );
        BackColor = Color.Transparent;
    }
    public static PointF Center( RectangleF rect )
    {
        return new PointF( rect.Left+rect.Width/2, rect.Top+rect.Height/2 );
    }
    /// <summary>
    /// Integer division truncates: a 5 by 5 Rectangle at the origin gives (2,2).
    /// </summary>
    public static Point Center( Rectangle rect )
    {
        return new Point( rect.Left+rect.Width/2, rect.Top+rect.Height/2 );
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint( e );
    }
}
}
