/*
 * Renames a data-manager object chosen by ID, refusing a name that a sibling under the same parent
 * already uses and names with path-unsafe characters. Callers set ID and Name, then run the
 * command. DoCommand checks the siblings, and RenameObject validates the characters and sends
 * experiments to RenameExperiment, which also moves the experiment file on disk to match the new
 * name. When a step fails, the object's previous name is put back and the user is told through the
 * notificator or a message box.
 */
using System;
using System.Collections;
using System.IO;

using CommonDataStructures.MessageNotification;
using SoftwarePatterns;
using ResLibrary;
using TaldeVel;

namespace GUISubject.Commands
{
	/// <summary>
	/// Summary description for Command_RenameDMObject.
	/// </summary>
	public class Command_RenameDMObject : Command
	{
        private IMessageNotificator messageNotificator;

        /// <summary>
        /// Inputs set by the caller before Do: the element ID looked up in the factory and the
        /// requested new name, which is compared case-sensitively.
        /// </summary>
        public int ID;
        public string Name = "";

        //--------------------------------------------------------

        public Command_RenameDMObject(IMessageNotificator messageNotificator)
		{
            this.messageNotificator = messageNotificator;
		}
		//--------------------------------------------------------
		protected override bool DoCommand()
		{
            DMObject obj = null;
            // Fallback for the restore in the catch block; it is replaced by the real name before
            // any rename is attempted.
            string oldName = "Experiment";
            
            try
            {
                obj = DataManager.Instance.Factory.GetElement(ID);
                // DoCommand returns false only when the ID is unknown or the name is unchanged;
                // every other path, including failures, returns true.
                if(obj == null || obj.Name == Name)
                    return false;

                oldName = obj.Name;
                bool bNameIsAvailable = true;

                DMObject parent = obj.GetParentElement();
                ArrayList parentChildren = parent.GetChildrenInfo();
                // The object itself is among its parent's children, but it cannot match because
                // its name already differs from Name.
                foreach (DMObjectChildInfo info in parentChildren)
                {
                    if (info.Name == Name)
                    {
                        string strMessage = String.Format("{0} {1} {2}", 
                            ResObj.Instance.GetString("ID_Experiment_Rename_Error1"),
                            Name,
                            ResObj.Instance.GetString("ID_Experiment_Rename_Error2"));
                        messageNotificator.ShowMessage(strMessage, 
                            ResObj.Instance.GetString("ID_Experiment_Rename_Title"),
                            MessageConfirmationAction.OK,
                            MessageIcon.Error);
                        bNameIsAvailable = false;
                        break;
                    }
                }
                
                // Only siblings under the same parent are checked for a clash.
                if(bNameIsAvailable)
                    RenameObject(obj, Name);
                else
                    obj.Name = oldName;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, for example from the lookups or the rename, puts the previous
                // name back before tracing.
                if (obj != null)
                    obj.Name = oldName;
                DebugTracer debugTracer = new DebugTracer();
                debugTracer.Write(ex);
                debugTracer.Trace();
            }
            return true;
		}
        
        /// <summary>
        /// Rejects a name containing any of twelve characters, for example "a/b" or "x&amp;y", and
        /// leaves the object untouched. Experiments go to RenameExperiment so their file is renamed
        /// too, while other objects just take the new name.
        /// </summary>
        private void RenameObject(DMObject obj, string newName)
		{
            bool bIsValidName = true;
            // you can not use these chars for the name of a Experiment or Scan
            // LMPC3-6157
            bIsValidName &= (newName.IndexOf("/") < 0);
            bIsValidName &= (newName.IndexOf("?") < 0);
            bIsValidName &= (newName.IndexOf("*") < 0);
            bIsValidName &= (newName.IndexOf("(") < 0);
            bIsValidName &= (newName.IndexOf(")") < 0);
            bIsValidName &= (newName.IndexOf("[") < 0);
            bIsValidName &= (newName.IndexOf("]") < 0);
            bIsValidName &= (newName.IndexOf(@"\") < 0);
            bIsValidName &= (newName.IndexOf(":") < 0);
            bIsValidName &= (newName.IndexOf("|") < 0);
            bIsValidName &= (newName.IndexOf("\"") < 0);
            bIsValidName &= (newName.IndexOf("&") < 0);
            if (!bIsValidName)
            {
                VelmeTro.GUI.LMSMessageBox.Show("File name is not valid!\r\nDo not use: /, ?, *, (, ), [, ], \\, :, |, \" or &", "Error",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            DMExperiment exp = obj as DMExperiment;
            if (exp != null)
            {
                RenameExperiment(exp, newName);
                return;
            }
            obj.Name = newName;
        }
        
        // LMSW-1979
		private void RenameExperiment(DMExperiment exp, string newName)
        {
            // The old path and change flag are captured before Name is set, because Path is
            // derived from the name.
            string strOldPath = exp.Path;

            string strExpOldName = exp.Name;
            bool bExpNeedsToBeSaved = exp.GetChangeFlagRecursive();

            exp.Name = newName;

            string strNewPath = exp.Path; // returns the complete path of the experiment file (xlef) with the new name
            bool bFileExist = false;
            try
            {
                // A slash, or a path that GetFullPath rejects, lands in the catch below, which
                // restores the name and reports an invalid name.
                if (newName.IndexOf("/") >= 0)
                    throw new Exception("");

                System.IO.Path.GetFullPath(strNewPath);
                // An existing file at the new path is not overwritten; the rename is abandoned
                // instead.
                if (System.IO.File.Exists(strNewPath))
                {
                    bFileExist = false;
                    // restore original name
                    exp.Name = strExpOldName;

                    // inform user that there is already a exp with this name
                    string strMessage = "Cannot rename Experiment - file already exists.\r\n" + strNewPath;
                    messageNotificator.ShowMessage(strMessage, "Error", MessageConfirmationAction.OK, MessageIcon.Error);
                    return;
                }
            }
            catch (Exception)
            {
                // restore original name
                exp.Name = strExpOldName;
                VelmeTro.GUI.LMSMessageBox.Show("File name is not valid!", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            
            try
            {
                System.IO.Path.GetFullPath(strOldPath);
                // When there is no file at the old path, only the in-memory name changes.
                if (System.IO.File.Exists(strOldPath))
                    bFileExist = true;
            }
            catch
            {}

            if (bFileExist)
            {
                // File.Move renames the file in place. The specific IO exceptions are caught
                // before IOException, and every failure except FileNotFoundException restores the
                // old name.
                try
                {
                    // delete old one (yes, it is a move with a new name ;-)
                    System.IO.File.Move(strOldPath, strNewPath);
                }
                catch (FileNotFoundException fnfe)
                {
                    messageNotificator.ShowMessage(fnfe.Message);
                }
                catch (DirectoryNotFoundException dnfe)
                {
                    // restore original name
                    exp.Name = strExpOldName;
                    messageNotificator.ShowMessage(dnfe.Message);
                }
                catch (PathTooLongException ptle)
                {
                    // restore original name
                    exp.Name = strExpOldName;
                    messageNotificator.ShowMessage(ptle.Message);
                }
                catch (IOException ioe)
                {
                    // restore original name
                    exp.Name = strExpOldName;
                    messageNotificator.ShowMessage(ioe.Message);
                }
                catch (UnauthorizedAccessException uae)
                {
                    // restore original name
                    exp.Name = strExpOldName;
                    messageNotificator.ShowMessage(uae.Message);
                }
            }

            // Clears the change flag unless the experiment was already changed before the rename,
            // so a rename by itself leaves it unmarked. This also runs after a failed move.
            if (!bExpNeedsToBeSaved)
                exp.ResetChangeFlagRecursive();
        }
    }
}
