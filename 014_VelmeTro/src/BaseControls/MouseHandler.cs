/*
 * Keeps mouse state for one WinForms control by subscribing to its mouse events, and exposes
 * hover, pressed and drag flags plus a drag offset for the owner's painting code. A press arms a
 * drag only when it lands inside the rectangle returned by DragEnabledRectangle. Moves made while
 * the button is held then set MouseDragging. Each move or leave repaints that rectangle through
 * the control's Invalidate(Rectangle, bool). Dispose detaches the five handlers and clears the
 * delegates and the control reference.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VelmeTro.BaseControls
{
  public class MouseHandler : IDisposable
  {
    public bool MouseHover;
    public bool MouseDown;
    public bool MouseDragging;
    /// <summary>
    /// Current position minus press point: a press at (10,5) and a move to (25,8) give (15,3); with
    /// no armed drag DragStart is Point.Empty, so the offset equals MousePos.
    /// </summary>
    public Point DragOffset
    {
      get
      {
        return new Point(MousePos.X - DragStart.X, MousePos.Y - DragStart.Y);
      }
    }
    public delegate Rectangle DragRectangleDelegate();
    /// <summary>
    /// Callback giving, in control coordinates, the area where a press may start a drag and which
    /// is repainted on move and leave; when null, both are disabled.
    /// </summary>
    public DragRectangleDelegate DragEnabledRectangle;


    private Point MousePos;
    private Control _Control;
    /// <summary>
    /// Point.Empty means no drag is armed, so a press exactly at (0,0) cannot arm one.
    /// </summary>
    private Point DragStart;
    private Point DragEnd;

    public MouseHandler(Control control)
    {
      _Control = control;

      control.MouseDown += new MouseEventHandler(control_MouseDown);
      control.MouseUp += new MouseEventHandler(control_MouseUp);
      control.MouseHover += new EventHandler(control_MouseHover);
      control.MouseLeave += new EventHandler(control_MouseLeave);
      control.MouseMove += new MouseEventHandler(control_MouseMove);

      // The InvalidateDelegate signature selects the control's Invalidate(Rectangle, bool)
      // overload from the method group.
      Invalidate = control.Invalidate;
    }

    void control_MouseMove(object sender, MouseEventArgs e)
    {
      // True only while the button is held after a press that armed a drag.
      MouseDragging = MouseDown && DragStart != Point.Empty;
      MouseHover = true;
      MousePos = MouseHover ? e.Location : Point.Empty;

      if (MouseHover && DragEnabledRectangle != null)
      {
        // The true argument also invalidates child controls inside the rectangle.
        Invalidate(DragEnabledRectangle(), true);
      }
    }

    void control_MouseLeave(object sender, EventArgs e)
    {
      MouseHover = false;

      if (DragEnabledRectangle != null)
      {
        Invalidate(DragEnabledRectangle(), true);
      }

    }

    void control_MouseHover(object sender, EventArgs e)
    {
      MouseHover = true;
    }

    void control_MouseUp(object sender, MouseEventArgs e)
    {
      DragEnd = MouseDragging ? e.Location : Point.Empty;
      MouseDragging = false;
      MouseDown = false;
    }

    void control_MouseDown(object sender, MouseEventArgs e)
    {
      // A press counts as a drag start only inside the drag rectangle and when no drag is running;
      // otherwise DragStart is reset.
      bool popup = DragEnabledRectangle != null ? DragEnabledRectangle().Contains(e.Location) && !MouseDragging : false;
      DragStart = popup ? e.Location : Point.Empty;
      MouseDown = true;
    }

    public bool MouseOverRectangle(Rectangle MouseOverRect)
    {
      // MousePos must be known and hover set before the rectangle test is made.
      return MousePos != Point.Empty && MouseHover && MouseOverRect.Contains(MousePos);
    }

    public void Dispose()
    {
      // Removal with fresh delegate instances works because delegates compare equal by target and
      // method.
      _Control.MouseDown -= new MouseEventHandler(control_MouseDown);
      _Control.MouseUp -= new MouseEventHandler(control_MouseUp);
      _Control.MouseHover -= new EventHandler(control_MouseHover);
      _Control.MouseLeave -= new EventHandler(control_MouseLeave);
      _Control.MouseMove -= new MouseEventHandler(control_MouseMove);
    
      Invalidate = null;
      DragEnabledRectangle = null;
      _Control = null;
    }

    private delegate void InvalidateDelegate(Rectangle rect, bool Invalidate);
    private InvalidateDelegate Invalidate;
  }
}
