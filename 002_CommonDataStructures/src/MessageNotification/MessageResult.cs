/*
 * Result of a message; Ok aliases OK, and the numbering jumps from 2 to 6.
 */
namespace CommonDataStructures.MessageNotification
{
    public enum MessageResult
    {
        None = 0,
        OK = 1,
        Ok = OK,
        Cancel = 2,
        Yes = 6,
        No = 7,
        Abort = 8,
        Retry = 9,
        Ignore = 10
    }
}
