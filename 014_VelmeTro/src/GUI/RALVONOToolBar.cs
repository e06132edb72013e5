namespace VelmeTro.GUI

{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;

	using VelmeTro.SubControls;
	using VelmeTro.Collections;
	using VelmeTro.Drawing;
	using VelmeTro.General;


	/// <summary>
	/// A toolbar control containing buttons. These buttons rely on your implementation of an event
	/// handler and thus can be configured to perform without limit. It provides the ability to contain 
	/// graphical information e.g., a bitmap and text.
	/// </summary>

	[Designer(typeof(VelmeTro.SubControls.ToolBarControlDesigner))]
	[ToolboxBitmap(typeof(RALVONOToolBar), "RALVONOToolBar.bmp")]
	[ToolboxItem(true)]
	public class RALVONOToolBar : System.Windows.Forms.Control
	{
		/// <summary>
		/// Carries the pressed button to ButtonClick subscribers.
		/// </summary>
		public class ToolBarBtnClickEventArgs : EventArgs
		{
			public ToolBarBtn Button;
		}

		//Private Data
		private bool		m_bMouseButtonDown		= false;
		private ToolBarBtn	m_SelectedButton		= null;
		private ToolBarBtnCollection m_Buttons		= null;
		private ToolBarBtnSize		m_ButtonSize	= ToolBarBtnSize.Regular;

		private int		m_nRows				  = 2;
		private int		m_nColumns			  = 4;
		private int		m_nMaxColumnCount	  = 4;
		private int		m_nButtonRadius		  = 15;
		private int		m_nButtonWidth		  = 34;
		private int		m_nButtonHeight		  = 31;
		private bool	m_bDarkShadow		  = false;
		private RALVONOContextMenu m_ContextMenu	  = null;

		//Events
		[Browsable(true), Category("Behavior"),
		Description("Occurs whenever a button in the toolbar is clicked by the user.")]
		public event EventHandler ButtonClick;

		/// <summary>
		/// Custom Constructor
		/// </summary>
		public RALVONOToolBar() : base()
		{
			this.ResizeRedraw = true;
			// Double buffering and user painting avoid flicker from the layered shadow, frame and
			// highlight drawing.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint| ControlStyles.DoubleBuffer, true);
			// Must be set before BackColor is made Transparent, because Windows Forms rejects a
			// transparent back color otherwise.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
	
			m_Buttons	= new ToolBarBtnCollection();
			m_Buttons.Inserted += new CollectionWithEvents.CollectionChange(OnInsertedItem);
			m_Buttons.Removed += new CollectionWithEvents.CollectionChange(OnRemovedItem);
			m_Buttons.Removing += new CollectionWithEvents.CollectionChange(OnRemovingItem);
			m_Buttons.Cleared += new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);

			this.BackColor  = Color.Transparent;
			this.ForeColor  = RALVONOColor.White;
			// Gives the empty toolbar its initial grid size.
			CheckNewSize();
			
		}

		#region "Dispose/Clean Up"
		/// <summary>
		/// Clean Up any Resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			//Remove EventHandler
			if(disposing)
			{
				// Detaches from the collection so that later collection changes no longer reach a
				// disposed control.
				m_Buttons.Inserted -= new CollectionWithEvents.CollectionChange(OnInsertedItem);
				m_Buttons.Removed -= new CollectionWithEvents.CollectionChange(OnRemovedItem);
				m_Buttons.Removing -= new CollectionWithEvents.CollectionChange(OnRemovingItem);
				m_Buttons.Cleared -= new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);

				// Detaches from each button's events, which point back at this toolbar.
				foreach(ToolBarBtn btn in m_Buttons)
				{
					btn.Click -= new EventHandler(toolbarbtn_Click);
					btn.MouseDown -= new System.Windows.Forms.MouseEventHandler(toolbarbtn_MouseDown);
					btn.MouseUp -= new MouseEventHandler(toolbarbtn_MouseUp);
				}
			}
			
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// ButtonData Collection change was implemented
		/// </summary>
		/// <param name="index">The index of the item added to the collection</param>
		/// <param name="sender">The designated collection, e.g., the Buttons Collection</param>
		protected void OnInsertedItem(int index, object sender)
		{
			// A new button takes the toolbar's size so that every button has the same cell size.
			m_Buttons[index].BtnSize = this.ButtonSize;
			m_Buttons[index].Click	+= new EventHandler(toolbarbtn_Click);
			m_Buttons[index].MouseDown += new System.Windows.Forms.MouseEventHandler(toolbarbtn_MouseDown);
			m_Buttons[index].MouseUp += new System.Windows.Forms.MouseEventHandler(toolbarbtn_MouseUp);
			CheckNewSize();
			RecalculateButtons();
			ResizeToolBar();
		}

		/// <summary>
		/// ButtonData Collection change was implemented
		/// </summary>
		/// <param name="index">The index of the item removed from the collection</param>
		/// <param name="sender">The designated collection, e.g., the Buttons Collection</param>
		protected void OnRemovingItem(int index, object sender)
		{
			// Unhooks while the index still refers to the button being removed. Layout waits for
			// OnRemovedItem.
			m_Buttons[index].Click -= new EventHandler(toolbarbtn_Click);
			m_Buttons[index].MouseDown -= new System.Windows.Forms.MouseEventHandler(toolbarbtn_MouseDown);
			m_Buttons[index].MouseUp -= new MouseEventHandler(toolbarbtn_MouseUp);
		}

		/// <summary>
		/// ButtonData Collection change was implemented
		/// </summary>
		/// <param name="index">The index of the item removed from the collection</param>
		/// <param name="sender">The designated collection, e.g., the Buttons Collection</param>
		protected void OnRemovedItem(int index, object sender)
		{
			CheckNewSize();
			RecalculateButtons();
			ResizeToolBar();
		}

		/// <summary>
		/// ButtonData Collection change was implemented
		/// </summary>
		protected void OnClearedItems()
		{
			for(int i = Controls.Count - 1; i >= 0; i--)
			{
				ToolBarBtn btn = Controls[i] as ToolBarBtn;
				if(btn != null)
				{
					btn.Click -= new EventHandler(toolbarbtn_Click);
					btn.MouseDown -= new System.Windows.Forms.MouseEventHandler(toolbarbtn_MouseDown);
					btn.MouseUp -= new MouseEventHandler(toolbarbtn_MouseUp);
					btn.Parent = null;
				}
			}
			// With no buttons, CheckNewSize returns the control to its grid size.
			CheckNewSize();
			RecalculateButtons();
			Invalidate();
		}

		#region "Mouse Events"
		/// <summary>
		/// Handler for the Click Event of the ToolBar Button.
		/// </summary>
		/// <param name="sender">A reference for the Sender Object.</param>
		/// <param name="e">EventArgs.</param>
		private void toolbarbtn_Click(object sender, EventArgs e)
		{
			//Raise Event
			ToolBarBtn btn = (ToolBarBtn)sender;
			// Click reports only buttons with PermanentClick. Every button reports through
			// MouseUp.
			if(btn.PermanentClick)
			{
				SendButtonClickEvent(btn);
			}
		}

		/// <summary>
		/// Handler for the MouseDown Event of the ToolBar Button.
		/// </summary>
		/// <param name="sender">A reference for the Sender Object.</param>
		/// <param name="e">EventArgs.</param>
		private void toolbarbtn_MouseDown(object sender, MouseEventArgs e)
		{
			m_bMouseButtonDown = true;
			m_SelectedButton = (ToolBarBtn)sender;
			Invalidate();
		}
		
		/// <summary>
		/// Handler for the Mouse Up Event of the ToolBar Button.
		/// </summary>
		/// <param name="sender">A reference for the Sender Object.</param>
		/// <param name="e">EventArgs.</param>
		private void toolbarbtn_MouseUp(object sender, MouseEventArgs e)
		{
			// The selection is cleared first so that the repaint drops the highlight.
			m_bMouseButtonDown = false;
			m_SelectedButton = null;
			Invalidate();
			// Group states are settled before the event so that handlers see the final check
			// states.
			CheckTriStateButtons((ToolBarBtn)sender);
			SendButtonClickEvent((ToolBarBtn)sender);
		}
		#endregion

		/// <summary>
		/// Overriden OnPaint method for Custom Drawing.
		/// </summary>
		/// <param name="e">The paint event arguments.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			RALVONOColor		color		= new RALVONOColor(Enabled);	
			Graphics		g			= e.Graphics;
			// The frame is inset by 2 pixels, and its width and height are reduced by 5 to leave
			// room for the bottom-right shadow.
			Rectangle		ControlRect = new Rectangle(ClientRectangle.X+2,ClientRectangle.Y+2,ClientRectangle.Width-5,ClientRectangle.Height-5);
			GraphicsPath	path;
			Shadow			shadow;
			Color			blackblue;
			Color			white;

			g.SmoothingMode = SmoothingMode.AntiAlias;

			if (GUIRender.NewStyle)
			{
				GUIRender.RALVONOPaint(g, ControlRect);
			}
			else
			{
				// The back-color path only gives the shadow its shape, and the visible outline is
				// drawn after it.
				using (path	   = Draw.OutlinedRoundedRectangle(g, BackColor, BackColor, ControlRect, 
																new Size(m_nButtonRadius,m_nButtonRadius)))
				{
					using (shadow	   = new Shadow(path,Shadow.ShadowStyle.BottomRight))
					{
						shadow.Enabled = this.Enabled;
						if(DarkShadow)
							shadow.Render(g, Color.FromArgb(19, 19, 15), Color.FromArgb(10,10,8));
						else
							shadow.Render(g);
					}
				}

				blackblue			= color.GetBlackBlue();
				white				= color.GetWhite();
				g.SmoothingMode		= SmoothingMode.AntiAlias;
				Draw.OutlinedRoundedRectangle(g, blackblue, white, ControlRect, new Size(m_nButtonRadius,m_nButtonRadius),true);
			}

			if (!GUIRender.NewStyle)
			{
				// Vertical separators start after the first cell and step one cell plus 1 pixel,
				// matching where RecalculateButtons places the buttons.
				int nCurrentVPos	= 3 + m_nButtonWidth;
				int nCurrentHPos	= 3 + m_nButtonHeight;
				Pen penLine		= new Pen(color.GetAgateGray());
				g.SmoothingMode		= SmoothingMode.Default;
				for(int i=1;i<Columns;i++)
				{
					g.DrawLine(penLine, nCurrentVPos, 3, nCurrentVPos, ControlRect.Bottom-1);
					nCurrentVPos	= nCurrentVPos + m_nButtonWidth + 1;
				}
				for(int i=1;i<Rows;i++)
				{
					g.DrawLine(penLine, 3, nCurrentHPos, ControlRect.Right-1, nCurrentHPos);
					nCurrentHPos	= nCurrentHPos + m_nButtonHeight + 1;
				}
		
				//Draw Selection Rectangle
				if(m_bMouseButtonDown)
				{
					DrawSelection(g);
				}
			}

			if (!GUIRender.NewStyle)
			{
				foreach(ToolBarBtn toolbarbtn in m_Buttons)
				{
					// Buttons on the right end or bottom-right corner get a white 2-pixel rounded
					// edge drawn over the frame. This is a short vertical line, a 0–90° quarter
					// arc at the bottom-right, and the bottom line.
					if(toolbarbtn.GetBorder() == ToolBarBtnBorder.RightRound || toolbarbtn.GetBorder() == ToolBarBtnBorder.BottomRightRound)
					{
						int nX			= toolbarbtn.Location.X;
						int nY			= toolbarbtn.Location.Y;
						Pen roundPen	= new Pen(Color.White, 2.0f);
						Rectangle roundRect  = new Rectangle(nX, nY, toolbarbtn.Width-1, toolbarbtn.Height-1);
						g.SmoothingMode = SmoothingMode.Default;
						g.DrawLine(roundPen, roundRect.Right, roundRect.Bottom-m_nButtonRadius, roundRect.Right, roundRect.Bottom-(m_nButtonRadius/2));
						g.DrawArc(roundPen, roundRect.Right - m_nButtonRadius, roundRect.Bottom - m_nButtonRadius, m_nButtonRadius + 1, m_nButtonRadius + 1, 0, 90);
						g.DrawLine(roundPen, roundRect.Right - m_nButtonRadius/2, roundRect.Bottom, roundRect.Left, roundRect.Bottom);
					}
				}
			}
		}

		/// <summary>
		/// OnResize Override for consistent appearance of the toolbar.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// In resizable mode all automatic sizing and button layout are skipped, and the
			// control keeps whatever size it is given.
			if (GUIRender.Resizable)
				return;
			if(m_Buttons.Count > 0)
			{
				ResizeToolBar();
				RecalculateButtons();
			}
			else
			{
				// An empty toolbar always snaps back to the size of its configured grid.
				int nWidth    = (m_nColumns * m_nButtonWidth) + (m_nColumns - 1) + 6;
				int nHeight   = (m_nRows * m_nButtonHeight) + (m_nRows - 1) + 6;
				if(Size.Width != nWidth || Size.Height != nHeight)
				{
					Size = new Size(nWidth, nHeight);
				}
			}
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// The right-click menu is shown at the cursor in client coordinates. The inherited
			// ContextMenu always returns null, so only RALVONOContextMenu is used.
			if(e.Button == MouseButtons.Right)
				if(m_ContextMenu != null)
					m_ContextMenu.Show(this,new Point(e.X, e.Y));
		}

		/// <summary>
		/// Returns the Rectangle of a specified Button within the Collection.
		/// </summary>
		/// <param name="nIndex">The index within the container.</param>
		/// <returns>Rectangle of the specified Button.</returns>
		public Rectangle GetRectOfButton(int nIndex)
		{
			// An index out of range returns an empty rectangle instead of throwing.
			if(nIndex >= 0 && nIndex < m_Buttons.Count)
			{
				ToolBarBtn btn = m_Buttons[nIndex] as ToolBarBtn;
				return new Rectangle(btn.Location, btn.Size);
			}

			// Returned for any invalid index, including when the collection is empty.
			return new Rectangle(0,0,0,0);
		}

		#region "Helper-Functions"

		/// <summary>
		/// Draws the Selection Rectangle around the Selected Button.
		/// </summary>
		/// <param name="g">The Graphics Device Object</param>
		protected void DrawSelection(Graphics g)
		{
			// The highlight is drawn on the toolbar surface, 1 pixel outside the button. Rounded
			// fills are 1 pixel taller than the rectangle outline.
			if(m_SelectedButton != null)
			{
				int X			= m_SelectedButton.Location.X - 1;
				int Y			= m_SelectedButton.Location.Y - 1;
				Rectangle roundRect;
				switch (m_SelectedButton.GetBorder())
				{
					case ToolBarBtnBorder.Rectangle:
						//Draw Rectangle for selected Button
						Rectangle rect  = new Rectangle(X, Y , m_SelectedButton.Width + 1, m_SelectedButton.Height + 1);
						g.DrawRectangle(new Pen(RALVONOColor.White), rect);
						break;
					case ToolBarBtnBorder.Round:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode = SmoothingMode.Default;
						Draw.FillRoundedRectangle(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius));
						break;
					case ToolBarBtnBorder.TopRound:
						roundRect		  = new Rectangle(X, Y , m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode	  = SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.Top);
						break;
					case ToolBarBtnBorder.BottomRound:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode = SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.Bottom);
						break;
					case ToolBarBtnBorder.LeftRound:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode	= SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.Left);
						break;
					case ToolBarBtnBorder.RightRound:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode = SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.Right);
						break;
					case ToolBarBtnBorder.TopLeftRound:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode	= SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.TopLeft);
						break;
					case ToolBarBtnBorder.TopRightRound:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode = SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.TopRight);
						break;
					case ToolBarBtnBorder.BottomLeftRound:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode = SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.BottomLeft);
						break;
					case ToolBarBtnBorder.BottomRightRound:
						roundRect		= new Rectangle(X, Y, m_SelectedButton.Width + 1, m_SelectedButton.Height + 2);
						g.SmoothingMode = SmoothingMode.Default;
						Draw.SpecialFillRoundedRect(g, RALVONOColor.White, roundRect, new Size(m_nButtonRadius,m_nButtonRadius), RoundedCorner.BottomRight);
						break;
				}
			}
		}

		/// <summary>
		/// Checks the correct state of the tristate buttons which belong together.
		/// </summary>
		/// <param name="btn">reference of the performing button</param>
		protected void CheckTriStateButtons(ToolBarBtn btn)
		{
			// All TriStateButton-style buttons in the toolbar form a single group. Others are
			// unchecked only when the pressed button ends up checked, so unchecking it leaves the
			// rest unchanged.
			if(btn.Style == ToolBarBtnStyle.TriStateButton)
			{
				foreach(ToolBarBtn btnTemp in m_Buttons)
				{
					if(btnTemp.Style == ToolBarBtnStyle.TriStateButton)
						if(btn != btnTemp)
							if(btn.CheckState)
								btnTemp.CheckState = false;
				}
			}
		}


		protected void ResizeToolBar()
		{
			if (GUIRender.Resizable)
				return;
			int				CurrentWidth	= Size.Width;
			int				CurrentHeight	= Size.Height;
			int				nWidth			= 0;
			int				nHeignht		= 0;
			int				ButtonSizeX		= 0;
			int				ButtonSizeY		= 0;
			// Widths are summed as if every button sat in one row. Cell size is taken from the
			// last button, so this layout assumes all buttons share one size.
			foreach(ToolBarBtn btn in m_Buttons)
			{
				nWidth		+= btn.Size.Width + 1;
				nHeignht	+= btn.Size.Height + 1;
				ButtonSizeY = btn.Size.Height + 1;
				ButtonSizeX = btn.Size.Width + 1;
			}
			// Drops the separator counted after the last button.
			nWidth--;
			nHeignht--;

			//No Buttons
			if(nWidth <= 0)
				return;

			//Needed width is smaller than current width
			if(CurrentWidth > nWidth + 6)
			{
				Size = new Size(nWidth+6, ButtonSizeY+6);
				m_nRows		 = 1;
				m_nColumns	 = m_Buttons.Count;
			}

			//needed width is bigger than the current width -> recalculate
			if (CurrentWidth < nWidth + 6)
			{
				// Wraps into as many whole cells as fit the current width. For example, 9 Regular
				// buttons at width 145: 145 / 35 = 4 columns and 9 / 4 = 2 rows plus 1 for the
				// remainder, giving 3 rows and a size of 145 × 101. If the width cannot hold even
				// one cell, nothing changes.
				int ColumnCount  = CurrentWidth / ButtonSizeX;
				if(ColumnCount >= 1)
				{
					int RowCount	 = m_Buttons.Count / ColumnCount;
					int nRest		 = m_Buttons.Count % ColumnCount;
					if(nRest > 0)
						RowCount++;
					Size	= new Size((ButtonSizeX * ColumnCount)+5, (ButtonSizeY * RowCount)+5);
					m_nRows		 = RowCount;
					m_nColumns	 = ColumnCount;
				}
			}

			if(CurrentWidth == nWidth+6)
				if(CurrentHeight != ButtonSizeY+5)
				{
					Size = new Size(nWidth+6, ButtonSizeY+5);
					m_nRows		 = 1;
					m_nColumns	 = m_Buttons.Count;
				}

			if(CurrentHeight == nHeignht+6)
				if(CurrentWidth < ButtonSizeX+5)
				{
					Size = new Size(ButtonSizeX+4, nHeignht+5);
					m_nRows		 = m_Buttons.Count;
					m_nColumns	 = 1;
				}
		}

		/// <summary>
		/// Checks the new toolbars dimensions and resizes the tool.
		/// </summary>
		protected void CheckNewSize()
		{
			if (GUIRender.Resizable)
				return;
			// Each cell is one button plus a 1-pixel separator, with a 3-pixel margin on each
			// side. For Regular size with 4 columns and 2 rows: 4*34 + 3 + 6 = 145 wide and 2*31 +
			// 1 + 6 = 69 high.
			int				nWidth			  = (m_nColumns * m_nButtonWidth) + (m_nColumns - 1) + 6;
			int				nHeight			  = (m_nRows * m_nButtonHeight) + (m_nRows - 1) + 6;

			if(m_Buttons.Count == 0)
			{
				if(Size.Width != nWidth || Size.Height != nHeight)
					Size = new Size(nWidth, nHeight);
			}
			else
			{
				// Integer division, so the value is below 1 only when there are fewer cells than
				// buttons. For example, 2 rows × 4 columns = 8 cells with 9 buttons gives 8 / 9 =
				// 0, and the grid grows. Each call adds one column or one row, which keeps up
				// because inserts arrive one button at a time.
				double nRest	   =  (m_nRows * m_nColumns) / m_Buttons.Count;
				//Not enough cells for all buttons --> recalculate size
				if(nRest < 1)
				{
					// Columns are added until MaxColumnCount is reached, and only after that are
					// rows added.
					if(m_nColumns >= m_nMaxColumnCount)
					{
						int RowCount	 = m_nRows + 1;	
						nHeight			= (RowCount * m_nButtonHeight) + (RowCount - 1) + 6;
						if(Size.Width != nWidth || Size.Height != nHeight)
							Size = new Size(nWidth, nHeight);
						m_nRows		 = RowCount;
					}
					else
					{
						int ColumnCount  = m_nColumns + 1;
						nWidth			 = (ColumnCount * m_nButtonWidth) + (ColumnCount - 1) + 6;
						if(Size.Width != nWidth || Size.Height != nHeight)
							Size = new Size(nWidth, nHeight);
						m_nColumns	 = ColumnCount;
					}
				}				
				else
				{
					if(Size.Width != nWidth || Size.Height != nHeight)
						Size = new Size(nWidth, nHeight);
				}
			}
		}

		/// <summary>
		/// Recalculates the adjoining and borders of two buttons.
		/// </summary>
		protected void RecalculateButtons()
		{
			if (GUIRender.Resizable)
				return;

			int				x				= 3;
			int				y				= 3;
			int				nRow			= 0;
			int				nCol			= 0;
			foreach(ToolBarBtn btn in m_Buttons)
			{
				btn.Parent		   = this;
				btn.Location	   = new Point(x, y);
				// Borders depend on m_nRows and m_nColumns, so those must be updated before this
				// loop runs.
				btn.SetButtonBorder(GetButtonBorder(nRow, nCol));
				x +=  btn.Size.Width + 1;
				nCol++;
				// Starts a new row once the next x would pass the inner right edge, so the
				// wrapping follows the current Size rather than m_nColumns.
				if(x > (Size.Width - 6))
				{
					x	= 3;
					y  += btn.Size.Height + 1;
					nCol = 0;
					nRow++;
				}
			}
		}

		/// <summary>
		/// Calculates the special border for a specified button depending on the total row count.
		/// </summary>
		/// <param name="nRow">The current row in the toolbar.</param>
		/// <param name="nCol">The current column in the toolbar</param>
		/// <returns>The border style of the button at the given position.</returns>
		protected ToolBarBtnBorder GetButtonBorder(int nRow, int nCol)
		{
			// Later checks override earlier ones, so a corner style wins over an edge style.
			// Styles follow m_nRows and m_nColumns, not the button count, so in a partly filled
			// last row no button gets BottomRightRound. With 2 × 4, the button at row 1, column 3
			// gets BottomRightRound.
			ToolBarBtnBorder Border	= ToolBarBtnBorder.Rectangle;

			if(m_nRows == 1  && m_nColumns  == 1)
				Border =  ToolBarBtnBorder.Round;

			if(m_nRows > 1 && m_nColumns == 1)
			{
				if(nRow == 0 && nCol == 0)
					Border		= ToolBarBtnBorder.TopRound;
				if(nRow == m_nRows -1 && nCol == 0)
					Border		= ToolBarBtnBorder.BottomRound;
			}

			if(m_nRows == 1 && m_nColumns > 1)
			{
				if(nRow == 0 && nCol == 0)
					Border		= ToolBarBtnBorder.LeftRound;
				if(nRow == 0 && nCol == m_nColumns - 1)
					Border		= ToolBarBtnBorder.RightRound;
			}

			if(m_nRows > 1 && m_nColumns > 1)
			{
				if(nRow == 0 && nCol == 0)
					Border		= ToolBarBtnBorder.TopLeftRound;
				if(nRow == 0 && nCol == m_nColumns - 1)
					Border		= ToolBarBtnBorder.TopRightRound;
				if(nRow == m_nRows -1 && nCol == 0)
					Border		= ToolBarBtnBorder.BottomLeftRound;
				if(nRow == m_nRows - 1 && nCol == m_nColumns - 1)
					Border		= ToolBarBtnBorder.BottomRightRound;
			}

			return Border;
	
		}

		/// <summary>
		/// Sends the button click event and gives the clicked button as a parameter.
		/// </summary>
		/// <param name="btn">Button Send out from Click Event</param>
		protected void SendButtonClickEvent(ToolBarBtn btn)
		{
			if(ButtonClick != null)
			{
				ToolBarBtnClickEventArgs arg = new ToolBarBtnClickEventArgs();
				arg.Button = btn;
				// The event is declared as EventHandler, so subscribers must cast e to
				// ToolBarBtnClickEventArgs to get the button.
				ButtonClick(this, arg);
			}
		}

		/// <summary>
		/// Sets style specific dimensions of the toolbar and the toolbar buttons.
		/// </summary>
		private void SetStyleSettings()
		{
			// Widths, heights and radii used by the size formulas and by drawing. Any other enum
			// value keeps the previous dimensions.
			switch(m_ButtonSize)
			{
				case	ToolBarBtnSize.Small:
					m_nButtonWidth		= 18;
					m_nButtonHeight		= 16;
					m_nButtonRadius		= 5;
					break;
				case	ToolBarBtnSize.Regular:
					m_nButtonWidth		= 34;
					m_nButtonHeight		= 31;
					m_nButtonRadius		= 15;
					break;
				case	ToolBarBtnSize.Middle:
					m_nButtonWidth		= 25;
					m_nButtonHeight		= 24;
					m_nButtonRadius		= 12;
					break;
			}
			foreach(ToolBarBtn btn in m_Buttons)
			{
				btn.BtnSize = m_ButtonSize;
			}
		}
		#endregion

		#region "Properties"

		/// <summary>
		/// Always 1000
		/// </summary>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int TabIndex
		{
			// Fixed value. There is no setter, so the designer cannot change it.
			get { return 1000; }
		}

		/// <summary>
		/// Always false
		/// </summary>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool TabStop
		{
			get { return false; }
		}

		/// <summary>
		/// Always NULL
		/// </summary>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ContextMenu ContextMenu
		{
			get { return null; }
		}

		/// <summary>
		/// The collection holding the Buttons added to the ToolBar.
		/// </summary>
		[Browsable(true), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("The collection of toolbar buttons that make up this toolbar.")]
		public ToolBarBtnCollection Buttons
		{
			get { return m_Buttons; }
			set
			{
				// The collection handlers move to the new collection. The handlers attached to
				// buttons on insert stay with the previous buttons.
				m_Buttons.Inserted -= new CollectionWithEvents.CollectionChange(OnInsertedItem);
				m_Buttons.Removed -= new CollectionWithEvents.CollectionChange(OnRemovedItem);
				m_Buttons.Removing -= new CollectionWithEvents.CollectionChange(OnRemovingItem);
				m_Buttons.Cleared -= new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);
				m_Buttons = value;
				m_Buttons.Inserted += new CollectionWithEvents.CollectionChange(OnInsertedItem);
				m_Buttons.Removed += new CollectionWithEvents.CollectionChange(OnRemovedItem);
				m_Buttons.Removing += new CollectionWithEvents.CollectionChange(OnRemovingItem);
				m_Buttons.Cleared += new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);
				CheckNewSize();
				RecalculateButtons();
				Invalidate();
			}
		}

		/// <summary>
		/// Number of Rows.
		/// </summary>
		[Browsable(true), Category("Behavior"), 
		Description("The number of rows which contain the buttons.")]
		public int Rows
		{
			get { return m_nRows; }
			set 
			{ 
				if(m_nRows != value)
				{
					m_nRows = value; 
					CheckNewSize();
					RecalculateButtons();
					Invalidate();
				}
			}
		}
		/// <summary>
		/// the maximum number of columns will be restricted to the given value
		/// </summary>
		[Browsable(true), Category("Behavior"), 
		Description("The maximum number of columns will be restricted to the given value.")]
		public int MaxColumnCount
		{
			get { return m_nMaxColumnCount; }
			set 
			{ 
				if(m_nMaxColumnCount != value)
				{
					m_nMaxColumnCount = value; 
					CheckNewSize();
					RecalculateButtons();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Number of Columns.
		/// </summary>
		[Browsable(true), Category("Behavior"), 
		Description("The number of columns which contain the buttons.")]
		public int Columns
		{
			get { return m_nColumns; }
			set 
			{ 
				if(m_nColumns != value)
				{
					m_nColumns = value; 
					CheckNewSize();		
					RecalculateButtons();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// True or False if it is with dark shadow or not.
		/// </summary>
		[Browsable(true), Category("Behavior"), 
		Description("Allows the shadow of the control or not.")]
		public bool DarkShadow
		{
			get{ return m_bDarkShadow; }
			set 
			{
				m_bDarkShadow = value;
				Invalidate();
				// Forces an immediate repaint instead of waiting for the next paint message.
				Update();
			}
		}

		/// <summary>
		/// The dimensions of the buttons size.
		/// </summary>
		[Browsable(true), Category("Behavior"), 
		Description("The number of columns which contain the buttons.")]
		public ToolBarBtnSize ButtonSize
		{
			get { return m_ButtonSize; }
			set 
			{
				if(m_ButtonSize != value)
				{
					m_ButtonSize = value; 
					// The dimensions must be updated before CheckNewSize, because the size
					// formulas read them.
					SetStyleSettings();
					CheckNewSize();	
					RecalculateButtons();
					Invalidate();
				}
			}
		}

		[
		   Browsable(false),
		   Category("Behavior"),
		   DefaultValue(""),
		   Description("Gets or sets the RALVONOContextMenu associated with the control.")
		]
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

		#endregion
	
	}
}
