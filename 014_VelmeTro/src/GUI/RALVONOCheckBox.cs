/*
 * Draws a check box entirely by itself: a rounded box whose border colour and width follow the
 * checked, hover and pressed states, a focus halo, a shadow in the older style, a check bitmap
 * when checked, and text placed by CheckAlign and TextAlign. The mouse overrides keep two flags
 * that OnPaint reads, and each change invalidates the control so the next paint shows it. Height
 * is held at the box height plus five unless GUIRender.Resizable is set, in which case the box is
 * scaled by FontHelper.Scale. Several base properties are pinned to fixed values, and a
 * right-click opens the RALVONOContextMenu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using VelmeTro.General;
using VelmeTro.Drawing;

namespace VelmeTro.GUI
{
	/// <summary>
	/// A RALVONOCheckBox extends a CheckBox, used for providing special design and special functionality.
	/// </summary>
	[ToolboxBitmap(typeof(RALVONOCheckBox), "RALVONOCheckBox.bmp"), ToolboxItem(true)]
	public class RALVONOCheckBox : CheckBox
	{
		/// <summary>
		/// Defines the corner radius of the rounded rectangle.
		/// </summary>
		private int m_nRadius = 5;
		/// <summary>
		/// Box size in pixels before any scaling; the text offset always uses the unscaled width.
		/// </summary>
		private int m_nWidth = 18;
		private int m_nHeight = 16;
		/// <summary>
		/// Set by a left press and cleared by a left release; selects the hover colours with a 2 px
		/// border.
		/// </summary>
		private bool m_bMouseButtonDown;
		private bool m_bMouseOver;
		private System.ComponentModel.Container components;
		protected System.Windows.Forms.ImageList m_ImageList;
		private RALVONOContextMenu m_ContextMenu;

		/// <summary>
		/// Class Constructor.
		/// </summary>
		public RALVONOCheckBox()
		{
			// The text position depends on the client size, so the whole control is repainted on
			// resize.
			this.ResizeRedraw = true;
			// With these styles OnPaint draws everything into a back buffer and the separate
			// background erase is skipped.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// This style must be set before BackColor is made Transparent, because WinForms
			// rejects a transparent back colour without it.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			InitializeComponent();

			this.BackColor = Color.Transparent;
			this.ForeColor = Color.Black;
			this.Font = FontHelper.GetUnivers57Font(8f, FontStyle.Regular);

			m_bMouseButtonDown = false;
			m_bMouseOver = false;

			// With the default height of 16, the control becomes 21 px high.
			this.Size = new Size(this.Size.Width, m_nHeight + 5);

			m_ImageList = new System.Windows.Forms.ImageList();
			// CoralRed is passed as the mask colour, so pixels of that colour are treated as
			// transparent in the list.
			m_ImageList.Images.Add((Image)ResourceObjects.Instance.GetBitmap("Check_Over"), RALVONOColor.CoralRed);
		}

		/// <summary>
		/// Class Constructor.
		/// </summary>
		/// <param name="text">Initial text string of the checkbox.</param>
		/// <param name="IsChecked">When true, the checkbox is set to checked. When false, the checkbox is set to unchecked.</param>
		public RALVONOCheckBox(string text, bool IsChecked)
			: this()
		{
			this.Text = text;
			this.Checked = IsChecked;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Resize += new EventHandler(this.RALVONOCheckBox_Resize);
			this.Enter += new EventHandler(this.RALVONOCheckBox_Enter);
			this.Leave += new EventHandler(this.RALVONOCheckBox_Leave);
		}

		private void RALVONOCheckBox_Resize(object sender, EventArgs e)
		{
			// When not resizable, every resize snaps the height back to 21 while the width stays
			// free.
			if (!GUIRender.Resizable && this.Size.Height != m_nHeight + 5)
			{
				this.Size = new Size(this.Size.Width, m_nHeight + 5);
			}
		}

		private void RALVONOCheckBox_Enter(object sender, EventArgs e)
		{
			// Enter and Leave only repaint, because the focus halo in OnPaint depends on Focused.
			this.Invalidate();
		}

		private void RALVONOCheckBox_Leave(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		/// <summary>
		/// The background is always transparent.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				// The getter ignores whatever was set, so the control reports Transparent in every
				// case.
				return Color.Transparent;
			}
			set
			{
				base.BackColor = Color.Transparent;
			}
		}

		/// <summary>
		/// The text color is always the common text color.
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return RALVONOColor.TextColor;
			}
			set
			{
				base.ForeColor = RALVONOColor.TextColor;
			}
		}

		public override Font Font
		{
			get
			{
				// The constructor's font is stored in base.Font and is passed through
				// GUIRender.GetFont on each read.
				return GUIRender.GetFont(base.Font);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Paints the parent's background first, since all painting is done here and the back
			// colour is transparent.
			base.OnPaintBackground(e);

			RALVONOColor color = new RALVONOColor(this.Enabled);
			Graphics graphics = e.Graphics;

			Rectangle boxRect;
			if (GUIRender.Resizable)
			{
				// Scales the box and rounds up: with a scale of 1.25, 18x16 becomes 23x20.
				boxRect = new Rectangle(this.ClientRectangle.X + 2, this.ClientRectangle.Y + 2,
					(int)Math.Ceiling((double)m_nWidth * (double)FontHelper.Scale),
					(int)Math.Ceiling((double)m_nHeight * (double)FontHelper.Scale));
			}
			else
			{
				boxRect = new Rectangle(this.ClientRectangle.X + 2, this.ClientRectangle.Y + 2, m_nWidth, m_nHeight);
			}

			// Only the size of boxRect is kept; its position is replaced by the CheckAlign
			// placement.
			Rectangle alignedBox = GetBoxAlignmentRectangle(boxRect, this.ClientRectangle);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			if (this.Focused)
			{
				Rectangle focusRect = alignedBox;
				// Grows the halo by 2 px on each side, so an 18x16 box gets a 22x20 halo starting
				// 2 px up and left.
				focusRect.Inflate(2, 2);
				Draw.FillRoundedRectangle(graphics, RALVONOColor.CoralRed, focusRect, new Size(m_nRadius + 2, m_nRadius + 2));
			}
			else if (!GUIRender.NewStyle)
			{
				// The outline is drawn in the transparent back colour only to obtain the path that
				// the shadow follows.
				GraphicsPath path = Draw.OutlinedRoundedRectangle(graphics, this.BackColor, this.BackColor, alignedBox, new Size(m_nRadius, m_nRadius));
				Shadow shadow = new Shadow(path, Shadow.ShadowStyle.BottomRight);
				shadow.Enabled = this.Enabled;
				shadow.Render(graphics);
			}

			// Border colour precedence: BlackBlue by default, CoralRed when checked in the older
			// style, hover colours over both, and pressed last with a 2 px width.
			Color borderColor = color.GetBlackBlue();
			if (this.CheckState == CheckState.Checked && !GUIRender.NewStyle)
			{
				borderColor = color.GetCoralRed();
			}

			Color fillColor = color.GetWhite();
			Color textColor = color.GetColor(this.ForeColor);
			float borderWidth = 1f;

			if (m_bMouseOver)
			{
				borderColor = (this.CheckState == CheckState.Checked) ? RALVONOColor.Vermillion : RALVONOColor.RedBrown;
			}

			if (m_bMouseButtonDown)
			{
				borderColor = (this.CheckState == CheckState.Checked) ? RALVONOColor.Vermillion : RALVONOColor.RedBrown;
				borderWidth = 2f;
			}

			Draw.OutlinedRoundedRectangle(graphics, borderColor, fillColor, borderWidth, alignedBox, new Size(m_nRadius, m_nRadius));

			if (this.CheckState == CheckState.Checked)
			{
				Image checkImage = (Image)ResourceObjects.Instance.GetBitmap("Check_Over");
				if (this.Enabled)
				{
					// The check bitmap is offset 3 px into the box and is not scaled with the box.
					graphics.DrawImage(checkImage, alignedBox.X + 3, alignedBox.Y + 3);
				}
				else
				{
					ControlPaint.DrawImageDisabled(graphics, checkImage, alignedBox.X + 3, alignedBox.Y + 3, borderColor);
				}
			}

			Brush textBrush = new SolidBrush(textColor);
			// Text area starts past the box width plus a 10 px gap and covers the remaining width.
			Rectangle textRect = new Rectangle(this.ClientRectangle.X + m_nWidth + 10, this.ClientRectangle.Y,
				this.ClientRectangle.Width - (m_nWidth + 10), this.ClientRectangle.Height);
			graphics.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
			graphics.DrawString(this.Text, this.Font, textBrush, GetTextAlignmentPoint(this.Text, textRect, this.Font));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				m_bMouseButtonDown = true;
				this.Invalidate();
				// Update forces an immediate paint so the pressed border shows before the mouse is
				// released.
				this.Update();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// A right release with a menu set shows the menu and returns, so base.OnMouseUp and
			// the MouseUp event are skipped.
			if (e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
				return;
			}

			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
			{
				m_bMouseButtonDown = false;
				this.Invalidate();
				this.Update();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Repaints only on the change from outside to inside, not on every move.
			if (!m_bMouseOver)
			{
				m_bMouseOver = true;
				this.Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (m_bMouseOver)
			{
				m_bMouseOver = false;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Returns the top-left point for DrawString by measuring the text with a temporary
		/// Graphics from the handle. The centre values are taken from the shrunken area before any
		/// override, so centred alignments are unaffected by CheckAlign.
		/// </summary>
		private PointF GetTextAlignmentPoint(string s, Rectangle rClient, Font f)
		{
			rClient.Inflate(-2, -2);
			PointF point = new PointF(0f, 0f);

			Graphics graphics = Graphics.FromHwnd(this.Handle);
			SizeF textSize = graphics.MeasureString(s, f);
			graphics.Dispose();

			float centerX = rClient.X + (rClient.Width - textSize.Width) / 2f;
			float centerY = rClient.Y + (rClient.Height - textSize.Height) / 2f;

			// With the box on the right, left-aligned text starts at the client edge, and
			// right-aligned text ends left of the box. Example: for a client width of 120 and a
			// text width of 40, X = 120 - (18 + 10 + 40) = 52 and the width is 42, so the text is
			// drawn at 94 - 40 = 54.
			if (this.CheckAlign == ContentAlignment.TopRight || this.CheckAlign == ContentAlignment.MiddleRight || this.CheckAlign == ContentAlignment.BottomRight)
			{
				if (this.TextAlign == ContentAlignment.BottomLeft || this.TextAlign == ContentAlignment.MiddleLeft || this.TextAlign == ContentAlignment.TopLeft)
				{
					rClient = new Rectangle(this.ClientRectangle.X + 2, this.ClientRectangle.Y, (int)textSize.Width, this.ClientRectangle.Height);
				}
				if (this.TextAlign == ContentAlignment.BottomRight || this.TextAlign == ContentAlignment.MiddleRight || this.TextAlign == ContentAlignment.TopRight)
				{
					rClient = new Rectangle(this.ClientRectangle.Right - (m_nWidth + 10 + (int)textSize.Width), this.ClientRectangle.Y, (int)textSize.Width + 2, this.ClientRectangle.Height);
				}
			}

			switch (this.TextAlign)
			{
				case ContentAlignment.BottomCenter:
					point = new PointF(centerX, rClient.Bottom - textSize.Height);
					break;
				case ContentAlignment.BottomLeft:
					point = new PointF(rClient.X, rClient.Bottom - textSize.Height);
					break;
				case ContentAlignment.BottomRight:
					point = new PointF(rClient.Right - textSize.Width, rClient.Bottom - textSize.Height);
					break;
				case ContentAlignment.MiddleCenter:
					point = new PointF(centerX, centerY);
					break;
				case ContentAlignment.MiddleLeft:
					point = new PointF(rClient.X, centerY);
					break;
				case ContentAlignment.MiddleRight:
					point = new PointF(rClient.Right - textSize.Width, centerY);
					break;
				case ContentAlignment.TopCenter:
					point = new PointF(centerX, rClient.Y);
					break;
				case ContentAlignment.TopLeft:
					point = new PointF(rClient.X, rClient.Y);
					break;
				case ContentAlignment.TopRight:
					point = new PointF(rClient.Right - textSize.Width, rClient.Y);
					break;
			}
			return point;
		}

		/// <summary>
		/// Places a box of the given size in the client area shrunk by 2 px. The centre values use
		/// integer division: for a client of 100x21 and a box of 18x16, the area is (2,2,96,17) and
		/// MiddleLeft gives Y = 2 + 1/2 = 2, X = 2.
		/// </summary>
		private Rectangle GetBoxAlignmentRectangle(Rectangle rBox, Rectangle rClient)
		{
			rClient.Inflate(-2, -2);
			PointF point = new PointF(0f, 0f);

			float centerX = rClient.X + (rClient.Width - rBox.Width) / 2;
			float centerY = rClient.Y + (rClient.Height - rBox.Height) / 2;

			switch (this.CheckAlign)
			{
				case ContentAlignment.BottomCenter:
					point = new PointF(centerX, rClient.Bottom - rBox.Height);
					break;
				case ContentAlignment.BottomLeft:
					point = new PointF(rClient.X, rClient.Bottom - rBox.Height);
					break;
				case ContentAlignment.BottomRight:
					// Right alignments keep an extra 3 px margin: in the example above,
					// MiddleRight gives X = 98 - 21 = 77.
					point = new PointF(rClient.Right - (rBox.Width + 3), rClient.Bottom - rBox.Height);
					break;
				case ContentAlignment.MiddleCenter:
					point = new PointF(centerX, centerY);
					break;
				case ContentAlignment.MiddleLeft:
					point = new PointF(rClient.X, centerY);
					break;
				case ContentAlignment.MiddleRight:
					point = new PointF(rClient.Right - (rBox.Width + 3), centerY);
					break;
				case ContentAlignment.TopCenter:
					point = new PointF(centerX, rClient.Y);
					break;
				case ContentAlignment.TopLeft:
					point = new PointF(rClient.X, rClient.Y);
					break;
				case ContentAlignment.TopRight:
					point = new PointF(rClient.Right - (rBox.Width + 3), rClient.Y);
					break;
			}
			return new Rectangle(Convert.ToInt32(point.X), Convert.ToInt32(point.Y), rBox.Width, rBox.Height);
		}

		#region Special properties
		/// <summary>
		/// Appearance of CheckBox.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.Appearance Appearance
		{
			get
			{
				// Hidden from the designer and read-only; it always reports Normal, because
				// painting ignores the button appearance.
				return System.Windows.Forms.Appearance.Normal;
			}
		}

		/// <summary>
		/// BackgroundImage Get Property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Image BackgroundImage
		{
			get { return null; }
		}

		/// <summary>
		/// FlatStyle Get Property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.FlatStyle FlatStyle
		{
			get
			{
				return System.Windows.Forms.FlatStyle.Standard;
			}
		}

		/// <summary>
		/// ContextMenu Get Property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ContextMenu ContextMenu
		{
			get
			{
				// Always null; right-click menus go through RALVONOContextMenu instead, which
				// OnMouseUp shows.
				return null;
			}
		}

		/// <summary>
		/// RALVONOContextMenu Get and Set Property.
		/// </summary>
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Category("Behavior")]
		[DefaultValue("")]
		[Browsable(false)]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get
			{
				// Null means a right release falls through to the normal base handling.
				return m_ContextMenu;
			}
			set
			{
				m_ContextMenu = value;
			}
		}
		#endregion
	}
}
