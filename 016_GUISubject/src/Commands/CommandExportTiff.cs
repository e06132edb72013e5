/*
 * Exports the selected data elements as TIFF files. It reads the current selection and, when
 * exactly one image is selected, derives dialog settings from its description: colour mode, the
 * highest channel resolution and whether annotations are allowed. It then shows the TIFF dialog.
 * If the user confirms, it builds one export filter per selected element from the dialog's choices
 * and saves it, reporting progress to the shared GUI progress entry. Errors are traced and shown
 * to the user.
 */
using System;
using System.Drawing.Imaging;

using SoftwarePatterns;
using TaldeVel;
using HWServerConnection;
using ImageProcessing;
using GUISubject.Interfaces;

using CommonDataStructures.MessageNotification;

namespace GUISubject.Commands
{
	public class CommandExportTiff : CommandExportBase
	{
		private IDialogExportImageOpener dialogExportImageOpener;

		public CommandExportTiff(IMessageNotificator messageNotificator, ICursorChanger cursorChanger, IViewer viewer, IDialogExportImageOpener dialogExportImageOpener) :
			base(messageNotificator, cursorChanger, viewer)
		{
			this.dialogExportImageOpener = dialogExportImageOpener;
		}

		/// <summary>
		/// Returns true whether or not the export ran, because every exception in the body is
		/// caught and turned into a message.
		/// </summary>
		protected override bool DoCommand()
		{
			try
			{
				System.Collections.ArrayList SelectedElements = GetSelectedElements();

				if (SelectedElements.Count > 0)
				{
					// Stays null when more than one element is selected, so the single-image
					// checks below and the directory option at the dialog setup only react to a
					// lone selection.
					DMObject Element = null;
					if (SelectedElements.Count == 1)
						Element = (DMObject)SelectedElements[0];

					// These defaults reach the dialog unchanged unless the lone selection is a
					// DMImage: true, true and a resolution of zero.
					bool bTrueColor = true;
					bool bAnotation = true;
					UInt32 uiMaxResolution = 0;

					if (Element is DMImage && SelectedElements.Count == 1)
					{
						DMImageDescription ImageDescription = ((DMImage)Element).GetImageDescription();

						// The dialog's RGB setting is the inverse of IsRGBImage, so a non-RGB
						// image leaves it true.
						bTrueColor = !ImageDescription.IsRGBImage();

						// Keeps the largest channel resolution. For example, channels with
						// resolutions 8, 12 and 8 give 12.
						for (int i = 0; i < ImageDescription.NumberOfChannels; i++)
						{
							uiMaxResolution = Math.Max(uiMaxResolution, ImageDescription.GetChannelDescription(i).Resolution);
						}


						// Annotations are allowed only when the first dimension's unit compares
						// equal to "m". Any other unit gives false.
						bAnotation = (ImageDescription.GetDimDescription(0).Unit.CompareTo("m") == 0) ? true : false;
					}
					// Disabled only for a single selected image. For a multi-selection Element is
					// null, so the option stays enabled.
					dialogExportImageOpener.DirectoriesUsedEnabled = !(Element is DMImage);
					dialogExportImageOpener.AnotationsAllowed = bAnotation;
					dialogExportImageOpener.UseRGBProperties = bTrueColor;
					dialogExportImageOpener.ViewsAvailable = FilterPlugins.Count > 0 ? true : false;
					dialogExportImageOpener.ROIsAvailable = CurrentROISet != null ? true : false;
					dialogExportImageOpener.MaxChannelResolution = uiMaxResolution;
					bool bOK = dialogExportImageOpener.ShowTiffDialog();
					if (bOK)
					{
						try
						{
							// Each element gets its own filter, which the using block disposes
							// after that element is saved.
							foreach (DMObject Element1 in SelectedElements)
							{
								// Set on each pass. The finally block restores the default cursor
								// once, after the loop ends or an export throws.
								cursorChanger.ShowWaitCursor();

								string OutputFolder = dialogExportImageOpener.OutputFolder;

								using (ImageConversion.TiffExportFilter TiffExport = new ImageConversion.TiffExportFilter(OutputFolder, ""))
								{

									TiffExport.PropertiesSaver = new ImageConversion.ImageExportFilter.SaveImageProperties(SaveImageProperties);

									if (dialogExportImageOpener.ExportViews)
										TiffExport.FilterPlugins = this.FilterPlugins;

									if (dialogExportImageOpener.ExportROIs)
										TiffExport.ExportROISet = CurrentROISet;

									TiffExport.UseOverlay = dialogExportImageOpener.UseOverlays;
									// Directories are forced on for multi-selections, whatever the
									// dialog says.
									TiffExport.UseDirectories = dialogExportImageOpener.UseDirectories || SelectedElements.Count > 1;
									TiffExport.ImageSource = Element1;
									TiffExport.RAWImage = dialogExportImageOpener.RAWImage;
									TiffExport.ExportLUT = dialogExportImageOpener.ExportLUT;
									TiffExport.MarkerEntries = dialogExportImageOpener.Annotations;
									TiffExport.UseStoredAnnotations = dialogExportImageOpener.UseStoredAnnotations;

									TiffExport.Save(GUISubjectNode.Instance.Progress);
								}
							}
						}
						finally
						{
							cursorChanger.ShowDefaultCursor();
						}
					}
				}
				else
				{
					// Empty selection
					messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_Source_Information"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), MessageConfirmationAction.OK, MessageIcon.Information);
				}
			}
			catch (Exception Exception)
			{
				// Traces the exception before the user sees only its message text.
				DebugTracer Tracer = new DebugTracer();
				Tracer.Write(Exception);
				Tracer.Trace();

				messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error") + "\r\nDetails: " + Exception.Message, ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), MessageConfirmationAction.OK, MessageIcon.Information);
			}
			return true;
		}

	}
}
