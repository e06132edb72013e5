/*
 * Icon to show with a message: None or one of four kinds.
 */
namespace CommonDataStructures.MessageNotification
{
    public enum MessageIcon
    {
        None = 0,
        Error = 16,
        Question = 32,
        Warning = 48,
        Information = 64,
    }
}
