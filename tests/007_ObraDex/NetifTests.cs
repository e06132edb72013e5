/*
 * Checks that a UDP netif link whose ReceiveSync has just timed out still returns the reply that
 * arrives afterwards, using a loopback UdpClient as the device.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using ObraDex.HWInterface;
using Xunit;

namespace Tests.ObraDexTests
{
	public class NetifTests
	{
		[Fact]
		public void ReceiveSyncAfterATimeoutGetsTheNextReply()
		{
			using (UdpClient Device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			{
				netif Link = new netif();
				// The link binds local port 0 and targets the port the system gave the device
				// socket; Init returns 0 here.
				Assert.Equal(0, Link.Init("127.0.0.1", 0, "127.0.0.1", ((IPEndPoint)Device.Client.LocalEndPoint).Port, ProtocolType.Udp));
				try
				{
					// The device learns the link's address from a request it leaves unanswered.
					Link.SendSync(Encoding.ASCII.GetBytes("gstorage\r\n"));
					IPEndPoint LinkEP = null;
					Device.Receive(ref LinkEP);
					byte[] Unanswered = new byte[16];
					// No reply has been sent, so this call returns 0 bytes.
					Assert.Equal(0, Link.ReceiveSync(ref Unanswered, 3, 200));

					byte[] Reply = Encoding.ASCII.GetBytes("O.K.\r\n");
					Device.Send(Reply, Reply.Length, LinkEP);
					byte[] Answered = new byte[16];
					// The reply sent after the timeout comes back whole on the next call and is
					// not lost.
					Assert.Equal(Reply.Length, Link.ReceiveSync(ref Answered, 3, 2000));
					Assert.Equal("O.K.\r\n", Encoding.ASCII.GetString(Answered, 0, Reply.Length));
				}
				finally
				{
					Link.CloseSocket();
				}
			}
		}
	}
}
