/*
 * Exports the highlighted experiment-tree element through the data exporter. It resolves the
 * highlighted ID to a data element. Images are exported directly, while experiments and
 * collections are walked recursively so that every image beneath them is exported. A lookup
 * failure or export failure is traced and reported with an error message, and the element is
 * disposed afterwards.
 */
using System;

using SoftwarePatterns;
using TaldeVel;
using HWServerConnection;

using CommonDataStructures.MessageNotification;
using GUISubject.Interfaces;

namespace GUISubject.Commands
{
	public class CommandExportWithDataExporter : CommandExportBase
	{
		public CommandExportWithDataExporter( IMessageNotificator messageNotificator, ICursorChanger cursorChanger, IViewer viewer, IDialogExportAviOpener dialogExportAviOpener) :
			base(messageNotificator, cursorChanger, viewer)
		{
		}

		protected override bool DoCommand()
		{
			ExpTreeSubjectNode ExperimentNode = ExpTreeSubjectNode.Instance;
			// An ID of 0 means nothing is highlighted, which leads to the information message in
			// the else branch.
			int ElementID = (int)ExperimentNode.HighlightedElementID.Get();
			if (ElementID != 0)
			{
				DMObject Element = null;
				try
				{
					// A DMException here is only traced and leaves Element null, which produces
					// the open-error message below.
					Element = DataManager.Instance.Factory.GetElement(ElementID);
				}
				catch (DMException Exception)
				{
					DebugTracer Tracer = new DebugTracer();
					Tracer.Write(Exception);
					Tracer.Trace();
				}
				if (Element != null)
				{
					try
					{
						cursorChanger.ShowWaitCursor();
						DoExport(Element);
					}
					catch (Exception Exception)
					{
						DebugTracer Tracer = new DebugTracer();
						Tracer.Write(Exception);
						Tracer.Trace();

						messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_File_Open_Error"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), MessageConfirmationAction.OK, MessageIcon.Error);
					}
					finally
					{
						cursorChanger.ShowDefaultCursor();
					}

				}
				else
				{
					messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_File_Open_Error"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), MessageConfirmationAction.OK, MessageIcon.Error);
				}
				// The element is disposed whether the export succeeded or failed.
				if (Element != null)
					Element.Dispose();
			}
			else
			{
				// Empty selection
				messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_Export_Image_Info"), ResLibrary.ResObj.Instance.GetString("ID_Export_File_Error_Title"), MessageConfirmationAction.OK, MessageIcon.Information);
			}

			return true;
		}

		/// <summary>
		/// Recurses through experiments and collections. Each image is exported with its parent's
		/// ID, and elements of any other type are skipped.
		/// </summary>
		private void DoExport(DMObject Element)
		{
			if ( Element is DMImage)
			{
				Command_ExportWithDataExporter Cmd = new Command_ExportWithDataExporter();
				Cmd.parentID = Element.GetParentElement().GetElementID();
				Cmd.imageID = Element.GetElementID();
				// The source image is kept after export.
				Cmd.deleteAfterExport = false;
				Cmd.Do();
			}
			else if (Element is DMExperiment || Element is DMCollection)
			{
				foreach (DMObject Child in Element.GetChildren())
					DoExport(Child);
			}
		}
	}
}
