/*
 * Exercises the hardware-server connection from end to end. Init and InitServerTree build the
 * state tree, and the scan commands move ScanState from idle to series and back while an observer
 * counts each change. The test then checks that a client-written value reaches the server's node
 * and that commands send their attributes in the expected form. Server replies are handled between
 * UI-thread runs, so the tests poll with WaitFor and split their asserts into separate
 * UiThread.Run blocks. Every test ends with DeInit.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using HWServerConnection;
using SoftwarePatterns;
using Xunit;

namespace Tests.HWServerConnectionTests
{
	public class ServerInterfaceTests
	{
		/// <summary>
		/// Runs Check on the UI thread until it holds; posted server messages are handled between
		/// the runs.
		/// </summary>
		private static bool WaitFor(Func<bool> Check)
		{
			// Up to 100 tries 20 ms apart, about two seconds, before giving up with false; the
			// sleep runs outside the UI thread so posted messages can be handled.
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

		/// <summary>
		/// Walks down from node 1 by child name, one level per argument; First throws if a name is
		/// not found.
		/// </summary>
		private static int FindNodeID(params string[] Path)
		{
			ServerNode Node = ServerInterface.GetServerNode(1);
			foreach (string Name in Path)
				Node = Array.ConvertAll(Node.ChildIDs, ServerInterface.GetServerNode).First(n => n.Name == Name);
			return Node.NodeID;
		}

		[Fact]
		public void InitConnectsTheTreeAndScanCommandsChangeTheScanState()
		{
			int observed = 0;
			IObserver observer = null;
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());

				ServerStateNode_Root Root = ServerStateNode_Root.Instance;
				Assert.True(Root.Camera.CanDoCamera.Value);
				Assert.Equal(100u, Root.Acquire.DataSourceType.CurrentSystemType.Value);
				Assert.Equal(1, Root.Camera.CameraList.Count);
				Assert.Equal("Simulator", ((ServerStateNode_CameraInfo)Root.Camera.CameraList[0]).Name.Value);
				Assert.Equal((int)TCSLIB.EScanState.eScanIdle, Root.Acquire.ScanState.Value);

				observer = SubjectManager.CreateObserver("ScanStateTest");
				observer.Register(Root.Acquire.ScanState);
				// Counts only updates in which the ScanState entry itself changed.
				observer.UpdateEvent += (s, e) => { if (observer.HasEntryChanged(Root.Acquire.ScanState)) observed++; };
				// Update delivers whatever registration queued; observed is reset afterwards so
				// only the scan changes are counted.
				SubjectManager.Update();
				observed = 0;

				Assert.True(new Command_StartAcquiring().Do());
				// SendChange stays true until the server reports the new state, and the check
				// after the wait expects it false again.
				Assert.True(ScanStateChecker.Instance.SendChange.Value);
			});

			Assert.True(WaitFor(() => ServerStateNode_Root.Instance.Acquire.ScanState.Value == (int)TCSLIB.EScanState.eScanSeries));
			UiThread.Run(() =>
			{
				// Exactly one change so far, idle to series.
				Assert.Equal(1, observed);
				Assert.False(ScanStateChecker.Instance.SendChange.Value);
				Assert.Equal(1u, ServerStateNode_Root.Instance.Acquire.AcquisitionStartedCounter.Value);
				// No second scan is started while one runs.
				Assert.False(new Command_CaptureSingleFrame().DoIfScanIdle());
				Assert.True(new Command_StopAcquiring().Do());
			});

			Assert.True(WaitFor(() => ServerStateNode_Root.Instance.Acquire.ScanState.Value == (int)TCSLIB.EScanState.eScanIdle));
			UiThread.Run(() =>
			{
				// The stop adds the second change, series back to idle.
				Assert.Equal(2, observed);
				Assert.Equal(1u, ServerStateNode_Root.Instance.Acquire.AcquisitionFinishedCounter.Value);

				// A value the client writes reaches the server's node.
				ServerStateNode_Root.Instance.Acquire.ZPosition.Value = 12.5;
				// Update pushes the new value to the server side and Flush waits up to 5000 ms for
				// it to be sent before reading it back.
				SubjectManager.Update();
				Assert.True(ServerInterface.Flush(5000));
				object Value;
				// RegisterNode returns the server node's current value through its out parameter.
				ServerInterface.Instance().TcsLib.ServerNodes.RegisterNode(FindNodeID("Acquire", "ZPosition"), out Value);
				Assert.Equal(12.5, Value);

				observer.Dispose();
				ServerInterface.DeInit();
				// DeInit leaves no instance behind, so the next Init starts fresh.
				Assert.Null(ServerInterface.Instance());
			});
		}

		/// <summary>
		/// Reads back the attributes the server's reply echoes.
		/// </summary>
		private class SaveBleachPoints : CommandSettings_SaveBleachPoints
		{
			/// <summary>
			/// Makes GetResult, the value the server's reply holds for an attribute, readable from
			/// the test.
			/// </summary>
			public string Sent(string Name) { return GetResult(Name); }
		}

		private class SetNewStagePosForField : Command_ATL_MatrixScreener_SetNewStagePosForField
		{
			public string Sent(string Name) { return GetResult(Name); }
		}

		[Fact]
		public void SaveBleachPointsSendsTheGivenFileName()
		{
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				try
				{
					SaveBleachPoints cmd = new SaveBleachPoints();
					cmd.NewFileName = "points.xml";
					Assert.True(cmd.Do());
					Assert.Equal("points.xml", cmd.Sent("FileName"));
				}
				finally
				{
					ServerInterface.DeInit();
				}
			});
		}

		[Fact]
		public void StagePositionIsSentWithAPointWhateverTheLocale()
		{
			UiThread.Run(() =>
			{
				CultureInfo culture = Thread.CurrentThread.CurrentCulture;
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				try
				{
					// German formatting uses a comma for decimals, so "1.5" and "-20.25" show that
					// the command formats numbers independently of the culture; the finally block
					// restores the old culture.
					Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
					SetNewStagePosForField cmd = new SetNewStagePosForField();
					cmd.StagePosX = 1.5;
					cmd.StagePosY = -20.25;
					Assert.True(cmd.Do());
					Assert.Equal("1.5", cmd.Sent("StagePosX"));
					Assert.Equal("-20.25", cmd.Sent("StagePosY"));
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = culture;
					ServerInterface.DeInit();
				}
			});
		}
	}
}
