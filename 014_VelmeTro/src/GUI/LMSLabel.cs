#region Using

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using VelmeTro.General;

#endregion

namespace VelmeTro.GUI
{
    /// <summary>
    /// Summary description for the LMSLabel control.
    /// </summary>
    public class LMSLabel : Label
    {
        #region Data Members

        private RALVONOContextMenu m_ContextMenu;

        private Color m_ColorBorder;
        private bool m_BorderVisible;

        #endregion Data Members

        #region Constructor(s)
        /// <summary>
        /// Default constructor of the LMSLabel class.
        /// </summary>
        public LMSLabel()
        {
            this.ResizeRedraw = true;

            // Paints everything in OnPaint, double-buffered, so the label does not flicker and the
            // transparent back colour shows the parent.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            BorderColor = RALVONOColor.DustyGray;
            BorderVisible = false;

            // Default themed font at 8 points; callers may replace it afterwards.
            Font = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Constructor of the LMSLabel class.
        /// </summary>
        /// <param name="text">Text to display in the LMSLabel.</param>
        public LMSLabel(string text)
            : this()
        {
            Text = text;
        }
        #endregion Constructor(s)

        #region Public Properties

        /// <summary>
        /// Gets or sets the border visible attribute.
        /// </summary>
        [Description("Shows/Hides the border")]
        [DefaultValue("false")]
        [Browsable(true)]
        [Category("Behavior")]
        public bool BorderVisible
        {
            get { return m_BorderVisible; }
            set
            {
                m_BorderVisible = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        [Description("Sets/Gets the the border color")]
        [DefaultValue("Black")]
        [Browsable(true)]
        [Category("Behavior")]
        public Color BorderColor
        {
            get { return m_ColorBorder; }
            set
            {
                m_ColorBorder = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the context menu of the control.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("")]
        [Description("Gets or sets the RALVONOContextMenu associated with the control.")]
        [Browsable(false)]
        public RALVONOContextMenu RALVONOContextMenu
        {
            get { return m_ContextMenu; }
            set { m_ContextMenu = value; }
        }

        /// <summary>
        /// Force this control and all its container controls visible or not.
        /// The preceding normal visible attribute operation does not propagate up the control chain making it impossible for a TabControl to hid its tabs.
        /// </summary>
        public bool VisibleForce
        {
            set
            {
                // Plain Visible does not reach up to the containers, so the parents are set as
                // well.
                SetControlVisible(this, value);
            }
        }

        #endregion Public Properties

        #region Event Handlers

        /// <summary>
        /// Custom paint for the label.
        /// Image, text and border are drawn in here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                RALVONOColor lmsColor = new RALVONOColor(Enabled);

                Graphics graphics = e.Graphics;
                if (Image != null)
                {
                    Rectangle rect = GetImageRectangle(ClientRectangle);

                    if (this.Enabled)
                    {
                        graphics.DrawImage(Image, rect);
                    }
                    else
                    {
                        // Disabled images are drawn greyed at the image's top-left only, without
                        // the rectangle's scaling.
                        ControlPaint.DrawImageDisabled(graphics, Image, rect.X, rect.Y, BackColor);
                    }
                }

                Color color = lmsColor.GetColor(ForeColor);

                StringFormat format = new StringFormat();
                format.Alignment = StringHelpers.ConvertContentAlignmentToHorizontalStringAlignment(TextAlign);
                format.LineAlignment = StringHelpers.ConvertContentAlignmentToVerticalStringAlignment(TextAlign);

                graphics.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
                // Text on these combo box parents is always drawn white whatever the ForeColor.
                if ((GUIRender.NewStyle == false) && (Parent is RALVONOComboBox))
                {
                    color = Color.FromArgb(255, 255, 255, 255);
                }
                graphics.SmoothingMode = SmoothingMode.None;
                // Drawn in the client rectangle with the alignment from TextAlign, so text wraps
                // and lines up the same as the standard Label.
                graphics.DrawString(Text, Font, new SolidBrush(color), ClientRectangle, format);
                if (BorderVisible)
                {
                    // Width and height are reduced by one because DrawRectangle covers the far
                    // edge pixel; a 100x20 label is outlined from (0,0) to (99,19).
                    graphics.DrawRectangle(new Pen(BorderColor), 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                }
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        /// <summary>
        /// Displays the context menu if one is available.
        /// </summary>
        /// <param name="e">Mouse release event arguments</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Show the menu
            if (e.Button == MouseButtons.Right && m_ContextMenu != null)
            {
                // Menu opens at the click point, in client coordinates.
                m_ContextMenu.Show(this, new Point(e.X, e.Y));
            }
        }
        #endregion Event Handlers

        #region Support Functions

        /// <summary>
        /// calculate where the text is to be displayed inside the view.
        /// </summary>
        /// <param name="rClient">rectangle of the client area of the control.</param>
        private PointF GetTextPoint(Rectangle rClient)
        {
            PointF point = new PointF(0, 0);
            Graphics graphics = Graphics.FromHwnd(Handle);

            // get the width of the text to be displayed...
            SizeF sizeWidth = graphics.MeasureString(Text, Font).ToSize();

            // get the centre positions.
            float fXCentre = (float)rClient.X + ((float)(rClient.Width - sizeWidth.Width) / 2.0f);
            // Centre offset, for example a 100-wide client and 40-wide text gives X = 30.
            float fYCentre = (float)rClient.Y + ((float)(rClient.Height - sizeWidth.Height) / 2.0f);

            // get the position of the point taking the text alignment into account..
            switch (TextAlign)
            {
                case ContentAlignment.BottomCenter: point = new PointF(fXCentre, (float)rClient.Bottom - (float)sizeWidth.Height); break;
                case ContentAlignment.BottomLeft: point = new PointF((float)rClient.X, (float)rClient.Bottom - (float)sizeWidth.Height); break;
                case ContentAlignment.BottomRight: point = new PointF((float)rClient.Right - (float)sizeWidth.Width, (float)rClient.Bottom - (float)sizeWidth.Height); break;

                case ContentAlignment.MiddleCenter: point = new PointF(fXCentre, fYCentre); break;
                case ContentAlignment.MiddleLeft: point = new PointF((float)rClient.X, fYCentre); break;
                case ContentAlignment.MiddleRight: point = new PointF((float)rClient.Right - (float)sizeWidth.Width, fYCentre); break;

                case ContentAlignment.TopCenter: point = new PointF(fXCentre, (float)rClient.Y); break;
                default:
                case ContentAlignment.TopLeft: point = new PointF((float)rClient.X, (float)rClient.Y); break;
                case ContentAlignment.TopRight: point = new PointF((float)rClient.Right - (float)sizeWidth.Width, (float)rClient.Y); break;
            }

            return point;
        }

        /// <summary>
        /// calculate where the image is to be displayed inside the view.
        /// </summary>
        /// <param name="rClient">rectangle of the client area of the control.</param>
        private Rectangle GetImageRectangle(Rectangle rClient)
        {
            Rectangle location = new Rectangle(0, 0, 0, 0);

            // get the centre positions
            int iXImageCentre = rClient.X + ((rClient.Width - Image.Width) / 2);
            // Image larger than the client gives a negative offset, so it is cropped on both sides
            // evenly.
            int iYImageCentre = rClient.Y + ((rClient.Height - Image.Height) / 2);

            // get the location of the image taking the image alignment into account
            switch (ImageAlign)
            {
                case ContentAlignment.BottomCenter: location = new Rectangle(iXImageCentre, rClient.Bottom - Image.Height, Image.Width, Image.Height); break;
                case ContentAlignment.BottomLeft: location = new Rectangle(rClient.X, rClient.Bottom - Image.Height, Image.Width, Image.Height); break;
                case ContentAlignment.BottomRight: location = new Rectangle(rClient.Right - Image.Width, rClient.Bottom - Image.Height, Image.Width, Image.Height); break;

                case ContentAlignment.MiddleCenter: location = new Rectangle(iXImageCentre, iYImageCentre, Image.Width, Image.Height); break;
                case ContentAlignment.MiddleLeft: location = new Rectangle(rClient.X, iYImageCentre, Image.Width, Image.Height); break;
                case ContentAlignment.MiddleRight: location = new Rectangle(rClient.Right - Image.Width, iYImageCentre, Image.Width, Image.Height); break;

                case ContentAlignment.TopCenter: location = new Rectangle(iXImageCentre, rClient.Y, Image.Width, Image.Height); break;
                default:
                case ContentAlignment.TopLeft: location = new Rectangle(rClient.X, rClient.Y, Image.Width, Image.Height); break;
                case ContentAlignment.TopRight: location = new Rectangle(rClient.Right - Image.Width, rClient.Y, Image.Width, Image.Height); break;
            }

            return location;
        }
       
        protected bool SetControlVisible(Control control, bool bVisible)
        {
        control.Visible = bVisible;
        // Ascends only while the control still reports a Visible value other than the one asked
        // for; it stops at the first parent that makes the value stick.
        for(Control parent = control.Parent; ((control.Visible != bVisible) && (parent != null)); parent = parent.Parent)
            {
            parent.Visible = bVisible;
            }

        // Returns false when no container could make the control show the requested state.
        return (control.Visible == bVisible);
        }

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Browsable (false)]
		public new ContextMenu ContextMenu 
		{ 
			// Hides the inherited ContextMenu so only RALVONOContextMenu is used for the right-click
			// menu.
			get { return null; } 
		}
        #endregion Support Functions
    }
}
