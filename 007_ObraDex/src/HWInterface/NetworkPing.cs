/*
 * Checks whether a host answers an ICMP echo request and reports the outcome as a boolean.
 */
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;

namespace ObraDex.HWInterface
{
	public class NetworkPing
	{
		#region constants
		/// <summary>
		/// Passed to Ping.Send as the timeout, which that method reads in milliseconds.
		/// </summary>
		const int m_nTimeout = 5;
		#endregion constants
		
		#region constructor
		public NetworkPing()
		{
		}
		#endregion constructor
		
		#region public methods
		public bool PingHost(string ip_addr) 
		{
			bool success =false;
			
			// create a "ping" connection
			Ping ConnectionPing= new Ping();
			
			PingOptions ConnectionOptions = new PingOptions();
			ConnectionOptions.DontFragment=true;
			
			// convert the message into bytes for transmission onto the network
			string data="Iwouldliketoherefromyouwithaping";
			byte[] buffer=Encoding.ASCII.GetBytes(data);
			
			// The payload is the 32 ASCII bytes of the text above, sent without fragmentation. Any
			// exception from Send is swallowed, so an error during the send yields false just like
			// a reply whose status is not Success.
			try 
			{
				// perform the ping
				PingReply ConnectionReply = ConnectionPing.Send(ip_addr,m_nTimeout,buffer,ConnectionOptions);
				
				if(ConnectionReply.Status == IPStatus.Success)
				{
					success = true;
				}
			} 
			catch 
			{
			}

			return success;
		}
		#endregion public methods
	}
}
