/*
 * Confirmation choices for a message, numbered 0 to 7; Ok and OkCancel are aliases of OK and
 * OKCancel.
 */
namespace CommonDataStructures.MessageNotification
{
    public enum MessageConfirmationAction
    {
        None = 0,
        Optional = 1,
        Cancel = 2,
        OK = 3,
        OKCancel = 4,
        Ok = OK,
        OkCancel = OKCancel,
        YesNo = 5,
        YesNoCancel = 6,
        AbortRetryIgnore = 7,
    }
}
