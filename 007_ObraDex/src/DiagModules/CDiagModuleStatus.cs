namespace ObraDex.DiagModules
{
	/// <summary>
	/// Shared status of one diagnostic module. The modules set the error code and current step on
	/// this object for each lifecycle call.
	/// </summary>
	public class CDiagModuleStatus
	{
		/// <summary>member</summary>
		private CDiagError m_ErrorCode;
		/// <summary>member</summary>
		private bool m_bInitialised;
		private CDiagStep m_Step;
		/// <summary>member</summary>
		private string m_sMessage;
		/// <summary>member</summary>
		private int m_nAssumedRunTimeinSec;

		/// <summary>
		/// default constructor
		/// </summary>
		public CDiagModuleStatus() 
		{
			// The error code and step objects are always created, so callers can set their fields
			// without checking for null.
			this.m_ErrorCode = new CDiagError();
			this.m_bInitialised = false;
			this.m_Step = new CDiagStep(); ;
			this.m_sMessage = string.Empty;
			// 3600 s equals 1 h, the default assumed maximum run time of a test.
			this.m_nAssumedRunTimeinSec = 3600; // max. testtime = 1h
		}

		#region properties
		/// <summary>implements ErrorCode property get access
		/// DiagError</summary>
		public CDiagError ErrorCode 
		{
			get { return this.m_ErrorCode;}
			set { this.m_ErrorCode = value;}
		}
		public bool bInitialised {
			get { return m_bInitialised; }
			set { m_bInitialised = value; }
		}
		public CDiagStep DiagStep {
			get { return m_Step; }
			set { m_Step = value; }
		}
		/// <summary>implements sMessage property get access of type string</summary>
		public string sMessage 
		{
			get { return this.m_sMessage;}
			set { this.m_sMessage = value;}
		}
		/// <summary>implements AssumedRunTime property get access of type int</summary>
		public int nAssumedRunTimeinSec 
		{
			get { return this.m_nAssumedRunTimeinSec;}
			set { this.m_nAssumedRunTimeinSec = value;}
		}

		#endregion properties
	}
}
