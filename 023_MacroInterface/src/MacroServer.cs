using System;
using System.ServiceModel;
using System.Windows.Forms;
using System.Threading;


using SoftwarePatterns;
using TCSLIB;
using CommonDataStructures;
using HWServerConnection;

using EvvaTra.ScanningTemplate;

namespace MacroInterface
{
    public class MacroServer : IDisposable
    {
        // Observer.
        private static IObserver m_Observer = SubjectManager.CreateObserver("MacroServer", EObserverUpdate.ePostponed);
        
        // Selected Element.
        public static ITSubjectEntry<int> SelectedElementID;

        // Main Window from which to execute code in a thread safe manner.
        public static Form Main = null;

        public static MacroServer _Instance = null;
        public static MacroServer Instance
        {
            get
            {
                return _Instance;
            }
        }

        // Macro Host.
        private ServiceHost MacroHost = new ServiceHost(typeof(MacroInterface.MacroOperations));
        // CAM Server.
        private CAM CamServer = new CAM();

        // Method to Start Server.
        // Throws exception if fails.
        public MacroServer(ITSubjectEntry<int> SelectedElementID, Form Main)
        {
            // Any exception here is written to the debug trace and rethrown, so construction
            // fails if either host does not open; what did open is closed first, so that a new
            // server can open it again.
            try
            {
                // Main and SelectedElementID are static, so the most recently constructed server
                // sets them for every caller.
                MacroServer.Main = Main;
                MacroServer.SelectedElementID = SelectedElementID;

                // Register with subject.
                m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
                m_Observer.Register(ServerStateNode_Root.Instance.Acquire.ScanState);
                m_Observer.Register(MacroServer.SelectedElementID);

                // CAM Callbacks.
                CAM.CamUpdate = new CAM.UpdateDelegate(CamUpdate);

                // The template is prepared before CamServer.Open, because incoming CAM commands
                // are written into it by CamUpdate.
                _ScanningTemplate = new ScanningTemplate();
                _ScanningTemplate.EnableCAM = true;
                _ScanningTemplate.EnableCAMEchoForClients = true;
                _ScanningTemplate.TotalAssignedJobs = 1;
                _ScanningTemplate.InitCAMInterpreter();
                _ScanningTemplate.MatrixActionEvent += new ScanningTemplate.MatrixActionEventHandler(_ScanningTemplate_MatrixActionEvent);

                // Open cam server and macro host.
                CamServer.Open();
                MacroHost.Open();

                // The instance is published only after both hosts have opened.
                MacroServer._Instance = this;
            }
            catch (Exception ex)
            {
                DebugTracer DT = new DebugTracer();
                DT.Write(ex);
                DT.Trace();
                Dispose();
                throw;
            }
        }

        // ChangeFCSWizardStep.
        // Change FCS Wizard Step.
        private bool ChangeWizardStep(EFCS_Step targetStep)
        {
            // Change FCS Wizard to required step.
            if (MacroServer.ChangeFCSWizardStep != null)
            {
                // A null command means nothing is sent; the method still returns true.
                HWServerConnection.Command_ATL StepCommand = MacroServer.ChangeFCSWizardStep(targetStep);

                if (StepCommand != null)
                {
                    // Blocks on the step change, synchronising against CurrentFCSStep, before any
                    // point or IPS action runs.
                    LMSCommand.DoSync(StepCommand, ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.CurrentFCSStep, 10000);
                }

                return true;
            }
            // False only when no step delegate is assigned; every command that needs a step is
            // then ignored.
            return false;
        }

        // Execute IPS File with required step.
        private void ExecuteFCSIPS(EFCS_Step targetStep, string IPS)
        {
            // The IPS file runs only after the wizard has been moved to the requested step.
            if (ChangeWizardStep(targetStep))
            {
                MacroOperations MO = new MacroOperations();                
                MO.ExecuteIPS(IPS);
            }
        }

        // CAM Commands.
        private void _ScanningTemplate_MatrixActionEvent(object sender, MatrixActionArgs e)
        {
            switch (e.MatrixAction)
            {
                case EMatrixAction.OnCAMCommand:
                    switch (e.MatrixActionData.OnCAMCommand.ToDo)
                    {
                        case ECAMCOMMANDTYPE.eIsFCSAddPointCommand:
                            // A point is dropped without notice if AddPoint is unassigned or no
                            // step delegate is set.
                            if (AddPoint != null)
                            {
                                // Change FCS Wizard to Control Page.
                                if (ChangeWizardStep(EFCS_Step.eFCS_StepMeasurement))
                                {
                                    // Add FCS Point.
                                    AddPoint(
                                        e.MatrixActionData.OnCAMCommand.FCSAddPointObject.XPos,
                                        e.MatrixActionData.OnCAMCommand.FCSAddPointObject.YPos,
                                        e.MatrixActionData.OnCAMCommand.FCSAddPointObject.ZPos);
                                }
                            }
                            break;

                        case ECAMCOMMANDTYPE.eIsFCSRemoveAllCommand:
                            if (RemovePoints != null)
                            {
                                // Change FCS Wizard to Control Page.
                                if (ChangeWizardStep(EFCS_Step.eFCS_StepMeasurement))
                                {
                                    // Remove FCS Points.
                                    RemovePoints();
                                }
                            }
                            break;

                        case ECAMCOMMANDTYPE.eIsFCSStartFCSScanCommand:
                            if (RunFCS != null)
                            {
                                // Run FCS.

                                // Change FCS Wizard to Control Page.
                                if (ChangeWizardStep(EFCS_Step.eFCS_StepMeasurement))
                                {
                                    RunFCS(true);
                                }
                            }
                            break;

                        // Unlike the other commands, cancel needs only ChangeFCSWizardStep and no
                        // UI delegate.
                        case ECAMCOMMANDTYPE.eIsFCSStopScanCommand:
                            // Stop Acquire.

                            // Change FCS Wizard to Control Page.
                            if (ChangeWizardStep(EFCS_Step.eFCS_StepMeasurement))
                            {
                                MacroOperations.Execute(new HWServerConnection.Command_StopAcquiring());
                            }
                            break;

                        case ECAMCOMMANDTYPE.eIsFCSLoadFCSFileCommand:
                            // History and settings loads go through ExecuteFCSIPS, so each one
                            // first switches to its own wizard page.
                            ExecuteFCSIPS(EFCS_Step.eFCS_StepImagingSetup, e.MatrixActionData.OnCAMCommand.FCSLoadObject.FileName);
                            break;
                        
                        case ECAMCOMMANDTYPE.eIsFCSLoadCORFileCommand:
                            ExecuteFCSIPS(EFCS_Step.eFCS_StepCorring, e.MatrixActionData.OnCAMCommand.FCSLoadObject.FileName);
                            break;

                        case ECAMCOMMANDTYPE.eIsFCSLoadIMGFileCommand:
                            ExecuteFCSIPS(EFCS_Step.eFCS_StepFCSSetup, e.MatrixActionData.OnCAMCommand.FCSLoadObject.FileName);
                            break;
                    }
                    
                    // Manual send.
                    if (e.MatrixActionData.OnCAMCommand.ToSend != string.Empty)
                    {
                        // Send Message to cam clients.
                        CAM.UpdateClients(e.MatrixActionData.OnCAMCommand.ToSend);
                    }

                    // ToSend is forwarded for every CAM command type, including ones the switch
                    // does not handle.
                    break;
            }
        }

        private void CamUpdate(string cmd)
        {
            // Every command goes to the template; each FCS action checks its own delegate.
            _ScanningTemplate.CAMCommandReceived = cmd;
        }

        // Invoke From Main Form Thread.
        public static IAsyncResult Invoke(Delegate d, params object[] args)
        {
            // Asynchronous: returns at once, and needs Main to be set and its handle created.
            return Main.BeginInvoke(d, args);
        }
        public static bool InvokeRequired()
        {
            return Main.InvokeRequired;
        }

        public static void UpdateObserver()
        {
            if (m_Observer != null)
            {
                m_Observer.Update();
                // Flushes after every observer update so queued changes are pushed out.
                ServerInterface.Flush(1000);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose (true);
            // The finalizer is skipped once managed cleanup has run.
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            if (!_disposed)
            {
                // Managed objects are touched only on the Dispose path, since under the finalizer
                // they may already be finalized.
                if (disposing)
                {
                    // Dispose managed resources.
                    DisposeManagedResources();
                }

                // Dispose unmanaged resources.
                DisposeUnmanagedResources();

                // Note disposing has been done.
                _disposed = true;
            }
        }

        // Close Macro Host if needed.
        protected void ShutdownMacroHost()
        {
            try
            {
                if (MacroHost != null)
                {
                    // Abort or close the host if there are any problems.
                    if (MacroHost.State != System.ServiceModel.CommunicationState.Closed &&
                        MacroHost.State != System.ServiceModel.CommunicationState.Faulted)
                    {
                        MacroHost.Close();
                    }
                    else
                    {
                        MacroHost.Abort();
                    }
                }
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Ignore exceptions.
                MacroHost.Abort();
            }
            catch (System.TimeoutException)
            {
                // Ignore exceptions.
                MacroHost.Abort();
            }
            catch (Exception)
            {
                MacroHost.Abort();
                throw;
            }
            finally
            {
                // Setting the field to null makes a repeated shutdown a no-op.
                MacroHost = null;
            }
        }

        // Close CAM Server if needed.
        protected void ShutdownCamServer()
        {
            if (CamServer != null)
            {
                // Cam Server.
                CamServer.Close();
            }

            // Remove event handler. 
            _ScanningTemplate.MatrixActionEvent -= new ScanningTemplate.MatrixActionEventHandler(_ScanningTemplate_MatrixActionEvent);
            // This runs before the observer is unregistered; if it throws, DisposeManagedResources
            // traces the exception and skips the unregistration.
            _ScanningTemplate.Dispose();
        }

        // Dispose (dispose = true).
        protected virtual void DisposeManagedResources()
        {
            try	{
                // Release any managed resources using IDisposable.
                // Set large fields to null.

                // Dispose Macro Host.
                ShutdownMacroHost();

                // Shutdown Cam Server
                ShutdownCamServer();

                if (m_Observer != null)
                {    
                    // IObserver
                    m_Observer.UnRegister(SelectedElementID);
                    m_Observer.UnRegister(ServerStateNode_Root.Instance.Acquire.ScanState);
                    
                    // m_Observer is static, so this disposes the one observer that all instances
                    // share.
                    m_Observer.Dispose();
                }

            }
            catch (Exception ex) {
                DebugTracer DT = new DebugTracer();
                DT.Write(ex);
                DT.Trace();
            }
        }

        // Dispose (dispose = false).
        // Dispose() calls Dispose(true)
        // finilizer calls Dispose(false).
        // Hence the overriding classes will you use the  
        // Dispose(bool disposing) to decide whether to 
        // release managed resources as well as unmanaged or not.
        protected virtual void DisposeUnmanagedResources()
        {
            //Release any unmanaged resources. If disposing is false, 
            //only the following code is executed.
        }

        // When user does not call dispose, finazlier will be called for GC.
        // Dispose (dispose = false) is called in the finalizer
        ~MacroServer()
        {
            // Passes false so the finalizer never touches managed members.
            Dispose (false);
        }

        #endregion

        // ObserverUpdate.
        public void OnUpdateObserver(object sender, EventArgs e)
        {
            // Scan State.
            if (m_Observer.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.ScanState))
            {
                // New ScanState.
                EScanState ScanState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            }
        }

        // Add point delegate.
        public delegate void AddPointDelegate(double pxSizeX, double pxSizeY, double z);
        /// <summary>
        /// This is assigned from outside the class; while it is null, add-point commands are
        /// ignored.
        /// </summary>
        public static AddPointDelegate AddPoint; 

        // Remove Points Delegate.
        public delegate void RemovePointsDelegate();
        /// <summary>
        /// Remains null until assigned from outside; clear-list commands are ignored until then.
        /// </summary>
        public static RemovePointsDelegate RemovePoints;

        // Time Gated Action Delegates.
        public delegate void RunFCSDelegate(bool RunChecked);
        /// <summary>
        /// Remains null until assigned from outside; run commands are ignored until then, and true
        /// is always passed.
        /// </summary>
        public static RunFCSDelegate RunFCS; 

        // Change the FCS FCS Step.
        public delegate HWServerConnection.Command_ATL ChangeFCSStep(EFCS_Step eStep);
        /// <summary>
        /// May return null when no command is needed to reach the step.
        /// </summary>
        public static ChangeFCSStep ChangeFCSWizardStep; 

        // Scanning Template - Used for CAM Communication.
        private ScanningTemplate _ScanningTemplate;
        
        // Disposed.
        private bool _disposed = false;
    }
}
