using System;

namespace Viewer
{
    /// <summary>
    /// This is the list of events the Viewer class provides by default.
    /// </summary>
    [Flags]
    public enum EDecoratorEventSet : byte
    {
        /// <summary>Mouse</summary>
        eMouse = 0x01,
        /// <summary>Key</summary>
        eKeyboard = 0x02,
        /// <summary>Focus</summary>
        eFocus = 0x04,
        /// <summary>Painting</summary>
        ePainting = 0x08
    }

    /// <summary>
    /// Custom list of events this decorator will provide.
    /// </summary>
    [Flags]
    public enum EDecoratorEvent : short
    {
        /// <summary>Mouse</summary>
        eClick = 0x0001,
        /// <summary>
        /// Values are single bits so several events can be combined in one mask; 0x0004 is not
        /// assigned.
        /// </summary>
        eDoubleClick = 0x0002,
        eEnter = 0x0008,
        eLeave = 0x0010,
        eResize = 0x0020,
        /// <summary>
        /// Pairs with DecoratorPaintHandler so decorators paint after the image.
        /// </summary>
        eDecoratorPaint = 0x0040, // issue a notification when decorators should paint over the viewer
        eMouseDown = 0x0080,
        eMouseMove = 0x0100,
        eMouseUp = 0x0200,
        eKeyDown = 0x0400,
        eKeyUp = 0x0800,
        eVisibleRectChanged = 0x1000,
        eVirtualRectChanged = 0x2000,
        /// <summary>
        /// Highest bit of a short still usable as a positive value; a further event would need
        /// 0x8000, which is negative in a short.
        /// </summary>
        eContextMenu = 0x4000
    }
}
