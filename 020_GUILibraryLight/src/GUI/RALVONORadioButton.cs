/*
 * Draws a radio button entirely by itself: a circle of fixed size near the top-left corner, with
 * the label to its right. Mouse events keep hover and pressed flags, and OnPaint reads those flags
 * together with Checked, Focused and GUIRender.NewStyle to choose the fill and outline. The
 * control's height is forced to the circle size plus 5. The BackColor, ForeColor and Font getters
 * are overridden, so values assigned to them are stored in the base control but do not come back
 * through these properties. Right-clicking shows the RALVONOContextMenu instead of the standard
 * context menu.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using GUILibraryLight.General;
using GUILibraryLight.Drawing;

namespace GUILibraryLight.GUI
{
	[ToolboxBitmap(typeof(RALVONORadioButton), "RALVONORadioButton.bmp"),
	ToolboxItem(true)]
	public class RALVONORadioButton : RadioButton
	{
        /// <summary>
        /// Set when the left button goes down and cleared when it comes up. OnPaint uses it to
        /// choose the pressed colour and, in the old style, a 2-pixel outline.
        /// </summary>
        protected bool m_bMouseButtonDown;
		/// <summary>
		/// Set on the first mouse move over the control and cleared when the mouse leaves. Each
		/// change triggers exactly one repaint.
		/// </summary>
		protected bool m_bMouseOver;
		
		protected System.ComponentModel.Container components;
		protected RALVONOContextMenu m_ContextMenu;

		/// <summary>
		/// The circle's diameter in pixels. The control's height is held at this value plus 5,
		/// which is 23 by default.
		/// </summary>
		protected int m_nCircle = 18;


		public RALVONORadioButton()
		{
            this.ResizeRedraw = true;
            // UserPaint makes OnPaint draw everything. DoubleBuffer together with
            // AllPaintingInWmPaint prevents flicker, and ResizeRedraw repaints after every resize.
            this.SetStyle(ControlStyles.UserPaint |
              ControlStyles.AllPaintingInWmPaint |          
              ControlStyles.DoubleBuffer, true);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();

            // These assignments go to the base control's setters. The overriding getters below
            // return fixed values whatever is stored here.
            BackColor = Color.Transparent;
			ForeColor = Color.Black;
			Font = FontHelper.GetUnivers57Font(8, FontStyle.Regular);

			m_bMouseButtonDown = false;
			m_bMouseOver = false;


            this.Size = new Size(Size.Width, m_nCircle + 5);

		}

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

		private void InitializeComponent()
		{
			this.Resize += new System.EventHandler(RALVONORadioButton_Resize);
			this.Enter += new System.EventHandler(RALVONORadioButton_Enter);
			this.Leave += new System.EventHandler(RALVONORadioButton_Leave);
		}

		
		private void RALVONORadioButton_Resize(object sender, System.EventArgs e)
		{
			// Any height other than 18 + 5 = 23 is set back, while the width is left free.
			// Assigning Size raises Resize again, but the height now matches, so the handler stops
			// there.
			if(Size.Height != m_nCircle + 5)
			{
				this.Size = new Size(Size.Width, m_nCircle + 5);
			}
		}

		/// <summary>
		/// Repaints on focus change because the focused control draws a red ring where an unfocused
		/// one draws a shadow.
		/// </summary>
		private void RALVONORadioButton_Enter(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		private void RALVONORadioButton_Leave(object sender, System.EventArgs e)
		{
			Invalidate();
		}
		
		/// <summary>
		/// This getter always returns Transparent, so setting BackColor has no visible effect
		/// through this property.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return Color.Transparent;
			}
		}

		/// <summary>
		/// Follows RALVONOColor.TextColor, which changes with the style, no matter what ForeColor
		/// was set to.
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return RALVONOColor.TextColor;
			}
		}

		public override System.Drawing.Font Font
		{
			get
			{
				return GUIRender.GetFont(base.Font);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The base OnPaint is never called, so the background has to be painted here first.
			base.OnPaintBackground(e);

			RALVONOColor colors = new RALVONOColor(Enabled);

			Graphics g = e.Graphics;

			// Example: with the client area at (0, 0), the circle occupies an 18 × 18 square at
			// (2, 2).
			Rectangle rectCircle = new Rectangle(ClientRectangle.X + 2, ClientRectangle.Y + 2, m_nCircle, m_nCircle);

			g.SmoothingMode = SmoothingMode.AntiAlias;

			// When unfocused, the old style draws a bottom-right drop shadow and the new style
			// draws none. When focused, a coral red ellipse grown by 2 pixels on every side (22 ×
			// 22 at (0, 0)) is drawn behind the circle.
			if(!this.Focused)
            {
				using (System.Drawing.Drawing2D.GraphicsPath shadowPath = new System.Drawing.Drawing2D.GraphicsPath())
	            {
					shadowPath.AddEllipse(rectCircle);
	                
					if(!GUIRender.NewStyle)
					{
						using (Shadow dropShadow = new Shadow(shadowPath, Shadow.ShadowStyle.BottomRight))
						{
							dropShadow.Enabled = Enabled;
							dropShadow.Render(g);
						}
					}
				}
			}
			else
			{	
				Rectangle rectFocus = rectCircle;

				rectFocus.Inflate(2, 2);
				using(SolidBrush blFocus = new SolidBrush(RALVONOColor.CoralRed))
				{
					g.FillEllipse(blFocus, rectFocus);	
				}
			}
		
			// Fill priority: the base colour (black-blue, or coral red when checked) is replaced
			// when hovering, then when pressed with the same pair of colours, and the new style
			// finally replaces it with agate gray.
			Color colorBrush = colors.GetBlackBlue();

			if(Checked)
			{
				colorBrush = colors.GetCoralRed();
			}

			Color clPen = colors.GetWhite();
			Color clText = colors.GetColor(ForeColor);
			float fPen = 1.0f;
			
			if(m_bMouseOver)
			{
				// The hover and pressed colours come straight from the static palette and do not
				// pass through colors, so they are not dimmed when the control is disabled.
				colorBrush = RALVONOColor.RedBrown;

				if(Checked)
				{
					colorBrush = RALVONOColor.Vermillion;
				}
			}
			
			if(m_bMouseButtonDown)
			{
				colorBrush = RALVONOColor.RedBrown;

				if(Checked)
				{
					colorBrush = RALVONOColor.Vermillion;
				}

				if(!GUIRender.NewStyle)
				{
					fPen = 2.0f;
				}

				
			}

			if(GUIRender.NewStyle)
			{
				clPen = Color.FromArgb(234, 234, 234);
				colorBrush = RALVONOColor.AgateGray;

			}
				

			g.SmoothingMode = SmoothingMode.AntiAlias;

			using (SolidBrush blCircle = new SolidBrush(colorBrush))
			{
				g.FillEllipse(blCircle, rectCircle);
			}

			using (Pen pen = new Pen(clPen, fPen))
			{
				g.DrawEllipse(pen, rectCircle);
			}

			if(Checked)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;

				using (SolidBrush blInner = new SolidBrush(clPen))
				{
					// The 7-pixel dot starts 5.5 pixels in, so its centre is at 5.5 + 3.5 = 9, the
					// centre of the 18-pixel circle. It uses the outline colour.
					g.FillEllipse(blInner, rectCircle.X + 5.5f, rectCircle.Y + 5.5f, 7, 7);
				}
			}

			using (SolidBrush blText = new SolidBrush(clText))
			{
				// The text area starts 10 pixels after the circle (x = 28 for an 18-pixel circle)
				// and spans the full height, so the centred line alignment puts the text beside
				// the circle's middle.
				RectangleF rfText = new RectangleF(
					(float)ClientRectangle.X + (float)m_nCircle + 10, 
					(float)ClientRectangle.Y, 
					(float)ClientRectangle.Width - (float)(m_nCircle + 10), 
					(float)ClientRectangle.Height);

				StringFormat sf = new StringFormat();
				sf.LineAlignment = StringAlignment.Center;
				sf.Alignment = StringAlignment.Near;

                g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;

                g.DrawString(Text, Font, blText, rfText, sf);
			}
			
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if(e.Button== MouseButtons.Left)
			{
				m_bMouseButtonDown = true;

				this.Invalidate();
				// Update paints straight away, so the pressed look appears before the base class
				// goes on handling the click.
				this.Update();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			// The menu opens at the click point, in the control's own coordinates.
			if(e.Button == MouseButtons.Right && m_ContextMenu != null)
			{				
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}

			if(e.Button== MouseButtons.Left)
			{
				m_bMouseButtonDown = false;

				this.Invalidate();
				this.Update();
			}	
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			if(!m_bMouseOver)
			{
				m_bMouseOver = true;
				
				this.Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);

			if(m_bMouseOver)
			{
				m_bMouseOver = false;

				this.Invalidate();
			}
		}

		/// <summary>
		/// Appearance, BackgroundImage, CheckAlign and FlatStyle are hidden with get-only
		/// replacements that return fixed values, so the designer neither shows nor saves them.
		/// Code that reaches the control through a RadioButton reference still gets the base
		/// properties.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new Appearance Appearance
		{ 
			get 
			{
				return Appearance.Normal;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public new Image BackgroundImage
		{ 
			get 
			{ 
				return null; 
			}
		}

		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ContentAlignment CheckAlign
		{ 
			get 
			{ 
				return ContentAlignment.MiddleCenter; 
			} 			
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new FlatStyle FlatStyle
		{ 
			get 
			{
				return FlatStyle.Standard; 
			}
		}


		/// <summary>
		/// Always null, so the standard context menu is not used. Right-click menus go through
		/// RALVONOContextMenu instead.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ContextMenu ContextMenu
		{
			get
			{ 
				return null; 
			}
		}

		/// <summary>
		/// Shown by OnMouseUp on a right-click. Null means right-clicking does nothing.
		/// </summary>
		[Browsable(false),
		Category("Behavior"),
		DefaultValue(""),
		Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get
			{
				return m_ContextMenu;
			}
			set
			{
				m_ContextMenu = value;
			}
		}
        
    }
}
