/*
 * Implements a draggable marker that converts its pixel position inside its parent into a number
 * between LimitLower and LimitUpper. It reads horizontally through Value or vertically through
 * ValueVertical. A MouseHandler tracks the press and drag state and supplies the drag offset.
 * While the mouse is dragged, the marker steps along the axis chosen by IRType, but only if its
 * edge stays inside the parent, and it raises DragUpdate with Force false. Releasing the mouse
 * raises DragUpdate once more with Force true. OnPaint draws a dark translucent box with the
 * current number, written vertically for Top and Bottom markers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using GUILibraryLight.GUI;
using GUILibraryLight.General;
using GUILibraryLight.Win32;
using GUILibraryLight.BaseControls;

using CommonDataStructures.MessageNotification;

namespace GUILibraryLight.Drawing
{
    public class RALVONOInteractiveRectangle : RALVONORectangle
    {
        #region Enums & subclasses
        public class DragEventArgs : EventArgs
        {
            /// <summary>
            /// Taken from the MouseHandler's DragOffset when the event is raised.
            /// </summary>
            public Point DragOffset;
            /// <summary>
            /// Set to true only by the mouse-up handler; events raised during a move leave it
            /// false.
            /// </summary>
            public bool Force;
        };
        #endregion

        /// <summary>
        /// Picks the edge that carries the value and the axis of movement. Left and Top measure
        /// from the near edge (Left or Top). Right and Bottom measure from the far edge (Left +
        /// Width or Top + Height).
        /// </summary>
        public enum RectangleType
        {
            Left = 0,
            Right,
            Top,
            Bottom
        } ;

        #region Variables & accessors
        public RectangleType IRType;
        protected int _LimitUpper = 800;
        protected int _LimitLower = 380;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Gets / Sets RulerHeight")]
        public int LimitUpper
        {
            get { return _LimitUpper; }
            set { _LimitUpper = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Gets / Sets RulerHeight")]
        public int LimitLower
        {
            get { return _LimitLower; }
            set { _LimitLower = value; }
        }

        /// <summary>
        /// Width of the value span; with the defaults it is 800 - 380 = 420, and it is the divisor
        /// of every pixel-to-value conversion below.
        /// </summary>
        public int Range
        {
            get { return _LimitUpper - _LimitLower; }
        }

        public int ValueVertical
        {
            // Maps LimitUpper to the parent's top and LimitLower to its bottom. For example, with
            // Parent.Height 420 and the default limits, 590 gives MulDiv(420, 210, 420) = 210; a
            // Top marker gets Top 210, others get Top 210 - Height so their bottom edge sits at
            // 210. Nothing happens while there is no parent.
            set 
            {
                if (Parent != null)
                    Top = WindowsAPI.MulDiv(Parent.Height, LimitUpper - value, Range)
                        - (IRType == RectangleType.Top ? 0 : Height);
            }

            // Inverse of the setter, reading the same edge the setter positioned, so a value
            // written and read back round-trips apart from MulDiv rounding.
            get 
            { return LimitUpper - WindowsAPI.MulDiv(Range, IRType == RectangleType.Top ? Top : Top + Height, Parent.Height); }
        }

        public int Value
        {
            // Maps LimitLower to the parent's left edge and LimitUpper to its right. For example,
            // with Parent.Width 420, 485 gives MulDiv(420, 105, 420) = 105; a Left marker gets
            // Left 105, others get Left 105 - Width so their right edge lands at 105.
            set
            {
                if (Parent != null)
                    Left = WindowsAPI.MulDiv(Parent.Width, value - LimitLower, Range) - (IRType == RectangleType.Left ? 0 : Width);
                   
            }

            get 
            {  return LimitLower + WindowsAPI.MulDiv(Range, IRType == RectangleType.Left ? Left : Left + Width, Parent.Width); }
        } 
        #endregion

        private MouseHandler mouseHandler;
        public event EventHandler DragUpdate;

        #region Constructor
        /// <summary>
        /// The MouseHandler is given DragEnabledRectangle as the region in which a press starts a
        /// drag.
        /// </summary>
        public RALVONOInteractiveRectangle()
            : base()
        {
            mouseHandler = new MouseHandler(this);
            mouseHandler.DragEnabledRectangle = new MouseHandler.DragRectangleDelegate(DragEnabledRectangle);
            this.MouseMove += new MouseEventHandler(RALVONOInteractiveRectangle_MouseMove);
            this.MouseUp += new MouseEventHandler(RALVONOInteractiveRectangle_MouseUp);
        }
        #endregion

        #region Handlers
        /// <summary>
        /// The whole client area is the drag and hover region, used both for the MouseHandler and
        /// for cursor and repaint decisions.
        /// </summary>
        protected Rectangle DragEnabledRectangle()
        {
            return ClientRectangle;
        }

        /// <summary>
        /// Reports the final offset with Force set, so listeners can tell the end of a drag from
        /// intermediate moves.
        /// </summary>
        private void RALVONOInteractiveRectangle_MouseUp(object sender, MouseEventArgs e)
        {
            if (DragUpdate != null)
            {
                DragEventArgs nde = new DragEventArgs();
                nde.DragOffset = mouseHandler.DragOffset;
                nde.Force = true;

                DragUpdate(this, nde);
            }
        }

        /// <summary>
        /// Parent.Left and Parent.Top appear on both sides of each test and cancel, so the checks
        /// reduce to Left + dx &gt;= 0, Right + dx &lt;= Parent.Width, Top + dy &gt;= 0 and Bottom
        /// + dy &lt;= Parent.Height. A step that would cross the edge is dropped whole, not
        /// clamped. For example, Left 3 with dx -5 does not move at all.
        /// </summary>
        protected void LimitMovementToParentControl()
        {
            //LimitToNotLeaveLeftEdgeOfParentControl
            if (IRType == RectangleType.Left)
                if ((Left + Parent.Left + mouseHandler.DragOffset.X) >= Parent.Left)
                    Left += mouseHandler.DragOffset.X;
            //LimitToNotLeaveRightEdgeOfParentControl
            if (IRType == RectangleType.Right)
                if ((Right + Parent.Left + mouseHandler.DragOffset.X) <= Parent.Right)
                    Left += mouseHandler.DragOffset.X;
            //LimitToNotLeaveTopEdgeOfParentControl
            if (IRType == RectangleType.Top)
                if ((Top + Parent.Top + mouseHandler.DragOffset.Y) >= Parent.Top)
                    Top += mouseHandler.DragOffset.Y;
            //LimitToNotLeaveBottomEdgeOfParentControl
            if (IRType == RectangleType.Bottom)
                if ((Bottom + Parent.Top + mouseHandler.DragOffset.Y) <= Parent.Bottom)
                    Top += mouseHandler.DragOffset.Y;
        }

        /// <summary>
        /// The movement is applied before DragUpdate is raised, so listeners reading Value or
        /// ValueVertical see the new position.
        /// </summary>
        private void RALVONOInteractiveRectangle_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseHandler.MouseOverRectangle(DragEnabledRectangle()))
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Default;
            }

            if (mouseHandler.MouseDown && mouseHandler.MouseDragging)
            {
                //Limit so thumb doesn't move outside allowed rectangle
                LimitMovementToParentControl();

                if (DragUpdate != null)
                {
                    DragEventArgs nde = new DragEventArgs();
                    nde.DragOffset = mouseHandler.DragOffset;

                    DragUpdate(this, nde);
                }
            }
            
            // Repaints the marker and its children while the pointer is over it, so the hover
            // shading in OnPaint follows the pointer.
            if (mouseHandler.MouseOverRectangle(DragEnabledRectangle()))
            {
                Invalidate(true);
            }
        }
        #endregion

        #region Custom RenderCode
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Alpha 200 while hovered versus 230 otherwise, so the box turns slightly more
            // transparent under the pointer.
            using (SolidBrush brush = new SolidBrush(mouseHandler.MouseHover ? Color.FromArgb(200, 24, 24, 24) : Color.FromArgb(230, 24, 24, 24)))
            {
                g.FillRectangle(brush, ClientRectangle);
                
            }
            using (Pen pen = new Pen(LineColor, LineStrength))
            {
                // Shrinking the rectangle by one pixel in width and height keeps the right and
                // bottom border strokes inside the client area.
                g.DrawRectangle(pen,
                    GUIRender.Inflate(ClientRectangle, 0, 0, -1, -1));
            }

            // Draw Text
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            if (IRType == RectangleType.Top || IRType == RectangleType.Bottom)
            { 
                // The assignment replaces the NoWrap and NoClip flags set above with
                // DirectionVertical alone.
                format.FormatFlags = StringFormatFlags.DirectionVertical;
            }


            g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
            g.TextContrast = 0;
            using (SolidBrush txt = new SolidBrush(RALVONOColor.White))
            {
                // Both value getters divide by the parent's size, so the text shown follows the
                // current position within the parent.
                g.DrawString((IRType == RectangleType.Top || IRType == RectangleType.Bottom ? ValueVertical.ToString() : Value.ToString()), Font, txt, ClientRectangle, format);
            }
        }
        #endregion
    }
}
