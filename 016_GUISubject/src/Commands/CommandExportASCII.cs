/*
 * Exports the selected data manager objects as ASCII files. DoCommand reads the selection, sets up
 * and shows the export dialog, then runs one ASCIIExportFilter per selected object into the folder
 * the dialog returns, with a wait cursor shown meanwhile. An empty selection only shows an
 * information message. Any exception is traced and swallowed, so the command always reports true.
 */
using SoftwarePatterns;
using TaldeVel;
using Quantification;
using ImageConversion;
using System.Collections;
using System.Drawing.Imaging;
using System;
using GUISubject.Interfaces;
using ResLibrary;
using CommonDataStructures.MessageNotification;

namespace GUISubject.Commands
{
	/// <summary>
	/// Command to export a image DataManager object. The entire DMImage
	/// is written into a one or more ASCII files.
	/// </summary>
	public class CommandExportASCII : CommandExportBase
	{
        /// <summary>
        /// Shows the ASCII export dialog and carries its options and the chosen output folder to
        /// the filters.
        /// </summary>
        private IDialogExportImageOpener dialogExportImageOpener;
		/// <summary>
		/// Constructor.
		/// </summary>
		public CommandExportASCII(IMessageNotificator messageNotificator, ICursorChanger cursorChanger, IViewer viewer, IDialogExportImageOpener dialogExportImageOpener ) : base( messageNotificator, cursorChanger, viewer)
        {
            this.dialogExportImageOpener = dialogExportImageOpener;
		}

		protected override bool DoCommand()
		{
			try
			{
				// get the elements
				ArrayList objList = GetSelectedElements();
				if (objList.Count > 0)
				{
					// Determine whether only one object is selected (that would be of importance for channel directory export...)
					DMObject obj=null;
					// obj stays null unless exactly one object is selected, so the directory
					// option is disabled only for a single DMImage. One image gives !(true) =
					// false, while two images leave obj null and give true.
					if( objList.Count==1 )
					{
						obj = (DMObject)objList[0];
					}

					// Show the dialog
					bool bRGBProps = true;
					bool bAnnotations = false;
					dialogExportImageOpener.DirectoriesUsedEnabled = !( obj is DMImage );
					dialogExportImageOpener.AnotationsAllowed = bAnnotations;
					dialogExportImageOpener.UseRGBProperties = bRGBProps;

					// Nothing is exported when the dialog returns false.
					if(dialogExportImageOpener.ShowASCIIDialog())
					{
						try 
						{
							cursorChanger.ShowWaitCursor();
							string ExportDirectory = dialogExportImageOpener.OutputFolder;

							foreach (DMObject DataManagerObject in objList)
							{
                                // A new filter is created for each object, and all of them write
                                // into the same output folder.
                                ASCIIExportFilter filter = new ASCIIExportFilter(ExportDirectory, "");

                                try
                                {
                                    filter.ImageSource = DataManagerObject;
                                    filter.Save(GUISubjectNode.Instance.Progress);
                                }
                                finally
                                {
                                    if ( filter != null)
                                    {
                                        // Disposing in finally releases the filter even when Save
                                        // throws. That exception then leaves the loop, so later
                                        // objects are not exported.
                                        filter.Dispose();
                                    }
                                }
							}
						}
						finally
						{
							// Restores the normal cursor whether the export loop ends normally or
							// throws.
							cursorChanger.ShowDefaultCursor();
						}
					}
				}
				else
				{
					// No selection
					messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_Export_Source_Information"), ResObj.Instance.GetString("ID_Export_File_Error_Title"),
						MessageConfirmationAction.OK,
						MessageIcon.Information);
				}
			}
			catch (System.Exception ex)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(ex);
				dt.Trace();
			}

			return true;
		}
	}


}
