/*
 * Diagnostic module that checks five mainboard supply rails through the diagnostic controller and
 * reports the results to remote care. Init gets and initialises the controller instance that Start
 * and Deinit then use, so Init must succeed first. Start reads one packed status word and lets
 * getVoltageStatus decode each rail's two status bits and read its ADC level into a
 * CDiagCtrlVoltagesTestResult. It then joins the five results into two comma-separated strings and
 * sets the shared status to success or error. Backup, Restore and Stop only mark the step.
 */
using System;
using System.Collections;

using ObraDex.Debug;
using ObraDex.Global.Enums;
using ObraDex.HWInterface;
using TCSLIB;
using System.Windows.Forms;
using ObraDex.Global;


namespace ObraDex.DiagModules {
	internal class CDiagModuleDiagCtrlVoltages : CBasicDiagModule {
		#region members

		private CDiagCtrlInterface m_DiagController;

		#endregion members

		#region	initialisation_methods
		public CDiagModuleDiagCtrlVoltages(string sName) {
			this.sDiagModuleName = sName;

		}
		/// <summary>
		/// The error code is preset to eError, so it becomes eSuccess only when a controller
		/// instance exists and its Init returns true. In both failure cases a log line is written
		/// and false is returned.
		/// </summary>
		protected override bool Init() {
			bool bRet = false;
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;


			m_DiagController = CDiagCtrlInterface.GetInstance();

			if (m_DiagController != null) {
				if (m_DiagController.Init()) {
					bRet = true;
					DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
				} else {
					CLogger.GetInstance().LogAppend(sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, "DiagCtrl Init failed");
				}
			} else {
				CLogger.GetInstance().LogAppend(sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, "no DiagCtrl found");
			}
			return bRet;
		}

		protected override bool Deinit() {
			bool bRet = true;
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eDeInit;
			
			// Closes the controller obtained in Init.
			m_DiagController.Close();

			return bRet;
		}

		protected override bool Start() {
			bool bRet = false;
			ArrayList testResultList = new ArrayList();
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;


			// The first two bytes of this buffer are read as one 16-bit status word in the
			// platform's byte order, so the buffer needs at least two bytes.
			byte[] Data = m_DiagController.getDiagVoltages();

			short nDiagTestResult = BitConverter.ToInt16(Data, 0);

			// parse the bit-encoded testresult from the diagcontroller
			CDiagCtrlVoltagesTestResult v12VResult = new CDiagCtrlVoltagesTestResult();
			getVoltageStatus(nDiagTestResult, CDiagCtrlInterface.eVoltages.Voltage12V, ref v12VResult);
			testResultList.Add(v12VResult);

			CDiagCtrlVoltagesTestResult v3V3Result = new CDiagCtrlVoltagesTestResult();
			getVoltageStatus(nDiagTestResult, CDiagCtrlInterface.eVoltages.Voltage3V3, ref v3V3Result);
			testResultList.Add(v3V3Result);

			CDiagCtrlVoltagesTestResult v1V5Result = new CDiagCtrlVoltagesTestResult();
			getVoltageStatus(nDiagTestResult, CDiagCtrlInterface.eVoltages.Voltage1V5, ref v1V5Result);
			testResultList.Add(v1V5Result);

			CDiagCtrlVoltagesTestResult v2V5Result = new CDiagCtrlVoltagesTestResult();
			getVoltageStatus(nDiagTestResult, CDiagCtrlInterface.eVoltages.Voltage2V5, ref v2V5Result);
			testResultList.Add(v2V5Result);

			CDiagCtrlVoltagesTestResult v1V8Result = new CDiagCtrlVoltagesTestResult();
			getVoltageStatus(nDiagTestResult, CDiagCtrlInterface.eVoltages.Voltage1V8, ref v1V8Result);
			testResultList.Add(v1V8Result);

		
			string sVoltageResult = string.Empty;
			string sVoltageLevel = string.Empty;
			bool bFirst = true;
			// The combined result passes only if all five rails pass. The first rail sets success
			// or error, any later failure sets error and false, and a later pass never resets an
			// earlier failure. For example, OK, OK, UnderVoltage, OK, OK ends in eError and false.
			foreach(CDiagCtrlVoltagesTestResult vResult in testResultList) {

				if (!bFirst) {
					sVoltageResult += ", ";
					sVoltageLevel += ", ";
				}

				// Builds entries such as 12V=OK, 3V3=UnderVoltage in the result string, and the
				// same names with their ADC readings in the level string.
				sVoltageResult += vResult.sVoltageName + "=" + vResult.sVoltageResult;
				sVoltageLevel += vResult.sVoltageName + "=" + vResult.sVoltageLevel;

				if (vResult.bPassed) {
					if (bFirst) {
						DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
						bRet = true;
					}
				} else {
					DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
					bRet = false;
				}
				bFirst = false;
			}


			//send status to remotecare

			if ((this.bAlarmEnabled) && 
				(DiagModuleStatus.ErrorCode.eDiagError == CDiagError.eDiagErrorCode.eError)) {
				// The alarm goes out only when alarms are enabled for this module and the combined
				// result is an error. The two data items below are sent in every case.
				String eventType = "MainBoardVoltages";
				String reason = "DiagModule DiagCtrlVoltages failed";
				this.SendAlarmtoRemoteCare(eventType, reason);
			}


			this.SendDataItemtoRemoteCare(ERemoteCareDataItemID.rcdiMainBoardVoltagesTestResult, sVoltageResult);
			this.SendDataItemtoRemoteCare(ERemoteCareDataItemID.rcdiMainBoardVoltagesReadOut, sVoltageLevel);

			return bRet;
		}

		protected override bool Stop() {
			return true;
		}

		protected override bool Backup() {
			bool bRet = true;
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;

			return bRet;
		}

		protected override bool Restore() {
			bool bRet = true;
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;

			return bRet;
		}

		protected override void OnFinished(DiagModuleFinishedEventArgs e) {
			base.OnFinished(e);

		}
		#endregion initialisation_methods

		#region private methods
		/// <summary>
		/// Fills TestResult for one rail: the rail selects which two-bit field of the status word
		/// to read, and its ADC level is read from the controller as text. A rail not listed in the
		/// switch leaves name and level empty and reads field 0.
		/// </summary>
		private void getVoltageStatus(short nDiagTestResult, CDiagCtrlInterface.eVoltages eVoltage, ref CDiagCtrlVoltagesTestResult TestResult) {
			int nHwBitIndex = 0;
			byte voltageResult;
			switch (eVoltage) {
				case CDiagCtrlInterface.eVoltages.Voltage12V:
					nHwBitIndex = 4;
					TestResult.sVoltageName = "12V";
					TestResult.sVoltageLevel = m_DiagController.getSingleADCVoltage(CDiagCtrlInterface.eVoltages.Voltage12V).ToString();
					break;

				case CDiagCtrlInterface.eVoltages.Voltage3V3:
					nHwBitIndex = 3;
					TestResult.sVoltageName = "3V3";
					TestResult.sVoltageLevel = m_DiagController.getSingleADCVoltage(CDiagCtrlInterface.eVoltages.Voltage3V3).ToString();
					break;

				case CDiagCtrlInterface.eVoltages.Voltage1V5:
					nHwBitIndex = 2;
					TestResult.sVoltageName = "1V5";
					TestResult.sVoltageLevel = m_DiagController.getSingleADCVoltage(CDiagCtrlInterface.eVoltages.Voltage1V5).ToString();
					break;

				case CDiagCtrlInterface.eVoltages.Voltage2V5:
					nHwBitIndex = 1;
					TestResult.sVoltageName = "2V5";
					TestResult.sVoltageLevel = m_DiagController.getSingleADCVoltage(CDiagCtrlInterface.eVoltages.Voltage2V5).ToString();
					break;
				case CDiagCtrlInterface.eVoltages.Voltage1V8:
					nHwBitIndex = 0;
					TestResult.sVoltageName = "1V8";
					TestResult.sVoltageLevel = m_DiagController.getSingleADCVoltage(CDiagCtrlInterface.eVoltages.Voltage1V8).ToString();
					break;
			}

			// Each rail owns two bits starting at its index times two. For 12V the index is 4, so
			// a word of 0x0100 gives (0x0100 >> 8) & 3 = 1, which is UnderVoltage. Code 0 means
			// OK, 2 means OverVoltage, and 3 is reported as undefined.
			voltageResult = (byte) ((nDiagTestResult >> (nHwBitIndex * 2)) & 0x3);

			if (voltageResult == 0) {
				TestResult.bPassed = true;
				TestResult.sVoltageResult = "OK";
				return;
			}

			TestResult.bPassed = false;

			if (voltageResult == 1) {
				TestResult.sVoltageResult = "UnderVoltage";
			} else if (voltageResult == 2) {
				TestResult.sVoltageResult = "OverVoltage";
			} else {
				TestResult.sVoltageResult = "undefined";
			}
		}
		#endregion private methods

	}
	/// <summary>
	/// Result of one rail check. All three strings start empty and bPassed starts false until
	/// getVoltageStatus fills them.
	/// </summary>
	internal class CDiagCtrlVoltagesTestResult {
		private bool m_bPassed;
		private string m_sVoltageName;
		private string m_sVoltageResult;
		private string m_sVoltageLevel;



		#region public_properties

		public string sVoltageName {
			get { return m_sVoltageName; }
			set { m_sVoltageName = value; }
		}
		public string sVoltageLevel {
			get { return m_sVoltageLevel; }
			set { m_sVoltageLevel = value; }
		}
		public string sVoltageResult {
			get { return m_sVoltageResult; }
			set { m_sVoltageResult = value; }
		}
		public bool bPassed {
			get { return m_bPassed; }
			set { m_bPassed = value; }
		}
		#endregion public_properties

		public CDiagCtrlVoltagesTestResult() {
			m_sVoltageResult = string.Empty;
			m_bPassed = false;
			m_sVoltageLevel = string.Empty;
			m_sVoltageName = string.Empty;
		}

	}

}
