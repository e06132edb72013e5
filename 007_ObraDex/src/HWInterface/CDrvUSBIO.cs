/*
 * Wraps a USBIO COM object to open the first enumerated device and exchange vendor control
 * requests with it. Init opens and configures the device and sets the ready flag; the request and
 * reset methods act only while that flag is set, and Close clears it. Every COM call writes its
 * status into one shared field that getLastError turns into text, so it reflects only the most
 * recent call.
 */
using System;
using System.Windows.Forms;
using USBIOCOMLib;			// this is the using statement for USBIO

namespace ObraDex.HWInterface
{
	public class CDrvUSBIO
	{
		private bool m_bDeviceReady;			// becomes true after succesfull init
		/// <summary>
		/// Interface key passed to EnumerateDevices to find matching devices.
		/// </summary>
		private static string sUSBIOKey = "{325ddf96-938c-11d3-9e34-0080c82727f4}";
		private USBIOCOMLib.USBIOInterface3Class m_USBIODevice = new USBIOCOMLib.USBIOInterface3Class();		// create USBIO COM object
		
		/// <summary>
		/// Buffer size used by every vendor request; reads asking for more bytes are refused.
		/// </summary>
		private byte m_nMaxVendorBuffer = 9;
		private int m_nMaxTransferSize = 4096;
		private int m_nMaxTransferTimeout = 2000;
		/// <summary>
		/// Extra attempts made after the first request fails.
		/// </summary>
		private int m_nMaxRetries = 2;

		private int m_nStatus = -1;

		public CDrvUSBIO()
		{


		}

		public bool Init()
		{

			bool bSuccess = false;

			
			bool bResult = this.InitDevice();
			if (bResult == true)
			{
				bSuccess = true;
			}

			return bSuccess;
		}

		/// <summary>
		/// Both steps run even when the reset fails; the result is false if either step reports a
		/// nonzero status or the device is not ready.
		/// </summary>
		public bool ResetAndSetConfiguration()
		{
			bool bSuccess = false;
			if (this.m_bDeviceReady == true)
			{
				bSuccess = true;
				m_USBIODevice.ResetDevice(out m_nStatus);
				if (m_nStatus != 0)
				{
					Console.WriteLine(this.m_USBIODevice.ErrorText(this.m_nStatus));
					bSuccess = false;
				}
 
				m_USBIODevice.SetConfiguration(0, out m_nStatus);
				if (m_nStatus != 0)
				{
					Console.WriteLine(this.m_USBIODevice.ErrorText(this.m_nStatus));
					bSuccess = false;
				}
			}
			return bSuccess;
		}
		

		/// <summary>
		/// Statuses from unbinding and unconfiguring are not checked; the method always returns
		/// true.
		/// </summary>
		public bool Close()
		{
			bool bResult = false;
			// unbind, deconfigure, close
			this.m_USBIODevice.Unbind(out this.m_nStatus);
			this.m_USBIODevice.UnconfigureDevice(out this.m_nStatus);
			this.m_USBIODevice.CloseDevice();
			this.m_bDeviceReady = false;
			bResult = true;
			return bResult;
		}

		public bool isConnected()
		{
			return this.m_bDeviceReady;
		}
		public bool SendSimpleVendorRequestWrite(int nVendorrequest)
		{	
			return VendorRequestWrite(nVendorrequest,0,0);  

		}

		public bool SendSimpleVendorRequestRead(int nVendorrequest, ref byte[] bBuffer)
		{	
			// Requests as many bytes as the buffer holds, so buffers longer than 9 bytes are
			// refused.
			return VendorRequestRead(nVendorrequest,0,0, bBuffer.Length, ref bBuffer);
		}

		#region VendorRequests
		public bool VendorRequestRead(int nVendorrequest, int nValue, int nIndex, int nBytestoRead, ref byte[] ReadArray)  
		{	
			//The cSetup.SetupPacket has fix size which must match the hardware setting

			bool bSuccess = false;


			int nRetries = this.m_nMaxRetries;
			Array arrReadout = Array.CreateInstance(typeof(Byte), this.m_nMaxVendorBuffer); 


			int nBufferSize = nBytestoRead;
			// Returns before touching ReadArray, so here and when the device is not ready the
			// caller's buffer keeps its old contents.
			if (nBytestoRead > this.m_nMaxVendorBuffer)
			{
				return false;
			}
			if (m_bDeviceReady == true)
			{				
				m_USBIODevice.ClassOrVendorInRequest(ref arrReadout, ref nBufferSize, 0, 2, 0, 0, nVendorrequest, nValue, nIndex, out this.m_nStatus);
				while ((m_nStatus != 0) && (nRetries > 0))
				{
					// For this one status code, ClearFeature is sent before the retry.
					if (m_nStatus == -536870908)
						m_USBIODevice.ClearFeature(0, 0, 0, out this.m_nStatus);
					m_USBIODevice.ClassOrVendorInRequest(ref arrReadout, ref nBufferSize, 0, 2, 0, 0, nVendorrequest, nValue, nIndex, out this.m_nStatus); 
					nRetries--;
				}
		
				if ((m_nStatus == 0) && (nRetries > 0))
				{
					for (int i = 0; i < nBytestoRead; ++i) 
					{
						// ReadArray must hold at least nBytestoRead entries.
						ReadArray[i] = (Byte)arrReadout.GetValue(i);
					}
					bSuccess = true;
				}
				else	// error fill buffer with 0x2A
				{					
					for (int i = 0; i < nBytestoRead; ++i) 
					{
						ReadArray[i] = 0x2A;
					}
				}
			}
			return bSuccess;
		} 


		#endregion


		#region VendorRequests
		public bool VendorRequestWrite(int nVendorrequest, int nValue, int nIndex)  
		{	
			bool bSuccess = false;
			int nRetries = this.m_nMaxRetries;

			// The write sends a zero-filled buffer of the full vendor size; only the request,
			// value and index carry data.
			Array sendArray = Array.CreateInstance(typeof(Byte), this.m_nMaxVendorBuffer);

			if (m_bDeviceReady == true)
			{
			
				m_USBIODevice.ClassOrVendorOutRequest(ref sendArray, 0, 2, 0, 0, nVendorrequest, nValue, nIndex, out this.m_nStatus);
				while ((m_nStatus != 0) && (nRetries > 0))
				{
					if (m_nStatus == -536870908)
						m_USBIODevice.ClearFeature(0, 0, 0, out this.m_nStatus);
				
						m_USBIODevice.ClassOrVendorOutRequest(ref sendArray, 0, 2, 0, 0, nVendorrequest, nValue, nIndex, out this.m_nStatus); 
					nRetries--;
				}

				if ((m_nStatus == 0) && (nRetries > 0))
				{
					bSuccess = true;
				}

			}
			return bSuccess;
		} 

		#endregion


		public string getLastError()
		{
			 
			  return m_USBIODevice.ErrorText(m_nStatus);
		
		}

		/// <summary>
		/// Opens only device index 0, even when several are found; with none found it returns false
		/// without opening anything.
		/// </summary>
		private bool InitDevice()
		{

			int nAvailableDevices = -1;
			bool bResult = false;
			
			// Enumerate devices.
			m_USBIODevice.EnumerateDevices(sUSBIOKey, out nAvailableDevices);

			
			// Open the device instance.  Device instances are enumerated in zero-based index as they are conducted on the USB cable.
			if (nAvailableDevices > 0)
			{

				m_USBIODevice.OpenDevice(0, out this.m_nStatus);
				
				// Clear and set each device configuration.
				if ((m_nStatus == 0) && (m_nStatus != -536866811))
				{
					m_USBIODevice.DeviceOptions = 1;
					m_USBIODevice.DeviceRequestTimeout = m_nMaxTransferTimeout;

					// As an example for AlrinorBigV4, the essential USB endpoint configuration data is as follows:

					// Interface/Alt.Set. 0, Endpoint Address 0x02, transfer type 2 (bulk), maximum packet size = 64, IN (0x80/device -> host; 0x00/host -> device)
				
					this.m_USBIODevice.AddInterface(0, 0, m_nMaxTransferSize, out this.m_nStatus);
					// On failure the device is closed and the ready flag stays false.
					if (this.m_nStatus != 0)
					{
						Console.WriteLine(m_USBIODevice.ErrorText(this.m_nStatus));
						this.m_USBIODevice.CloseDevice();
						bResult = false;
						return bResult;
					}
					this.m_USBIODevice.SetConfiguration(0, out this.m_nStatus);
                    // Besides zero, one specific nonzero status from SetConfiguration is accepted
                    // as success.
                    if (m_nStatus != 0 && m_nStatus != -536866811)
                    {
                        Console.WriteLine(m_USBIODevice.ErrorText(this.m_nStatus));
                        this.m_USBIODevice.CloseDevice();
                        bResult = false;
                        return bResult;
                    }
					this.m_bDeviceReady = true;
					bResult = true;
						
				}
			}
			return bResult;
		}	
	}
}
