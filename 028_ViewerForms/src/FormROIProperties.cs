/*
 * Edits a ROI's name and colour in a modal dialog. The constructor copies the ROI's colour into a
 * working field and its name into the text box. The colour button changes only that working copy
 * and the button's background. The ROI itself is written only in the OK button's Click handler,
 * which runs before the form closes with OK. Cancel or closing the window therefore leaves the ROI
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VelmeTro.GUI;
using CommonDataStructures.ROIs;
using ResLibrary;


namespace Viewer.Forms
{
    /// <summary>
    /// Dialog editing the name and colour of a ROI; OK writes them into the ROI, Cancel leaves
    /// it untouched.
    /// </summary>
    public class FormROIProperties : LMSForm
    {
        #region Variables

        private ROI m_ROI;
        /// <summary>
        /// Working copy of the colour; it reaches the ROI only in lmsButtonOK_Click.
        /// </summary>
        private Color m_Colour;
        private LMSLabel lmsLabelName;
        private RALVONOTextBox TextBoxName;
        private LMSButton lmsButtonColour;
        private ColorDialog colorDialog1;
        private LMSButton lmsButtonOK;
        private LMSButton lmsButtonCancel;

        #endregion Variables

        #region Initialization

        public FormROIProperties(ROI roi)
        {
            m_ROI = roi;
            // The ROI is read immediately, so a null ROI throws here. Its name goes into the text
            // box only after InitializeComponent, because the box does not exist before then.
            m_Colour = roi.ROIColor;
            InitializeComponent();
            TextBoxName.Text = roi.Name;
            lmsButtonColour.BackColor = m_Colour;

            // Localized captions are optional; if the resource lookup throws, the designer
            // captions stay.
            try
            {
                this.Text = ResObj.Instance.GetString("ID_FormROIProperties_ROIProperties");
                this.lmsLabelName.Text = ResObj.Instance.GetString("ID_FormROIProperties_Name");
                this.lmsButtonColour.Text = ResObj.Instance.GetString("ID_FormROIProperties_Color");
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
            lmsLabelName = new LMSLabel();
            TextBoxName = new RALVONOTextBox();
            lmsButtonColour = new LMSButton();
            colorDialog1 = new ColorDialog();
            lmsButtonOK = new LMSButton();
            lmsButtonCancel = new LMSButton();
            this.SuspendLayout();

            this.lmsLabelName.Location = new Point(8, 28);
            this.lmsLabelName.Name = "lmsLabelName";
            this.lmsLabelName.Size = new Size(60, 16);
            this.lmsLabelName.Text = "Name";

            this.TextBoxName.Location = new Point(72, 24);
            this.TextBoxName.Name = "TextBoxName";
            this.TextBoxName.Size = new Size(180, 20);
            this.TextBoxName.TabIndex = 1;

            this.lmsButtonColour.Location = new Point(72, 54);
            this.lmsButtonColour.Name = "lmsButtonColour";
            this.lmsButtonColour.Size = new Size(73, 25);
            this.lmsButtonColour.TabIndex = 2;
            this.lmsButtonColour.Text = "Colour...";
            this.lmsButtonColour.Click += new EventHandler(this.lmsButtonColour_Click);

            this.lmsButtonOK.DialogResult = DialogResult.OK;
            this.lmsButtonOK.Location = new Point(92, 90);
            this.lmsButtonOK.Name = "lmsButtonOK";
            this.lmsButtonOK.Size = new Size(73, 25);
            this.lmsButtonOK.TabIndex = 3;
            this.lmsButtonOK.Text = "OK";
            this.lmsButtonOK.Click += new EventHandler(this.lmsButtonOK_Click);

            this.lmsButtonCancel.DialogResult = DialogResult.Cancel;
            this.lmsButtonCancel.Location = new Point(179, 90);
            this.lmsButtonCancel.Name = "lmsButtonCancel";
            this.lmsButtonCancel.Size = new Size(73, 25);
            this.lmsButtonCancel.TabIndex = 4;
            this.lmsButtonCancel.Text = "Cancel";

            this.ClientSize = new Size(262, 124);
            this.Controls.Add(this.lmsButtonCancel);
            this.Controls.Add(this.lmsButtonOK);
            this.Controls.Add(this.lmsButtonColour);
            this.Controls.Add(this.TextBoxName);
            this.Controls.Add(this.lmsLabelName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormROIProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ROI Properties";
            this.ResumeLayout(false);
        }

        private void lmsButtonColour_Click(object sender, EventArgs e)
        {
            // The colour dialog opens on the current working colour. If the colour dialog is
            // cancelled, the earlier choice is kept.
            colorDialog1.Color = m_Colour;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                m_Colour = colorDialog1.Color;
                lmsButtonColour.BackColor = m_Colour;
            }
        }

        private void lmsButtonOK_Click(object sender, EventArgs e)
        {
            // The text is taken as typed, without trimming or a check for empty text, so an empty
            // box gives the ROI an empty name.
            m_ROI.Name = TextBoxName.Text;
            m_ROI.ROIColor = m_Colour;
        }

        #endregion Code
    }
}
