/*
 * Wraps TriangleShape objects in controls. RALVONOTriangle owns one shape and forwards MidPosition
 * and Rotation to it. RALVONOTwinTriangle owns two shapes at rotations 0 and 180 and forwards
 * their fill colours. Each shape is created with its owning control, and every property read or
 * write goes straight to a shape.
 */
namespace VelmeTro.Drawing
{
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

[ToolboxItem(false)]
public class RALVONOTriangle : ShapeControl
{
	private TriangleShape _triangle;

    public TriangleShape.MidPointPositon MidPosition 
    {
		get
		{
			return _triangle.MidPosition;
		}
		set
		{
			_triangle.MidPosition = value;
		}
	}
	public float Rotation 
	 {
		get
		{
			return _triangle.Rotation;
		}
		set
		{
			_triangle.Rotation = value;
		}
	}

    public RALVONOTriangle( Color one )
    {
        // The shape must exist before any property access, since every getter and setter
        // dereferences _triangle.
        _triangle = new TriangleShape( this );
        _triangle.FillColor = one;
        _triangle.Rotation = 0.0f;
    }
}
[ToolboxItem(true)]
public class RALVONOTwinTriangle : ShapeControl
{
	private TriangleShape _One;
	private TriangleShape _Two;
    [Description(""), Browsable(false), Category("Alrinor")]
	public TriangleShape One
	{
		get
		{
			return _One;
		}
	}
	public TriangleShape Two
	{
		get
		{
			return _Two;
		}
	}
 	[Description(""), Browsable(true), Category("Alrinor"), NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
	public Color TriangleOneColor
	{
		get
		{
			return _One.FillColor;
		}
		set
		{
			_One.FillColor = value;
		}
	}
 	[Description(""), Browsable(true), Category("Alrinor"), NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
	public Color TriangleTwoColor
	{
		get
		{
			return _Two.FillColor;
		}
		set
		{
			_Two.FillColor = value;
		}
	}
 
    public RALVONOTwinTriangle():this(Color.Gray, Color.White){}
    /// <summary>
    /// The parameterless form uses gray for the first shape and white for the second; their
    /// Rotation values are 180 apart.
    /// </summary>
    public RALVONOTwinTriangle( Color one, Color two )
    {
        _One = new TriangleShape( this );
        _Two = new TriangleShape( this );
        _One.FillColor = one;
        _Two.FillColor = two;
        _One.Rotation = 0.0f;
        _Two.Rotation =180.0f;
    }
}
}
