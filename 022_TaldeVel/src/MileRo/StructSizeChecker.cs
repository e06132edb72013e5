/*
 * Declares a 4-byte sequential struct marked as a native C++ class. Its copy-construct and
 * destruct steps are both passed straight to matching GlobalModule functions that work on raw
 * pointers, so callers must supply valid struct addresses.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MileRo
{
    #region struct size checker
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    unsafe struct StructSizeChecker
    {
        public static unsafe void CopyConstruct(StructSizeChecker* target, StructSizeChecker* source)
        {
            GlobalModule.CopyConstructStructSizeChecker(target, source);
        }

        public static unsafe void Destruct(StructSizeChecker* target)
        {
            GlobalModule.DestructStructSizeChecker(target);
        }
    }
    #endregion
}
