/*
 * Combines a label, a slider and a text box in one strip, laid out horizontally or vertically
 * according to Appearance. The text box shows the slider value plus one: slider events write that
 * number, and a submitted entry is converted back, clamped to the slider range and applied.
 * Setting Appearance sets fixed starting sizes, OnResize locks the thin dimension to 26 pixels,
 * and PositionControls spreads the slider over the remaining length.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using VelmeTro.General;
using VelmeTro.Pattern;

namespace VelmeTro.GUI
{
	public class LMSViewerTrackbarWithTextbox : System.Windows.Forms.UserControl
	{
		private VelmeTro.GUI.RALVONOViewerTrackbar lmsViewerTrackbar;
		private VelmeTro.GUI.RALVONOTextBox lmsTextBox;
		private VelmeTro.GUI.LMSLabel lmsLabel;
		
		protected EnumAppearance m_eAppearance;
		/// <summary>
		/// Pixel width beyond which the label text is truncated.
		/// </summary>
		protected int nMaxTextLength = 50;
		/// <summary>
		/// Gap in pixels between the label, slider and text box.
		/// </summary>
		protected int nSpace = 5;

		/// <summary>
		/// Fixed height in horizontal mode, applied by OnResize.
		/// </summary>
		private int m_nMaxHeight = 26;
		/// <summary>
		/// Fixed width in vertical mode, applied by OnResize.
		/// </summary>
		private int m_nMaxWidth = 26;


		public LMSViewerTrackbarWithTextbox()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			Name = "ViewerTrackbarObserver";
			lmsViewerTrackbar = new VelmeTro.GUI.RALVONOViewerTrackbar();
			lmsTextBox = new VelmeTro.GUI.RALVONOTextBox();
			lmsLabel = new VelmeTro.GUI.LMSLabel();
			// Child controls and their handlers are set up before Appearance, because the layout
			// methods read the children's sizes.
			InstallControls();
			Appearance = EnumAppearance.Horizontal;
			BackColor = RALVONOColor.B10;
		}

		#region private methods
		private void InstallControls()
		{
			((System.ComponentModel.ISupportInitialize)(lmsViewerTrackbar)).BeginInit();
			SuspendLayout();

			// Trackbar
			lmsViewerTrackbar.Scroll += new EventHandler(Trackbar_Scroll);
			lmsViewerTrackbar.ValueChanged += new EventHandler(Trackbar_ValueChanged);
			
			lmsViewerTrackbar.FillColor = Color.Empty;
			lmsViewerTrackbar.GradientFillColor_1 = Color.Empty;
			lmsViewerTrackbar.GradientFillColor_2 = Color.Empty;
			lmsViewerTrackbar.Maximum = 10;
			lmsViewerTrackbar.Minimum = 0;
			lmsViewerTrackbar.AutoSize = false;
			lmsViewerTrackbar.IsSizeable = false;
			lmsViewerTrackbar.RALVONOContextMenu = null;
			lmsViewerTrackbar.Name = "lmsViewerTrackbar";
			lmsViewerTrackbar.Sizable = true;

			// TextBox
			lmsTextBox.SubmitInterval = 3000;
			lmsTextBox.TextSubmitted += new EventHandler(OnTextSubmitted);
			
			lmsTextBox.Text = "1";
			lmsTextBox.AutoSubmit = false;
			lmsTextBox.BackColor = Color.White;
			lmsTextBox.Border = true;
			lmsTextBox.Font = new System.Drawing.Font("Arial", 7F);
			lmsTextBox.ForeColor = Color.Black;
			lmsTextBox.RALVONOContextMenu = null;
			lmsTextBox.Name = "lmsTextBox";
			lmsTextBox.BorderColorBottom = Color.FromArgb(127, 128, 128);
			lmsTextBox.BorderColorTop = Color.FromArgb(35, 39, 46);
			
			// Label
			LabelText = "Label";
			lmsLabel.RALVONOContextMenu = null;
			lmsLabel.ForeColor = Color.White;
			lmsLabel.Font = new Font(FontHelper.FontName, 10f);			
		
			Controls.Add(lmsLabel);
			Controls.Add(lmsTextBox);
			Controls.Add(lmsViewerTrackbar);

			((System.ComponentModel.ISupportInitialize)(lmsViewerTrackbar)).EndInit();
			ResumeLayout(false);			
		}

		/// <summary>
		/// Sets starting sizes; the total width is 25 + 50 + 28 + 3 * 5 = 118, and the 37-pixel
		/// height is then reduced to 26 by OnResize.
		/// </summary>
		protected void InititializeHorizontalMode()
		{
			lmsLabel.Anchor =  (AnchorStyles.Top | AnchorStyles.Left);
			lmsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lmsLabel.Size = new Size(25, 20);
			lmsLabel.Location = new Point(2, 4);
						
			lmsViewerTrackbar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lmsViewerTrackbar.Orientation = Orientation.Horizontal;
			lmsViewerTrackbar.Location = new Point(lmsLabel.Right + nSpace, 0);
			lmsViewerTrackbar.Size = new Size(50, 37);

			lmsTextBox.Anchor = AnchorStyles.Right;
            lmsTextBox.Location = new Point(lmsViewerTrackbar.Right + nSpace - 2, 8);
			lmsTextBox.Size = new Size(28, 20);
			
			Size = new Size(lmsLabel.Width + lmsViewerTrackbar.Width + lmsTextBox.Width + 3 * nSpace, 37);
		} //InititializeHorizontalMode

		/// <summary>
		/// Horizontal mode: the slider gets the width left after the label, the text box and four
		/// gaps, so a width of 200 with a 30-wide label gives 200 - 20 - 30 - 28 = 122. The 37-high
		/// slider in a 26-high strip is centred at (26 - 37) / 2 = -5, so it overhangs both edges.
		/// </summary>
		public void PositionControls()
		{
			
			if (Appearance == EnumAppearance.Horizontal)
			{
				lmsViewerTrackbar.Location = new Point(lmsLabel.Right + nSpace, (Height - lmsViewerTrackbar.Height )/2);
				int nWidth = Width - 4 * nSpace - lmsLabel.Width - lmsTextBox.Width;
				lmsViewerTrackbar.Size = new Size(nWidth, 37);
				lmsTextBox.Location = new Point(lmsViewerTrackbar.Right + nSpace, (Height - lmsTextBox.Height) / 2);

				lmsLabel.Location = new Point(6, (Height - lmsLabel.Height) / 2);
			}
			else
			{
				lmsViewerTrackbar.Location = new Point((Width - lmsViewerTrackbar.Width) / 2, lmsLabel.Bottom + nSpace);
				// Vertical mode uses the same arithmetic along the height.
				int nHeight = Height - 4 * nSpace - lmsLabel.Height - lmsTextBox.Height;
				lmsViewerTrackbar.Size = new Size(37, nHeight);

				lmsTextBox.Location = new Point((Width - lmsTextBox.Width) / 2, lmsViewerTrackbar.Bottom + nSpace);

				lmsLabel.Location = new Point((Width - lmsLabel.Width) / 2, 6);
			}
		}

		
		protected void InititializeVerticalMode()
		{
			lmsLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Left);
			lmsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			lmsLabel.Size = new Size(25, 20);
			lmsLabel.Location = new Point(6, 0);
						
			lmsViewerTrackbar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lmsViewerTrackbar.Orientation = Orientation.Vertical;
            lmsViewerTrackbar.Location = new Point(0, lmsLabel.Bottom + nSpace);
            lmsViewerTrackbar.Size = new Size(37, 50);

			lmsTextBox.Anchor = AnchorStyles.Bottom;
			lmsTextBox.Location = new Point(4, lmsViewerTrackbar.Bottom + nSpace);
			lmsTextBox.Size = new Size(28, 20);

			// Height here is 20 + 50 + 20 + 15 = 105; the 37-pixel width is then reduced to 26 by
			// OnResize.
			Size = new Size(37, lmsLabel.Height + lmsViewerTrackbar.Height + lmsTextBox.Height + 3 * nSpace);
		}
		#endregion private methods

		#region public methods
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			PositionControls();
		}

		/// <summary>
		/// Locks the thin dimension for the current orientation, then lays the children out again;
		/// setting Height or Width here can raise OnResize again, but the second pass finds the
		/// value already equal.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (Appearance == EnumAppearance.Horizontal)
			{
				if (Height != m_nMaxHeight)
				{
					Height = m_nMaxHeight;
				}
			}
			else
			{
				if (Width != m_nMaxWidth)
				{
					Width = m_nMaxWidth;
				}
			}
			PositionControls();
		}

		/// <summary>
		/// Gets or sets the Text in the Label
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string LabelText
		{		
			get {return lmsLabel.Text;}
			set 
			{
				// Text is measured with this control's graphics; text of 50 pixels or more is
				// shortened to fit and the label gets width 55, otherwise the label is the
				// measured width plus 5.
				if (value != lmsLabel.Text)
				{
					try
					{
						Graphics graphics = this.CreateGraphics();						
						if (Appearance == EnumAppearance.Horizontal)
						{
							SizeF labelSize = graphics.MeasureString(value, lmsLabel.Font);
							if (labelSize.Width >= nMaxTextLength)
							{
								lmsLabel.Text = StringHelpers.TruncateString(value, nMaxTextLength, graphics, lmsLabel.Font);
								lmsLabel.Width = nMaxTextLength + 5;
							}
							else
							{
								lmsLabel.Text = value;
								lmsLabel.Width = (int) (labelSize.Width + 5);
							}
						}
						else
						{
							SizeF labelSize = graphics.MeasureString(value, lmsLabel.Font);
							if (labelSize.Width >= nMaxTextLength)
							{
								lmsLabel.Text = StringHelpers.TruncateString(value, nMaxTextLength, graphics, lmsLabel.Font);
								lmsLabel.Width = nMaxTextLength + 5;
							}
							else
							{
								lmsLabel.Text = value;
								lmsLabel.Width = (int) (labelSize.Width + 5);
							}
							// In vertical mode the label is recentred horizontally after its width
							// changes.
							lmsLabel.Location = new Point((Width - lmsLabel.Width) / 2, lmsLabel.Location.Y);
						}
					}
					catch (Exception e)
					{
						GUILibDebugTracer.Trace(e.ToString());
					}
				}
				lmsLabel.Update();
			}
		}

		/// <summary>
		/// Gets the pointer to the imageslider
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RALVONOViewerTrackbar ImageSlider
		{		
			get {return lmsViewerTrackbar;}
		}

		/// <summary>
		/// Gets or sets the current value of the slider
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int Value
		{
			get {return lmsViewerTrackbar.Value;}
			set {lmsViewerTrackbar.Value = value;}
		}

		/// <summary>
		/// Gets or sets the horizontal or vertical layout of the control
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public EnumAppearance Appearance
		{
			get {return m_eAppearance;}
			// Each assignment rebuilds the fixed starting layout, replacing any sizes set before.
			set
			{
				m_eAppearance = value;
				if (value == EnumAppearance.Horizontal)
				{
					InititializeHorizontalMode();
				}
				else
				{
					InititializeVerticalMode();
				}
                Invalidate();
                Update();
			}
		}

		#endregion
		private void Trackbar_ValueChanged(object sender, System.EventArgs e)
		{
			// The displayed number is one more than the slider value, so slider 0 shows "1".
			int Val = lmsViewerTrackbar.Value + 1;
			CheckFontSize(Val);
			lmsTextBox.Text = Val.ToString();
			lmsTextBox.Update();
		}

		/// <summary>
		/// Values of 10000 or more switch the text box to a 6-point font so longer numbers fit; a
		/// value of 0 gives negative infinity from Log10, whose absolute value also selects 6
		/// points.
		/// </summary>
		private void CheckFontSize(double Val)
		{
			if (Math.Abs(Math.Log10(Val))>=4)
				lmsTextBox.Font = new Font("Arial", 6F);
			else
				lmsTextBox.Font = new Font("Arial", 7F);
		}

		private void Trackbar_Scroll(object sender, System.EventArgs e)
		{
			int Val = lmsViewerTrackbar.Value + 1;
			CheckFontSize(Val);

			lmsTextBox.Text = Val.ToString();
			lmsTextBox.Update();
		}

		private void OnTextSubmitted(object sender, EventArgs e)
		{
			try
			{
				// Non-numeric or out-of-range text makes Convert throw, and the catch block
				// restores the text from the slider.
				int value = Convert.ToInt32(lmsTextBox.Text);
				// We subtract 1 from the value because we started the subscrips from 1 on the 
				// textbox because of users preferences. To keep the code unchanged it's 
				// easier to subtract this 1 rather then changing everywhere else.
                // Validate that the number is inside the slider's range.
				--value;
				// With Maximum 10, typing "15" gives 14, clamped to 10, so the slider is set to 10
				// and the box shows "11"; typing "0" gives -1, clamped to 0, and shows "1".
				value = Math.Max(Math.Min(value, lmsViewerTrackbar.Maximum), lmsViewerTrackbar.Minimum);
				// Attention: if we verify that the value that was put on the textbox is outside the slider range,
				// when we add 1 to the number, the number could also be outside the slider's range.
				lmsViewerTrackbar.Value = value;
				++value;
				// Rewrites the box with the clamped value even when the slider's ValueChanged
				// handler has already set it.
				lmsTextBox.Text = value.ToString();
			}
			catch (Exception ex)
			{
				Console.WriteLine("Exception :" + ex.Message);
				int Val = lmsViewerTrackbar.Value + 1;
				lmsTextBox.Text = Val.ToString();
			}
		}
	}
}
