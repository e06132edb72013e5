/*
 * Builds the export dialog's controls in code and fills them from the shared image-export
 * settings. It writes them back only when OK passes its folder check. The command sets the
 * availability flags and may preset values through the interface properties, then calls one of the
 * four show methods. Each show method titles the dialog, enables options by those flags, and shows
 * the quality box only for JPEG. Afterwards the command reads the choices through the properties,
 * whose getters mask options that were not available.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GUISubject.Interfaces;
using GUISubject.ParameterSafes;

namespace LASAF.Forms
{
    /// <summary>
    /// The image export dialog (TIFF, ASCII, DICOM, JPEG): the output folder and the export
    /// options. The command sets what is available before it opens the dialog; OK keeps the
    /// choices in the export settings, so the next export starts from them.
    /// </summary>
    public class FormExportImage : Form, IDialogExportImageOpener
    {
        private TextBox m_TextFolder;
        private Button m_ButtonBrowse;
        private CheckBox m_CheckRAWImage;
        private CheckBox m_CheckExportLUT;
        private CheckBox m_CheckUseOverlays;
        private CheckBox m_CheckUseDirectories;
        private CheckBox m_CheckExportViews;
        private CheckBox m_CheckExportROIs;
        private CheckBox m_CheckUseStoredAnnotations;
        private Label m_LabelQuality;
        private NumericUpDown m_NumericQuality;
        private Button m_ButtonOK;
        private Button m_ButtonCancel;

        /// <summary>
        /// The list is created empty and handed out as it is; the dialog itself never reads or
        /// fills it.
        /// </summary>
        private ArrayList m_Annotations = new ArrayList();
        /// <summary>
        /// Until the command sets them, annotations and directories count as allowed, and ROIs and
        /// views as not available.
        /// </summary>
        private bool m_bAnotationsAllowed = true;
        private bool m_bDirectoriesUsedEnabled = true;
        private bool m_bROIsAvailable = false;
        private bool m_bViewsAvailable = false;
        /// <summary>
        /// This value and MaxChannelResolution are only stored for the command; no control shows or
        /// uses them.
        /// </summary>
        private bool m_bUseRGBProperties = true;
        private uint m_MaxChannelResolution = 0;

        public FormExportImage()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(400, 260);

            Label labelFolder = new Label();
            labelFolder.Text = "Output folder:";
            labelFolder.SetBounds(10, 12, 90, 20);

            m_TextFolder = new TextBox();
            m_TextFolder.SetBounds(100, 10, 250, 20);

            m_ButtonBrowse = new Button();
            m_ButtonBrowse.Text = "...";
            m_ButtonBrowse.SetBounds(355, 9, 35, 22);
            m_ButtonBrowse.Click += new EventHandler(OnBrowse);

            // AddCheckBox adds each box to Controls itself, which is why the boxes are missing
            // from the Controls.Add list below.
            m_CheckRAWImage = AddCheckBox("Raw image data", 10, 45);
            m_CheckExportLUT = AddCheckBox("Export LUT", 10, 70);
            m_CheckUseOverlays = AddCheckBox("Overlay channels", 10, 95);
            m_CheckUseDirectories = AddCheckBox("Use directories", 10, 120);
            m_CheckExportViews = AddCheckBox("Export views", 200, 45);
            m_CheckExportROIs = AddCheckBox("Export ROIs", 200, 70);
            m_CheckUseStoredAnnotations = AddCheckBox("Stored annotations", 200, 95);

            m_LabelQuality = new Label();
            m_LabelQuality.Text = "Quality:";
            m_LabelQuality.SetBounds(200, 122, 60, 20);
            m_NumericQuality = new NumericUpDown();
            // Setting Value outside 1 to 100 throws ArgumentOutOfRangeException, which is why the
            // stored quality is clamped further down.
            m_NumericQuality.Minimum = 1;
            m_NumericQuality.Maximum = 100;
            m_NumericQuality.SetBounds(260, 120, 60, 20);

            m_ButtonOK = new Button();
            m_ButtonOK.Text = "OK";
            m_ButtonOK.SetBounds(220, 225, 80, 25);
            // OK works through a click handler instead of a DialogResult, so the dialog can stay
            // open when the folder check fails.
            m_ButtonOK.Click += new EventHandler(OnOK);
            AcceptButton = m_ButtonOK;

            m_ButtonCancel = new Button();
            m_ButtonCancel.Text = "Cancel";
            m_ButtonCancel.SetBounds(310, 225, 80, 25);
            // Cancel closes through its DialogResult alone, so nothing is written back to the
            // settings.
            m_ButtonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = m_ButtonCancel;

            Controls.Add(labelFolder);
            Controls.Add(m_TextFolder);
            Controls.Add(m_ButtonBrowse);
            Controls.Add(m_LabelQuality);
            Controls.Add(m_NumericQuality);
            Controls.Add(m_ButtonOK);
            Controls.Add(m_ButtonCancel);

            // The settings are read once, when the form is built; a form that is shown again
            // starts from its controls' current state, not from settings changed elsewhere in the
            // meantime.
            ParameterSafe_ImageExport settings = ParameterSafe_ImageExport.Instance;
            m_TextFolder.Text = settings.LastSaveDirectory;
            m_CheckRAWImage.Checked = settings.RAWImage;
            m_CheckExportLUT.Checked = settings.ExportLUT;
            m_CheckUseOverlays.Checked = settings.OverlayChannels;
            m_CheckUseDirectories.Checked = settings.UseDirectories;
            m_CheckExportViews.Checked = settings.ExportViews;
            m_CheckExportROIs.Checked = settings.ExportROIs;
            m_CheckUseStoredAnnotations.Checked = settings.UseStoredAnnotations;
            // A stored 0 becomes 1 and 150 becomes 100, so the control never throws here.
            m_NumericQuality.Value = Math.Max(1, Math.Min(100, settings.Quality));
        }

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
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The browser opens at the typed folder; cancelling it leaves the text as it was.
                dlg.SelectedPath = m_TextFolder.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_TextFolder.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// OK needs an existing output folder.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            // Directory.Exists is false for an empty or malformed path too, so an empty field also
            // blocks OK. Returning without setting DialogResult keeps the dialog open.
            if (!System.IO.Directory.Exists(m_TextFolder.Text))
            {
                VelmeTro.GUI.LMSMessageBox.Show(this, "The output folder does not exist.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ParameterSafe_ImageExport settings = ParameterSafe_ImageExport.Instance;
            // The raw checkbox states are saved, disabled ones included. The masking happens only
            // in the property getters, so a disabled box can come back checked next time.
            settings.LastSaveDirectory = m_TextFolder.Text;
            settings.RAWImage = m_CheckRAWImage.Checked;
            settings.ExportLUT = m_CheckExportLUT.Checked;
            settings.OverlayChannels = m_CheckUseOverlays.Checked;
            settings.UseDirectories = m_CheckUseDirectories.Checked;
            settings.ExportViews = m_CheckExportViews.Checked;
            settings.ExportROIs = m_CheckExportROIs.Checked;
            settings.UseStoredAnnotations = m_CheckUseStoredAnnotations.Checked;
            settings.Quality = (int)m_NumericQuality.Value;
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the dialog for one format; options the command did not make available are
        /// off and can't be chosen.
        /// </summary>
        private bool ShowExportDialog(string format, bool bQuality)
        {
            // The flags are read only here, at show time, so the command must set them before
            // calling a show method.
            Text = "Export " + format;
            m_CheckUseDirectories.Enabled = m_bDirectoriesUsedEnabled;
            m_CheckExportViews.Enabled = m_bViewsAvailable;
            m_CheckExportROIs.Enabled = m_bROIsAvailable;
            m_CheckUseStoredAnnotations.Enabled = m_bAnotationsAllowed;
            m_LabelQuality.Visible = bQuality;
            m_NumericQuality.Visible = bQuality;
            // Cancel, Escape or closing the window all give false.
            return ShowDialog() == DialogResult.OK;
        }

        #region IDialogExportImageOpener Members

        public ArrayList Annotations
        {
            get { return m_Annotations; }
        }

        public bool AnotationsAllowed
        {
            get { return m_bAnotationsAllowed; }
            set { m_bAnotationsAllowed = value; }
        }

        public bool DirectoriesUsedEnabled
        {
            get { return m_bDirectoriesUsedEnabled; }
            set { m_bDirectoriesUsedEnabled = value; }
        }

        public bool ExportLUT
        {
            get { return m_CheckExportLUT.Checked; }
            set { m_CheckExportLUT.Checked = value; }
        }

        public bool ExportROIs
        {
            // A checked box reports false while ROIs are not available. For example, ROIsAvailable
            // false and the box checked from the settings gives false.
            get { return m_bROIsAvailable && m_CheckExportROIs.Checked; }
            set { m_CheckExportROIs.Checked = value; }
        }

        public bool ExportViews
        {
            get { return m_bViewsAvailable && m_CheckExportViews.Checked; }
            set { m_CheckExportViews.Checked = value; }
        }

        public uint MaxChannelResolution
        {
            get { return m_MaxChannelResolution; }
            set { m_MaxChannelResolution = value; }
        }

        public string OutputFolder
        {
            get { return m_TextFolder.Text; }
            set { m_TextFolder.Text = value; }
        }

        public int Quality
        {
            get { return (int)m_NumericQuality.Value; }
            // Unlike the clamped load in the constructor, a value outside 1 to 100 throws here.
            set { m_NumericQuality.Value = value; }
        }

        public bool RAWImage
        {
            get { return m_CheckRAWImage.Checked; }
            set { m_CheckRAWImage.Checked = value; }
        }

        public bool ROIsAvailable
        {
            get { return m_bROIsAvailable; }
            set { m_bROIsAvailable = value; }
        }

        public bool UseDirectories
        {
            // Masked by DirectoriesUsedEnabled, the same way ExportROIs is masked by availability.
            get { return m_bDirectoriesUsedEnabled && m_CheckUseDirectories.Checked; }
            set { m_CheckUseDirectories.Checked = value; }
        }

        public bool UseOverlays
        {
            get { return m_CheckUseOverlays.Checked; }
            set { m_CheckUseOverlays.Checked = value; }
        }

        public bool UseRGBProperties
        {
            get { return m_bUseRGBProperties; }
            set { m_bUseRGBProperties = value; }
        }

        public bool UseStoredAnnotations
        {
            // Masked by AnotationsAllowed in the same way.
            get { return m_bAnotationsAllowed && m_CheckUseStoredAnnotations.Checked; }
            set { m_CheckUseStoredAnnotations.Checked = value; }
        }

        public bool ViewsAvailable
        {
            get { return m_bViewsAvailable; }
            set { m_bViewsAvailable = value; }
        }

        public bool ShowASCIIDialog()
        {
            // Only JPEG shows the quality box; for the other formats, Quality still returns the
            // box's value.
            return ShowExportDialog("ASCII", false);
        }

        public bool ShowDicomDialog()
        {
            return ShowExportDialog("DICOM", false);
        }

        public bool ShowJpegDialog()
        {
            return ShowExportDialog("JPEG", true);
        }

        public bool ShowTiffDialog()
        {
            return ShowExportDialog("TIFF", false);
        }

        #endregion
    }
}
