/*
 * Base for commands whose work runs on a background I/O thread. A subclass prepares in DoCommand,
 * calls StartThreadedOperation to queue itself, and implements DoThreadedOperation and CreateInfo
 * from IOThreadedOperation. Every subclass shares one static IOThread, so the static status
 * members report on that single queue. From the worker, SetProgress posts a progress command, and
 * ShowMessage runs a message command in the main thread and returns the user's choice.
 */
using System;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures;
using GUISubject.SubjectNodes;

namespace GUISubject.Commands
{
	public abstract class Command_ImageIO : Command, IOThreadedOperation
	{

        protected CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator;

		private static IOThread s_Thread;


        public Command_ImageIO(CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator)
        {
            this.messageNotificator = messageNotificator;
        }


		/// <summary>
		/// Created on first access, after which all instances of all subclasses use the same
		/// thread.
		/// </summary>
		protected static IOThread CommandThread
		{
			get
			{
				if (s_Thread == null)
				{
					s_Thread = new IOThread();
				}
				return s_Thread;
			}
		}

		public static bool IsIOThreadInProgress
		{
			get { return CommandThread.IsOperationInProgress; }
		}

		public static bool HasIOThreadErrorOccured
		{
			get { return CommandThread.HasErrorOccured; }

		}

		public static void ResetIOThreadErrorInfo()
		{
			CommandThread.ResetErrorInfo();
		}

		public static IOThreadSubjectNode IOThreadSubjectNode
		{
			get { return CommandThread.SubjectNode; }
		}

		

		protected void StartThreadedOperation()
		{
			CommandThread.Add(this);
		}

        protected void SetProgress(double Progress)
        {
            Command_SetProgress cmd = new Command_SetProgress(Progress);
            cmd.PostDo();
        }

        protected CommonDataStructures.MessageNotification.MessageResult ShowMessage(string Message, string Titel, CommonDataStructures.MessageNotification.MessageConfirmationAction Buttons, CommonDataStructures.MessageNotification.MessageIcon Icon)
        {
            Command_ShowMessage cmd = new Command_ShowMessage(this.messageNotificator, Message, Titel, Buttons, Icon);
            cmd.DoInMainThread();
            return cmd.Result;
        }



		public abstract bool DoThreadedOperation();

		public abstract CommonDataStructures.IOInfo CreateInfo();

	}
}
