using System;

namespace ObraDex.HWInterface
{
	/// <summary>
	/// Represents the combined information about a sub module
	/// </summary>
	public class CCanDevice
	{
		public UInt32 m_CanNodeNumber;
		/// <summary>
		/// Stays 0 until m_bSerialNumberReady is set; check that flag before trusting the value.
		/// </summary>
		public UInt64 m_SerialNumber;
		public bool m_bSerialNumberReady;
		public CCanDeviceVersionInfo Version;

		public CCanDevice() 
		{
			Version = new CCanDeviceVersionInfo();
			m_CanNodeNumber = 0;
			m_SerialNumber = 0;
			m_bSerialNumberReady = false;
		}
	}
}
