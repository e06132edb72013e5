/*
 * Runs an RF power check on every AOTF whose name IsCTIDriver accepts, driven through the base
 * module's Init, Start, Backup, Restore and Deinit steps. Init checks the firmware version, loads
 * the device list that every later step reads, saves the shutter states and closes all shutters;
 * Deinit writes the saved states back. Start sweeps each channel over a frequency range, stores
 * one ADC difference per step, judges each value against a dBm threshold, writes all results to an
 * XML file and reports the verdict and text to remote care. Backup and Restore read and reapply
 * each channel's frequency, DAC and power, keyed by AOTF port.
 */
using System;
using System.Collections;
using System.Xml;

using ObraDex.Debug;
using ObraDex.Global.Enums;
using ObraDex.Global.Environment;
using ObraDex.HWInterface;

namespace ObraDex.DiagModules
{
	/// <summary>
	/// Holds one device's sweep result: one inner ArrayList of int ADC differences per channel, in
	/// channel order, plus a pass flag that stays false until CheckPowerforSpec sets it.
	/// </summary>
	internal class CAOTFPowerTestResult
	{
		bool			m_bPassed;
		ArrayList       m_alADCValues;				//ArrayList of Arraylists with ADC Values
		CAOTFDeviceInfoStructure m_AOTFdevice;


		public CAOTFDeviceInfoStructure AOTFdevice
		{
			get { return m_AOTFdevice; }
			set { m_AOTFdevice = value; }
		}
	

		public ArrayList alADCValues
		{
			get { return m_alADCValues; }
			set { m_alADCValues = value; }
		}
			
		public bool bPassed
		{
			get { return m_bPassed; }
			set { m_bPassed = value; }
		}

		/// <summary>
		/// The outer index equals the channel number only because AOTFPowerTest adds channels from
		/// 0 upward, one call per channel.
		/// </summary>
		public void AddChannelADCValues(ArrayList alChannelADCValues)
		{
			m_alADCValues.Add(alChannelADCValues);		//Add Arraylist with Pow values for the couresponding Channel
		}

		public CAOTFPowerTestResult()
		{
			m_alADCValues = new ArrayList(8);
			m_bPassed = false;
			m_AOTFdevice= null;
		}
	}


	/// <summary>
	/// One channel's frequency, power and DAC as read from firmware by BackupAOTFSetting and
	/// written back by RestoreAOTFSetting.
	/// </summary>
	class CAOTFSetting
	{
		private int m_nFrequency;
		private int m_nPower;
		private int m_nDAC;

		public int nDAC
		{
			get { return m_nDAC; }
			set { m_nDAC = value; }
		}
		public int nPower
		{
			get { return m_nPower; }
			set { m_nPower = value; }
		}
		public int nFrequency
		{
			get { return m_nFrequency; }
			set { m_nFrequency = value; }
		}
		
		public CAOTFSetting()
		{
			m_nDAC = 0;
			m_nFrequency = 0;
			m_nPower = 0;
		}
	}

	/// <summary>
	/// Summary description for DiagModuleAOTFPower.
	/// </summary>
	public class CDiagModuleAOTFPower : CBasicDiagModule
	{
		private ArrayList m_AOTFDevices;
		/// <summary>
		/// Lowest firmware version Init accepts; Init rejects any version at or below 35.
		/// </summary>
		private int m_nSupportedVersion = 36;
		private ArrayList m_alShutter = CLCSFunctionCodes.GetFunctionCodes(CCanSubModule.SubModuleType.eShutter);
		private ArrayList m_alShutterStates = new ArrayList();
		private ArrayList m_alADCTestResults = new ArrayList(8);
		/// <summary>
		/// AOTFPowerTest and CheckPowerforSpec both walk this same range to store and then look up
		/// ADC values, so the lists line up with frequencies only while both use these fields; 80
		/// to 150 in steps of 7 gives 11 points: 80, 87, …, 143, 150.
		/// </summary>
		private int m_FminMHz = 80;
		private int m_FmaxMHz = 150;
		private int m_FStepSizeMHz = 7;
		private int m_nPowerValue = 16383;
		/// <summary>
		/// The reading taken at the reference DAC level is subtracted from the reading at this
		/// level.
		/// </summary>
		private int m_nDACValue = 12000;
		private int m_nDACValueRef = 1000;
		/// <summary>
		/// Backup fills this with eight lists indexed by AOTF port, so a device's nAOTFPort must be
		/// 0 to 7 to be stored or restored.
		/// </summary>
		private ArrayList m_alAOTFSettings = new ArrayList();

		public CDiagModuleAOTFPower(string sName)
		{
			this.sDiagModuleName = sName;
		}

		protected override bool Init()
		{
			bool bRetValue = false;
			CDiagModuleStatus status = base.getDiagStatus();
			// Status starts at eError and is raised to eSuccess only after the device list loads.
			status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
			status.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;
			int FWversion = CAppEnvironment.GetInstance().GetFWVersion();
			if (FWversion <= (this.m_nSupportedVersion - 1))
			{
				status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eWrongFW;

                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, "Wrong FW Version: " + FWversion);
                bRetValue = false;
                return bRetValue;
			}

            this.m_AOTFDevices = CAOTFDeviceInfo.GetInstance().GetDeviceInfo();
			if (this.m_AOTFDevices != null)
			{
				// States are read before the shutters close, and Deinit pairs them back with
				// m_alShutter by list position.
				this.m_alShutterStates = GetShutterStates(this.m_alShutter);//save ShutterState for restore
				CloseAllShutters(this.m_alShutter);
				CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, DateTime.Now, "found" + this.m_AOTFDevices.Count + " AOxxs" );
				status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
				bRetValue = true;
			}
			else
			{
                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, "No AOTFs found");
			}
			return bRetValue;
			
		}

		protected override bool Deinit()
		{

			bool bRetValue = false;
			CDiagModuleStatus status = base.getDiagStatus();
			status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			status.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eDeInit;
			SetShutterStates(this.m_alShutter, this.m_alShutterStates);
			bRetValue = true;

			return bRetValue;
		}

		protected override bool Start()
		{
			bool bRetValue = false;
			ArrayList alPowerTestResults = new ArrayList();
			CDiagModuleStatus status = base.getDiagStatus();
			status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
			status.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;

			//Perform the AOTFPowerTest on every CTIDriver(means every AOTFPort)
			foreach (CAOTFDeviceInfoStructure AOTFDevice in this.m_AOTFDevices)
			{
				// If no device qualifies, the result list stays empty, the verdict loop below
				// never runs, and Start returns false with status still eError.
				if (CAOTFIDs.IsCTIDriver(AOTFDevice.sName))
				{
					CAOTFPowerTestResult TestResult = new CAOTFPowerTestResult();
					TestResult = AOTFPowerTest(AOTFDevice);
					string LogText = "AOTFPowerTest on " + AOTFDevice.sName + "Result: " + TestResult.bPassed.ToString();
					CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, DateTime.Now, LogText);
					alPowerTestResults.Add(TestResult);

				}
			}
		
			string LogFilePath = CAppEnvironment.GetInstance().GetObraDexUploadPath();
			string Filename = ".\\AOTFPower.xml";
			// The file is written before the verdict is computed; the same path is sent to remote
			// care later if the check fails and alarms are enabled.
			this.ExporttoXml(alPowerTestResults, LogFilePath + Filename);

			string TestResultString = string.Empty;
			string TestResultDetails = string.Empty;
			bool bFirstTest = true;
			// Status and bRetValue show success only when every device in the list has passed.
			foreach(CAOTFPowerTestResult PowerTestResult in alPowerTestResults)
			{
				if (!bFirstTest)
				{
					TestResultString += ", ";
					TestResultDetails += ", ";
				}
				string resultString = (PowerTestResult.bPassed) ? "Passed" : "Failed";
				TestResultString += PowerTestResult.AOTFdevice.sName + "=" + resultString;

				// Once one device fails, bRetValue is false, so every later device also takes the
				// else branch; results Passed, Failed, Passed end as eError and false.
				if (PowerTestResult.bPassed && (bFirstTest || bRetValue))
				{
					status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
					TestResultDetails = " ";
					bRetValue = true;
				}
				else
				{
					status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
					TestResultDetails = "See uploaded File";
					bRetValue = false;
				}
				bFirstTest = false;

			}

			// The file and the alarm are sent only when alarms are enabled and the final status is
			// eError; the two data items below are sent in every case.
			if (this.bAlarmEnabled)
				if (status.ErrorCode.eDiagError == CDiagError.eDiagErrorCode.eError)	// Business Logic
				{
					this.SendFiletoRemoteCare(LogFilePath + Filename);
					string ProcessorInformation = "AOTFPower";
					string Description = "DiagModule AOTFPower failed";
					this.SendAlarmtoRemoteCare(ProcessorInformation, Description);	// Alarm: DiagModule AOTFPower failed	
				}

			this.SendDataItemtoRemoteCare(TCSLIB.ERemoteCareDataItemID.eRemoteCareDataItemDiagAOTFTestResult, TestResultString);
			this.SendDataItemtoRemoteCare(TCSLIB.ERemoteCareDataItemID.eRemoteCareDataItemDiagAOTFTestComments, TestResultDetails);

	
			return bRetValue;
		}

		protected override bool Stop()
		{
			return true;
		}

		protected override bool Backup()
		{
			bool bRetValue = false;
			CDiagModuleStatus Status = base.getDiagStatus();
			Status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
			Status.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;

			if (this.m_AOTFDevices != null) 
			{
				// Clearing first makes a repeated Backup replace earlier snapshots instead of
				// adding to them.
				this.m_alAOTFSettings.Clear();
				#region prepare an array list for backup of up to eight AOTFs
				for (int i=0; i < 8; i++)
				{
					ArrayList alAOTFSetting = new ArrayList();
					this.m_alAOTFSettings.Add(alAOTFSetting);
				}
				#endregion

			
				foreach (CAOTFDeviceInfoStructure AOTFDevice in this.m_AOTFDevices) 
				{
					if (CAOTFIDs.IsCTIDriver(AOTFDevice.sName)) 
					{
						bRetValue = this.BackupAOTFSetting(AOTFDevice, this.m_alAOTFSettings);
						if (!bRetValue)
							break;
					}	
					// Status becomes eSuccess after each device not stopped by the break, skipped
					// non-CTI devices included; bRetValue stays false when no CTI device exists.
					Status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
				}
			}
			return bRetValue;
			
		}

		protected override bool Restore()
		{
			bool bRetValue = false;
			CDiagModuleStatus Status = base.getDiagStatus();
			Status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
			Status.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;

			if (this.m_AOTFDevices != null)
			{
				foreach (CAOTFDeviceInfoStructure AOTFDevice in this.m_AOTFDevices)
				{
					if (CAOTFIDs.IsCTIDriver(AOTFDevice.sName)) 
					{
						// Reads the lists Backup filled; if Backup never ran, the index lookup
						// throws inside RestoreAOTFSetting and its catch returns false.
						bRetValue = this.RestoreAOTFSetting(AOTFDevice, this.m_alAOTFSettings);
						if (!bRetValue)
							break;
					}	
					Status.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
				}
		
			}
			return bRetValue;
		}

		protected override void OnFinished(DiagModuleFinishedEventArgs e)
		{
			base.OnFinished (e);
		}

		private CAOTFPowerTestResult AOTFPowerTest(CAOTFDeviceInfoStructure AOTFDevice)
		{
			CAOTFPowerTestResult aotfpowerTestResult = new CAOTFPowerTestResult();
			aotfpowerTestResult.AOTFdevice = AOTFDevice;
			// Every channel starts at zero frequency, power and DAC, so only the channel under
			// test is driven.
			SetAOTFToZero(AOTFDevice);

			SetBlanking(AOTFDevice, CEnums.eBlankingMode.eAOTFBlanking_LightOn);
			

			for (int nChannel = 0; nChannel < AOTFDevice.nChannels; nChannel++)
			{
				ArrayList alADCChannelValues = new ArrayList();
				CFirmwareInterface.SetAotfPower(AOTFDevice.nAOTFPort, nChannel, this.m_nPowerValue);

				for (int nFRequency = this.m_FminMHz; nFRequency <= this.m_FmaxMHz; nFRequency += this.m_FStepSizeMHz)
				{
				    // The firmware takes the frequency in Hz, so 80 MHz is sent as 80000000.
				    CFirmwareInterface.SetAotfFreq(AOTFDevice.nAOTFPort, nChannel, nFRequency * 1000000);
					CFirmwareInterface.SetAotfDAC(AOTFDevice.nAOTFPort, nChannel, this.m_nDACValue);
					// ADC input 0 is read for every channel, once at each DAC level.
					int nDiagOut = CFirmwareInterface.GetCTIGetDiagADC(AOTFDevice.nAOTFPort, 0);
				    CFirmwareInterface.SetAotfDAC(AOTFDevice.nAOTFPort, nChannel, this.m_nDACValueRef);
					int nDiagOutdb = CFirmwareInterface.GetCTIGetDiagADC(AOTFDevice.nAOTFPort, 0);

					// For example, 2500 at the measurement level and 1200 at the reference store
					// 1300; a reference reading of 900 stores 0 whatever the difference, which
					// converts to -1.1 dBm and fails the spec.
					int ADC = nDiagOut - nDiagOutdb;
					if(nDiagOutdb < 1000)
					{
						ADC = 0;
					}

					alADCChannelValues.Add(ADC);

				}
				aotfpowerTestResult.AddChannelADCValues(alADCChannelValues);
				// Zeroing after each channel leaves the next channel starting from a quiet device.
				SetAOTFToZero(AOTFDevice);
			}
			//Stop the tuning and the power on the AOTFs
			
			SetBlanking(AOTFDevice, CEnums.eBlankingMode.eAOTFBlanking_Automatic);
			// The pass flag is set only after every channel's full sweep is stored.
			CheckPowerforSpec(aotfpowerTestResult);
			return aotfpowerTestResult;
		}

		private void ExporttoXml(ArrayList alTestResults, string sFileName)
		{
			XmlDocument Document = new XmlDocument();
			XmlNode RootNode;
			XmlNode ModuleNode;
			XmlNode ChannelsNode;
			XmlNode ChannelNode;
			XmlNode ResultNode;
			
			string sAllADC = string.Empty;



			// Any exception from creating the directory through saving is swallowed, so Start goes
			// on and sends the same path whether or not the file was written.
			try
			{
				string sPath = System.IO.Path.GetDirectoryName(sFileName);	// read Path from Filename
				if (!System.IO.Directory.Exists(sPath))						// if Path does not exist
				{
					System.IO.Directory.CreateDirectory(sPath);				// then create Path
				}

				// The writer produces only the root element and its attributes; Close ends the
				// element and the file, which XmlDocument then loads to append the device nodes.
				System.Xml.XmlTextWriter XmlWriter = 
					new System.Xml.XmlTextWriter(sFileName, System.Text.UTF8Encoding.UTF8);

				#region construct xml attributes
				XmlWriter.Formatting = Formatting.Indented;
				XmlWriter.Indentation = 2;
				XmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8' standalone='yes'");
				XmlWriter.WriteStartElement("AOTFPower");

				DateTime date = DateTime.Now;
				string dt = date.Year.ToString("0000") + "-"
						+ date.Month.ToString("00") + "-" 
						+ date.Day.ToString("00");

				// Parts are not zero-padded, so 9:05:03 is written as 9:5:3, and the offset suffix
				// is fixed.
				string tm = date.TimeOfDay.Hours.ToString() + ":" + date.TimeOfDay.Minutes.ToString() + ":" + date.TimeOfDay.Seconds.ToString();
				XmlWriter.WriteAttributeString("time", dt + "T" + tm + "+0100");
				XmlWriter.WriteAttributeString("FStart", this.m_FminMHz.ToString());
				XmlWriter.WriteAttributeString("FStop", this.m_FmaxMHz.ToString());
				XmlWriter.WriteAttributeString("FStep", this.m_FStepSizeMHz.ToString());
				
				XmlWriter.Close();
				#endregion

				Document.Load(sFileName);
				
				// Add Module
				RootNode	= Document.SelectSingleNode("AOTFPower");

				foreach(CAOTFPowerTestResult PowerTestResult in alTestResults)
				{
					// A name such as "A B(C)" becomes "A-B(C)", then "A-B-C)", then "A-B-C" once
					// the trailing ')' is trimmed.
					String Name = PowerTestResult.AOTFdevice.sName.Replace(' ', '-'); // Replace Space by '-'
					Name = Name.Replace('(', '-');;
					Name = Name.Trim(')');										// remove leading and trailing ')'

					ModuleNode	= Document.CreateElement(Name);

					ResultNode= Document.CreateElement("Result");				// add Node for (AOTF) Passed		
					ResultNode.InnerText = PowerTestResult.bPassed.ToString();	// set value	
					ModuleNode.AppendChild(ResultNode);							// attach to ModuleNode

					ChannelsNode = Document.CreateElement("Channels");			// add Node for Channels (e.g. 3)
					ModuleNode.AppendChild(ChannelsNode);						// attach to ModuleNode

					// Add Channel i
					for (int Channel = 0; Channel < PowerTestResult.alADCValues.Count; ++Channel)
					{
						sAllADC = string.Empty;
						ChannelNode = Document.CreateElement("Channel" + Channel.ToString());

						ArrayList R1 = ((ArrayList) PowerTestResult.alADCValues[Channel]); 
						// Every value, including the last, is followed by a comma, e.g.
						// "900,950,".
						for (int i = 0, ii = R1.Count; i < ii; ++i)
						sAllADC += R1[i].ToString() + ",";// komma beachten
						
						ChannelNode.InnerText = sAllADC;
						ChannelsNode.AppendChild(ChannelNode);					// attach to ChannelsNode
					}

					RootNode.AppendChild(ModuleNode);							// attach ModuleNode to RootNode
				}

				Document.Save(sFileName);
			}
			catch
			{ 
			}
		}

		#region BackupRestore


		/// <summary>
		/// Adds one CAOTFSetting per channel to the list at the device's port index; a firmware
		/// exception or a port outside the eight lists returns false.
		/// </summary>
		private bool BackupAOTFSetting(CAOTFDeviceInfoStructure AOTFDevice, ArrayList alAOTFStore)
		{
			bool bRetValue = false;

			try
			{
				for (int nDevChannel = 0; nDevChannel < AOTFDevice.nChannels; nDevChannel++)
				{
					CAOTFSetting aotfSetting = new CAOTFSetting();
					aotfSetting.nFrequency = CFirmwareInterface.GetAotfFreq(AOTFDevice.nAOTFPort, nDevChannel);
					aotfSetting.nDAC = CFirmwareInterface.GetAotfDAC(AOTFDevice.nAOTFPort, nDevChannel);
					aotfSetting.nPower = CFirmwareInterface.GetAotfPower(AOTFDevice.nAOTFPort, nDevChannel);
					((ArrayList)alAOTFStore[AOTFDevice.nAOTFPort]).Add(aotfSetting);
				}
				bRetValue = true;
			}
			catch
			{
				bRetValue = false;
			}
			return bRetValue;
		}

		private bool RestoreAOTFSetting(CAOTFDeviceInfoStructure AOTFDevice, ArrayList alAOTFStore)
		{
			bool bRetValue = false;
			try
			{
				ArrayList aotfSendAgain = (ArrayList)alAOTFStore[AOTFDevice.nAOTFPort];
				for (int nDevChannel = 0; nDevChannel < AOTFDevice.nChannels; nDevChannel++)
				{
					CAOTFSetting aotfSetting = (CAOTFSetting)aotfSendAgain[nDevChannel];
					bRetValue = CFirmwareInterface.SetAotfFreq(AOTFDevice.nAOTFPort, nDevChannel, aotfSetting.nFrequency);
					// The results are ORed, so the loop stops early only when all three setters
					// for a channel report false.
					bRetValue |= CFirmwareInterface.SetAotfDAC(AOTFDevice.nAOTFPort, nDevChannel, aotfSetting.nDAC);
					bRetValue |= CFirmwareInterface.SetAotfPower(AOTFDevice.nAOTFPort, nDevChannel, aotfSetting.nPower);
					if (!bRetValue)
						break;
				}
			}
			catch
			{
				bRetValue = false;
			}
			return bRetValue;
		}
		#endregion

		#region GetSetShutter

		/// <summary>
		/// States are matched to shutters by index, so both lists must have the same order and at
		/// least the same length.
		/// </summary>
		private void SetShutterStates(ArrayList alShutter, ArrayList alShutterStates)
		{
			for (int i=0; i < alShutter.Count; i++)
			{
			    CFirmwareInterface.SetShutterState((ushort)alShutter[i], (int)alShutterStates[i]);
			}

		}

		private ArrayList GetShutterStates(ArrayList alShutter)
		{
			ArrayList alShutterStates = new ArrayList();
			for (int i=0; i < alShutter.Count; i++)
			{
				int ShutterState = CFirmwareInterface.GetShutterState((ushort)alShutter[i]);
				alShutterStates.Add(ShutterState);
			}
			return alShutterStates;
		}

		private void CloseAllShutters(ArrayList alShutter)
		{
			for (int i=0; i < alShutter.Count; i++)
			{
				// Closes every shutter function code regardless of its saved state.
				CFirmwareInterface.SetShutterState((ushort)alShutter[i], (int)CEnums.eState.eClosed);
			}
		}
		#endregion


		/// <summary>
		/// Order per channel: frequency, then power, then DAC, each set to 0.
		/// </summary>
		private void SetAOTFToZero(CAOTFDeviceInfoStructure AOTFDevice)
		{
			for (int nChannel=0; nChannel < AOTFDevice.nChannels; nChannel++)
			{
				CFirmwareInterface.SetAotfFreq(AOTFDevice.nAOTFPort, nChannel, 0);
				CFirmwareInterface.SetAotfPower(AOTFDevice.nAOTFPort, nChannel, 0);
				CFirmwareInterface.SetAotfDAC(AOTFDevice.nAOTFPort, nChannel, 0);
			}


		}
		private bool SetBlanking(CAOTFDeviceInfoStructure AOTFDevice,CEnums.eBlankingMode Mode)
		{
			bool bRetValue = false;
			
			// When Blanking on complete AOTF enter 0xFF
			bRetValue = CFirmwareInterface.SetAotfBlnk(AOTFDevice.nAOTFPort,Mode);
	
			// For the three listed IDs blanking is also set on ports 2 and 3 and the method
			// returns only the port-3 result; otherwise it returns the first call's result.
			if(AOTFDevice.sName == CAOTFIDs.IDtoString((int)CAOTFIDs.eID.eAA_AOTF1) ||
				AOTFDevice.sName == CAOTFIDs.IDtoString((int)CAOTFIDs.eID.eAA_AOTF2_3) ||
				AOTFDevice.sName == CAOTFIDs.IDtoString((int)CAOTFIDs.eID.eAA_AOTF3_2))
			{
								// for AA ..STED 6 channels one 2 times if one blanking was set
				bRetValue = CFirmwareInterface.SetAotfBlnk(2,Mode);
				bRetValue = CFirmwareInterface.SetAotfBlnk(3,Mode);
			}

			return bRetValue;
		}
		private void CheckPowerforSpec(CAOTFPowerTestResult Powertestresult)
		{
			foreach (ArrayList ADCValues in Powertestresult.alADCValues)
			{
				int ChannelADCIndex = 0;
				// The index advances with the frequency, so each channel list needs at least as
				// many entries as the sweep has points, 11 here, or the lookup throws.
				for(int nFreqMHz = this.m_FminMHz; nFreqMHz <=this.m_FmaxMHz; nFreqMHz += this.m_FStepSizeMHz)
				{
					if (!CheckPowerforSpec((int)ADCValues[ChannelADCIndex], nFreqMHz))
					{
						Powertestresult.bPassed = false;

						return;
					}
					ChannelADCIndex++;
				}
			}
			Powertestresult.bPassed = true;
			return;
		}

		private bool CheckPowerforSpec(int nADCValue, int nFreqMHz)
		{
			double dSpecValuedBm = 0.0;
			bool bPassed = false;
			double dADCValue = 0.0;

			dADCValue = ConvTodBm(nADCValue);
			dSpecValuedBm = GetdBmSpecValueforF(nFreqMHz, false); 

			// The comparison is strict: a value equal to the spec fails.
			if (dADCValue > dSpecValuedBm)
			{
				bPassed = true;
			}
			else
			{
				bPassed = false;
			}

			return bPassed;
		}

		/// <summary>
		/// Linear mapping ADC × 0.017 − 1.1; 1000 gives 15.9 dBm, 889 gives about 14.01.
		/// </summary>
		private float ConvTodBm(int nADCValue)
		{
			// 1dB = 10lg(P1/P2)
			// 10 dBm = 10lg(10WP2-->P2 = 1mW
			// 0dBm = 10lg(P/1mW)
			// dBm = 10lg(P/1mW)
			
			// mW/ Dämpfung
			double dBmValue = 0.0;
			dBmValue = 0.017 * nADCValue;
			dBmValue -= 1.1; // Compensation for 5% beamsplitter --> max power 10mW  --> @Pow fine: 20mW
			return (float)dBmValue;



		}
		/// <summary>
		/// Below 130 MHz the normal spec is 19 dBm and from 130 on 16.5, both lowered by 5 to 14
		/// and 11.5; with ConvTodBm an ADC difference must be at least 889 or 742. The sloped
		/// high-power formulas apply only when bHighPower is true, which the shown caller never
		/// passes.
		/// </summary>
		private double GetdBmSpecValueforF(int nFreqMHz, bool bHighPower)
		{
            const int FrequencyThreshold = 130;

			double dSpec = 0.0;
			int svThreshold = -5; //Threshold for spec, normally 0

			if (bHighPower)
			{
			if (nFreqMHz < FrequencyThreshold)
			{
				dSpec = -0.04 * nFreqMHz + 29.2;
			}
			else
			{
				dSpec = -0.06666666666666667 * nFreqMHz + 31.17;
			}
			}
			else
			{
			if ( nFreqMHz < FrequencyThreshold)
			{
				dSpec = 19.0;	// S100251 - 19 dBm
			}
			else
			{
				dSpec = 16.5;	// S100251 - 16.5 dBm
			}
			}
			return dSpec + svThreshold;
		}

	}
}
