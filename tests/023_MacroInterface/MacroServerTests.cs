/*
 * Drives the macro server from outside, the way its clients do. Each test runs a static body in a
 * fresh application domain that loads the program's macro configuration. The body starts the
 * hardware server connection and a MacroServer on the UI thread and then talks to it as a client.
 * Two kinds of client are used: HTTP service channels on port 8896 for the scan and LDM
 * operations, and a socket client on port 8895 that exchanges XML objects or command strings.
 * Every body stops the server and deinitialises the connection in finally, so the next domain can
 * start it again.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using FSCAMSharedObjects;
using HWServerConnection;
using MacroInterface;
using SoftwarePatterns;
using SolveVia;
using TCSLIB;
using Xunit;

namespace Tests.MacroInterfaceTests
{
	public class MacroServerTests
	{
		/// <summary>
		/// Runs Body as the program runs the macro server: in a process of its own (here an
		/// application domain), whose server connection is made once, with the program's
		/// configuration file, which holds the macro service's settings.
		/// </summary>
		private static void RunWithMacroServer(CrossAppDomainDelegate Body)
		{
			// The new domain uses the test's base directory, so the same assemblies load, but
			// reads the macro config file rather than the test host's; the bodies are static
			// methods, so no test instance has to cross into the domain.
			AppDomainSetup Setup = new AppDomainSetup();
			Setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
			Setup.ConfigurationFile = Path.Combine(Setup.ApplicationBase, "MacroInterface.dll.config");
			AppDomain Domain = AppDomain.CreateDomain("MacroServerTests", null, Setup);
			Domain.DoCallBack(Body);
		}

		/// <summary>
		/// Init and InitServerTree must succeed before the MacroServer is built, and the form's
		/// Handle is read so that its window exists before the server receives the form. Server is
		/// only assigned inside the lambda, so it is returned non-null only once UiThread.Run has
		/// run it.
		/// </summary>
		private static MacroServer StartMacroServer()
		{
			MacroServer Server = null;
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				Form Main = new Form();
				IntPtr Handle = Main.Handle;
				// The selected element ID entry that the server is given starts at 0.
				ITSubjectEntry<int> Selected = SubjectManager.CreateSubject("MacroServerTests").CreateEntry<int>("SelectedElementID", 0);
				Server = new MacroServer(Selected, Main);
			});
			return Server;
		}

		/// <summary>
		/// Disposes the server before DeInit, on the same UI thread that built both of them.
		/// </summary>
		private static void StopMacroServer(MacroServer Server)
		{
			UiThread.Run(() =>
			{
				Server.Dispose();
				ServerInterface.DeInit();
			});
		}

		/// <summary>
		/// Polls up to 100 times, 20 ms apart, for about two seconds in all, and returns false if
		/// the condition never held.
		/// </summary>
		private static bool WaitFor(Func<bool> Check)
		{
			for (int i = 0; i < 100; i++)
			{
				if (Check())
					return true;
				Thread.Sleep(20);
			}
			return false;
		}

		[Fact]
		public void ServiceClientStartsAndStopsTheScan()
		{
			RunWithMacroServer(ServiceClientStartsAndStopsTheScanBody);
		}

		private static void ServiceClientStartsAndStopsTheScanBody()
		{
			MacroServer Server = StartMacroServer();
			ChannelFactory<IScan> Factory = new ChannelFactory<IScan>(new BasicHttpBinding(), "http://localhost:8896/MacroOperations/Scan");
			try
			{
				IScan Scan = Factory.CreateChannel();
				// The service reports the scan state as the enum's name, so it is compared with
				// ToString.
				Assert.Equal(EScanState.eScanIdle.ToString(), Scan.GetScanState());

				Scan.StartScan();
				Assert.True(WaitFor(() => Scan.GetScanState() == EScanState.eScanSeries.ToString()));

				Scan.StopScan();
				Assert.True(WaitFor(() => Scan.GetScanState() == EScanState.eScanIdle.ToString()));
			}
			finally
			{
				// Abort drops the channel without waiting for it, so cleanup also completes when a
				// call above has failed.
				Factory.Abort();
				StopMacroServer(Server);
			}
		}

		[Fact]
		public void ServiceClientStartingAJobThatIsNotListedRunsNothing()
		{
			RunWithMacroServer(ServiceClientStartingAJobThatIsNotListedRunsNothingBody);
		}

		private static void ServiceClientStartingAJobThatIsNotListedRunsNothingBody()
		{
			MacroServer Server = StartMacroServer();
			ChannelFactory<ILDM> Factory = new ChannelFactory<ILDM>(new BasicHttpBinding(), "http://localhost:8896/MacroOperations/LDM");
			try
			{
				ILDM LDM = Factory.CreateChannel();
				Assert.DoesNotContain("Job 1", LDM.DALNELIOGetJobList());

				// Recorded here: a service fault does not cross back to the test's domain.
				Assert.Null(Record.Exception(() => LDM.DALNELIOStartJob("Job 1")));
				// The scan state node must still be idle after the call, which shows that the
				// unlisted job started nothing.
				Assert.Equal(EScanState.eScanIdle, (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value);
			}
			finally
			{
				Factory.Abort();
				StopMacroServer(Server);
			}
		}

		[Fact]
		public void CamClientOnPort8895GetsTheScanObjectAnswered()
		{
			RunWithMacroServer(CamClientOnPort8895GetsTheScanObjectAnsweredBody);
		}

		private static void CamClientOnPort8895GetsTheScanObjectAnsweredBody()
		{
			MacroServer Server = StartMacroServer();
			BlockingCollection<string> FromServer = new BlockingCollection<string>();
			Client CamClient = new Client("127.0.0.1", 8895);
			// Every message is queued, so the test thread can wait with a timeout. Messages that
			// are not XML objects are skipped until an XML answer arrives, or until 5 s pass
			// without any message.
			CamClient.ReceiveEvent += (s, e) => FromServer.Add(e.Message);
			try
			{
				Assert.True(CamClient.ConnectExt(), CamClient.LastError);
				Scan Asked = new Scan();
				Asked.Status = true;
				CamClient.SendXMLObjectToServer(Asked);

				string Answer = null;
				string Message;
				while (Answer == null && FromServer.TryTake(out Message, 5000))
				{
					if (XMLHelper.IsXMLObject(Message))
						Answer = Message;
				}
				Assert.NotNull(Answer);
				// The answer names its type and carries the object data, which is read back as a
				// Scan whose Status is false even though the request sent true.
				Assert.Equal(typeof(Scan).ToString(), XMLHelper.GetObjectTypeName(Answer));
				Scan Answered = (Scan)XMLHelper.SetXMLStringToObject(XMLHelper.GetObjectXMLData(Answer), typeof(Scan));
				Assert.False(Answered.Status);
			}
			finally
			{
				CamClient.Release();
				StopMacroServer(Server);
			}
		}

		[Fact]
		public void CamClientOnPort8895GetsTheCommandAnswered()
		{
			RunWithMacroServer(CamClientOnPort8895GetsTheCommandAnsweredBody);
		}

		private static void CamClientOnPort8895GetsTheCommandAnsweredBody()
		{
			MacroServer Server = StartMacroServer();
			BlockingCollection<string> FromServer = new BlockingCollection<string>();
			Client CamClient = new Client("127.0.0.1", 8895);
			CamClient.ReceiveEvent += (s, e) => FromServer.Add(e.Message);
			try
			{
				Assert.True(CamClient.ConnectExt(), CamClient.LastError);
				string Command = "/cli:tests /app:matrix /cmd:getinfo";
				// The server sends the command back. Messages that do not start with a slash are
				// skipped, and trailing whitespace is trimmed before the comparison.
				CamClient.Send(Command);

				string Answer = null;
				string Message;
				while (Answer == null && FromServer.TryTake(out Message, 5000))
				{
					if (Message.StartsWith("/"))
						Answer = Message;
				}
				Assert.NotNull(Answer);
				Assert.Equal(Command, Answer.TrimEnd());
			}
			finally
			{
				CamClient.Release();
				StopMacroServer(Server);
			}
		}
	}
}
