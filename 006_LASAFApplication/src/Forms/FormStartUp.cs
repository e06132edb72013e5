using System;
using System.Drawing;
using System.Windows.Forms;
using HWServerConnection;
using SoftwarePatterns;

namespace LASLife.Forms
{
    /// <summary>
    /// The startup dialog. It shows the program and its version while the hardware server is
    /// started and its node tree is read; it closes with OK when that is done and with Cancel when
    /// the user cancels or the server cannot be started. After OK it is shown once more, without
    /// buttons to press, while the main frame is made; the main frame closes it.
    /// </summary>
    public class FormStartUp : Form
    {
        static FormStartUp m_Instance = null;

        private Label m_LabelTitle;
        private Label m_LabelVersion;
        private Label m_LabelStatus;
        private Button m_ButtonCancel;
        private bool m_bServerStarted = false;

        /// <summary>
        /// Creates the dialog; the last one created is Instance.
        /// </summary>
        public static FormStartUp CreateInstance()
        {
            m_Instance = new FormStartUp();
            return m_Instance;
        }

        public static FormStartUp Instance
        {
            get { return m_Instance; }
        }

        FormStartUp()
        {
            Text = "LAS AF";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = true;
            ClientSize = new Size(420, 170);

            m_LabelTitle = new Label();
            m_LabelTitle.Text = "LAS AF";
            m_LabelTitle.Font = new Font("Microsoft Sans Serif", 16.0f, FontStyle.Bold);
            m_LabelTitle.SetBounds(20, 15, 380, 35);

            m_LabelVersion = new Label();
            m_LabelVersion.Text = "Version " + GetLasafVersion();
            m_LabelVersion.SetBounds(20, 55, 380, 20);

            m_LabelStatus = new Label();
            m_LabelStatus.Text = "Starting...";
            m_LabelStatus.SetBounds(20, 85, 380, 20);

            m_ButtonCancel = new Button();
            m_ButtonCancel.Text = "Cancel";
            m_ButtonCancel.SetBounds(320, 130, 80, 25);
            m_ButtonCancel.Click += new EventHandler(OnCancel);
            CancelButton = m_ButtonCancel;

            Controls.Add(m_LabelTitle);
            Controls.Add(m_LabelVersion);
            Controls.Add(m_LabelStatus);
            Controls.Add(m_ButtonCancel);
        }

        /// <summary>
        /// The version of the running program, as the hardware server is told it.
        /// </summary>
        public string GetLasafVersion()
        {
            return Application.ProductVersion;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_bServerStarted)
            {
                // Shown again while the main frame is made: nothing is left to press.
                m_LabelStatus.Text = "Starting main application...";
                m_ButtonCancel.Visible = false;
                return;
            }
            // The server is started once the dialog is on screen.
            BeginInvoke(new MethodInvoker(StartHardwareServer));
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Starts the hardware server connection, hands its sync messages to the
        /// HWServerSyncMessageHandler and reads the server's node tree.
        /// </summary>
        private void StartHardwareServer()
        {
            if (DialogResult == DialogResult.Cancel || m_bServerStarted)
            {
                return;
            }
            m_bServerStarted = true;
            Refresh();

            SetStatus("Connecting to the hardware server...");
            if (ServerInterface.Init() != EInitServerResult.eOK)
            {
                DebugSystem.Trace("FormStartUp: the hardware server could not be started.");
                VelmeTro.GUI.LMSMessageBox.Show(this, "The hardware server could not be started.", "LAS AF",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }
            ServerInterface.SetShowMessageDelegate(
                new ServerInterface.ShowMessageDelegate(GUISubject.HWServerSyncMessageHandler.Instance.ProcessMessage));

            SetStatus("Reading the hardware configuration...");
            ServerInterface.Instance().InitServerTree();

            SetStatus("Hardware server started.");
            DialogResult = DialogResult.OK;
        }

        private void SetStatus(string text)
        {
            DebugSystem.Trace("FormStartUp: " + text);
            m_LabelStatus.Text = text;
            m_LabelStatus.Update();
        }
    }
}
