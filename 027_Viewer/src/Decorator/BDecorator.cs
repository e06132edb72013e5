using System;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.GUI;

namespace Viewer.Decorator
{
    /// <summary>
    /// Base of all viewer decorators. A decorator adds mouse, keyboard, paint and context-menu
    /// behaviour to its associated control; the control's <see cref="ViewerEventProxy"/> calls the
    /// On* methods of the decorators registered with it. Every handler does nothing here, so a
    /// decorator overrides only the events it needs.
    /// </summary>
    public class BDecorator : IDisposable
    {
        /// <summary>
        /// The control this decorator works on.
        /// </summary>
        protected Control m_AssociatedControl;

        /// <summary>
        /// Raised by Dispose, so that the event proxy drops the decorator.
        /// </summary>
        public event EventHandler Disposed;

        /// <summary>
        /// True for a decorator that stays beside the active ROI tool (the background crosshair)
        /// instead of being replaced when the tool changes.
        /// </summary>
        public bool IsBackgroundDecorator;

        /// <summary>
        /// Initializes a new instance of the BDecorator class.
        /// </summary>
        /// <param name="associatedControl">the control decorated</param>
        public BDecorator(Control associatedControl)
        {
            m_AssociatedControl = associatedControl;
        }

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        public virtual void Dispose()
        {
            if (Disposed != null)
                Disposed(this, EventArgs.Empty);
        }

        #region --- Event handlers called by the event proxy ---

        public virtual void OnClick(object sender, EventArgs e) { }
        public virtual void OnDoubleClick(object sender, EventArgs e) { }
        public virtual void OnEnter(object sender, EventArgs e) { }
        public virtual void OnLeave(object sender, EventArgs e) { }
        public virtual void OnResize(object sender, EventArgs e) { }
        public virtual void OnDecoratorPaint(object sender, Graphics g) { }
        public virtual void OnMouseDown(object sender, MouseEventArgs e) { }
        public virtual void OnMouseMove(object sender, MouseEventArgs e) { }
        public virtual void OnMouseUp(object sender, MouseEventArgs e) { }
        public virtual void OnKeyDown(object sender, KeyEventArgs e) { }
        public virtual void OnKeyUp(object sender, KeyEventArgs e) { }
        public virtual void OnVisibleRectChanged(object sender, Rectangle visibleRect) { }
        public virtual void OnVirtualRectChanged(object sender, Rectangle virtualRect) { }

        /// <summary>
        /// Adds this decorator's entries to the context menu of the associated control.
        /// </summary>
        public virtual void FillContextMenu(RALVONOContextMenu contextMenu) { }

        #endregion
    }
}
