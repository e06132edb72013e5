/*
 * Tracks hover, press and drag state for one WinForms control by hooking its mouse events in the
 * constructor and unhooking them in Dispose. A drag starts only when the button goes down inside
 * the rectangle from DragEnabledRectangle. Later moves set MouseDragging, and DragOffset measures
 * from that start point. Each move or leave repaints that rectangle through the control's
 * Invalidate, while painting code reads the public flags and MouseOverRectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUILibraryLight.BaseControls
{
    public class MouseHandler : IDisposable
    {
        /// <summary>
        /// Matches Control.Invalidate(Rectangle, bool) so that method group can be stored; the bool
        /// is passed as invalidateChildren.
        /// </summary>
        private delegate void InvalidateDelegate(Rectangle rect, bool Invalidate);

        /// <summary>
        /// Just return all drag-enabled rectangle of the control
        /// Return Rectangle.Empty if you don't have any.
        /// </summary>
        public delegate Rectangle DragRectangleDelegate();


        public bool MouseHover;
        public bool MouseDown;
        public bool MouseDragging;
        Point MousePos;
        Control _Control;
        /// <summary>
        /// Point.Empty here means no drag, so a press exactly at (0,0) never starts one even inside
        /// the drag rectangle.
        /// </summary>
        Point DragStart;
        Point DragEnd;

        InvalidateDelegate Invalidate;

        public DragRectangleDelegate DragEnabledRectangle;

        public Point DragOffset
        {
            // Example: DragStart (10,5) and mouse at (25,3) give (15,-2); with no drag started
            // this is just the mouse position.
            get { return new Point(MousePos.X - DragStart.X, MousePos.Y - DragStart.Y); }
        }

        public MouseHandler(Control control)
        {
            _Control = control;
            control.MouseDown += new MouseEventHandler(control_MouseDown);
            control.MouseUp += new MouseEventHandler(control_MouseUp);
            control.MouseHover += new EventHandler(control_MouseHover);
            control.MouseLeave += new EventHandler(control_MouseLeave);
            control.MouseMove += new MouseEventHandler(control_MouseMove);
            Invalidate = control.Invalidate;
        }

        void control_MouseMove(object sender, MouseEventArgs e)
        {
            // Set on movement, so a press inside the drag rectangle counts as dragging only from
            // the first move after it.
            MouseDragging = MouseDown && DragStart != Point.Empty;
            MouseHover = true;
            MousePos = MouseHover ? e.Location : Point.Empty;
            if (MouseHover && DragEnabledRectangle != null)
                Invalidate(DragEnabledRectangle(), true);
        }

        void control_MouseLeave(object sender, EventArgs e)
        {
            MouseHover = false;
            if (DragEnabledRectangle != null)
                Invalidate(DragEnabledRectangle(), true);
        }

        void control_MouseHover(object sender, EventArgs e)
        {
            MouseHover = true;
        }

        void control_MouseUp(object sender, MouseEventArgs e)
        {
            // Keeps the release point only when a drag was in progress, otherwise clears it.
            DragEnd = MouseDragging ? e.Location : Point.Empty;
            MouseDragging = false;
            MouseDown = false;
        }

        void control_MouseDown(object sender, MouseEventArgs e)
        {
            bool MouseOverDragRect = DragEnabledRectangle != null && DragEnabledRectangle().Contains(e.Location);
            bool DragStarted = MouseOverDragRect && !MouseDragging;
            DragStart = DragStarted ? e.Location : Point.Empty;
            MouseDown = true;
        }

        public bool MouseOverRectangle(Rectangle MouseOverRect)
        {
            // False before any move and after the pointer leaves, because MousePos or MouseHover
            // is then unset.
            return (MousePos != Point.Empty) && MouseHover && MouseOverRect.Contains(MousePos);
        }

        public void Dispose()
        {

            // Removing newly built delegates works because delegate equality compares target and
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
    }
}
