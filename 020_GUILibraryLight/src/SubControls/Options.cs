using System.Drawing;
using System.Windows.Forms;
using VelmeTro.BaseControls;
using VelmeTro.GUI;


namespace VelmeTro.SubControls
{
    /// <summary>
    /// Defines Glyph Animation type
    /// </summary>
    public enum GlyphFading
    {
        /// <summary>
        /// Effect used for a glyph when it fades, for example when disabled.
        /// </summary>
        None,
        Default,
        Grayscale,
        DecreaseColorDepth,
        Enlighten
    }

    public enum ToolBarBtnBorder
    {
        Round,
        TopRound,
        LeftRound,
        BottomRound,
        RightRound,
        TopLeftRound,
        TopRightRound,
        BottomLeftRound,
        BottomRightRound,
        /// <summary>
        /// Rectangle means no rounded corners.
        /// </summary>
        Rectangle,
        /// <summary>
        /// Callers' name of Rectangle.
        /// </summary>
        eRectangle = Rectangle
    }

    public enum ToolBarBtnSize
    {
        Regular,
        Small,
        Middle,
        Mini,
        /// <summary>
        /// Callers' names of Regular and Small.
        /// </summary>
        eNormal = Regular,
        SizeSmall = Small,
    }

    public enum ToolBarBtnStyle
    {
        /// <summary>
        /// Toggle stays pressed, push releases, and tri-state cycles through three states.
        /// </summary>
        ToggleButton,
        PushButton,
        TriStateButton,
        /// <summary>
        /// Callers' names: a button whose checked state flips on each click (ToolBarBtn does
        /// that for PushButton), and a plain button that keeps no state (ToggleButton).
        /// </summary>
        CheckButton = PushButton,
        ToggleBtn = PushButton,
        eTwoStates = PushButton,
        eOneState = ToggleButton
    }
}
