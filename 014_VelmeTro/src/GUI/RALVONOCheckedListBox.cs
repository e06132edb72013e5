/*
 * Wraps a BaseCheckedListBox child in a custom-painted control that draws either a rounded,
 * shadowed border or a flat fill, chosen by GUIRender.NewStyle. Most list properties and methods
 * pass straight through to the child, and its key, mouse, selection and data events are raised
 * again from this control. When there are more items than VisibleItems, UpdateAutoSize turns on
 * scroll mode. OnResize then shrinks the child to sit between an upper and a lower button strip,
 * OnPaint draws the arrows and records their hit regions, and pressing a strip sends line-scroll
 * messages to the child, repeated by a timer while the button is held. CheckScrollEnableState
 * enables or greys each arrow from the child's TopIndex after every scroll.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using VelmeTro.General;
using VelmeTro.Win32;
using VelmeTro.Drawing;
using VelmeTro.BaseControls;

namespace VelmeTro.GUI
{
	[ToolboxBitmap(typeof(RALVONOCheckedListBox),"RALVONOCheckedListBox.bmp")]
	[ToolboxItem(true)]
	public class RALVONOCheckedListBox : Control
	{
		/// <summary>
		/// Win32 vertical scroll message (0x115), which Scroll sends to the child list to move it
		/// one line.
		/// </summary>
		private const int WM_VSCROLL = 277;

		/// <summary>
		/// Number of rows the control sizes itself for. In resizable mode OnResize divides the
		/// client height by it, so it must not be zero there.
		/// </summary>
		protected int m_bVisibleItems = 5;
		/// <summary>
		/// True while the item count exceeds VisibleItems. OnResize, OnPaint and DrawItem use it to
		/// choose between the scroll-button layout and a full-size list.
		/// </summary>
		protected bool m_bScrollButtons;

		/// <summary>
		/// Set by OnMouseMove when the pointer is over an enabled scroll strip. timer_Tick keeps
		/// scrolling only while one of these stays true.
		/// </summary>
		protected bool m_bMouseOverUp;
		protected bool m_bMouseOverDown;
		/// <summary>
		/// Hit regions of the scroll strips in this control's client coordinates. DrawScrollButtons
		/// rebuilds them on each paint, and OnPaint empties them when there are no scroll buttons.
		/// </summary>
		protected Region m_rScrollUp = new Region();
		protected Region m_rScrollDown = new Region();
		protected Region m_rOriginalRegion = new Region();
		/// <summary>
		/// Refreshed by CheckScrollEnableState from TopIndex. A disabled direction ignores clicks
		/// and hover, and its arrow is drawn greyed.
		/// </summary>
		protected bool m_bScrollUpEnabled;
		protected bool m_bScrollDownEnabled;
		/// <summary>
		/// Corner size in pixels for the border, caps and strips. The child list's regions use two
		/// less so they stay inside the outline.
		/// </summary>
		protected int m_nRadius = 18;

		protected BaseCheckedListBox m_ListBox;

		protected ListBox.ObjectCollection m_Items;

		/// <summary>
		/// Auto-repeat for held scroll buttons: OnMouseDown starts it and OnMouseUp stops it.
		/// </summary>
		protected System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set when the child reports a double-click, so the release that ends it does not also
		/// raise Click.
		/// </summary>
		protected bool bDoubleClick;

		/// <summary>
		/// Shown on right-button release by OnMouseUp. The inherited ContextMenu property is hidden
		/// and returns null.
		/// </summary>
		private RALVONOContextMenu m_ContextMenu = null;

		// My Handlers
		[Description("Event fired when the value of SelectedValue property is changed on ListControl.")]
		[Category("Property Changed")]
		public event EventHandler SelectedValueChanged;
		[Description("Occurs whenever the SelectedIndex property for this control changes.")]
		[Category("Behavior")]
		public event EventHandler SelectedIndexChanged;
		[Category("Behavior")]
		[Description("Indicates that an item is about to have its checked state changed. NOTE: The value is not updated...")]
		public event EventHandler ItemCheck; // NOTE: The value is not updated...
		[Category("Property Changed")]
		[Description("Event fired when the value of ValueMember property is changed on ListControl.")]
		public event EventHandler ValueMemberChanged;
		[Description("Event fired when the value of DataSource property is changed on ListControl.")]
		[Category("Property Changed")]
		public event EventHandler DataSourceChanged;
		[Description("Event fired when the value of DisplayMember property is changed on ListControl.")]
		[Category("Property Changed")]
		public event EventHandler DisplayMemberChanged;

		//
		// We need to establish our own mouse event handlers other wise we wont get the mouse up and down events
		//
		public event MouseEventHandler InternalMouseMove;
		public event MouseEventHandler InternalMouseUp;
		/// <summary>
		/// These three are raised with the child list's own coordinates, while OnMouseDown gets
		/// them shifted by the child's position.
		/// </summary>
		public event MouseEventHandler InternalMouseDown;

		//
		// Public constructor
		//
		public RALVONOCheckedListBox()
		{
			// ResizeRedraw repaints the whole border on each size change, not just the newly
			// exposed area; the double-buffered user-paint styles keep the custom drawing from
			// flickering.
			ResizeRedraw = true;

			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint|ControlStyles.DoubleBuffer, true);
			// Together with the BackColor override, lets the parent's background show in the
			// corners outside the rounded border.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			InitializeComponent();

			//
			// Create our own listbox control
			//
			m_ListBox = new BaseCheckedListBox();
			// The child covers most of this control and receives most input, which is why its
			// events are forwarded below. The anchors keep it sized with the control where
			// OnResize does not place it itself.
			m_ListBox.Parent = this;
			m_ListBox.Font = Font;
			m_ListBox.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;

			//
			// Override the core listbox control
			//
			m_ListBox.Show();
			m_ListBox.Visible = true;

			m_ListBox.KeyDown += new KeyEventHandler(m_ListBox_KeyDown);
			m_ListBox.KeyPress += new KeyPressEventHandler(m_ListBox_KeyPress);
			m_ListBox.DataSourceChanged += new EventHandler(m_ListBox_DataSourceChanged);
			m_ListBox.KeyUp += new KeyEventHandler(m_ListBox_KeyUp);
			m_ListBox.SelectedValueChanged += new EventHandler(m_ListBox_SelectedValueChanged);
			m_ListBox.DisplayMemberChanged += new EventHandler(m_ListBox_DisplayMemberChanged);
			m_ListBox.SelectedIndexChanged += new EventHandler(m_ListBox_SelectedIndexChanged);
			m_ListBox.ItemCheck += new ItemCheckEventHandler(m_ListBox_ItemCheck);
			m_ListBox.ValueMemberChanged += new EventHandler(m_ListBox_ValueMemberChanged);
			m_ListBox.MouseMove += new MouseEventHandler(m_ListBox_MouseMove);
			m_ListBox.MouseUp += new MouseEventHandler(m_ListBox_MouseUp);
			m_ListBox.MouseDown += new MouseEventHandler(m_ListBox_MouseDown);
			// Hooks item drawing so this control can paint rounded caps for the first and last
			// rows.
			m_ListBox.DrawCheckedListBoxItem += new DrawItemEventHandler(m_ListBox_DrawItem);
			m_ListBox.DoubleClick += new EventHandler(m_ListBox_DoubleClick);
			m_ListBox.MouseWheel += new MouseEventHandler(m_ListBox_MouseWheel);
		}

		//
		// Clean up any resources being used.
		//
		protected override void Dispose( bool disposing )
		{
			// Disposes the timer through its container. The child list goes with the Controls
			// collection, since its Parent is this control.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		//
		// Required method for designer support.
		//
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(components);
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// RALVONOCheckedListBox
			// 
			this.EnabledChanged += new System.EventHandler(this.RALVONOCheckedListBox_EnabledChanged);
			this.FontChanged += new System.EventHandler(this.RALVONOCheckedListBox_FontChanged);
		}

		//
		// For our handlers to be firing events
		//
		private void m_ListBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// Forwards the child's event unchanged, so sender is the inner list rather than this
			// control; the other forwarders below do the same.
			if (SelectedValueChanged != null)
				SelectedValueChanged(sender, e);
		}
		private void m_ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(sender, e);
		}
		/// <summary>
		/// The ItemCheckEventArgs is passed on as plain EventArgs, so handlers cast it to read
		/// Index, CurrentValue and NewValue.
		/// </summary>
		private void m_ListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (ItemCheck != null)
				ItemCheck(sender, e);
		}
		private void m_ListBox_ValueMemberChanged(object sender, EventArgs e)
		{
			if (ValueMemberChanged != null)
				ValueMemberChanged(sender, e);
		}
		private void m_ListBox_DataSourceChanged(object sender, EventArgs e)
		{
			if (DataSourceChanged != null)
				DataSourceChanged(sender, e);
		}
		private void m_ListBox_DisplayMemberChanged(object sender, EventArgs e)
		{
			if (DisplayMemberChanged != null)
				DisplayMemberChanged(sender, e);
		}
		private void m_ListBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Raises KeyDown on this control, then refreshes the arrow states, because keyboard
			// navigation in the child may have moved TopIndex.
			OnKeyDown(e);
			//
			// these are fired AFTER the scroll would naturally occur
			//
			CheckScrollEnableState();
		}
		private void m_ListBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
			//
			// these are fired AFTER the scroll would naturally occur
			//
			CheckScrollEnableState();
		}
		private void m_ListBox_KeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp(e);
			//
			// these are fired AFTER the scroll would naturally occur
			//
			CheckScrollEnableState();
		}

		//
		// Reset the propert state each time we have an internal mouse move event
		//
		private void m_ListBox_MouseMove(object sender, MouseEventArgs e)
		{
			// The pointer is inside the child list, not over a strip, so the hover state is
			// cleared. This also stops timer_Tick repeating once the pointer moves off a strip
			// into the list.
			Cursor = Cursors.Default;

			m_bMouseOverDown = false;
			m_bMouseOverUp = false;

			if (InternalMouseMove != null)
				InternalMouseMove(this, e);

			OnMouseMove(e);
		}

		//
		// Need to fire off a click event if the user actually clicked
		//
		private void m_ListBox_MouseUp(object sender, MouseEventArgs e)
		{
			// DoubleClick arrives before the second button release, so the flag suppresses Click
			// for that release and is then cleared for the next one.
			if (!bDoubleClick)
				OnClick(new EventArgs());

			bDoubleClick = false;

			//
			// The context menu is shown by OnMouseUp below
			//
			if (InternalMouseUp != null)
				InternalMouseUp(this, e);

			OnMouseUp(e);
		}

		//
		// Pass along have to tell everyone else a mouse button was clicked down
		//
		private void m_ListBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (InternalMouseDown != null)
				InternalMouseDown(this, e);

			// Shifts the point into this control's space so OnMouseDown hit-tests the scroll
			// regions correctly. For example, a press at (5, 3) in a child placed at (1, 16)
			// becomes (6, 19).
			OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + m_ListBox.Left, e.Y + m_ListBox.Top, e.Delta));
		}

		//
		// Get the double click correct
		//
		private void m_ListBox_DoubleClick(object sender, EventArgs e)
		{
			bDoubleClick = true;

			OnDoubleClick(e);
		}

		//
		// Used to handle different font changes
		//
		private void RALVONOCheckedListBox_FontChanged(object sender, System.EventArgs e)
		{
			// UpdateAutoSize recomputes the height from the child's current ItemHeight after the
			// font moves across.
			m_ListBox.Font = Font;
			UpdateAutoSize();
			Invalidate();
		}

		//
		// Propigate our state to the control
		//
		private void RALVONOCheckedListBox_EnabledChanged(object sender, System.EventArgs e)
		{
			m_ListBox.Enabled = Enabled;
			// The palette depends on Enabled, which gives the disabled look. The child's colors
			// are assigned here and nowhere else in this class.
			RALVONOColor Colors = new RALVONOColor(Enabled);

			m_ListBox.BackColor = Colors.GetGrayWhite();
			m_ListBox.ForeColor = Colors.GetBlack();
			m_ListBox.SelectionColor = Colors.GetCoralRed();
			m_ListBox.SelectionTextColor = Colors.GetWhite();
		}

		//
		// Timer resets
		//
		private void timer_Tick(object sender, EventArgs e)
		{
			// The first tick comes 500 ms after the press in OnMouseDown and each later one after
			// 100 ms, because the interval is lowered here, giving a delay and then a faster
			// repeat.
			if (m_bMouseOverUp && m_bScrollUpEnabled == true)
			{
				Scroll(0);
			}

			if (m_bMouseOverDown && m_bScrollDownEnabled == true)
			{
				Scroll(1);
			}

			timer.Interval = 100;
		}

		//
		// Need to pass along our control to the listbox for drawing
		//
		private void m_ListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// In scroll mode the top and bottom strips hold the buttons, so no caps are drawn for
			// the first and last rows.
			if (!m_bScrollButtons)
			{
				// X and width come from this control, Y and height from the item, offset by one
				// pixel to sit inside the border.
				Rectangle ItemBounds = new Rectangle(ClientRectangle.X+1, e.Bounds.Y + 1, ClientRectangle.Width - 4, e.Bounds.Height);

				bool bSelected = (((int)e.State & (int)DrawItemState.Selected) > 0);
				bool bSelectedEdit = (((int)e.State & (int)DrawItemState.ComboBoxEdit) > 0);

				// Draws on this control's window rather than through the event's Graphics, because
				// the caps lie in this control's top and bottom strips; the Graphics is disposed
				// right after.
				Graphics g = Graphics.FromHwnd(Handle);

				DrawListBoxItem(g, ItemBounds, e.Index, bSelected, bSelectedEdit);

				g.Dispose();
			}
		}

		//
		// Alway use the transparent background color to our own control
		//
		public override System.Drawing.Color BackColor
		{
			get
			{
				// There is no setter here, so the control's background always stays transparent.
				return Color.Transparent;
			}
		}

		//
		// Draw the default value
		//
		protected override void OnPaint(PaintEventArgs e)
		{
			RALVONOColor Colors = new RALVONOColor(Enabled);
			Graphics g = e.Graphics;

			//
			// Determin our rectangle
			//
			Rectangle rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 3, ClientRectangle.Height - 3);

			//
			// Determin our method of drawing
			//
			if (GUIRender.NewStyle)
			{
				// The new style is a flat fill with no rounding or shadow.
				GUIRender.FillRect(g, rect, RALVONOColor.AgateGray);
			}
			else
			{
				//
				// Create our border path
				//
				GraphicsPath Path = Regions.PathOfRoundedRect(rect, new Size(m_nRadius, m_nRadius));

				//
				// Create our shadow
				//
				Shadow Shadow = new Shadow(Path, Shadow.ShadowStyle.BottomRight);
				// The shadow follows the same rounded path. rect is 3 pixels short of the client
				// area at right and bottom, the side the shadow is cast to.
				Shadow.Enabled = Enabled;
				Shadow.Render(g);

				//
				// Outline our bounding rectangle
				//
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// Antialiasing is switched on only for the outline; DrawScrollButtons resets it to
				// Default for its arrows.
				VelmeTro.Drawing.Draw.OutlinedRoundedRectangle(g, Colors.GetGrayWhite(), Colors.GetBlackBlue(), rect, new Size(m_nRadius, m_nRadius));
			}

			//
			// Check for two types of drawing
			//
			if (m_bScrollButtons)
			{
				// Also rebuilds the hit regions used by OnMouseDown and OnMouseMove, so they match
				// the size last painted.
				DrawScrollButtons(g, rect);
			}
			else
			{
				// Empty regions make every IsVisible test fail, so old strips cannot catch clicks
				// after scroll mode ends.
				m_rScrollUp = new Region(new Rectangle(0,0,0,0));
				m_rScrollDown = new Region(new Rectangle(0,0,0,0));
			}
		}

		//
		// See if any of our buttons are clicked on
		//
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// Reached both for presses directly on the strips and, through m_ListBox_MouseDown,
			// for presses in the child with shifted coordinates.
			if (m_bScrollButtons && e.Button == MouseButtons.Left)
			{
				if (m_rScrollUp.IsVisible(e.X, e.Y) && m_bScrollUpEnabled == true)
				{
					Scroll(0);

					// Scrolls one line at once; the timer repeats after 500 ms while the pointer
					// stays over the strip.
					timer.Interval = 500;
					timer.Enabled = true;
				}
				if (m_rScrollDown.IsVisible(e.X, e.Y) && m_bScrollDownEnabled == true)
				{
					Scroll(1);

					timer.Interval = 500;
					timer.Enabled = true;
				}
			}
		}

		//
		// Turn off our timer
		//
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// This branch returns before base.OnMouseUp, so MouseUp is not raised and the timer is
			// not touched for this release.
			if(e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
				return;
			}

			base.OnMouseUp(e);

			if (m_bScrollButtons)
			{
				timer.Enabled = false;
			}
		}

		//
		// Pass along the mouse wheel event
		//
		private void m_ListBox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Scrolls one line per event whatever the size of Delta; a zero or negative Delta
			// scrolls down.
			if (e.Delta > 0)
				Scroll(0);
			else
				Scroll(1);
		}

		//
		// Check if we are over our part of the control
		//
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Hovering an enabled strip shows a hand cursor and records which strip it is for
			// timer_Tick; at most one of the two flags is set.
			if (m_bScrollButtons)
			{
				if (m_rScrollUp.IsVisible(e.X, e.Y) && m_bScrollUpEnabled == true)
				{
					Cursor = Cursors.Hand;
					m_bMouseOverUp = true;
					m_bMouseOverDown = false;
				}
				else if (m_rScrollDown.IsVisible(e.X, e.Y) && m_bScrollDownEnabled == true)
				{
					Cursor = Cursors.Hand;
					m_bMouseOverDown = true;
					m_bMouseOverUp = false;
				}
				else
				{
					Cursor = Cursors.Default;
					m_bMouseOverDown = false;
					m_bMouseOverUp = false;
				}
			}
		}

		//
		// Get our resizing done correctly
		//
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);

			//
			// We need to handle this differently depending on the style of rendering
			//
			if (GUIRender.Resizable)
			{
				// Resizable mode keeps the given size and fits the rows to it. For example, a
				// height of 100 with 5 visible items gives an ItemHeight of 20 by integer
				// division.
				m_bScrollButtons = Items.Count > VisibleItems ? true : false;

				//
				// Resize our rectangle
				//
				ItemHeight = ClientRectangle.Height / m_bVisibleItems;
			}
			else
			{
				//
				// Make sure that we ajust for the size of the elements
				//
				UpdateAutoSize();

				//
				// Are we using the full size of the listbox or do we need scroll buttons
				//
				if (m_bScrollButtons)
				{
					// In scroll mode the child starts one row down and spans VisibleItems - 2
					// rows, leaving a row-high strip above and below. For example, ItemHeight 16
					// and 5 visible items give a 49-pixel list at y 16; 2 or fewer visible items
					// leave it at most one pixel high.
					Rectangle BorderRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 2, ClientRectangle.Height - 2);

					m_ListBox.Location = new Point(BorderRect.X + 1, BorderRect.Y + ItemHeight);
					m_ListBox.Size = new Size(BorderRect.Width - 2, (VisibleItems - 2) * ItemHeight + 1);

					m_ListBox.Region = GUIRender.NewStyle ? Regions.RegionOfRectangle(BorderRect) : Regions.RegionOfRoundedRect(BorderRect, new Size(m_nRadius - 2, m_nRadius - 2));
				}
				else
				{
					Rectangle BorderRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 2, ClientRectangle.Height - 2);

					// Without buttons the child fills the border rectangle. Its region is inset by
					// one pixel so this control's outline stays visible around it.
					m_ListBox.Location = new Point(BorderRect.X, BorderRect.Y);
					m_ListBox.Size = new Size(BorderRect.Width, BorderRect.Height);

					// Shink the rectangle by one
					BorderRect.Inflate(-1, -1);
					m_ListBox.Region = GUIRender.NewStyle ? Regions.RegionOfRectangle(BorderRect) : Regions.RegionOfRoundedRect(BorderRect, new Size(m_nRadius - 2, m_nRadius - 2));
				}

				//
				// Force a redraw
				//
				m_ListBox.Invalidate();
				// The child repaints for its new size and this control for its border and strips.
				Invalidate();
			}
		}

		//
		// Capture the original region
		//
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Records the child's region as it stands when the control is created.
			m_rOriginalRegion = m_ListBox.Region;
		}

		//
		// passed to listbox
		//
		public int IndexFromPoint(int x, int y)
		{
			return m_ListBox.IndexFromPoint(x, y);
		}
		public int FindString(string s, int startIndex)
		{
			return m_ListBox.FindString(s, startIndex);
		}
		public int FindString(string s)
		{
			return m_ListBox.FindString(s);
		}
		public int FindStringExact(string s, int startIndex)
		{
			return m_ListBox.FindStringExact(s, startIndex);
		}
		public int FindStringExact(string s)
		{
			return m_ListBox.FindStringExact(s);
		}
		public bool GetSelected(int index)
		{
			return m_ListBox.GetSelected(index);
		}
		public bool GetItemChecked(int index)
		{
			return m_ListBox.GetItemChecked(index);
		}
		public CheckState GetItemCheckState(int index)
		{
			return m_ListBox.GetItemCheckState(index);
		}
		public Rectangle GetItemRectangle(int index)
		{
			return m_ListBox.GetItemRectangle(index);
		}
		public string GetItemText(object item)
		{
			return m_ListBox.GetItemText(item);
		}
		public void ClearSelected()
		{
			m_ListBox.ClearSelected();
		}
		public void SetItemChecked(int index, bool value)
		{
			m_ListBox.SetItemChecked(index, value);
		}
		public void SetItemCheckState(int index, CheckState value)
		{
			m_ListBox.SetItemCheckState(index, value);
		}
		public void SetSelected(int index, bool value)
		{
			m_ListBox.SetSelected(index, value);
		}
		public void PostMessage(Message m)
		{
			// Hands the message straight to Control's WndProc on the calling thread, so it is
			// processed before the call returns and does not reach the child list.
			base.WndProc(ref m);
		}

		public void SetToolTip(ToolTip ToolTip, string sTip)
		{
			// The tip is attached to the child because the child covers most of the surface and
			// receives the hover.
			ToolTip.SetToolTip(m_ListBox, sTip);
		}

		public string GetToolTip(ToolTip ToolTip)
		{
			return ToolTip.GetToolTip(m_ListBox);
		}

		//
		// Used to handle the scrolling of our control
		//
		protected virtual void DrawScrollButtons(Graphics g, Rectangle r)
		{
			//
			// Get our colors
			//
			RALVONOColor Colors = new RALVONOColor(Enabled);

			//
			// Define our scroll areas
			//
			Rectangle rUpper = new Rectangle(r.X, r.Y, r.Right, ItemHeight);
			// The width is r.Right, which equals r.Width because OnPaint passes a rectangle
			// starting at x 0.
			m_rScrollUp = new Region(Regions.PathOfSpecialRoundedRect(rUpper, new Size(m_nRadius, m_nRadius), RoundedCorner.Top));

			Rectangle rLower = new Rectangle(r.X, r.Bottom - ItemHeight, r.Right, ItemHeight);
			m_rScrollDown = new Region(Regions.PathOfSpecialRoundedRect(rLower, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom));

			//
			// Draw our rendering depending on the scrollbar type
			// 
			if (GUIRender.NewStyle)
			{
				//
				// Draw our tabs
				//
				GUIRender.LMSPaintTab(g, rUpper, Enabled, false, false);
				GUIRender.LMSPaintTab(g, rLower, Enabled, false, false);
			}

			//
			// Draw our arrow
			//
			int nY = r.Y + ((ItemHeight - 4) / 2);
			// The up arrow is a triangle with its apex at (nX, nY) and its base 5 pixels lower,
			// from nX - 4 to nX + 4. For example, ItemHeight 16 and an r.Width of 100 put the apex
			// at (46, 6).
			int nX = r.X + ((r.Width - 7) / 2);
			GraphicsPath gp = new GraphicsPath();
			gp.AddLine(nX, nY, nX + 4, nY + 5);
			gp.AddLine(nX + 4, nY + 5, nX - 4, nY + 5);
			gp.AddLine(nX - 4, nY + 5, nX, nY);
			gp.CloseFigure();

			g.SmoothingMode = SmoothingMode.Default;
			Color Foreground = m_ListBox.ForeColor;
			// Greyed with T_11 when TopIndex is already 0.
			if (!m_bScrollUpEnabled)
				Foreground = RALVONOColor.T_11;
			g.FillPath(new SolidBrush(Foreground), gp);

			// Separator between the upper strip and the list area.
			g.DrawLine(new Pen(Colors.GetAgateGray()), r.X + 1, r.Y + ItemHeight, r.Right - 1, r.Y + ItemHeight);

			//
			// Draw the lower arrow
			//
			nY = r.Bottom - ((ItemHeight - 4) / 2);
			// The down arrow mirrors it: its apex is at nY, measured up from r.Bottom, and its
			// base lies 4 pixels higher, from nX - 3 to nX + 4.
			gp = new GraphicsPath();
			gp.AddLine(nX, nY, nX + 4, nY - 4);
			gp.AddLine(nX + 4, nY - 4, nX - 3, nY - 4);
			gp.AddLine(nX - 3, nY - 4, nX, nY);
			gp.CloseFigure();

			g.SmoothingMode = SmoothingMode.Default;
			Foreground = m_ListBox.ForeColor;
			if (!m_bScrollDownEnabled)
				Foreground = RALVONOColor.T_11;
			g.FillPath(new SolidBrush(Foreground), gp);

			// Separator between the list area and the lower strip.
			g.DrawLine(new Pen(Colors.GetAgateGray()), r.X + 1, r.Bottom - ItemHeight, r.Right - 1, r.Bottom - ItemHeight);
		}

		protected void Scroll(int nCmd)
		{
			// 0 and 1 are SB_LINEUP and SB_LINEDOWN, so each call moves the child one row. The
			// arrow states are then refreshed to match the new TopIndex.
			WindowsAPI.SendMessage(m_ListBox.Handle, WM_VSCROLL, Tools.MAKEWPARAM(nCmd, 0), 0);
			CheckScrollEnableState();
		}

		/// <summary>
		/// Nothing in this class reacts to items being added or removed, so callers re-run this
		/// after changing Items. It does nothing in resizable mode or before the control has any
		/// height.
		/// </summary>
		public void UpdateAutoSize()
		{
			//
			// Don't do anything if we are not in the mode
			//
			if (GUIRender.Resizable)
				return;

			//
			// Determine our size
			//
			if(Size.Height==0) return;

			int nHeight = Size.Height;

			//
			// Are we larger than our visible size 
			//
			if (Items.Count > 0 && Items.Count <= VisibleItems)
			{
				// For example, ItemHeight 16 and 5 visible items give 82; the scroll-mode branch
				// below adds one more pixel, giving 83.
				nHeight = VisibleItems * ItemHeight + 2;
				m_bScrollButtons = false;
			}

			//
			// Scroll Buttons?
			//
			if (Items.Count > VisibleItems)
			{
				nHeight = VisibleItems * ItemHeight + 3;
				m_bScrollButtons = true;
			}

			//
			// Empty Listbox, resize to make it look prettier
			//
			if (Items.Count == 0)
			{
				// An empty list gets the same height as a full one rather than collapsing.
				nHeight = VisibleItems * ItemHeight + 2;
				m_bScrollButtons = false;
			}

			// Setting Size raises OnResize, which calls back into this method. That second pass
			// computes the same height, so it does not resize again.
			if (nHeight != Size.Height)
				Size = new Size(Width, nHeight);

			//
			// Check our scroll state
			//
			CheckScrollEnableState();
		}

		/// <summary>
		/// Draws only for the first and last items: a rounded cap in this control's top or bottom
		/// row strip. The strips are taken from this control's own client rectangle, not from
		/// bounds.
		/// </summary>
		protected virtual void DrawListBoxItem(Graphics g, Rectangle bounds, int Index, bool selected, bool editSel)
		{
			RALVONOColor Colors = new RALVONOColor(Enabled);
			//
			if (Index != -1)
			{
				//
				// Determin our rectangles
				//
				Rectangle rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 3, ClientRectangle.Height - 3);

				Rectangle rectTop = new Rectangle(rect.X, rect.Y, rect.Right, ItemHeight);
				Rectangle rectBottom = new Rectangle(rect.X, rect.Bottom - ItemHeight, rect.Right, ItemHeight);

				//
				// Determin our drawing method
				//
				if (selected && !editSel)
				{
					// Selected rows use the child's SelectionColor, while unselected rows and rows
					// in ComboBoxEdit state use its BackColor. A one-item list draws both caps.
					if (Index == 0)
						VelmeTro.Drawing.Draw.OutlinedSpecialRoundedRect(g, m_ListBox.SelectionColor, Colors.GetBlackBlue(), rectTop, new Size(m_nRadius, m_nRadius), RoundedCorner.Top);

					if (Index == Items.Count - 1)
						VelmeTro.Drawing.Draw.OutlinedSpecialRoundedRect(g, m_ListBox.SelectionColor, Colors.GetBlackBlue(), rectBottom, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom);
				}
				else
				{
					if (Index == 0)
						VelmeTro.Drawing.Draw.OutlinedSpecialRoundedRect(g, m_ListBox.BackColor, Colors.GetBlackBlue(), rectTop, new Size(m_nRadius, m_nRadius), RoundedCorner.Top);

					if (Index == Items.Count - 1)
						VelmeTro.Drawing.Draw.OutlinedSpecialRoundedRect(g, m_ListBox.BackColor, Colors.GetBlackBlue(), rectBottom, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom);
				}
			}
		}

		protected void CheckScrollEnableState()
		{
			if (m_bScrollButtons)
			{
				// The list area shows VisibleItems - 2 rows, so scrolling down stops at Count -
				// (VisibleItems - 2). For example, 10 items with 5 visible disable down at
				// TopIndex 7.
				int nIndex = m_ListBox.TopIndex;

				if (nIndex == 0)
					m_bScrollUpEnabled = false;
				else
					m_bScrollUpEnabled = true;

				if (nIndex == m_ListBox.Items.Count - (VisibleItems - 2))
					m_bScrollDownEnabled = false;
				else
					m_bScrollDownEnabled = true;

				// Update paints at once, so the arrow colors change before the next timer repeat.
				Invalidate();
				Update();
			}
		}

		//
		// Dublic properties
		//
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new ContextMenu ContextMenu
		{
			// The standard ContextMenu is hidden and always null. Use RALVONOContextMenu instead.
			get
			{
				return null;
			}
		}

		[Editor("System.Windows.Forms.Design.StringCollectionEditor,System.Design", "System.Drawing.Design.UITypeEditor,System.Drawing")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Data")]
		public ListBox.ObjectCollection Items
		{
			get
			{
				// The child's live collection: changes show in the list but do not resize this
				// control until UpdateAutoSize runs.
				return m_ListBox.Items;
			}
		}

		[Category("Behavior")]
		public int ColumnWidth
		{
			get
			{
				return m_ListBox.ColumnWidth;
			}
			set
			{
				m_ListBox.ColumnWidth = value;
			}
		}

		[Category("Behavior")]
		public bool MultiColumn
		{
			get
			{
				return m_ListBox.MultiColumn;
			}
			set
			{
				m_ListBox.MultiColumn = value;
			}
		}

		[Category("Behavior")]
		public int ItemHeight
		{
			get
			{
				return m_ListBox.ItemHeight;
			}
			set
			{
				// Re-runs autosize and forces this control and the child to repaint at once. In
				// resizable mode OnResize sets this on every resize.
				m_ListBox.ItemHeight = value;

				UpdateAutoSize();
				Invalidate();
				Update();
				m_ListBox.Refresh();
			}
		}

		[Category("Behavior")]
		public SelectionMode SelectionMode
		{
			get
			{
				return m_ListBox.SelectionMode;
			}
			set
			{
				m_ListBox.SelectionMode = value;
			}
		}

		[Category("Behavior")]
		public bool Sorted
		{
			get
			{
				return m_ListBox.Sorted;
			}
			set
			{
				m_ListBox.Sorted = value;
			}
		}

		[Browsable(true)]
		[Category("Data")]
		[DefaultValue((string)null)]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public object DataSource
		{
			get
			{
				return m_ListBox.DataSource;
			}
			set
			{
				m_ListBox.DataSource = value;
			}
		}

		[Browsable(true)]
		[Category("Data")]
		[DefaultValue("")]
		public string DisplayMember
		{
			get
			{
				return m_ListBox.DisplayMember;
			}
			set
			{
				m_ListBox.DisplayMember = value;
			}
		}

		[Browsable(true)]
		[Category("Data")]
		public string ValueMember
		{
			get
			{
				return m_ListBox.ValueMember;
			}
			set
			{
				m_ListBox.ValueMember = value;
			}
		}

		[Bindable(true)]
		[Browsable(false)]
		public int SelectedIndex
		{
			get
			{
				return m_ListBox.SelectedIndex;
			}
			set
			{
				m_ListBox.SelectedIndex = value;
			}
		}

		[Browsable(false)]
		[Bindable(true)]
		public object SelectedItem
		{
			get
			{
				return m_ListBox.SelectedItem;
			}
			set
			{
				m_ListBox.SelectedItem = value;
			}
		}

		[Bindable(true)]
		[Browsable(false)]
		public object SelectedValue
		{
			get
			{
				return m_ListBox.SelectedValue;
			}
			set
			{
				m_ListBox.SelectedValue = value;
			}
		}

		[Browsable(false)]
		public ListBox.SelectedIndexCollection SelectedIndices
		{
			get
			{
				return m_ListBox.SelectedIndices;
			}
		}

		[Browsable(false)]
		public ListBox.SelectedObjectCollection SelectedItems
		{
			get
			{
				return m_ListBox.SelectedItems;
			}
		}

		public override string Text
		{
			get
			{
				// Text reads and writes the child's Text, not this control's.
				return m_ListBox.Text;
			}
			set
			{
				m_ListBox.Text = value;
			}
		}

		[Browsable(false)]
		public int TopIndex
		{
			get
			{
				return m_ListBox.TopIndex;
			}
			set
			{
				// This setter does not refresh the arrow states; only Scroll, key events and
				// UpdateAutoSize do.
				m_ListBox.TopIndex = value;
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("Set the size and style of the Alrinor Button")]
		public int VisibleItems
		{
			get
			{
				return m_bVisibleItems;
			}
			set
			{
				// Recomputes the height and scroll mode at once.
				m_bVisibleItems = value;
				UpdateAutoSize();
				Invalidate();
			}
		}

		[Category("Behavior")]
		[Browsable(true)]
		[Description("Indicates if the check box should be toggled with the first click on an item.")]
		public bool CheckOnClick
		{
			get
			{
				return m_ListBox.CheckOnClick;
			}
			set
			{
				m_ListBox.CheckOnClick = value;
			}
		}

		[Browsable(false)]
		[Description("Collection of checked indexes in this CheckedListBox.")]
		public CheckedListBox.CheckedIndexCollection CheckedIndices
		{
			get
			{
				// Live collections from the child; they change as items are checked or unchecked.
				return m_ListBox.CheckedIndices;
			}
		}

		[Browsable(false)]
		[Description("Collection of checked items in this CheckedListBox.")]
		public CheckedListBox.CheckedItemCollection CheckedItems
		{
			get
			{
				return m_ListBox.CheckedItems;
			}
		}

		[Browsable(false)]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Category("Behavior")]
		[DefaultValue("")]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu; }
			set { m_ContextMenu = value; }
		}

	}
}
