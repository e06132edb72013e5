/*
 * Win32 mouse-activation results: activate or not, optionally discarding the click.
 */
namespace VelmeTro.Win32
{
    public enum MouseActivateFlags
    {
        MA_ACTIVATE = 1,
        MA_ACTIVATEANDEAT = 2,
        MA_NOACTIVATE = 3,
        MA_NOACTIVATEANDEAT = 4
    }
}
