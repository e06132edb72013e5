/*
 * Shows a modal dialog listing the names of the LUTs in LUTRepository.Instance.AvailableLUTs, read
 * once when the dialog is constructed. The caller can preset SelectedLUT and UseBackgroundLUT,
 * show the dialog, and read both properties back after DialogResult.OK. The OK button and a double
 * click on a selected item both close the dialog with OK. Localized button captions replace the
 * designer captions after the controls exist.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VelmeTro.GUI;
using CommonDataStructures.LUTs;
using ResLibrary;


namespace Viewer.Forms
{
    /// <summary>
    /// Dialog choosing a LUT by name from the LUT repository, optionally with the choice to
    /// use a background LUT.
    /// </summary>
    public class FormLUTSelection : LMSForm
    {
        #region Variables

        private ListBox ListBoxLUTs;
        private RALVONOCheckBox CheckBoxBackgroundLUT;
        private LMSButton lmsButtonOK;
        private LMSButton lmsButtonCancel;

        #endregion Variables

        #region Initialization

        /// <summary>
        /// LUT selection for the image; showBackgroundLUT offers the background LUT choice.
        /// </summary>
        public FormLUTSelection(bool showBackgroundLUT)
            : this(-1, showBackgroundLUT)
        {
        }

        /// <summary>
        /// LUT selection for one channel (-1: the whole image).
        /// </summary>
        public FormLUTSelection(int channel, bool showBackgroundLUT)
        {
            // Runs first because it creates the list box, check box and buttons that the following
            // lines fill and retitle.
            InitializeComponent();

            // The list holds plain name strings, which SelectedLUT relies on. It is a snapshot, so
            // LUTs added to the repository later do not appear. A duplicate name would be listed
            // twice, and IndexOf in SelectedLUT would pick the first one.
            foreach (LUT lut in LUTRepository.Instance.AvailableLUTs)
                ListBoxLUTs.Items.Add(lut.Name);
            CheckBoxBackgroundLUT.Visible = showBackgroundLUT;
            // Channel is zero-based but shown one-based: channel 0 adds " (Channel 1)". Any
            // negative value, such as the -1 from the other constructor, leaves the title
            // unchanged.
            if (channel >= 0)
                this.Text += " (Channel " + (channel + 1) + ")";

            // Localized captions are optional; if the resource lookup throws, the designer
            // captions stay.
            try
            {
                this.lmsButtonCancel.Text = ResObj.Instance.GetString("ID_FormAnnDate_Cancel");
                this.lmsButtonOK.Text = ResObj.Instance.GetString("ID_FormAnnDate_OK");
            }
            catch (Exception)
            {
            }
        }

        #endregion Initialization

        #region Code

        private void InitializeComponent()
        {
            ListBoxLUTs = new ListBox();
            CheckBoxBackgroundLUT = new RALVONOCheckBox();
            lmsButtonOK = new LMSButton();
            lmsButtonCancel = new LMSButton();
            this.SuspendLayout();

            this.ListBoxLUTs.Location = new Point(8, 24);
            this.ListBoxLUTs.Name = "ListBoxLUTs";
            this.ListBoxLUTs.Size = new Size(220, 160);
            this.ListBoxLUTs.TabIndex = 1;
            this.ListBoxLUTs.DoubleClick += new EventHandler(this.ListBoxLUTs_DoubleClick);

            this.CheckBoxBackgroundLUT.Location = new Point(8, 190);
            this.CheckBoxBackgroundLUT.Name = "CheckBoxBackgroundLUT";
            this.CheckBoxBackgroundLUT.Size = new Size(220, 20);
            this.CheckBoxBackgroundLUT.TabIndex = 2;
            this.CheckBoxBackgroundLUT.Text = "Use background LUT";

            this.lmsButtonOK.DialogResult = DialogResult.OK;
            this.lmsButtonOK.Location = new Point(68, 216);
            this.lmsButtonOK.Name = "lmsButtonOK";
            this.lmsButtonOK.Size = new Size(73, 25);
            this.lmsButtonOK.TabIndex = 3;
            this.lmsButtonOK.Text = "OK";

            this.lmsButtonCancel.DialogResult = DialogResult.Cancel;
            this.lmsButtonCancel.Location = new Point(155, 216);
            this.lmsButtonCancel.Name = "lmsButtonCancel";
            this.lmsButtonCancel.Size = new Size(73, 25);
            this.lmsButtonCancel.TabIndex = 4;
            this.lmsButtonCancel.Text = "Cancel";

            this.ClientSize = new Size(236, 250);
            this.Controls.Add(this.lmsButtonCancel);
            this.Controls.Add(this.lmsButtonOK);
            this.Controls.Add(this.CheckBoxBackgroundLUT);
            this.Controls.Add(this.ListBoxLUTs);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLUTSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LUT Selection";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Name of the LUT chosen; setting a name the repository lacks selects nothing.
        /// </summary>
        public string SelectedLUT
        {
            // Gives null when nothing is selected. The OK button has no selection check, so a
            // caller may see null even after DialogResult.OK.
            get { return ListBoxLUTs.SelectedItem as string; }
            // IndexOf gives -1 for a name not in the list or for null, and index -1 clears the
            // selection, so the getter then returns null.
            set { ListBoxLUTs.SelectedIndex = ListBoxLUTs.Items.IndexOf(value); }
        }

        public bool UseBackgroundLUT
        {
            get { return CheckBoxBackgroundLUT.Checked; }
            set { CheckBoxBackgroundLUT.Checked = value; }
        }

        private void ListBoxLUTs_DoubleClick(object sender, EventArgs e)
        {
            if (ListBoxLUTs.SelectedItem != null)
            {
                // Setting DialogResult on a modal form closes it with the same result as the OK
                // button. The null check stops a double click from closing the dialog when nothing
                // is selected.
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion Code
    }
}
