/*
 * Turns a CheckBox into a self-painted control: a rounded, shadowed box with a coloured ellipse
 * that shows the check state, followed by the caption. OnPaint places the box with
 * GetBoxAlignmentRectangle, using CheckAlign, and places the text with GetTextAlignmentPoint,
 * using both CheckAlign and TextAlign. The constructor and the Resize handler both pin the height
 * to m_nHeight + 5. Mouse, focus and colour changes only request repaints. A right click opens the
 * assigned RALVONOContextMenu instead of toggling the check state.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelmeTro.GUI;
using VelmeTro.General;
using VelmeTro.Drawing;
namespace VelmeTro.GUI {
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(VelmeTro.GUI.RALVONOColoredCheckButton), "RALVONOColoredCheckButton.bmp")]
	public class RALVONOColoredCheckButton : System.Windows.Forms.CheckBox {
		//Private
		private bool m_bMouseOver;
		private System.ComponentModel.Container components;
		/// <summary>
		/// The constructor adds one bitmap, with RALVONOColor.CoralRed as its transparent colour.
		/// </summary>
		protected System.Windows.Forms.ImageList m_ImageList;
		/// <summary>
		/// Corner radius, used for both axes of the rounded box.
		/// </summary>
		private int m_nRadius = 5;
		/// <summary>
		/// Box size in pixels; m_nHeight also fixes the control height at 20 (15 + 5).
		/// </summary>
		private int m_nWidth = 15;
		private int m_nHeight = 15;
		
		// Colored Radio Button stuff -----------
		private Color m_ColorChecked = Color.FromArgb(242, 242, 142);
		/// <summary>
		/// Drawn only while Enabled; a disabled unchecked box gets no ellipse at all.
		/// </summary>
		private Color m_ColorUnchecked = Color.FromArgb(64, 64, 64);

		private RALVONOContextMenu m_ContextMenu;
		// --------------------------------------



		public RALVONOColoredCheckButton() {
			// This is needed to prevent flickering !!
			ResizeRedraw = true;
			// UserPaint hands all drawing to OnPaint, and DoubleBuffer draws it off-screen first.
			SetStyle(ControlStyles.UserPaint | 
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);
			// Without this style, assigning Color.Transparent to BackColor below throws
			// ArgumentException.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			InitializeComponent();
			// These setters reach the base storage, but the getter overrides below return fixed
			// values regardless.
			BackColor = Color.Transparent;
			ForeColor = Color.Black;
			Font = VelmeTro.General.FontHelper.GetUnivers57Font(8, 
				FontStyle.Regular);

			m_bMouseOver = false;
			// With m_nHeight = 15 the control is 20 pixels high, whatever height the designer
			// sets.
			Size = new Size(Size.Width, m_nHeight + 5);
			m_ImageList = new System.Windows.Forms.ImageList();
			m_ImageList.Images.Add((Image)ResourceObjects.Instance.GetBitmap("Check_Over"),
				RALVONOColor.CoralRed);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.Resize += new System.EventHandler(this.RALVONOColoredCheckButton_Resize);
			this.Enter += new System.EventHandler(this.RALVONOColoredCheckButton_Enter);
			this.Leave += new System.EventHandler(this.RALVONOColoredCheckButton_Leave);
		}
	
		/// <summary>
		/// Any other height is reset. Setting Size raises Resize again, but the second pass finds
		/// the height already equal and stops.
		/// </summary>
		private void RALVONOColoredCheckButton_Resize(object sender, System.EventArgs e) {
			if (Size.Height != m_nHeight + 5)
				Size = new Size(Size.Width, m_nHeight + 5);
		}

		/// <summary>
		/// Repaint on focus gain and loss; Leave below does the same.
		/// </summary>
		private void RALVONOColoredCheckButton_Enter(object sender, System.EventArgs e) {
			Invalidate();
		}

		private void RALVONOColoredCheckButton_Leave(object sender, System.EventArgs e) {
			Invalidate();
		}

		/// <summary>
		/// Always transparent; a value stored through the inherited setter is never returned.
		/// </summary>
		public override Color BackColor {
			get {
				return Color.Transparent;
			}
		}
		
		public override Color ForeColor {
			get {
				return RALVONOColor.TextColor;
			}	
		}
		
		/// <summary>
		/// The stored base font is always passed through GUIRender.GetFont before use.
		/// </summary>
		public override Font Font {
			get { return GUIRender.GetFont(base.Font); }
		}

		#region Render
		protected override void OnPaint(PaintEventArgs e) {
			// AllPaintingInWmPaint skips the separate erase step, so the background must be
			// painted here before anything else.
			base.OnPaintBackground(e);
			// The colour helper is built from Enabled, so border, fill and text colours follow the
			// enabled state.
			RALVONOColor Col = new RALVONOColor(Enabled);
			Graphics g = e.Graphics;
			// Only this rectangle's size matters; GetBoxAlignmentRectangle replaces its position.
			Rectangle Box = new Rectangle(ClientRectangle.X + 2, 
				ClientRectangle.Y + 2, m_nWidth, m_nHeight);

			// Variable values
			Rectangle boxRect = this.GetBoxAlignmentRectangle(Box, ClientRectangle);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Drawn in the transparent BackColor only to obtain the rounded outline path for the
			// shadow.
			GraphicsPath dropPath = Draw.OutlinedRoundedRectangle(g, 
				BackColor, BackColor, boxRect, 
				new Size(m_nRadius, m_nRadius));
			Shadow shadow = new Shadow(dropPath, Shadow.ShadowStyle.BottomRight);
			shadow.Enabled = Enabled;
			shadow.Render(g);
			
			Color Border = Col.GetBlackBlue();
			Color Fill = Col.GetWhite();
			Color Text = Col.GetColor(ForeColor);
			
			float PenWidth = 1.0f;
			Draw.OutlinedRoundedRectangle(g, Border, Fill, PenWidth, 
				boxRect, 
				new Size(m_nRadius, m_nRadius));
			
			// Shrinks the 15x15 box to a 9x9 ellipse inset by 3 pixels on each side.
			boxRect.Inflate(new Size(-3, -3));

			// An Indeterminate state falls to the else branch and is drawn like an unchecked one.
			if (this.CheckState == CheckState.Checked) {
				SolidBrush b1 = new SolidBrush((this.Enabled) ? m_ColorChecked : Color.LightGray);
				g.FillEllipse(b1, boxRect);
				b1.Dispose();
			} else if (this.Enabled) {
				SolidBrush b2 = new SolidBrush(m_ColorUnchecked);
				g.FillEllipse(b2, boxRect);
				b2.Dispose();
			}
			if (string.Empty != this.Text) {
				SolidBrush b3 = new SolidBrush(Text);
				// The text area starts 25 pixels right of the client edge; a 120-pixel-wide
				// control leaves 95 pixels for the text.
				Rectangle AlignRect = new Rectangle(ClientRectangle.X + m_nWidth + 10,
					ClientRectangle.Y,
					ClientRectangle.Width - (m_nWidth +10) ,
					ClientRectangle.Height);
				g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
				g.DrawString(this.Text, this.Font, b3, GetTextAlignmentPoint(this.Text, AlignRect, Font));
				b3.Dispose();
			}
		}
		#endregion Render

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			// Invalidate followed by Update repaints immediately instead of waiting for the next
			// idle paint.
			if (e.Button == MouseButtons.Left) {
				Invalidate();
				Update();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			// A right click with a RALVONOContextMenu set returns before base.OnMouseUp, so it
			// never toggles the check state; with no menu it falls through like any other button.
			if (e.Button == MouseButtons.Right) {
				if (this.m_ContextMenu != null) {
					this.m_ContextMenu.Show(this, new Point(e.X, e.Y));
					return;
				}
			}

			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left) {
				Invalidate();
				Update();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			// Only the first move after entering invalidates; later moves leave the flag set.
			if (!m_bMouseOver) {
				m_bMouseOver = true;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(System.EventArgs e) {
			base.OnMouseLeave(e);
			if (m_bMouseOver) {
				m_bMouseOver = false;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Shrinks the area by 2, measures the text, and picks the drawing point from TextAlign.
		/// Example: AlignRect (25,0,95,20) becomes (27,2,91,16); for text 40x13, xCenter = 52.5 and
		/// yCenter = 3.5, so MiddleLeft gives (27, 3.5). A TextAlign outside the nine cases returns
		/// (0,0).
		/// </summary>
		private PointF GetTextAlignmentPoint(string s, Rectangle rClient, 
			Font f) {
			rClient.Inflate(-2, -2);
			
			PointF p = new PointF(0f, 0f);
			// Measurement needs a Graphics, so one is created from the window handle and disposed
			// right after.
			Graphics g = Graphics.FromHwnd(Handle);
			SizeF e = g.MeasureString(s, f);
			g.Dispose();
			
			float xCenter = (float)rClient.X + 
				((float)rClient.Width - e.Width) / 2.0f;
			float yCenter = (float)rClient.Y + 
				((float)rClient.Height - e.Height) / 2.0f;
			Rectangle Alignment = rClient;
			// When the box sits on the right, left- or right-aligned text is moved into a strip
			// sized to the text instead of the area right of the box.
			switch (CheckAlign) {
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					if (TextAlign == ContentAlignment.BottomLeft ||
					TextAlign == ContentAlignment.MiddleLeft ||
					TextAlign == ContentAlignment.TopLeft) {
						// Left text starts at the client edge plus 2, in a strip exactly as wide
						// as the text.
						Alignment = 
							new Rectangle(ClientRectangle.X + 2, 
							ClientRectangle.Y, 
							(int)e.Width, 
							ClientRectangle.Height);
						rClient = Alignment;
					}
					if (TextAlign == ContentAlignment.BottomRight ||
					TextAlign == ContentAlignment.MiddleRight ||
					TextAlign == ContentAlignment.TopRight) {
						// Right text ends 25 pixels before the right edge, leaving room for the
						// box. Example: width 120 and text width 40 give X = 55, width 42, and a
						// right-aligned X of 57.
						Alignment = 
							new Rectangle(ClientRectangle.Right - 
							(m_nWidth + 10 + (int)e.Width), 
							ClientRectangle.Y, 
							(int)e.Width + 2, 
							ClientRectangle.Height);
						rClient = Alignment;
					}
					break;
				default:
					break;
			}
			switch (TextAlign) {
				case ContentAlignment.BottomCenter:
					p = new PointF(xCenter, 
						rClient.Bottom - e.Height);
					break;
				case ContentAlignment.BottomLeft:
					p = new PointF(rClient.X, 
						rClient.Bottom - e.Height);
					break;
				case ContentAlignment.BottomRight:
					p = new PointF(rClient.Right - e.Width, 
						rClient.Bottom - e.Height);
					break;
				case ContentAlignment.MiddleCenter:
					p = new PointF(xCenter, 
						yCenter);
					break;
				case ContentAlignment.MiddleLeft:
					p = new PointF(rClient.X, 
						yCenter);
					break;
				case ContentAlignment.MiddleRight:
					p = new PointF(rClient.Right - e.Width,
						yCenter);
					break;
				case ContentAlignment.TopCenter:
					p = new PointF(xCenter, 
						rClient.Y);
					break;
				case ContentAlignment.TopLeft:
					p = new PointF(rClient.X, 
						rClient.Y);
					break;
				case ContentAlignment.TopRight:
					p = new PointF(rClient.Right - e.Width,
						rClient.Y);
					break;
				default:
					break;
			}
			return p;
		}
		
		/// <summary>
		/// Centres use integer division before conversion to float. Example: client 120x20 shrinks
		/// to (2,2,116,16); MiddleLeft puts the box at (2,2), and MiddleRight at 118 - 18 = 100. An
		/// unknown CheckAlign puts the box at (0,0).
		/// </summary>
		private Rectangle GetBoxAlignmentRectangle(Rectangle rBox, Rectangle rClient) {
			rClient.Inflate(-2, -2);
			PointF p = new PointF(0f, 0f);
			float xCenter = rClient.X + (rClient.Width - 
				rBox.Width) / 2;
			float yCenter = rClient.Y + (rClient.Height - 
				rBox.Height) / 2;
			switch (CheckAlign) {
				case ContentAlignment.BottomCenter:
					p = new PointF(xCenter, 
						rClient.Bottom - rBox.Height );
					break;
				case ContentAlignment.BottomLeft:
					p = new PointF(rClient.X, 
						rClient.Bottom - rBox.Height);
					break;
				case ContentAlignment.BottomRight:
					// The right-side cases subtract an extra 3 pixels of margin beyond the box
					// width.
					p = new PointF(rClient.Right - (rBox.Width + 3), 
						rClient.Bottom - rBox.Height);
					break;
				case ContentAlignment.MiddleCenter:
					p = new PointF(xCenter, 
						yCenter);
					break;
				case ContentAlignment.MiddleLeft:
					p = new PointF(rClient.X, 
						yCenter);
					break;
				case ContentAlignment.MiddleRight:
					p = new PointF(rClient.Right - (rBox.Width + 3),
						yCenter);
					break;
				case ContentAlignment.TopCenter:
					p = new PointF(xCenter, 
						rClient.Y);
					break;
				case ContentAlignment.TopLeft:
					p = new PointF(rClient.X, 
						rClient.Y);
					break;
				case ContentAlignment.TopRight:
					p = new PointF(rClient.Right - (rBox.Width + 3), 
						rClient.Y);
					break;
				default:
					break;
			}
            return new Rectangle(Convert.ToInt32(p.X), Convert.ToInt32(p.Y), 
				rBox.Width, rBox.Height);
		}


		#region hide some CheckBox properties
		/// <summary>
		/// These hiding properties have getters only and return fixed values, so code typed as this
		/// class cannot change them. Through a CheckBox reference the base property is still
		/// reached.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Appearance Appearance {
			get {
				return System.Windows.Forms.Appearance.Normal;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new Image BackgroundImage {
			get {
				return null;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FlatStyle FlatStyle {
			get {
				return System.Windows.Forms.FlatStyle.Standard;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.ContextMenu ContextMenu {
			get {
				return null;
			}
		}

		[Category("Behavior"),
		Description("Gets or sets the RALVONOContextMenu associated with the control."), 
		DefaultValue(""), Browsable(false)]
		public RALVONOContextMenu RALVONOContextMenu {
			get { 
				return m_ContextMenu; 
			}
			set { 
				m_ContextMenu = value; 
			}
		}
		#endregion


		#region RALVONOColoredRadioButton stuff
		[Category("Behavior"),
		Description("Gets or sets the Checked-State color of the button "),
		DefaultValue(""), Browsable(false)]
		public Color ColorCheckedState {
			get { 
				return m_ColorChecked; 
			}
			// Setting a colour invalidates so the new fill appears on the next paint;
			// ColorUncheckedState does the same.
			set { 
				m_ColorChecked = value; 
				this.Invalidate();
			}
		}

		[Category("Behavior"),
		Description("Gets or sets the Unchecked-State color of the button "),
		DefaultValue(""), Browsable(false)]
		public Color ColorUncheckedState {
			get { 
				return m_ColorUnchecked; 
			}
			set { 
				m_ColorUnchecked = value; 
				this.Invalidate();
			}
		}

		#endregion
	}
}
