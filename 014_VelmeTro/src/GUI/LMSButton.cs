/*
 * Draws a custom rounded push button that sizes itself to one of four fixed presets and paints
 * itself from hover, press, focus, enabled and Valid state. SetStyleSettings turns the chosen
 * ButtonSize into a body size, corner radius and font, then sets the control Size to that body
 * plus 5 pixels. The Resize handler keeps that height unless GUIRender.Resizable is set. Mouse
 * overrides set the hover and press flags that OnPaint reads. OnPaint draws either through
 * GUIRender.LMSPaint or its own shadow, focus ring and border, then the image and one or two text
 * lines placed by GetImageRectangle, GetTextPoint and GetTextAlignmentPoint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using VelmeTro.General;
using VelmeTro.Drawing;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Summary description for LMSButton.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmapAttribute(typeof(LMSButton), "LMSButton.bmp")]
	public class LMSButton : Button
	{
		#region private variables
		/// <summary>
		/// Set by OnMouseDown and cleared by OnMouseUp or Reset; while set, the border is drawn 2
		/// pixels thick.
		/// </summary>
		private bool m_bMouseButtonDown;
		/// <summary>
		/// Tracks whether the pointer is over the button so OnMouseMove and OnMouseLeave repaint
		/// only when this changes.
		/// </summary>
		private bool m_bMouseOver;
		/// <summary>
		/// The body size chosen by SetStyleSettings; the control is always made 5 pixels wider and
		/// taller than this.
		/// </summary>
		private Size m_nButtonSize;
		/// <summary>
		/// Corner radius passed to the rounded-rectangle drawing helpers, derived from the preset
		/// height.
		/// </summary>
		private int m_nButtonRadius;
		/// <summary>
		/// When true, the image sits at a fixed left position and text is placed by GetTextPoint;
		/// when false, ImageAlign and TextAlign decide placement.
		/// </summary>
		private bool m_bFixAlignment;
		private bool m_bValid;
		/// <summary>
		/// Empty means a single text line; any other value switches OnPaint to a two-line layout in
		/// an 8 point font.
		/// </summary>
		private string m_sSecondLineText;

		#endregion

		#region configuration properties

		/// <summary>
		/// The preset widths and heights below are the raw inputs SetStyleSettings reads for each
		/// ButtonSize.
		/// </summary>
		private ButtonSize m_ButtonSize = ButtonSize.Standard;
		private int m_nWidth = 130;
		private int m_nSmallWidth = 30;
		private int m_nSmallHeight = 30;
		private int m_nStandardHeight = 20;
		private int m_nLargeHeight = 30;
		private int m_nMiniWidth = 18;
		private int m_nMiniHeight = 16;
		private RoundedCorner m_CornerType = RoundedCorner.Round;
		#endregion

		/// <summary>
		/// Shown by OnMouseUp on a right click when not null.
		/// </summary>
		private RALVONOContextMenu m_ContextMenu;

		#region constructor/destructor

		/// <summary>
		/// The styles make the control paint itself, with double buffering and transparent
		/// background support, so the rounded shape can show the parent behind it.
		/// </summary>
		public LMSButton()
		{
			ResizeRedraw = true;
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			BackColor						= Color.Transparent;
			ForeColor						= RALVONOColor.White;
			
			// Going through the property runs SetStyleSettings, which fills m_nButtonSize and the
			// radius before the size line below reads them; for Standard this yields 135 by 25.
			FixButtonSize					= ButtonSize.Standard;

			m_bMouseButtonDown			= false;
			m_bMouseOver					= false;
			m_bFixAlignment				= true;
			m_bValid						= false;
			m_sSecondLineText				= string.Empty;

			// this is inclusive to button border
			Size = new Size(m_nButtonSize.Width+5, m_nButtonSize.Height+5);
		}
		private void InitializeComponent()
		{
			this.Resize			+= new System.EventHandler(this.LMSButton_Resize);
			this.Enter			+= new System.EventHandler(this.LMSButton_Enter);
			this.Leave			+= new System.EventHandler(this.LMSButton_Leave);
		}

		#endregion

		#region resize handling

		/// <summary>
		/// When resizing is not allowed, the width stays free but the height snaps back to the
		/// preset. Setting Size raises Resize again, but the height then matches, so the recursion
		/// stops after one step.
		/// </summary>
		private void LMSButton_Resize(object sender, EventArgs e)
		{
			if(!GUIRender.Resizable)
			{
				// this is inclusive to button border
				if(Size.Height!=m_nButtonSize.Height+5)
				{
					Size = new Size(Width, m_nButtonSize.Height+5);
				}
			}
		}

		#endregion

		#region GotFocus, LostFocus

		/// <summary>
		/// Entering and leaving repaint the button because OnPaint draws a focus ring instead of a
		/// shadow while focused.
		/// </summary>
		private void LMSButton_Enter(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		private void LMSButton_Leave(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		#endregion		
		
		#region Properties (override)

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image BackgroundImage
		{
			// The getter always returns null, and the attributes hide the property from the
			// designer.
			get{return null;}
		}


		/// <summary>
		/// The getter always reports Transparent; OnPaint uses it for its background fill and
		/// shadow outline.
		/// </summary>
		public override Color BackColor
		{
			get{return Color.Transparent;}
		}


		[Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FlatStyle FlatStyle
		{
			// The getter always reports Standard, and the property is hidden from the designer.
			get{return FlatStyle.Standard;}
		}


		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContextMenu ContextMenu
		{
			// The getter always returns null; right-click menus go through RALVONOContextMenu
			// instead.
			get{return null;}
		}


		/// <summary>
		/// The getter always returns RALVONOColor.TextColor, whatever value is assigned.
		/// </summary>
		public override Color ForeColor
		{
			get{return RALVONOColor.TextColor;}
		}


		public override Font Font
		{
			// The stored font is passed through GUIRender.GetFont on every read, so text is
			// measured and drawn with whatever that returns.
			get {return GUIRender.GetFont(base.Font);}
		}

		#endregion

		#region Properties

		[Category("Behavior"), Description("Set the size and style of the Contoso Button"),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
		public ButtonSize FixButtonSize
		{
			get
			{
				return m_ButtonSize;
			}

			// Changing the preset also resizes the control and replaces its font through
			// SetStyleSettings.
			set
			{
				m_ButtonSize = value;
				SetStyleSettings();
				Invalidate();
			}
		}

		[Category("Behavior"), Description("Mark button as a valid button."),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
		public bool Valid 
		{
			get{return m_bValid;}
			
			// Valid, SecondTextLine, FixAlignment and CornerType call Invalidate and then Update,
			// so the button repaints before the setter returns.
			set
			{
				m_bValid = value;
				Invalidate();
				Update();
			}
		}

		[Category("Behavior"), Description("Define a second line of text for the button."),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
		public string SecondTextLine 
		{
			get{return m_sSecondLineText;}
			
			set
			{
				m_sSecondLineText = value;
				Invalidate();
				Update();
			}
		}

		[Category("Behavior"), Description("Toggle between fix and variable alignment of text and images."),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
		public bool FixAlignment
		{
			get{return m_bFixAlignment;}
			
			set
			{
				m_bFixAlignment = value;
				Invalidate();
				Update();
			}
		}

		public RoundedCorner CornerType
		{
			get{return m_CornerType;}

			set
			{
				m_CornerType = value;
				Invalidate();
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the RALVONOContextMenu associated with the control.
		/// </summary>
		[Category("Behavior"),
		Description("Gets or sets the RALVONOContextMenu associated with the control."),
		Browsable(false),
		DefaultValue("")]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get{return m_ContextMenu;}
			set
			{
				m_ContextMenu = value;
			}
		}
		#endregion

		#region drawing methods

		/// <summary>
		/// Raises the <see cref="Control.Paint"/> event.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The parent background is painted first so that the transparent corners outside the
			// rounded shape show what lies behind the button.
			base.OnPaintBackground(e);

			RALVONOColor lmsColor	= new RALVONOColor(Enabled);
			System.Drawing.Graphics gr = e.Graphics;

			// Insets the body 2 pixels at top and left and leaves 3 at right and bottom for the
			// shadow or focus ring. A Standard control of 135 by 25 gives a body of (2, 2, 130,
			// 20), which is exactly the preset size.
			Rectangle rButton	= new Rectangle(ClientRectangle.X+2, ClientRectangle.Y+2, 
													 ClientRectangle.Width-5, ClientRectangle.Height-5);
			Color borderColor	= RALVONOColor.B05;
			Color fillColor	= RALVONOColor.L_02;
			Color textColor	= RALVONOColor.T_02;

			// In the new style, GUIRender.LMSPaint draws the whole body and the border color logic
			// below is skipped.
			if(GUIRender.NewStyle){GUIRender.LMSPaint(gr, rButton, Enabled, m_bMouseOver, m_bMouseButtonDown);}
			else
			{
				using(Brush bg = new SolidBrush(BackColor))
					gr.FillRectangle(bg, ClientRectangle);

				gr.SmoothingMode = SmoothingMode.AntiAlias;
				//Shadow!
				if(Focused == false)
				{
					GraphicsPath path;
					// The outline is drawn in BackColor only to get a path for the bottom-right
					// shadow; the path is disposed after rendering.
					path			= Draw.OutlinedSpecialRoundedRect(gr, BackColor, BackColor, rButton, 
																			 new Size(m_nButtonRadius, m_nButtonRadius), CornerType);
					Shadow sh	= new Shadow(path, Shadow.ShadowStyle.BottomRight);
					sh.Enabled	= Enabled;
					sh.Render(gr);

					path.Dispose();
				}
				else
				{
					Rectangle rR1	= rButton;
					// The focus ring is the body grown by 2 pixels on every side, with a radius 2
					// larger so the curves stay parallel.
					rR1.Inflate(2, 2);
					Draw.SpecialFillRoundedRect(gr, RALVONOColor.CoralRed, rR1, 
														 new Size(m_nButtonRadius+2, m_nButtonRadius+2), 
														 CornerType);
				}

				if(Enabled == false)
				{
					borderColor = RALVONOColor.B13;
					fillColor	= RALVONOColor.L_13;
					textColor	= RALVONOColor.T_12;
				}

				float nThickness = 1F;

				// The checks run in order and later ones win. A disabled button that is hovered
				// still gets the hover color, and pressing overrides Valid and hover and doubles
				// the thickness.
				if(Valid && Enabled)
				{
					borderColor = RALVONOColor.B15;
				}
				if(m_bMouseOver)
				{
					borderColor = RALVONOColor.B06;
				}
				if(m_bMouseButtonDown)
				{
					borderColor = RALVONOColor.B06;
					nThickness  = 2F;
				}

				gr.SmoothingMode = SmoothingMode.AntiAlias;

				Draw.OutlinedSpecialRoundedRect(gr, borderColor, fillColor, 
														  nThickness, rButton, 
														  new Size(m_nButtonRadius, m_nButtonRadius), 
														  CornerType);
			}
			{
				if(Image != null)
				{
					Rectangle rImage = GetImageRectangle(rButton);

					// A disabled image is drawn greyed, with the current border color passed as
					// its background.
					if(Enabled)
						gr.DrawImage(Image, rImage);
					else
						ControlPaint.DrawImageDisabled(gr , Image, rImage.X, rImage.Y, borderColor);
				}

				if(GUIRender.NewStyle){textColor = RALVONOColor.TextColor;}
				gr.SmoothingMode = SmoothingMode.None; //this must be done or else errors due to SmoothingMode usage in Draw.OutlinedSpecialRoundedRect
				//Draw Text
				if((m_ButtonSize == ButtonSize.Small || m_ButtonSize == ButtonSize.Mini) && Image != null)
				{}
				else
				{
					gr.TextRenderingHint	= ResourceObjects.Instance.TextRenderingHint;
					gr.TextContrast		= ResourceObjects.Instance.TextContrast;

					StringFormat sf		= new StringFormat();
					sf.FormatFlags			= StringFormatFlags.NoWrap;

					SizeF szText			= gr.MeasureString(Text, Font);
					string sText			= Text;
					// Text wider than the body is shortened to 2 pixels less than the body width,
					// measured with the control font.
					if(rButton.Width < szText.Width)
						sText = StringHelpers.TruncateString(Text,  (int)(rButton.Width-2), gr, Font);

					if(FixAlignment)
					{
						if(m_sSecondLineText == string.Empty)
						{
							using(Brush txt = new SolidBrush(textColor))
								gr.DrawString(sText, Font, txt, GetTextPoint(sText, rButton, Font));
						}
						else
						{
							Font font8			= FontHelper.GetUnivers57Font(8F, FontStyle.Regular);
							PointF ptFirstLine	= GetTextPoint(Text, rButton, font8);
							SizeF szTwoLines	= gr.MeasureString(Text, font8);

							// The space left after two lines is split into thirds: one third above
							// the first line, one below the second, and one between. For example,
							// with a 30 pixel body at Y 2 and 13 pixel lines, nEmptyHeight is 4,
							// so pt1.Y is about 4.33 and pt2.Y about 16.67.
							float nEmptyHeight = rButton.Height - (szTwoLines.Height*2);

							PointF pt1			= new PointF(ptFirstLine.X, 
								rButton.Y + (nEmptyHeight/3)+1);
							PointF pt2			= new PointF(ptFirstLine.X,
								rButton.Bottom - (nEmptyHeight/3)-szTwoLines.Height-1);
							using(Brush txt = new SolidBrush(textColor))
							{
								gr.DrawString(sText, font8, txt, pt1);
								gr.DrawString(SecondTextLine, font8, txt, pt2);
							}
						}
					}
					else //variable alignment
					{
						if(m_sSecondLineText == string.Empty)
						{
							// The single-line variable layout lets StringFormat align the text
							// inside the body according to TextAlign.
							sf.Alignment		= StringHelpers.ConvertContentAlignmentToHorizontalStringAlignment(TextAlign);
							sf.LineAlignment	= StringHelpers.ConvertContentAlignmentToVerticalStringAlignment(TextAlign);
					
							using(Brush txt = new SolidBrush(textColor))
								gr.DrawString(sText, Font, txt, rButton, sf);
						}
						else
						{
							Font font8			= FontHelper.GetUnivers57Font(8F, FontStyle.Regular);
							SizeF szTwoLines	= gr.MeasureString(Text, font8);

							float nEmptyHeight = rButton.Height - (szTwoLines.Height*2);

							// Each line gets its own X from TextAlign, while both keep the same
							// thirds-based Y as the fixed layout.
							PointF pt1			= new PointF(GetTextAlignmentPoint(Text, rButton, font8).X, 
								rButton.Y + (nEmptyHeight/3)+1);
							PointF pt2			= new PointF(GetTextAlignmentPoint(SecondTextLine, rButton, font8).X,
								rButton.Bottom - (nEmptyHeight/3)-szTwoLines.Height-1);
							using(Brush txt = new SolidBrush(textColor))
							{
								gr.DrawString(sText, font8, txt, pt1);
								gr.DrawString(SecondTextLine, font8, txt, pt2);
							}
						}
					}
				}
			}
		}


		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_bMouseButtonDown = true;
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_bMouseButtonDown = false;
			base.OnMouseUp(e);

			// The custom menu opens on right-button release at the click position in client
			// coordinates, after the base button has handled the release.
			if(e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}
		}


		protected override void OnMouseMove (MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Repainting only on the first move after entering avoids a redraw for every mouse
			// move.
			if(!m_bMouseOver)
			{
				m_bMouseOver = true;
				Invalidate();
			}
		}


		protected override void OnMouseLeave (EventArgs e)
		{
			base.OnMouseLeave(e);
			if(m_bMouseOver)
			{
				m_bMouseOver = false;
				Invalidate();
			}
		}


		/// <summary>
		/// Clears hover and press state and repaints at once. When called from another thread, the
		/// repaint is queued to the UI thread with BeginInvoke, while the flags are cleared on the
		/// calling thread.
		/// </summary>
		public void Reset()
		{
			m_bMouseOver				= false;
			m_bMouseButtonDown			= false;

			if (this.InvokeRequired)
				this.BeginInvoke(new MethodInvoker(this.Refresh));
			else
				this.Refresh();
		}


		private Rectangle GetImageRectangle(Rectangle rClient)
		{
			// Works inside the body shrunk by 5 pixels per side. nX and nY center the image there:
			// for a Small body (2, 2, 30, 30) and a 16 by 16 image, the inner area is (7, 7, 20,
			// 20), giving (9, 9).
			rClient.Inflate(-5, -5);
			Rectangle rImage	= new Rectangle(0, 0, 0, 0);
			int nX				= rClient.X+(rClient.Width-Image.Width)/2;
			int nY				= rClient.Y+(rClient.Height-Image.Height)/2;
			if(FixAlignment)
			{
				// In the fixed layout, the image sits 5 pixels inside the inner area, vertically
				// centered. Small centers it both ways, and Mini undoes the shrink and pins it
				// near the body's top-left corner.
				rImage = new Rectangle(rClient.X+5, nY, Image.Width, Image.Height);
				if(m_ButtonSize == ButtonSize.Small)
				{
					rImage = new Rectangle(nX, nY, Image.Width, Image.Height);
				}
				if(m_ButtonSize == ButtonSize.Mini)
				{
					rClient.Inflate(5, 5);
					rImage = new Rectangle(rClient.X+2, rClient.Y+1, Image.Width, Image.Height);
				}
			}
			else
			{
				// Places the image by ImageAlign inside the inner area; a value that matches no
				// case returns an empty rectangle at 0, 0.
				switch (ImageAlign)
				{
					case ContentAlignment.BottomCenter :
						rImage = new Rectangle(nX, rClient.Bottom-Image.Height, Image.Width, Image.Height);
						break;
					case ContentAlignment.BottomLeft :
						rImage = new Rectangle(rClient.X, rClient.Bottom-Image.Height, Image.Width, Image.Height);
						break;
					case ContentAlignment.BottomRight :
						rImage = new Rectangle(rClient.Right-Image.Width, rClient.Bottom-Image.Height, Image.Width, Image.Height);
						break;
					case ContentAlignment.MiddleCenter :
						rImage = new Rectangle(nX, nY, Image.Width, Image.Height);
						break;
					case ContentAlignment.MiddleLeft :
						rImage = new Rectangle(rClient.X, nY, Image.Width, Image.Height);
						break;
					case ContentAlignment.MiddleRight :
						rImage = new Rectangle(rClient.Right-Image.Width, nY, Image.Width, Image.Height);
						break;
					case ContentAlignment.TopCenter :
						rImage = new Rectangle(nX, rClient.Y, Image.Width, Image.Height);
						break;
					case ContentAlignment.TopLeft :
						rImage = new Rectangle(rClient.X, rClient.Y, Image.Width, Image.Height);
						break;
					case ContentAlignment.TopRight :
						rImage = new Rectangle(rClient.Right-Image.Width, rClient.Y, Image.Width, Image.Height);
				        break;
				}
			}
			return rImage;
		}


		private PointF GetTextPoint(string s, Rectangle rClient, Font f)
		{
			rClient.Inflate(-5, -5);
			PointF ptText = new PointF(0, 0);
			SizeF size;
			// Measures with a Graphics created from the window handle, so calling this creates the
			// handle if it does not yet exist.
			using(Graphics g = Graphics.FromHwnd(Handle))
				size	  = g.MeasureString(s, f);
			float nX	  = rClient.X + (rClient.Width - size.Width)/2;
			float nY	  = rClient.Y + (rClient.Height - size.Height)/2;

			if(Image != null)
			{
				// Starts the text 3 pixels to the right of an image placed at rClient.X + 5 by the
				// fixed layout; the text stays vertically centered.
				nX = rClient.X + 5 + Image.Width + 3; // set text behind picture
			}
			ptText = new PointF(nX, nY);
			
			return ptText;
		}

		private PointF GetTextAlignmentPoint(string s, Rectangle rClient, Font f)
		{
			rClient.Inflate(-5, -5);
			PointF ptText = new PointF(0, 0);
			SizeF size;
			using(Graphics g = Graphics.FromHwnd(Handle))
				size	  = g.MeasureString(s, f);
			float nX	  = rClient.X + (rClient.Width - size.Width)/2;
			float nY	  = rClient.Y + (rClient.Height - size.Height)/2;

			// Positions the text by TextAlign inside the body shrunk by 5 pixels per side; a value
			// that matches no case returns 0, 0.
			switch (TextAlign)
			{
				case ContentAlignment.BottomCenter :
					ptText = new PointF(nX, rClient.Bottom - size.Height);
					break;
				case ContentAlignment.BottomLeft :
					ptText = new PointF(rClient.X, rClient.Bottom - size.Height);
					break;
				case ContentAlignment.BottomRight :
					ptText = new PointF(rClient.Right - size.Width, rClient.Bottom - size.Height);
					break;
				case ContentAlignment.MiddleCenter :
					ptText = new PointF(nX, nY);
					break;
				case ContentAlignment.MiddleLeft :
					ptText = new PointF(rClient.X, nY);
					break;
				case ContentAlignment.MiddleRight :
					ptText = new PointF(rClient.Right - size.Width, nY);
					break;
				case ContentAlignment.TopCenter :
					ptText = new PointF(nX, rClient.Y);
					break;
				case ContentAlignment.TopLeft :
					ptText = new PointF(rClient.X, rClient.Y);
					break;
				case ContentAlignment.TopRight :
					ptText = new PointF(rClient.Right - size.Width, rClient.Y);
					break;
			}

			return ptText;
		}

		#endregion

		#region style settings

		private void SetStyleSettings()
		{
			// Standard and Large use the full height as radius, Small uses half its height (15),
			// and Mini a fixed 5. Only Large uses a 10 point font, and the others use 8 point.
			switch (m_ButtonSize)
			{
				case ButtonSize.Small:
					m_nButtonSize   = new Size(m_nSmallWidth, m_nSmallHeight);
					m_nButtonRadius = m_nSmallHeight/2;
					Font		    = FontHelper.GetUnivers57Font(8F, FontStyle.Regular);
					break;
				case ButtonSize.Standard:
					m_nButtonSize	= new Size(m_nWidth, m_nStandardHeight);
					m_nButtonRadius	= m_nStandardHeight;
					Font		    = FontHelper.GetUnivers57Font(8F, FontStyle.Regular);
					break;
				case ButtonSize.Large:
					m_nButtonSize	= new Size(m_nWidth, m_nLargeHeight);
					m_nButtonRadius	= m_nLargeHeight;
					Font		    = FontHelper.GetUnivers57Font(10F, FontStyle.Regular);
					break;
				case ButtonSize.Mini:
					m_nButtonSize	= new Size(m_nMiniWidth, m_nMiniHeight);
					m_nButtonRadius	= 5;
					Font		    = FontHelper.GetUnivers57Font(8F, FontStyle.Regular);
					break;
			}

			// this is inclusive to button border
			Size = new Size(m_nButtonSize.Width+5, m_nButtonSize.Height+5);
		}

		#endregion
	}
}
