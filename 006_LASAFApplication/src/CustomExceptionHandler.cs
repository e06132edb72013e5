/*
 * Handles an unhandled thread exception in a Windows Forms application. It first tries to save a
 * sub-system analysis log, traces the exception and flushes the debug log, then starts the
 * error-report program if that file exists, or otherwise opens the debug log file. Any failure in
 * this stage is swallowed. It then shows an Abort/Retry/Ignore dialog; choosing Abort, or failing
 * to show the dialog, marks the application aborted and exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using CommonDataStructures;
using SoftwarePatterns;
using System.Diagnostics;
using System.Xml;




namespace LASAFApplication {
    internal class CustomExceptionHandler {


        public void OnThreadException(object sender, ThreadExceptionEventArgs t) {
  	    	// Reset first; only the Abort paths below set it back to true.
  	    	AppEnvironment.ApplicationAborted = false;
			try {
				try {
					//detecting sub-system which might cause this bug
					XmlDocument analyse = SubjectManager.Analyse();
					analyse.Save(AppEnvironment.GetDefaultSubjectAnalyseLogfileName());
				} catch (Exception e) {
					DebugTracer analyseTracer = new DebugTracer();
					analyseTracer.Write(e);
					analyseTracer.Trace();
				}
				DebugTracer threadTrace = new DebugTracer();
				threadTrace.WriteLine("Unhandeled Exception (OnThreadException)!");
				threadTrace.Write(t.Exception);
				threadTrace.Trace();
				DebugSystem.Flush();
				string ndExe = AppEnvironment.GetCreateErrorReportProgramName();
				if (File.Exists(ndExe)) {
					Process.Start(ndExe);
				} else {
					if (File.Exists(DebugSystem.FileName)) {
						Process.Start(DebugSystem.FileName);
					}
				}
			} catch {
			}
			DialogResult result = DialogResult.Cancel;
			try {
				result = ShowThreadExceptionDialog(t.Exception);
			} catch {
				try {
					// The button chosen here is ignored, and the finally block aborts and exits
					// even if this box itself throws.
					MessageBox.Show("Fatal Error", "Fatal Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
				} finally {
					AppEnvironment.ApplicationAborted = true;
					Application.Exit();
				}
			}
			if (result == DialogResult.Abort) {
				AppEnvironment.ApplicationAborted = true;
				Application.Exit();
			}
		}

		private DialogResult ShowThreadExceptionDialog(Exception e) {
			string text = "An error occurred please contact your adminstrator.\n\n";
			text = text + e.Message + "\n\n";
			return VelmeTro.GUI.LMSMessageBox.Show(text, "LAS AF - Critical Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
		}
    }
}
