namespace CyteZo
{
    /// <summary>
    /// Opaque window handle type of the Windows API; the wrappers only hold pointers to it.
    /// </summary>
    public struct HWND__
    {
    }
}
