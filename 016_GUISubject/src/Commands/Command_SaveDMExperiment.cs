/*
 * Saves an experiment to a .lif file in two phases. DoCommand runs on the caller: it resolves the
 * experiment, skips the save when nothing changed and no save-as is needed, asks for a file name
 * when required, normalises the extension, stores custom LUTs as image attachments and queues
 * itself on the shared I/O thread. DoThreadedOperation then performs the save, with SaveCallback
 * forwarding progress, and handles failures. Fields set in DoCommand, such as m_FileName, are read
 * later by the worker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Diagnostics;
using SoftwarePatterns;
using CommonDataStructures;
using TaldeVel;
using GUISubject.ParameterSafes;

using ImageProcessing;
using ImageConversion;
using System.Windows.Forms;

using CyteZo;
using CommonDataStructures.LUTs;
using CommonDataStructures.Attachments;

namespace GUISubject.Commands
{
    public class Command_SaveDMExperiment : Command_ImageIO
	{
		/// <summary>
		/// Element ID of the experiment to save; any other element type makes DoCommand do nothing
		/// and return true.
		/// </summary>
		public int ID = 0;
		/// <summary>
		/// Requests a file dialog; DoCommand also sets it when the experiment has never been saved.
		/// </summary>
		public bool bSaveAs = false;

		/// <summary>
		/// Set by SaveCallback when a progress update throws. After that, progress is no longer
		/// forwarded and DoThreadedOperation takes its critical-error path.
		/// </summary>
		private bool m_bErrorOnProgessUpdate = false;
		private string m_ErrorMsgOnProgessUpdate = "";
		private string m_FileName = "";

		private bool m_bCloseAfterSave = false;

        public Command_SaveDMExperiment(CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator)
            : base(messageNotificator)
        {
        }


		public bool CloseAfterSave
		{
			get
			{
				return m_bCloseAfterSave;
			}
			set
			{
				m_bCloseAfterSave = value;
			}
		}

		protected override bool DoCommand()
		{
			bool bUserCancel = false;
			DMObject pObj = null;
			try
			{
				pObj = GUISubject.DataManager.Instance.Factory.GetElement(ID);
			}
			catch (DMException) { }

			bool bOK = true;

			if (pObj != null && (pObj is DMExperiment))
			{
				DMExperiment pExp = (DMExperiment)pObj;
				bool bIsSaved = pExp.GetIsSavedFlag();
				bSaveAs = bSaveAs || (bIsSaved == false);
				// Nothing has changed and the existing path would be reused, so only an
				// information message is shown and the command reports success.
				if ((pExp.GetChangeFlagRecursive() == false) && (bSaveAs == false))
				{
                    this.messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_SaveUnnecessary"),
						ResLibrary.ResObj.Instance.GetString("ID_Save_Title"),
						CommonDataStructures.MessageNotification.MessageConfirmationAction.OK,
						CommonDataStructures.MessageNotification.MessageIcon.Information);
					return true;
				}


				bool bSaveIt = true;
				m_FileName = pExp.GetPath();
				if (bSaveAs == true)
				{
					SaveFileDialog dlg = new SaveFileDialog();
					dlg.CheckPathExists = true;
					string path = ParameterSafe_ImageProcessingCommands.Instance.LastSaveDirectory;
					if (bIsSaved == false)
					{
						m_FileName = pExp.Name;
					}
					dlg.DefaultExt = ParameterSafe_ImageProcessingCommands.Instance.LastSaveFiler;
					dlg.InitialDirectory = path;
					dlg.RestoreDirectory = true;
					dlg.Filter = "lif files (*.lif)|*.lif";

					// The suggested name falls back to "Experiment" when it contains '/' or
					// Path.GetFullPath rejects it, so the dialog is never given an invalid name.
					try
					{
						if (m_FileName.IndexOf('/') >= 0)
						{
							throw new Exception("");
						}
						Path.GetFullPath(m_FileName);
					}
					catch
					{
						m_FileName = @"Experiment";
					}

					dlg.FileName = m_FileName;
					DialogResult res = dlg.ShowDialog();

					// m_FileName takes the dialog's value even when the dialog is cancelled;
					// bSaveIt then keeps that value from being used.
					m_FileName = dlg.FileName;
					bSaveIt = (res == DialogResult.OK);
					// Only Cancel counts as a user cancel for the return value; any other non-OK
					// result skips the save but still returns true.
					bUserCancel = (res == DialogResult.Cancel);

				}
				if (bSaveIt == true)
				{
					// Appends .lif unless the name already ends with it, in any case. "data.lif"
					// has length 8 and a match at 4, a difference of 4, so nothing is added;
					// "data" gives 4 - (-1) = 5, so it becomes "data.lif".
					int len = m_FileName.Length;
					int indexOfExtension = m_FileName.ToLower().LastIndexOf(@".lif");
					if ((len - indexOfExtension) != 4)
					{
						m_FileName += @".lif";
					}
				}

				if (bSaveIt == true)
				{
					try
					{
                        this.UpdateLUTAttachments(ID);

						if (bSaveAs == true)
						{
							ParameterSafe_ImageProcessingCommands.Instance.LastSaveFiler = Path.GetExtension(m_FileName);
							ParameterSafe_ImageProcessingCommands.Instance.LastSaveDirectory = Path.GetDirectoryName(m_FileName);
							ParameterSafe_MRUFiles.Instance.Add(Path.GetFullPath(m_FileName));
						}
						// Only queues this command; the write happens later in
						// DoThreadedOperation.
						StartThreadedOperation();
					}
					catch (Exception e)
					{
						DebugTracer dbg = new DebugTracer();
						dbg.Write(e);
						dbg.Trace();

						bOK = false;
					}
				}
			}

			if (bOK == false)
			{
                this.messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_UnableToSave"),
					ResLibrary.ResObj.Instance.GetString("ID_Save_Title"),
					CommonDataStructures.MessageNotification.MessageConfirmationAction.OK,
					CommonDataStructures.MessageNotification.MessageIcon.Error);
			}

			// True only when nothing failed before queuing and the dialog was not cancelled; it
			// does not reflect the outcome of the threaded save.
			return ((bOK == true) && (bUserCancel == false));
		}


		/// <summary>
		/// Progress callback passed to SaveElement; the percentage is scaled to a fraction, so 50
		/// becomes 0.5. The first exception stops further updates and records its message for
		/// DoThreadedOperation.
		/// </summary>
		protected void SaveCallback(string CurrentElementName, int ElementNr, int NumberOfElements, double ProgressPercentage)
		{
			try
			{
				if (m_bErrorOnProgessUpdate == false)
				{
					SetProgress(ProgressPercentage / 100.0);
				}
			}
			catch (Exception e)
			{
				DebugTracer dbg = new DebugTracer();
				dbg.WriteLine(@"Unhandeled Exception!");
				dbg.Write(e);
				dbg.Trace();

				DebugSystem.Flush();

				m_bErrorOnProgessUpdate = true;
				m_ErrorMsgOnProgessUpdate = e.Message;
			}
		}

		#region IOThreadedOperation Members

		public override IOInfo CreateInfo()
		{
			IOInfo ret;
			ret.ExperimentName = m_FileName;
			ret.Type = "Save";
			return ret;
		}

		public override bool DoThreadedOperation()
		{
			bool bOK = false;
			try
			{
				bOK = DataContainerClient.Instance().SaveElement(ID, m_FileName, new DataContainerClient.LoadSaveCallback(this.SaveCallback));

				// After a clean save, the local experiment object is released, and deleted first
				// when CloseAfterSave is set; a DMException here is ignored.
				if ((bOK) && (m_bErrorOnProgessUpdate == false))
				{
					DMObject pObj = null;
					try
					{
						pObj = GUISubject.DataManager.Instance.Factory.GetElement(ID);
						if (m_bCloseAfterSave)
						{
							pObj.Delete();
						}
						pObj.Dispose();
					}
					catch (DMException) { }
				}

				// A failed progress update is treated as critical. The subject state is written to
				// a log, the error-report program is opened (or else the debug log), and the user
				// may choose to quit the application.
				if (m_bErrorOnProgessUpdate)
				{
					XmlDocument doc;
					try
					{
						doc = SubjectManager.Analyse();
						doc.Save(AppEnvironment.GetDefaultSubjectAnalyseLogfileName());
					}
					catch (Exception e1) { DebugTracer dbg = new DebugTracer(); dbg.Write(e1); dbg.Trace(); }

					DebugTracer dbg2 = new DebugTracer();
					dbg2.WriteLine(@"Unhandled Exception on Progress update!");
					dbg2.Trace();

					DebugSystem.Flush();

					String convertHelper = AppEnvironment.GetCreateErrorReportProgramName();
					if (File.Exists(convertHelper))
					{
						System.Diagnostics.Process.Start(convertHelper);
					}
					else if (File.Exists(DebugSystem.FileName))
					{
						System.Diagnostics.Process.Start(DebugSystem.FileName);
					}

					String errMsg = "An error occurred please contact your adminstrator.\n\n";
					errMsg += m_ErrorMsgOnProgessUpdate + "\n\n";

                    CommonDataStructures.MessageNotification.MessageResult res = this.messageNotificator.ShowMessage(errMsg, @"LAS AF - Critical Error",
                        CommonDataStructures.MessageNotification.MessageConfirmationAction.YesNo,
                        CommonDataStructures.MessageNotification.MessageIcon.Error);
                    if (res == CommonDataStructures.MessageNotification.MessageResult.Yes)
                    {
                        CommonDataStructures.AppEnvironment.ApplicationAborted = true;
                        Application.Exit();
                    }
				}
			}
			catch (Exception e)
			{
				DebugTracer dbg = new DebugTracer();
				dbg.Write(e);
				dbg.Trace();

				// DMException code 101 gets a specific "too many objects" message instead of the
				// generic error that includes the file name.
				DMException de = e as DMException;
				bool bTreat10038AsOk = false;
				if ((de != null) && (de.ErrorCode == 101))
				{
                    this.messageNotificator.ShowMessage(@"Too many objects to save. Please split the experiment.", ResLibrary.ResObj.Instance.GetString("ID_Save_Title"),
                        CommonDataStructures.MessageNotification.MessageConfirmationAction.OK,
                        CommonDataStructures.MessageNotification.MessageIcon.Error);

					bTreat10038AsOk = true;
				}
				if (bTreat10038AsOk == false)
				{
                    this.messageNotificator.ShowMessage(ResLibrary.ResObj.Instance.GetString("ID_ErrorWhileSaving") + e.Message + "\r\nFile:" + m_FileName, ResLibrary.ResObj.Instance.GetString("ID_Save_Title"),
                        CommonDataStructures.MessageNotification.MessageConfirmationAction.OK,
                        CommonDataStructures.MessageNotification.MessageIcon.Error);
				}

				bOK = false;
			}
			finally
			{
				// Progress is always set to complete, whether the save succeeded, failed or threw.
				SetProgress(1.0);
			}
			return bOK;
		}

        /// <summary>
        /// Walks every image under elementID. For each image whose channels use custom LUTs from
        /// the repository, it sets an attachment holding one entry per such channel. Images with no
        /// description or no custom LUT are left unchanged.
        /// </summary>
        private void UpdateLUTAttachments(int elementID)
        {
            List<DCNode> collectedImagesNodes = ExperimentManager.CreateInputList(elementID, typeof(DMImage), true);
            foreach (DCNode imageNode in collectedImagesNodes)
            {
                DMImageDescription imageDescription = imageNode.ImageDescription;
                if (imageDescription != null)
                {
                    CustomLUTsAttachment customLUTsAttachment = new CustomLUTsAttachment();
                    for (int i = 0; i < imageDescription.NumberOfChannels; i++)
                    {
                        string lutName = imageDescription.GetChannelDescription(i).LUTName;
                        LUT lut = LUTRepository.Instance.GetLUT(lutName);
                        if ((lut != null) && lut.IsCustomLUT)
                        {
                            customLUTsAttachment.LUTs.Add(lut);
                        }
                    }

                    if (customLUTsAttachment.LUTs.Count > 0)
                    {
                        DMImage imageElement = imageNode.GetDataContainerElement() as DMImage;
                        if (imageElement != null)
                        {
                            imageElement.SetAttachment(customLUTsAttachment, true);
                        }
                    }
                }
            }
        }
		#endregion
	}
}
