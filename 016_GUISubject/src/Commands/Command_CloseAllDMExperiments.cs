using System.Collections;

using SoftwarePatterns;
using CommonDataStructures.MessageNotification;
using TaldeVel;

namespace GUISubject.Commands
{
	/// <summary>
	/// Closes every open experiment with Command_CloseDMExperiment (which asks to save changes).
	/// Returns false as soon as one of them is not closed (the user cancelled).
	/// </summary>
	public class Command_CloseAllDMExperiments : Command
	{
		private IMessageNotificator messageNotificator;

		public Command_CloseAllDMExperiments(IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
		}

		protected override bool DoCommand()
		{
			foreach (DMObjectChildInfo Info in DMObject.GetChildrenInfo(MileRo.DCServer.RootElementID))
			{
				DMObject Element = null;
				try
				{
					Element = GUISubject.DataManager.Instance.Factory.GetElement(Info.ElementID);
				}
				catch (DMException)
				{
				}
				if (!(Element is DMExperiment))
					continue;
				Command_CloseDMExperiment cmd = new Command_CloseDMExperiment(messageNotificator);
				cmd.ID = Info.ElementID;
				if (!cmd.Do())
					return false;
			}
			return true;
		}
	}
}
