/*
 * Hooks the UI-thread exception event and the app domain's unhandled exception event when it is
 * constructed, so it must be created before the message loop starts. Each handler first saves an
 * XML snapshot from SubjectManager.Analyse to the dump log, then traces the exception and flushes
 * the debug log. It then starts the error report program, or opens the debug log file when that
 * program is missing. Only the UI-thread handler also asks the user to abort, retry or ignore.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

using SoftwarePatterns;

namespace CommonlLifeToolStuctures
{
	/// <summary>
	/// Summary description for LifeToolsExceptionHandler.
	/// </summary>

	public class LifeToolsExceptionHandler
	{
		public LifeToolsExceptionHandler()
		{
			// Add the event handler for handling UI thread exceptions to the event.		
      Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(this.OnThreadException);
      AppDomain currentDomain = AppDomain.CurrentDomain;
      currentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandeldExceptionHandler);
		}

    private void UnhandeldExceptionHandler(Object sender, UnhandledExceptionEventArgs args)
    {
      // A failure while taking the snapshot is traced and does not stop the exception itself from
      // being logged.
      try
      {
        //get a snapshot of the subject structure
        System.Xml.XmlDocument SubjectInformations = SubjectManager.Analyse();
        //dump to application data directory
        SubjectInformations.Save(LifeToolsEnvironment.GetDefaultSubjectAnalyseLogfileName());
      }
      catch (Exception excep)
      {
        DebugTracer DT = new DebugTracer();
        DT.Write(excep);
        DT.Trace();
      }

      Exception e = (Exception)args.ExceptionObject;
      DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
      Tracer.WriteLine("Unhandled Exception!");
      Tracer.Write(e);
      Tracer.Trace();
      DebugSystem.Flush();

      // When the report program is not installed, the log file itself is opened instead.
      string Program = LifeToolsEnvironment.GetCreateErrorReportProgramName();
      if (File.Exists(Program))
      {
        System.Diagnostics.Process.Start(Program);
      }
      else
        if (File.Exists(DebugSystem.FileName))
      {
        System.Diagnostics.Process.Start(DebugSystem.FileName);
      }
    }

    public void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
    {
      // The outer catch swallows everything, so that a logging or process-start failure never
      // keeps the dialog from appearing.
      try
      {
        try
        {
          //get a snapshot of the subject structure
          System.Xml.XmlDocument SubjectInformations = SubjectManager.Analyse();
          //dump to application data directory
          SubjectInformations.Save(LifeToolsEnvironment.GetDefaultSubjectAnalyseLogfileName());
        }
        catch (Exception excep)
        {
          DebugTracer DT = new DebugTracer();
          DT.Write(excep);
          DT.Trace();
        }

        DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
			  Tracer.WriteLine("Unhandeled Exception (OnThreadException)!");
			  Tracer.Write( t.Exception );
			  Tracer.Trace();
			  DebugSystem.Flush();

        string Program = LifeToolsEnvironment.GetCreateErrorReportProgramName();
			  if (File.Exists(Program))
			  {
          System.Diagnostics.Process.Start(Program);
        }
			  else if (File.Exists(DebugSystem.FileName))
			  {
				  System.Diagnostics.Process.Start(DebugSystem.FileName);
			  }
      }
      catch
      {
      }

      // Retry and Ignore both return and leave the message loop running; only Abort exits.
      DialogResult Result = DialogResult.Cancel;
      try
      {
        Result = ShowThreadExceptionDialog(t.Exception);
      }
      catch
      {
        // If the dialog cannot be shown, a plain fatal box appears and the application exits
        // whatever button is pressed, since Result stays Cancel.
        try
        {
          MessageBox.Show("Fatal Error", "Fatal Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
        }
        finally
        {
          Application.Exit();
        }
      }

			// Exits the program when the user clicks Abort.
      if (Result == DialogResult.Abort)
        Application.Exit();
    }

		// Creates the error message and displays it.
		private DialogResult ShowThreadExceptionDialog(Exception e)
		{
			string errorMsg = "An error occurred please contact your adminstrator.\n\n";
			errorMsg = errorMsg + e.Message + "\n\n";
			// The title uses the application name resolved by LifeToolsEnvironment.
			return MessageBox.Show(errorMsg, LifeToolsEnvironment.ApplicationName + " - Critical Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
		}

	}
}
