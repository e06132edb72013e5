using System;

namespace VelmeTro.GUI
{
    /// <summary>
    /// Visual style used when a control draws itself.
    /// </summary>
    public enum VisualStyles
    {
        BaseStyle,
        XPStyle,
        Win98Style,
        DoubleDotsStyle,
        LinesStyle
    }


    public enum RoundedCorner
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Top,
        Bottom,
        Left,
        Right,
        Round,
        Rectangle,
        /// <summary>
        /// Callers' name of Round: all corners rounded.
        /// </summary>
        All = Round
    }

    /// <summary>
    /// Flags enum: eSingle combines both single sides, and eDouble is a separate bit.
    /// </summary>
    [Flags]
    public enum EnumDisplayMode
    {
        /// <summary>
        /// no display mode
        /// </summary>
        None = 0,
        eSingleLeft = 1,
        eSingleRight = 2,
        /// <summary>
        /// Equals 3, so testing it with HasFlag needs both the left and right bits set.
        /// </summary>
        eSingle = eSingleLeft | eSingleRight,
        eDouble = 4
    }

    public enum ButtonSize
    {
        Small,
        Standard,
        Large,
        Mini,
        /// <summary>
        /// Callers' names of the standard size.
        /// </summary>
        Middle = Standard,
        ColumnSize = Standard

    }


    /// <summary>
    /// Includes the in-between states used while a splitter animates.
    /// </summary>
    public enum SplitterState
    {
        Collapsed,
        Expanding,
        Expanded,
        Collapsing,
        /// <summary>
        /// Expanded, with the splitter between side-by-side panes.
        /// </summary>
        Expanded_Right,
        /// <summary>
        /// Expanded, with the splitter between stacked panes.
        /// </summary>
        Expanded_Down
    }

    public enum EnumAppearance
    {
        Horizontal,
        Vertical
    }

}
