using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvvaTra.ScanningTemplate;
using GUISubject.Interfaces;
using GUISubject.SubjectNodes;
using HWServerConnection;
using RenvaVel.Common.Enumerations;
using RenvaVel.MatrixApp0;
using RenvaVel.MatrixApp1;
using RenvaVel.MatrixApp2;
using RenvaVel.MatrixApp3;
using RenvaVel.MatrixApp4;
using RenvaVel.MatrixApp5;
using RenvaVel.MosaicApp0;
using RenvaVel.MosaicApp1;
using RenvaVel.MosaicApp2;
using RenvaVel.MosaicApp3;
using RenvaVel.MosaicApp4;
using SoftwarePatterns;

namespace LASAF.Common
{
    /// <summary>
    /// The host of the matrix screener applications. It shows the application the system has
    /// selected (the hardware server's MatrixScreener.CurrentSelectedApplication, an EMatrixApp
    /// value), fills its job list with the server's jobs and hands the application's actions on:
    /// scan start, stop and pause and job assignment as hardware-server commands, CAM commands to
    /// the CAM clients of the macro interface, message boxes to the user. The server's scan state
    /// goes back to the application. Object tracking asks it how the tracking axes are mirrored or
    /// swapped, which the screener keeps in the MatrixSubjectNode.
    /// </summary>
    public class FormMatrixScreener : Form, IMatrixScreener
    {
        #region fields
        private IObserver m_Observer;
        private UserControl m_App;
        private EMatrixApp m_AppType = EMatrixApp.eNoApplication;
        private int m_ScanState = -1;
        #endregion

        public FormMatrixScreener()
        {
            Text = "Matrix Screener";
            ClientSize = new Size(1420, 900);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The screener can be opened when the system can do it and a matrix or mosaic
        /// application is licensed.
        /// </summary>
        public static bool CanOpen
        {
            get
            {
                return ServerStateNode_Root.Instance.Acquire.MatrixScreener.CanDoMatrixScreener.Value
                    && CommonDataStructures.License.BaseLicenseHelper.HasMatrixLicense(false);
            }
        }

        /// <summary>
        /// The application shown, null while the system selects none.
        /// </summary>
        public UserControl MatrixApplication
        {
            get { return m_App; }
        }

        /// <summary>
        /// The template of the application shown.
        /// </summary>
        public ScanningTemplate Template
        {
            get { return (ScanningTemplate)AppMember("ScanningTemplate"); }
        }

        #region opening and closing
        /// <summary>
        /// Shows a screener owned by the given window; closed by the user, it calls closed (the
        /// wizard menu leaves the screener), closed from outside it does not.
        /// </summary>
        public static FormMatrixScreener Open(Form owner, MethodInvoker closed)
        {
            FormMatrixScreener screener = new FormMatrixScreener();
            screener.FormClosed += delegate
            {
                if (!screener.Disposing)
                {
                    closed();
                }
            };
            screener.Show(owner);
            return screener;
        }

        /// <summary>
        /// Puts the server into matrix screener mode and shows the selected application; from now
        /// on a change of the selection or of the scan state reaches the screener.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            new Command_ATL_ActivateMatrixScreener().PostDo();
            ShowApplication((EMatrixApp)ServerStateNode_Root.Instance.Acquire.MatrixScreener.CurrentSelectedApplication.Value);

            m_Observer = SubjectManager.CreateObserver("FormMatrixScreener");
            m_Observer.Register(ServerStateNode_Root.Instance.Acquire.MatrixScreener.CurrentSelectedApplication);
            m_Observer.Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            m_Observer.UpdateEvent += OnObserverUpdate;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            KeepTrackDirection();
        }

        /// <summary>
        /// Closing the screener ends the matrix screener mode of the server.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Observer != null)
            {
                m_Observer.UpdateEvent -= OnObserverUpdate;
                m_Observer.Dispose();
                m_Observer = null;
                new Command_ATL_Disable().PostDo();
            }
            base.Dispose(disposing);
        }

        private void OnObserverUpdate(object source, EventArgs e)
        {
            EMatrixApp selected = (EMatrixApp)ServerStateNode_Root.Instance.Acquire.MatrixScreener.CurrentSelectedApplication.Value;
            if (selected != m_AppType)
            {
                ShowApplication(selected);
            }
            if (m_App != null && m_ScanState != ServerStateNode_Root.Instance.Acquire.ScanState.Value)
            {
                m_ScanState = ServerStateNode_Root.Instance.Acquire.ScanState.Value;
                AppMethod("OnScanStateChanged", ToApplicationScanState((TCSLIB.EScanState)m_ScanState));
            }
        }
        #endregion

        #region the application
        private static UserControl CreateApplication(EMatrixApp app)
        {
            switch (app)
            {
                case EMatrixApp.eMatrixApplication0: return new MatrixApplication0();
                case EMatrixApp.eMatrixApplication1: return new MatrixApplication1();
                case EMatrixApp.eMatrixApplication2: return new MatrixApplication2();
                case EMatrixApp.eMatrixApplication3: return new MatrixApplication3();
                case EMatrixApp.eMatrixApplication4: return new MatrixApplication4();
                case EMatrixApp.eMatrixApplication5: return new MatrixApplication5();
                case EMatrixApp.eMosaicApplication0: return new MosaicApplication0();
                case EMatrixApp.eMosaicApplication1: return new MosaicApplication1();
                case EMatrixApp.eMosaicApplication2: return new MosaicApplication2();
                case EMatrixApp.eMosaicApplication3: return new MosaicApplication3();
                case EMatrixApp.eMosaicApplication4: return new MosaicApplication4();
                default: return null;
            }
        }

        /// <summary>
        /// Replaces the application shown by the given one (none for eNoApplication) and joins
        /// its events and its job list to the program.
        /// </summary>
        public void ShowApplication(EMatrixApp app)
        {
            if (m_App != null)
            {
                Controls.Remove(m_App);
                m_App.Dispose();
            }
            m_AppType = app;
            m_App = CreateApplication(app);
            m_ScanState = -1;
            if (m_App == null)
            {
                return;
            }

            // The applications are separate classes without a common base: their events are
            // joined by name, each to the handler of its kind.
            HookEvent("ActionEvent", "OnApplicationAction");
            HookEvent("ButtonAssignScanJobClick", "OnAssignScanJob");
            HookEvent("ButtonStartScanClick", "OnStartScan");
            HookEvent("ButtonStopScanClick", "OnStopScan");
            HookEvent("ButtonPauseScanClick", "OnPauseScan");

            ListBox jobs = (ListBox)AppMember("JobListBox");
            jobs.Items.Clear();
            foreach (ServerStateNode_ATL_BlockInfo block in MacroInterface.DALNELIOHelper.GetFilteredBlockList(false))
            {
                jobs.Items.Add(new RenvaVel.Common.ComboItem((int)block.BlockID.Value, block.Name.Value));
            }

            m_App.Dock = DockStyle.Fill;
            Controls.Add(m_App);
            KeepTrackDirection();
        }

        private object AppMember(string name)
        {
            return m_App == null ? null : m_App.GetType().GetProperty(name).GetValue(m_App, null);
        }

        private void AppMethod(string name, object argument)
        {
            m_App.GetType().GetMethod(name).Invoke(m_App, new object[] { argument });
        }

        private void HookEvent(string name, string handler)
        {
            EventInfo info = m_App.GetType().GetEvent(name);
            if (info != null)
            {
                MethodInfo method = GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
                info.AddEventHandler(m_App, Delegate.CreateDelegate(info.EventHandlerType, this, method));
            }
        }

        private static EScanState ToApplicationScanState(TCSLIB.EScanState state)
        {
            switch (state)
            {
                case TCSLIB.EScanState.eScanIdle: return EScanState.eIdle;
                case TCSLIB.EScanState.eScanContinuous: return EScanState.eScanContinuous;
                case TCSLIB.EScanState.eScanSingle: return EScanState.eScanSingle;
                default: return EScanState.eScanSeries;
            }
        }
        #endregion

        #region the application's events
        /// <summary>
        /// The job selected in the application's job list goes to the selected fields.
        /// </summary>
        private void OnAssignScanJob(object sender, EventArgs e)
        {
            ListBox jobs = (ListBox)AppMember("JobListBox");
            if (jobs.SelectedItem != null)
            {
                Template.AssignJobToSelectedFields(jobs.SelectedItem.ToString(), jobs.SelectedIndex);
            }
        }

        /// <summary>
        /// Runs the matrix screener's pattern block.
        /// </summary>
        private void OnStartScan(object sender, EventArgs e)
        {
            Command_ATL_Block_StartMatrixScreener start = new Command_ATL_Block_StartMatrixScreener();
            start.ID = ServerStateNode_Root.Instance.Acquire.MatrixScreener.CollectionPatternID.Value;
            start.PostDo();
        }

        private void OnStopScan(object sender, EventArgs e)
        {
            new Command_ATL_Block_StopAllBlocks().PostDo();
        }

        private void OnPauseScan(object sender, EventArgs e)
        {
            new Command_ATL_Block_Pause().PostDo();
        }

        private void OnApplicationAction(object sender, MatrixActionArgs e)
        {
            switch (e.MatrixAction)
            {
                case EMatrixAction.OnMessageBox:
                    EvvaTra.GUILibrary.ScanningTemplate.EventArgs.MsgBox box = e.MatrixActionData.OnMessageBox;
                    Template.MsgDialogResult = VelmeTro.GUI.LMSMessageBox.Show(this, box.Text, box.Caption, box.MsgBoxButtons, box.MsgBoxIcon);
                    break;
                case EMatrixAction.OnCAMCommand:
                    if (!string.IsNullOrEmpty(e.MatrixActionData.OnCAMCommand.ToSend))
                    {
                        MacroInterface.CAM.UpdateClients(e.MatrixActionData.OnCAMCommand.ToSend);
                    }
                    break;
                case EMatrixAction.OnTrackDirection:
                    KeepTrackDirection();
                    break;
                case EMatrixAction.OnScanJobSelected:
                    // The job selected in the list becomes the server's current block.
                    Command_ATL_Block_Activate activate = new Command_ATL_Block_Activate();
                    activate.ID = e.MatrixActionData.OnScanJobSelected.JobId;
                    activate.PostDo();
                    break;
            }
        }

        /// <summary>
        /// The tracking directions of the system's settings go to the MatrixSubjectNode.
        /// </summary>
        private void KeepTrackDirection()
        {
            ScanningTemplate template = Template;
            if (template == null)
            {
                return;
            }
            MatrixSubjectNode.Instance.TrackXRevert.Value = template.IndividualSystemData.TrackXRevert;
            MatrixSubjectNode.Instance.TrackYRevert.Value = template.IndividualSystemData.TrackYRevert;
            MatrixSubjectNode.Instance.TrackXYFlipped.Value = template.IndividualSystemData.TrackXYFlipped;
            SubjectManager.Update();
        }
        #endregion

        #region IMatrixScreener Members

        public bool TrackXRevert
        {
            get { return MatrixSubjectNode.Instance.TrackXRevert.Value; }
        }

        public bool TrackYRevert
        {
            get { return MatrixSubjectNode.Instance.TrackYRevert.Value; }
        }

        public bool TrackXYFlipped
        {
            get { return MatrixSubjectNode.Instance.TrackXYFlipped.Value; }
        }

        #endregion
    }
}
