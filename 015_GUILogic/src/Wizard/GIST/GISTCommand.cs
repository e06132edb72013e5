using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using TaldeVel;
using CyteZo;
using SoftwarePatterns;
using CommonDataStructures;
using GUISubject.SubjectNodes;


namespace GUILogic.Wizard.GIST
{
    /// <summary>
    /// Singleton that owns the GSD process it starts and the Interface_GIST connection, and mirrors
    /// the program's status into the GUI subject nodes.
    /// </summary>
    public class GISTCommand : IDisposable
    {
        private const string GISTExeName = "GSD.exe";

        // instance pattern
        private static readonly GISTCommand instance = new GISTCommand();

        public static GISTCommand Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Runs once, when the static instance is created. From then on every data container change
        /// reaches OnDataManagerChange.
        /// </summary>
        private GISTCommand()
        {
            PostMessage_DataContainerChange.GetHandler().Event += new PostMessageChangeHandler(OnDataManagerChange);
        }

        // Use C# destructor syntax for finalization code.
        // This destructor will run only if the Dispose method does not get called.
        ~GISTCommand()
        {
            // The finalizer path neither stops the process nor unsubscribes.
            Dispose(false);
        }

        // Implement IDisposable
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to take this object off the finalization queue and prevent finalization code for this object from executing a second time
            GC.SuppressFinalize(this); 
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // If disposing equals true then clean up all managed resources
                if (disposing)
                {
                    try
                    {
                        StopGISTExe();
                        // Delegates compare equal by target and method, so this new delegate
                        // removes the handler added in the constructor.
                        PostMessage_DataContainerChange.GetHandler().Event -= new PostMessageChangeHandler(OnDataManagerChange);
                    }
                    catch (Exception e)
                    {
                        DebugSystem.Trace(e.ToString());
                        Console.WriteLine("Exception :" + e.Message);
                    }
                }
                // Set even when cleanup threw, so a second Dispose never retries the cleanup.
                disposed = true;
            }
        }

        /// <summary>
        /// Tries three locations relative to the executing assembly's folder, in a fixed order, and
        /// keeps the first that exists. For example, a folder "X\bin" yields "X\GSD\bin\GSD.exe" in
        /// the second attempt.
        /// </summary>
        private static string GetGISTExePath()
        {
            // returns "" if no path could be determined
            string fullname = string.Empty;
            string attemptedpath = string.Empty;
            try
            {
                string sApplicationExecutablePath = Path.GetDirectoryName(Application.ExecutablePath);
                string sGetExecutingAssemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string sAppPath = sGetExecutingAssemblyLocation;

                attemptedpath = sAppPath + "\\..\\..\\..\\LifeTools\\GIST\\bin\\Release\\GSD.exe";
                if (File.Exists(attemptedpath))
                {
                    fullname = attemptedpath;
                }
                else
                {
                    attemptedpath = sAppPath + "\\..\\GSD\\bin\\GSD.exe";
                    if (File.Exists(attemptedpath))
                    {
                        fullname = attemptedpath;
                    }
                    else
                    {
                        attemptedpath = sAppPath + "\\..\\GIST\\bin\\GSD.exe";
                        if (File.Exists(attemptedpath))
                        {
                            fullname = attemptedpath;
                        }
                        else
                        {
                            // Only the last attempted path gets logged here.
                            DebugTracer tracer = new DebugTracer();
                            tracer.Write("GetGISTExePath: could not find GSD.exe in: " + attemptedpath);
                            tracer.Write("GetGISTExePath: sApplicationExecutablePath: " + sApplicationExecutablePath);
                            tracer.Write("GetGISTExePath: sGetExecutingAssemblyLocation: " + sGetExecutingAssemblyLocation);
                            tracer.Trace();
                        }
                    }
                }

                // FileInfo resolves the ".." segments into an absolute path.
                if (0 < fullname.Length)
                {
                    FileInfo fi = new FileInfo(fullname);
                    fullname = fi.FullName;
                }
            }
            catch
            {
                // On an exception the method returns whatever was found before it.
                DebugSystem.Trace("Caught Exception while checking existence of " + attemptedpath + ".\r\n");
            }

            return fullname;
        }

        private Process gistExeProcess = null;
        private Interface_GIST gistInterface = null;
        private bool bDoSingleCommandsDebugMode = false;

        // true: for debugging purpose I want to send single GIST commands e.g. for every single frame of a long term movie, so that the GIST performance can be monitored after every single frame
        // false: this is the standard release setting: there is only one GIST command sent to the GIST: startframe=0, endframe=1.000.000, the GIST does the job as fast as he can and delivers his work via a continuously updated GIST subject
        
        public void DoGISTCommand(uint currentImageId,
            uint eventlistId,
            ulong startFrame,
            ulong endFrame,
            double threshold,
            double cameraGain,
            double highresPixelSizeNM,
            double photonCountCorrection,
            bool calcOnlyCorrellation)
        {
            try
            {
                // Every public command follows this pattern: reuse a live connection, otherwise
                // launch the executable, then call only if one of them succeeded.
                bool success = CheckGISTInterface();
                if (!success)
                {
                    success = StartGISTExe();
                }
                if (success)
                {
                    // this is special code to do gist calculations frame per frame.
                    // this code was written to make the "SuccessSharpestFrameThresholdGraph" work, which is a special "one by one" fitting scheme at threshold =100 from 1024 frames of a real EM-111 image file.
                    if (bDoSingleCommandsDebugMode)
                    {
                        // Both ends are inclusive, and startFrame > endFrame sends nothing.
                        for (ulong frame = startFrame; frame <= endFrame; frame++)
                        {
                            // imageId, startframe, endframe
                            gistInterface.Process(eventlistId, currentImageId, frame, frame, threshold, cameraGain, highresPixelSizeNM, photonCountCorrection, calcOnlyCorrellation);
                            // Frames 0, 100, 200 and so on let queued window messages run, so the
                            // GUI keeps updating during a long loop.
                            if (0 == (frame % 100)) Application.DoEvents(); // needed for update
                        }
                    }
                    // this is the standard GIST calling procedure: One call of GIST with "All frames to calculate" in ONE call.
                    else
                    {
                        // One call covers the whole range, and progress then arrives through the
                        // status subject handled in OnDataManagerChange.
                        gistInterface.Process(eventlistId, currentImageId, startFrame, endFrame, threshold, cameraGain, highresPixelSizeNM, photonCountCorrection, calcOnlyCorrellation);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace(ex.ToString());
                Console.WriteLine("Exception :" + ex.Message);
            }
        }

        public void DoStopGISTCalculation()
        {
            try
            {
                bool success = CheckGISTInterface();
                if (!success)
                {
                    success = StartGISTExe();
                }
                if (success)
                {
                    gistInterface.StopGISTCalculation();
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace(ex.ToString());
                Console.WriteLine("Exception :" + ex.Message);
            }
        }

        public void DoGISTCommandsFinished()
        {
            try
            {
                bool success = CheckGISTInterface();
                if (!success)
                {
                    success = StartGISTExe();
                }
                if (success)
                {
                    // this tells the GIST to wait for the pixel data to show up!
                    // imageId, startframe, endframe
                    gistInterface.Process(0, 0, 0, 0, 0, 0, 0, 2.0 /*GIST shall reduce its thread priority and use only ONE core, leaving the others to other apps*/, false/*calc only correlation: false=normal gist calc*/);
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace(ex.ToString());
                Console.WriteLine("Exception :" + ex.Message);
            }
        }

        public void DoLoadImageAhead(uint imageId)
        {
            try
            {
                bool success = CheckGISTInterface();
                if (!success)
                {
                    success = StartGISTExe();
                }
                if (success)
                {
                    gistInterface.LoadImageAhead(imageId);
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace(ex.ToString());
                Console.WriteLine("Exception :" + ex.Message);
            }
        }


        /// <summary>
        /// Returns 0 when no connection could be made or the call threw. OnDataManagerChange treats
        /// 0 as "nothing to update".
        /// </summary>
        private uint GetSubjectElementId()
        {
            uint subjectelementid = 0;

            try
            {
                bool success = CheckGISTInterface();
                if (!success)
                {
                    success = StartGISTExe();
                }
                if (success)
                {
                    gistInterface.GetSubjectElementID(ref subjectelementid);
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace(ex.ToString());
                Console.WriteLine("Exception :" + ex.Message);
            }

            return subjectelementid;
        }

        /// <summary>
        /// Uses the first interface whose description matches the GIST name and accepts Connect.
        /// Any that fail are disposed and the search goes on. Returns null if none connects or
        /// enumeration throws.
        /// </summary>
        private Interface_GIST GetGISTInterface()
        {
            Interface_GIST newInterface = null;

            try
            {

                // get all GIST interfaces available:
                List<InterfaceDescription> interfaces = Interface_GIST.GetGISTInterfaces();
                foreach (InterfaceDescription interfaceDescription in interfaces)
                {
                    // pick the right interface for the right output
                    if (interfaceDescription.Description.CompareTo(Interface_GIST.GetGISTInterfacesName()) == 0)
                    {
                        newInterface = new Interface_GIST(interfaceDescription.Description);
                        if (!newInterface.Connect())
                        {
                            DebugTracer tracer = new DebugTracer();
                            tracer.Write("Connection to GIST failed!");
                            tracer.Trace();

                            newInterface.Dispose();
                            newInterface = null;
                        }
                        else
                        {
                            break; // found interface
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace(ex.ToString());
                Console.WriteLine("Exception :" + ex.Message);
                newInterface = null;
            }

            return newInterface;
        }

        /// <summary>
        /// An existing connection that still connects is reused without checking its version again.
        /// A newly obtained interface must report version &gt;= 1000, or it is disposed and
        /// dropped. Any exception yields false.
        /// </summary>
        private bool CheckGISTInterface()
        {
            bool success = false;

            // check interface:
            try
            {
                if (gistInterface != null)
                {
                    try
                    {
                        if (!gistInterface.Connect())
                        {
                            DebugTracer tracer = new DebugTracer();
                            tracer.Write("Connection to GIST failed!");
                            tracer.Trace();

                            gistInterface.Dispose();
                            gistInterface = null;
                        }
                        else
                        {
                            success = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugSystem.Trace(ex.ToString());
                        Console.WriteLine("Exception :" + ex.Message);

                        gistInterface = null;
                    }
                }
                if (gistInterface == null)
                {
                    gistInterface = GetGISTInterface();
                }
                if (gistInterface != null && !success)
                {
                    // check gist version
                    ulong version;
                    gistInterface.Version(out version);
                    success = version >= 1000;

                    if (!success)
                    {
                        DebugTracer tracer = new DebugTracer();
                        tracer.Write("Wrong GIST version!");
                        tracer.Trace();

                        gistInterface.Dispose();
                        gistInterface = null;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace(ex.ToString());
                Console.WriteLine("Exception :" + ex.Message);
            }

            return success;
        }

        /// <summary>
        /// The result says whether the process started and a connection was made within the wait
        /// loop.
        /// </summary>
        private bool StartGISTExe()
        {
            bool success = false;

            try
            {
                string gistexe_fullname = GetGISTExePath();
                // When no path was found, File.Exists fails and nothing is started.
                if (File.Exists(gistexe_fullname))
                {
                    StopGISTExe();
                    gistExeProcess = new Process();
                    gistExeProcess.StartInfo.FileName = gistexe_fullname;
                    // The program runs with its own folder as its current directory.
                    gistExeProcess.StartInfo.WorkingDirectory = (new FileInfo(gistExeProcess.StartInfo.FileName)).DirectoryName;
                    gistExeProcess.StartInfo.Arguments = "";
                    gistExeProcess.StartInfo.UseShellExecute = false;

                    success = gistExeProcess.Start();
                    if (success)
                    {
                        // wait up to 2 seconds for GIST to initialize
                        success = false;
                        for (int i = 0; i < 10; i++)
                        {
                            if (CheckGISTInterface())
                            {
                                success = true;
                                break;
                            }
                            Thread.Sleep(200);
                        }
                    }
                    else
                    {
                        // Cleared so StopGISTExe does nothing for a process that never started.
                        gistExeProcess = null;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugSystem.Trace("Caught Exception \"" + ex.Message + "\" while starting GSD.\r\n");
            }

            return success;
        }

        /// <summary>
        /// Lets callers bring the program up before the first command. The outcome is ignored.
        /// </summary>
        public void StartAhead()
        {
            bool success = CheckGISTInterface();
            if (!success)
            {
                StartGISTExe();
            }
        }

        /// <summary>
        /// Acts only on a process started by this class. CloseMainWindow just asks the program to
        /// close, and Close releases the handle without waiting or killing it.
        /// </summary>
        public void StopGISTExe()
        {
            if (gistExeProcess == null)
                return;
            try
            {
                gistExeProcess.CloseMainWindow();
                gistExeProcess.Close();
                gistExeProcess = null;
            }
            catch (Exception ex)
            {
                DebugSystem.Trace("Caught Exception \"" + ex.Message + "\" while stopping GSD.\r\n");
            }
            finally
            {
                // Cleared even when closing threw, so a later call does not retry on a stale
                // handle.
                gistExeProcess = null;
            }
        }

        /// <summary>
        /// Called for every data container change, also ones unrelated to GIST, so it returns early
        /// whenever it can.
        /// </summary>
        private void OnDataManagerChange(object source, PostMessageArgs args)
        {
            // check if GIST actief, return otherwise!
            if (gistExeProcess == null)
            {
                // Without a process started here, a program running on its own may still answer.
                // If it does not, the event is ignored.
                if (!CheckGISTInterface())
                {
                    //OK: state will not be changed, because the GUI is actually deleting the gist subject event right now
                    return;
                }
            }

            // is this process intended to send gist messages at all? (or did someone else send this message for look at PAStageGUI.1.1.cs)
            uint gistSubjectElementId = Instance.GetSubjectElementId();
            if (gistSubjectElementId == 0)
            {
                return;
            }

            PostMessage_DataContainerChange container = (PostMessage_DataContainerChange)args.Information;
            // IDTable lists the changed element ids. The status subject must be among them.
            if (!container.IDTable.Contains((int)gistSubjectElementId))
            {
                // do not spend more time, because this message was NEVER intended for this process
                return;
            }

            TaldeVel.DMSubject gistSubject = TaldeVel.DataContainerClient.Instance().GetFactory().GetElement((int)gistSubjectElementId) as TaldeVel.DMSubject;
            Impl_GISTStatus gistStatus = new Impl_GISTStatus(gistSubject);

            // Per-image results are copied only when the status belongs to the image shown in the
            // viewer. This keeps another image's numbers off the display.
            if(((ViewerSubjectNode)MultipleViewerSubjectNode.Instance).CurrentImageID.Value == (int)gistStatus.ImageID)
            {
                GISTSubjectNode.Instance.GISTEventsElementID.Value = (int)gistStatus.EventListID;
                GISTSubjectNode.Instance.GISTFrameCount.Value = (int)gistStatus.LastFrameProcessed;
                GISTSubjectNode.Instance.GISTImageID.Value = (int)gistStatus.HighresImageID;
                GISTSubjectNode.Instance.AverageCrossCorrelation.Value = gistStatus.AverageCrossCorrelation;
                GISTSubjectNode.Instance.AverageAutoCorrelation.Value = gistStatus.AverageAutoCorrelation;
                GISTSubjectNode.Instance.AverageEventsPerFrame.Value = gistStatus.AverageEventsPerFrame;
            }
            // The queue length is copied regardless of which image the status belongs to.
            GISTSubjectNode.Instance.NrOfFramesInQueue.Value = (int)gistStatus.NrOfFramesInQueue;

            // Runs even when only the queue length changed, so the GUI always reflects the latest
            // status.
            SubjectManager.Update(); // FORCE THE CLIENT GUI TO UPDATE
        }
    }
}
