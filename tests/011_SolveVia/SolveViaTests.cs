/*
 * Exercises the SolveVia socket server and client over loopback, plus the XML object framing
 * helpers, command-line parsing and config file storage. Socket tests take a free port, start the
 * server and connect a client. They then poll CountOfConnetcedClients before sending, because the
 * server may count a new connection only after ConnectExt has returned. Events raised on socket
 * threads reach the test through a ManualResetEvent, a BlockingCollection or a string that is
 * polled in a loop.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SolveVia;
using SolveVia.CommandParser;
using Xunit;

namespace Tests.SolveViaTests
{
	public class SocketTests
	{
		/// <summary>
		/// Port 0 makes the system choose an unused port; the listener is stopped so the server can
		/// bind that port, although another process could take it in between.
		/// </summary>
		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		[Fact]
		public void ServerAndClientExchangeTextAndXmlObject()
		{
			int port = FreePort();
			Server server = new Server(port);
			string fromClient = null;
			// The collection keeps the client's messages in arrival order and lets the test wait
			// for each one with a timeout.
			System.Collections.Concurrent.BlockingCollection<string> fromServer = new System.Collections.Concurrent.BlockingCollection<string>();
			ManualResetEvent serverGot = new ManualResetEvent(false);
			server.ReceiveEvent += (s, e) => { fromClient = e.Message; serverGot.Set(); };
			server.StartListening();
			Client client = new Client("127.0.0.1", port);
			client.ReceiveEvent += (s, e) => fromServer.Add(e.Message);
			try
			{
				Assert.True(client.ConnectExt(), client.LastError);
				client.Send("/command:start/id:5");
				Assert.True(serverGot.WaitOne(5000));
				Assert.Contains("/command:start/id:5", fromClient);

				// Waits up to 50 × 20 ms = 1 s for the server to count the client, so the
				// broadcast has a recipient.
				for (int i = 0; i < 50 && server.CountOfConnetcedClients() == 0; i++)
					Thread.Sleep(20);
				server.SendXMLObjectToAllClients(new ServerStatus(true, port, "127.0.0.1"));
				string welcome, xml;
				// The first message from the server is plain text and the second is the XML
				// object, so their order matters.
				Assert.True(fromServer.TryTake(out welcome, 5000));
				Assert.False(XMLHelper.IsXMLObject(welcome));
				Assert.True(fromServer.TryTake(out xml, 5000));
				Assert.True(XMLHelper.IsXMLObject(xml), xml);
				Assert.Equal(typeof(ServerStatus).ToString(), XMLHelper.GetObjectTypeName(xml));
				// GetObjectXMLData removes the framing, and the remaining payload is deserialized
				// as the type whose name the frame carried.
				ServerStatus status = (ServerStatus)XMLHelper.SetXMLStringToObject(XMLHelper.GetObjectXMLData(xml), typeof(ServerStatus));
				Assert.True(status.WillStopListening);
				Assert.Equal(port, status.PortNumber);
			}
			finally
			{
				client.Release();
				server.StopListening();
			}
		}

		[Fact]
		public void TextWithNonAsciiCharactersReachesTheClientIntact()
		{
			int port = FreePort();
			Server server = new Server(port);
			server.StartListening();
			Client client = new Client("127.0.0.1", port);
			string received = "";
			// Messages may arrive split or joined, so pieces are appended and then checked for
			// containment.
			client.ReceiveEvent += (s, e) => received += e.Message;
			try
			{
				Assert.True(client.ConnectExt(), client.LastError);
				for (int i = 0; i < 50 && server.CountOfConnetcedClients() == 0; i++)
					Thread.Sleep(20);
				server.SendMsgToAllClients("/relpath:Zelle_5µm_ä.xml");
				server.SendMsgToClient("/name:Größe", 1);
				// Polls up to 250 × 20 ms = 5 s until the last text has arrived.
				for (int i = 0; i < 250 && !received.Contains("Größe"); i++)
					Thread.Sleep(20);
				Assert.Contains("/relpath:Zelle_5µm_ä.xml", received);
				Assert.Contains("/name:Größe", received);
			}
			finally
			{
				client.Release();
				server.StopListening();
			}
		}

		[Fact]
		public void BroadcastGoesOnWhenAClientConnectsDuringIt()
		{
			int port = FreePort();
			Server server = new Server(port);
			server.StartListening();
			Client first = new Client("127.0.0.1", port);
			Client second = new Client("127.0.0.1", port);
			try
			{
				Assert.True(first.ConnectExt(), first.LastError);
				for (int i = 0; i < 50 && server.CountOfConnetcedClients() == 0; i++)
					Thread.Sleep(20);
				// The second client connects while the broadcast is between two clients.
				server.SendEvent += (s, e) =>
				{
					// The handler reacts only to this message and blocks until the server counts
					// the second client, so the client list grows while SendMsgToAllClients is
					// still running.
					if (e.Message != "/command:start")
						return;
					Assert.True(second.ConnectExt(), second.LastError);
					for (int i = 0; i < 50 && server.CountOfConnetcedClients() == 1; i++)
						Thread.Sleep(20);
				};
				server.SendMsgToAllClients("/command:start");
				// Once the broadcast returns, both connections are still counted.
				Assert.Equal(2, server.CountOfConnetcedClients());
			}
			finally
			{
				first.Release();
				second.Release();
				server.StopListening();
			}
		}
	}

	public class XMLHelperTests
	{
		/// <summary>
		/// A file name with '&' is written as "&amp;", so the XML data holds a semicolon.
		/// </summary>
		[Fact]
		public void XmlObjectWhoseDataHoldsASemicolonReadsBack()
		{
			FSCAMSharedObjects.IPSLoad load = new FSCAMSharedObjects.IPSLoad();
			load.IPSFileName = "Plate A&B.ips";
			// GetXMLObjectForServer wraps the serialized object in the frame that GetObjectXMLData
			// takes apart again.
			string frame = XMLHelper.GetXMLObjectForServer(load);
			FSCAMSharedObjects.IPSLoad read = (FSCAMSharedObjects.IPSLoad)XMLHelper.SetXMLStringToObject(XMLHelper.GetObjectXMLData(frame), typeof(FSCAMSharedObjects.IPSLoad));
			Assert.Equal("Plate A&B.ips", read.IPSFileName);
		}
	}

	public class CommandObjectTests
	{
		[Fact]
		public void SettingTheCommandLineRaisesTheParsedCommand()
		{
			ICommandLine commandLine = new CommandObject();
			ReceiveCommandEventArgs received = null;
			((IReceiveCommandEvent)commandLine).ReceiveCommand += (s, e) => received = e;
			// The line holds two slash-separated entries and both appear among the parameters,
			// while ReceivedCommand holds only the value after "command:".
			commandLine.CommandLine = "/command:scan/speed:400";
			Assert.NotNull(received);
			Assert.Equal("scan", received.ReceivedCommand);
			Assert.Equal(2, received.CommandParameter.Length);
		}
	}

	public class XMLConfigSettingTests
	{
		[Fact]
		public void ConfigSavedToAFileLoadsBack()
		{
			string file = System.IO.Path.GetTempFileName();
			// GetTempFileName creates the file, so it is deleted to leave a unique name for Save
			// to create.
			System.IO.File.Delete(file);
			Config config = new Config();
			config.ServerName = "Host";
			config.ServerIPAddress = "127.0.0.1";
			config.ServerPortNumber = 8895;
			config.Save(file);
			Config read = new Config();
			Assert.True(read.Load(file));
			Assert.Equal("Host", read.ServerName);
			Assert.Equal(8895, read.ServerPortNumber);
			// Load reports a file that does not exist by returning false.
			Assert.False(new Config().Load(file + ".missing"));
		}
	}
}
