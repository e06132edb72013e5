namespace VelmeTro.Win32
{
    /// <summary>
    /// Represents AC_SRC_ALPHA| AC_SRC_OVER constants
    /// </summary>
    public enum AlphaFlags : byte
    {
        /// <summary>
        /// Byte values for the Win32 BLENDFUNCTION AlphaFormat and BlendOp fields.
        /// </summary>
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01
    }
}
