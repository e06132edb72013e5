using System;
using System.IO;
using System.Windows.Forms;
using CommonDataStructures;

namespace LASAF.Forms
{
    /// <summary>
    /// Lets the user pick the drive that holds the user data when several are found. OK gives
    /// the user path on the chosen drive in SelectedPath.
    /// In its create mode it lists the removable drives and a user name: OK makes the user folder
    /// and file on the chosen drive.
    /// </summary>
    public class SelectUSBUserForm : Form
    {
        private ListBox m_ListDrives;
        private TextBox m_TextUserName = null;
        private Button m_ButtonOK;
        private Button m_ButtonCancel;
        private DriveInfo[] m_Drives;
        private string m_SelectedPath = null;

        public SelectUSBUserForm()
            : this(false)
        {
        }

        public SelectUSBUserForm(bool bCreateUser)
        {
            Text = bCreateUser ? "Create USB user" : "Select user drive";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 200);

            m_ListDrives = new ListBox();
            m_ListDrives.SetBounds(10, 10, 280, 140);
            if (!bCreateUser)
            {
                m_Drives = AppEnvironment.SearchUserDrives();
            }
            else
            {
                m_ListDrives.Height = 110;
                m_TextUserName = new TextBox();
                m_TextUserName.SetBounds(10, 130, 280, 20);
                m_TextUserName.Text = AppEnvironment.GetUserName();
                Controls.Add(m_TextUserName);
                System.Collections.Generic.List<DriveInfo> drives = new System.Collections.Generic.List<DriveInfo>();
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.IsReady && drive.DriveType == DriveType.Removable)
                    {
                        drives.Add(drive);
                    }
                }
                m_Drives = drives.ToArray();
            }
            foreach (DriveInfo drive in m_Drives)
            {
                m_ListDrives.Items.Add(drive.Name);
            }
            if (m_Drives.Length > 0)
            {
                m_ListDrives.SelectedIndex = 0;
            }

            m_ButtonOK = new Button();
            m_ButtonOK.Text = "OK";
            m_ButtonOK.SetBounds(120, 165, 80, 25);
            m_ButtonOK.Click += new EventHandler(OnOK);
            AcceptButton = m_ButtonOK;

            m_ButtonCancel = new Button();
            m_ButtonCancel.Text = "Cancel";
            m_ButtonCancel.SetBounds(210, 165, 80, 25);
            m_ButtonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = m_ButtonCancel;

            Controls.Add(m_ListDrives);
            Controls.Add(m_ButtonOK);
            Controls.Add(m_ButtonCancel);
        }

        /// <summary>
        /// The user path on the chosen drive; null until OK was pressed on a drive.
        /// </summary>
        public string SelectedPath
        {
            get { return m_SelectedPath; }
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (m_ListDrives.SelectedIndex < 0)
            {
                return;
            }
            if (m_TextUserName != null && !AppEnvironment.CreateUserFolderAndFile(m_Drives[m_ListDrives.SelectedIndex].RootDirectory.FullName, m_TextUserName.Text))
            {
                VelmeTro.GUI.LMSMessageBox.Show(this, "The user could not be created on this drive.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_SelectedPath = AppEnvironment.CheckAndDrivePath(m_Drives[m_ListDrives.SelectedIndex]);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The USB stick change's dialog for creating a user: the form in its create mode.
    /// </summary>
    public class CreateUSBUserOpener : GUISubject.Interfaces.IDialogCreateUserOpener
    {
        public void ShowDialog()
        {
            using (SelectUSBUserForm form = new SelectUSBUserForm(true))
            {
                form.ShowDialog();
            }
        }
    }
}
