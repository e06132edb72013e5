using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SoftwarePatterns;

namespace LASLife
{
    /// <summary>
    /// The main window the program runs in. A second start of the program hands its file names
    /// over as window messages (1026 starts a name, 1027 carries one character in lParam, 1028
    /// ends it; wParam is the sender's process id); the frame opens each file it receives.
    /// </summary>
    public class MainFrame : Form
    {
        public const int WM_FILENAME_START = 1026;
        public const int WM_FILENAME_CHAR = 1027;
        public const int WM_FILENAME_END = 1028;

        static MainFrame m_Instance = null;

        /// <summary>
        /// The names being received, one per sending process.
        /// </summary>
        private Dictionary<int, StringBuilder> m_ReceivedFileNames = new Dictionary<int, StringBuilder>();

        /// <summary>
        /// The CAM socket server and the macro service; null with "/nomacrointerface", in the
        /// free version and when it could not open.
        /// </summary>
        private MacroInterface.MacroServer m_MacroServer = null;

        private GUILogic.Forms.ScanToolBar m_ScanToolBar = null;
        private GUILogic.Forms.WizardMenu m_WizardMenu = null;
        private LASLife.GUI.WorkflowBar m_WorkflowBar = null;
        private GUILogic.Forms.ScanPauseDialogs m_ScanPauseDialogs = null;
        private LASLife.GUI.ExperimentTree m_ExperimentTree = null;
        private LASLife.GUI.ExperimentMenus m_ExperimentMenus = null;
        private LASLife.GUI.ViewerWindow m_ViewerWindow = null;

        /// <summary>
        /// Asks whether changed experiments are saved when the frame closes.
        /// </summary>
        public CommonDataStructures.MessageNotification.IMessageNotificator MessageNotificator = new LASAF.Common.MessageBoxMessageNotificator();

        public static MainFrame CreateInstance()
        {
            m_Instance = new MainFrame();
            return m_Instance;
        }

        public static MainFrame Instance
        {
            get { return m_Instance; }
        }

        MainFrame()
        {
            Text = "LAS AF";
            if (CommonDataStructures.License.LicenseHelper.IsFreeVersion)
            {
                Text = "LAS AF Lite";
            }
            LASLife.GUI.GUIManager.LayoutMainFrame(this);
            Viewer.MainWindow.Instance.MainForm = this;
        }

        /// <summary>
        /// The application logic starts when the frame is first shown, that is once the program's
        /// licence gate has let it run: the logic sets the system type the gate reads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GUILogic.ApplicationLogic.InitInstance();
            LASAF.Common.PersistentDataManager.Instance.Start();

            m_ScanToolBar = new GUILogic.Forms.ScanToolBar(GUISubject.SubjectNodes.CurrentScanButtonsSubjectNode.Instance);
            m_ScanToolBar.Dock = DockStyle.Top;
            Controls.Add(m_ScanToolBar);
            m_WorkflowBar = new LASLife.GUI.WorkflowBar();
            m_WorkflowBar.Dock = DockStyle.Top;
            Controls.Add(m_WorkflowBar);
            MenuStrip menu = new MenuStrip();
            m_WizardMenu = new GUILogic.Forms.WizardMenu();
            m_WizardMenu.AddWizard("Matrix Screener", null, delegate { return LASAF.Common.FormMatrixScreener.Open(this, m_WizardMenu.Leave); }, null)
                .Enabled = LASAF.Common.FormMatrixScreener.CanOpen;
            menu.Items.Add(m_WizardMenu);
            Controls.Add(menu);
            MainMenuStrip = menu;
            m_ExperimentTree = new LASLife.GUI.ExperimentTree();
            m_ExperimentTree.Dock = DockStyle.Left;
            Controls.Add(m_ExperimentTree);
            m_ExperimentTree.BringToFront();
            m_ExperimentMenus = new LASLife.GUI.ExperimentMenus(this, m_ExperimentTree);
            m_ExperimentMenus.AddTo(menu);
            m_ScanPauseDialogs = new GUILogic.Forms.ScanPauseDialogs(GUISubject.SubjectNodes.CurrentScanButtonsSubjectNode.Instance.ScanPause);
            m_ViewerWindow = new LASLife.GUI.ViewerWindow(this);

            // The macro interface can start scans, so like the hardware server's messages it
            // stays off in the free version.
            if (!DebugSwitches.bNoMacroInterface && !CommonDataStructures.License.LicenseHelper.IsFreeVersion)
            {
                try
                {
                    m_MacroServer = new MacroInterface.MacroServer(GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID, this);
                }
                catch (Exception)
                {
                    // The server has traced why it did not open; the program runs without it.
                }
            }
        }

        /// <summary>
        /// Stops the macro interface and the application logic before the program's shutdown runs;
        /// closing the frame disposes it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_ViewerWindow != null)
                {
                    m_ViewerWindow.Dispose();
                    m_ViewerWindow = null;
                }
                if (m_MacroServer != null)
                {
                    m_MacroServer.Dispose();
                    m_MacroServer = null;
                }
                if (m_ScanPauseDialogs != null)
                {
                    LASAF.Common.PersistentDataManager.Instance.ExitPersistentDataManager();
                    m_WizardMenu.Leave();
                    m_ScanPauseDialogs.Dispose();
                    GUILogic.ApplicationLogic.DeleteInstance();
                    m_ScanPauseDialogs = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closes the open experiments first, each changed one asking to be saved; Cancel keeps
        /// the frame open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!e.Cancel && !new GUISubject.Commands.Command_CloseAllDMExperiments(MessageNotificator).Do())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The startup dialog stays on screen while the frame is made.
            Forms.FormStartUp startUp = Forms.FormStartUp.Instance;
            if (startUp != null && !startUp.IsDisposed)
            {
                startUp.Close();
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_FILENAME_START:
                case WM_FILENAME_CHAR:
                case WM_FILENAME_END:
                    ReceiveFileNameMessage(m.Msg, m.WParam.ToInt32(), m.LParam.ToInt32());
                    return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Collects a file name sent by another process and opens it when its end message
        /// arrives. A character or end without a start is dropped.
        /// </summary>
        public void ReceiveFileNameMessage(int msg, int senderProcessId, int value)
        {
            StringBuilder name;
            if (msg == WM_FILENAME_START)
            {
                m_ReceivedFileNames[senderProcessId] = new StringBuilder();
            }
            else if (m_ReceivedFileNames.TryGetValue(senderProcessId, out name))
            {
                if (msg == WM_FILENAME_CHAR)
                {
                    name.Append((char)value);
                }
                else if (msg == WM_FILENAME_END)
                {
                    m_ReceivedFileNames.Remove(senderProcessId);
                    OpenFile(name.ToString());
                }
            }
        }

        /// <summary>
        /// Loads the file into the data container, under the experiment root, and brings the
        /// frame to the front.
        /// </summary>
        public void OpenFile(string fileName)
        {
            DebugTracer t = new DebugTracer();
            t.Write("Open file: " + fileName);
            t.Trace();
            try
            {
                int resultID;
                TaldeVel.DataContainerClient client = TaldeVel.DataContainerClient.Instance();
                if (client == null || !client.LoadElement(1, fileName, null, out resultID) || resultID == 0)
                {
                    throw new Exception("Could not load \"" + fileName + "\".");
                }
            }
            catch (Exception e)
            {
                t.Write(e);
                t.Trace();
                VelmeTro.GUI.LMSMessageBox.Show(this, e.Message, "LAS AF", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Activate();
        }
    }
}
