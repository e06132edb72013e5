/*
 * Displays a message with an optional caption, confirmation action and icon. Only the overloads
 * that take a MessageConfirmationAction return a MessageResult.
 */
namespace CommonDataStructures.MessageNotification
{
    public interface IMessageNotificator
    {
        void ShowMessage(string message);

        void ShowMessage(string message, string caption);

        MessageResult ShowMessage(string message, MessageConfirmationAction messageConfirmationActions);

        MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions);

        MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions, MessageIcon messageIcon);




    }
}
