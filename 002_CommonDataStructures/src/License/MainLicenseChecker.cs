/*
 * Keeps a process-wide record of whether the main license passes, along with the names found in
 * unexpired key files. Init builds the single instance; its constructor runs one check and
 * subscribes to license-change messages that trigger further checks. Check and HasLicenseKey read
 * the stored results and return false before Init or after Exit. Each check scans the key files
 * and, on hardware-dongle systems, decrypts a stored block with the base license and compares it
 * with an expected block. It then updates the validity flag, building message-box messages when
 * the state changes.
 */
using System;
using System.Collections.Generic;
using CommonDataStructures.MessageNotification;
using TaldeVel;
using ResLibrary;
using SoftwarePatterns;
using System.Xml;
using System.Globalization;

namespace CommonDataStructures.License
{
   public class MainLicenseChecker : IDisposable
   {
      private static MainLicenseChecker m_Instance = null;
      /// <summary>
      /// Counts pending check passes. It is -1 before any run, set to 1 by the constructor, raised
      /// by each change message and lowered at the end of CheckLicense; the loops run while it is
      /// above 0.
      /// </summary>
      private int m_LicenseCheckingCnt = -1;
      /// <summary>
      /// Starts true, so a free version, where the constructor returns before checking, reports
      /// Check as true once Init has run.
      /// </summary>
      private bool m_LicenseValid = true;
      private LMSLicense m_License = null;
      private LMSLicense m_LicenseAF6000E = null;
      /// <summary>
      /// Filled by CheckKeys. Each pass appends without clearing, so a name can appear more than
      /// once, which Contains does not mind.
      /// </summary>
      private List<string> m_LicenseKeys = new List<string>();

      //****************************************************************************************************
      //****************************************************************************************************

      public static void Init()
      {
         if (m_Instance == null)
         {
            m_Instance = new MainLicenseChecker();
         }
      }
      //****************************************************************************************************
      public static void Exit()
      {
         if (m_Instance != null )
         {
            m_Instance.Dispose();
         }
         // Cleared even when already null, so a later Init builds a fresh instance.
         m_Instance = null;
      }

      public static bool HasLicenseKey(string Name)
      {
         if (m_Instance == null)
         {
            return false;
         }
         return m_Instance.m_LicenseKeys.Contains(Name);        
      }

      public static bool Check()
      {
         if (m_Instance == null)
         {
            return false;
         }
         return m_Instance.Private_Check();
      }

      private bool Private_Check()
      {
         return m_LicenseValid;
      }

      private MainLicenseChecker()
      {
         if (LicenseHelper.IsFreeVersion)
         {
            return;
         }

         PostMessage_LicenseChanged.GetHandler().Event += OnLicense_Changed;
         m_LicenseCheckingCnt = 1;//change the refresh amount to 1 because of connection problems of the casetta
         while (m_LicenseCheckingCnt > 0)
         {
           CheckLicense();
         }
      }

      ~MainLicenseChecker()
      {
         try
         {
            Dispose(false);
         }
         catch { }
      }

      void OnLicense_Changed(object source, PostMessageArgs Args)
      {
         if (LicenseHelper.IsFreeVersion)
         {
            return;
         }

         // A count above 1 means a loop is already running further up the call stack, and that
         // loop performs the extra pass. Example: at count 0, an event raises it to 1 and starts
         // the loop. A second event during that pass raises it to 2 and returns. The pass then
         // lowers it to 1, so the loop runs once more and ends at 0.
         m_LicenseCheckingCnt++;
         if (m_LicenseCheckingCnt > 1)
         {
            return;
         }
         while (m_LicenseCheckingCnt > 0)
         {
            CheckLicense();
         }
      }

      private void CheckKeys()
      {
         try
         {
            LicenseHelper licenseHelper = new LicenseHelper();
            LicenseLiveTimeChecker licenseLiveTimeChecker = LicenseLiveTimeChecker.Instance();
            UInt32 [] arrSerialNumbers;
            licenseLiveTimeChecker.GetSerialNumbers(out arrSerialNumbers);

            string strPath = AppEnvironment.GetExePath();
            // Key files are read only from a Licenses folder beside the executable; without that
            // folder, no names are added.
            strPath += "\\Licenses";
            if (!System.IO.Directory.Exists(strPath))
            {
               return;
            }

            string[] arrFiles = System.IO.Directory.GetFiles(strPath, "*.key");

            // append 0 as search serial number
            uint[] arrSerSearch = new UInt32[arrSerialNumbers.Length + 1];
            for (int nSerIndex = 0; nSerIndex < arrSerialNumbers.Length; nSerIndex++ )
            {
               arrSerSearch[nSerIndex] = arrSerialNumbers[nSerIndex];
            }
            arrSerSearch[arrSerialNumbers.Length] = 0;

            // Every file is tried with every serial number and finally with 0, so a file that
            // reads under several of them adds its name several times.
            for (int nFile = 0; nFile < arrFiles.Length; nFile++)
            {
               string strFile = arrFiles[nFile];

               for (int nSerIndex = 0; nSerIndex < arrSerSearch.Length; nSerIndex++)
               {
                  // A failure for one file and serial number is swallowed, so the remaining
                  // combinations are still tried.
                  try
                  {
                     string strLicense = licenseHelper.ReadDemoLicense(strFile, 10000, arrSerSearch[nSerIndex]);

                     // A position below 1 rejects both text without the word (-1) and text that
                     // starts with it at position 0; a document opening with "<License" has it at
                     // 1 and passes.
                     if (strLicense.IndexOf("License", 0) < 1)
                     {
                        continue;
                     }

                     XmlDocument xmlDocument = new XmlDocument();
                     // With no resolver, loading does not fetch external entities or DTDs.
                     xmlDocument.XmlResolver = null;
                     xmlDocument.LoadXml(strLicense);
                     XmlElement rootNode = xmlDocument.DocumentElement;
                     if (rootNode.Name == "License")
                     {
                        // The date is parsed with a fixed en-US culture and compared with local
                        // time; only keys whose date is still ahead are recorded.
                        DateTime expirationDate = DateTime.Parse(rootNode.GetAttribute("Date"), new CultureInfo("en-US", false));
                        if (DateTime.Now < expirationDate)
                        {
                           m_LicenseKeys.Add(rootNode.GetAttribute("Name"));
                        }
                     }
                  }
                  catch
                  { }
               }
            }

         }
         catch (Exception ex)
         {
            DebugTracer tracer = new DebugTracer();
            tracer.Write(ex);
            tracer.Trace();
         }
      }
      
      /// <summary>
      /// Check if a license is available
      /// </summary>
      private void CheckLicense()
      {
         try
         {
            if (LicenseHelper.IsFreeVersion)
            {
               return;
            }

            CheckKeys();

            DebugTracer tracer = new DebugTracer();
            // Each license object is looked up once and reused on later passes.
            if (m_License == null)
            {
               m_License = LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense);
            }
            if (m_LicenseAF6000E == null)
            {
               m_LicenseAF6000E = LMSLicense.GetCachedLicense(ProductCodes.LASAFAF6000E);
            }
            byte[] bufferSource = 
            { 100, 97, 110, 110, 32, 112, 97, 99, 107, 116, 101, 32, 101, 115, 32, 105, 110, 32, 115, 101, 105, 110, 101, 114, 32, 
               87, 117, 116, 32, 100, 101, 110, 32, 108, 105, 110, 107, 101, 110, 32, 70, 117, 115, 115, 32, 109, 105, 116, 32, 98, 101, 
               105, 100, 101, 110, 32, 72, 97, 101, 110, 100, 101, 110, 32, 117, 110, 100, 32, 114, 105, 115, 115, 32, 115, 105, 99, 104, 
               32, 115, 101, 108, 98, 115, 116, 32, 109, 105, 116, 116, 101, 110, 32, 105, 110, 122, 119, 101, 105 }; //"dann packte es in seiner Wut den linken Fuss mit beiden Haenden und riss sich selbst mittem in zwei" as binary data
            tracer.WriteAsArray("abBufferSource", bufferSource);                        

            byte[] arBuffer = new byte[bufferSource.Length];
            arBuffer.Initialize();
            byte[] backuppedBuffer = { 7, 194, 16, 41, 205, 118, 156, 119, 190, 178, 240, 78, 168, 221, 103, 199, 48, 16, 159, 101,
                                                  92, 189, 097, 253, 157, 145, 113, 16, 154, 166, 205, 87, 79, 175, 171, 210, 253,
                                                  106, 33, 45, 100, 79, 143, 144, 40, 224, 165, 24, 2, 250, 204, 199, 255, 197, 5,
                                                  140, 194, 204, 215, 175, 211, 76, 74, 112, 159, 107, 180, 163, 120, 29, 23, 158,
                                                  125, 205, 22, 18, 148, 132, 103, 37, 150, 106, 56, 92, 12, 209, 208, 134, 58, 89,
                                                  90, 116, 156, 20, 149, 144, 112, 83 };

            // The stored block is copied into a working buffer, so Decrypt changes the copy in
            // place and the table stays intact for the next pass.
            System.Array.Copy(backuppedBuffer, arBuffer, backuppedBuffer.Length);
            bool bFunctionLicenseInvalid = false;

            // Without a hardware dongle, the comparison is skipped and the result flag stays
            // false, so the pass takes the failing branch below.
            if (LMSLicense.IsHardwareDongle)
            {
               if (m_License.Decrypt(0, arBuffer, 0))
               {
                  bFunctionLicenseInvalid = true;
                  bool bEquals = bufferSource.Length == arBuffer.Length;
                  // The loop stops at the first differing byte. Any difference, or a failed
                  // Decrypt, leaves the check failing.
                  for (int nPos = 0; nPos < bufferSource.Length && bEquals != false; nPos++)
                  {
                     bEquals = bufferSource[nPos] == arBuffer[nPos];
                     if (!bEquals)
                     {
                        String strDecryptedString = ResObj.Instance.GetString("ID_MainLicenseChecker_DecryptedString");
                        bFunctionLicenseInvalid = false;
                     }
                  }
               }
               else
               {
                  bFunctionLicenseInvalid = false;
                  String sError = m_License.GetLastError();
               }
            }

            if (bFunctionLicenseInvalid)
            {
               // A pass after a failed state builds a message-box message; a pass from an already
               // valid state stays silent.
               if (!m_LicenseValid)
               {
                  // 1 switch from error into normal mode => show Dialog
                  SendMessage_ShowMessageBox sendMessage = new SendMessage_ShowMessageBox(
                     ResObj.Instance.GetString("ID_MainLicenseChecker_MessageBox1"), "",
                     MessageConfirmationAction.OK, MessageIcon.None);
               }
               m_LicenseValid = true;
            }
            else
            {
               if(m_LicenseValid)
               {
                  // A failing pass keeps a valid state while the AF6000E license is valid. Once
                  // the state is invalid, only a passing check restores it.
                  if(!m_LicenseAF6000E.IsValid())//if af6000 license is still valid, nothing to do
                  {
                     m_LicenseValid = false;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            DebugTracer tracer = new DebugTracer();
            tracer.Write(ex);
            tracer.Trace();
            
            // On an exception, the message is built only on the transition from valid, and the
            // state then becomes invalid.
            if (m_LicenseValid)
            {
               SendMessage_ShowMessageBox sendMessageBox = new SendMessage_ShowMessageBox(
                  ResObj.Instance.GetString("ID_MainLicenseChecker_MessageBox3") + " " + ex.Message, "",
                  MessageConfirmationAction.OK, MessageIcon.None);
            }
            m_LicenseValid = false;
         }
         // Placed after the try block, so an exception still lowers the count and the calling loop
         // can finish.
         m_LicenseCheckingCnt--;
      }//End CheckLicense

      public void Dispose()
      {
         this.Dispose(true);
         // Disposal has already unsubscribed, so the finalizer is no longer needed.
         GC.SuppressFinalize(this);
      }

      private void Dispose(bool bDisposing)
      {
         // The finalizer passes false, so that path does nothing.
         if (bDisposing)
         {
            PostMessage_LicenseChanged.GetHandler().Event -= OnLicense_Changed;
            m_License = null;
         }
      }
   }//End class MainLicenseChecker 
}//End namespace
