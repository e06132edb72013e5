/*
 * Shared startup sequence for the tool executables: a subclass supplies the ApplicationContext and
 * MainEx runs everything around it. User paths and the application name are set before the logs
 * are named, and the exception handler is installed before the data container connects. The
 * container is initialised before the context is created and the message loop runs. After the loop
 * ends, finalizers are awaited and the data manager is disposed, and the debug log is flushed on
 * every exit path.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using TaldeVel;
using SoftwarePatterns;

namespace CommonlLifeToolStuctures
{
	public abstract class LifeToolsProgram
	{
		public abstract ApplicationContext CreateContext(string[] args);

		public void MainEx(string AppName, string[] args, string LogFilePath)
  {
     try
     {
        UserPath.InitUserPath();
        LifeToolsEnvironment.Init(AppName);

        //init debug system
        DebugSystem.Init(LogFilePath + AppName + ".log");
        // Both log names share the folder prefix and application name, so LogFilePath must end in
        // a separator. For example, "C:\Logs\" and "Viewer" give "C:\Logs\Viewer.log" and
        // "C:\Logs\Viewer_DataContainerClient.log".
        DataManager.SetLogFileName(LogFilePath + AppName + "_DataContainerClient.log");  

        LifeToolsExceptionHandler ExceptionHandler = new LifeToolsExceptionHandler();

        DebugTracer Tracer = new DebugTracer();

        //trace application start including command line
        Tracer.Write("Start {0} ({1}): Command Line:", Application.ProductName, Application.ProductVersion);
        foreach (string ar in args)
        {
           Tracer.Write(ar + " ");
        }
        Tracer.WriteLine("");
        Tracer.WriteLine("Path: " + LifeToolsEnvironment.GetExePath());
        Tracer.WriteLine(@"User: " + Environment.UserName + ", " + UserPath.GetUserName());
        Tracer.WriteLine("OS Version: " + Environment.OSVersion.Version);
        Tracer.Trace();

        // Initialize Interface to DataContainer
        try
        {
           DataManager.Instance.Init();
        }
        catch (DMException e)
        {
           String ErrorMessage = "The DataContainer could not be initialized!\r\n";
           ErrorMessage += e.GetDescription();
           MessageBox.Show(ErrorMessage);
           // Rethrowing after the message ends MainEx before any window is created.
           throw; // Force the application to fail!
        }

        // Enabling Windows XP Visual Effects before started the application
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        
        // Init the environment variables

        LifeToolsEnvironment.GetLASAFBinPath();

        // start the application loop
        try
        {
           ApplicationContext Context = CreateContext(args);
           Application.Run(Context);
        }
        catch (System.Exception ex)
        {
           Tracer.Write(ex);
           Tracer.Trace();
           DebugSystem.Flush();
           // The exception is traced before being rethrown, so it is in the log even if no handler
           // catches it further up.
           throw;
        }
        finally
        {
           //final flush
           DebugSystem.Flush();
        }

        // clean up the DataManager
        DebugTracer LastTrace = new SoftwarePatterns.DebugTracer();
        LastTrace.Write("Shut down " + AppName);
        LastTrace.Trace();
        // Forces a collection and waits for pending finalizers, so they have finished before
        // Dispose closes the data container.
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();

        DataManager.Instance.Dispose();
     }
     finally
     {
        DebugSystem.Flush();
     }
  }
	}
}
