/*
 * Collects a movie export's target file, frame rate and options for the AVI and QuickTime export
 * commands, which drive it through the opener interfaces. The command sets the availability flags,
 * the element name and any defaults, then calls ShowDialog. ShowDialog hides or disables the
 * options that are not available and returns true only when OK passed its check. The constructor
 * preloads the controls from the shared image export settings, and OnOK writes them back, so a
 * choice made once becomes the next dialog's default. Afterwards the command reads FileName,
 * FrameRate and the option properties.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using GUISubject.Interfaces;
using GUISubject.ParameterSafes;

namespace LASAF.Forms
{
    /// <summary>
    /// The movie export dialog (AVI or QuickTime): the file to write, the frame rate and the
    /// export options. OK keeps the choices in the export settings.
    /// </summary>
    public class FormExportMovie : Form, IDialogExportAviOpener, IDialogExportQuickTimeOpener
    {
        /// <summary>
        /// The format name appears in the title and the save dialog filter. The extension is used
        /// for the filter pattern, the default extension and the name ElementName proposes.
        /// </summary>
        private string m_Format;
        private string m_Extension;

        private TextBox m_TextFile;
        private Button m_ButtonBrowse;
        private NumericUpDown m_NumericFrameRate;
        private CheckBox m_CheckUseCompression;
        private CheckBox m_CheckUseOverlays;
        private CheckBox m_CheckExportViews;
        private CheckBox m_CheckExportROIs;
        private CheckBox m_CheckUseStoredAnnotations;
        private Button m_ButtonOK;
        private Button m_ButtonCancel;

        /// <summary>
        /// Handed out by Annotations; nothing in this form fills or reads it.
        /// </summary>
        private ArrayList m_Annotations = new ArrayList();
        private string m_ElementName = "";
        /// <summary>
        /// The export command sets these four flags before ShowDialog, which applies them to the
        /// check boxes. By default annotations are allowed, overlays are shown, and no ROIs or
        /// views are available.
        /// </summary>
        private bool m_bAnotationsAllowed = true;
        private bool m_bHideOverlays = false;
        private bool m_bROIsAvailable = false;
        private bool m_bViewsAvailable = false;

        /// <param name="format">The format's name in the title, e.g. "AVI".</param>
        /// <param name="extension">The file extension without the dot, e.g. "avi".</param>
        public FormExportMovie(string format, string extension)
        {
            m_Format = format;
            m_Extension = extension;

            Text = "Export " + format;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(400, 230);

            Label labelFile = new Label();
            labelFile.Text = "File:";
            labelFile.SetBounds(10, 12, 90, 20);

            m_TextFile = new TextBox();
            m_TextFile.SetBounds(100, 10, 250, 20);

            m_ButtonBrowse = new Button();
            m_ButtonBrowse.Text = "...";
            m_ButtonBrowse.SetBounds(355, 9, 35, 22);
            m_ButtonBrowse.Click += new EventHandler(OnBrowse);

            Label labelFrameRate = new Label();
            labelFrameRate.Text = "Frames per second:";
            labelFrameRate.SetBounds(10, 45, 120, 20);

            m_NumericFrameRate = new NumericUpDown();
            m_NumericFrameRate.DecimalPlaces = 1;
            // The range is 0.1 to 100 with one decimal place. A Value outside this range makes the
            // control throw, which is why the stored rate is clamped below.
            m_NumericFrameRate.Minimum = 0.1M;
            m_NumericFrameRate.Maximum = 100;
            m_NumericFrameRate.SetBounds(130, 43, 60, 20);

            m_CheckUseCompression = AddCheckBox("Compression", 10, 75);
            m_CheckUseOverlays = AddCheckBox("Overlay channels", 10, 100);
            m_CheckExportViews = AddCheckBox("Export views", 200, 75);
            m_CheckExportROIs = AddCheckBox("Export ROIs", 200, 100);
            m_CheckUseStoredAnnotations = AddCheckBox("Stored annotations", 200, 125);

            m_ButtonOK = new Button();
            m_ButtonOK.Text = "OK";
            m_ButtonOK.SetBounds(220, 195, 80, 25);
            m_ButtonOK.Click += new EventHandler(OnOK);
            AcceptButton = m_ButtonOK;

            m_ButtonCancel = new Button();
            m_ButtonCancel.Text = "Cancel";
            m_ButtonCancel.SetBounds(310, 195, 80, 25);
            m_ButtonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = m_ButtonCancel;

            Controls.Add(labelFile);
            Controls.Add(m_TextFile);
            Controls.Add(m_ButtonBrowse);
            Controls.Add(labelFrameRate);
            Controls.Add(m_NumericFrameRate);
            Controls.Add(m_ButtonOK);
            Controls.Add(m_ButtonCancel);

            ParameterSafe_ImageExport settings = ParameterSafe_ImageExport.Instance;
            // Clamps the last rate into the control's range before the cast; e.g. a stored 0
            // becomes 0.1 and 250 becomes 100.
            m_NumericFrameRate.Value = (decimal)Math.Max(0.1, Math.Min(100.0, settings.LastFrameRate));
            m_CheckUseCompression.Checked = settings.UseAVICompression;
            m_CheckUseOverlays.Checked = settings.OverlayChannels;
            m_CheckExportViews.Checked = settings.ExportViews;
            m_CheckExportROIs.Checked = settings.ExportROIs;
            m_CheckUseStoredAnnotations.Checked = settings.UseStoredAnnotations;
        }

        /// <summary>
        /// Creates a check box 180 wide and 20 high at the given spot and adds it to the form, so
        /// the constructor's later Controls.Add calls need not list it.
        /// </summary>
        private CheckBox AddCheckBox(string text, int x, int y)
        {
            CheckBox box = new CheckBox();
            box.Text = text;
            box.SetBounds(x, y, 180, 20);
            Controls.Add(box);
            return box;
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // For format "AVI" and extension "avi" the filter reads "AVI files (*.avi)|*.avi".
                // The box's current text seeds the dialog, so Browse starts from the proposed
                // name.
                dlg.Filter = m_Format + " files (*." + m_Extension + ")|*." + m_Extension;
                dlg.DefaultExt = m_Extension;
                dlg.FileName = m_TextFile.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only a confirmed choice replaces the text; Cancel keeps whatever was typed.
                    m_TextFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// OK needs a file name in an existing folder.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            // GetFullPath throws on an empty or malformed path. The catch leaves folder null, so
            // that case joins the error branch below instead of escaping the handler.
            string folder = null;
            try
            {
                folder = Path.GetDirectoryName(Path.GetFullPath(m_TextFile.Text));
            }
            catch (Exception)
            {
            }
            // The dialog stays open with an error when the text is empty, the path could not be
            // resolved, the path is a root (for which GetDirectoryName gives null), or the folder
            // does not exist. The dialog result stays unset, so ShowDialog does not return.
            if (m_TextFile.Text.Length == 0 || folder == null || !Directory.Exists(folder))
            {
                VelmeTro.GUI.LMSMessageBox.Show(this, "The file's folder does not exist.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ParameterSafe_ImageExport settings = ParameterSafe_ImageExport.Instance;
            settings.LastSaveDirectory = folder;
            settings.LastFrameRate = (double)m_NumericFrameRate.Value;
            settings.UseAVICompression = m_CheckUseCompression.Checked;
            // When overlays are hidden the check box is invisible, so its state is not written
            // back and the stored overlay choice survives for exports that do show it.
            if (!m_bHideOverlays)
            {
                settings.OverlayChannels = m_CheckUseOverlays.Checked;
            }
            // The settings keep the raw check box states, even for options the command marked
            // unavailable. The ExportViews, ExportROIs and UseStoredAnnotations properties apply
            // the availability gate instead.
            settings.ExportViews = m_CheckExportViews.Checked;
            settings.ExportROIs = m_CheckExportROIs.Checked;
            settings.UseStoredAnnotations = m_CheckUseStoredAnnotations.Checked;
            // Setting the result closes the modal dialog, which makes ShowDialog return true.
            DialogResult = DialogResult.OK;
        }

        #region IDialogExportAviOpener, IDialogExportQuickTimeOpener Members

        public ArrayList Annotations
        {
            get { return m_Annotations; }
        }

        public bool AnotationsAllowed
        {
            get { return m_bAnotationsAllowed; }
            set { m_bAnotationsAllowed = value; }
        }

        public bool ExportROIs
        {
            // True only when ROIs are available and the box is checked, so a box left checked from
            // the stored settings does not export ROIs where none exist.
            get { return m_bROIsAvailable && m_CheckExportROIs.Checked; }
            set { m_CheckExportROIs.Checked = value; }
        }

        public bool ExportViews
        {
            get { return m_bViewsAvailable && m_CheckExportViews.Checked; }
            set { m_CheckExportViews.Checked = value; }
        }

        /// <summary>
        /// Proposes "element name.extension" in the last export folder.
        /// </summary>
        public string ElementName
        {
            get { return m_ElementName; }
            set
            {
                m_ElementName = value;
                // Also overwrites the file box. For example, a last folder of C:\Export, the name
                // "Series1" and extension "avi" give C:\Export\Series1.avi. Setting it after the
                // user typed a path replaces that path.
                m_TextFile.Text = Path.Combine(ParameterSafe_ImageExport.Instance.LastSaveDirectory, value + "." + m_Extension);
            }
        }

        public string FileName
        {
            get { return m_TextFile.Text; }
        }

        public double FrameRate
        {
            get { return (double)m_NumericFrameRate.Value; }
            // The value is not clamped here, so it must lie between 0.1 and 100 or the control
            // throws.
            set { m_NumericFrameRate.Value = (decimal)value; }
        }

        public bool HideOverlays
        {
            get { return m_bHideOverlays; }
            set { m_bHideOverlays = value; }
        }

        public bool ROIsAvailable
        {
            get { return m_bROIsAvailable; }
            set { m_bROIsAvailable = value; }
        }

        public bool UseCompression
        {
            get { return m_CheckUseCompression.Checked; }
            set { m_CheckUseCompression.Checked = value; }
        }

        public bool UseOverlays
        {
            get { return m_CheckUseOverlays.Checked; }
            set { m_CheckUseOverlays.Checked = value; }
        }

        public bool UseStoredAnnotations
        {
            // Like ExportROIs and ExportViews, this is gated on the command's flag rather than on
            // the box alone.
            get { return m_bAnotationsAllowed && m_CheckUseStoredAnnotations.Checked; }
            set { m_CheckUseStoredAnnotations.Checked = value; }
        }

        public bool ViewsAvailable
        {
            get { return m_bViewsAvailable; }
            set { m_bViewsAvailable = value; }
        }

        public bool IsQuickTimeAvailable()
        {
            // Asks the QuickTime export filter directly; nothing else in this dialog depends on
            // the answer.
            return ImageConversion.QuickTimeExportFilter.isQuickTimeAvailable();
        }

        /// <summary>
        /// Options the command did not make available are off and can't be chosen.
        /// </summary>
        public new bool ShowDialog()
        {
            // Applied at each call, because the reused dialog may serve commands with different
            // availability. A disabled box keeps its check mark, but the gated getters then report
            // it as off.
            m_CheckUseOverlays.Visible = !m_bHideOverlays;
            m_CheckExportViews.Enabled = m_bViewsAvailable;
            m_CheckExportROIs.Enabled = m_bROIsAvailable;
            m_CheckUseStoredAnnotations.Enabled = m_bAnotationsAllowed;
            // Hides Form.ShowDialog with a bool so the command only learns whether OK was
            // accepted; Cancel or closing the window gives false.
            return base.ShowDialog() == DialogResult.OK;
        }

        #endregion
    }
}
