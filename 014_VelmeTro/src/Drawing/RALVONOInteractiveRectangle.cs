/*
 * Turns a small control into a draggable marker whose position inside its parent stands for a
 * number between LimitLower and LimitUpper, painted as text on the marker. A MouseHandler tracks
 * the drag. Each mouse move while dragging shifts the control by the handler's DragOffset, subject
 * to LimitMovementToParentControl, and raises DragUpdate; mouse-up raises DragUpdate once more
 * with Force set. IRType picks the axis, the edge that marks the value, and the parent edge that
 * bounds the drag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VelmeTro.BaseControls;
using System.Drawing.Drawing2D;
using System.Drawing;
using VelmeTro.General;
using VelmeTro.Win32;
using VelmeTro.GUI;


namespace VelmeTro.Drawing
{
  public class RALVONOInteractiveRectangle : RALVONORectangle
  {
    /// <summary>
    /// Default limits give a Range of 800 - 380 = 420.
    /// </summary>
    protected int _LimitUpper = 800;
    protected int _LimitLower = 380;
    /// <summary>
    /// Left and Right use the horizontal Value with the marker's left or right edge; Top and Bottom
    /// use ValueVertical with its top or bottom edge.
    /// </summary>
    public RectangleType IRType = RectangleType.Left;
    private MouseHandler mouseHandler;

    public RALVONOInteractiveRectangle()
    {
      mouseHandler = new MouseHandler(this);
      mouseHandler.DragEnabledRectangle = new MouseHandler.DragRectangleDelegate(DragEnabledRectangle);
      MouseMove += new MouseEventHandler(RALVONOInteractiveRectangle_MouseMove);
      MouseUp += new MouseEventHandler(RALVONOInteractiveRectangle_MouseUp);
    }
    
    /// <summary>
    /// Declared as a plain EventHandler, so handlers must cast the arguments to DragEventArgs to
    /// read DragOffset and Force.
    /// </summary>
    public event EventHandler DragUpdate;

    public class DragEventArgs : EventArgs
    {
      public Point DragOffset;
      /// <summary>
      /// False for updates raised during mouse moves; true only for the one raised on mouse-up.
      /// </summary>
      public bool Force = false;

      public DragEventArgs() : base() { }
    }
    
    [Browsable(true), Category("Behavior")]
    [Description("Gets / Sets RulerHeight")]
    public int LimitUpper
    {
      get { return _LimitUpper; }
      set { _LimitUpper = value; }
    }
    
    [Browsable(true), Category("Behavior")]
    [Description("Gets / Sets RulerHeight")]
    public int LimitLower
    {
      get { return _LimitLower; }
      set { _LimitLower = value; }
    }
    
    public int Range
    {
      get { return _LimitUpper - _LimitLower; }
    }

    /// <summary>
    /// The vertical scale runs upward, with LimitUpper at the parent's top and LimitLower at its
    /// bottom. Setting does nothing without a parent, but the getter reads Parent and so needs one.
    /// </summary>
    public int ValueVertical
    {
      set { if (Parent != null)
          Top = WindowsAPI.MulDiv(Parent.Height, LimitUpper - value, Range) - ((IRType == RectangleType.Top) ? 0 : Height);
      }
      get { return LimitUpper - WindowsAPI.MulDiv(Range, (IRType == RectangleType.Top) ? Top : Top + Height, Parent.Height); }
    }

    /// <summary>
    /// The horizontal scale has LimitLower at the parent's left. Read MulDiv(a, b, c) as a*b/c and
    /// take the default limits with a parent 840 wide: setting 590 gives 840*210/420 = 420, so the
    /// marker's anchoring edge lands at x = 420. Reading back gives 380 + 420*420/840 = 590.
    /// </summary>
    public int Value
    {
      set { if (Parent != null)
          Left = WindowsAPI.MulDiv(Parent.Width, value - LimitLower, Range) - ((IRType == RectangleType.Left) ? 0 : Width);
      }
      get { return LimitLower + WindowsAPI.MulDiv(Range, (IRType == RectangleType.Left) ? Left : Left + Width, Parent.Width); }
    }

    public enum RectangleType
    {
      Left,
      Right,
      Top,
      Bottom,
    };

    protected Rectangle DragEnabledRectangle()
    { 
      return ClientRectangle; 
    
    }
    
    /// <summary>
    /// Fires on every mouse-up, even when nothing was dragged, carrying the last DragOffset with
    /// Force = true.
    /// </summary>
    private void RALVONOInteractiveRectangle_MouseUp(object sender, MouseEventArgs e)
    { 
      if(DragUpdate != null)
				{ 
          DragEventArgs dg = new DragEventArgs();
          dg.DragOffset=mouseHandler.DragOffset; 
          dg.Force=true;
          DragUpdate(this, dg);
				}

    }
    
    /// <summary>
    /// The Parent.Left and Parent.Top terms cancel. A Left marker therefore moves only if Left + dx
    /// &gt;= 0, and a Right marker only if Right + dx stays within the parent's width. A move that
    /// would cross is dropped whole rather than clamped, and the opposite edge is not checked.
    /// </summary>
    protected void LimitMovementToParentControl()
    { 
      
      if(IRType == RectangleType.Left)
      {
        if ((Left+Parent.Left+mouseHandler.DragOffset.X) >= Parent.Left)
          Left += mouseHandler.DragOffset.X;
      }
			
      if(IRType == RectangleType.Right)
      {
        if ((Right+Parent.Left+mouseHandler.DragOffset.X) <= Parent.Right)
          Left += mouseHandler.DragOffset.X;
      }
			
      if(IRType == RectangleType.Top)
      {
        if ((Top + Parent.Top + mouseHandler.DragOffset.Y) >= Parent.Top)
          Top += mouseHandler.DragOffset.Y;
      }
			
      if(IRType == RectangleType.Bottom)
      {
        if ((Bottom+Parent.Top+mouseHandler.DragOffset.Y) <= Parent.Bottom)
          Top += mouseHandler.DragOffset.Y;
      }
				
    }
    
    private void RALVONOInteractiveRectangle_MouseMove(object sender, MouseEventArgs e)
    {
      Cursor = mouseHandler.MouseOverRectangle(DragEnabledRectangle()) ? Cursors.Hand : Cursors.Default;
     
      // The control is moved before DragUpdate is raised, so handlers already see the new
      // position.
      if (mouseHandler.MouseDown && mouseHandler.MouseDragging)
      {	
        LimitMovementToParentControl();
        
        if(DragUpdate != null)
        { 
          DragEventArgs dg = new DragEventArgs();
          dg.DragOffset=mouseHandler.DragOffset; 
          DragUpdate(this, dg);
        }
      }

      if (mouseHandler.MouseOverRectangle(DragEnabledRectangle()))
        Invalidate(true);
    }
    
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      g.SmoothingMode = SmoothingMode.AntiAlias;

      // Alpha 200 while hovering versus 230 otherwise makes the marker slightly more see-through
      // under the pointer.
      using (SolidBrush lbrush = new SolidBrush(mouseHandler.MouseHover ? Color.FromArgb(200, 24, 24, 24) : Color.FromArgb(230, 24, 24, 24)))
      {
        g.FillRectangle(lbrush, ClientRectangle);
      }

      using (Pen lpen = new Pen(LineColor, LineStrength))
      {
        g.DrawRectangle(lpen, GUIRender.Inflate(ClientRectangle, 0, 0, -1, -1));
      }
      
      StringFormat format = new StringFormat();
      format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
      format.Alignment = StringAlignment.Center;
      format.LineAlignment = StringAlignment.Center;
      
      // This assignment replaces the NoWrap | NoClip flags set above rather than adding to them.
      if(IRType == RectangleType.Top ||IRType == RectangleType.Bottom)
        format.FormatFlags = StringFormatFlags.DirectionVertical;
      
      g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
      g.TextContrast = 0;
      using (SolidBrush lbrush = new SolidBrush(RALVONOColor.White))
      {
        g.DrawString((IRType == RectangleType.Top || IRType == RectangleType.Bottom) ? ValueVertical.ToString() : Value.ToString(),
                     Font, lbrush, ClientRectangle, format);
      }
    }
	
  }
}
