using System;
using System.Threading;
using CommonDataStructures.License;
using HWServerConnection;
using LASAF.Common;
using TCSLIB;
using Xunit;

namespace Tests.LASAFApplicationTests
{
	public class MatrixScreenerTests
	{
		/// <summary>
		/// Runs Check on the UI thread until it holds; posted commands and server messages are
		/// handled between the runs.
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

		/// <summary>
		/// The screener shows the application the system selects (the simulated system selects
		/// matrix application 4) and follows a new selection; the application's start runs the
		/// matrix screener block on the server and its stop ends the scan. Without a matrix licence
		/// (the dongle stand-in refuses) the screener cannot be opened from the menu.
		/// </summary>
		[Fact]
		public void ScreenerShowsTheSelectedApplicationAndItsStartRunsTheScan()
		{
			FormMatrixScreener screener = null;
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				Assert.False(FormMatrixScreener.CanOpen);

				screener = new FormMatrixScreener();
				screener.Show();
				Assert.IsType<RenvaVel.MatrixApp4.MatrixApplication4>(screener.MatrixApplication);

				ServerStateNode_Root.Instance.Acquire.MatrixScreener.CurrentSelectedApplication.Value = (int)RenvaVel.Common.Enumerations.EMatrixApp.eMosaicApplication4;
				SoftwarePatterns.SubjectManager.Update();
			});
			Assert.True(WaitFor(() => screener.MatrixApplication is RenvaVel.MosaicApp4.MosaicApplication4));

			UiThread.Run(() =>
			{
				Assert.Equal((int)EScanState.eScanIdle, ScanState);
				((RenvaVel.MosaicApp4.MosaicApplication4)screener.MatrixApplication).OnButtonStartScanClick(null, EventArgs.Empty);
			});
			Assert.True(WaitFor(() => ScanState == (int)EScanState.eScanSeries));

			UiThread.Run(() => ((RenvaVel.MosaicApp4.MosaicApplication4)screener.MatrixApplication).OnButtonStopScanClick(null, EventArgs.Empty));
			Assert.True(WaitFor(() => ScanState == (int)EScanState.eScanIdle));

			UiThread.Run(() =>
			{
				screener.Dispose();
				ServerInterface.DeInit();
				LicenseLiveTimeChecker.Exit();
			});
		}
	}
}
