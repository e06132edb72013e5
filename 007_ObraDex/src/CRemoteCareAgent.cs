/*
 * Checks once, at construction, whether the EKernel agent executable exists in the execution path
 * and whether a process with that name is running, and caches both flags. Enterprise status is
 * read live from the server state tree, but only when the agent was found running. Each send
 * method fills in a command object, runs it with Do, and traces any exception thrown by Do instead
 * of rethrowing it, so a failed send does not reach the caller.
 */
using System;

using System.Diagnostics;
using System.IO;
using HWServerConnection;
using ObraDex.Global.Environment;
using MacroInterface;
using SoftwarePatterns;
using TCSLIB;

namespace ObraDex
{
	public class CRemoteCareAgent
	{
        private bool m_bIsInstalled;
        private bool m_bIsRunning;

		public CRemoteCareAgent()
		{
			// Must run before IsAgentRunning, which reads m_bIsInstalled; in the other order the
			// running flag would always stay false.
			m_bIsInstalled = IsAgentInstalled();
            m_bIsRunning = IsAgentRunning();
		}

		public bool IsInstalled
		{
			get { return m_bIsInstalled; }
		}

		public bool IsRunning
		{
			get { return m_bIsRunning; }
		}

		public bool IsEnterpriseOnline
		{
			get { return IsEnterpriseConnected(); }
		}

		private bool IsAgentInstalled()
		{
			bool fInstalled = false;
			// Plain concatenation, so sExecutionPath has to end with a path separator for the file
			// check to match.
			string sPathFileAgent = CAppEnvironment.Instance.sExecutionPath + "EKernel.exe";
			fInstalled = File.Exists(sPathFileAgent);
			return fInstalled;
		}	

		private bool IsAgentRunning()
		{
			bool bIsRunning = false;
			if ( m_bIsInstalled ) {

				// RemoteCare Agent on local PC...
				string sProcessName = "EKernel";
				Process[] ps = Process.GetProcesses();
				foreach (Process p in ps ) {
					// Substring match on the process name: any running process whose name contains
					// "EKernel" sets the flag.
					if ( p.ProcessName.Contains(sProcessName) ) {
						bIsRunning = true;
					}
				}
			}
			return bIsRunning;
		}



		private bool IsEnterpriseConnected()
		{
			bool bIsEnterpriseConnected = false;

			// Uses the running flag cached at construction, so an agent started after this object
			// was created still reports offline.
			if ( m_bIsRunning ) {
				bIsEnterpriseConnected = ServerStateNode_Root.Instance.RemoteCare.IsEnterpriseOnline.Value;
			}

			return bIsEnterpriseConnected;
		}


		public void SendDataItemtoRemoteCare(ERemoteCareDataItemID eDataItemID, string sDataItemValue)
		{
			// Data items sent through this overload are never forced to the agent.
			SendDataItemtoRemoteCare( eDataItemID, sDataItemValue, false );
		}
		public void SendDataItemtoRemoteCare( ERemoteCareDataItemID eDataItemID, string sDataItemValue, bool bForceToAgent)
		{

			Command_RemoteCare_SendDataItem CmdCareDataItem = new Command_RemoteCare_SendDataItem();
			CmdCareDataItem.nDataItemID    = (int)eDataItemID;
			CmdCareDataItem.sDataitemValue = sDataItemValue;
            CmdCareDataItem.bForceToAgent  = bForceToAgent;

            try
            {
                CmdCareDataItem.Do();
            }
            catch (Exception Ex)
            {
                DebugTracer trace = new DebugTracer();
                trace.Write(Ex);
                trace.Trace();
            }
		}

        // Alarm severity (0...100) as defined for LAS AF v2.2.74 internal usage...
        public void SendAlarmtoRemoteCare(string sAlarmName, string sAlarmMessage)
        {
            int nAlarmSeverity = 100;   // critical = 100...
            // The two-argument overload always reports an alarm as critical, with severity 100.
            SendAlarmtoRemoteCare( sAlarmName, sAlarmMessage, nAlarmSeverity );
        }
        public void SendAlarmtoRemoteCare(string sAlarmName, string sAlarmMessage, int nAlarmSeverity)
        {
            Command_RemoteCare_SendAlarm CmdCareAlarm = new Command_RemoteCare_SendAlarm();
            CmdCareAlarm.sAlarmName         = sAlarmName;
            CmdCareAlarm.sAlarmMessage      = sAlarmMessage;
            CmdCareAlarm.nAlarmSeverity     = nAlarmSeverity;

            try
            {
                CmdCareAlarm.Do();
            }
            catch (Exception Ex)
            {
                DebugTracer trace = new DebugTracer();
                trace.Write(Ex);
                trace.Trace();
            }
        }

        public void SendFiletoRemoteCare(string sFile)
        {
            Command_RemoteCare_SendFile CmdCareAttachment = new Command_RemoteCare_SendFile();
            CmdCareAttachment.sFileName = sFile;

            try
            {
                CmdCareAttachment.Do();
            }
            catch (Exception Ex)
            {
                DebugTracer trace = new DebugTracer();
                trace.Write(Ex);
                trace.Trace();
            }
        }


	} // public class CRemoteCareAgent 
}
