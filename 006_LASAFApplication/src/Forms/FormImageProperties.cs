/*
 * Displays a properties XML file produced by a command as read-only text in a modeless window and
 * lets the user save a copy of that file. The command fills the opener properties, at least
 * DisplayedXmlFilename and SaveAsFilename, and then calls Show. Show reads the file, shows it
 * beside the main frame and titles the window with the proposed name. Save as copies the same
 * file, so what is saved is the file on disk, not the displayed text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GUISubject.Interfaces;

namespace LASAF.Forms
{
    /// <summary>
    /// Shows the properties of an image or a GIST event list, as the properties command wrote
    /// them to its XML file, and saves a copy of that file under a name the user chooses.
    /// </summary>
    public class FormImageProperties : Form, IImagePropertiesOpener, IGISTEventListPropertiesOpener
    {
        private TextBox m_TextProperties;
        private Button m_ButtonSaveAs;
        private Button m_ButtonClose;

        /// <summary>
        /// Logo name, XSL name, ID, user comment and URL are only stored for the command; this form
        /// reads just the XML file name and the save-as name.
        /// </summary>
        private string m_DisplayedLogoName = "";
        private string m_DisplayedXmlFilename = "";
        private string m_DisplayedXslName = "";
        private int m_ID = 0;
        private string m_SaveAsFilename = "";
        private string m_UserComment = "";
        private string m_Url = "";

        public FormImageProperties()
        {
            Text = "Properties";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(600, 500);

            m_TextProperties = new TextBox();
            m_TextProperties.Multiline = true;
            m_TextProperties.ReadOnly = true;
            // No word wrap plus both scroll bars keeps each XML line on one row.
            m_TextProperties.WordWrap = false;
            m_TextProperties.ScrollBars = ScrollBars.Both;
            m_TextProperties.SetBounds(10, 10, 580, 445);
            m_TextProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            m_ButtonSaveAs = new Button();
            m_ButtonSaveAs.Text = "Save as...";
            m_ButtonSaveAs.SetBounds(420, 465, 80, 25);
            m_ButtonSaveAs.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_ButtonSaveAs.Click += new EventHandler(OnSaveAs);

            m_ButtonClose = new Button();
            m_ButtonClose.Text = "Close";
            m_ButtonClose.SetBounds(510, 465, 80, 25);
            m_ButtonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_ButtonClose.Click += new EventHandler(OnClose);
            // Esc clicks Close as well.
            CancelButton = m_ButtonClose;

            Controls.Add(m_TextProperties);
            Controls.Add(m_ButtonSaveAs);
            Controls.Add(m_ButtonClose);
        }

        private void OnSaveAs(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "xml files (*.xml)|*.xml";
                dlg.DefaultExt = "xml";
                // The proposed name seeds the dialog.
                dlg.FileName = m_SaveAsFilename;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Overwriting is allowed because the save dialog has already asked about an
                    // existing file. The copy comes straight from the file on disk, so it matches
                    // what was shown.
                    File.Copy(m_DisplayedXmlFilename, dlg.FileName, true);
                }
            }
        }

        private void OnClose(object sender, EventArgs e)
        {
            Close();
        }

        #region IImagePropertiesOpener, IGISTEventListPropertiesOpener Members

        public string DisplayedLogoName
        {
            get { return m_DisplayedLogoName; }
            set { m_DisplayedLogoName = value; }
        }

        public string DisplayedXmlFilename
        {
            get { return m_DisplayedXmlFilename; }
            set { m_DisplayedXmlFilename = value; }
        }

        public string DisplayedXslName
        {
            get { return m_DisplayedXslName; }
            set { m_DisplayedXslName = value; }
        }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string SaveAsFilename
        {
            get { return m_SaveAsFilename; }
            set { m_SaveAsFilename = value; }
        }

        public string UserComment
        {
            get { return m_UserComment; }
            set { m_UserComment = value; }
        }

        public string Url
        {
            get { return m_Url; }
            set { m_Url = value; }
        }

        /// <summary>
        /// Shows the properties file beside the main frame.
        /// </summary>
        public new void Show()
        {
            Text = "Properties - " + m_SaveAsFilename;
            // Replacing CRLF with LF and then every LF with CRLF turns both kinds of line end into
            // CRLF, which the multiline box needs to break lines. For example, "a\nb\r\nc" becomes
            // "a\r\nb\r\nc".
            m_TextProperties.Text = File.ReadAllText(m_DisplayedXmlFilename).Replace("\r\n", "\n").Replace("\n", "\r\n");
            // Owned by the main frame, so the window stays in front of it without blocking it.
            Show(LASLife.MainFrame.Instance);
            // Puts the caret at the start with nothing selected, so the view opens at the top.
            m_TextProperties.Select(0, 0);
        }

        #endregion
    }
}
