using System;
using System.Threading;
using GUILogic.Forms;
using GUILogic.ScanButton;
using GUISubject.Interfaces;
using GUISubject.SubjectNodes;
using HWServerConnection;
using SoftwarePatterns;
using TCSLIB;
using Xunit;

namespace Tests.GUILogicTests
{
	public class ScanPauseLogicTests : IDisposable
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
		/// Runs Check on the UI thread until it holds or Seconds pass; posted server messages and
		/// timer ticks are handled between the runs.
		/// </summary>
		private static bool WaitFor(Func<bool> Check, int Seconds)
		{
			for (int i = 0; i < Seconds * 50; i++)
			{
				bool done = false;
				UiThread.Run(() => done = Check());
				if (done)
					return true;
				Thread.Sleep(20);
			}
			return false;
		}

		[Fact]
		public void ToggleOpensThePauseDialogUndoRestoresTheSettingsAndResumeClosesIt()
		{
			ScanButtonLogic logic = null;
			IScanPauseNode pause = null;
			ScanPauseDialogs dialogs = null;
			double zBefore = 0;
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				logic = new ScanButtonLogic();
				pause = CurrentScanButtonsSubjectNode.Instance.ScanPause;
				dialogs = new ScanPauseDialogs(pause);
				Assert.False(dialogs.PauseForm.Visible);
				zBefore = ServerStateNode_Root.Instance.Acquire.ZPosition.Value;
				Assert.True(new Command_StartAcquiring().Do());
			});
			Assert.True(WaitFor(() => ServerStateNode_Root.Instance.Acquire.ScanState.Value == (int)EScanState.eScanSeries, 2));

			UiThread.Run(() => pause.OnToggelPause());
			Assert.True(WaitFor(() => pause.ShowPauseDialog.Value, 2));
			UiThread.Run(() =>
			{
				Assert.True(pause.PauseEnabled.Value);
				Assert.True(dialogs.PauseForm.Visible);
				Assert.False(pause.ShowWaitDialog.Value);
				Assert.NotEqual(DateTime.MinValue, pause.PauseStartTime.Value);

				// A setting changed during the pause is taken back by Undo.
				ServerStateNode_Root.Instance.Acquire.ZPosition.Value = zBefore + 10;
				SubjectManager.Update();
				Assert.True(ServerInterface.Flush(5000));
				pause.OnUndo();
			});
			Assert.True(WaitFor(() => ServerStateNode_Root.Instance.Acquire.ZPosition.Value == zBefore, 2));

			// Resuming leaves the dialog open but disabled; the timer closes it a few seconds later.
			UiThread.Run(() => pause.OnToggelPause());
			Assert.True(WaitFor(() => !ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value, 2));
			UiThread.Run(() =>
			{
				Assert.False(pause.PauseEnabled.Value);
				Assert.True(pause.ShowPauseDialog.Value);
			});
			Assert.True(WaitFor(() => !pause.ShowPauseDialog.Value, 6));
			UiThread.Run(() => Assert.False(dialogs.PauseForm.Visible));

			UiThread.Run(() => Assert.True(new Command_StopAcquiring().Do()));
			Assert.True(WaitFor(() => ServerStateNode_Root.Instance.Acquire.ScanState.Value == (int)EScanState.eScanIdle && !ScanStateChecker.Instance.SendChange.Value, 2));
			UiThread.Run(() =>
			{
				dialogs.Dispose();
				logic.Dispose();
				ServerInterface.DeInit();
			});
		}
	}
}
