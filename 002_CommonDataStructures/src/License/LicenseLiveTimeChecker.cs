/*
 * Watches CodeMeter licenses through one instance, which Init creates and Exit disposes. Create
 * probes for a hardware stick to choose hardware or software dongles. It then lists the sticks and
 * their licenses and starts two threads. BuildLicenses waits for a base license, registers the
 * product codes and checks each registered license periodically. ThreadProc reacts to CodeMeter
 * stick events by raising LicenseChanged. Licenses are cached per product code in
 * m_ProductToLicenseTable, and every access locks that table. Dispose stops both threads and
 * disposes each cached license. In the free version the Api object is never created and the stick
 * methods return early.
 */
using System;
using System.Collections;
using System.Threading;
using System.IO;


using SoftwarePatterns;
using CodeMeter;
using ResLibrary;

namespace CommonDataStructures.License
{
	/// <summary>
	/// Summary description for LicenseLiveTimeChecker.
	/// </summary>
	public class LicenseLiveTimeChecker : IDisposable
	{
		#region Members

		public delegate void LicenseChangedHandler(object sender, EventArgsLicenseChanged e) ;
		/// <summary>
		/// The custom add and remove take the instance lock, so subscribers can change while
		/// ThreadProc raises the event.
		/// </summary>
		public event LicenseChangedHandler LicenseChanged
		{
			add
			{
				lock (this) { m_LicenseChanged += value; }
			}
			remove
			{
				lock (this) { m_LicenseChanged -= value; }
			}
		}
		event LicenseChangedHandler m_LicenseChanged;


		/// <summary>
		/// Init assigns this before calling Create, so the instance stays set even when Create
		/// throws inside Init.
		/// </summary>
		static LicenseLiveTimeChecker m_Instance;

		Thread m_ThreadBuildBaseLicenses;
		Thread m_Thread;
		/// <summary>
		/// ThreadProc signals this after handling each stick event; Create waits on it for at most
		/// 200 ms.
		/// </summary>
		ManualResetEvent m_ThreadFirstLoop = new ManualResetEvent(false);

		Hashtable m_ProductCodeTable = new Hashtable();
		/// <summary>
		/// Set under the instance lock once the first stick listing is done; ThreadProc traces
		/// events only after that.
		/// </summary>
		bool m_bInitalized = false;
		/// <summary>
		/// Set by Dispose; AddLicenses reads it, and ThreadProc reads it around CmCheckEvents.
		/// </summary>
		bool m_bShutDown = false;

		/// <summary>
		/// Maps a product code, as uint, to its single LMSLicense; every read and write locks this
		/// table.
		/// </summary>
		Hashtable m_ProductToLicenseTable = new Hashtable();

		/// <summary>
		/// Dispose signals this; the 100 ms waits in BuildLicenses set its pace and also serve as
		/// its stop signal.
		/// </summary>
		ManualResetEvent m_EventShutDown = new ManualResetEvent (false);


		#endregion

		#region LicenseLiveTimeChecker

		private LicenseLiveTimeChecker()
		{
			if (! LicenseHelper.IsFreeVersion)
			{
				m_cm = new Api();
			}
		}
		
		void Create()
		{
			if (LicenseHelper.IsFreeVersion)
			{
				return;
			}

			HCMSysEntry Stick = null;
			CmAccess AccessAbilities = null;

			// Asks for the hardware firm code with product code 0; a non-null handle means a
			// hardware stick answered, and SetDongleType is told which kind to use.
			AccessAbilities = new CmAccess();
			AccessAbilities.Ctrl = CmAccess.Option.CM_ACCESS_CONVENIENT;
			AccessAbilities.ProductCode = 0;
			AccessAbilities.FirmCode = LMSLicense.firmCodeHardware;
			Stick = m_cm.CmAccess(LicenseHelper.WantedAccessOption, AccessAbilities);
			bool UseHardware = (Stick != null);
			LMSLicense.SetDongleType(UseHardware);

			DebugTracer T = new DebugTracer();
			if (UseHardware)
			{
				T.WriteLine("Use of Hartdware Dongel(s) only.");
			}
			else
			{
				T.WriteLine("Use of Software Dongel(s) only.");
			}

			// The first listing runs under the lock that ThreadProc takes before tracing, and
			// m_bInitalized turns true only after the listing.
			lock (this)
			{
				CreateProductCodeTable(true);
				m_bInitalized = true;
			}
			m_ThreadBuildBaseLicenses = new Thread(new ThreadStart(this.BuildLicenses));
			m_ThreadBuildBaseLicenses.Start();
            m_Thread = new Thread(new ThreadStart(this.ThreadProc));
            m_Thread.Start();

			// Gives the event thread up to 200 ms; Create returns after the timeout even if no
			// event has arrived.
			m_ThreadFirstLoop.WaitOne(200, false);
		}



		public StickExpirationInfo[] ExpiredStickInfo
		{
			get
			{
				// Returns a copy of every expiration record gathered so far; records from repeated
				// CreateProductCodeTable calls accumulate.
				return (StickExpirationInfo[])m_ExpiredSticks.ToArray(typeof(StickExpirationInfo));
			}
		}

		public static LicenseLiveTimeChecker Instance()
		{
			return m_Instance;
		}

		/// <summary>
		/// Builds the instance only once; exceptions are traced and swallowed, so Init does not
		/// tell the caller whether it succeeded.
		/// </summary>
		public static void Init()
		{
			if (null == m_Instance)
			{
				try
				{
					m_Instance = new LicenseLiveTimeChecker();
					m_Instance.Create();
				}
				catch (Exception exc)
				{
					DebugTracer T = new DebugTracer();
					T.Write(exc);
					T.Trace();
				}
			}
		}

		public static void Exit()
		{
			// Disposing and then clearing the instance lets a later Init build a fresh one.
			if (m_Instance != null)
			{
				m_Instance.Dispose();
			}
			m_Instance = null;
		}

		public LMSLicense GetLicense(uint ProductCode)
		{
			LMSLicense lic;
			// Creates an LMSLicense for an unknown code, so each code maps to one shared object;
			// the reentrant lock lets BuildLicenses call this while it already holds the table.
			lock (m_ProductToLicenseTable)
			{
				if (!m_ProductToLicenseTable.Contains(ProductCode))
				{
					m_ProductToLicenseTable.Add (ProductCode, new LMSLicense(ProductCode));
				}
				lic = (LMSLicense)m_ProductToLicenseTable[ProductCode];
			}
			return lic;
		}		

		public LMSLicense GetLicense(ProductCodes ProductCode)
		{
			return GetLicense ((uint)ProductCode);
		}

		void AddLicenses(ProductCodes ProductCode)
		{
			// Registers a code without returning it, and does nothing once Dispose has set
			// m_bShutDown.
			if (!m_bShutDown)
			{
				LMSLicense lic;
				lock (m_ProductToLicenseTable)
				{
					if (!m_ProductToLicenseTable.Contains((uint)ProductCode))
					{
						lic = new LMSLicense((uint)ProductCode);
						m_ProductToLicenseTable.Add ((uint)ProductCode, lic);
					}
				}
			}
		}



		void BuildLicenses()
		{
			try
			{
				int count;
				LMSLicense lic;
				LMSLicense lic6eBase;
				// Retries while neither base license is valid. count runs from 0 to 5, so there
				// are at most six one-second sleeps, each followed by a Reset. The table lock is
				// held throughout, so GetLicense calls on other threads wait.
				lock (m_ProductToLicenseTable)
				{
					count = 0;
					lic = GetLicense(ProductCodes.LASAFBaseLicense);
					lic6eBase = GetLicense(ProductCodes.LASAFAF6000E);
					while ((!lic.IsValid() && !lic6eBase.IsValid()) && count <= 5)
					{
						Thread.Sleep(1000);
						lic.Reset();
						lic6eBase.Reset();
						count++;
					}
				}

				// Registration puts these codes into the periodic loop below, which checks only
				// codes already in the table.
				AddLicenses (ProductCodes.LASAFAcquisition);
				AddLicenses (ProductCodes.LASAFLiveDataMode);
				AddLicenses (ProductCodes.LASAF3D);
				AddLicenses (ProductCodes.LASAFColocalization);
				AddLicenses (ProductCodes.LASAFDyeFinder);
				AddLicenses (ProductCodes.LASAFDeconvolution);
				AddLicenses (ProductCodes.LASAFFRET);
				AddLicenses (ProductCodes.LASAFFRAP);
				AddLicenses (ProductCodes.LASAFMotionSpy);
				AddLicenses (ProductCodes.LASAFElectrophysiology);
				AddLicenses (ProductCodes.LASAFEFIC);
				AddLicenses (ProductCodes.LASAFCameraConfocalSwitch);
				AddLicenses (ProductCodes.LASAFWellPlateScreening);
				AddLicenses (ProductCodes.LASAF_SMD_FCS);
				AddLicenses (ProductCodes.LASAF_SMD_FLIM);
				AddLicenses (ProductCodes.LASAFGIST);
				AddLicenses (ProductCodes.LASAFAF6000EUpgrade);
				AddLicenses (ProductCodes.LASAFSingleRegularMatrix);
				AddLicenses (ProductCodes.LASAFSingleMosaicFixSize);


				// Walks every ProductCodes value again and again, calling PerodicCheck for the
				// registered ones. After each value, registered or not, it waits 100 ms, so a pass
				// over N values takes at least N×100 ms. It returns as soon as Dispose signals.
				while (true)
				{
					Type licenseType = typeof (ProductCodes);
					foreach (uint ProductCode in Enum.GetValues (licenseType))
					{
						lock (m_ProductToLicenseTable)
						{
							if (m_ProductToLicenseTable.Contains (ProductCode))
							{
								lic = (LMSLicense)m_ProductToLicenseTable[ProductCode];
								lic.PerodicCheck();
							}
						}
						if (m_EventShutDown.WaitOne(100, false))
						{
							return;
						}
					}
				}
			}
			catch (Exception exc)
			{
				// An abort from Dispose returns quietly; any other exception is traced and ends
				// the thread.
				if (exc is System.Threading.ThreadAbortException)
				{
					// This is here on purpose. Nobody can become mad, because up seems to be unavoidable!
					return;
				}
				DebugTracer T = new DebugTracer();
				T.Write (exc);
				T.Trace();
			}
		}


		void ThreadProc()
		{
			uint codes;
			try
			{

				DebugTracer T2;

				while (true)
				{
					// Asks CodeMeter to report stick removal, stick insertion or entry changes.
					codes = (uint)CmCheckEventsOption.CE_BOXREMOVED | 
					          (uint)CmCheckEventsOption.CE_BOXADDED | 
					          (uint)CmCheckEventsOption.CE_ENTRYMODIFIED;

					if (m_bShutDown)
					{
						return;
					}
					// Shutdown is checked on both sides of the call, so a Dispose during the call
					// stops the loop before LicenseChanged is raised.
					uint ret = (uint)m_cm.CmCheckEvents((CmCheckEventsOption)codes);
					if (m_bShutDown)
					{
						return;
					}
					
					if (ret != 0) // 0 means error
					{
						lock (this)
						{
							T2 = new DebugTracer();
							if (m_bInitalized)
							{
							// These exact comparisons match only a single flag; any other non-zero
							// value, including combined flags, gets the generic trace.
							if (ret == (uint)CmCheckEventsOption.CE_BOXREMOVED)
							{
								string sTrace = "CM_CE_BOXREMOVED (0x0001) checks if a CmStick is removed from the local computer. License event: {0} ";
								DebugSystem.Trace(sTrace, ret);
								T2.Write(sTrace, ret);
							}
							else if (ret == (uint) CmCheckEventsOption.CE_BOXADDED)
							{
								string sTrace = "CM_CE_BOXADDED  0x0004)checks if a CmStick is plugged in to the local computer. License event: {0} ";
								DebugSystem.Trace(sTrace, ret);
								T2.Write(sTrace, ret);
							}
							else if (ret == (uint) CmCheckEventsOption.CE_ENTRYMODIFIED)
							{
								string sTrace = "CM_CE_BOXADDED  0x0004)(0x0020) checks if a CmStick Entry is added, updated or deleted in a connected CmStick. {0} License event: ";
								DebugSystem.Trace(sTrace, ret);
								T2.Write(sTrace, ret);
							}
							else
							{
								string sTrace = "License event: {0} ";
								DebugSystem.Trace(sTrace, ret);
								T2.Write(sTrace, ret);
							}

							T2.Trace();
							}
						}

						int count = 0;
						bool bChanged = false;


						// Runs up to five rounds, one second apart, each with fresh event args,
						// and goes on while handlers leave ChangeCounter above zero. For example,
						// counters 3, 1 and 0 break at count 2, with bChanged true. If all five
						// rounds report changes, count ends at 5.
						for (; count<5; count++)
						{
                            EventArgsLicenseChanged e = new EventArgsLicenseChanged();

							if (m_LicenseChanged != null)
							{
								m_LicenseChanged (this, e);
							}

							if (e.ChangeCounter <= 0)
							{
								break;
							}
							else
							{
								bChanged = true;
							}

							Thread.Sleep (1000);
						}

						// The message is posted only if some round reported a change; with no
						// subscribers, nothing is posted.
						if (bChanged)
						{
							DebugTracer TrackTrace = new DebugTracer();
							TrackTrace.Write ("License Changed. Count: {0}", count);
							TrackTrace.Trace();

							PostMessage_LicenseChanged PostMessageBox = new PostMessage_LicenseChanged();
							PostMessageBox.Fire();
						}
					}
					else
					{
						// A zero result is traced and ends the loop, so the thread sees no later
						// stick events.
						T2 = new DebugTracer();
						T2.Write ("Error on CmCheckEvents! Last Error: " + m_cm.CmGetLastErrorText());
						T2.Trace();
						break;
					}
					// Set after every handled event; only the first one matters for the wait in
					// Create.
					m_ThreadFirstLoop.Set();
				}
			}
			catch (Exception exc)
			{
				if (exc is System.Threading.ThreadAbortException)
				{
					// This is here on purpose. Nobody can become mad, because up seems to be unavoidable!
					return;
				}
				DebugTracer T = new DebugTracer();
				T.Write (exc);
				T.Trace();
			}
		}


		public string CreateLicenseString ()
		{
            if (LicenseHelper.IsFreeVersion)
            {
                return "";
            }

			// The localized error text is fetched first and is returned if building the listing
			// throws.
			string ret = ResObj.Instance.GetString ("ID_LicenseLiveTimeChecker_ErrorMsg");
			try
			{
				ret = CreateProductCodeTable(false);
			}
			catch (Exception exc)
			{
				DebugTracer T = new DebugTracer();
				T.Write (exc);
				T.Trace();
			}
			return ret;
		}




        private void CreateBoxListing()
        {
            if (LicenseHelper.IsFreeVersion)
            {
                return;
            }

            DebugTracer T = new DebugTracer();

            HCMSysEntry Stick = null;
            // Subsystem access with no firm code, used only to list the connected sticks.
            CmAccess AccessAbilities = new CmAccess();
            AccessAbilities.Ctrl = CmAccess.Option.CM_ACCESS_SUBSYSTEM;
            Stick = m_cm.CmAccess(LicenseHelper.WantedAccessOption, AccessAbilities);

            if (null == Stick)
            {
                T.WriteLine("CreateBoxListing - CmAccess():" + m_cm.CmGetLastErrorText());
                T.Trace();
                return;
            }

            // Stores the stick list that CreateProductCodeTable and GetSerialNumbers read.
            m_currentBoxInfo = m_cm.CmGetBoxes(Stick, 0);

            if (m_currentBoxInfo.Length == 0)
            {
                // An empty list is an error only when the last error is not BOX_NOT_FOUND; the
                // handle is then released and the exception reaches the caller, whose catch in
                // Init or CreateLicenseString traces it.
                if (cmGeneralErrors.CMERROR_BOX_NOT_FOUND != (cmGeneralErrors)m_cm.CmGetLastErrorCode())
                {
                    string sError = "CmGetBoxes(): " + m_cm.CmGetLastErrorText();
                    m_cm.CmRelease(Stick);
                    throw new Exception (sError);
                }
            }

            if (!m_cm.CmRelease(Stick))
            {
                T.WriteLine("CreateBoxListing - CmAccess():" + m_cm.CmGetLastErrorText());
                T.Trace();
            }

            // Having no sticks is only traced; m_currentBoxInfo stays an empty array.
            if (m_currentBoxInfo.Length == 0)
            {
                T.WriteLine("CreateBoxListing - No CodeMeter Stick found");
                T.Trace();
            }
        }



		/// <summary>
		/// Builds the listing text of each stick's licenses and records sticks whose licenses
		/// expire within 28 days. With bVerbose it also prints the stick clocks, includes the two
		/// product codes that are otherwise skipped, adds each product code, and writes the text to
		/// the trace. The text is returned in both modes.
		/// </summary>
		string CreateProductCodeTable(bool bVerbose)
		{
            if (LicenseHelper.IsFreeVersion)
            {
                return "";
            }

            CreateBoxListing();

			DebugTracer T = new DebugTracer();

            if (bVerbose)
            {
                T.WriteLine("Analyse CM Sticks");
            }

            if (null == m_currentBoxInfo)
            {
                T.WriteLine("No Box Info...");
                T.Trace();
                return "";
            }

            for (int ii = 0; ii < m_currentBoxInfo.Length; ii++)
            {
                CmBoxEntry[] aBoxEntry = null;
                object[] entries = null;
                HCMSysEntry Stick = null;

                if (ii > 0)
                {
                    // An empty line separates the output of consecutive sticks.
                    T.WriteLine("");
                }

                CmAccess AccessAbilities = null;

                AccessAbilities = new CmAccess();
                AccessAbilities.Ctrl = CmAccess.Option.CM_ACCESS_CONVENIENT;
                AccessAbilities.FirmCode = LMSLicense.firmCode;
                AccessAbilities.ProductCode = 0;
                AccessAbilities.BoxInfo = m_currentBoxInfo[ii];

                // Access limited to this stick and firm code; if it fails, aBoxEntry stays null
                // and the stick is skipped without output.
                Stick = m_cm.CmAccess(LicenseHelper.WantedAccessOption, AccessAbilities);

                if (null != Stick)
                {
                    aBoxEntry = m_cm.CmGetBoxContents(Stick, CmGetBoxContentsOption.CM_BOXCONTENTS_CONTENTS, LMSLicense.firmCode, m_currentBoxInfo[ii]);
                }

                if (aBoxEntry != null)
                {
                    T.WriteLine("CM_Stick SerialNumber: " + AccessAbilities.BoxInfo.SerialNumber);

                    CmBoxTime[] aBoxTime = (CmBoxTime[])m_cm.CmGetInfo(Stick, CmGetInfoOption.CM_GINFO_TIME);
                    // Released right after the clocks are read; handles for single licenses are
                    // opened separately below. A stick whose clock read fails is skipped.
                    m_cm.CmRelease(Stick);
                    if (aBoxTime.Length == 0)
                    {
                        T.WriteLine("Error: " + m_cm.CmGetLastErrorText());
                        continue;
                    }

                    if (bVerbose)
                    {
                        try
                        {
                            T.WriteLine("    The current time clocks are:");

                            // Only the first time record is used; the DateTime constructor throws
                            // ArgumentException for out-of-range fields, and the catch skips the
                            // rest of that stick.
                            DateTime System_t = new DateTime((int)aBoxTime[0].SystemTime.Year, (int)aBoxTime[0].SystemTime.Month, (int)aBoxTime[0].SystemTime.Day, (int)aBoxTime[0].SystemTime.Hours, (int)aBoxTime[0].SystemTime.Minutes, (int)aBoxTime[0].SystemTime.Seconds);
                            T.WriteLine("      System time:    {0} {1}", System_t.ToShortDateString(), System_t.ToLongTimeString());

                            DateTime Box_t = new DateTime((int)aBoxTime[0].BoxTime.Year, (int)aBoxTime[0].BoxTime.Month, (int)aBoxTime[0].BoxTime.Day, (int)aBoxTime[0].BoxTime.Hours, (int)aBoxTime[0].BoxTime.Minutes, (int)aBoxTime[0].BoxTime.Seconds);
                            T.WriteLine("      CM-Stick time:  {0} {1}", Box_t.ToShortDateString(), Box_t.ToLongTimeString());

                            DateTime Cert_t = new DateTime((int)aBoxTime[0].CertifiedTime.Year, (int)aBoxTime[0].CertifiedTime.Month, (int)aBoxTime[0].CertifiedTime.Day, (int)aBoxTime[0].CertifiedTime.Hours, (int)aBoxTime[0].CertifiedTime.Minutes, (int)aBoxTime[0].CertifiedTime.Seconds);
                            T.WriteLine("      Certified time: {0} {1}", Cert_t.ToShortDateString(), Cert_t.ToLongTimeString());
                        }
                        catch (System.ArgumentException)
                        {
                            T.WriteLine("Time is not correct");
                            continue;
                        }
                    }

                    StickExpirationInfo info;
                    // SerialNumber 0 means no license on this stick has been warned yet; the first
                    // warning overwrites the 5-day NextDate.
                    info.SerialNumber = 0;
                    info.NextDate = new TimeSpan (5, 0, 0, 0);

                    for (int i=0; i<aBoxEntry.Length; i++)
					{
                        if (aBoxEntry[i].FirmCode == LMSLicense.firmCode)
                        {
                            // The non-verbose listing leaves out the two codes named here; the
                            // verbose listing shows them.
                            if (bVerbose || ((aBoxEntry[i].ProductCode != (uint)ProductCodes.LASAFAF6000E) && (aBoxEntry[i].ProductCode != (uint)ProductCodes.LASAFAF6000EUpgrade)))
                            {
                                T.Write(" License: ");

                                AccessAbilities = new CmAccess();
                                // Force access to this one product, whose entry data is read next.
                                AccessAbilities.Ctrl = CmAccess.Option.CM_ACCESS_FORCE;
                                AccessAbilities.FirmCode = LMSLicense.firmCode;
                                AccessAbilities.ProductCode = aBoxEntry[i].ProductCode;
                                AccessAbilities.BoxInfo = m_currentBoxInfo[ii];

                                HCMSysEntry MyLicense = m_cm.CmAccess(LicenseHelper.WantedAccessOption, AccessAbilities);
                                if (null == MyLicense)
                                {
                                    T.WriteLine("Error: " + m_cm.CmGetLastErrorText());
                                    continue;
                                }

                                entries = m_cm.CmGetInfo(MyLicense, CmGetInfoOption.CM_GINFO_ENTRYDATA);

                                string sTemp = " ";
                                foreach (CmEntryData entry in entries)
                                {
                                    // Entries with Ctrl 1024 are added as text: DataLen characters
                                    // taken from every second byte of Data, so a DataLen of 3
                                    // reads bytes 0, 2 and 4.
                                    if (1024 == entry.Ctrl)
                                    {
                                        System.Text.StringBuilder str = new System.Text.StringBuilder((int)entry.DataLen);

                                        int i1;
                                        for (i1 = 0; i1 < entry.DataLen; i1++)
                                        {
                                            str.Append((char)entry.Data[i1 * 2]);
                                        }

                                        sTemp = sTemp + str;
                                    }
                                }

                                if (sTemp.Length == 0)
                                {
                                    sTemp = "Unknown Product Name";
                                }

                                uint NumDays = 0;

                                // Only licenses whose expiration year is non-zero get an
                                // expiration date added.
                                if (aBoxEntry[i].ExpirationTime.Year != 0 || NumDays != 0)
                                {
                                    sTemp = sTemp + "  " + ResObj.Instance.GetString("ID_LicenseLiveTimeChecker_ExpirationTime");

                                    DateTime ExpirationTime;

                                    if (NumDays != 0)
                                    {
                                        ExpirationTime = DateTime.Now;
                                        ExpirationTime = ExpirationTime.Add (new TimeSpan((int)NumDays, 0, 0, 0, 0));
                                    }
                                    else
                                    {
                                        // Expiration time
                                        ExpirationTime = new DateTime((int)aBoxEntry[i].ExpirationTime.Year, (int)aBoxEntry[i].ExpirationTime.Month, (int)aBoxEntry[i].ExpirationTime.Day, (int)aBoxEntry[i].ExpirationTime.Hours, (int)aBoxEntry[i].ExpirationTime.Minutes, (int)aBoxEntry[i].ExpirationTime.Seconds);
                                    }
                                    sTemp += ExpirationTime.ToString();

                                    // Example: an expiry 10 days away gives 10 ≤ 28, so the
                                    // warning is added. The first warned license sets this stick's
                                    // serial, and later ones only lower NextDate, so expiries of
                                    // 20 and then 10 days leave 10 days.
                                    TimeSpan TS = ExpirationTime.Subtract (DateTime.Now);
                                    if (TS.TotalDays <= 28)
                                    {
                                        sTemp = sTemp + " (" + ResObj.Instance.GetString ("ID_STRING_Warning") + ")";
                                        if (info.SerialNumber == 0)
                                        {
                                            // AccessAbilities here is the per-license request,
                                            // whose BoxInfo is the current stick.
                                            info.SerialNumber = AccessAbilities.BoxInfo.SerialNumber;
                                            info.NextDate = TS;
                                        }
                                        else
                                        {
                                            if (TS < info.NextDate)
                                            {
                                                info.NextDate = TS;
                                            }
                                        }
                                    }
                                }

                                if (bVerbose)
                                {
                                    sTemp = sTemp
                                        + " (" + aBoxEntry[i].ProductCode.ToString() + ")";
                                }

                                T.WriteLine(sTemp);

                                m_cm.CmRelease(MyLicense);
                            }
                        }
                    }

					// One record is kept per stick that has at least one warned license.
					if (info.SerialNumber != 0)
					{
						m_ExpiredSticks.Add (info);
					}

                }
            }

        	string sRet = T.CurrentString;
            // Only the verbose mode writes the text to the trace; both modes return it.
            if (bVerbose)
            {
                T.Trace();
            }
            return sRet;
        }


        public uint GetSerialNumbers(out uint[] SerialNumbers)
        {
            // Refills the stick list and returns the serial numbers in the out array, with their
            // count as the result; the free version or a missing list gives an empty array and 0.
            SerialNumbers = new uint[0];

            if (LicenseHelper.IsFreeVersion)
            {
                return 0;
            }

            uint [] aSerialNumbers = new uint [10];

            CreateBoxListing();

            DebugTracer T = new DebugTracer();

            if (null == m_currentBoxInfo)
            {
                return 0;
            }

            uint nIndex = 0;

            for (int ii = 0; ii < m_currentBoxInfo.Length; ii++)
            {
                HCMSysEntry Stick = null;

                CmAccess AccessAbilities = null;

                AccessAbilities = new CmAccess();
                AccessAbilities.Ctrl = CmAccess.Option.CM_ACCESS_CONVENIENT;
                AccessAbilities.FirmCode = LMSLicense.firmCode;
                AccessAbilities.ProductCode = 0;
                AccessAbilities.BoxInfo = m_currentBoxInfo[ii];

                Stick = m_cm.CmAccess(LicenseHelper.WantedAccessOption, AccessAbilities);
                // The serial number is taken from the listed box info.
                aSerialNumbers[nIndex++] = AccessAbilities.BoxInfo.SerialNumber;
            }
            // Copies the first nIndex serials into an array of exactly that size.
            SerialNumbers = new uint[nIndex];
            for (int i=0; i<nIndex; i++)
            {
                SerialNumbers[i] = aSerialNumbers[i];
            }
            return nIndex;
        }

        #endregion

        #region Data

        CmBoxInfo[] m_currentBoxInfo;
        /// <summary>
        /// One record per stick with a license expiring within 28 days; NextDate holds the shortest
        /// remaining time found.
        /// </summary>
        public struct StickExpirationInfo
        {
            public uint SerialNumber;
            public TimeSpan NextDate;
        };

		/// <summary>
		/// Each CreateProductCodeTable call appends to this; nothing here clears it.
		/// </summary>
		ArrayList m_ExpiredSticks = new ArrayList();

		/// <summary>
		/// Object for CodeMeter-CM-API
		/// </summary>
		private Api m_cm;
        #endregion

        /// <summary>
        /// ChangeCounter starts at 0; ThreadProc raises the event again while a handler leaves it
        /// above zero.
        /// </summary>
        public class EventArgsLicenseChanged
        {
            public int ChangeCounter = 0;
        }


		#region IDisposable Members

		public void Dispose()
		{
			// The flag and event are set before the join, so BuildLicenses leaves its wait loop.
			// It gets 5 seconds and is then aborted. The free version skips this because that
			// thread is never created there.
			m_bShutDown = true;
			m_EventShutDown.Set();

			if (! LicenseHelper.IsFreeVersion)
			{
				if (!m_ThreadBuildBaseLicenses.Join(5000))
				{
					m_ThreadBuildBaseLicenses.Abort();
				}
			}

			lock (m_ProductToLicenseTable)
			{
				// Each license is disposed under the table lock, and the table is then cleared, so
				// a later GetLicense would create new objects.
				foreach (LMSLicense license in m_ProductToLicenseTable.Values)
				{
					license.Dispose();
				}
			}

			m_ProductToLicenseTable.Clear();

			// The event thread is not joined; it is aborted if still alive, and its abort handler
			// returns quietly.
			if (m_Thread != null)
			{
				if (m_Thread.IsAlive)
				{
					m_Thread.Abort();
				}
			}
		}

		#endregion
	}
}
