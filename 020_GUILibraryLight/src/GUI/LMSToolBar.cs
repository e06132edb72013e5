/*
 * A WinForms control that lays out a collection of toolbar buttons in a grid, sizes itself to fit
 * them, and paints a rounded, shadowed frame with separator lines. The button collection raises
 * insert, removing, removed and clear notifications. The handlers hook each button's mouse events
 * and then run CheckNewSize (grows the row or column count by one step), RecalculateButtons
 * (positions the buttons and gives corner buttons rounded borders) and ResizeToolBar (fits the
 * control size to the buttons). A button's MouseDown marks it for a highlight during painting. Its
 * MouseUp clears that mark, updates tri-state siblings and raises ButtonClick. While
 * GUIRender.Resizable is true the layout methods return at once, and while GUIRender.NewStyle is
 * true GUIRender.LMSPaint does all the painting.
 */
namespace VelmeTro.GUI
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	
	//===========================================================================================
	/// <summary>
	/// This is the main control for the toolbar.
	/// </summary>
	//===========================================================================================
	[ToolboxBitmap(typeof(LMSToolBar), "LMSToolBar.bmp")]
	[ToolboxItem(true)]
	public class LMSToolBar : System.Windows.Forms.Control
	{
		//===========================================================================================
		#region Event Stuff

		public class ToolBarBtnClickEventArgs : System.EventArgs
		{
			/// <summary>
			/// The button that raised the click. ButtonClick is declared as a plain EventHandler,
			/// so subscribers must cast the EventArgs to this type to reach the field.
			/// </summary>
			public SubControls.ToolBarBtn Button;
		}

		//===========================================================================================

		private System.EventHandler m_ButtonClick;

		//===========================================================================================

		[Browsable(true)]
		[Category("Behavior")]
		[Description("Occurs whenever a button in the toolbar is clicked by the user.")]
		public event System.EventHandler ButtonClick
		{
			// Synchronized on an instance accessor locks the toolbar instance, so adding and
			// removing handlers are serialized per toolbar.
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add { m_ButtonClick += value; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove { m_ButtonClick -= value; }
		}
		#endregion	
		//===========================================================================================
		#region Member Vars
	
		private int											m_nRows = 2;
		/// <summary>
		/// Grid size in cells. CheckNewSize turns it into pixels as count * button size + one pixel
		/// per gap + 6; with the defaults 4 columns and 2 rows that is 4*34+3+6 = 145 wide and
		/// 2*31+1+6 = 69 high.
		/// </summary>
		private int											m_nColumns = 4;
		/// <summary>
		/// Only CheckNewSize consults this cap. ResizeToolBar may set m_nColumns above it, for
		/// example to the full button count when everything fits in one row.
		/// </summary>
		private int											m_nMaxColumnCount = 4;
		/// <summary>
		/// These defaults equal the Regular preset in SetStyleSettings. The radius also shapes the
		/// frame corners and the selection highlight.
		/// </summary>
		private int											m_nButtonRadius = 15;
		private int											m_nButtonWidth = 34;
		private int											m_nButtonHeight = 31;
		/// <summary>
		/// Set between a button's MouseDown and MouseUp. OnPaint draws the selection highlight only
		/// while it is true.
		/// </summary>
		private bool										m_bMouseButtonDown = false;

		/// <summary>
		/// The button under a pressed mouse. It is null whenever no button is held down, and
		/// DrawSelection then draws nothing.
		/// </summary>
		private SubControls.ToolBarBtn							m_SelectedButton;

		private VelmeTro.Collections.ToolBarBtnCollection m_Buttons;
		/// <summary>
		/// Pushed into each button as it is inserted and into all buttons when ButtonSize changes.
		/// </summary>
		private SubControls.ToolBarBtnSize						m_ButtonSize = SubControls.ToolBarBtnSize.Regular;		
		private bool											m_bDarkShadow = false;


		/// <summary>
		/// Shown by OnMouseUp on a right click. It stays null until assigned through the
		/// RALVONOContextMenu property.
		/// </summary>
		private RALVONOContextMenu									m_ContextMenu;
		#endregion	
		//===========================================================================================
		#region Constructor and Destructor

		//===========================================================================================
		/// <summary>
		/// Default Constructor
		/// </summary>
		//===========================================================================================
		public LMSToolBar()
		{
			// ResizeRedraw repaints the whole control on every size change, which the frame and
			// grid lines need because they depend on the client size.
			this.ResizeRedraw = true;
			SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// This style must be set before BackColor is assigned Color.Transparent below;
			// WinForms rejects a transparent back color without it.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);


			// The collection is created and hooked here; the Buttons setter later moves these four
			// subscriptions to a replacement collection.
			m_Buttons = new VelmeTro.Collections.ToolBarBtnCollection();

			m_Buttons.Inserted += new  VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnInsertedItem);
			m_Buttons.Removed += new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovedItem);
			m_Buttons.Removing += new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovingItem);
			m_Buttons.Cleared += new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);


			this.BackColor = Color.Transparent;
			this.ForeColor = General.RALVONOColor.White;

			// With no buttons yet, this sets the default 145 x 69 size computed from the 2 x 4
			// grid.
			CheckNewSize();
		}
		//===========================================================================================
		/// <summary>
		/// Dispose() method
		/// </summary>
		/// <param name %quot;disposing%quot;></param>
		//===========================================================================================
		protected override void Dispose( bool disposing )
		{
			// The collection and button subscriptions are removed only when disposing explicitly,
			// not during finalization.
			if( disposing )
			{
				m_Buttons.Inserted -= new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnInsertedItem);
				m_Buttons.Removed -= new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovedItem);
				m_Buttons.Removing -= new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovingItem);
				m_Buttons.Cleared -= new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);

				// Only buttons still in the collection are unhooked here; buttons removed earlier
				// were unhooked by OnRemovingItem.
				foreach (SubControls.ToolBarBtn btn in m_Buttons)
				{
					btn.Click -= new System.EventHandler(toolbarbtn_Click);
					btn.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseDown);
					btn.MouseUp-= new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseUp);
				}
			}
			base.Dispose( disposing );
		}
		#endregion	
		//===========================================================================================
		#region Event Handling

		//===========================================================================================
		protected void OnInsertedItem(int index, object sender)
		{
			// The index refers to the newly inserted item. The size preset is applied before the
			// layout passes so that they measure the button at its final size.
			SubControls.ToolBarBtn btn =(SubControls.ToolBarBtn) m_Buttons[index];
			btn.BtnSize = this.ButtonSize;
			btn.Click += new System.EventHandler(toolbarbtn_Click);
			btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseDown);
			btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseUp);

			// Order matters: CheckNewSize may add a column or row, RecalculateButtons places the
			// buttons for the current size, and ResizeToolBar then fits the control to the button
			// dimensions.
			CheckNewSize();
			RecalculateButtons();
			ResizeToolBar();

		}
		//===========================================================================================
		protected void OnRemovingItem(int index, object sender )
		{						
			// Runs while the item is still in the collection, so the index is valid for unhooking;
			// the relayout waits for OnRemovedItem.
			SubControls.ToolBarBtn btn =(SubControls.ToolBarBtn) m_Buttons[index];
			btn.Click-= new System.EventHandler(toolbarbtn_Click);
			btn.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseDown);
			btn.MouseUp-= new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseUp);
		}
		//===========================================================================================
		protected void OnRemovedItem(int index, object sender )
		{
			CheckNewSize();
			RecalculateButtons();
			ResizeToolBar();
		}
		//===========================================================================================
		protected void OnClearedItems()
		{
			// Walks the child controls rather than the collection, and goes backwards because
			// setting Parent to null removes the button from Controls and shifts the later
			// indices.
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				SubControls.ToolBarBtn btn = Controls[i] as SubControls.ToolBarBtn;
				if (btn != null)
				{
					btn.Click -= new System.EventHandler(toolbarbtn_Click);
					btn.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseDown);
					btn.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.toolbarbtn_MouseUp);
					btn.Parent = null;
				}
			}
			// Unlike insert and remove, ResizeToolBar is not called here; the grid-based size from
			// CheckNewSize stands and Invalidate repaints it.
			CheckNewSize();
			RecalculateButtons();
			Invalidate();
		}
		//===========================================================================================
		private void toolbarbtn_Click(object sender, System.EventArgs e)
		{
			SubControls.ToolBarBtn btn =(SubControls.ToolBarBtn) sender;

			// Click only forwards buttons flagged PermanentClick. For those, this event comes in
			// addition to the one toolbarbtn_MouseUp raises for every button release.
			if(btn.PermanentClick)
			{
				SendButtonClickEvent(btn);
			}
		}
		//===========================================================================================
		private void toolbarbtn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Records the pressed button and repaints so OnPaint can call DrawSelection for it.
			m_bMouseButtonDown = true;
			m_SelectedButton =(SubControls.ToolBarBtn)sender;
			this.Invalidate();
		}
		//===========================================================================================
		private void toolbarbtn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The selection is cleared before anything else so the repaint drops the highlight.
			m_bMouseButtonDown = false;
			m_SelectedButton = null;
			Invalidate();
			
			// Tri-state siblings are updated before ButtonClick is raised, so subscribers already
			// see the final check states.
			CheckTriStateButtons((SubControls.ToolBarBtn)sender);
			SendButtonClickEvent((SubControls.ToolBarBtn)sender);
		}
		#endregion	
		//===========================================================================================
		#region Drawing Methods
		
		//===========================================================================================
		/// <summary>
		/// Repainting the button
		/// </summary>
		//===========================================================================================
		protected override void OnPaint( PaintEventArgs e )
		{
			// The palette object is built from the Enabled state, so a disabled toolbar paints
			// with its disabled colors.
			General.RALVONOColor RALVONOColor = new General.RALVONOColor(this.Enabled);
			System.Drawing.Graphics g = e.Graphics;
			// Frame rectangle inset 2 px on the left and top and shrunk by 5; for the default 145
			// x 69 control it is (2, 2, 140, 64), so its right edge is 142 and its bottom 66.
			System.Drawing.Rectangle rect = new Rectangle(this.ClientRectangle.X + 2, this.ClientRectangle.Y + 2,
											this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 5);
			g.SmoothingMode = SmoothingMode.AntiAlias;

			if (GUIRender.NewStyle)
			{
				GUIRender.LMSPaint(g, rect);
			}
			else
			{

				// Draw the groupbar
				using (System.Drawing.Drawing2D.GraphicsPath path = VelmeTro.Drawing.Draw.OutlinedRoundedRectangle(g,
																	this.BackColor,
																	this.BackColor,
																	rect,
																	new Size(m_nButtonRadius, m_nButtonRadius)))
				{
					// The shadow follows the rounded path just filled in BackColor. DarkShadow
					// swaps the default shadow colors for two explicit dark ones.
					using (VelmeTro.Drawing.Shadow s = new VelmeTro.Drawing.Shadow(path, VelmeTro.Drawing.Shadow.ShadowStyle.BottomRight))
					{
						s.Enabled = Enabled;
						if (m_bDarkShadow)
						{
							s.Render(g, Color.FromArgb(19, 19, 15), Color.FromArgb(10, 10, 8));
						}
						else
						{
							s.Render(g);
						}
					}
				}

				// The outline is drawn with two colors: dark black-blue and white, named for the
				// lower-left and upper-right corners.
				Color LowerLeft = RALVONOColor.GetBlackBlue();
				Color UpperRight = RALVONOColor.GetWhite();

				g.SmoothingMode = SmoothingMode.AntiAlias;
				VelmeTro.Drawing.Draw.OutlinedRoundedRectangle(g, LowerLeft, UpperRight, rect, new Size(m_nButtonRadius, m_nButtonRadius), true);



				{
					// Draw the column splits
					int xLoc = 3 + m_nButtonWidth;

					// Draw the row splits
					int yLoc = 3 + m_nButtonHeight;

					// Draw the colum splits
					Pen p = new Pen(RALVONOColor.GetAgateGray());
					// Antialiasing is switched off so the one-pixel separators stay sharp.
					g.SmoothingMode = SmoothingMode.Default;
					// The separators fall in the 1 px gaps between buttons. With width 34 the
					// buttons start at 3, 38, 73 and 108, and the lines are drawn at x = 37, 72
					// and 107, giving Columns - 1 lines.
					for (int nIndex = 1 ; nIndex < this.Columns ; nIndex++)
					{
						// Each separator runs from y = 3 down to one pixel above the frame's
						// bottom edge.
						g.DrawLine(p, xLoc, 3, xLoc, rect.Bottom - 1);
						xLoc += m_nButtonWidth + 1;
					}

					// Draw the row splits
					for (int nIndex = 1 ; nIndex < this.Rows ; nIndex++)
					{
						// Row separators work the same way vertically: the first is at y = 3 + 31
						// = 34 for regular buttons.
						g.DrawLine(p, 3, yLoc, rect.Right - 1,  yLoc);
						yLoc += m_nButtonHeight + 1;
					}

					// The highlight is painted after the grid lines so it covers them around the
					// pressed button.
					if (m_bMouseButtonDown)
					{
						DrawSelection(g);
					}
				}

				// Tweak the buttons border on the rounded corners
				foreach (SubControls.ToolBarBtn btn in m_Buttons )
				{
					// Buttons whose bottom-right corner is rounded get a 2 px white edge redrawn
					// along their right side, corner and bottom so the rounded corner matches the
					// frame.
					if (btn.GetBorder() == SubControls.ToolBarBtnBorder.RightRound
						|| btn.GetBorder() == SubControls.ToolBarBtnBorder.BottomRightRound)
					{
                        int x = btn.Location.X;
                        int y = btn.Location.Y;
                        Rectangle rectTemp = new Rectangle(x, y, btn.Width - 1, btn.Height - 1);
						Pen p = new Pen(Color.White, 2F);
						g.SmoothingMode = SmoothingMode.Default;
						g.DrawLine(p, rectTemp.Right, rectTemp.Bottom - m_nButtonRadius, rectTemp.Right, rectTemp.Bottom - (m_nButtonRadius / 2));
						// A quarter arc from 0 to 90 degrees in a box of radius + 1 anchored at
						// the button's bottom-right, joining the vertical line above with the
						// horizontal line below.
						g.DrawArc(p, rectTemp.Right - m_nButtonRadius, rectTemp.Bottom - m_nButtonRadius, m_nButtonRadius + 1, m_nButtonRadius + 1, 0, 90);
						g.DrawLine(p, rectTemp.Right - (m_nButtonRadius / 2), rectTemp.Bottom, rectTemp.Left, rectTemp.Bottom);
					}
				}
			}
		}
		
		//===========================================================================================
		/// <summary>
		/// Resizing the form
		/// </summary>
		/// <param name %quot;e%quot;></param>
		//===========================================================================================
		protected override void OnResize(System.EventArgs e)
		{
			// The base runs first so Resize subscribers are notified even when the layout below is
			// skipped.
			base.OnResize (e);

			if (GUIRender.Resizable)
			{
				return;
			}

			if (m_Buttons.Count > 0)
			{
				// On resize the size is fitted first and the buttons are placed afterwards, the
				// reverse of the insert order.
				ResizeToolBar();
				RecalculateButtons();
			}
			else
			{
				// Same grid formula as CheckNewSize. Assigning Size re-enters OnResize; the nested
				// pass computes the same size, finds it equal and stops.
				int nWidth = (m_nColumns * m_nButtonWidth) + (m_nColumns - 1) + 6;
				int nHeight = (m_nRows * m_nButtonHeight) + (m_nRows - 1) + 6;

				if (Size.Width != nWidth || Size.Height != nHeight)
				{
					Size = new Size(nWidth, nHeight);
				}
			}
		}
		//===========================================================================================
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The base handler runs first so MouseUp subscribers see every button, not only right
			// clicks.
			base.OnMouseUp (e);

			// if m_ContextMenu is null this would throw an exception without check
			if(e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				// The menu opens at the click point, given in this control's client coordinates.
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}
		}
		
		//===========================================================================================
		public Rectangle GetRectOfButton(int nIndex)
		{
			// An index out of range returns an empty rectangle instead of throwing.
			if (nIndex < 0 || nIndex >= m_Buttons.Count)
			{
				return new Rectangle(0, 0, 0, 0);
			}

			SubControls.ToolBarBtn btn  = m_Buttons[nIndex];

			// Buttons are parented to this control in RecalculateButtons, so the result is in
			// toolbar client coordinates.
			return new Rectangle(btn.Location, btn.Size);
		}

		//===========================================================================================
		/// <summary>
		/// Draws the button selection.
		/// </summary>
		/// <param name %quot;g%quot;>Graphics abject</param>
		//===========================================================================================
		protected void DrawSelection(Graphics g)
		{
			if (m_SelectedButton != null)
			{
				// The highlight starts one pixel above and left of the button so it covers the
				// separator next to it.
				int nX = m_SelectedButton.Location.X - 1;
                int nY = m_SelectedButton.Location.Y - 1;
                switch (m_SelectedButton.GetBorder())
                {
                    // Border kinds not listed below draw no highlight.
                    default: 
                        {
                            return;
                        }
                    // A plain rectangular button gets only a white outline one pixel larger than
                    // the button; the rounded kinds below are filled instead.
                    case SubControls.ToolBarBtnBorder.Rectangle:
                        {
                            Rectangle rectTemp = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 1));
                            g.DrawRectangle(new Pen(General.RALVONOColor.White), rectTemp);
                            break;
                        }
                    // The rounded kinds are filled two pixels taller than the button. Only the
                    // corners named by the border are rounded, matching the frame corner the
                    // button sits in.
                    case SubControls.ToolBarBtnBorder.Round:
                        {
                            Rectangle rect1 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.FillRoundedRectangle(g, General.RALVONOColor.White, rect1, new Size(m_nButtonRadius, m_nButtonRadius));
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.TopRound:
                        {
                            Rectangle rect2 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect2, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.Top);
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.BottomRound:
                        {
                            Rectangle rect3 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect3, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.Bottom);
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.LeftRound:
                        {
                            Rectangle rect4 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect4, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.Left);
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.RightRound:
                        {
                            Rectangle rect5 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect5, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.Right);
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.TopLeftRound:
                        {
                            Rectangle rect6 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect6, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.TopLeft);
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.TopRightRound:
                        {
                            Rectangle rect7 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect7, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.TopRight);
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.BottomLeftRound:
                        {
                            Rectangle rect8 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect8, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.BottomLeft);
                            break;
                        }
                    case SubControls.ToolBarBtnBorder.BottomRightRound:
                        {
                            Rectangle rect9 = new Rectangle(nX, nY, (m_SelectedButton.Width + 1), (m_SelectedButton.Height + 2));
                            g.SmoothingMode = SmoothingMode.Default;
                            VelmeTro.Drawing.Draw.SpecialFillRoundedRect(g, General.RALVONOColor.White, rect9, new Size(m_nButtonRadius, m_nButtonRadius), RoundedCorner.BottomRight);
                            break;
                        }
                }
			}
		}
		#endregion	
		//===========================================================================================
		#region Private Methods

		//===========================================================================================
		protected void CheckTriStateButtons(SubControls.ToolBarBtn btn)
		{
			// Gives tri-state buttons radio-like behavior. When the released button is tri-state
			// and checked, every other tri-state button is unchecked; releasing an unchecked one
			// changes nothing.
			if(btn.Style == SubControls.ToolBarBtnStyle.TriStateButton)
			{
				foreach (SubControls.ToolBarBtn tbb in m_Buttons)
				{
					if(tbb.Style == SubControls.ToolBarBtnStyle.TriStateButton)
					{
						if(btn != tbb && btn.CheckState == true)
						{
							tbb.CheckState = false;
						}
					}
				}
			}
		}
		//===========================================================================================
		/// <summary>
		/// This is the main procedure which resizes the toolbar on resize event
		/// </summary>
		//===========================================================================================
		protected void ResizeToolBar()
		{
			// Sizes the control from the buttons' actual sizes, unlike CheckNewSize, which uses
			// the size preset and the grid counts.
			if (GUIRender.Resizable)
			{
				return;
			}

			// Current
			int currentX = Size.Width;
			// cWidth and cHeight add up every button plus a 1 px gap, and the decrement below
			// removes the trailing gap. bWidth and bHeight come from the last button, gap
			// included.
			int currentY = Size.Height;

			// Complete width
			int cWidth = 0;
			int cHeight = 0;

			// 1 Button
			int bHeight = 0;
			int bWidth = 0;

			foreach (SubControls.ToolBarBtn btn in m_Buttons)
			{
				cWidth += btn.Size.Width + 1;
				cHeight += btn.Size.Height + 1;

				bHeight = btn.Size.Height + 1;
				bWidth = btn.Size.Width + 1;
			}

			cWidth--;
			cHeight--;

			// With no buttons both sums end at -1, so nothing is resized.
			if (cWidth <= 0)
			{
				return;
			}

			// IF width is bigger than the maximum width there
			// there fore just use one Row
			if (currentX  > cWidth + 6)
			{
				Size = new Size(cWidth + 6, bHeight + 6);
				m_nRows = 1;
				m_nColumns = this.Buttons.Count ;
			}

			// Normal bigger as one Row needed
			else if (currentX  < cWidth + 6)
			{
				// How many buttons can be placed in one Row
				int nCol = currentX  / bWidth;

				// If the control is narrower than one button, nCol is 0 and the size is left as
				// is, which also avoids dividing by zero.
				if (nCol >= 1)
				{
					// Calc complete rows
					int nRow  = this.Buttons.Count  / nCol;

					// Calc the remaining buttons
					int nRemain = this.Buttons.Count  % nCol;

					// Add Remaining
					if (nRemain > 0)
					{
						nRow++;
					}

					Size = new Size((bWidth * nCol) + 5, (bHeight * nRow) + 5);
					m_nRows = nRow;
					m_nColumns = nCol;
				}
			}

				// Optimal width in one Row
			else if (currentX  == cWidth + 6 )
			{
				// At exactly one-row width only the height is corrected, here to bHeight + 5.
				if (currentY != bHeight + 5)
				{
					Size = new Size(cWidth + 6, bHeight + 5);
					m_nRows = 1;
					m_nColumns = this.Buttons.Count ;
				}
			}

			// Optimal Mode for one Column
			if (currentY == cHeight + 6)
			{
				if (currentX < bWidth + 5)
				{
					Size = new Size(bWidth + 4, cHeight + 5);
					m_nRows = this.Buttons.Count ;
					m_nColumns = 1;
				}
			}
		}
		//===========================================================================================
		/// <summary>
		/// This procedure checks if the tollbar should change it´s dimension dependig
		/// on the rows and cols because there may be more rows as cols
		/// </summary>
		//===========================================================================================
		protected void CheckNewSize()
		{
			// Runs before every relayout triggered by inserts and by the property setters.
			if (GUIRender.Resizable)
			{
				return;
			}

			int nWidth = (m_nColumns * m_nButtonWidth) + (m_nColumns - 1) + 6;
			int nHeight = (m_nRows * m_nButtonHeight) + (m_nRows - 1) + 6;

			if (m_Buttons.Count == 0)
			{
				if (Size.Width != nWidth || Size.Height != nHeight)
				{
					Size = new Size(nWidth, nHeight);
				}
			}
			else
			{
				// Ratio of grid cells to buttons. Below 1 the grid is too small, and it grows by
				// exactly one column, or by one row once MaxColumnCount is reached, per call.
				double ratio = (double) (m_nRows * m_nColumns) / (double) m_Buttons.Count;

				if (ratio < 1)
				{
					// Incase to many rows increment cols
					if (m_nColumns >= m_nMaxColumnCount)
					{
						// For example, the default 2 x 4 grid holds 8 buttons; a 9th gives ratio
						// 8/9, columns are already at the cap of 4, so rows become 3 and the
						// height 3*31+2+6 = 101.
						int newRows = m_nRows + 1;
						nHeight = (newRows * m_nButtonHeight) + (newRows - 1) + 6;

						if (Size.Width != nWidth || Size.Height != nHeight)
						{
							Size = new Size(nWidth, nHeight);
						}
						// The row count is stored only after Size is assigned, so any resize
						// handling that runs during the assignment still sees the old count.
						m_nRows = newRows;
					}
					else
					{
						int newCols = m_nColumns + 1;
						nWidth = (newCols * m_nButtonWidth) + (newCols - 1) + 6;

						if (Size.Width != nWidth || Size.Height != nHeight)
						{
							Size = new Size(nWidth, nHeight);
						}
						m_nColumns = newCols;
					}
				}
				else if (Size.Width != nWidth || Size.Height != nHeight)
				{
					Size = new Size(nWidth, nHeight);
				}
			}
		}
		//===========================================================================================
		/// <summary>
		/// This procedure places all the buttons in the toolbar, that the correct
		/// dimension of the toolbar is being used, and that the border-style
		/// is also applied to all buttons
		/// </summary>
		//===========================================================================================
		protected void RecalculateButtons()
		{
			if (GUIRender.Resizable)
			{
				return;
			}

			// The 3 px offset places buttons inside the frame that OnPaint draws 2 px in from the
			// edge.
			const int nOffset = 3;
			int nXPos = nOffset;
			int nYPos =	nOffset;
			// Here nRow counts buttons within the current line and nCol counts lines. The call
			// below passes (nCol, nRow), so GetButtonBorder receives the line index as its nRow
			// and the position in the line as its nCol.
			int nCol = 0;
			int nRow = 0;

			foreach (SubControls.ToolBarBtn btn in m_Buttons)
			{
				// Parenting every button here also re-adds buttons that OnClearedItems detached.
				btn.Parent = this;
				btn.Location = new Point(nXPos, nYPos);

				// Position first!!!
				btn.SetButtonBorder(GetButtonBorder(nCol,nRow));
				nXPos += btn.Size.Width + 1;
				nRow++;

				// The line wraps once the next x position passes Size.Width - 6. For the default
				// width 145 this happens after the 4th 34 px button, when nXPos reaches 3+4*35 =
				// 143 > 139.
				if (nXPos > Size.Width - 6)
				{
					nXPos = nOffset;
					nYPos += btn.Size.Height + 1;
					nRow = 0;
					nCol++;
				}
			}
		}
		//===========================================================================================
		protected SubControls.ToolBarBtnBorder GetButtonBorder(int nRow, int nCol)
		{
			// The checks run in order and a later match overrides an earlier one. The result is
			// Rectangle unless the cell is a corner of the grid described by m_nRows and
			// m_nColumns.
			SubControls.ToolBarBtnBorder tBorder = SubControls.ToolBarBtnBorder.Rectangle;

			if (m_nRows == 1 && m_nColumns == 1)
			{
				tBorder = SubControls.ToolBarBtnBorder.Round;
			}

			if (m_nRows > 1 && m_nColumns == 1 && nRow == 0 && nCol == 0)
			{
				tBorder = SubControls.ToolBarBtnBorder.TopRound;
			}
			if (m_nRows > 1 && m_nColumns == 1 && nRow == m_nRows - 1 && nCol == 0)
			{
				tBorder = SubControls.ToolBarBtnBorder.BottomRound;
			}

			if (m_nRows == 1 && m_nColumns > 1 && nRow == 0 && nCol == 0)
			{
				tBorder = SubControls.ToolBarBtnBorder.LeftRound;
			}
			if (m_nRows == 1 && m_nColumns > 1 && nRow == 0 && nCol == m_nColumns - 1)
			{
				tBorder = SubControls.ToolBarBtnBorder.RightRound;
			}


			// For example, in a 2 x 4 grid, cell (0,0) is top-left, (0,3) top-right, (1,0)
			// bottom-left and (1,3) bottom-right. A partly filled last line keeps its last button
			// Rectangle, because that cell is not at column m_nColumns - 1.
			if (m_nRows > 1 && m_nColumns > 1 && nRow == 0 && nCol == 0)
			{
				tBorder = SubControls.ToolBarBtnBorder.TopLeftRound;
			}
			if (m_nRows > 1 && m_nColumns > 1 && nRow == 0 && nCol == m_nColumns - 1)
			{
				tBorder = SubControls.ToolBarBtnBorder.TopRightRound;
			}
			if (m_nRows > 1 && m_nColumns > 1 && nRow == m_nRows - 1 && nCol == 0)
			{
				tBorder = SubControls.ToolBarBtnBorder.BottomLeftRound;
			}
			if (m_nRows > 1 && m_nColumns > 1 && nRow == m_nRows - 1 && nCol == m_nColumns - 1)
			{
				tBorder = SubControls.ToolBarBtnBorder.BottomRightRound;
			}

			return tBorder;
		}
		//===========================================================================================
		protected void SendButtonClickEvent(SubControls.ToolBarBtn btn)
		{
            // With no subscribers nothing is raised. The args are passed as plain EventArgs, so
            // handlers must cast them to ToolBarBtnClickEventArgs.
            if (m_ButtonClick != null)
            {
                ToolBarBtnClickEventArgs ce = new ToolBarBtnClickEventArgs();

                ce.Button = btn;
                m_ButtonClick(this, ce);
            }
		}
		#endregion	
		//===========================================================================================
		#region Properties

		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TabIndex
		{
			// A fixed value with no setter. It hides the inherited property only when accessed
			// through this type; code holding a Control reference still reaches the base TabIndex.
			get  { return 1000; }
		}

		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool TabStop
		{
			// Always false through this type, with the same hiding rule as TabIndex.
			get  { return false; }
		}

		/// <summary>
		/// Hidden, the real context menu is RALVONOContextMenu
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ContextMenu ContextMenu
		{
            // Always null through this type; the right-click menu comes from RALVONOContextMenu
            // instead.
            get { return null; }
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("The collection of toolbar buttons that make up this toolbar.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VelmeTro.Collections.ToolBarBtnCollection Buttons
		{
			get { return m_Buttons; }
			set 
			{
				// The replacement collection must not be null, because subscribing to it throws on
				// null. Its existing items are not passed through OnInsertedItem, so they receive
				// no size preset or mouse hooks here.
				m_Buttons.Inserted -= new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnInsertedItem);
				m_Buttons.Removed -= new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovedItem);
				m_Buttons.Removing -= new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovingItem);
				m_Buttons.Cleared -= new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);
				m_Buttons = value;
				m_Buttons.Inserted += new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnInsertedItem);
				m_Buttons.Removed += new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovedItem);
				m_Buttons.Removing += new VelmeTro.Collections.CollectionWithEvents.CollectionChange(OnRemovingItem);
				m_Buttons.Cleared += new VelmeTro.Collections.CollectionWithEvents.CollectionClear(OnClearedItems);
				// Only CheckNewSize and RecalculateButtons run here, not ResizeToolBar, so the
				// size follows the grid counts.
				CheckNewSize();
				RecalculateButtons();
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("The number of rows which contain the buttons.")]
		public int Rows
		{
			get{ return m_nRows; }
			set
			{
				// Assigning the current value does nothing. A new value can still be adjusted by
				// one step in CheckNewSize when the grid has fewer cells than buttons.
				if (m_nRows != value)
				{
					m_nRows = value;
					CheckNewSize();
					RecalculateButtons();
					Invalidate();
				}
			}
		}
		
		//==========================================================================================	
		/// <summary>
		/// Gets or sets the maximum amount of cols
		/// </summary>
		//==========================================================================================	
		[Browsable(true)]
		[Category("Behavior")]
		[Description("The maximum number of columns will be restricted to the given value.")]
		public int MaxColumnCount
		{
			get{ return m_nMaxColumnCount; }
			set
			{
				if (m_nMaxColumnCount != value)
				{
					// Lowering the cap does not remove existing columns; it only affects later
					// growth in CheckNewSize.
					m_nMaxColumnCount = value;
					CheckNewSize();
					RecalculateButtons();
					Invalidate();
				}
			}
		}

		//===========================================================================================
		/// <summary>
		/// Gets or sets number of columns.
		/// </summary>
		//===========================================================================================
		[Browsable(true)]
		[Category("Behavior")]
		[Description("The number of columns which contain the buttons.")]
		public int Columns
		{
			get{ return m_nColumns; }
			set
			{
				if (m_nColumns != value)
				{
					m_nColumns = value;
					CheckNewSize();
					RecalculateButtons();
					Invalidate();
				}
			}
		}
		//===========================================================================================
		/// <summary>
		/// Gets or sets wether to draw a dark or a normal shadow
		/// </summary>
		//===========================================================================================
		[Browsable(true)]
		[Category("Behavior")]
		[Description("Allows the shadow of the control or not.")]
		public bool DarkShadow
		{
			get{ return m_bDarkShadow; }
			set
			{
				// There is no change check: every assignment repaints, and Update forces the paint
				// to happen immediately.
				m_bDarkShadow = value;
				Invalidate();
				Update();
			}
		}
		//===========================================================================================
		[Browsable(true)]
		[Category("Behavior")]
		[Description("The number of columns which contain the buttons.")]
		public SubControls.ToolBarBtnSize ButtonSize
		{
			get{ return m_ButtonSize; }
			set
			{
				if (m_ButtonSize != value)
				{
					// SetStyleSettings runs first so CheckNewSize and the painting use the new
					// button metrics and radius.
					m_ButtonSize = value;
					SetStyleSettings();
					CheckNewSize();
					RecalculateButtons();
					Invalidate();
				}
			}
		}
		//===========================================================================================
		/// <summary>
		/// Sets the style settings.
		/// </summary>
		//===========================================================================================
		private void SetStyleSettings()
		{
			// width, height
			switch (m_ButtonSize)
			{
				// Small, Regular and Middle set width, height and corner radius; any other value
				// leaves the current metrics but is still pushed into the buttons below.
				case SubControls.ToolBarBtnSize.Small:
				{
					m_nButtonWidth = 18;
					m_nButtonHeight = 16;
					m_nButtonRadius = 5;
					break;
				}

				case SubControls.ToolBarBtnSize.Regular:
				{
					m_nButtonWidth = 34;
					m_nButtonHeight = 31;
					m_nButtonRadius = 15;
					break;
				}

				case SubControls.ToolBarBtnSize.Middle:
				{
					m_nButtonWidth = 25;
					m_nButtonHeight = 24;
					m_nButtonRadius = 12;
					break;
				}
			}

			// Every button in the collection receives the new size preset, just as new buttons do
			// in OnInsertedItem.
			foreach (SubControls.ToolBarBtn btn in m_Buttons)
			{
				btn.BtnSize = m_ButtonSize;
			}
		}

		[Browsable(false)]
		[DefaultValue("")]
		[Category("Behavior")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		public RALVONOContextMenu RALVONOContextMenu
		{
			// A plain field accessor with no repaint. OnMouseUp reads the field on each right
			// click, so a change takes effect on the next click.
			get { return m_ContextMenu; }
			set { m_ContextMenu = value; }
		}
		#endregion	
	}
}
