using System;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using GUILogic.Forms;
using GUILogic.ScanButton;
using GUISubject.Interfaces;
using GUISubject.SubjectNodes;
using CommonDataStructures.License;
using HWServerConnection;
using SoftwarePatterns;
using TCSLIB;
using Xunit;

namespace Tests.GUILogicTests
{
	public class ScanButtonLogicTests : IDisposable
	{
		/// <summary>
		/// Runs after each test, a failed one too: the server is released, so that the tests after
		/// it can start their own.
		/// </summary>
		public void Dispose()
		{
			UiThread.Run(() => ServerInterface.DeInit());
		}

		/// <summary>
		/// Runs Check on the UI thread until it holds; posted server messages are handled between
		/// the runs.
		/// </summary>
		private static bool WaitFor(Func<bool> Check)
		{
			for (int i = 0; i < 100; i++)
			{
				bool done = false;
				UiThread.Run(() => done = Check());
				if (done)
					return true;
				Thread.Sleep(20);
			}
			return false;
		}

		private static int ScanState
		{
			get { return ServerStateNode_Root.Instance.Acquire.ScanState.Value; }
		}

		[Fact]
		public void LiveThenStopThroughTheNormalMasterChangeTheScanState()
		{
			ScanButtonLogic logic = null;
			IScanButtonSubjectNode live = null;
			ScanToolBar toolBar = null;
			CheckBox liveButton = null;
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());

				logic = new ScanButtonLogic();
				logic.SetMasterControler(new ScanButtonMasterControlerNormal());
				live = CurrentScanButtonsSubjectNode.Instance.Live;
				toolBar = new ScanToolBar(CurrentScanButtonsSubjectNode.Instance);
				liveButton = toolBar.Buttons.First();

				// The dongle stand-in grants no acquisition licence: every scan button stays disabled.
				Assert.True(live.Visible.Value);
				Assert.False(live.Enabled.Value);
				Assert.False(liveButton.Enabled);
				Assert.False(CurrentScanButtonsSubjectNode.Instance.Capture.Enabled.Value);
				Assert.False(live.Checked.Value);
				Assert.Equal((int)EScanState.eScanIdle, ScanState);

				// Behind the licence check: the click goes through the controller to the server.
				live.OnClick();
			});

			Assert.True(WaitFor(() => ScanState == (int)EScanState.eScanContinuous && live.Checked.Value));
			UiThread.Run(() =>
			{
				Assert.Equal(ResLibrary.ResObj.Instance.GetString("ID_ModuleScanButtons_Stop"), live.Text.Value);
				// The toolbar shows what the node says.
				Assert.True(liveButton.Checked);
				Assert.Equal(live.Text.Value, liveButton.Text);
				live.OnClick();
			});

			Assert.True(WaitFor(() => ScanState == (int)EScanState.eScanIdle && !live.Checked.Value));
			UiThread.Run(() =>
			{
				Assert.Equal(ResLibrary.ResObj.Instance.GetString("ID_ModuleScanButtons_Live"), live.Text.Value);
				Assert.False(liveButton.Checked);
				toolBar.Dispose();
				logic.Dispose();
				ServerInterface.DeInit();
				LicenseLiveTimeChecker.Exit();
			});
		}

		/// <summary>
		/// The FCS wizard's special "Live" and "Capture" buttons keep their own scan states: a
		/// live scan shows as the running scan of the "Live" button only.
		/// </summary>
		[Fact]
		public void FCSLiveButtonTakesTheLiveScanAsItsOwn()
		{
			ScanButtonLogic logic = null;
			ICurrentScanButtonsSubjectNode buttons = null;
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				logic = new ScanButtonLogic();
				logic.SetMasterControler(new GUILogic.Wizard.FCS.FCSScanButtonMasterControler());
				buttons = CurrentScanButtonsSubjectNode.Instance;
				Assert.False(buttons.WizardSpecial1.Checked.Value);
				buttons.Live.OnClick();
			});

			Assert.True(WaitFor(() => ScanState == (int)EScanState.eScanContinuous && buttons.WizardSpecial1.Checked.Value));
			UiThread.Run(() =>
			{
				Assert.False(buttons.WizardSpecial2.Checked.Value);
				buttons.Live.OnClick();
			});
			Assert.True(WaitFor(() => ScanState == (int)EScanState.eScanIdle));
			UiThread.Run(() =>
			{
				logic.Dispose();
				ServerInterface.DeInit();
				LicenseLiveTimeChecker.Exit();
			});
		}

		/// <summary>
		/// The ATL Capture button with no block selected in the sequence list starts the server's
		/// current block.
		/// </summary>
		[Fact]
		public void ATLCaptureWithNoSelectedBlockStartsTheCurrentBlock()
		{
			ScanButtonLogic logic = null;
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				logic = new ScanButtonLogic();
				logic.SetMasterControler(new ScanButtonMasterControlerDALNELIO());
				Assert.Null(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock);
				CurrentScanButtonsSubjectNode.Instance.Capture.OnClick();
			});

			// The posted run command asks for a running scan.
			Assert.True(WaitFor(() => ScanStateChecker.Instance.SendChange.Value));
			UiThread.Run(() =>
			{
				ScanStateChecker.Instance.SendStopped();
				logic.Dispose();
				ServerInterface.DeInit();
				LicenseLiveTimeChecker.Exit();
			});
		}

		[Fact]
		public void FLIMWizardHidesStartSeriesAndBestFocusUntilItEnds()
		{
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				ScanButtonLogic logic = new ScanButtonLogic();
				logic.SetMasterControler(new ScanButtonMasterControlerNormal());
				ICurrentScanButtonsSubjectNode buttons = CurrentScanButtonsSubjectNode.Instance;
				Assert.True(buttons.StartSeries.Visible.Value);
				Assert.True(buttons.BestFocus.Visible.Value);

				GUILogic.Wizard.FLIMWizard.FLIMLogic flim = new GUILogic.Wizard.FLIMWizard.FLIMLogic();
				SubjectManager.Update();
				Assert.False(buttons.StartSeries.Visible.Value);
				Assert.False(buttons.BestFocus.Visible.Value);
				Assert.True(buttons.Live.Visible.Value);

				flim.Dispose();
				SubjectManager.Update();
				Assert.True(buttons.StartSeries.Visible.Value);
				Assert.True(buttons.BestFocus.Visible.Value);

				logic.Dispose();
				ServerInterface.DeInit();
				LicenseLiveTimeChecker.Exit();
			});
		}
	}
}
