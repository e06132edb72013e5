using SoftwarePatterns;
using CommonDataStructures.MessageNotification;

namespace GUISubject.Commands
{
	/// <summary>
	/// Shows a message through the message notificator; run in the main thread
	/// (DoInMainThread) by commands of other threads. Result holds the user's answer.
	/// </summary>
	public class Command_ShowMessage : Command
	{
		private IMessageNotificator m_MessageNotificator;
		private string m_Message;
		private string m_Titel;
		private MessageConfirmationAction m_Buttons;
		private MessageIcon m_Icon;

		/// <summary>The user's answer, None until the command ran.</summary>
		public MessageResult Result = MessageResult.None;

		public Command_ShowMessage(IMessageNotificator messageNotificator, string Message, string Titel, MessageConfirmationAction Buttons, MessageIcon Icon)
		{
			m_MessageNotificator = messageNotificator;
			m_Message = Message;
			m_Titel = Titel;
			m_Buttons = Buttons;
			m_Icon = Icon;
		}

		protected override bool DoCommand()
		{
			Result = m_MessageNotificator.ShowMessage(m_Message, m_Titel, m_Buttons, m_Icon);
			return true;
		}
	}
}
