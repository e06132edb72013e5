using System;

namespace Viewer
{
    /// <summary>
    /// Custom or used alignments of controls where space is left - to show something else
    /// Left, Right, Top, Bottom, or combination!
    /// </summary>
    [Flags]
    public enum EChildControlAlignment : uint
    {
        /// <summary>center</summary>
        eCenter = 0x0000,
        /// <summary>
        /// eCenter is 0 and so cannot be tested with a bitwise check; compare for equality instead.
        /// </summary>
        eLeft = 0x0001,
        eRight = 0x0002,
        eTop = 0x0004,
        eBottom = 0x0008
    }
}
