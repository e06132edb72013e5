/*
 * Passes every message request to CAM.UpdateClients and never opens a dialog, so callers expecting
 * a user prompt get a plain notification. Captions, confirmation actions and icons are dropped,
 * and each overload that returns a MessageResult always reports OK.
 */
using System.Windows.Forms;
using CommonDataStructures;
using CommonDataStructures.MessageNotification;

namespace MacroInterface
{
    public class CamMessageNotifier : IMessageNotificator
    {
   
   
        #region IMessageNotificator Members

        public void ShowMessage(string message)
        {
            CAM.UpdateClients(message);
        }

        public void ShowMessage(string message, string caption)
        {
            CAM.UpdateClients(message);
        }

        public MessageResult ShowMessage(string message, MessageConfirmationAction messageConfirmationActions)
        {
            CAM.UpdateClients(message);
            return MessageResult.OK;
        }

        public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions)
        {
            CAM.UpdateClients(message);
            return MessageResult.OK;
        }

        public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions, MessageIcon messageIcon)
        {
            CAM.UpdateClients(message);
            return MessageResult.OK;
        }

        /// <summary>
        /// rbSetOption is never assigned, so the caller's flag keeps the value it passed in.
        /// </summary>
        public MessageResult ShowOptionalMessage(string message, ref bool rbSetOption)
        {
            CAM.UpdateClients(message);
            return MessageResult.OK;
        }

        #endregion
    }
}
