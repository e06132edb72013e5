/*
 * Shows one wizard step as a tile: an image frame labelled with the step number, next to a bold
 * title and a description. BasePage owns one instance and pushes its overview title, description,
 * image and step number into it through the properties, which write straight into the child labels
 * and picture box. CalculatePositions rebuilds every child's bounds from the control's current
 * client size, so it has to run again after the control is resized.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelmeTro.GUI;
using VelmeTro.Drawing;

namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// Overview entry of a wizard step, showing an image frame, a title and a description.
	/// </summary>
	public class StepOverviewItem : System.Windows.Forms.UserControl
	{
		private VelmeTro.GUI.RALVONOPanel StepIntroductionPanel;
		private System.Windows.Forms.Label m_Title;
        private VelmeTro.GUI.RALVONOFrameLabel m_ImageFrame;
		private VelmeTro.GUI.LMSPictureBox m_Image;
		private System.Windows.Forms.Label m_Description;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// title portion of the step contents image frame
		/// </summary>
		public string Title
		{
			get
			{
				return m_Title.Text;
			}
			set
			{
				m_Title.Text = value;
			}
		}

		/// <summary>
		/// Description text of the step constents image frame
		/// </summary>
		public string Description
		{
			get
			{
				return m_Description.Text;
			}
			set
			{
				m_Description.Text = value;
			}
		}
		
		/// <summary>
		/// sets the step indicator text (i.e. "Step 1")
		/// </summary>
		public int StepNumber
		{
			set
			{
                // There is no getter. BasePage.StepNumber passes its own number minus
                // RALVONOWizardFlowBar.OVERVIEW_ITEM_INDEX, so this label can differ from the
                // page's step number.
                m_ImageFrame.Text = string.Format("Step {0}", value);
			}
		}

        /// <summary>
        /// gets or sets the step contents image
        /// </summary>
        public Image StepImage
		{
			get
			{
				// The as cast returns null for any assigned Image that is not a Bitmap.
				return m_Image.Image as Bitmap;
			}
			set
			{
				m_Image.Image = value;
			}
		}

		public StepOverviewItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public virtual void CalculatePositions()
		{
			// The panel is stretched to the control first, because the widths below are taken from
			// the panel's client size.
			StepIntroductionPanel.Size	= this.ClientSize;
			Size clientSize					= StepIntroductionPanel.ClientSize;

            m_ImageFrame.Location = new Point(0, 12);
            m_ImageFrame.Height = StepIntroductionPanel.ClientSize.Height - 12;
            // For the designer size 376x120, the frame gets height 108 and width 128, so title and
            // description start at 138 and are 218 wide.
            m_ImageFrame.Width = m_ImageFrame.Height + 20;
            m_Title.Left = m_Description.Left = m_ImageFrame.Right + 10;
            m_Title.Width = clientSize.Width - m_Title.Left - 20;
            m_Description.Width = clientSize.Width - m_Description.Left - 20;

            Rectangle frameRectangle = m_ImageFrame.ClientRectangle;
            // This shrinks the frame area by 20 on each side and by 40 at top and bottom. A
            // 128x108 client area leaves an 88x28 image, which is then centred in the frame.
            frameRectangle.Inflate(-20, -40);
            m_Image.Size = frameRectangle.Size;
            int x = m_ImageFrame.Location.X + (m_ImageFrame.ClientSize.Width - m_Image.Size.Width) / 2;
            int y = m_ImageFrame.Location.Y + (m_ImageFrame.Height - m_Image.Size.Height) / 2;
            m_Image.Location = new Point(x, y);
            m_Image.BackColor = Color.Azure;

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.StepIntroductionPanel = new RALVONOPanel();
            this.m_Description = new Label();
            this.m_Title = new Label();
            this.m_ImageFrame = new RALVONOFrameLabel();
            this.m_Image = new VelmeTro.GUI.LMSPictureBox();
            this.StepIntroductionPanel.SuspendLayout();
            this.m_ImageFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // StepIntroductionPanel
            // 
            this.StepIntroductionPanel.ControlAlignment = EnumControlAlignment.None;
            this.StepIntroductionPanel.Controls.Add(this.m_Description);
            this.StepIntroductionPanel.Controls.Add(this.m_Title);
            this.StepIntroductionPanel.Controls.Add(this.m_ImageFrame);
            this.StepIntroductionPanel.CornerStyle = RALVONOPanel.CornerStyles.Square;
            this.StepIntroductionPanel.RALVONOContextMenu = null;
            this.StepIntroductionPanel.Location = new System.Drawing.Point(0, 0);
            this.StepIntroductionPanel.Name = "StepIntroductionPanel";
            this.StepIntroductionPanel.Size = new System.Drawing.Size(376, 120);
            this.StepIntroductionPanel.TabIndex = 3;
            this.StepIntroductionPanel.XYOffset = new Point(0, 0);
            // 
            // m_Description
            // 
            this.m_Description.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right));
            this.m_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_Description.Location = new System.Drawing.Point(144, 56);
            this.m_Description.Name = "m_Description";
            this.m_Description.Size = new System.Drawing.Size(216, 48);
            this.m_Description.TabIndex = 2;
            this.m_Description.Text = "Step description";
            // 
            // m_Title
            // 
            this.m_Title.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right));
            this.m_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_Title.Location = new System.Drawing.Point(144, 24);
            this.m_Title.Name = "m_Title";
            this.m_Title.Size = new System.Drawing.Size(216, 16);
            this.m_Title.TabIndex = 1;
            this.m_Title.Text = "Step Title";
            // 
            // m_ImageFrame
            // 
            this.m_ImageFrame.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left)));
            this.m_ImageFrame.Controls.Add(this.m_Image);
            this.m_ImageFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.m_ImageFrame.RALVONOContextMenu = null;
            this.m_ImageFrame.Location = new System.Drawing.Point(8, 0);
            this.m_ImageFrame.Name = "m_ImageFrame";
            this.m_ImageFrame.Size = new System.Drawing.Size(360, 112);
            this.m_ImageFrame.TabIndex = 3;
            this.m_ImageFrame.Text = "Step N";
            // 
            // m_Image
            // 
            this.m_Image.RALVONOContextMenu = null;
            this.m_Image.Location = new System.Drawing.Point(16, 24);
            this.m_Image.Name = "m_Image";
            this.m_Image.Size = new System.Drawing.Size(100, 75);
            this.m_Image.SizeMode = PictureBoxSizeMode.StretchImage;
            this.m_Image.TabIndex = 0;
            this.m_Image.TabStop = false;
            // 
            // StepOverviewItem
            // 
            this.Controls.Add(this.StepIntroductionPanel);
            this.Name = "StepOverviewItem";
            this.Size = new System.Drawing.Size(376, 120);
            this.StepIntroductionPanel.ResumeLayout(false);
            this.m_ImageFrame.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
