using SoftwarePatterns;
using CommonDataStructures.MessageNotification;
using TaldeVel;
using ResLibrary;

namespace GUISubject.Commands
{
	/// <summary>
	/// Command to close a Datamanager experiment object
	/// </summary>
	public class Command_CloseDMExperiment : Command
	{
		/// <summary>ID of DMExperiment to close</summary>
		public int ID;
		private IMessageNotificator messageNotificator;

		/// <summary>
		/// Constructor
		/// </summary>
		public Command_CloseDMExperiment(IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
		}

		/// <summary>
		/// Do the command
		/// </summary>
		/// <returns>Returns wheter the command was excuted or not.</returns>
		protected override bool DoCommand()
		{
			bool ret = false;
			DMObject exp = null;
			try
			{
				exp = GUISubject.DataManager.Instance.Factory.GetElement(ID);
			}
			catch (DMException)
			{
			}
			if (exp is DMExperiment)
			{
				// The save prompt appears only when something changed and the experiment has
				// children; an empty changed experiment is closed without asking.
				if (exp.GetChangeFlagRecursive() && (exp.NumberOfChildren >0) )//Save changes?
				{	// ask if changes should be saved
					MessageResult mr = messageNotificator.ShowMessage(
                        ResObj.Instance.GetString("ID_ConfirmSaveOnClose") + " \""+exp.Name + "\"?",
                        ResObj.Instance.GetString("ID_CloseTitle"),
						MessageConfirmationAction.YesNoCancel, MessageIcon.Question);
					if (mr == MessageResult.Cancel) // cancel was hit
					{	// dont close
						// Cancel leaves the experiment open and reports the command as not
						// executed.
						return false;
					}
					// if yes hit save changes first
					if (mr == MessageResult.Yes)
					{
						Command_SaveDMExperiment cmd = new Command_SaveDMExperiment(messageNotificator);
						// The save command is told to close after saving, so this path returns
						// without calling Delete itself.
						cmd.CloseAfterSave = true;
						cmd.ID = ID;
                        // deselect the element (prevent crash); the save deletes it on the IO thread,
                        // so this comes before the save is queued
                        GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Set(0);
						SoftwarePatterns.SubjectManager.Update();
						// If the save fails or is declined, the experiment stays open.
						if (!cmd.Do())
						{
							return false;
						}
						return true;
					}
					// if no hit...go on with closing
				}
				// Reached on "No" or when there is nothing to save; the selection is cleared
				// first, then the element is deleted.
				try
				{
					// deselect the element (prevent crash)
                    GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Set(0);
					SoftwarePatterns.SubjectManager.Update();
					exp.Delete();
				}
				catch( DMException)
				{
					// A failed delete is only reported to the user; the command still counts as
					// executed.
					messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_CannotClose"),
						ResObj.Instance.GetString("ID_CloseTitle"),
						MessageConfirmationAction.OK,MessageIcon.Error);
				}
				// True whenever the ID named an experiment, even if the delete failed. An unknown
				// ID or a non-experiment gives false.
				ret = true;
			}

			return ret;
		}
	}
}
