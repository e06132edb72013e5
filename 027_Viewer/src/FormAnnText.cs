/*
 * A dialog that collects the text, colour and font for a single-line annotation, or in counter
 * mode shows a fixed label "1" in place of the text box. TextWidth and TextHeight follow whichever
 * control is shown, and they are updated when the font changes or the form resizes. The Resize
 * handler keeps the form's height just below the OK button. The Font and Colour buttons open
 * standard dialogs, and the choices are read back through TextFont and TextColour.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ResLibrary;
using CommonDataStructures.ROIs;

namespace Viewer
{
	namespace Forms
	{
		/// <summary>
		/// dialog to enter info for single line text annotation
		/// overwrites base class
		/// </summary>
		public class FormAnnText : VelmeTro.GUI.LMSForm
		{
			private VelmeTro.GUI.LMSTextBox TextBoxValue;
			private System.ComponentModel.Container components = null;
			private VelmeTro.GUI.LMSButton lmsButtonFont;
			private VelmeTro.GUI.LMSButton lmsButtonColour;
			private System.Windows.Forms.FontDialog fontDialog1;
			private System.Windows.Forms.ColorDialog colorDialog1;
			private VelmeTro.GUI.LMSButton lmsButtonOK;
			private VelmeTro.GUI.LMSButton lmsButtonCancel;
			/// <summary>
			/// These defaults are replaced by the text box's designer size in the constructor.
			/// </summary>
			private int m_TextWidth = 200;	
			private int m_TextHeight = 20;	
			private int m_MinTextBoxHeight = 20;	
			/// <summary>
			/// if true the annotation is used as a counter
			/// </summary>
			private bool m_CounterMode = false;
			/// <summary>
			/// Shown only in counter mode, where it takes the place of the text box.
			/// </summary>
			private VelmeTro.GUI.LMSLabel lmsLabelValue;
			/// <summary>
			/// colour of text
			/// </summary>
			private Color m_TextColour = SingleROI.DefaultAnnotationColour;
			/// <summary>
			/// font of text
			/// </summary>
			private Font m_TextFont = new Font("Arial", 10);
		
			public FormAnnText()
			{
				// Must run first, because the following lines read the text box size the designer
				// set.
				InitializeComponent();

				m_TextWidth = TextBoxValue.Width;
				// The height is kept as a floor, so a smaller font never reports a text height
				// below the original box.
				m_MinTextBoxHeight = TextBoxValue.Height;
				m_TextHeight = m_MinTextBoxHeight;
				Resize += new EventHandler(FormAnnText_Resize);

				// A failed resource lookup is only logged, and the English designer captions stay
				// in place.
				try
				{
					lmsButtonCancel.Text = ResObj.Instance.GetString("ID_FormAnnDate_Cancel");
					lmsButtonOK.Text = ResObj.Instance.GetString("ID_FormAnnDate_OK");
					lmsButtonColour.Text = ResObj.Instance.GetString("ID_FormAnnDate_Colour");
					lmsButtonFont.Text = ResObj.Instance.GetString("ID_FormAnnDate_Font");
					this.Text = ResObj.Instance.GetString("ID_FormAnnText_Title");
				}
				catch (Exception e)
				{
					System.Diagnostics.Debug.WriteLine(e.Message);
				}
			}

			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}

			#region Windows Form Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.TextBoxValue = new VelmeTro.GUI.LMSTextBox();
				this.lmsButtonFont = new VelmeTro.GUI.LMSButton();
				this.lmsButtonColour = new VelmeTro.GUI.LMSButton();
				this.fontDialog1 = new System.Windows.Forms.FontDialog();
				this.colorDialog1 = new System.Windows.Forms.ColorDialog();
				this.lmsButtonOK = new VelmeTro.GUI.LMSButton();
				this.lmsButtonCancel = new VelmeTro.GUI.LMSButton();
				this.lmsLabelValue = new VelmeTro.GUI.LMSLabel();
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
				this.TextBoxValue.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
				this.TextBoxValue.AutoSubmit = false;
				this.TextBoxValue.BackColor = System.Drawing.Color.White;
				this.TextBoxValue.Border = true;
				this.TextBoxValue.BorderColorBottom = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
				this.TextBoxValue.BorderColorTop = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
				this.TextBoxValue.Font = new System.Drawing.Font("Arial", 8F);
				this.TextBoxValue.ForeColor = System.Drawing.Color.Black;
				this.TextBoxValue.LMSContextMenu = null;
				this.TextBoxValue.Location = new System.Drawing.Point(8, 24);
				this.TextBoxValue.Name = "TextBoxValue";
				this.TextBoxValue.Size = new System.Drawing.Size(332, 20);
				this.TextBoxValue.SubmitInterval = 2000;
				this.TextBoxValue.TabIndex = 7;
				this.TextBoxValue.Text = "";
				// 
				// lmsButtonFont
				// 
				this.lmsButtonFont.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
				this.lmsButtonFont.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
				this.lmsButtonFont.CornerType = VelmeTro.GUI.RoundedCorner.Round;
				this.lmsButtonFont.FixAlignment = true;
				this.lmsButtonFont.FixButtonSize = VelmeTro.GUI.ButtonSize.ColumnSize;
				this.lmsButtonFont.Font = new System.Drawing.Font("UniversCond", 8F);
				this.lmsButtonFont.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
				this.lmsButtonFont.LMSContextMenu = null;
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
				this.lmsButtonColour.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
				this.lmsButtonColour.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
				this.lmsButtonColour.CornerType = VelmeTro.GUI.RoundedCorner.Round;
				this.lmsButtonColour.FixAlignment = true;
				this.lmsButtonColour.FixButtonSize = VelmeTro.GUI.ButtonSize.ColumnSize;
				this.lmsButtonColour.Font = new System.Drawing.Font("UniversCond", 8F);
				this.lmsButtonColour.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
				this.lmsButtonColour.LMSContextMenu = null;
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
				this.lmsButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
				this.lmsButtonOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
				this.lmsButtonOK.CornerType = VelmeTro.GUI.RoundedCorner.Round;
				this.lmsButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.lmsButtonOK.FixAlignment = true;
				this.lmsButtonOK.FixButtonSize = VelmeTro.GUI.ButtonSize.ColumnSize;
				this.lmsButtonOK.Font = new System.Drawing.Font("UniversCond", 8F);
				this.lmsButtonOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
				this.lmsButtonOK.LMSContextMenu = null;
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
				this.lmsButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
				this.lmsButtonCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
				this.lmsButtonCancel.CornerType = VelmeTro.GUI.RoundedCorner.Round;
				this.lmsButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.lmsButtonCancel.FixAlignment = true;
				this.lmsButtonCancel.FixButtonSize = VelmeTro.GUI.ButtonSize.ColumnSize;
				this.lmsButtonCancel.Font = new System.Drawing.Font("UniversCond", 8F);
				this.lmsButtonCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
				this.lmsButtonCancel.LMSContextMenu = null;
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
				this.lmsLabelValue.LMSContextMenu = null;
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
				this.Controls.Add(this.lmsLabelValue);
				this.Controls.Add(this.lmsButtonCancel);
				this.Controls.Add(this.lmsButtonOK);
				this.Controls.Add(this.lmsButtonColour);
				this.Controls.Add(this.lmsButtonFont);
				this.Controls.Add(this.TextBoxValue);
				this.FontCaption = new System.Drawing.Font(VelmeTro.General.FontHelper.FontName, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.Icon = ((System.Drawing.Icon)(ResObj.Instance.GetObject("$this.Icon")));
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
				this.Controls.SetChildIndex(this.lmsLabelValue, 0);
				this.Controls.SetChildIndex(this.CloseBtnBox, 0);
				this.ResumeLayout(false);

			}
			#endregion
			
			/// <summary>
			/// property wether to use annotation as counter
			/// </summary>
			public bool CounterMode
			{
				get
				{
					return m_CounterMode;
				}
				// Setting true switches the layout: the buttons are anchored left in two columns
				// under the text box. For example, with the box at Left 8 and buttons 73 wide,
				// Colour and OK go to 8, Font and Cancel to 101, and MinWidth becomes 204. Setting
				// false only clears the text and leaves the layout as it is.
				set
				{
					m_CounterMode = value;
					if(m_CounterMode)
					{
						TextBoxValue.Visible = false;
						lmsLabelValue.Text = "1";
						lmsLabelValue.Visible = true;
						m_TextHeight = lmsLabelValue.Height;
						m_TextWidth = lmsLabelValue.Width;

						this.lmsButtonFont.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
						this.lmsButtonColour.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
						this.lmsButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
						this.lmsButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
						
						this.lmsButtonColour.Left = this.TextBoxValue.Left;
						this.lmsButtonOK.Left = this.TextBoxValue.Left;
						this.lmsButtonFont.Left = this.lmsButtonColour.Right + 20;
						this.lmsButtonCancel.Left = this.lmsButtonFont.Left;

						MinWidth = this.lmsButtonFont.Right + 30;
						// Changing Width raises Resize, which resets the height and TextWidth.
						this.Width = MinWidth;

						this.Text = ResObj.Instance.GetString("ID_FormAnnText_Title2");
					}
					else
					{
						TextBoxValue.Text = "";
					}
				}
			}

			/// <summary>
			/// set the window title
			/// </summary>
			public string Caption
			{
				// Write-only; it sets the title, which the counter-mode setter also overwrites.
				set{this.Text = value;}
			}

			/// <summary>
			/// property for text
			/// </summary>
			public string Value
			{
				get{return TextBoxValue.Text;}
				set{TextBoxValue.Text = value;}
			}

			/// <summary>
			/// property for text height (read only)
			/// </summary>
			public int TextHeight
			{
				// Changes only on a font choice or a counter-mode switch.
				get{return m_TextHeight;}
			}

			/// <summary>
			/// property for width (read and write)
			/// </summary>
			public int TextWidth
			{
				get{return m_TextWidth;}
				// A later resize or font choice overwrites the value set here.
				set{m_TextWidth = value;}
			}

			/// <summary>
			/// property for colour
			/// </summary>
			public Color TextColour
			{
				get{return m_TextColour;}
				set{m_TextColour = value;}
			}

			/// <summary>
			/// property for font
			/// </summary>
			public Font TextFont
			{
				get{return m_TextFont;}
				set{m_TextFont = value;}
			}

			/// <summary>
			/// The height follows the OK button. With the designer layout, OK ends at 137, so
			/// Height becomes 157. The width follows the control in use, since the text box
			/// stretches with the form.
			/// </summary>
			private void FormAnnText_Resize(object sender, EventArgs e)
			{
				this.Height = this.lmsButtonOK.Bottom + 20;
				this.TextBoxValue.SelectionStart = 0;

				if (m_CounterMode)
				{
					m_TextWidth = lmsLabelValue.Width;
				}
				else
				{
					m_TextWidth = TextBoxValue.Width;
				}
			}

			/// <summary>
			/// TextColour takes the dialog's colour whatever the result; only the preview control
			/// is recoloured on OK.
			/// </summary>
			private void lmsButtonColour_Click(object sender, System.EventArgs e)
			{
				colorDialog1.Color = m_TextColour;
				DialogResult dr = colorDialog1.ShowDialog();
				m_TextColour = colorDialog1.Color;

				if( dr == DialogResult.OK )
				{
					if (m_CounterMode)
					{
						lmsLabelValue.ForeColor = m_TextColour;
					}
					else
					{
						TextBoxValue.ForeColor = m_TextColour;
					}
				}
			}

			/// <summary>
			/// After an OK choice, the form is laid out again top to bottom: button rows sit 10
			/// below the text control and the form ends 20 below OK. With the box at Top 24 and
			/// Height 20, Colour and Font go to 54, OK and Cancel to 89, and the form height to
			/// 134.
			/// </summary>
			private void lmsButtonFont_Click(object sender, System.EventArgs e)
			{
				fontDialog1.Font = m_TextFont;
				DialogResult dr = fontDialog1.ShowDialog();

				if( dr == DialogResult.OK )
				{
					if (m_CounterMode)
					{
						lmsLabelValue.Font = fontDialog1.Font;
						m_TextHeight = lmsLabelValue.Height;
						m_TextWidth = lmsLabelValue.Width;
						lmsButtonColour.Top = lmsLabelValue.Bottom + 10;
					}
					else
					{
						TextBoxValue.Font = fontDialog1.Font;
						// A font whose box is shorter than the original keeps the stored minimum
						// height.
						if( TextBoxValue.Height >= m_MinTextBoxHeight)
						{
							m_TextHeight = TextBoxValue.Height;
						}
	
						lmsButtonColour.Top = TextBoxValue.Bottom + 10;
					}

					m_TextFont = fontDialog1.Font;
					lmsButtonFont.Top = lmsButtonColour.Top;
					lmsButtonOK.Top = lmsButtonFont.Bottom + 10;
					lmsButtonCancel.Top = lmsButtonOK.Top;
					this.Height = this.lmsButtonOK.Bottom + 20;
				}
			}

		}
	}
}
