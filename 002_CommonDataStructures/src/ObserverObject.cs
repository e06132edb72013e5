/*
 * Messages dispatched through MessageDecoupler. PostMessage_ChangeUserPath is posted only when
 * Fire is called, while both SendMessage types fire from their own constructors. The handler fills
 * the result fields, and callers read them right after construction.
 */
using SoftwarePatterns;

namespace CommonDataStructures
{
	/// <summary>
	/// Message that the user path has changed
	/// </summary>
	public class PostMessage_ChangeUserPath : IPostMessage
	{
		public static PostMessageEvent GetHandler()
		{
			return MessageDecoupler.GetHandler(typeof(PostMessage_ChangeUserPath));
		}

		public void Fire()
		{
			MessageDecoupler.PostMessage(this);
		}
	}


    public class SendMessage_ShowUSBForm : IPostMessage
    {
        // Arguments
        public string Path;

        // Results
        public MessageNotification.MessageResult Result;

        public SendMessage_ShowUSBForm()
        {
            Fire();
        }

        public static PostMessageEvent GetHandler()
        {
            return MessageDecoupler.GetHandler(typeof(SendMessage_ShowUSBForm));
        }

        public void Fire()
        {
            MessageDecoupler.SendMessage(this);
        }
    }

    public class SendMessage_ShowMessageBox : IPostMessage
    {
        /// <summary>
        /// Fire runs at the end of the constructor, so properties set on the object afterwards are
        /// not seen by the handler.
        /// </summary>
        public SendMessage_ShowMessageBox(
            string text,
            string caption,
            MessageNotification.MessageConfirmationAction confirmationAction,
            MessageNotification.MessageIcon icon)
		{
            Text = text;
            Caption = caption;
            ConfirmationAction = confirmationAction;
            Icon = icon;
            Fire();
		}
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageNotification.MessageIcon Icon { get; set; }
        public MessageNotification.MessageResult Result { get; set; }
        public MessageNotification.MessageConfirmationAction ConfirmationAction { get; set; }
        public static PostMessageEvent GetHandler()
        {
            return MessageDecoupler.GetHandler(typeof(SendMessage_ShowMessageBox));
        }

        public void Fire()
        {
            MessageDecoupler.SendMessage(this);
        }
    }
}
