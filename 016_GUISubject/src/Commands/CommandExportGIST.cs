/*
 * Saves each selected GIST event list to a file the user picks in a save dialog, as binary or
 * ASCII depending on the constructor flag. Selected objects of other types are skipped. For each
 * event list, a default file name is built from the object name and replaced by a fixed default if
 * it is unusable, and the chosen folder is stored in a parameter safe. Cancel stops the loop. An
 * exception also stops it, and is traced and reported in a message box.
 */
using System;
using System.IO;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures.MessageNotification;
using GUISubject.Interfaces;
using ResLibrary;

namespace GUISubject.Commands
{
	public class CommandExportGIST : CommandExportBase
	{
		private IDialogExportImageOpener dialogExportImageOpener;
		
		/// <summary>
		/// Selects the .bin or .ascii extension and filter, and is passed on to SaveInArnosFormat.
		/// </summary>
		private bool m_bBinary;
		public CommandExportGIST(IMessageNotificator messageNotificator, ICursorChanger cursorChanger,IViewer viewer, IDialogExportImageOpener dialogExportImageOpener, bool bBinary) : base(messageNotificator, cursorChanger, viewer)
		{
			this.dialogExportImageOpener = dialogExportImageOpener;
			m_bBinary = bBinary;
		}
		
		protected override bool DoCommand()
		{
			try
			{
				System.Collections.ArrayList objList = GetSelectedElements();
				// With nothing selected, the command ends quietly and still reports success.
				if (objList.Count == 0) 
					return true;

				try
				{
					foreach (DMObject obj in objList)
					{
						if( obj is DMGISTEventList )
						{
							DMGISTEventList gsdEvtList = (DMGISTEventList)obj;
							System.Windows.Forms.SaveFileDialog SaveDlg = new System.Windows.Forms.SaveFileDialog();
							SaveDlg.CheckPathExists = true;

							// From Options.
							string CurrentDir = GUISubject.ParameterSafes.ParameterSafe_ImageProcessingCommands.Instance.LastSaveDirectory;

							// Build up a default name
							string defName = obj.GetName();
							if (m_bBinary)
							{
								defName += ".bin";
								SaveDlg.DefaultExt = "bin";
								SaveDlg.Filter = "GSD binary eventlist files (*.bin)|*.bin|All files (*.*)|*.*";
							}
							else
							{
								defName += ".ascii";
								SaveDlg.DefaultExt = "ascii";
								SaveDlg.Filter = "GSD ASCII eventlist files (*.ascii)|*.ascii|All files (*.*)|*.*";
							}

							// Show the dialog
							SaveDlg.InitialDirectory = CurrentDir;
							SaveDlg.RestoreDirectory = true;
							// A name that contains a slash, or one that Path.GetFullPath rejects,
							// drops to the catch and becomes GSD_eventlist.bin or
							// GSD_eventlist.ascii.
							try
							{
								if (defName.IndexOf("/") >= 0)
									throw (new Exception(""));

								Path.GetFullPath(defName);
							}
							catch
							{
								if (m_bBinary)
									defName = "GSD_eventlist.bin";
								else
									defName = "GSD_eventlist.ascii";
							}

							SaveDlg.FileName = defName;
							System.Windows.Forms.DialogResult result = SaveDlg.ShowDialog();
							// Take over the chosen name
							defName = SaveDlg.FileName;
							// Did the user click OK?
							if (System.Windows.Forms.DialogResult.OK == result)
							{
								// Get the path the user gave us.
								string path = Path.GetDirectoryName(defName);
								// The folder is checked before saving. A missing folder throws,
								// which ends the loop and shows the error message.
								if (Directory.Exists(path))
								{
									// store this directory - its ok to do this even if the save 
									// does not go thru
									GUISubject.ParameterSafes.ParameterSafe_ImageExport.Instance.LastSaveDirectory = path;
									cursorChanger.ShowWaitCursor();
									gsdEvtList.SaveInArnosFormat(defName, m_bBinary);
									cursorChanger.ShowDefaultCursor();
								}
								else
								{
									throw(new Exception("The path \""+path+"\" does not exist!"));
								}
							}

							// Cancel skips the remaining event lists. Any result other than OK or
							// Cancel moves on to the next list.
							if (System.Windows.Forms.DialogResult.Cancel == result)
							{
								break;
							}
						}
					}// foreach (DMObject obj in objList)
				}
				finally
				{
					// Restores the normal cursor even if SaveInArnosFormat throws before its own
					// reset runs.
					cursorChanger.ShowDefaultCursor();
				}
				
			}
			catch (System.Exception ex)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(ex);
				dt.Trace();
				messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error")+"\r\nDetails: " + ex.Message,
                    ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"),
					CommonDataStructures.MessageNotification.MessageConfirmationAction.OK,
					CommonDataStructures.MessageNotification.MessageIcon.Information);
				
			}
			return true;
		}
	}
}
