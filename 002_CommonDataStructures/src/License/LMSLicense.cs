/*
 * Wraps CodeMeter access to one licensed product. The static firm code chooses between a hardware
 * and a software dongle and is read on every access, so SetDongleType must run before instances
 * are created; until then it is zero. Create opens a handle and proves the box works by encrypting
 * a test block, and a non-null handle is what IsValid reports. Each instance subscribes to the
 * LicenseLiveTimeChecker change event and reacquires its handle in Reset when it fires. Dispose
 * releases the handle and unsubscribes. Encrypt, Decrypt, IsValid and Reset lock on the instance.
 */
using System;
using System.Diagnostics;
using SoftwarePatterns;
using CodeMeter;
using ResLibrary;

namespace CommonDataStructures.License
{
	public class LMSLicense : IDisposable
	{
		/// <summary>
		/// Zero until SetDongleType is called; Access and GetBoxTime pass it to CmAccess as the
		/// firm code.
		/// </summary>
		private static uint m_firmCode = 0;
		private static uint m_firmCodeHardwareDongel = 100059; 
		private static uint m_firmCodeSoftwareDongel = 5000066;
		private HCMSysEntry m_hcmse = null;
		private Api m_cm;
		private uint m_ProductCode; 
                
		public static void SetDongleType(bool bHardware)
		{
			if (bHardware)
			{
				m_firmCode = m_firmCodeHardwareDongel;
			}
			else
			{
				m_firmCode = m_firmCodeSoftwareDongel;
			}				
		}

		public static uint firmCode
		{
			get
			{
				return m_firmCode;
			}
		}

		public static uint firmCodeHardware
		{
			get
			{
				return m_firmCodeHardwareDongel;
			}
		}

		public static uint firmCodeSoftware
		{
			get
			{
				return m_firmCodeSoftwareDongel;
			}
		}

		/// <summary>
		/// Also false while SetDongleType has not been called, because the firm code is then still
		/// zero.
		/// </summary>
		public static bool IsHardwareDongle
		{
			get
			{
				return m_firmCode == m_firmCodeHardwareDongel;
			}
		}

		/// <summary>
		/// Delegates to the LicenseLiveTimeChecker singleton instead of constructing a new license.
		/// </summary>
		public static LMSLicense GetCachedLicense(uint productCode)
		{
			return LicenseLiveTimeChecker.Instance().GetLicense(productCode);
		}
		public static LMSLicense GetCachedLicense(ProductCodes productCode)
		{
			return LicenseLiveTimeChecker.Instance().GetLicense(productCode);
		}

		string m_LastError = "";

		public LMSLicense(uint productCode)
		{
			Create(productCode);
		}
		public LMSLicense(ProductCodes productCode)
		{
			Create((uint)productCode);
		}
		/// <summary>
		/// The finalizer passes false, and Dispose(false) releases nothing, so the handle and the
		/// event subscription are freed only by an explicit Dispose.
		/// </summary>
		~LMSLicense()
		{
			try
			{
				Dispose(false);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Does nothing without a handle; the version returned by the call is discarded.
		/// </summary>
		public void PerodicCheck()
		{
			if (m_hcmse == null)
			{
				return;
			}
			m_cm.CmGetVersionNet(m_hcmse);
		}

		/// <summary>
		/// Exceptions are traced and swallowed, so construction never throws from here. In the free
		/// version it returns before creating the Api or subscribing, which leaves m_cm null, so
		/// IsValid is false and GetBoxTime returns false.
		/// </summary>
		private void Create(uint productCode)
		{
			try
			{
				m_ProductCode = productCode;
				if (LicenseHelper.IsFreeVersion)
				{
					return;
				}
				m_cm = new Api();
				Access();

				// The singleton's event holds a reference to this instance until Dispose removes
				// the handler.
				LicenseLiveTimeChecker.Instance().LicenseChanged +=new LicenseLiveTimeChecker.LicenseChangedHandler(LMSLicense_LicenseChanged);
			}
			catch (Exception ex)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(ex);
				dt.Trace();
			}
		}

		private void Access()
		{
			if (LicenseHelper.IsFreeVersion)
			{
				m_hcmse = null;
				return;
			}
			HiResTimer m_Timer = new HiResTimer();

			CmAccess access = new CmAccess();
			// The passive option is ORed into the control flags; the firm code and the product
			// code select the license entry.
			access.Ctrl |= CmAccess.Option.ePassive;
			access.FirmCode = firmCode;
			access.ProductCode = m_ProductCode;

			m_hcmse = m_cm.CmAccess(LicenseHelper.WantedAccessOption, access);
			if (m_hcmse == null)
			{
				m_LastError = m_cm.CmGetLastErrorText();
			}
			else
			{
				byte[] encrBlock ={0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 						   
									 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 
                                     0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10};
				uint crc = 0; 
				// A handle alone is not accepted: the test encryption must also succeed. Otherwise
				// the handle is released and m_LastError gets the localized
				// ID_LMSLicense_StickNotWorking text.
				if (! Encrypt(0, encrBlock, ref crc))
				{
					// license access works, but box does not work
					m_cm.CmRelease(m_hcmse);
					m_hcmse = null;
					m_LastError = ResObj.Instance.GetString("ID_LMSLicense_StickNotWorking");
				}
			}

			// From here on the box time is only read and traced; m_hcmse is not changed again.
			if (m_hcmse == null)
			{
				return;
			}
			double a = m_Timer.CurrentTime();
			m_Timer.Start();
			// used *** Date *** sind genutzt um die Speicherzeit des Dongels zu überprüfen.
			// Die CertifiedTime ist aber leider nicht mehr angebracht wie vielleicht geplant war
			// als das System EOL wird mit der CertifiedTime alle Kameras sofort als Fehlerhaft
			// markiert.

			CmBoxTime[] BoxTime = (CmBoxTime[])m_cm.CmGetInfo(m_hcmse, CmGetInfoOption.eBoxTime);
			if(BoxTime != null && BoxTime.Length > 0)
			{
				DateTime ExpiredTime, CurrSystemTime, CurrBoxTime;
				CurrSystemTime = new DateTime(BoxTime[0].SystemTime.Year, BoxTime[0].SystemTime.Month, BoxTime[0].SystemTime.Day,
					BoxTime[0].SystemTime.Hours, BoxTime[0].SystemTime.Minutes, BoxTime[0].SystemTime.Seconds);
				CurrBoxTime = new DateTime(BoxTime[0].BoxTime.Year, BoxTime[0].BoxTime.Month , BoxTime[0].BoxTime.Day, 
					BoxTime[0].BoxTime.Hours , BoxTime[0].BoxTime.Minutes, BoxTime[0].BoxTime.Seconds);
				ExpiredTime = new DateTime(BoxTime[0].CertifiedTime.Year, BoxTime[0].CertifiedTime.Month , BoxTime[0].CertifiedTime.Day, 
					BoxTime[0].CertifiedTime.Hours , BoxTime[0].CertifiedTime.Minutes, BoxTime[0].CertifiedTime.Seconds);

				try
				{
					// AddMonths throws ArgumentException when the result leaves the DateTime
					// range, and that case is ignored.
					ExpiredTime = ExpiredTime.AddMonths(12);
				}
				catch(ArgumentException)
				{
				}
				double b= m_Timer.CurrentTime();

				Trace.WriteLine("Access: " + a + " Check: " + b);
			}

		}

		/// <summary>
		/// Validity means only that a handle is held; it is not checked against the box again here.
		/// </summary>
		public bool IsValid()
		{
			lock(this)
			{
				if (m_hcmse == null)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Uses the cached license for the product, not a new access.
		/// </summary>
		public static bool IsValid(ProductCodes productCode)
		{
			return LMSLicense.GetCachedLicense(productCode).IsValid();
		}

		public string GetLastError()
		{
			return m_LastError;
		}

		/// <summary>
		/// CRC is an output: it is reset to zero and, on success, set from the box's result.
		/// </summary>
		public bool Encrypt(uint EncryptionCode, byte[] DataBuffer, ref uint CRC)
		{
			lock (this)
			{
				return Crypt(EncryptionCode, DataBuffer, true, ref CRC);
			}
		}

		/// <summary>
		/// CRC is an input here and is handed to the box in BaseCrypt.Crc.
		/// </summary>
		public bool Decrypt(uint EncryptionCode, byte[] DataBuffer, uint CRC)
		{
			lock (this)
			{
				return Crypt(EncryptionCode, DataBuffer, false, ref CRC);
			}
		}

		/// <summary>
		/// Returns false with no new error text when no handle is held. It returns false with the
		/// CodeMeter error text when CmCrypt returns zero.
		/// </summary>
		private bool Crypt(uint EncryptionCode, byte[] DataBuffer, bool bEncrypt, ref uint CRC)
		{
			HiResTimer m_Timer = new HiResTimer();
			if (m_hcmse == null)
			{
				return false;
			}
			CmCrypt cmCrypt;
			cmCrypt = new CmCrypt();
			cmCrypt.BaseCrypt.Ctrl = 0;
			if (bEncrypt)
			{
				cmCrypt.BaseCrypt.Ctrl |= CmBaseCrypt.Option.eEncryptBufferWithSC;
			}
			cmCrypt.BaseCrypt.EncryptionCode = EncryptionCode;
			cmCrypt.BaseCrypt.EncryptionCodeOptions = 0x20000000;
			CmCryptOption dwCrOptions = CmCryptOption.eAutoKey;
			if (bEncrypt)
			{
				dwCrOptions |= CmCryptOption.eStreamCipherEncrypt;
			}
			else
			{
				dwCrOptions |= CmCryptOption.eStreamCipherDecrypt;
			}

			if (bEncrypt)
			{
				CRC = 0;
			}
			else
			{
				cmCrypt.BaseCrypt.Crc = CRC;
			}

			int r = m_cm.CmCrypt(m_hcmse, dwCrOptions, ref cmCrypt, DataBuffer);
			if (r == 0)
			{
				m_LastError = m_cm.CmGetLastErrorText();
				// old behavior, do not throw exception
				return false;
			}
			if (bEncrypt)
			{
				CRC = cmCrypt.BaseCrypt.Crc;
			}
			double b= m_Timer.CurrentTime();
			Trace.WriteLine("Crypt Time: " + b);
			return true;

		}

		/// <summary>
		/// Validity is compared before and after Reset, so the counter in the event arguments
		/// counts only licenses whose state actually flipped.
		/// </summary>
		private void LMSLicense_LicenseChanged(object sender,LicenseLiveTimeChecker.EventArgsLicenseChanged e)
		{
			bool wasValidOld = this.IsValid();
			this.Reset();
			if (wasValidOld != this.IsValid())
			{	// if state has changed increment counter
				e.ChangeCounter++;
			}
		}

		/// <summary>
		/// Releases any handle, builds a fresh Api and repeats the full Access, including the test
		/// encryption. Access locks again through Encrypt, which is allowed because Monitor locks
		/// are reentrant on the same thread.
		/// </summary>
		public void Reset()
		{
			lock(this)
			{
				if (m_hcmse != null)
				{
					m_cm.CmRelease(m_hcmse);
				}
				m_hcmse = null;
				m_cm = new Api();
				Access();
			}
		}

		/// <summary>
		/// Opens its own access into m_hcmse and repeats the test encryption before it reads the
		/// box clock, and only the date part is returned. BoxDateTime stays DateTime.Now on every
		/// path that returns false.
		/// </summary>
		public bool GetBoxTime(out DateTime BoxDateTime)
		{
			BoxDateTime = DateTime.Now;
			if (m_cm == null)
			{
				return false;
			}
			CmAccess access = new CmAccess();
			access.Ctrl |= CmAccess.Option.ePassive;
			access.FirmCode = firmCode;
			access.ProductCode = m_ProductCode;
			m_hcmse = m_cm.CmAccess(LicenseHelper.WantedAccessOption, access);
			if (m_hcmse == null)
			{
				return false;
			}

			byte[] encrBlock ={0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 
								  0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 
								  0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10};
			uint crc = 0; 
			if (! Encrypt(0, encrBlock, ref crc))
			{
				// license access works, but box does not work
				m_cm.CmRelease(m_hcmse);
				m_hcmse = null;
				m_LastError = ResObj.Instance.GetString("ID_LMSLicense_StickNotWorking");
				return false;
			}

			CmBoxTime[] BoxTime = (CmBoxTime[])m_cm.CmGetInfo(m_hcmse, CmGetInfoOption.eBoxTime);
			BoxDateTime = new DateTime(BoxTime[0].BoxTime.Year, BoxTime[0].BoxTime.Month , BoxTime[0].BoxTime.Day);

			return true;
		}

		/// <summary>
		/// Standard dispose pattern: SuppressFinalize skips the finalizer once resources have been
		/// released.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				// Removing a newly created delegate works because delegate equality compares
				// target and method.
				LicenseLiveTimeChecker.Instance().LicenseChanged -= new LicenseLiveTimeChecker.LicenseChangedHandler(LMSLicense_LicenseChanged);
				try
				{
					if (m_hcmse != null)
					{
						m_cm.CmRelease(m_hcmse);
					}
					m_hcmse = null;
				}
				catch(Exception ex)
				{
					DebugTracer dt = new DebugTracer();
					dt.Write(ex);
					dt.Trace();
				}
			}
		}
	}
}
