using System.Windows.Forms;


namespace VelmeTro.Drawing
{
    #region EnumDef
    /// <summary>
    /// Alignment of Control: Top, Left, Bottom, Right, Center, None
    /// </summary>
    public enum EnumControlAlignment
    {
        /// <summary>
        /// None means no alignment is applied.
        /// </summary>
        Top, Left, Bottom, Right, Center, None,
        /// <summary>
        /// Corners of the parent; TopCenter and RightCenter are callers' names of Top and Right.
        /// </summary>
        TopLeft, BottomRight, TopCenter = Top, RightCenter = Right
    }
    #endregion
}
