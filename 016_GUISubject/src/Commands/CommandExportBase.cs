/*
 * Gives export commands a shared setup and two helpers, and adds a concrete command that writes
 * the highlighted experiment element to a QuickTime file. The base constructor copies the viewer's
 * filter plugins and current ROI set once, so a command already built does not see later changes
 * in the viewer. GetSelectedElements works from the experiment tree's multi-selection, while the
 * QuickTime command uses only the highlighted element. CommandExportQuickTime fills a dialog
 * opener with the options that are available and shows it. Only when the user confirms does it
 * configure and run a QuickTime export filter, reporting any failure through the message
 * notificator.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using CommonDataStructures.MessageNotification;

using GUISubject.Interfaces;
using GUISubject.Helper;

using TaldeVel;
using ImageProcessing;
using ResLibrary;
using ImageConversion;
using CommonDataStructures.ROIs;

using SoftwarePatterns;

namespace GUISubject.Commands
{
	//------------------------------------------------------------------------------
    /// <summary>
    /// Abstract base command for multiple export.
    /// </summary>
    public abstract class CommandExportBase : Command
	{
        // Public
		public ArrayList FilterPlugins = new ArrayList();
        /// <summary>
        /// Taken from the viewer once in the constructor. Null means no ROI set was active, and the
        /// QuickTime dialog then offers no ROI export.
        /// </summary>
        public ROISet CurrentROISet;
        // Protected
        protected IMessageNotificator messageNotificator;
        protected ICursorChanger      cursorChanger;
        // Private
        private IViewer viewer;

		//------------------------------------------------------------------------------
        /// <summary>
        /// Standard contructor. 
        /// </summary>
        /// <param name="messageNotificator"></param>
        /// <param name="cursorChanger"></param>
        /// <param name="viewer"></param>
        protected CommandExportBase(IMessageNotificator messageNotificator,
										ICursorChanger cursorChanger,
										IViewer viewer )
		{
			this.messageNotificator = messageNotificator;
			this.cursorChanger = cursorChanger;
			this.viewer = viewer;
			// The plugins are copied one by one into the ArrayList, so the list holds the plugins
			// present at construction time. An empty array leaves the list empty, and views are
			// then unavailable for export.
			FilterPlugin[] plugins = viewer.FilterPlugins;
			for (int i = 0; i < plugins.Length; i++)
			{
				FilterPlugins.Add(plugins[i]);
			}
			CurrentROISet = viewer.CurrentRoiSet;
		}

        //------------------------------------------------------------------------------
        /// <summary>
        /// Returns the selected elements as ArrayList.
        /// </summary>
        /// <returns>The selected elements as ArrayList.</returns>
		protected ArrayList GetSelectedElements()
		{
            // Returns only the top-most selected elements. A selected element is dropped when any
            // of its ancestors is also selected, so an ancestor and its descendant are never both
            // returned.
            ArrayList list = new ArrayList();

            ExpTreeSubjectNode expTreeSubjectNode = ExpTreeSubjectNode.Instance;
            int[] selected = (int[])expTreeSubjectNode.SelectedElementIDs.Get();

            // build hashtable
            System.Collections.Hashtable ht = new Hashtable();
            // The table gives quick membership checks while walking ancestor chains. Hashtable.Add
            // throws ArgumentException if the same ID appears twice in the selection.
            for (int j = 0; j < selected.Length; j++)
            {
                ht.Add(selected[j], 0);
            }

            for (int i = 0; i < selected.Length; i++)
            {
                int id = selected[i];
                DMObject obj = null;

                // IDs of 0 and 1 are skipped without a lookup; only IDs above 1 are fetched from
                // the data manager.
                if (id > 1)   
                {
                    obj = DataManager.Instance.Factory.GetElement(id);
                    
                }    
                else
                    continue;

                // A null lookup result is skipped, so that ID contributes nothing to the list.
                if (obj != null)
                {
                    DMObject objNew = obj;

                    bool bAddObj = true;

                    // Walks from the element itself up through every parent until GetParentElement
                    // returns null. The first step is the element itself, which the reference
                    // check excludes so it cannot rule itself out. Example: with selection {5, 7},
                    // where element 7 has parent 5, element 5 is kept and element 7 is dropped
                    // because 5 is in the table.
                    while (objNew != null)
                    {
                        if (obj != objNew)
                        {
                            bAddObj &= !ht.Contains(objNew.ElementID);
                        }

                        objNew = objNew.GetParentElement();
                    }

                    if (bAddObj)
                        list.Add(obj);

                }
            }

            return list;
		}

        //------------------------------------------------------------------------------
        /// <summary>
        /// Save the image properties an all data.
        /// </summary>
        /// <param name="imageID">The modular ID of the image.</param>
        /// <param name="path">The path where save the file.</param>
        /// <param name="imageName">The name of the file.</param>
		protected void SaveImageProperties(int imageID, string path, string imageName)
		{
            // Runs the properties command without its dialog, giving it the image ID, target path
            // and file name. The work happens inside that command's Do.
            Command_ShowDMObjectProperties command = new Command_ShowDMObjectProperties(messageNotificator, cursorChanger);
            {
                command.ID = imageID;
                command.PathName = path;
                command.ImageName = imageName;
                command.ShowDialog = false;
            }
            command.Do();
		}

    }
	
	//------------------------------------------------------------------------------
    /// <summary>
    /// Command for exporting Quick Time.
    /// </summary>
    public class CommandExportQuickTime : CommandExportBase
	{
        #region Variables

        private IDialogExportQuickTimeOpener dialogExportQuickTimeOpener; 
        #endregion

        //------------------------------------------------------------------------------
        #region Constructors

        /// <summary>
        /// Standard constructor to initialize ne instance of this class.
        /// </summary>
        /// <param name="messageNotificator"></param>
        /// <param name="cursorChanger"></param>
        /// <param name="viewer">A viewer interface.</param>
        /// <param name="dialogExportQuickTimeOpener"></param>
        public CommandExportQuickTime(IMessageNotificator messageNotificator,
									  ICursorChanger     cursorChanger,
									  IViewer            viewer,
                                      IDialogExportQuickTimeOpener dialogExportQuickTimeOpener)
			:base(messageNotificator, cursorChanger, viewer)
		{
			this.dialogExportQuickTimeOpener = dialogExportQuickTimeOpener;
		}
        #endregion
        
        #region Implementation
		/// <summary>
        /// Here the actual work is done.
		/// </summary>
        /// <returns>Return true if the command was executed, false otherwise.</returns>
		protected override bool DoCommand()
		{
            ExpTreeSubjectNode expTreeSubjectNode = ExpTreeSubjectNode.Instance;
            // Uses the single highlighted element, not the multi-selection. A value of 0 means
            // nothing is highlighted and leads to the information message at the end.
            int id = (int)expTreeSubjectNode.HighlightedElementID.Get();
            
            if (id != 0)
            {
                DMObject obj = null;
                // A DMException from the lookup is traced and leaves obj null, which leads to the
                // error message below instead of ending the command.
                try
                {
                    obj = DataManager.Instance.Factory.GetElement(id);
                    

                }
                catch (DMException exp)
                {
                    DebugTracer Tracer = new DebugTracer();
                    Tracer.Write(exp);
                    Tracer.Trace();
                }

                if (obj != null)
                {
                    // Annotations stay allowed for non-image elements. For images they are allowed
                    // only when the first dimension's unit equals "m".
                    bool timeCalibration = true;

                    if (obj is DMImage)
                    {
                        DMImageDescription imageDescription = ((DMImage)obj).GetImageDescription();
                        timeCalibration = (0 == imageDescription.GetDimDescription(0).Unit.CompareTo("m"));
                    }
                    CommonDataStructures.ExperimentManager.Instance.GetNode(id);
                    
                    dialogExportQuickTimeOpener.ElementName = obj.Name;
                    // The overlay choice is hidden for non-image elements, because the export
                    // below always uses overlays for them. The views and ROI options are offered
                    // only when plugins or an ROI set were captured at construction.
                    dialogExportQuickTimeOpener.HideOverlays = !(obj is DMImage);
                    dialogExportQuickTimeOpener.AnotationsAllowed = timeCalibration;
                    dialogExportQuickTimeOpener.ViewsAvailable = FilterPlugins.Count > 0;
                    dialogExportQuickTimeOpener.ROIsAvailable = (CurrentROISet != null);
                    
                    // Nothing is exported unless the dialog returns true. A cancelled dialog still
                    // reaches the Dispose of obj further down.
                    bool dialogResult = dialogExportQuickTimeOpener.ShowDialog();
                    
                    if (dialogResult)
                    {
						// The using block disposes the export filter after saving, whether Save
						// succeeds or throws.
						using (QuickTimeExportFilter qtExportFilter = new QuickTimeExportFilter(dialogExportQuickTimeOpener.FileName))
						{
							// Plugins and the ROI set are handed to the filter only when the user
							// chose the matching option; otherwise these properties are left unset
							// here.
							if (dialogExportQuickTimeOpener.ExportViews)
							{
								qtExportFilter.FilterPlugins = FilterPlugins;
							}
							if (dialogExportQuickTimeOpener.ExportROIs)
							{
								qtExportFilter.ExportROISet = CurrentROISet;
							}
							qtExportFilter.MarkerEntries = dialogExportQuickTimeOpener.Annotations;
							qtExportFilter.ImageSource = obj;
							qtExportFilter.UseStoredAnnotations = dialogExportQuickTimeOpener.UseStoredAnnotations;
							try
							{
								// Non-image sources always export with overlays, whatever the
								// dialog's overlay choice.
								bool useOverlay = dialogExportQuickTimeOpener.UseOverlays || !(obj is DMImage);
								// The wait cursor is set inside the try so the finally restores
								// the default cursor even when Save throws.
								cursorChanger.ShowWaitCursor();
								qtExportFilter.Save(useOverlay, dialogExportQuickTimeOpener.UseCompression, dialogExportQuickTimeOpener.FrameRate, GUISubjectNode.Instance.Progress);
							}
							catch (Exception exp)
							{
								DebugTracer Tracer = new DebugTracer();
								Tracer.Write(exp);
								Tracer.Trace();

								// Any exception from Save, not only a file error, is reported with
								// the same file-open error text.
								messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_Export_File_Open_Error"),
											   ResObj.Instance.GetString("ID_Export_File_Error_Title"),
											   MessageConfirmationAction.OK,
											   MessageIcon.Error);
							}
							finally
							{
								cursorChanger.ShowDefaultCursor();
							}
						}
                     }
                }
                else
                {
                    // Reached when the lookup returned null or threw a DMException.
                    messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_Export_File_Open_Error"),
								   ResObj.Instance.GetString("ID_Export_File_Error_Title"),
								   MessageConfirmationAction.OK,
								   MessageIcon.Error);
                }
                if (obj != null)
                {
                    // obj is disposed on every path where it was obtained, including a cancelled
                    // dialog and a failed export.
                    obj.Dispose();                
                }
            }
            else
            {
                messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_Export_Image_Info"),
					ResObj.Instance.GetString("ID_Export_File_Error_Title"),
					MessageConfirmationAction.OK,
					MessageIcon.Information);
            }
            
			// Always reports the command as executed, even after errors or cancellation; failures
			// are only shown to the user.
			return true;
		}
        #endregion
    }
}
