/*
 * A small dialog where the user edits the text of a date-and-time annotation, picks its colour and
 * font, and decides with a check box whether it stays a time stamp. The caller sets the date and
 * time, which fills the text, and can preset the colour before showing the dialog. After OK, the
 * caller reads back the text, the mode, the colour, the font and the text box's measured size. The
 * OK and Cancel buttons close the dialog through their DialogResult. The width and height follow
 * the text box, measured after layout and again after every font change.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using VelmeTro.GUI;
using CommonDataStructures.ROIs;
using ResLibrary;


namespace Viewer.Forms
{
    /// <summary>
    /// Dialog for a date/time annotation: the text is the image's date and time, which the user
    /// may edit; with "Time stamp" checked the annotation stays a time stamp of the image.
    /// </summary>
    public class FormAnnDate : LMSForm
    {
        #region Variables

        /// <summary>
        /// These start values are replaced in the constructor by the text box's laid-out size.
        /// </summary>
        private int  m_TextWidth = 200;
        private int  m_TextHeight = 20;
        private Color m_TextColour = SingleROI.DefaultAnnotationColour;
        private Font m_TextFont = new Font("Arial", 10);
        /// <summary>
        /// Now, until a caller assigns DateTime; until then the text box stays empty.
        /// </summary>
        private DateTime m_DateTime = DateTime.Now;
        private RALVONOTextBox TextBoxValue;
        private RALVONOCheckBox CheckBoxDateMode;
        private Container components;
        private LMSButton lmsButtonFont;
        private LMSButton lmsButtonColour;
        private FontDialog fontDialog1;
        private ColorDialog colorDialog1;
        private LMSButton lmsButtonOK;
        private LMSButton lmsButtonCancel;

        #endregion Variables

        #region Initialization

        public FormAnnDate()
        {
            InitializeComponent();

            // Read after InitializeComponent, so a caller gets the text box's laid-out size before
            // any font change.
            m_TextWidth = TextBoxValue.Width;
            m_TextHeight = TextBoxValue.Height;

            // Localized captions are optional; if the resource lookup throws, the designer
            // captions stay.
            try
            {
                this.lmsButtonCancel.Text = ResObj.Instance.GetString("ID_FormAnnDate_Cancel");
                this.lmsButtonOK.Text = ResObj.Instance.GetString("ID_FormAnnDate_OK");
                this.lmsButtonColour.Text = ResObj.Instance.GetString("ID_FormAnnDate_Colour");
                this.lmsButtonFont.Text = ResObj.Instance.GetString("ID_FormAnnDate_Font");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion Initialization

        #region Code

        private void InitializeComponent()
        {
            TextBoxValue = new RALVONOTextBox();
            CheckBoxDateMode = new RALVONOCheckBox();
            lmsButtonFont = new LMSButton();
            lmsButtonColour = new LMSButton();
            fontDialog1 = new FontDialog();
            colorDialog1 = new ColorDialog();
            lmsButtonOK = new LMSButton();
            lmsButtonCancel = new LMSButton();
            this.SuspendLayout();

            this.TextBoxValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxValue.Location = new Point(8, 24);
            this.TextBoxValue.Name = "TextBoxValue";
            this.TextBoxValue.Size = new Size(332, 20);
            this.TextBoxValue.TabIndex = 7;

            this.CheckBoxDateMode.Location = new Point(8, 52);
            this.CheckBoxDateMode.Name = "CheckBoxDateMode";
            this.CheckBoxDateMode.Size = new Size(140, 20);
            this.CheckBoxDateMode.TabIndex = 8;
            this.CheckBoxDateMode.Text = "Time stamp";
            this.CheckBoxDateMode.Checked = true;

            this.lmsButtonColour.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lmsButtonColour.Location = new Point(156, 80);
            this.lmsButtonColour.Name = "lmsButtonColour";
            this.lmsButtonColour.Size = new Size(73, 25);
            this.lmsButtonColour.TabIndex = 9;
            this.lmsButtonColour.Text = "Colour...";
            this.lmsButtonColour.Click += new EventHandler(this.lmsButtonColour_Click);

            this.lmsButtonFont.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lmsButtonFont.Location = new Point(244, 80);
            this.lmsButtonFont.Name = "lmsButtonFont";
            this.lmsButtonFont.Size = new Size(73, 25);
            this.lmsButtonFont.TabIndex = 10;
            this.lmsButtonFont.Text = "Font...";
            this.lmsButtonFont.Click += new EventHandler(this.lmsButtonFont_Click);

            this.lmsButtonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lmsButtonOK.DialogResult = DialogResult.OK;
            this.lmsButtonOK.Location = new Point(156, 112);
            this.lmsButtonOK.Name = "lmsButtonOK";
            this.lmsButtonOK.Size = new Size(73, 25);
            this.lmsButtonOK.TabIndex = 11;
            this.lmsButtonOK.Text = "OK";

            this.lmsButtonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lmsButtonCancel.DialogResult = DialogResult.Cancel;
            this.lmsButtonCancel.Location = new Point(244, 112);
            this.lmsButtonCancel.Name = "lmsButtonCancel";
            this.lmsButtonCancel.Size = new Size(73, 25);
            this.lmsButtonCancel.TabIndex = 12;
            this.lmsButtonCancel.Text = "Cancel";

            this.ClientSize = new Size(352, 152);
            this.Controls.Add(this.lmsButtonCancel);
            this.Controls.Add(this.lmsButtonOK);
            this.Controls.Add(this.lmsButtonColour);
            this.Controls.Add(this.lmsButtonFont);
            this.Controls.Add(this.CheckBoxDateMode);
            this.Controls.Add(this.TextBoxValue);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAnnDate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Date and Time";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// True when the annotation is to stay a time stamp of the image.
        /// </summary>
        public bool DateMode
        {
            get { return CheckBoxDateMode.Checked; }
        }

        /// <summary>
        /// Date and time shown; setting it writes it into the text.
        /// </summary>
        public DateTime DateTime
        {
            get { return m_DateTime; }
            set
            {
                m_DateTime = value;
                // Uses the current culture's default format, so DateTimeString returns that text
                // until the user edits it.
                TextBoxValue.Text = m_DateTime.ToString();
            }
        }

        /// <summary>
        /// The annotation text as the user left it.
        /// </summary>
        public string DateTimeString
        {
            get { return TextBoxValue.Text; }
        }

        public int TextHeight
        {
            get { return m_TextHeight; }
        }

        public int TextWidth
        {
            get { return m_TextWidth; }
        }

        public Color TextColour
        {
            get { return m_TextColour; }
            set
            {
                m_TextColour = value;
                // Also colours the text box, so the user sees the chosen colour on the text
                // itself.
                TextBoxValue.ForeColor = value;
            }
        }

        public Font TextFont
        {
            get { return m_TextFont; }
        }

        private void lmsButtonColour_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current colour, and a cancel leaves everything unchanged.
            colorDialog1.Color = m_TextColour;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                TextColour = colorDialog1.Color;
            }
        }

        private void lmsButtonFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = m_TextFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // The font also goes to the text box so the preview matches the chosen font.
                m_TextFont = fontDialog1.Font;
                TextBoxValue.Font = m_TextFont;
                // Read again after the font is applied, so they follow whatever size the text box
                // takes with it.
                m_TextHeight = TextBoxValue.Height;
                m_TextWidth = TextBoxValue.Width;
            }
        }

        #endregion Code
    }
}
