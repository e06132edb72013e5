/*
 * Starts the desktop application. Main stores the command-line arguments in a static field and
 * starts a separate STA thread. That thread shows a borderless splash window, picks a log folder,
 * and runs the startup sequence inside a catch that writes any escaping exception to a log file
 * and exits. The sequence opens the debug log, or hands file arguments to an already running
 * instance, then installs exception and message-box handlers, parses switches into shared static
 * flags, checks license sticks and initializes the data manager before showing a startup dialog.
 * If that dialog returns OK and the license test passes, the main frame's message loop runs, after
 * which the hardware connection, license checkers and data manager are shut down and the process
 * ends through Environment.Exit.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using HWServerConnection;
using SoftwarePatterns;
using System.Diagnostics;
using LASLife.Forms;
using CodeMeter;
using ResLibrary;
using LASAF.Common;
using System.Xml;
using LASLife.GUI;
using GUISubject;
using CommonDataStructures;
using CommonDataStructures.License;
using System.Threading;

using AECCSLINKNET = TCSLIB;
using System.Security.Principal;
using System.Security;

namespace LASAFApplication
{
    /// <summary>
    /// Entry point type; all of its state is static and lives for the whole process: the arguments,
    /// the splash form, and the handlers that MainEx registers.
    /// </summary>
    static class MainEntryPoint
    {
        /// <summary>
        /// Copy of the command-line arguments made in Main and read on the worker thread by
        /// MainSTA2, because the thread start delegate takes no parameter.
        /// </summary>
        static string[] m_args;

        /// <summary>
        /// Borderless 300 by 100 pixel splash window shown while startup runs; it has no controls,
        /// only a paint override, and MainEx closes it just before the startup dialog is shown
        /// modally.
        /// </summary>
        sealed class PreStartUpForm : Form
        {
            public PreStartUpForm()
            {
                Text = "LAS AF";
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Width = 300;
                this.Height = 100;
                // With no border the window has no caption or close button; the only visible frame
                // is the rectangle drawn in OnPaint.
                this.FormBorderStyle = FormBorderStyle.None;
                this.Focus();
                // Centering happens in the constructor, before Show, so the window first appears
                // at its final position.
                this.CenterToScreen();
                this.BringToFront();
                this.UpdateZOrder();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);

                StringFormat sft = new StringFormat();
                sft.LineAlignment = StringAlignment.Center;
                sft.Alignment = StringAlignment.Center;

                Graphics dc = e.Graphics;
                // Width - 1 and Height - 1 are used because DrawRectangle covers one pixel past x
                // + width, so a 300 by 100 window gets its frame on columns 0 to 299 and rows 0 to
                // 99, inside the window.
                dc.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
                // The StringFormat set above centers the text both ways within a rectangle the
                // size of the whole window.
                dc.DrawString(
                    "Initializing LAS AF. Please wait...",
                    new Font("Microsoft Sans Serif", 12.0f, FontStyle.Bold),
                    new SolidBrush(Color.Black),
                    new RectangleF(0, 0, this.Width, this.Height),
                    sft);
            }
        }

        /// <summary>
        /// Null before MainSTA runs and whenever creating or showing the splash threw; MainEx tests
        /// it before each use, so a missing splash never stops startup.
        /// </summary>
        static PreStartUpForm s_PreStartUpForm = null;


        #region Unhandled Exception / Shutdown

        /// <summary>
        /// Registered on the AppDomain by MainEx once the debug log is open. It first saves a
        /// subject analysis to its own log file, and a failure there is traced rather than thrown,
        /// so the original exception is still logged afterwards. The log is then flushed, the
        /// hardware server connection is torn down, and either the error report program or the
        /// debug log file is started.
        /// </summary>
        static void UnhandeldExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            XmlDocument xDoc;

            try
            {
                xDoc = SubjectManager.Analyse();
                xDoc.Save(AppEnvironment.GetDefaultSubjectAnalyseLogfileName());
            }
            catch (Exception e)
            {
                DebugTracer t = new DebugTracer();
                t.Write(e);
                t.Trace();
            }

            // ExceptionObject is typed as object; this cast expects it to be an Exception.
            Exception e1 = (Exception)args.ExceptionObject;
            DebugTracer t1 = new DebugTracer();
            t1.WriteLine("Unhandled Exception!");
            t1.Write(e1);
            t1.Trace();

            // Flushing before DeInit and Process.Start puts the trace just written on disk before
            // the report program or the log file is opened.
            DebugSystem.Flush();

            HWServerConnection.ServerInterface.DeInit();

            // The error report program takes precedence; the log file is started only when that
            // program is missing and the log file exists, and if neither exists nothing is
            // started.
            string filename = AppEnvironment.GetCreateErrorReportProgramName();
            if (File.Exists(filename))
            {
                System.Diagnostics.Process.Start(filename);
            }
            else if (File.Exists(DebugSystem.FileName))
            {
                System.Diagnostics.Process.Start(DebugSystem.FileName);
            }
        }
        #endregion

        #region SendMessage

        /// <summary>
        /// Handler for the USB user selection message, registered in MainEx. It shows the selection
        /// dialog modally and writes the outcome back into the message object: OK for
        /// DialogResult.OK, Cancel for any other result, plus the selected path. The sender reads
        /// the answer from that same object once the event returns.
        /// </summary>
        static void ShowUSBForm(Object source, PostMessageArgs e)
        {
            // e.Information must be a SendMessage_ShowUSBForm; any other type makes this cast
            // throw inside the handler.
            SendMessage_ShowUSBForm msg = (SendMessage_ShowUSBForm)e.Information;
            LASAF.Forms.SelectUSBUserForm usbUserForm = new LASAF.Forms.SelectUSBUserForm();
            DialogResult dlgResult = usbUserForm.ShowDialog();
            msg.Result = (dlgResult == DialogResult.OK) ? CommonDataStructures.MessageNotification.MessageResult.OK :
                CommonDataStructures.MessageNotification.MessageResult.Cancel;
            // The path is copied whatever the dialog result, so a cancelled dialog still passes
            // back whatever SelectedPath holds.
            msg.Path = usbUserForm.SelectedPath;
        }

        /// <summary>
        /// Handler for message box requests raised by other components; it shows the text through a
        /// new MessageBoxMessageNotificator and stores the returned result on the message object,
        /// where the sender reads it.
        /// </summary>
        static void ShowMessageBox(Object source, PostMessageArgs e)
        {
            CommonDataStructures.MessageNotification.IMessageNotificator notificator =
                new LASAF.Common.MessageBoxMessageNotificator();
            SendMessage_ShowMessageBox msg = (SendMessage_ShowMessageBox)e.Information;
            msg.Result = notificator.ShowMessage(msg.Text, msg.Caption, msg.ConfirmationAction, msg.Icon);
        }
        #endregion

        /// <summary>
        /// Main only starts the worker thread and returns; that thread is a foreground thread, so
        /// the process keeps running until the thread ends or calls Environment.Exit.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            m_args = args;
            // All startup work runs on this new thread, set to STA before Start because a running
            // thread's apartment state cannot be changed.
            Thread t = new Thread(MainSTA);
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>
        /// Shows the splash before any slow initialization; errors while showing it are swallowed
        /// and the field is set back to null, so startup continues without a splash.
        /// </summary>
        static void MainSTA()
        {
            try
            {
                s_PreStartUpForm = new PreStartUpForm();
                s_PreStartUpForm.Show();
                s_PreStartUpForm.BringToFront();
                // No message loop runs yet on this thread, so Invalidate followed by Update forces
                // a synchronous paint; without it the splash would stay blank until messages are
                // pumped.
                s_PreStartUpForm.Invalidate();
                s_PreStartUpForm.Update();
            }
            catch
            {
                s_PreStartUpForm = null;
            }

            MainSTA2();
        }

        /// <summary>
        /// Chooses the log folder and runs MainSTAInner, turning any exception that escapes it into
        /// a log file, an error box and process exit.
        /// </summary>
        static void MainSTA2()
        {
            bool bLite = false;

            // The comparison happens after ToLower, so "/FreeVersion" also selects the free
            // version; MainEx reads the same switch again to set LicenseHelper.IsFreeVersion.
            foreach (string arg in m_args)
            {
                if (arg.ToLower() == "/freeversion")
                {
                    bLite = true;
                }
            }

            string LogFilePath = "";

            // True for OS version 6.1 and later: 6.0 gives false, 6.1 and 6.2 give true through
            // the second clause, and 10.0 gives true through the first.
            bool VistaOSVersion = (System.Environment.OSVersion.Version.Major > 6) ||
                ((System.Environment.OSVersion.Version.Major == 6) && !(System.Environment.OSVersion.Version.Minor < 1));

            // On older versions, outside the free version, LogFilePath stays empty, and every log
            // file name built from it is a plain relative name resolved against the current
            // directory.
            if (VistaOSVersion || bLite)
            {
                LogFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                // The subfolder depends on the free-version switch, and both paths end in a
                // backslash so file names can be appended directly.
                if (bLite)
                {
                    LogFilePath += "\\Alrinor Microsystems\\LAS AF Lite\\";
                }
                else
                {
                    LogFilePath += "\\Alrinor Microsystems\\LAS AF\\";
                }

                // The folder is never created here; when it is missing, the empty path means the
                // relative names are used.
                if (!Directory.Exists(LogFilePath))
                {
                    LogFilePath = ""; 
                }
            }

            try
            {
                MainSTAInner(m_args, bLite, LogFilePath);
            }
            catch (Exception e)
            {
                try
                {
                    // The exception text goes to Exception.log, or to LASAFLiteException.log for
                    // the free version, in the chosen log folder; then an error box is shown and
                    // the process ends with exit code 0.
                    string logfilename = LogFilePath + "Exception.log";
                    if (bLite)
                    {
                        logfilename = LogFilePath + "LASAFLiteException.log";
                    }

                    FileInfo finfo = new FileInfo(logfilename);
                    // CreateText creates or overwrites the file, so only the most recent critical
                    // exception is kept.
                    StreamWriter stream = finfo.CreateText();
                    stream.WriteLine(e.ToString());
                    stream.Flush();
                    MessageBox.Show(e.Message, "LAS AF Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Environment.Exit ends the process at once, so the cleanup that MainSTAInner
                    // runs after MainEx is skipped on this path.
                    Environment.Exit(0);
                }
                catch
                {}
            }
        }

        #region // Process related methods
        /// <summary>
        /// Called when the debug log cannot be opened because another instance holds it. It looks
        /// for other processes with the same name, brings the first responding one to the
        /// foreground and sends it, as window messages, each command-line argument that has a
        /// three-character extension, one character at a time. Returns true only if at least one
        /// argument was sent; an exception is traced and the result reached so far is returned.
        /// </summary>
        static bool SendFileNameToOtherProcess()
        {
       		bool bret = false;
            // Stays true until a responding instance is found or the user declines to kill a hung
            // one; either event ends the scan after the current process.
            bool bShowNothing = true;
        	try
        	{
	            Process procComp = Process.GetCurrentProcess();
	            // The list includes this process as well, hence the Id comparison below.
	            Process[] procs = Process.GetProcessesByName(procComp.ProcessName);

	            foreach (Process p in procs)
	            {
	                if (procComp.Id != p.Id)
	                {
	                    if (p.Responding)
	                    {
	                        bShowNothing = false;
	                        VelmeTro.Win32.WindowsAPI.SetForegroundWindow(p.MainWindowHandle);
	                        // MainSTAInner sets CommandLineArgs before MainEx runs, so it holds
	                        // this instance's arguments.
	                        foreach (string str in CommonDataStructures.AppEnvironment.CommandLineArgs)
	                        {
		                        int len = str.Length;
		                        int ext = str.ToLower().LastIndexOf(".");
		                        // The difference is 4 when exactly three characters follow the
		                        // last dot: "b.lif" has length 5 and its dot at index 1, giving 4,
		                        // while "b.xlhw" gives 5 and is not sent.
		                        if (len - ext == 4) // ".lei" or ".lif"
		                        {
			                        // Each argument uses three consecutive message ids: the first
			                        // opens it, the second carries one character per message in
			                        // lParam, and the third closes it; wParam holds this process's
			                        // Id in all of them.
			                        int msg = 1026;
			                        int wParam = procComp.Id, lParam = 0;
			                        VelmeTro.Win32.WindowsAPI.SendMessage(p.MainWindowHandle, msg, wParam, lParam);
			                        msg++; // next message letter
		                        	for (int i = 0; i < len; ++i)
		                        	{
			                        	// The character goes out as its UTF-16 code unit, one
			                        	// message per character in string order.
			                        	lParam = (int)str[i];
			                        	VelmeTro.Win32.WindowsAPI.SendMessage(p.MainWindowHandle, msg, wParam, lParam);
		                        	}
			                        msg++; // next message letter
			                        lParam = 0;
			                        VelmeTro.Win32.WindowsAPI.SendMessage(p.MainWindowHandle, msg, wParam, lParam);
		                        	bret = true;
		                        }
	                        }
	                    }
	                    else
	                    {
	                        // A hung instance is reported and the user decides: Yes kills it and
	                        // the scan moves on to the next process, No stops the scan with
	                        // nothing sent.
	                        DialogResult result = VelmeTro.GUI.LMSMessageBox.Show(
	                            "Found other Process which is not responding\r\nShall the other Process be terminated?",
	                            "LAS AF",
	                            MessageBoxButtons.YesNo,
	                            MessageBoxIcon.Question);
	                        if (result == DialogResult.Yes)
	                        {
	                            p.Kill();
	                        }
	                        else
	                        {
	                            bShowNothing = false;
	                        }
	                    }
	                }

	                if (!bShowNothing)
	                {
	                    break;
	                }
	            }
	        }
	        catch (Exception e)
	        {
	            DebugTracer t = new DebugTracer();
				t.Write(e);
				t.Trace();
	        }
	        
	        // When no other instance is found, or only killed ones, this returns false and the
	        // caller shows its "already started" message.
	        return bret;
        }
        #endregion

        /// <summary>
        /// Runs on the STA worker thread between MainSTA2 and MainEx. It prepares the data manager,
        /// stores the arguments where the rest of the program reads them, and makes the
        /// executable's folder the current directory. It then runs MainEx, starts an OS shutdown or
        /// logoff if either was requested, and ends the process.
        /// </summary>
        static void MainSTAInner(string[] args, bool bLite, string LogFilePath)
        {
            // The apartment state can only be set before a thread enters COM. This thread was
            // already started as STA, so it is set only if it is not (Mono throws on setting it
            // on a running thread).
            if (System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
                System.Threading.Thread.CurrentThread.SetApartmentState(System.Threading.ApartmentState.STA);

            // With an empty LogFilePath this is just the relative name "DCLogFile.log".
            DataManager.SetLogFileName(LogFilePath + "DCLogFile.log");

            DataManager.AllocVirtualMemoryForStartUp();

            // Must be set before MainEx runs, because its already-running check reads the
            // arguments through AppEnvironment.
            CommonDataStructures.AppEnvironment.CommandLineArgs = args;

            string strExePath = CommonDataStructures.AppEnvironment.GetExePath();
            // From here on, relative paths, including the log names MainEx builds from an empty
            // LogFilePath, resolve against the executable's folder.
            Directory.SetCurrentDirectory(strExePath);

            bool bResultOK = true;

            if (bResultOK)
            {
                MainEx(args, bLite, LogFilePath);
            }
            // These flags are read only after MainEx returns; shutdown wins over logoff when both
            // are set.
            if (CommonDataStructures.AppEnvironment.ShutDownOnExit)
            {
                System.Diagnostics.Process.Start("xpepm.exe", "-shutdown");
            }
            else if (CommonDataStructures.AppEnvironment.LogOffOnExit)
            {
                System.Diagnostics.Process.Start("shutdown.exe", "-l");
            }

            // Finalizers still pending after MainEx run to completion here, and the thread waits
            // another 500 ms before Environment.Exit ends the process and any other threads.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(500);

            DebugTracer t = new DebugTracer();
            t.Write("Environment Exit(0)");
            t.Trace();

            Environment.Exit(0);
        }

        #region // User Security check
        /// <summary>
        /// Reached when the debug log cannot be created for any reason other than an existing log
        /// file held by a running instance. It reports which built-in Windows group the user
        /// belongs to and names the folder that needs read, write and change permissions; it only
        /// shows the message and changes nothing.
        /// </summary>
        static void CheckUserSecurity(string LogfilePath)
        {
            try
            {
                // Without the WindowsPrincipal policy, Thread.CurrentPrincipal would not be a
                // WindowsPrincipal and the cast below would throw into the catch.
                System.AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
                WindowsPrincipal myPrincipal = (WindowsPrincipal)
                    System.Threading.Thread.CurrentPrincipal;
                WindowsIdentity myIdentity = (WindowsIdentity)myPrincipal.Identity;

                // Check the current Users Mode
                bool IsAdministrator = myPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
                bool IsUser = myPrincipal.IsInRole(WindowsBuiltInRole.User);
                bool IsGuest = myPrincipal.IsInRole(WindowsBuiltInRole.Guest);

                string msg = "";
                string InstallFolder = AppEnvironment.GetAppRootPath();
                // When LogfilePath is empty, the folder named in this message is empty too.
                string Folder = "\r\nYou must have Read & Write & Change permissions to folder/subfolders of\n " + LogfilePath
                                + " to run LAS AF successfully." +
                                "\n Please contact your Administrator to configure the permissions of that folder. ";
                // Groups are tested in the order Administrator, User, Guest, and the first match
                // wins; a user in none of them gets no group line.
                if (IsAdministrator == true)
                { msg = " You are logged on as a member of the Administrator group.\r\n"; }
                else if (IsUser == true)
                { msg = " You are logged on as a member of the User group.\r\n"; }
                else if (IsGuest == true)
                { msg = " You are logged on as a member of the Guest group.\r\n"; }

                string op = "Cannot start LAS AF because of insufficient folder permissions!\r\nDetails:\r\n";
                VelmeTro.GUI.LMSMessageBox.Show(op
                                                         + msg
                                                         + Folder);
            }
            catch (Exception e)
            {
                // Any failure, such as the principal cast, falls back to a fixed permission
                // message.
                DebugTracer t = new DebugTracer();
                t.Write(e);
                t.Trace();
                VelmeTro.GUI.LMSMessageBox.Show("Cannot start LAS AF due to insufficient folder permissions. Please contact your Administrator to configure the permissions of the Program Files folder");
            }
        }

        #endregion

        /// <summary>
        /// Runs the application proper, and the order of its steps matters. The debug log is opened
        /// first, because its failure decides between handing off to a running instance and
        /// reporting permissions. Handlers are registered before anything that may raise them, and
        /// switches are parsed before license and GUI code reads the flags. Early returns skip the
        /// final cleanup; otherwise the hardware connection, license checkers and data manager are
        /// shut down.
        /// </summary>
        static void MainEx(string[] args, bool bLite, string LogFilePath)
        {
            try
            {
                // Set only when the main application ran and was not aborted; it decides whether
                // DataManager.LogOff runs at the end.
                bool bLogOff = false;

                string logfilename = LogFilePath + "LASAFLogfile.log";
                if (bLite)
                {
                    logfilename = LogFilePath + "LASAFLiteLogfile.log";
                }

                try
                {
                    DebugSystem.Init(logfilename);
                }
                catch( Exception e )
                {
                    // An IOException on a log file that already exists is treated as the log being
                    // held by a running instance: the arguments are forwarded to it and this
                    // instance stops. Any other failure is handled as a permissions problem.
                    if (File.Exists(logfilename) && (e is System.IO.IOException) )
                    {
                            // send full log file name to already running process
                            if (!SendFileNameToOtherProcess())
                            {
                                	// Shown only when no argument could be forwarded, which
                                	// includes the case where no other instance was found.
                                	VelmeTro.GUI.LMSMessageBox.Show(
		                                "The process is already started\r\n",
		                                "LAS AF",
		                                MessageBoxButtons.OK,
		                                MessageBoxIcon.Information);
                            }
                            // This is the end of the Application!
                        return;
                    }

            		// check if you have write permission to the folder 
            		CheckUserSecurity( LogFilePath);
                    // Both failure paths return before any handler is registered, leaving
                    // MainSTAInner to end the process.
                    return;
                }

            

                AppDomain currentDomain = AppDomain.CurrentDomain;
                // From here on, unhandled exceptions on any thread go to
                // UnhandeldExceptionHandler, which writes to the debug log opened above.
                currentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandeldExceptionHandler);

                // Tell DebugSystem where to redirct message boxes 
                // (GAUI, Hardware Server and so on, are not able to do this)
                SendMessage_ShowUSBForm.GetHandler().Event += new PostMessageChangeHandler(ShowUSBForm);
                // Registered before the data manager, startup dialog and main frame are created,
                // so requests raised while they initialize already find a handler.
                SendMessage_ShowMessageBox.GetHandler().Event += new PostMessageChangeHandler(ShowMessageBox);

                #region // Unhandled Exception for Gui - Events etc ...
                // Exceptions thrown in Windows Forms event handlers reach
                // Application.ThreadException rather than the AppDomain event; the same handler
                // object is also called directly below when running the main frame throws.
                CustomExceptionHandler customExceptionhandler = new CustomExceptionHandler();
                System.Windows.Forms.Application.ThreadException += new
                        System.Threading.ThreadExceptionEventHandler(customExceptionhandler.OnThreadException);
                #endregion

                try
                {
                    // A single diversion object serves both libraries, so their traces land in the
                    // same debug log as the application's own.
                    GUILibTraceDiversion diversion = new GUILibTraceDiversion();
                    VelmeTro.Pattern.GUILibDebugTracer.TraceDiversion = diversion;
                    ImageProcessing.ImageProcessingDebugTracer.TraceDiversion = diversion;

                    string Version = "";
                    try
                    {
                        // The registered version is preferred; when it is null or empty, the
                        // product version is reformatted, and FormatVersion returns empty unless
                        // that version has four parts. An exception during the lookup leaves
                        // Version empty and is only traced.
                        Version = VelmeTro.InternetUpdate.UpdaterLink.FindRegisteredVersion("LAS AF");
                        if (Version == null || Version == "")
                        {
                            Version = FormatVersion(System.Windows.Forms.Application.ProductVersion);
                        }
                    }
                    catch (Exception e)
                    {
                        DebugSystem.Trace(e.ToString());
                        Console.WriteLine("Exception :" + e.Message);
                    }


                    DebugTracer tr = new DebugTracer();
                    // This trace line gathers the product name, the version and every argument,
                    // one Write per argument, and is emitted only when tr.Trace is called after
                    // the user path is set up.
                    tr.Write("Start {0} ({1}): Command Line:", System.Windows.Forms.Application.ProductName, Version);
                    // Beta mode is cleared on every start, and no switch sets it.
                    DebugSwitches.bBetaMode = false;
                    // Each argument is lower-cased before comparison, so switches are
                    // case-insensitive, and the else-if chain lets one argument match at most one
                    // switch. Some switches set more than one flag: /debug also turns on service
                    // mode, /silentservice turns on both service flags, and /usexpconfigpath also
                    // suppresses the path warning.
                    foreach (string arg in args)
                    {
                        tr.Write(arg + " ");

                        if (arg.ToLower() == "/verbose")
                        {
                            DebugSwitches.bEntryValues = true;
                            DebugSwitches.bInitialization = true;
                            DebugSwitches.bUpdating = true;
                        }
                        else if (arg.ToLower() == "/debug")
                        {
                            DebugSwitches.bDebugMode = true;
                            DebugSwitches.bServiceMode = true;
                        }
                        else if (arg.ToLower() == "/nomacrointerface")
                        {
                            DebugSwitches.bNoMacroInterface = true;
                        }
                        else if (arg.ToLower() == "/alwaysinitstage")
                        {
                            DebugSwitches.bAlwaysInitStage = true;
                        }
                        else if (arg.ToLower() == "/shutdownhardwareserver")
                        {
                            DebugSwitches.bShutDownHardwareServer = true;
                        }
                        else if (arg.ToLower() == "/service")
                        {
                            DebugSwitches.bServiceMode = true;
                        }
                        else if (arg.ToLower() == "/silentservice")
                        {
                            DebugSwitches.bSilentServiceMode = true;
                            DebugSwitches.bServiceMode = true;
                        }
                        else if (arg.ToLower() == "/freeversion")
                        {
                            LicenseHelper.IsFreeVersion = true;
                        }
                        else if (arg.ToLower() == "/local")
                        {
                            // /local and /lan assign the same property, so when both are given,
                            // the one later on the command line wins.
                            LicenseHelper.WantedAccessOption = CmAccessOption.CmAccessLocal;
                        }
                        else if (arg.ToLower() == "/lan")
                        {
                            LicenseHelper.WantedAccessOption = CmAccessOption.CmAccessNetwork;
                        }

                        else if (arg.ToLower() == "/onemonitor")
                        {
                            // /onemonitor and /twomonitors set separate flags, so both can end up
                            // true.
                            LASLife.GUI.GUIManager.StartUpOneMonitor = true;
                        }
                        else if (arg.ToLower() == "/twomonitors")
                        {
                            LASLife.GUI.GUIManager.StartUpTwoMonitors = true;
                        }
                        else if (arg.ToLower() == "/minimizeviewer")
                        {
                            DebugSwitches.bMinimizeViewer = true;
                        }
                        else if (arg.Contains(".lhw") || arg.Contains(".xlhw"))
                        {
                            // Unlike the switches, this test is case-sensitive and matches either
                            // extension anywhere in the argument, so "setup.LHW" does not match.
                            DebugSwitches.bHardwareTreeByCommand = true;
                        }
                        else if (arg.ToLower() == "/noshutdownform")
                        {
                            DebugSwitches.bSuppressShutDownForm = true;
                        }
                        else if (arg.ToLower() == "/lcsautoattach")
                        {
                            DebugSwitches.bAutoAttachToRunningHardwareServer = true;
                        }
                        else if (arg.ToLower() == "/nowin7pathwarning")
                        {
                            DebugSwitches.bNoWin7PathWarning = true;
                        }
                        else if (arg.ToLower() == "/usexpconfigpath")
                        {
                            DebugSwitches.bUseXPCalibrationPath = true;
                            DebugSwitches.bNoWin7PathWarning = true;
                        }
                        else if (arg.ToLower() == "/wpf")
                        {
                            DebugSwitches.bWPF = true;
                        }
                        else if (arg.ToLower() == "/oldhwtree")
                        {
                            DebugSwitches.bSupportOldHWTree = true;
                        }

                    }

                    // These are the primary screen's full bounds, not its working area.
                    Rectangle primaryScreenBounds = Screen.PrimaryScreen.Bounds;

                    // force two monitors on wide screens
                    if (primaryScreenBounds.Width > 2400)
                    {
                        // A primary screen wider than 2400 pixels forces two monitors even when
                        // /onemonitor was given: a 2560-pixel screen turns it on, a 1920-pixel one
                        // does not.
                        LASLife.GUI.GUIManager.StartUpTwoMonitors = true;
                    }

                    // Applied after the width rule, so the free version always starts on one
                    // monitor and without service mode; the silent-service flag may stay set, but
                    // the prompt below requires bServiceMode and is skipped.
                    if( LicenseHelper.IsFreeVersion)
                    {
                        LASLife.GUI.GUIManager.StartUpOneMonitor = true;
                        LASLife.GUI.GUIManager.StartUpTwoMonitors = false;
                        DebugSwitches.bServiceMode = false;
                    }

                    try
                    {
                        // If this throws, startup ends before the license and data-manager steps;
                        // the return also skips the cleanup after the enclosing try, so only the
                        // flushes in the finally blocks run.
                        CommonDataStructures.AppEnvironment.InitUserPath();

                        try
                        {
                            // Failures while touching the splash are ignored, so a closed or
                            // broken splash cannot stop startup.
                            if (s_PreStartUpForm != null)
                            {
                                s_PreStartUpForm.BringToFront();
                                s_PreStartUpForm.Update();
                            }
                        }
                        catch { }
                    }
                    catch (Exception e)
                    {
                        // Emits the pending start line, with its command line, before the error
                        // box appears.
                        tr.Trace();

                        VelmeTro.GUI.LMSMessageBox.Show(
                            "Cannot start LAS AF!\r\n" +
                            "Details:" + e.Message);
                        return;
                    }

                    tr.WriteLine("");
                    tr.WriteLine("Path: " + CommonDataStructures.AppEnvironment.GetExePath());
                    tr.WriteLine("ApplicationDataPath: " + AppEnvironment.GetApplicationDataPath());
                    tr.WriteLine("User: " + Environment.UserName + ", " + AppEnvironment.GetUserName());
                    tr.WriteLine("OS Version: " + System.Environment.OSVersion.Version);
                    tr.Trace();

                    // Only the interactive service mode asks; Cancel returns before the license
                    // and data-manager steps, with the same early-return cleanup as above.
                    if (DebugSwitches.bServiceMode && !DebugSwitches.bSilentServiceMode)
                    {
                        DialogResult result = VelmeTro.GUI.LMSMessageBox.Show(
                            "You are starting LAS AF in Service Mode.\r\n" +
                            "Please, remove the /service flag from the shortcut if you have finished your work!",
                            "LAS AF",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Information);

                    	if (result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

					#region codemeter/ StickCheck
                    try
                    {
                        // create LicenseLiveTimeChecker singelton
                        LicenseLiveTimeChecker.Init();

                        // report expired sticks 
                        LicenseLiveTimeChecker.StickExpirationInfo[] infos = LicenseLiveTimeChecker.Instance().ExpiredStickInfo;
                        // Each stick gets one line: a NextDate of zero days or less reads as
                        // expired, and otherwise the days are rounded, so 4.4 gives "4 days" and
                        // 4.6 gives "5 days". The full license string follows the list, and
                        // everything is shown in one box.
                        if (infos.Length > 0)
                        {
                            string msg = "";
                            foreach (LicenseLiveTimeChecker.StickExpirationInfo info in infos)
                            {
                                msg += "One or more licenses on code meta stick #" + info.SerialNumber + "";
                                TimeSpan nextDays = info.NextDate;
                                if (nextDays.TotalDays <= 0)
                                {
                                    msg += " are expired\n";
                                }
                                else
                                {
                                    msg += " will be expired in " + Math.Round(info.NextDate.TotalDays) + " days.\n";
                                }
                            }

                            msg += "\n" + LicenseLiveTimeChecker.Instance().CreateLicenseString();


                            System.Windows.Forms.MessageBox.Show(msg + "\n",
                                "LAS AF",
                                System.Windows.Forms.MessageBoxButtons.OK );
                        }
                    }
                    catch (Exception e)
                    {
                        // A failed stick check only shows an error and startup continues; the
                        // license tests further down decide whether the main frame runs.
                        DebugTracer t = new DebugTracer();
                        t.Write(e);
                        t.Trace();
                        System.Windows.Forms.MessageBox.Show(
                            "Cannot check the dongle (CM Stick)!\r\nIf you have problemes running LAS AF please restart the Codemeter service or the computer",
                            "LAS AF",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error
                        );
                    }
					#endregion
                    
                    try
                    {
                        // Init runs before InitInterfaces; a DMException is described to the user
                        // and rethrown, passing through the outer catch here to MainSTA2, which
                        // writes the exception log and exits.
                        DataManager.Instance.Init();
                        DataManager.Instance.InitInterfaces();
                    }
                    catch (TaldeVel.DMException dmEx)
                    {
                        string msg = "The DataContainer could not be initialized!\r\n";
                        msg += dmEx.GetDescription();
                        VelmeTro.GUI.LMSMessageBox.Show(msg);

                        throw;
                    }

                    tr.Write("Create Startup Dialog");
                    tr.Trace();

                    // Adds six processor instances to the shared handler before the startup dialog
                    // exists; every call adds six more.
                    CreateHWServerSyncMessageProcessors();

                    // The splash is closed only after the startup dialog has been created and only
                    // if it is still open; errors while closing it are ignored.
                    FormStartUp dlg = FormStartUp.CreateInstance();
                    try
                    {
                        if (s_PreStartUpForm != null && !s_PreStartUpForm.IsDisposed)
                        {
                            s_PreStartUpForm.Close();
                        }
                    }
                    catch { }

                    tr.Write("Show Startup Dialog");
                    tr.Trace();

                    // The dialog is modal; its DialogResult decides between running the main
                    // application and going straight to shutdown.
                    dlg.ShowDialog();

                    bool bOk = (dlg.DialogResult == DialogResult.OK);

                    tr.Write("Dispose Startup Dialog");
                    tr.Trace();

                    // get lasaf run time version 
                    string lasafversion = dlg.GetLasafVersion();
                    // The version is read from the dialog before this check, but it is written
                    // into the server state only on OK.
                    if (bOk)
                    {
                        Rectangle r = Screen.PrimaryScreen.Bounds;
                        // Centers the dialog on the primary screen: with a 1920 by 1080 screen at
                        // 0,0 and a 600 by 400 dialog, the location is (660, 340). Show is
                        // modeless, so the dialog stays visible while the main frame is created.
                        dlg.Location = new System.Drawing.Point(
                            r.Left + r.Width / 2 - dlg.Width / 2,
                            r.Top + r.Height / 2 - dlg.Height / 2);

                        dlg.Show();
                        dlg.Update();
                        dlg.Refresh();
                        dlg.BringToFront();

                        tr.Write("Start Main Application");
                        tr.Trace();

                        // The main frame is created before the license checks, so it exists even
                        // when its message loop never runs.
                        LASLife.MainFrame mainFrame = LASLife.MainFrame.CreateInstance();

                        HWServerConnection.ServerStateNode_Root.Instance.Acquire.LASAFversion.Value = lasafversion;

                        try
                        {
                            // Ends up holding the last camera name examined, or "NoName" when the
                            // list is empty, for use in the license message.
                            string cameraName = "NoName";

                            #region checking camera licensing
                            // Wide-field systems are gated by camera licenses and all others by
                            // the base license. On a wide-field system, a camera whose name
                            // contains neither "DFC" nor "Simulator" requires a camera driver
                            // license; with only such named cameras, or no cameras at all, the
                            // main frame runs without that check.
                            if (BaseLicenseHelper.IsSystemTypeWideField())
                            {
                                bool foundAnotherCamera = false;

                                foreach (HWServerConnection.ServerStateNode_CameraInfo cameraInfo in ServerStateNode_Root.Instance.Camera.CameraList)
                                {
                                    cameraName = cameraInfo.Name.Value;
                                    // The scan stops at the first camera that needs a license, so
                                    // that camera's name appears in the message.
                                    if (!cameraName.Contains("DFC") && !cameraName.Contains("Simulator"))
                                    {
                                        foundAnotherCamera = true;
                                        break;
                                    }
                                }

                                if (foundAnotherCamera)
                                {
                                    if (BaseLicenseHelper.HasCameraDriverLicense())
                                    {
                                        // Application.Run blocks until the main frame closes;
                                        // after it returns, control moves on to hardware-server
                                        // shutdown and cleanup.
                                        System.Windows.Forms.Application.Run(LASLife.MainFrame.Instance);
                                    }
                                    else
                                    {
                                        // No main frame loop runs on this path; the message goes
                                        // to remote care, a message box message is created, and
                                        // startup falls through to shutdown.
                                        string msg = "\nNo Licence for this camera " + cameraName + " found!\n";
                                        ObraDex.CRemoteCare.Instance.Agent.SendDataItemtoRemoteCare(AECCSLINKNET.ERemoteCareDataItemID.ERCADIStatusMessage, msg, true);
                                        new SendMessage_ShowMessageBox(msg, "LAS AF", CommonDataStructures.MessageNotification.MessageConfirmationAction.OK, CommonDataStructures.MessageNotification.MessageIcon.None);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.Application.Run(LASLife.MainFrame.Instance);
                                }
                            }
                            #endregion

                            // at least one license is required
                            // baseline license is required!
                            else if (BaseLicenseHelper.HasMinimalBaseLicense() || LicenseHelper.IsFreeVersion)
                            {
                                // Reached only on systems that are not wide field; a minimal base
                                // license or the free-version switch is enough here.
                                System.Windows.Forms.Application.Run(LASLife.MainFrame.Instance);
                            }
                            else
                            {
                                // Without a base license, the message combines a resource text,
                                // the base license's last error and the license string, and goes
                                // both to remote care and to a message box message.
                                LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense);
                                string lastError = license.GetLastError();
                                string licenseString = LicenseLiveTimeChecker.Instance().CreateLicenseString();
                                string msg = ResLibrary.ResObj.Instance.GetString("ID_MainLicenseChecker_MessageBox2")
                                    + " " + lastError + "\n\n\n" + licenseString + "\n";
                                ObraDex.CRemoteCare.Instance.Agent.SendDataItemtoRemoteCare(AECCSLINKNET.ERemoteCareDataItemID.ERCADIStatusMessage, msg, true);
                                new SendMessage_ShowMessageBox(msg, "LAS AF", CommonDataStructures.MessageNotification.MessageConfirmationAction.OK, CommonDataStructures.MessageNotification.MessageIcon.None);
                            }
                        }
                        catch (Exception e)
                        {
                            // Exceptions from the main frame go to the same handler as GUI thread
                            // exceptions; the application is then marked aborted, which also
                            // prevents the data-manager logoff below.
                            ThreadExceptionEventArgs exArgs = new ThreadExceptionEventArgs(e);
                            customExceptionhandler.OnThreadException(null, exArgs);
                            AppEnvironment.ApplicationAborted = true;
                            Application.Exit();
                        }

                        // After a normal run ApplicationAborted is false, so bLogOff becomes true;
                        // bLogOff stays false when the startup dialog did not return OK.
                        bLogOff = !AppEnvironment.ApplicationAborted;
                    }

                    // Runs whether or not the startup dialog returned OK.
                    HWServerConnection.ServerInterface.DeInit();
                    tr.Write("Shut down LASLife");
                    tr.Trace();
                }
                catch (Exception e)
                {
                    DebugTracer t = new DebugTracer();
                    t.Write(e);
                    t.Trace();
                    DebugSystem.Flush();
                    // The exception is traced and flushed here, then rethrown so that MainSTA2
                    // writes it to the exception log.
                    throw;
                }
                finally
                {
                    DebugSystem.Flush();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                // LogOff runs before the license checkers stop and before the data manager is
                // disposed.
                if (bLogOff)
                {
                    // We do a shutdown after logoff because it may be that some 
                    // data (instantData.xml, inidata.ini, ...) has't been write yet
                    DataManager.Instance.LogOff();
                }

                // These shutdown steps run only when the try above completes; early returns and
                // exceptions leave through the finally and skip them.
                MainLicenseChecker.Exit();
                LicenseLiveTimeChecker.Exit();            
                DataManager.Instance.Dispose();
            }
            finally
            {
                DebugSystem.Flush();
            }
        }

        static void CreateHWServerSyncMessageProcessors()
        {
            GUISubject.HWServerSyncMessageHandler.Instance.HWServerSyncMessageProcessors.Add(
                new GUISubject.HWServerSyncMessageProcessors.HWServerSyncMessageTileScanEventCollectionProcessor(
                new LASAF.Common.MessageBoxMessageNotificator()));

            GUISubject.HWServerSyncMessageHandler.Instance.HWServerSyncMessageProcessors.Add(
                new GUISubject.HWServerSyncMessageProcessors.HWServerSyncMessageObjectTrackingEventProcessor(
                new LASAF.Common.FormMatrixScreener()));

            GUISubject.HWServerSyncMessageHandler.Instance.HWServerSyncMessageProcessors.Add(
                new GUISubject.HWServerSyncMessageProcessors.HWServerSyncMessageInitDeviceProcessor());

             GUISubject.HWServerSyncMessageHandler.Instance.HWServerSyncMessageProcessors.Add(
                 new GUISubject.HWServerSyncMessageProcessors.HWServerSyncMessageTileScanEventImageListProcessor(new LASAF.Common.MessageBoxMessageNotificator()));

            GUISubject.HWServerSyncMessageHandler.Instance.HWServerSyncMessageProcessors.Add(
                new GUISubject.HWServerSyncMessageProcessors.HWServerSyncMessageErrorProcessor(new LASAF.Common.MessageBoxMessageNotificator()));

            GUISubject.HWServerSyncMessageHandler.Instance.HWServerSyncMessageProcessors.Add(
                new GUISubject.HWServerSyncMessageProcessors.HWServerSyncMessageExternalScanButtonProcessor());
        }



        /// <summary>
        /// Reformats a four-part version string so that its third part becomes the build number:
        /// "5.2.1234.7" splits on dots and spaces into 5, 2, 1234 and 7 and returns "5.2.7 build
        /// 1234". Any other part count returns an empty string.
        /// </summary>
        static string FormatVersion(string version)
        {
            string _sep = @" .";
            string _ver = "";
            char[] _sepArr = _sep.ToCharArray();
            string[] _septab = null;

            // Each pass overwrites _septab, so only the last one counts: it splits into at most
            // five parts, and a string with more than four separators still yields five parts and
            // an empty result.
            for (int index = 1; index <= 5; index++)
            {
                _septab = version.Split(_sepArr, index);
            }

            if (_septab.Length == 4)
            {
                _ver = _septab[0] + "." + _septab[1] + "." + _septab[3] + " build " + _septab[2];
            }

            return _ver;
        }
    }

    /// <summary>
    /// Forwards each trace string unchanged to DebugSystem.Trace, so traces diverted from the GUI
    /// library and the image-processing library both end up in the application's debug log; MainEx
    /// installs one instance of it on both libraries.
    /// </summary>
    class GUILibTraceDiversion : VelmeTro.Pattern.IDebugTraceDiversion, ImageProcessing.IDebugTraceDiversion
    {
        #region IDebugTraceDiversion Members

        public void Trace(string TranceString)
        {
            SoftwarePatterns.DebugSystem.Trace(TranceString);
        }

        #endregion
    }
}
