/*
 * Tests the remote-care code in two parts. A status item sent through the agent must show up in
 * the server's RemoteCare node. The execution-time string conversions of CRemoteCareTest must keep
 * the clock time and step a daily test by one day. Server values are found by walking child names
 * down from node 1, and the node's value is read through RegisterNode.
 */
using System;
using System.Linq;
using HWServerConnection;
using ObraDex;
using TCSLIB;
using Xunit;

namespace Tests.ObraDexTests
{
	public class RemoteCareTests
	{
		/// <summary>
		/// A value of the server's own node, read at the server.
		/// </summary>
		private static object ServerValue(params string[] Path)
		{
			ServerNode Node = ServerInterface.GetServerNode(1);
			foreach (string Name in Path)
				Node = Array.ConvertAll(Node.ChildIDs, ServerInterface.GetServerNode).First(n => n.Name == Name);
			object Value;
			ServerInterface.Instance().TcsLib.ServerNodes.RegisterNode(Node.NodeID, out Value);
			return Value;
		}

		[Fact]
		public void SendDataItemReachesTheServersRemoteCareCommand()
		{
			// The program connects to the server once per process; the test does so in an
			// application domain of its own.
			AppDomainSetup Setup = new AppDomainSetup();
			Setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
			// DoCallBack needs a static method; ApplicationBase lets the new domain load the same
			// test assemblies, and ServerInterface's state there stays apart from the default
			// domain's.
			AppDomain.CreateDomain("RemoteCareTests", null, Setup).DoCallBack(SendDataItemReachesTheServersRemoteCareCommandBody);
		}

		private static void SendDataItemReachesTheServersRemoteCareCommandBody()
		{
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				try
				{
					Assert.True(ServerInterface.Instance().InitServerTree());
					CRemoteCare.Instance.Agent.SendDataItemtoRemoteCare(ERemoteCareDataItemID.ERCADIStatusMessage, "no camera licence", true);

					// The server holds the item ID as its int value, so the enum is cast before
					// comparing.
					Assert.Equal((int)ERemoteCareDataItemID.ERCADIStatusMessage, ServerValue("RemoteCare", "DataItemID"));
					Assert.Equal("no camera licence", ServerValue("RemoteCare", "DataItemValue"));
				}
				finally
				{
					ServerInterface.DeInit();
				}
			});
		}

		[Fact]
		public void StoredTestTimeWithNegativeOffsetReadsBackTheSameClockTime()
		{
			// With a −5 h offset, any shift to UTC or local time would change the clock reading;
			// only the DateTime part, 10:30, is compared.
			DateTimeOffset executed = new DateTimeOffset(2020, 5, 4, 10, 30, 0, new TimeSpan(-5, 0, 0));
			string stored = CRemoteCareTest.ConvertExecutionTimeToString(executed);
			Assert.Equal(executed.DateTime, CRemoteCareTest.ConvertStringToExecutionTime(stored).DateTime);
		}

		[Fact]
		public void NextExecutionStringOfADailyTestIsADayAfterTheLast()
		{
			DateTimeOffset executed = new DateTimeOffset(2020, 5, 4, 10, 30, 0, TimeSpan.Zero);
			CRemoteCareTest test = new CRemoteCareTest("PMT", ERemoteCareTestResult.kSuccess, ERemoteCareEventType.kStartup, 10, executed, ERemoteCareOccurrenceType.kDaily);
			// The expected string comes from the same converter, so this checks the one-day step
			// and not the string format.
			Assert.Equal(CRemoteCareTest.ConvertExecutionTimeToString(executed.AddDays(1)), test.sNextExecution);
		}
	}
}
