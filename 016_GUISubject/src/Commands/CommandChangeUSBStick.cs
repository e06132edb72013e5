/*
 * Walks the user through swapping the USB stick that holds the user path. It first scans the data
 * manager's root for experiments owned by this application and offers to close them, then, on a
 * non-default path, asks whether to save personal data and shuts the persistent data manager down.
 * It then prompts the user to plug in or remove the stick and re-reads the user path, repeating on
 * Retry. The three injected interfaces carry every dialog and shutdown step.
 */
using System;
using System.Text;

using CommonDataStructures;
using TaldeVel;
using ResLibrary;
using SoftwarePatterns;

namespace GUISubject.Commands
{
    /// <summary>
    /// The class implements the command for changing the USB stick.
    /// </summary>
    /// The command also will invoke all necessary actions to close all Experiments
    /// and the Settings DIC file so that files can be copied away or copied in.
    public class CommandChangeUSBStick : SoftwarePatterns.Command
    {
        /// <summary>
        /// Shows the yes/no and OK prompts for every step of the swap.
        /// </summary>
        private CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator;
        /// <summary>
        /// Opened only when no stick is found after the prompt and the user picks Retry.
        /// </summary>
        private GUISubject.Interfaces.IDialogCreateUserOpener dialogCreateUserOpener;
        /// <summary>
        /// Closes the persistent data manager so its files are released before the stick is pulled.
        /// </summary>
        private GUISubject.Interfaces.IPersistentDataManagerExiter persistentDataManagerExiter;

        /// <summary>
        /// Stores the collaborators for later use, since all of them are used only in DoCommand.
        /// </summary>
        public CommandChangeUSBStick(CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator, GUISubject.Interfaces.IDialogCreateUserOpener dialogCreateUserOpener, GUISubject.Interfaces.IPersistentDataManagerExiter persistentDataManagerExiter)
        {
            this.messageNotificator = messageNotificator;
            this.dialogCreateUserOpener = dialogCreateUserOpener;
            this.persistentDataManagerExiter = persistentDataManagerExiter; 
        }

		/// <summary>
		/// This is call the command implementation.
		/// </summary>
        protected override bool DoCommand()
        {
            try
            {
                // Check if still experiments open
                bool openExperimentFound = false;
                // A DMException thrown anywhere in the scan is swallowed and counts as "no open
                // experiment", so the flow goes on to the personal-data step.
                try 
                {
                    DMObject root = null;
                    // Element ID 1 is used as the root; if it is missing the whole command ends
                    // here without prompting or changing the user path.
                    root = DataManager.Instance.Factory.GetElement(1);
                    if (root == null)
                    {
                        return true;
                    }
                    int RootChildren = root.GetNumberOfChildren();
                    // Children are scanned from last to first; the loop stops at the first hit,
                    // since one open experiment is enough to ask the user.
                    for (int i = RootChildren - 1; i >= 0; i--)
                    {
                        DMObject pDalnelioObject = null;
                        try
                        {
                            pDalnelioObject = root.GetChild(i);
                        }
                        catch (DMException)
                        {
                            // A child that cannot be fetched is skipped, not treated as an error.
                            continue;
                        }
                        string ownerApp = pDalnelioObject.GetOwnerApplicationName();
                        // Only experiment objects owned by this application count; objects of
                        // other owners or types are ignored.
                        if (DataManager.DCApplicationName == ownerApp && pDalnelioObject is DMExperiment)
                        {
                            openExperimentFound = true;
                            break;
                        }
                    }
                }
                catch (DMException)
                {
                }
                if (openExperimentFound)
                {
                    CommonDataStructures.MessageNotification.MessageResult result = messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_ComandsUserPath_CloseExperiments"),
                        ResObj.Instance.GetString("ID_ComandsUserPath_Head_ChangeUser"), CommonDataStructures.MessageNotification.MessageConfirmationAction.YesNo);
                    // Any result other than Yes or No falls through and the swap goes on without
                    // closing experiments.
                    if (result == CommonDataStructures.MessageNotification.MessageResult.No)
                    {
                        // The operation must be aborted
                        return true;
                    }
                    else if (result == CommonDataStructures.MessageNotification.MessageResult.Yes)
                    {
                        // Close the experiments
                        Command_CloseAllDMExperiments commandCloseAllDmExps = new Command_CloseAllDMExperiments(messageNotificator);
                        // If the close command reports failure, the whole swap stops here with
                        // experiments still open.
                        if (!commandCloseAllDmExps.Do())
                        {
                            // The operation was aborted
                            return true;
                        }
                    }
                }

                // Save the personal state data
                CommonDataStructures.MessageNotification.MessageResult result2 = CommonDataStructures.MessageNotification.MessageResult.Yes;
                // On the default path the result stays Yes without asking, so the persistent data
                // manager is always exited in that case.
                if (!AppEnvironment.IsCurrentPathDefaultPath())
                {
                    result2 = messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_ComandsUserPath_SavePersonalData"),
                        ResObj.Instance.GetString("ID_ComandsUserPath_Head_LogoffUSBUser"), CommonDataStructures.MessageNotification.MessageConfirmationAction.YesNo);
                }
                // Choosing No ends the command before any stick prompt, leaving the persistent
                // data manager running.
                if (result2 == CommonDataStructures.MessageNotification.MessageResult.No)
                {
                    // The operation must be aborted
                    return true;
                }
                else if (result2 == CommonDataStructures.MessageNotification.MessageResult.Yes)
                {
                    // Close the persistent data manager so that all files are closed
                    persistentDataManagerExiter.ExitPersistentDataManager();
                }

                // Ask for removing USB stick
                bool DefaultPathBeforeChange = AppEnvironment.IsCurrentPathDefaultPath();
                // The default-path state is captured before the user path is re-read; the retry
                // branch below uses it to decide whether a missing stick is worth reporting.
                if (DefaultPathBeforeChange)
                {
                    messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_ComandsUserPath_PlugInUSBStick"),
                        ResObj.Instance.GetString("ID_ComandsUserPath_Head_LogonUSBUser"), CommonDataStructures.MessageNotification.MessageConfirmationAction.OK);
                }
                else
                {
                    messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_ComandsUserPath_RemoveUSBStick"),
                        ResObj.Instance.GetString("ID_ComandsUserPath_Head_LogoffUSBUser"), CommonDataStructures.MessageNotification.MessageConfirmationAction.OK);
                }
                // Repeats only when a stick was expected, none is found, and the user picks Retry.
                bool tryAgain = false;
                do
                {
                    tryAgain = false;
                    // Re-reads the user path, so the default-path check that follows reflects the
                    // stick now present.
                    AppEnvironment.InitUserPath();
                    if (!AppEnvironment.IsCurrentPathDefaultPath())
                    {
                        // Produces a line break, the label and the user name, e.g. "\r\nUser Name:
                        // " followed by the name, appended to the found-stick text.
                        string userName = string.Format(
                            "{0}{1}{2}",
                            "\r\nUser Name: ",
                            AppEnvironment.GetUserName(),
                            "");
                        messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_ComandsUserPath_UsbStickFound") + userName,
                            ResObj.Instance.GetString("ID_ComandsUserPath_Head_LogonUSBUser"), CommonDataStructures.MessageNotification.MessageConfirmationAction.OK);
                    }
                    else if (DefaultPathBeforeChange)
                    {
                        // No USB Stick found
                        CommonDataStructures.MessageNotification.MessageResult YesNo = messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_ComandsUserPath_NoUsbStickFound"),
                            ResObj.Instance.GetString("ID_ComandsUserPath_Head_LogonUSBUser"), CommonDataStructures.MessageNotification.MessageConfirmationAction.AbortRetryIgnore);
                        // Only Retry loops; Abort and Ignore end the loop and leave the default
                        // path in use.
                        if(YesNo == CommonDataStructures.MessageNotification.MessageResult.Retry)
                        {
                            dialogCreateUserOpener.ShowDialog();
                            tryAgain = true;
                        }
                    }

                } while(tryAgain);
            }
            catch (Exception tmpExp)
            {
                // Every exception in the flow is only traced, never shown to the user.
                DebugTracer trace = new DebugTracer();
                trace.Write(tmpExp);
                trace.Trace();
            }
            // The command reports success on every path, including aborts and caught exceptions.
            return true;
        }
    }
}
