/*
 * Event data that carries a diagnostic module's status object to handlers of the finished event;
 * the setter can replace that object.
 */
using System;


namespace ObraDex.DiagModules
{
	public class DiagModuleFinishedEventArgs : EventArgs 
	{
		// store DiagStatus in member	
		private CDiagModuleStatus m_DiagModuleStatus;


		public DiagModuleFinishedEventArgs(CDiagModuleStatus DiagModuleStatus)
		{
			m_DiagModuleStatus = DiagModuleStatus;
		}

		public CDiagModuleStatus DiagModuleStatus {
			get { return m_DiagModuleStatus; }
			set { m_DiagModuleStatus = value; }
		}
	
	}
}
