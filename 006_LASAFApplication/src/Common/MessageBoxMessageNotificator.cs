/*
 * Turns the libraries' message requests into modal message boxes. The one- and two-argument
 * overloads show a plain box. The others fill in a fixed default caption and no icon and pass
 * everything to the four-argument overload. That overload maps the requested confirmation action
 * to a button set, converts the icon, and translates the pressed button back into a MessageResult.
 */
using System.Windows.Forms;
using CommonDataStructures.MessageNotification;

namespace LASAF.Common
{
    /// <summary>
    /// Shows the messages of the libraries in message boxes and hands back the button pressed.
    /// </summary>
    public class MessageBoxMessageNotificator : IMessageNotificator
    {
        #region IMessageNotificator Members

        public void ShowMessage(string message)
        {
            VelmeTro.GUI.LMSMessageBox.Show(message);
        }

        public void ShowMessage(string message, string caption)
        {
            VelmeTro.GUI.LMSMessageBox.Show(message, caption);
        }

        public MessageResult ShowMessage(string message, MessageConfirmationAction messageConfirmationActions)
        {
            return ShowMessage(message, "LAS AF", messageConfirmationActions, MessageIcon.None);
        }

        public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions)
        {
            return ShowMessage(message, caption, messageConfirmationActions, MessageIcon.None);
        }

        public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions, MessageIcon messageIcon)
        {
            DialogResult result = VelmeTro.GUI.LMSMessageBox.Show(message, caption,
                GetButtons(messageConfirmationActions), (MessageBoxIcon)messageIcon);
            return GetResult(result);
        }

        #endregion

        /// <summary>
        /// None, Optional and OK show an OK button alone.
        /// </summary>
        private static MessageBoxButtons GetButtons(MessageConfirmationAction action)
        {
            switch (action)
            {
                // MessageBoxButtons has no Cancel-only set, so a Cancel request shows OK and
                // Cancel.
                case MessageConfirmationAction.Cancel:
                case MessageConfirmationAction.OKCancel:
                    return MessageBoxButtons.OKCancel;
                case MessageConfirmationAction.YesNo:
                    return MessageBoxButtons.YesNo;
                case MessageConfirmationAction.YesNoCancel:
                    return MessageBoxButtons.YesNoCancel;
                case MessageConfirmationAction.AbortRetryIgnore:
                    return MessageBoxButtons.AbortRetryIgnore;
                default:
                    return MessageBoxButtons.OK;
            }
        }

        private static MessageResult GetResult(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return MessageResult.OK;
                case DialogResult.Cancel: return MessageResult.Cancel;
                case DialogResult.Yes: return MessageResult.Yes;
                case DialogResult.No: return MessageResult.No;
                case DialogResult.Abort: return MessageResult.Abort;
                case DialogResult.Retry: return MessageResult.Retry;
                case DialogResult.Ignore: return MessageResult.Ignore;
                // Any other dialog result, such as None, becomes MessageResult.None.
                default: return MessageResult.None;
            }
        }
    }
}
