/*
 * Win32 PeekMessage options: leave or remove the message, optionally without yielding.
 */
namespace VelmeTro.Win32
{
    public enum PeekMessageFlags
    {
        PM_NOREMOVE = 0x0000,
        PM_REMOVE = 0x0001,
        PM_NOYIELD = 0x0002,
    }
}
