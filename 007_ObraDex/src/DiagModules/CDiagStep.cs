/*
 * Holds the lifecycle step a diagnostic module is in, starting at eNone, and turns that step into
 * a short display name.
 */
namespace ObraDex.DiagModules {
	// ------------------------------------------
	// DiagStep
	//  will be used from Diagnosismodules
	//------------------------------------------
	// defines current states of an DiagModule execution //
	public class CDiagStep {

		public enum eDiagStepCode {
			eInit,
			eDeInit,
			eStart,
			eStop,
			eBackup,
			eRestore,
			eNone
		}

		private eDiagStepCode m_eDiagStep;

		public eDiagStepCode eDiagStep {
			get { return m_eDiagStep; }
			set { m_eDiagStep = value; }
		}

		public CDiagStep()
			: base() {
			m_eDiagStep = eDiagStepCode.eNone;
		}

		/// <summary>
		/// Returns the code name without its leading e, such as Backup for eBackup. Every declared
		/// code has a case, so the empty string comes back only for a value cast from an undeclared
		/// integer.
		/// </summary>
		public override string ToString() {
			string sRetVal = string.Empty;
			switch (m_eDiagStep) {

				case eDiagStepCode.eNone:
					sRetVal = "None";
					break;
				case eDiagStepCode.eBackup:
					sRetVal = "Backup";
					break;
				case eDiagStepCode.eDeInit:
					sRetVal = "DeInit";
					break;
				case eDiagStepCode.eInit:
					sRetVal = "Init";
					break;
				case eDiagStepCode.eRestore:
					sRetVal = "Restore";
					break;
				case eDiagStepCode.eStart:
					sRetVal = "Start";
					break;
				case eDiagStepCode.eStop:
					sRetVal = "Stop";
					break;
			}
			return sRetVal;
		}

	}
}
