/*
 * Shows a modal dialog where a folder path is typed, picked from the browse history or chosen with
 * the folder dialog, and hands it back through BrowsePath. The combo box starts with the history
 * and the last browsed path from ApplicationLogic.Instance. OK and Cancel close the form through
 * their DialogResult values, with no Click handlers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace LifFileBrowser
{
	/// <summary>
	/// Asks for the folder to browse: the last folder or one of the browse history, typed in
	/// or chosen with the folder dialog. BrowsePath is the folder on OK.
	/// </summary>
	public class FormSelectPath : Form
	{
		private ComboBox	m_ComboPath;
		private Button		m_ButtonChoose;
		private Button		m_ButtonOK;
		private Button		m_ButtonCancel;

		public FormSelectPath()
		{
			Text			= "Select Folder";
			FormBorderStyle	= FormBorderStyle.FixedDialog;
			StartPosition	= FormStartPosition.CenterParent;
			MaximizeBox		= false;
			MinimizeBox		= false;
			ShowInTaskbar	= false;
			ClientSize		= new Size(460, 80);

			m_ComboPath = new ComboBox();
			m_ComboPath.SetBounds(10, 12, 350, 21);
			foreach (string path in ApplicationLogic.Instance.BrowseHistory)
				m_ComboPath.Items.Add(path);
			// The text is set after the items are added, so the last path shows even if the
			// history lacks it.
			m_ComboPath.Text = ApplicationLogic.Instance.LastBrowsePath;

			m_ButtonChoose = new Button();
			m_ButtonChoose.Text = "...";
			m_ButtonChoose.SetBounds(370, 11, 80, 23);
			m_ButtonChoose.Click += new EventHandler(m_ButtonChoose_Click);

			m_ButtonOK = new Button();
			m_ButtonOK.Text = "OK";
			m_ButtonOK.DialogResult = DialogResult.OK;
			m_ButtonOK.SetBounds(280, 46, 80, 23);

			m_ButtonCancel = new Button();
			m_ButtonCancel.Text = "Cancel";
			m_ButtonCancel.DialogResult = DialogResult.Cancel;
			m_ButtonCancel.SetBounds(370, 46, 80, 23);

			Controls.AddRange(new Control[] { m_ComboPath, m_ButtonChoose, m_ButtonOK, m_ButtonCancel });
			// Enter presses OK and Escape presses Cancel.
			AcceptButton = m_ButtonOK;
			CancelButton = m_ButtonCancel;
		}

		/// <summary>
		/// The folder entered or chosen.
		/// </summary>
		public string BrowsePath
		{
			// Surrounding spaces are trimmed, so " C:\Data " gives "C:\Data".
			get	{ return m_ComboPath.Text.Trim(); }
		}

		private void m_ButtonChoose_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				// Only an existing folder is preselected; otherwise the dialog opens at its
				// default.
				if (Directory.Exists(BrowsePath))
					dialog.SelectedPath = BrowsePath;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					m_ComboPath.Text = dialog.SelectedPath;
			}
		}
	}
}
