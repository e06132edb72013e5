/*
 * Exports the element highlighted in the experiment tree to an AVI file. It checks for a
 * selection, loads the element, rejects elements over the size limit, and fills the export dialog
 * with what the element supports. When the user confirms, it passes the dialog's choices, the
 * inherited view filters and the inherited ROI set to an AviExportFilter and saves with a wait
 * cursor. Load and save failures are traced and reported in a message box.
 */
using System;
using System.Text;

using CommonDataStructures;

using TaldeVel;

using SoftwarePatterns;

namespace GUISubject.Commands
{
    public class CommandExportAvi : CommandExportBase
    {
        /// <summary>
        /// Supplies both the dialog's inputs (name, availability flags) and the user's choices read
        /// back after ShowDialog.
        /// </summary>
        private GUISubject.Interfaces.IDialogExportAviOpener dialogExportAviOpener;

        /// <summary>
        /// The notifier, cursor changer and viewer are handed to the base class, which this class
        /// uses through messageNotificator and cursorChanger.
        /// </summary>
        public CommandExportAvi(CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator, GUISubject.Interfaces.ICursorChanger cursorChanger, GUISubject.Interfaces.IViewer viewer, GUISubject.Interfaces.IDialogExportAviOpener dialogExportAviOpener)
            : base(messageNotificator, cursorChanger, viewer)
        {
            this.dialogExportAviOpener = dialogExportAviOpener;
        }

        protected override bool DoCommand()
        {
            ExpTreeSubjectNode fileMenuEntrySubjectNode = ExpTreeSubjectNode.Instance;
            // An ID of 0 means nothing is highlighted, which leads to the information message in
            // the else branch.
            int Element_ID = (int)fileMenuEntrySubjectNode.HighlightedElementID.Get();
            if (Element_ID != 0)
            {
                // Export Image or Result Element;
                DMObject pDalnelioObject = null;
                try
                {
                    pDalnelioObject = DataManager.Instance.Factory.GetElement(Element_ID);
                }
                catch (DMException exp)
                {
                    // A failed lookup is only traced; pDalnelioObject stays null and the user sees
                    // the open-error message below.
                    DebugTracer traceFile = new DebugTracer();
                    traceFile.Write(exp);
                    traceFile.Trace();
                }
                if (pDalnelioObject != null)
                {
                    // Non-image elements always allow annotations.
                    bool AnnotationsAllowed = true;
                    if (pDalnelioObject is DMImage)
                    {
                        DMImageDescription ImageDescription = ((DMImage)pDalnelioObject).GetImageDescription();
                        // An image allows annotations only when the unit of its first dimension is
                        // exactly "m".
                        AnnotationsAllowed = (ImageDescription.GetDimDescription(0).Unit.CompareTo("m") == 0);
                    }
                    // Check the file size of the Element
                    DCNode TmpNode = ExperimentManager.Instance.GetNode(Element_ID);
                    // The limit is 1000 * 1000 * 1000 = 1,000,000,000, which still fits in an int;
                    // a MemorySize above it rejects the export with false.
                    if (TmpNode.MemorySize > (1000 * 1000 * 1000))
                    {
                        messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_File_Too_Large"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), CommonDataStructures.MessageNotification.MessageConfirmationAction.OK);
                        return false;
                    }
                    dialogExportAviOpener.ElementName = pDalnelioObject.Name;
                    // Overlays are offered only for images; the save call below forces them on for
                    // non-images.
                    dialogExportAviOpener.HideOverlays = !(pDalnelioObject is DMImage);
                    dialogExportAviOpener.AnotationsAllowed = AnnotationsAllowed;
                    // Availability flags come from the inherited view filters and ROI set; the
                    // dialog uses them to decide which options it offers.
                    dialogExportAviOpener.ViewsAvailable = (FilterPlugins.Count > 0);
                    dialogExportAviOpener.ROIsAvailable = (CurrentROISet != null);
                    // Returns false when the user cancels, in which case nothing is written.
                    bool ContinueExport = dialogExportAviOpener.ShowDialog();

                    if (ContinueExport)
                    {
                        // AVI export
                        using (ImageConversion.AviExportFilter aviExportFilter = new ImageConversion.AviExportFilter(dialogExportAviOpener.FileName))
                        {
                            // Views and ROIs are attached only when the user ticked them;
                            // otherwise the filter keeps its own defaults.
                            if (dialogExportAviOpener.ExportViews)
                            {
                                aviExportFilter.FilterPlugins = FilterPlugins;
                            }
                            if (dialogExportAviOpener.ExportROIs)
                            {
                                aviExportFilter.ExportROISet = CurrentROISet;
                            }

                            aviExportFilter.MarkerEntries = dialogExportAviOpener.Annotations;
                            aviExportFilter.ImageSource = pDalnelioObject;
                            aviExportFilter.UseStoredAnnotations = dialogExportAviOpener.UseStoredAnnotations;
                            try
                            {
                                // Non-image elements are always saved with overlays and
                                // annotations, whatever the dialog's overlay option says.
                                bool OverlaysAndAnnotations = dialogExportAviOpener.UseOverlays || !(pDalnelioObject is DMImage);
                                cursorChanger.ShowWaitCursor();
                                aviExportFilter.Save(OverlaysAndAnnotations, dialogExportAviOpener.UseCompression, dialogExportAviOpener.FrameRate, GUISubjectNode.Instance.Progress);
                            }
                            catch (Exception exp)
                            {
                                DebugTracer traceFile = new DebugTracer();
                                traceFile.Write(exp);
                                traceFile.Trace();
                                messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_File_Open_Error"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), CommonDataStructures.MessageNotification.MessageConfirmationAction.OK, CommonDataStructures.MessageNotification.MessageIcon.Error);
                            }
                            finally
                            {
                                // Restores the cursor even when Save throws, so a failed export
                                // does not leave the wait cursor up.
                                cursorChanger.ShowDefaultCursor();
                            }
                        }
                    }
                }
                else
                {
                    messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_File_Open_Error"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), CommonDataStructures.MessageNotification.MessageConfirmationAction.OK, CommonDataStructures.MessageNotification.MessageIcon.Error);
                }
                // Disposes the loaded element once the export or error message is done.
                if (pDalnelioObject != null)
                {
                    pDalnelioObject.Dispose();
                }
            }
            else
            {
                messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_Image_Info"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), CommonDataStructures.MessageNotification.MessageConfirmationAction.OK, CommonDataStructures.MessageNotification.MessageIcon.Information);
            }           
            // Returns true for every outcome except an oversized element.
            return true;
        }
    }
}
