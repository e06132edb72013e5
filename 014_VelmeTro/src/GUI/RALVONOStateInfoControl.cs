/*
 * A CheckBox subclass that paints itself as a rounded caption button, with a small two-tone dot at
 * its right end showing whether it is checked. FixSize picks one of two presets, and
 * SetStyleSettings turns that into a button size, a corner radius, a font and a control size. The
 * Resize handler keeps that height whenever GUIRender.Resizable is false. Mouse handlers keep
 * hover and left-press flags, and the focus handlers repaint, so OnPaint can draw each state.
 * Several inherited CheckBox properties are shadowed to report fixed values, and a right-click
 * opens the separately stored RALVONOContextMenu.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using VelmeTro.General;
using VelmeTro.Drawing;

namespace VelmeTro.GUI
{
	[ToolboxBitmap(typeof(RALVONOStateInfoControl),"RALVONOStateInfoControl.bmp"), ToolboxItem(true)]
	public class  RALVONOStateInfoControl : CheckBox
	{
		/// <summary>
		/// Both presets use this width; the height chosen next (Standard 20, Large 30) also becomes
		/// the corner radius.
		/// </summary>
		private int				m_nWidth			= 130;				
		private int				m_nSmallHeight		= 20;		
		private int				m_nLargeHeight		= 30;		
		/// <summary>
		/// SetStyleSettings reads this preset to fill in m_nButtonSize and m_nButtonRadius.
		/// </summary>
		private StateInfoSize	m_StateInfoSize;
		/// <summary>
		/// This is true only while the left button is held; OnPaint then draws a thicker border.
		/// </summary>
		private bool			m_bMouseButtonDown	= false;
		private bool			m_bMouseOver		= false;
		private System.ComponentModel.Container components	= null;
		/// <summary>
		/// These stay zero until the FixSize assignment in the constructor runs SetStyleSettings.
		/// </summary>
		private Size			m_nButtonSize;
		private int				m_nButtonRadius;
		private RALVONOContextMenu	m_ContextMenu		= null;

		public RALVONOStateInfoControl()
		{	
			ResizeRedraw = true;
			// OnPaint draws the whole face, and double buffering keeps the repaints on each mouse
			// change from flickering.
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint|ControlStyles.DoubleBuffer,true);
			// This style is required before BackColor can be set to Transparent below.
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			InitializeComponent();  
			
			BackColor							= Color.Transparent;
			ForeColor							= Color.White ;
			// Going through the setter fills in the size fields. With the Standard preset the next
			// line gives 135 by 25 (130+5, 20+5).
			FixSize								= StateInfoSize.Standard;
			m_bMouseButtonDown					= false;
			m_bMouseOver						= false;
			Size								= new Size(m_nButtonSize.Width + 5, m_nButtonSize.Height + 5);					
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

		private void InitializeComponent()
		{
			this.Resize									+= new EventHandler(RALVONOStateInfoControl_Resize);
			this.Enter									+= new EventHandler(RALVONOStateInfoControl_Enter);
			this.Leave									+= new EventHandler(RALVONOStateInfoControl_Leave);
		}


		private void RALVONOStateInfoControl_Resize(object sender, EventArgs e)
		{
			// Only the height snaps back to button height plus 5 (25 for Standard); the width can
			// still change freely.
			if (!GUIRender.Resizable)
			{
				if (Size.Height != m_nButtonSize.Height  + 5) Size = new Size(Width, m_nButtonSize.Height + 5);			
			}
		}
		
		private void RALVONOStateInfoControl_Enter(object sender, EventArgs e)
		{		
			Invalidate();
		}
		
		private void RALVONOStateInfoControl_Leave(object sender, EventArgs e)
		{	
			Invalidate();
		}


		/// <summary>
		/// Only the getter is overridden, so assignments still reach the base Font, and reads pass
		/// it through GUIRender.GetFont.
		/// </summary>
		public override  System.Drawing.Font Font
		{
			get
			{
				return GUIRender.GetFont(base.Font);
			}
		}


		protected override void OnPaint(PaintEventArgs e)
		{					
			// Painting the parent background first lets the transparent BackColor show through
			// around the rounded shape.
			base.OnPaintBackground(e);	
			
			RALVONOColor		colors			= new RALVONOColor(Enabled); 
			Graphics		g				= e.Graphics;			
			// r is inset 2 px at top-left and 3 px at bottom-right. For a 135x25 client area that
			// gives (2,2,130,20), which is exactly the button size.
			Rectangle		r				= new Rectangle(ClientRectangle.X + 2, 
															ClientRectangle.Y + 2, 
															ClientRectangle.Width - 5, 
															ClientRectangle.Height - 5);
			Color			BorderColor		= colors.GetBlackBlue();
			Color			InnerColor		= colors.GetWhite();
			Color			TextColor		= colors.GetColor(ForeColor);
			Color			InnerBox		= colors.GetBlack(); 
			Color			OuterBox		= colors.GetRed(); 				
			Color			SelectedOuterBox = colors.GetDustyGray(); 
			
			g.SmoothingMode = SmoothingMode.AntiAlias;
			
			// NewStyle hands the button body to GUIRender.LMSPaint; the branch below is the
			// classic drawing.
			if (GUIRender.NewStyle) GUIRender.LMSPaint(g,r, Enabled, m_bMouseOver, m_bMouseButtonDown);
			else
			{
				// An unfocused button gets a drop shadow. A focused one instead gets a coral fill
				// inflated by 2 px, which shows as a ring behind the border.
				if (!Focused)
				{
					GraphicsPath	shadow	= Draw.OutlinedRoundedRectangle(g, BackColor, BackColor, r, new Size(m_nButtonRadius, m_nButtonRadius));				
					new Shadow(shadow, Shadow.ShadowStyle.BottomRight) {Enabled=Enabled}.Render(g);
				}
			
				if(Focused)
				{
					Rectangle	innerRect = r;
					innerRect.Inflate(2,2);
					Draw.FillRoundedRectangle(g, RALVONOColor.CoralRed, innerRect, 
						new Size(m_nButtonRadius + 2, m_nButtonRadius + 2));				
				}
				float width = 1.0F;
			
				// A press uses the same border colour as hover but doubles the pen width.
				if (m_bMouseOver) BorderColor = RALVONOColor.RedBrown;
				if (m_bMouseButtonDown) 
				{
					BorderColor		= RALVONOColor.RedBrown;
					width			= 2;
				}
				g.SmoothingMode = SmoothingMode.AntiAlias;
				Draw.OutlinedRoundedRectangle(g, BorderColor, InnerColor, width, r,
					new Size(m_nButtonRadius, m_nButtonRadius));
						
				// This vertical line in the inner colour sits at the start of the indicator area
				// and rises 70% of the button height from the bottom.
				g.DrawLine(new Pen(InnerColor), 
					r.Right - m_nButtonRadius, r.Bottom, 
					r.Right - m_nButtonRadius, r.Bottom - Convert.ToInt32(r.Height * 0.7));
			}

			if (GUIRender.NewStyle)
			{
				g.DrawLine(new Pen(InnerColor), 
					r.Right - m_nButtonRadius, r.Bottom - 2, 
					r.Right - m_nButtonRadius, r.Bottom - Convert.ToInt32(r.Height * 0.7));
			}
			

			if (GUIRender.NewStyle) TextColor = RALVONOColor.TextColor; 
				
			System.Drawing.Brush TextBrush = new SolidBrush(TextColor);   
			
			// The caption area drops radius+5 px on the right, so the right-aligned text ends
			// before the dot. For Standard that leaves 130-25 = 105 px.
			RectangleF		rt = new RectangleF(r.X, r.Y, r.Width - (m_nButtonRadius + 5), r.Height);							
			StringFormat	sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Alignment = StringAlignment.Far;	
			sf.FormatFlags = StringFormatFlags.NoWrap;	//No Text wrap !!!

			SizeF nt = g.MeasureString(Text, Font);
			string caption = Text;
			// When the measured text is wider than the area, it is truncated to 2 px less than the
			// area width.
			if (rt.Width < nt.Width)
				caption = StringHelpers.TruncateString(Text, (int)(rt.Width - 2), g, Font);

			g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
			g.DrawString(caption, Font, TextBrush, rt, sf);


			// With Standard (radius 20) the dot is 10 px across, at dy = 2+(20-10)/2 = 7 and dx =
			// 132-20+5 = 117.
			int	dlen		= m_nButtonRadius / 2;			
			int	dy			= r.Y + (r.Height - dlen)/ 2;			
			int	dx			= r.Right - m_nButtonRadius + (m_nButtonRadius / 4);			
			using (SolidBrush InnerBoxBrush	= new SolidBrush(InnerBox))
			{
				g.FillEllipse(InnerBoxBrush, dx, dy, dlen, dlen);
			}
			
			// The inner fill is inset 1 px so the black ellipse shows as a rim. Any state other
			// than Checked, Indeterminate included, stays dusty gray.
			Color OuterBoxColor = SelectedOuterBox;
			if (CheckState == CheckState.Checked) 
				OuterBoxColor = GUIRender.NewStyle ? RALVONOColor.HotIntense : OuterBox;
			
			using (Brush OuterBoxBrush = new SolidBrush(OuterBoxColor))
			{
				g.FillEllipse(OuterBoxBrush, dx + 1, dy + 1, dlen - 2 , dlen - 2);						
			}
		}	

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown (e);
			if (e.Button == MouseButtons.Left) 
			{
				// Update paints immediately so the pressed look appears before the click is
				// processed further.
				m_bMouseButtonDown = true;
				Invalidate();
				Update();
			}
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{ 
			base.OnMouseUp (e);

			// Right-click shows the control's own RALVONOContextMenu at the cursor; the inherited
			// ContextMenu is hidden and always null.
			if (e.Button == MouseButtons .Right) 
				if (m_ContextMenu != null) m_ContextMenu.Show(this, new Point(e.X, e.Y));												
			
			if (e.Button == MouseButtons .Left)	
			{
				m_bMouseButtonDown = false;	
				Invalidate();
				Update();
			}			
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// Only the first move after entering sets the flag and repaints; later moves do
			// nothing until OnMouseLeave clears it.
			if (!m_bMouseOver) 
			{
				m_bMouseOver = true;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			if (m_bMouseOver) 
			{
				m_bMouseOver = false;
				Invalidate();
			}
		}


		private void SetStyleSettings()
		{
			switch (m_StateInfoSize)
			{
				case StateInfoSize.Standard :					
					m_nButtonSize	= new Size(m_nWidth, m_nSmallHeight);
					m_nButtonRadius	= m_nSmallHeight;
					// This assignment reaches the base Font setter, since the override only
					// changes the getter.
					Font			= FontHelper.GetUnivers57Font(8, FontStyle.Regular);
					break;
				case StateInfoSize.Large :
					m_nButtonSize	= new Size(m_nWidth, m_nLargeHeight);
					m_nButtonRadius	= m_nLargeHeight;					
					Font			= FontHelper.GetUnivers57Font(9, FontStyle.Bold);
					break;
			}
			// The extra 5 px match the inset of r in OnPaint, leaving margin for the shadow and
			// the focus ring.
			Size = new Size(m_nButtonSize.Width + 5, m_nButtonSize.Height + 5);						
		}


		#region CheckBox properties hide


		/// <summary>
		/// These new members only shadow the base ones: code typed as this class reads fixed
		/// values, while the CheckBox settings themselves are untouched.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable (false)]
		new public Appearance Appearance
		{
			get{return Appearance.Button;}
		}

		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public System.Drawing.Image BackgroundImage
		{
			get{return null;}
		}

		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public System.Drawing.ContentAlignment CheckAlign
		{
			get{return ContentAlignment.MiddleCenter;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable (false)]
		new public System.Windows.Forms.FlatStyle FlatStyle
		{
			get{return FlatStyle.Standard;}
		}

		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public System.Windows.Forms.ContextMenu ContextMenu
		{
			get{return null;}
		}
		#endregion

		#region StateInfoControl properties			

		[Category("Behavior"), Browsable(true),
		Description("Set the size and style of the state info control.")]
		public  StateInfoSize FixSize
		{
			get { return m_StateInfoSize; }
			// Every assignment, even of the same value, re-applies the preset and resets Size.
			set 
			{ 
				m_StateInfoSize = value;
				SetStyleSettings();
				Invalidate();
			}		
		}

		/// <summary>
		/// Gets or sets menu that appears when the user right-clicks the control.
		/// </summary> 	
		[ 
		Category ("Behavior"),
		Description("Gets or sets the RALVONOContextMenu associated with the control."),
		DefaultValue(""),
		Browsable(false)
		]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu; }
			set { m_ContextMenu = value;}
		}

		#endregion		
	}
}
