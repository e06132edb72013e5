/*
 * Checks that the hardware-server error processor takes only Error messages, shows them through
 * the four-argument ShowMessage with the action and icon taken from the Type flags, and uses
 * "Error" as the caption when the message gives none. It also checks that the processor returns 22
 * for a No answer and raises AfterShowingMessageBox once. The stub notificator returns a preset
 * Answer and records what it was shown.
 */
using System.Xml;
using CommonDataStructures.MessageNotification;
using GUISubject.HWServerSyncMessageProcessors;
using Xunit;

namespace Tests.GUISubjectTests
{
	public class HWServerSyncMessageTests
	{
		/// <summary>
		/// Only the four-argument overload records its arguments, so the Action, Icon and Caption
		/// checks pass only if the processor calls that overload.
		/// </summary>
		private class Notificator : IMessageNotificator
		{
			public MessageResult Answer;
			public MessageConfirmationAction Action;
			public MessageIcon Icon;
			public string Caption;
			public void ShowMessage(string message) { }
			public void ShowMessage(string message, string caption) { }
			public MessageResult ShowMessage(string message, MessageConfirmationAction action) { return Answer; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action) { return Answer; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action, MessageIcon icon)
			{
				Caption = caption;
				Action = action;
				Icon = icon;
				return Answer;
			}
		}

		private static XmlNode Message(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc.DocumentElement;
		}

		[Fact]
		public void AnErrorMessageAsksTheUserAndReturnsTheServersAnswerCode()
		{
			Notificator notificator = new Notificator();
			notificator.Answer = MessageResult.No;
			HWServerSyncMessageErrorProcessor processor = new HWServerSyncMessageErrorProcessor(notificator);
			int shown = 0;
			// Counts AfterShowingMessageBox events; one processed message must raise exactly one.
			processor.AfterShowingMessageBox += delegate { shown++; };
			// LMB_YESNO | LMB_QUESTION, no caption.
			XmlNode node = Message("<Error Text=\"Move the stage?\" Caption=\"\" Type=\"132\"/>");
			Assert.True(processor.AllowMessageBeingProcessed(node, null));
			Assert.False(processor.AllowMessageBeingProcessed(Message("<InitDevice Message=\"x\"/>"), null));

			// With Answer preset to No the processor returns 22; the empty Caption attribute has
			// been replaced by "Error".
			Assert.Equal(22, processor.ProcessMessage(node, null));
			Assert.Equal(MessageConfirmationAction.YesNo, notificator.Action);
			Assert.Equal(MessageIcon.Question, notificator.Icon);
			Assert.Equal("Error", notificator.Caption);
			Assert.Equal(1, shown);
		}
	}
}
