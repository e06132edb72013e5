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
    /// Summary description for the LMSLinkLabel control.
    /// </summary>
    public class LMSLinkLabel : LMSLabel
    {
        #region Events

        /// <summary>
        /// Event is raised when the link is clicked.
        /// </summary>
        [Browsable(true)]
        [Category("Action")]
        [Description("Occurs when the link is clicked.")]
        public event LinkLabelLinkClickedEventHandler LinkClicked;

        #endregion Events

        #region Construction
        /// <summary>
        /// Default constructor of the LMSLinkLabel class.
        /// </summary>
        public LMSLinkLabel()
        {
            // Link label drawn by hand; the inner LinkLabel is never shown and only stores Text,
            // LinkArea, the visited state and the link passed to LinkClicked.
            this.ResizeRedraw = true;

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;

            // Created after the base constructor has run, so the base sets Text while m_LinkLabel
            // is still null and OnTextChanged must not be triggered before this line.
            m_LinkLabel = new LinkLabel();
        }

        #endregion Construction

        #region Public Properties

        /// <summary>
        /// Overridden BackColor to always be:  Color.Transparent.
		/// Setter default implementation implemented.
		/// Getter returns always the value: Color.Transparency.
        /// </summary>
        /// <value>backcolor of the control</value>
        public override Color BackColor
        {
            // Getter fixed at Transparent, so whatever a caller sets is never returned.
            get { return Color.Transparent; }
        }

        /// <summary>
        /// Overridden ForeColor to always be the text color.
		/// Setter default implementation implemented.
		/// Getter returns always the value: RALVONOColor TextColor.
        /// </summary>
        /// <value>Forecolor of the control</value>
        public override Color ForeColor
        {
            get { return RALVONOColor.TextColor; }
        }


        /// <summary>
        /// Overriden Font of the control.
        /// Getter read only.
        /// </summary>
        /// <value>Font provided by GUIRender for the original font.</value>
        public override Font Font
        {
            // The stored font is passed through GUIRender on every read, so painting and measuring
            // use the themed font.
            get { return GUIRender.GetFont (base.Font); }
        }

        /// <summary>
        /// Gets or sets the LinkArea to be LinkArea.
        /// </summary>
        [Browsable(true)]
        public System.Windows.Forms.LinkArea LinkArea
        {
            get { return m_LinkLabel.LinkArea; }
            set
            {
                m_LinkLabel.LinkArea = value;
                // Refresh repaints at once, so the width is adjusted to the new link area straight
                // away.
                Refresh();
            }
        }

        /// <summary>
        /// gets the color of a not visited link.
        /// </summary>
        [Browsable(true)]
        public Color LinkColor
        {
            get
            {
                RALVONOColor color = new RALVONOColor(Enabled);
                return color.GetCoralRed();
            }
        }

        /// <summary>
        /// Gets the color of a visited link.
        /// </summary>
        [Browsable(true)]
        public Color VisitedLinkColor
        {
            get
            {
                RALVONOColor color = new RALVONOColor(Enabled);
                return color.GetColor(RALVONOColor.RedBrown);
            }
        }

        /// <summary>
        /// Gets the color of the link when the link is active.
        /// </summary>
        [Browsable(true)]
        public Color ActiveLinkColor
        {
            get
            {
                RALVONOColor color = new RALVONOColor(Enabled);
                return color.GetColor(RALVONOColor.Vermillion);
            }
        }

        /// <summary>
        /// Gets the color of a disabled link.
        /// </summary>
        [Browsable(true)]
        public Color DisabledLinkColor
        {
            get  
            { 
                // Fixed colour; it is not passed through RALVONOColor like the other link colours.
                return Color.Black;
            }
        }

        /// <summary>
        /// Gets the link behavior.
		/// Getter always returns LinkBehavior.AlwaysUnderline
        /// </summary>
        [Browsable(true)]
        public System.Windows.Forms.LinkBehavior LinkBehavior
        {
            get { return LinkBehavior.AlwaysUnderline; }
        }

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Browsable (false)]
		public new ContextMenu ContextMenu 
		{ 
			get { return null; } 
		}
        #endregion Public Properties

        #region Event Handler(s)
		
        /// <summary>
        /// Custom paint for this control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        	// Only the background is painted from the base; the base label's text drawing is
        	// skipped so the text is not drawn twice.
        	base.OnPaintBackground(e);

            Graphics graphics = e.Graphics;

            // Determine the Link Color.
            Color linkColor = LinkColor;          

            if (m_LinkLabel.LinkVisited == true)
            {
                linkColor = VisitedLinkColor;
            }
          
            // Hover overrides the visited colour because it is checked last.
            if (m_bMouseOver == true)
            {
                linkColor = ActiveLinkColor;
            }


            using (Font underlineFont = new Font(Font.FontFamily, Font.Size, FontStyle.Underline))
            {
                // Only the characters inside LinkArea are drawn; OnTextChanged resets the area to
                // the whole text each time Text changes.
                string substring = m_LinkLabel.Text.Substring(m_LinkLabel.LinkArea.Start, m_LinkLabel.LinkArea.Length);

                Rectangle rect = ClientRectangle;
                SizeF extents = graphics.MeasureString(substring, underlineFont);
                // The width only ever grows to fit the text plus one pixel and is never shrunk;
                // changing Width here causes a further repaint.
                rect.Width = Math.Max(Size.Round(extents).Width + 1, ClientRectangle.Width);
                if (this.Width != rect.Width)
                {
                    this.Width = rect.Width;
                 }
                graphics.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
                using (Brush brush = new SolidBrush(linkColor))
                {
                        graphics.DrawString(substring, underlineFont, brush, rect);
                }
            }

            if (Image != null)
            {
                Rectangle rect = GetImageRectangle(ClientRectangle);

                if (this.Enabled)
                {
                    graphics.DrawImage(Image, rect);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(graphics, Image, rect.X, rect.Y, BackColor);
                }
            }
        }

		/// <summary>
		/// Handles the mouse move.
		/// </summary>
		protected override void OnMouseMove (MouseEventArgs mouseEventArgs)
		{
			base.OnMouseMove (mouseEventArgs);
			// Set on every move and repainted each time, so the hover colour is kept up to date
			// while the pointer is over the control.
			m_bMouseOver = true;
			Refresh ();
		}

		/// <summary>
		/// Handles the mouse leave.
		/// </summary>
		protected override void OnMouseLeave (EventArgs eventArgs)
		{
			base.OnMouseLeave (eventArgs);
			m_bMouseOver = false;
			Refresh ();
		}

		/// <summary>
		/// Handles the mouse up.
		/// </summary>
		protected override void OnMouseUp (MouseEventArgs mouseEventArgs)
		{
			base.OnMouseUp (mouseEventArgs);
			if (mouseEventArgs.Button == MouseButtons.Left)
			{
				if (LinkClicked != null && m_LinkLabel.Links.Count > 0)
				{
					// Links[0] is the single link that LinkArea sets up over the whole text.
					LinkLabelLinkClickedEventArgs e = new LinkLabelLinkClickedEventArgs (m_LinkLabel.Links [0]);
					LinkClicked (this, e);
				}
			}

			// Display the context menu if there is one...
			if (mouseEventArgs.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(mouseEventArgs.X, mouseEventArgs.Y));
			}
		}

		/// <summary>
		/// Handles the OnTextChanged state.
		/// All related properties are synchronized with changes to the embedded LinkLabel.
		/// </summary>
		protected override void OnTextChanged (EventArgs eventArgs)
		{
			base.OnTextChanged (eventArgs);
			// The text and link area are copied into the inner LinkLabel, which is where painting
			// and clicks read them.
			m_LinkLabel.AutoSize = AutoSize;
			m_LinkLabel.Text = Text;
			// Any custom LinkArea is reset to the whole text whenever Text changes, so set
			// LinkArea after Text.
			m_LinkLabel.LinkArea = new LinkArea(0,Text.Length);
			Refresh ();
		}


        /// <summary>
		/// Handles the change of the enabled state.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
		}      
		#endregion Event Handler(s)

        #region Support Functions

        /// <summary>
        /// calculate where the text is to be displayed inside the view.
        /// </summary>
        /// <param name="rClient">rectangle of the client area of the control.</param>
        private PointF GetTextPoint (Rectangle rClient)
        {
            PointF point = new PointF (0,0);
            Graphics graphics = Graphics.FromHwnd(Handle);

            // get the width of the text to be displayed...
            SizeF sizeWidth = graphics.MeasureString(m_LinkLabel.Text, Font).ToSize();
            graphics.Dispose();

            // get the centre positions.
            float fXCentre = (float)rClient.X + ((float)(rClient.Width - sizeWidth.Width) / 2.0f);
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

        /// <summary>
        /// get the rectangle that the text occupies on the canvas.
        /// </summary>
        /// <param name="g">graphics object to draw to.</param>
        private RectangleF GetSelectionRectangle(Graphics g, Font font)
        {
            RectangleF rect = new RectangleF (0,0,0,0);
            if (m_LinkLabel.Text != String.Empty)
            {
                SizeF szMesaure = g.MeasureString (m_LinkLabel.Text, font);

                PointF pt = new PointF (0,0);

                // get the point taking thetext alignemnt into account.
                pt = GetTextPoint (ClientRectangle);

                RectangleF rectTest = new RectangleF (pt, szMesaure);

                // create and apply a range to the string format...
                CharacterRange[] arrayRange = new CharacterRange[]
                    {
                        new CharacterRange (m_LinkLabel.LinkArea.Start, m_LinkLabel.LinkArea.Length)
                    };

                StringFormat styleString = new StringFormat ();
                styleString.SetMeasurableCharacterRanges (arrayRange);

                Region[] arrayRegion = new Region[1];
                arrayRegion = g.MeasureCharacterRanges (m_LinkLabel.Text, font, rectTest, styleString);

                // MeasureCharacterRanges returns one region per character range, and only one
                // range is given here.
                rect = arrayRegion [0].GetBounds (g);
                // Extra margin around the measured text: 10 pixels wider and starting 2 pixels
                // further left.
                rect.Width += 10.0f;
                rect.X -= 2;
            }

            return rect;
        }
        #endregion Support Functions

        #region Datamembers

        private bool               m_bMouseOver;
		private RALVONOContextMenu    m_ContextMenu;
        private LinkLabel         m_LinkLabel;

        #endregion Datamembers
    } // class LMSLinkLabel
}
