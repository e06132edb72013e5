/*
 * Runs a dialog that collects annotation text, or in counter mode shows a fixed label reading "1",
 * together with a text colour and font chosen through the standard colour and font dialogs.
 * TextWidth and TextHeight follow the size of whichever control is showing, so callers can read
 * the rendered extent after the dialog closes. Each font change restacks the buttons under that
 * control, and every resize sets the form height back to 20 pixels below the OK button. Setting
 * CounterMode to true rearranges the layout, so it is meant to happen after construction and
 * before the dialog is shown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using VelmeTro.GUI;
using VelmeTro.General;
using CommonDataStructures.ROIs;
using ResLibrary;


namespace Viewer.Forms
{
    public class FormAnnText : LMSForm
    {
        #region Variables

        /// <summary>
        /// These starting values are replaced in the constructor by the designer size of the text
        /// box.
        /// </summary>
        private int  m_TextWidth = 200;
        private int  m_TextHeight = 20;
        private Color m_TextColour = SingleROI.DefaultAnnotationColour;
        private Font m_TextFont = new Font("Arial", 10);
        private bool m_CounterMode;
        private RALVONOTextBox TextBoxValue;
        /// <summary>
        /// This is the baseline text box height; a font change records a new text height only when
        /// the box is at least this tall.
        /// </summary>
        private int m_MinTextBoxHeight = 20;
        private Container components;
        private LMSButton lmsButtonFont;
        private LMSButton lmsButtonColour;
        private FontDialog fontDialog1;
        private ColorDialog colorDialog1;
        private LMSButton lmsButtonOK;
        private LMSButton lmsButtonCancel;
        private LMSLabel lmsLabelValue;

        #endregion  Valiables




        #region Initialization

        public FormAnnText()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // With the designer layout this gives 332 by 20, so TextWidth and TextHeight are valid
            // even if no font is ever picked.
            m_TextWidth = TextBoxValue.Width;
            m_MinTextBoxHeight = TextBoxValue.Height;
            m_TextHeight = m_MinTextBoxHeight;

            this.Resize += new EventHandler(FormAnnText_Resize);

            // If any lookup throws, the remaining captions keep their designer text and the
            // exception is discarded.
            try
            {
                this.lmsButtonCancel.Text = ResObj.Instance.GetString("ID_FormAnnDate_Cancel");
                this.lmsButtonOK.Text = ResObj.Instance.GetString("ID_FormAnnDate_OK");
                this.lmsButtonColour.Text = ResObj.Instance.GetString("ID_FormAnnDate_Colour");
                this.lmsButtonFont.Text = ResObj.Instance.GetString("ID_FormAnnDate_Font");
                this.Text = ResObj.Instance.GetString("ID_FormAnnText_Title");
            }
            catch (Exception e)
            {
                string err = e.Message;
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

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TextBoxValue = new VelmeTro.GUI.RALVONOTextBox();
            lmsButtonFont = new LMSButton();
            lmsButtonColour = new LMSButton();
            fontDialog1 = new System.Windows.Forms.FontDialog();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            lmsButtonOK = new LMSButton();
            lmsButtonCancel = new LMSButton();
            lmsLabelValue = new LMSLabel();
            this.SuspendLayout();
            // 
            // MinimizeBtnBox
            // 
            this.MinimizeBtnBox.Location = new System.Drawing.Point(297, 5);
            this.MinimizeBtnBox.Name = "MinimizeBtnBox";
            // 
            // MaximizeBtnBox
            // 
            this.MaximizeBtnBox.Location = new System.Drawing.Point(314, 5);
            this.MaximizeBtnBox.Name = "MaximizeBtnBox";
            // 
            // CloseBtnBox
            // 
            this.CloseBtnBox.Location = new System.Drawing.Point(331, 5);
            this.CloseBtnBox.Name = "CloseBtnBox";
            // 
            // TextBoxValue
            // 
            this.TextBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.TextBoxValue.AutoSubmit = false;
            this.TextBoxValue.BackColor = System.Drawing.Color.White;
            this.TextBoxValue.Border = true;
            this.TextBoxValue.BorderColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.TextBoxValue.BorderColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.TextBoxValue.Font = new System.Drawing.Font("Arial", 8F);
            this.TextBoxValue.ForeColor = System.Drawing.Color.Black;
            this.TextBoxValue.RALVONOContextMenu = null;
            this.TextBoxValue.Location = new System.Drawing.Point(8, 24);
            this.TextBoxValue.Name = "TextBoxValue";
            this.TextBoxValue.Size = new System.Drawing.Size(332, 20);
            this.TextBoxValue.SubmitInterval = 2000;
            this.TextBoxValue.TabIndex = 7;
            this.TextBoxValue.Text = "";
            // 
            // lmsButtonFont
            // 
            this.lmsButtonFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); //as per mantis 926, resolution dependent dialog items  
            this.lmsButtonFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.lmsButtonFont.CornerType = VelmeTro.GUI.RoundedCorner.BottomRight;
            this.lmsButtonFont.FixAlignment = true;
            this.lmsButtonFont.FixButtonSize = VelmeTro.GUI.ButtonSize.Small;
            this.lmsButtonFont.Font = new System.Drawing.Font("UniversCond", 8F);
            this.lmsButtonFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lmsButtonFont.RALVONOContextMenu = null;
            this.lmsButtonFont.Location = new System.Drawing.Point(244, 80);
            this.lmsButtonFont.Name = "lmsButtonFont";
            this.lmsButtonFont.SecondTextLine = "";
            this.lmsButtonFont.Size = new System.Drawing.Size(73, 25);
            this.lmsButtonFont.TabIndex = 8;
            this.lmsButtonFont.Text = "Font...";
            this.lmsButtonFont.Valid = false;
            this.lmsButtonFont.Click += new System.EventHandler(this.lmsButtonFont_Click);
            // 
            // lmsButtonColour
            // 
            this.lmsButtonColour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); //as per mantis 926, resolution dependent dialog items  
            this.lmsButtonColour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.lmsButtonColour.CornerType = VelmeTro.GUI.RoundedCorner.BottomRight;
            this.lmsButtonColour.FixAlignment = true;
            this.lmsButtonColour.FixButtonSize = VelmeTro.GUI.ButtonSize.Small;
            this.lmsButtonColour.Font = new System.Drawing.Font("UniversCond", 8F);
            this.lmsButtonColour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lmsButtonColour.RALVONOContextMenu = null;
            this.lmsButtonColour.Location = new System.Drawing.Point(156, 80);
            this.lmsButtonColour.Name = "lmsButtonColour";
            this.lmsButtonColour.SecondTextLine = "";
            this.lmsButtonColour.Size = new System.Drawing.Size(73, 25);
            this.lmsButtonColour.TabIndex = 9;
            this.lmsButtonColour.Text = "Colour...";
            this.lmsButtonColour.Valid = false;
            this.lmsButtonColour.Click += new System.EventHandler(this.lmsButtonColour_Click);
            // 
            // lmsButtonOK
            // 
            this.lmsButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); //as per mantis 926, resolution dependent dialog items  
            this.lmsButtonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.lmsButtonOK.CornerType = VelmeTro.GUI.RoundedCorner.BottomRight;
            this.lmsButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lmsButtonOK.FixAlignment = true;
            this.lmsButtonOK.FixButtonSize = VelmeTro.GUI.ButtonSize.Small;
            this.lmsButtonOK.Font = new System.Drawing.Font("UniversCond", 8F);
            this.lmsButtonOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lmsButtonOK.RALVONOContextMenu = null;
            this.lmsButtonOK.Location = new System.Drawing.Point(156, 112);
            this.lmsButtonOK.Name = "lmsButtonOK";
            this.lmsButtonOK.SecondTextLine = "";
            this.lmsButtonOK.Size = new System.Drawing.Size(73, 25);
            this.lmsButtonOK.TabIndex = 10;
            this.lmsButtonOK.Text = "OK";
            this.lmsButtonOK.Valid = false;
            // 
            // lmsButtonCancel
            // 
            this.lmsButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); //as per mantis 926, resolution dependent dialog items  
            this.lmsButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.lmsButtonCancel.CornerType = VelmeTro.GUI.RoundedCorner.BottomRight;
            this.lmsButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.lmsButtonCancel.FixAlignment = true;
            this.lmsButtonCancel.FixButtonSize = VelmeTro.GUI.ButtonSize.Small;
            this.lmsButtonCancel.Font = new System.Drawing.Font("UniversCond", 8F);
            this.lmsButtonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lmsButtonCancel.RALVONOContextMenu = null;
            this.lmsButtonCancel.Location = new System.Drawing.Point(244, 112);
            this.lmsButtonCancel.Name = "lmsButtonCancel";
            this.lmsButtonCancel.SecondTextLine = "";
            this.lmsButtonCancel.Size = new System.Drawing.Size(73, 25);
            this.lmsButtonCancel.TabIndex = 11;
            this.lmsButtonCancel.Text = "Cancel";
            this.lmsButtonCancel.Valid = false;
            // 
            // lmsLabelValue
            // 
            this.lmsLabelValue.AutoSize = true;
            this.lmsLabelValue.Font = new System.Drawing.Font("UniversCond", 8F);
            this.lmsLabelValue.RALVONOContextMenu = null;
            this.lmsLabelValue.Location = new System.Drawing.Point(40, 32);
            this.lmsLabelValue.Name = "lmsLabelValue";
            this.lmsLabelValue.Size = new System.Drawing.Size(9, 16);
            this.lmsLabelValue.TabIndex = 12;
            this.lmsLabelValue.Text = "1";
            this.lmsLabelValue.Visible = false;
            // 
            // FormAnnText
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 152);
            this.Controls.Add(lmsLabelValue);
            this.Controls.Add(this.lmsButtonCancel);
            this.Controls.Add(this.lmsButtonOK);
            this.Controls.Add(this.lmsButtonColour);
            this.Controls.Add(this.lmsButtonFont);
            this.Controls.Add(this.TextBoxValue);
            this.FontCaption = new System.Drawing.Font(VelmeTro.General.FontHelper.FontName, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(ResLibrary.ResObj.Instance.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.MinimumSize = new System.Drawing.Size(208, 152);
            this.Name = "FormAnnText";
            this.Shadow = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Specify Required Text";
            this.Controls.SetChildIndex(this.TextBoxValue, 0);
            this.Controls.SetChildIndex(this.MinimizeBtnBox, 0);
            this.Controls.SetChildIndex(this.MaximizeBtnBox, 0);
            this.Controls.SetChildIndex(this.lmsButtonFont, 0);
            this.Controls.SetChildIndex(this.lmsButtonColour, 0);
            this.Controls.SetChildIndex(this.lmsButtonOK, 0);
            this.Controls.SetChildIndex(this.lmsButtonCancel, 0);
            this.Controls.SetChildIndex(lmsLabelValue, 0);
            this.Controls.SetChildIndex(this.CloseBtnBox, 0);
            this.ResumeLayout(false);
        }
        #endregion

        public bool CounterMode
        {
            get => m_CounterMode;
	        set
	        {
		        m_CounterMode = value;
		        // Counter mode hides the text box and shows the label, so the size values now come
		        // from the label.
		        if (m_CounterMode == true)
		        {
			        TextBoxValue.Visible = false;
			        lmsLabelValue.Text = "1";
			        lmsLabelValue.Visible = true;
			        m_TextHeight = lmsLabelValue.Height;
			        m_TextWidth = lmsLabelValue.Width;

			        // change all buttons to 'Top Left' position
			        lmsButtonFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left))); //as per mantis 926, resolution dependent dialog items  
			        lmsButtonColour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left))); //as per mantis 926, resolution dependent dialog items  
			        lmsButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left))); //as per mantis 926, resolution dependent dialog items  
			        lmsButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left))); //as per mantis 926, resolution dependent dialog items  

			        // With the text box at Left 8 and 73-pixel buttons, Colour and OK move to 8
			        // and Font and Cancel to 81 + 20 = 101. MinWidth then becomes 101 + 73 + 30 =
			        // 204.
			        lmsButtonColour.Left = TextBoxValue.Left;
			        lmsButtonOK.Left = TextBoxValue.Left;
			        lmsButtonFont.Left = lmsButtonColour.Right + 20;
			        lmsButtonCancel.Left = lmsButtonFont.Left;

			        MinWidth = lmsButtonFont.Right + 30;
			        Width = MinWidth;


			        this.Text = ResObj.Instance.GetString("ID_FormAnnText_Title2");
		        }
		        else
		        {
			        // Switching counter mode off only empties the text box; the label, anchors and
			        // width set by an earlier true value are left as they are.
			        TextBoxValue.Text = "";
		        }

	        }
        }

        public string Caption
        {
            set
            {
                this.Text = value;
            }
        }

        public string Value
        {
            get => TextBoxValue.Text;
	        set => TextBoxValue.Text = value;
        }

        /// <summary>
        /// This is read-only and is updated only from the control sizes in the setters and click
        /// handlers.
        /// </summary>
        public int TextHeight
        {
            get => m_TextHeight;
        }

        public int TextWidth
        {
            get => m_TextWidth;
	        set => m_TextWidth = value;
        }

        public Color TextColour
        {
            get => m_TextColour;
	        set => m_TextColour = value;
        }

        public Font TextFont
        {
            get => m_TextFont;
	        set => m_TextFont = value;
        }

        private void FormAnnText_Resize(object sender, EventArgs e)
        {
            // The height is pinned to the OK button, so only the width can really change. With the
            // designer layout that height is 112 + 25 + 20 = 157.
            this.Height = lmsButtonOK.Bottom + 20;
            TextBoxValue.SelectionStart = 0;
            if (m_CounterMode == true)
            {
                m_TextWidth = lmsLabelValue.Width;
            }
            else
            {
                // The text box is anchored left and right, so its width, and the stored width,
                // grow and shrink with the form.
                m_TextWidth = TextBoxValue.Width;
            }

        }

        private void lmsButtonColour_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = m_TextColour;
            DialogResult result = colorDialog1.ShowDialog();
            // The stored colour is taken from the dialog before the result is checked; the preview
            // control is recoloured only on OK.
            m_TextColour = colorDialog1.Color;
            if (result == DialogResult.OK)
            {

                if (m_CounterMode == true)
                {
                    lmsLabelValue.ForeColor = m_TextColour;
                }
                else
                {
                    TextBoxValue.ForeColor = m_TextColour;
                }
            }
        }

        private void lmsButtonFont_Click(object sender, EventArgs e)
        {
            // The current font is preselected so the dialog opens on the last choice.
            fontDialog1.Font = m_TextFont;
            DialogResult result = fontDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (m_CounterMode == true)
                {
                    lmsLabelValue.Font = fontDialog1.Font;
                    m_TextHeight = lmsLabelValue.Height;
                    m_TextWidth = lmsLabelValue.Width;
                    lmsButtonColour.Top = lmsLabelValue.Bottom + 10;
                }
                else
                {
                    TextBoxValue.Font = fontDialog1.Font;
                    // A font that leaves the box shorter than the 20-pixel baseline leaves the
                    // previous text height in place.
                    if (TextBoxValue.Height >= m_MinTextBoxHeight)
                    {
                        m_TextHeight = TextBoxValue.Height;
                    }
                    // The rows are restacked 10 pixels below the text control. For a box ending at
                    // 44, Colour and Font go to 54 and OK and Cancel to 54 + 25 + 10 = 89.
                    lmsButtonColour.Top = TextBoxValue.Bottom + 10;
                }
                m_TextFont = fontDialog1.Font;
                lmsButtonFont.Top = lmsButtonColour.Top;
                lmsButtonOK.Top = lmsButtonFont.Bottom + 10;
                lmsButtonCancel.Top = lmsButtonOK.Top;
                this.Height = lmsButtonOK.Bottom + 20;
            }
        }

        #endregion Code

    }
}
