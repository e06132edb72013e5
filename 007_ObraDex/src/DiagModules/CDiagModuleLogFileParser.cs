/*
 * Runs an external log file parser program as a diagnostic module and turns its exit code into the
 * module status. Init must run first, because Start checks the bInitialised flag that Init sets
 * and Deinit clears. Start launches the parser hidden from the ObraDex binary folder, passes it
 * the quoted path of its ini file in the config folder and waits until the process exits. Init,
 * Deinit, Start and Stop save the status with setDiagStatus and raise OnFinished. Stop kills a
 * parser that is still running and reports the run as canceled.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ObraDex.DiagModules
{
	/// <summary>
	/// Description of CDiaModuleLogFileParser.
	/// </summary>
	public class CDiagModuleLogFileParser : ObraDex.DiagModules.CBasicDiagModule
	{
    /// <summary>
    /// Holds the launched parser process so Stop can kill it; it stays null until Start finds the
    /// executable.
    /// </summary>
    private Process m_psLogileParser = null;
    private string m_sLCSLog = string.Empty;
    private string m_sLASAFLog = string.Empty;
    private string m_sSocketLog = string.Empty;

    public CDiagModuleLogFileParser(string sName)
    {
      sDiagModuleName = sName;
    }

    protected override bool Init()
    {
      ObraDex.DiagModules.CDiagModuleStatus oState = getDiagStatus();
      oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
      // Start refuses to run unless this flag is set.
      oState.bInitialised = true;
      oState.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;
      setDiagStatus(oState);
      // Each step saves the status before raising OnFinished, so listeners see the updated state.
      OnFinished(new ObraDex.DiagModules.DiagModuleFinishedEventArgs(oState));
      return oState.bInitialised;
    }
  
    protected override bool Deinit()
    {
      ObraDex.DiagModules.CDiagModuleStatus oState = getDiagStatus();
      oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
      oState.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eDeInit;
      oState.bInitialised = false;
      setDiagStatus(oState);
      OnFinished(new ObraDex.DiagModules.DiagModuleFinishedEventArgs(oState));
      return true;
    }
  

    protected override bool Start()
    {
      ObraDex.DiagModules.CDiagModuleStatus oState = getDiagStatus();
      oState.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;
      oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
      bool bRet = false;

      // When not initialised, Start returns false without calling setDiagStatus or OnFinished.
      if (oState.bInitialised)
      {
        ProcessStartInfo ps = new ProcessStartInfo();
        string sCurrentPath = ObraDex.Global.Environment.CAppEnvironment.GetInstance().GetObraDexBinaryPath();
        // The binary path is joined by plain concatenation, so it needs to end with a directory
        // separator.
        ps.FileName = sCurrentPath + "AlrinorLogFileParser.exe";
        // The ini path is wrapped in quotes so the parser receives it as one argument even if it
        // contains spaces.
        ps.Arguments = "\"" + ObraDex.Global.Environment.CAppEnvironment.GetInstance().GetConfigFilesPath() + "AlrinorLogFileParser.ini" + "\"";
        ps.WorkingDirectory = sCurrentPath;
        string sMessage = "Calling : " + ps.FileName + " " + ps.Arguments;
        ObraDex.Debug.CLogger.GetInstance().LogAppend(
          sDiagModuleName,
          ObraDex.Debug.CLogger.eLogLevel.eVerbose,
          DateTime.Now,
          sMessage);
        
        ps.WindowStyle = ProcessWindowStyle.Hidden;
        {
          try
          { 
            //check if executable exist
            if (File.Exists(ps.FileName))
            {
              //init and run process
              m_psLogileParser = new Process();
              m_psLogileParser.StartInfo = ps;
              m_psLogileParser.Start();
              //wait for the parser to end
              do { } while (!m_psLogileParser.HasExited);
              //return value?
              if (m_psLogileParser.ExitCode != 0)
              {
                oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
                // Any nonzero exit code counts as failure and is logged. Only 0 gives success.
                sMessage = "Exit Code : " + m_psLogileParser.ExitCode.ToString();
                ObraDex.Debug.CLogger.GetInstance().LogAppend(
                  sDiagModuleName,
                  ObraDex.Debug.CLogger.eLogLevel.eVerbose,
                  DateTime.Now,
                  sMessage);
              }
              else
              {
                oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
              }
            }
            else
            {
              oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
              ObraDex.Debug.CLogger.GetInstance().LogAppend(
                sDiagModuleName,
                ObraDex.Debug.CLogger.eLogLevel.eEnabled,
                DateTime.Now,
                "No LogFileParser found in " + sCurrentPath);
            }
            // bRet reports only that no exception occurred. A missing executable or a nonzero exit
            // code still returns true, and the outcome is carried by the status error code.
            bRet = true;
          }
          catch
          {
            // Any exception, for example from Process.Start, leaves the status as error and bRet
            // false.
            oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
          }
          oState.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;
          setDiagStatus(oState);
          OnFinished(new ObraDex.DiagModules.DiagModuleFinishedEventArgs(oState));
        }
      }
      return bRet;
    }
  
    protected override bool Stop()
    {
      ObraDex.DiagModules.CDiagModuleStatus oState = getDiagStatus();
      try
      {
        // If Start never created the process, this throws NullReferenceException, which the empty
        // catch swallows. A process that has already exited is left alone.
        if (!m_psLogileParser.HasExited)
        {
          //kill the parser here
          m_psLogileParser.Kill();
        }
      }
      catch {}
      oState.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStop;
      // Stop always reports eCanceled, whether or not a parser was running.
      oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eCanceled;
      setDiagStatus(oState);
      OnFinished(new ObraDex.DiagModules.DiagModuleFinishedEventArgs(oState));
      return true;
    }

    protected override bool Backup()
    {
      // no backup code because no data is manipulated
      ObraDex.DiagModules.CDiagModuleStatus oState = getDiagStatus();
      // Backup and Restore change the status object but call neither setDiagStatus nor OnFinished.
      oState.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;
      oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
      return true;
    }
  
    protected override bool Restore()
    {
      // no restore code because no data is manipulated
      ObraDex.DiagModules.CDiagModuleStatus oState = getDiagStatus();
      oState.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
      oState.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
      return true;
    }

    /// <summary>
    /// called if diag module identification finished
    /// </summary>
    /// <param name="e"></param>
    protected override void OnFinished(DiagModuleFinishedEventArgs e)
    {
      base.OnFinished(e);
    }
  }
}
