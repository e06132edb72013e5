/*
 * Deletes the data-manager elements listed in IDs after one Yes/No confirmation through the
 * injected notificator. An element that is not an experiment is deleted directly. For an
 * experiment whose path exists and ends in ".lif", a Yes/No/Cancel box also decides whether the
 * file on disk goes too, and Cancel keeps the experiment. If a deleted element was the selected
 * tree element, selection moves to the last child of its recorded parent (or that parent, or 0)
 * and subjects are updated. Any exception is traced, shown as an error box and makes the command
 * return false.
 */
using System;
using System.Text;

using SoftwarePatterns;

using TaldeVel;
using System.Windows.Forms;
using System.IO;
using VelmeTro.GUI;
using ResLibrary;
using CommonDataStructures;
using CommonDataStructures.MessageNotification;
using System.Collections;

namespace GUISubject.Commands
{
	public class Command_DeleteDMObject : Command
	{
		private IMessageNotificator messageNotificator;
		/// <summary>
		/// Element IDs to delete, processed in array order; must be set before the command runs.
		/// </summary>
		public int[] IDs;

		public Command_DeleteDMObject(IMessageNotificator messageNotificator)
		{
            this.messageNotificator = messageNotificator;		
		}

		protected override bool DoCommand()
		{
			bool bResult = true;
			
			DMObject element = null;
			DMObject parent = null;
			DMObject grandParent = null;

			// The question is asked only for the first ID; a Yes covers the whole batch, while a
			// No breaks out of the loop before anything is deleted.
			bool confirmed = false;

			try
			{
                foreach (int i in IDs)
                {                        
				    element = DataManager.Instance.Factory.GetElement(i);
				    // A missing element aborts the remaining IDs and ends in the outer error box.
				    if (element==null)
					throw new DMException(0);

			        DMExperiment experiment = element as DMExperiment;
			        if (!confirmed)
				    {
					    string txtQuestion = "";
					    if (IDs.Length == 1)
						    txtQuestion = ResObj.Instance.GetString("ID_DeleteConfirm");
					    else
						    txtQuestion = ResObj.Instance.GetString("ID_MultipleDeleteConfirm");

					    MessageResult eYesNo = messageNotificator.ShowMessage(txtQuestion, 
						    ResObj.Instance.GetString("ID_Delete_Title"), 
						    MessageConfirmationAction.YesNo, MessageIcon.Question);
					    
						confirmed = eYesNo == MessageResult.Yes; 
				    }

					if (!confirmed) 
				    {
					    break;
				    }
				    
				    if (experiment == null) 
				    {
					    try 
					    {
						    parent = element.GetParentElement();
						    // The direct parent is kept because the reselection step below needs
						    // it after the element itself is gone.
						    grandParent = parent;
						    while (parent != null && !(parent is DMExperiment)) 
						    {
							    parent = parent.GetParentElement();
						    }
						    element.Delete();
					    } 
					    catch (DMException e) 
					    {
						    // A failed delete of a non-experiment element is only traced; the loop
						    // goes on with the next ID.
						    parent = null;
                            DebugTracer Trc = new DebugTracer();
                            Trc.Write(e);
                            Trc.Trace();
					    }
				    } 
				    else 
				    {
					    // Defaults to No, so a missing file or a non-.lif path removes the
					    // experiment without touching the disk.
					    DialogResult YesNoDelete = DialogResult.No;
					    bool fileExists = false;
					    FileInfo expFileInfo = null;
					    try 
					    {
						    expFileInfo = new FileInfo(experiment.GetPath());
						    fileExists = expFileInfo.Exists;
					    } 
					    catch 
					    {
						    fileExists = false;
					    }
					    int strLength = experiment.GetPath().Length;
					    string path = experiment.GetPath().ToLower();
					    int lifExtensionIndex = path.LastIndexOf(".lif");
					    // Example: "c:\data\run.lif" has length 15 and ".lif" starts at 11, and 15
					    // - 11 = 4, so the path counts as a .lif file.
					    bool hasLifExtension = ((strLength - lifExtensionIndex) == 4);
					    if (fileExists) 
					    {
						    if(hasLifExtension)
						    {
                                YesNoDelete = LMSMessageBox.Show(
								    "Shall the experiment be deleted permanently from Hard Disk?",
								    ResObj.Instance.GetString("ID_Delete_Title"),
								    MessageBoxButtons.YesNoCancel,
								    MessageBoxIcon.Question);
							}
					    }

					    if (YesNoDelete == DialogResult.Yes) 
					    {
						    // Yes can only come from the box above, which is shown only when the
						    // file exists, so expFileInfo is set here.
						    expFileInfo.Delete();
					    }
					    if (YesNoDelete != DialogResult.Cancel) 
					    {
						    experiment.Delete();
					    }
				    }

				    // Selection is repaired only when the element just handled was the selected
				    // one.
				    int selectedElementID = (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
				    if (selectedElementID == i) 
				    {
					    selectedElementID = 0;
					    if (grandParent != null) 
					    {
						    try 
						    {
							    selectedElementID = grandParent.ElementID;
						    
							    ArrayList Children = grandParent.GetChildrenInfo();
							    if (Children.Count > 0)
							    {
								    // The last child in the parent's child list becomes the new
								    // selection; with no children the parent itself stays
								    // selected.
								    DMObjectChildInfo node = (DMObjectChildInfo)Children[Children.Count - 1];
								    selectedElementID = node.ElementID;
							    }
						    } 
						    catch (Exception) {}
					    }
					    ExpTreeSubjectNode.Instance.SelectedElementID.Set(selectedElementID);
					    SubjectManager.Update();
				    }
                }
			}
			catch (Exception e)
			{
                DebugTracer Trc = new DebugTracer();
                Trc.Write(e);
                Trc.Trace();

                LMSMessageBox.Show(ResObj.Instance.GetString("ID_UnableToDeleteImage"),
					ResObj.Instance.GetString("ID_Delete_Title"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

				bResult = false;
			}

			return bResult;
		}
	}
}
