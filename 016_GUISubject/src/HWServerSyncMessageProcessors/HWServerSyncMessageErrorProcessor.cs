/*
 * Handles "Error" nodes in hardware-server sync messages by showing a message box and returning a
 * numeric answer. The node's Type attribute is a bit mask from which the button set and the icon
 * are decoded separately. The user's answer maps to LMBOK, LMBNO or LMBCANCEL.
 * AfterShowingMessageBox fires after each message, including one answered automatically.
 */
using System;
using System.Xml;
using SoftwarePatterns;
using CommonDataStructures.MessageNotification;
using GUISubject.Interfaces;
using GUISubject.PostMessages;

namespace GUISubject.HWServerSyncMessageProcessors
{
	public class HWServerSyncMessageErrorProcessor : IHWServerSyncMessageProcessor
	{
		/// <summary>
		/// Values up to LMB_COLOR are bits tested in Type; LMBOK, LMBCANCEL and LMBNO are reply
		/// codes returned to the sender, not flags.
		/// </summary>
		private enum LCSMessageBoxEnum : int
		{
			LMB_OK = 1,
			LMB_OKCANCEL = 2,
			LMB_YESNO = 4,
			LMB_YESNOCANCEL = 8,
			LMB_WARNING = 32,
			LMB_ICONEXCLAMATION = 48,
			LMB_INFORMATION = 64,
			LMB_QUESTION = 128,
			LMB_ERROR = 256,
			LMB_NOLOG = 512,
			LMB_COLOR = 2048,
			LMBOK = 20,
			LMBCANCEL = 21,
			LMBNO = 22,
		}

		private IMessageNotificator messageNotificator;

		public event EventHandler AfterShowingMessageBox;

		public HWServerSyncMessageErrorProcessor(IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
		}

		public bool AllowMessageBeingProcessed(XmlNode node, PostMessage_BlockMainUI PME)
		{
			return node.Name == "Error";
		}

		private static bool HasFlag(uint Type, LCSMessageBoxEnum Flag)
		{
			return (Type & (uint)Flag) != 0;
		}

		public int ProcessMessage(XmlNode node, PostMessage_BlockMainUI PME)
		{
			// A missing attribute makes the indexer return null and throws here, and a non-numeric
			// Type throws in Convert.ToUInt32.
			string Text = node.Attributes["Text"].Value;
			string Caption = node.Attributes["Caption"].Value;
			string TypeText = node.Attributes["Type"].Value;
			uint Type = Convert.ToUInt32(TypeText);

			MessageConfirmationAction Action;
			// The first matching bit wins in this order. For example, Type 6 (OKCANCEL and YESNO)
			// gives OKCancel. LMB_ICONEXCLAMATION (48) includes bit 32 and so counts as a warning.
			// A mask with none of the tested bits, such as 128 alone, is traced and gets
			// YesNoCancel.
			if (HasFlag(Type, LCSMessageBoxEnum.LMB_OK))
				Action = MessageConfirmationAction.OK;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_OKCANCEL))
				Action = MessageConfirmationAction.OKCancel;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_YESNO))
				Action = MessageConfirmationAction.YesNo;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_YESNOCANCEL))
				Action = MessageConfirmationAction.YesNoCancel;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_COLOR))
				Action = MessageConfirmationAction.OK;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_ERROR))
				Action = MessageConfirmationAction.OK;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_WARNING))
				Action = MessageConfirmationAction.OK;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_INFORMATION))
				Action = MessageConfirmationAction.OK;
			else
			{
				DebugSystem.Trace("Wrong Message Box Parameters!");
				Action = MessageConfirmationAction.YesNoCancel;
			}

			MessageIcon Icon = MessageIcon.Information;
			if (HasFlag(Type, LCSMessageBoxEnum.LMB_WARNING))
				Icon = MessageIcon.Warning;
			else if (HasFlag(Type, LCSMessageBoxEnum.LMB_QUESTION))
				Icon = MessageIcon.Question;

			if (Caption.Length == 0)
				Caption = "Error";

			MessageResult Answer;
			// With the debug switch set, stage-initialisation prompts are answered OK without
			// showing a box.
			if (Text.IndexOf("Initialize Stage:") != -1 && DebugSwitches.bAlwaysInitStage)
				Answer = MessageResult.OK;
			else
				Answer = messageNotificator.ShowMessage(Text, Caption, Action, Icon);

			OnAfterShowingMessageBox();

			// Answers not listed below return 0; Yes is reported with the same code as OK.
			int iResult = 0;
			switch (Answer)
			{
				case MessageResult.OK:
					iResult = (int)LCSMessageBoxEnum.LMBOK;
					break;
				case MessageResult.No:
					iResult = (int)LCSMessageBoxEnum.LMBNO;
					break;
				case MessageResult.Yes:
					iResult = (int)LCSMessageBoxEnum.LMBOK;
					break;
				case MessageResult.Cancel:
					iResult = (int)LCSMessageBoxEnum.LMBCANCEL;
					break;
			}
			return iResult;
		}

		protected virtual void OnAfterShowingMessageBox()
		{
			EventHandler handler = AfterShowingMessageBox;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
