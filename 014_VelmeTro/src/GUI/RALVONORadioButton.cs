using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using VelmeTro.Drawing;
using VelmeTro.General;


namespace VelmeTro.GUI
{
	#region RALVONORadioButton
	/// <summary>
	/// Summary description for RALVONORadioButton.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RALVONORadioButton),"RALVONORadioButton.bmp")]
	public class RALVONORadioButton : System.Windows.Forms.RadioButton
	{
		#region class attributes
		/// <summary>
		/// indicated if the mouse button is pushed on the control.
		/// </summary>
		protected bool m_bMouseButtonDown;
		/// <summary>
		/// Indicates that the mouse pointer is over the control
		/// </summary>
		protected bool m_bMouseOver;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Container components;
		/// <summary>
		/// A ContextMenu for the control.
		/// </summary>
		protected RALVONOContextMenu m_ContextMenu;
		/// <summary>
		/// The diameter of the round button
		/// </summary>
		protected int m_nCircle=18;
		#endregion

		#region constructor and destructor

		/// <summary>
		/// Initializes a new RALVONORadioButton instance.
		/// </summary>
		public RALVONORadioButton() : base()
		{
			this.ResizeRedraw = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);

			InitializeComponent();

			// The BackColor and ForeColor getters ignore these values. The font still goes through
			// GUIRender.GetFont.
			this.BackColor		= Color.Transparent;
			this.ForeColor		= Color.Black;
			
			this.Font			= FontHelper.GetUnivers57Font(8,FontStyle.Regular);
			m_bMouseButtonDown	= false;
			m_bMouseOver		= false;
			// Fix for radiobutton
			this.Size = new System.Drawing.Size(this.Size.Width,m_nCircle+5);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed. The context menu is not disposed here.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Resize += new EventHandler(RALVONORadioButton_Resize);
			this.Enter += new EventHandler(RALVONORadioButton_Enter);
			this.Leave += new EventHandler(RALVONORadioButton_Leave);
		}
		/// <summary>
		/// Resize the button event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RALVONORadioButton_Resize(Object sender, EventArgs e)
		{
			// Setting Size raises Resize again, but the height then already equals m_nCircle + 5
			// (23 for the 18 px circle), so the check ends the loop. Only the width can be chosen
			// by callers.
			if (this.Size.Height != m_nCircle + 5)
			{
				this.Size = new System.Drawing.Size(this.Size.Width,m_nCircle+5);
			}
		}
		
		/// <summary>
		/// EventHandler that is invoked when the control is entered.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RALVONORadioButton_Enter(Object sender, EventArgs e)
		{
			// Repaints so that the focus circle is drawn or removed.
			this.Invalidate();
		}
		/// <summary>
		/// EventHandler that is invoked when the control is left
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RALVONORadioButton_Leave(Object sender, EventArgs e)
		{
			// Repaints so that the focus circle is removed and the shadow comes back.
			this.Invalidate();
		}
		#endregion

		
#region overriden properties
		/// <summary>
		/// Overrides the background color property
		/// </summary>
		public override System.Drawing.Color BackColor
		{
			get
			{
				// Always transparent, whatever value was assigned, so the parent shows through.
				return Color.Transparent;
			}
		}
		/// <summary>
		/// Overrides the foreground color property of the control
		/// </summary>
		public override System.Drawing.Color ForeColor
		{
			get
			{
				// The theme colour is always used; a ForeColor that was set is ignored when
				// painting.
				return RALVONOColor.TextColor;
			}
		}
		/// <summary>
		/// Overrides the font property for the control
		/// </summary>
		public override System.Drawing.Font Font
		{
			get 
			{
				// The font that was set is passed through GUIRender.GetFont, so the font that is
				// drawn may differ from it.
				return GUIRender.GetFont(base.Font);
			}
		}
		#endregion

		#region OnPaint and EventHandler

		/// <summary>
		/// Overrides the OnPaint handler. Performs the (re)drawing of the control:
		/// 1) setup graphic attributes and brushes
		/// 2) setup colors
		/// 3) draw backgound and border
		/// 4) draw icon and value in a specified linesytle color
		/// 5) clean open graphic attributes and brushes
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// UserPaint is set, so the background has to be painted here before the circle. With
			// SupportsTransparentBackColor this shows the parent behind the control.
			base.OnPaintBackground(e);

			RALVONOColor	theColor = new RALVONOColor(this.Enabled);
			Graphics	paint	 = e.Graphics;
			// Compute the draw area.
			Rectangle boxRect =new Rectangle(this.ClientRectangle.X+2,this.ClientRectangle.Y+2,m_nCircle,m_nCircle); 

			paint.SmoothingMode	= SmoothingMode.AntiAlias;

			// The focus circle takes the place of the shadow. The shadow is drawn only when the
			// control is unfocused and the old style is active.
			if (!this.Focused)
			{
				//Focus = false !
				//draw shadow
				using(GraphicsPath gp = new GraphicsPath())
				{
					// add button circle to path.
					gp.AddEllipse( boxRect );

					if (!GUIRender.NewStyle)
					{
						// draw shadow
						using (Shadow shadow = new Shadow(gp, Shadow.ShadowStyle.BottomRight))
						{
							shadow.Enabled	= this.Enabled;
							shadow.Render(paint);
						}
					}
				}	//disposes graphics path
			}
			else
			{
				//Focus = true !
				//draw a coral red circle, where later the radiobutton will be drawn.
				Rectangle backRect = boxRect;
				// Inflating by 2 gives a 22 x 22 circle from client 0,0, which just fits inside
				// the fixed height of 23.
				backRect.Inflate(2,2);
				using (SolidBrush backBrush = new SolidBrush(RALVONOColor.CoralRed))
				{
					paint.FillEllipse(backBrush, backRect);
				}	//disposes brush
			}

			// Set colors.
			Color borderColor       = theColor.GetBlackBlue();
			// The later state checks override this, so their order matters: a pressed button
			// overrides hover, and the new style overrides both.
			if (Checked)
			{
				borderColor			= theColor.GetCoralRed();
			}
			Color backColor		= theColor.GetWhite();
			// ForeColor always returns the theme text colour, so only the Enabled state that
			// RALVONOColor receives can change this colour.
			Color frontColor		= theColor.GetColor(this.ForeColor);
			float borderWidth	= 1.0f;
			if (m_bMouseOver)
			{
				borderColor			= RALVONOColor.RedBrown;
				if (Checked)
				{
					borderColor		= RALVONOColor.Vermillion;
				}
			}
			if (m_bMouseButtonDown)
			{
				borderColor			= RALVONOColor.RedBrown;
				if (Checked)
				{
					borderColor		= RALVONOColor.Vermillion;
				}
				// In the old style a thicker ring marks the pressed state. The new style keeps 1
				// px.
				if (!GUIRender.NewStyle)
                    borderWidth		= 2.0f;
			}

			// This comes after the hover and press checks, so in the new style the fill is always
			// AgateGray and those states show no colour change. Only the checked dot and the focus
			// circle still differ.
			if (GUIRender.NewStyle)
			{
				backColor			= RALVONOColor.TextColor;
				borderColor			= RALVONOColor.AgateGray;
			}
			
			paint.SmoothingMode	= SmoothingMode.AntiAlias;
			using (SolidBrush bgBrush = new SolidBrush(borderColor))
			{
				// The circle is filled with the state colour held in borderColor. The outline
				// below is drawn in backColor, so the names are the reverse of how they are used.
				paint.FillEllipse(bgBrush, boxRect);
			}	//disposes brush

			using (Pen borderPen = new Pen(backColor,borderWidth))
			{
				paint.DrawEllipse(borderPen, boxRect);
			}	//disposes pen

			//draw the middle dot
			if (this.Checked)
			{
				paint.SmoothingMode	= SmoothingMode.AntiAlias;
				using (SolidBrush bgBrush = new SolidBrush(backColor))
				{
					// The 7 px dot starts 5.5 px into the 18 px circle, so its centre is at 5.5 +
					// 3.5 = 9, the circle's centre. If m_nCircle changes, these offsets no longer
					// centre the dot.
					paint.FillEllipse(bgBrush, boxRect.X+5.5f, boxRect.Y+5.5f, 7.0f, 7.0f);
				}	//disposes brush
			}
			// Display text.
			using (SolidBrush foreBrush = new SolidBrush(frontColor))
			{
				// The text starts m_nCircle + 10 = 28 px from the left, which leaves room for the
				// circle, its 2 px offset and the focus circle.
				RectangleF textBound =new RectangleF(this.ClientRectangle.X+m_nCircle+10,this.ClientRectangle.Y,(this.ClientRectangle.Width-(m_nCircle+10)),this.ClientRectangle.Height);
				StringFormat stringFormat = new StringFormat();
				stringFormat.LineAlignment = StringAlignment.Center;
				stringFormat.Alignment      = StringAlignment.Near;
				// Vorbereiten Umschaltung ClearType.
				// TextRenderingMode ist abhaengig von einer Sprache !!!
				paint.TextRenderingHint		= ResourceObjects.Instance.TextRenderingHint;
				// ResourceObjects supplies the text rendering hint, so ClearType can differ by
				// language.
				paint.DrawString(this.Text, this.Font, foreBrush, textBound, stringFormat);
			}	//disposes brush
		}

		/// <summary>
		/// Overrides the OnMouseDown handler.
		/// Updates the visualisation of the control if the left mouse button is pushed.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button==MouseButtons.Left)
			{
				m_bMouseButtonDown = true;
				this.Invalidate();
				// Update repaints at once, so the pressed look shows before the click is processed
				// further, not at the next idle paint.
				this.Update();
			}
		}
		/// <summary>
		/// Overwrites the OnMouseUp handler of the base class
		/// Shows the ContextMenu on a right click if one is specified
		/// and updates the visualisation of the control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Only the custom menu is shown. The ContextMenu property of this class always returns
			// null.
			if(e.Button == MouseButtons.Right)
			{
				if (this.m_ContextMenu != null)
				{
					// e.X and e.Y are client coordinates, and the menu is shown relative to this
					// control.
					m_ContextMenu.Show(this,new Point(e.X,e.Y));
				}
			}
			if (e.Button==MouseButtons.Left)
			{
				m_bMouseButtonDown = false;
				this.Invalidate();
				this.Update();
			}
		}
		/// <summary>
		/// Provides the mouse over appereance of the control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Invalidating only when the state changes avoids a repaint on every mouse move.
			if (!m_bMouseOver)
			{
				m_bMouseOver = true;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Provides the mouse leave appearance of the control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave (e);
			if (m_bMouseOver)
			{
				m_bMouseOver = false;
				this.Invalidate();
			}
		}
		#endregion
		
		#region obsolete properties

		/// <summary>
		/// A radiobutton always looks like a standard radiobutton
		/// </summary>
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Windows.Forms.Appearance Appearance
		{
			get { return System.Windows.Forms.Appearance.Normal; }
		}
		/// <summary>
		/// an image for background could not be set nor read for this control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			EditorBrowsable(EditorBrowsableState.Never),
			Browsable(false)]
		public System.Drawing.Image BackgroundImage
		{
			get { return null;}
		}

		/// <summary>
		/// defines the position of the radiobutton within the control
		/// </summary>
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.ContentAlignment CheckAlign
		{
			get
			{
				return System.Drawing.ContentAlignment.MiddleCenter;
			}
		}
		/// <summary>
		/// Determines the style of the control. only standard style is supported
		/// </summary>
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Windows.Forms.FlatStyle FlatStyle 
		{
			get { return System.Windows.Forms.FlatStyle.Standard; }
		}


		#endregion
			
		#region additional properties
		/// <summary>
		/// Gets or sets the RALVONOContextMenu associated with the control.
		/// </summary>
		[Category("Behavior"),
			Description("Gets or sets the RALVONOContextMenu associated with the control."),
			DefaultValue(""),
			Browsable(false)]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get 
			{ 
				return this.m_ContextMenu; 
			}
			set 
			{
				this.m_ContextMenu = value;
			}
		}

		/// <summary>
		/// A LMSradio button does not support a context menu.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			EditorBrowsable(EditorBrowsableState.Never),
			Browsable(false)]
		public ContextMenu ContextMenu
		{
			get 
			{ 
				return null;
			}
		}

		#endregion
	}
	#endregion
}
