using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CommonDataStructures.License;
using CommonDataStructures.MessageNotification;
using GUISubject;
using DataManager = GUISubject.DataManager;
using GUISubject.HWServerSyncMessageProcessors;
using HWServerConnection;
using LASLife;
using LASLife.Forms;
using TaldeVel;
using Xunit;

namespace Tests.LASAFApplicationTests
{
	public class StartUpTests
	{
		/// <summary>
		/// Answers every question with the result it was given and remembers the buttons asked for.
		/// </summary>
		private class AnsweringNotificator : IMessageNotificator
		{
			public MessageResult Answer;
			public MessageConfirmationAction Asked;

			public void ShowMessage(string message) { }
			public void ShowMessage(string message, string caption) { }
			public MessageResult ShowMessage(string message, MessageConfirmationAction action) { Asked = action; return Answer; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action) { Asked = action; return Answer; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action, MessageIcon icon) { Asked = action; return Answer; }
		}

		/// <summary>
		/// The start sequence from the startup dialog to the licence decision: the dialog starts
		/// the hardware server and closes with OK, the main frame is made, the version goes to the
		/// server, and without a dongle (the stand-in refuses) and without /freeversion the base
		/// licence gate refuses.
		/// </summary>
		[Fact]
		public void StartUpDialogStartsTheServerAndTheLicenceGateRefusesWithoutDongle()
		{
			UiThread.Run(() =>
			{
				ServerInterface.DeInit();
				LicenseLiveTimeChecker.Init();
				FormStartUp dlg = FormStartUp.CreateInstance();
				try
				{
					dlg.ShowDialog();
					Assert.Equal(DialogResult.OK, dlg.DialogResult);
					Assert.NotNull(ServerInterface.Instance());
					Assert.Equal(1, ServerStateNode_Root.Instance.Camera.CameraList.Count);

					MainFrame frame = MainFrame.CreateInstance();
					Assert.Same(frame, MainFrame.Instance);
					ServerStateNode_Root.Instance.Acquire.LASAFversion.Value = dlg.GetLasafVersion();
					Assert.Equal(Application.ProductVersion, ServerStateNode_Root.Instance.Acquire.LASAFversion.Value);

					Assert.False(BaseLicenseHelper.IsSystemTypeWideField());
					Assert.False(LicenseHelper.IsFreeVersion);
					Assert.False(BaseLicenseHelper.HasMinimalBaseLicense());
					Assert.NotEqual("", LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense).GetLastError());
					frame.Dispose();
				}
				finally
				{
					dlg.Dispose();
					ServerInterface.DeInit();
					LicenseLiveTimeChecker.Exit();
				}
			});
		}

		/// <summary>
		/// A sync message of the hardware server goes to the first processor that takes it, and
		/// the answer goes back as the server's result code; a message nobody takes gives 0.
		/// </summary>
		[Fact]
		public void SyncMessageGoesToTheProcessorThatTakesItAndItsAnswerComesBack()
		{
			UiThread.Run(() =>
			{
				AnsweringNotificator notificator = new AnsweringNotificator();
				notificator.Answer = MessageResult.Cancel;
				HWServerSyncMessageHandler handler = HWServerSyncMessageHandler.Instance;
				handler.HWServerSyncMessageProcessors.Add(new HWServerSyncMessageInitDeviceProcessor());
				handler.HWServerSyncMessageProcessors.Add(new HWServerSyncMessageErrorProcessor(notificator));
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml("<Error Text=\"Stage?\" Caption=\"\" Type=\"2\" />");
					// LMB_OKCANCEL asks OK/Cancel; Cancel is LMBCANCEL (21)
					Assert.Equal(21, handler.ProcessMessage(doc.DocumentElement));
					Assert.Equal(MessageConfirmationAction.OKCancel, notificator.Asked);

					doc.LoadXml("<Unknown />");
					Assert.Equal(0, handler.ProcessMessage(doc.DocumentElement));
				}
				finally
				{
					handler.HWServerSyncMessageProcessors.Clear();
				}
			});
		}

		/// <summary>
		/// A second start hands a file name over as messages 1026 (start), 1027 (one character
		/// each) and 1028 (end); the frame then loads the file into the data container. Characters
		/// of another sender without a start are dropped.
		/// </summary>
		[Fact]
		public void FileNameSentAsWindowMessagesIsLoadedIntoTheDataContainer()
		{
			string file = Path.Combine(Path.GetTempPath(), "LASAFStartUpTest_" + Guid.NewGuid().ToString("N") + ".lif");
			UiThread.Run(() =>
			{
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.Instance.Init();
				DataContainerClient dc = DataManager.Instance.DataContainer;
				MainFrame frame = MainFrame.CreateInstance();
				try
				{
					DMExperiment exp = DMExperiment.CreateNewExperiment("Sent");
					Assert.True(dc.SaveElement(exp.ElementID, file, null));
					int before = DataManager.GetElement(1).GetNumberOfChildren();

					frame.ReceiveFileNameMessage(MainFrame.WM_FILENAME_CHAR, 77, 'x');
					frame.ReceiveFileNameMessage(MainFrame.WM_FILENAME_START, 42, 0);
					foreach (char c in file)
						frame.ReceiveFileNameMessage(MainFrame.WM_FILENAME_CHAR, 42, c);
					frame.ReceiveFileNameMessage(MainFrame.WM_FILENAME_END, 77, 0);
					Assert.Equal(before, DataManager.GetElement(1).GetNumberOfChildren());
					frame.ReceiveFileNameMessage(MainFrame.WM_FILENAME_END, 42, 0);

					DMObject root = DataManager.GetElement(1);
					Assert.Equal(before + 1, root.GetNumberOfChildren());
					Assert.Equal(Path.GetFileNameWithoutExtension(file), root.GetChild(before).Name);
				}
				finally
				{
					frame.Dispose();
					File.Delete(file);
				}
			});
		}

		/// <summary>
		/// Shown, the main frame starts the application logic with the normal scan buttons and
		/// the macro server (no "/nomacrointerface"); closing it asks to save a changed experiment,
		/// Cancel keeps it open, and else it closes and ends the logic. Made but not shown (before
		/// the licence gate), it leaves the system type alone.
		/// </summary>
		[Fact]
		public void MainFrameRunsTheApplicationLogicAndTheMacroServerUntilClosed()
		{
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				LicenseLiveTimeChecker.Init();
				MacroInterface.MacroServer._Instance = null;
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.Instance.Init();
				try
				{
					MainFrame frame = MainFrame.CreateInstance();
					AnsweringNotificator notificator = new AnsweringNotificator();
					frame.MessageNotificator = notificator;
					Assert.Same(frame, Viewer.MainWindow.Instance.MainForm);
					Assert.Null(GUILogic.ApplicationLogic.Instance);
					Assert.False(BaseLicenseHelper.IsSystemTypeWideField());
					frame.Show();
					Assert.NotNull(GUILogic.ApplicationLogic.Instance);
					Assert.True(GUISubject.SubjectNodes.CurrentScanButtonsSubjectNode.Instance.Live.Visible.Value);
					Assert.NotNull(MacroInterface.MacroServer.Instance);

					DMExperiment exp = DMExperiment.CreateNewExperiment("Changed");
					exp.AddChild(DMCollection.CreateNewCollection("Child", DMObject.EDMObjectChildTypeTest.eDMCTTAcceptAll));
					notificator.Answer = MessageResult.Cancel;
					frame.Close();
					Assert.Equal(MessageConfirmationAction.YesNoCancel, notificator.Asked);
					Assert.False(frame.IsDisposed);
					Assert.True(DataManager.Instance.Factory.ExistElement(exp.ElementID));
					notificator.Answer = MessageResult.No;
					frame.Close();
					Assert.True(frame.IsDisposed);
					Assert.Null(GUILogic.ApplicationLogic.Instance);
				}
				finally
				{
					// The logic set the system type from the stand-in server; the next test starts clean.
					BaseLicenseHelper.SetSystemTypeWideField(false);
					ServerInterface.DeInit();
					LicenseLiveTimeChecker.Exit();
				}
			});
		}

		/// <summary>
		/// Closing a changed, saved experiment with Yes saves it on the IO thread, which then
		/// deletes it; the image the viewer shows is deselected before that, so the viewer never
		/// reads the deleted image and the file holds the change.
		/// </summary>
		[Fact]
		public void ClosingWithYesSavesAndClosesWhileTheViewerShowsItsImage()
		{
			string file = Path.Combine(Path.GetTempPath(), "LASAFCloseTest_" + Guid.NewGuid().ToString("N") + ".lif");
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				LicenseLiveTimeChecker.Init();
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.Instance.Init();
				MainFrame frame = MainFrame.CreateInstance();
				try
				{
					frame.Show();
					DMExperiment exp = DMExperiment.CreateNewExperiment("Saved");
					DMImage image = DMImage.CreateNewImage("Image", "", new System.Drawing.Bitmap(8, 8));
					exp.AddChild(image);
					Assert.True(DataManager.Instance.DataContainer.SaveElement(exp.ElementID, file, null));
					image.Name = "Renamed";
					ExpTreeSubjectNode.Instance.SelectedElementID.Set(image.ElementID);
					SoftwarePatterns.SubjectManager.Update();
					Application.DoEvents();
					AnsweringNotificator notificator = new AnsweringNotificator();
					notificator.Answer = MessageResult.Yes;
					GUISubject.Commands.Command_CloseDMExperiment close = new GUISubject.Commands.Command_CloseDMExperiment(notificator);
					close.ID = exp.ElementID;
					Assert.True(close.Do());
					for (int i = 0; i < 1000 && GUISubject.Commands.Command_ImageIO.IsIOThreadInProgress; i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(10);
					}
					Assert.False(DataManager.Instance.Factory.ExistElement(exp.ElementID));
					Assert.Contains("Renamed", File.ReadAllText(file));
				}
				finally
				{
					frame.Dispose();
					File.Delete(file);
					BaseLicenseHelper.SetSystemTypeWideField(false);
					ServerInterface.DeInit();
					LicenseLiveTimeChecker.Exit();
				}
			});
		}
	}
}
