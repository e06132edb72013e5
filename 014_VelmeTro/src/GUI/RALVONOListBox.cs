/*
 * Wraps a BaseListBox child in a control that draws its own rounded, shadowed frame. When there
 * are more items than VisibleItems, it also draws up and down scroll strips in place of a
 * scrollbar. The inner list handles items, selection and binding. Most list members forward to it,
 * and its events are raised again from this control. UpdateAutoSize sets the height from the item
 * count and picks the mode, then OnResize lays out the inner list and OnPaint draws the frame and
 * strips and records their hit regions. Mouse handlers, a repeat timer and WM_VSCROLL messages
 * scroll the list, and CheckScrollEnableState keeps the arrow flags in step with TopIndex.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using VelmeTro.General;
using VelmeTro.Drawing;
using VelmeTro.Win32;
using VelmeTro.Pattern;
using VelmeTro.BaseControls;

namespace VelmeTro.GUI
{
	[ToolboxBitmap(typeof(RALVONOListBox), "RALVONOListBox.bmp")]
    [ToolboxItem(true)]
    public class RALVONOListBox : System.Windows.Forms.Control
    {
        #region private data
        /// <summary>
        /// True in scroll mode, set by UpdateAutoSize or ShowScrollButtons. It switches layout,
        /// painting, hit-testing and DrawItem handling between the strip layout and the plain
        /// rounded layout.
        /// </summary>
        protected bool m_bScrollButtons;
        /// <summary>
        /// Hover flags for the up and down strips, set in OnMouseMove and cleared when the pointer
        /// reaches the inner list. timer_Tick only keeps scrolling while the matching flag is set.
        /// </summary>
        protected bool m_bMouseOverUp;
        protected bool m_bMouseOverDown;
        /// <summary>
        /// Recomputed from TopIndex by CheckScrollEnableState. A disabled direction ignores clicks
        /// and hover, and its arrow is painted in RALVONOColor.T_11.
        /// </summary>
        protected bool m_bScrollUpEnabled;
        protected bool m_bScrollDownEnabled;
        /// <summary>
        /// Control height in item rows, counting the two rows the strips take. In scroll mode only
        /// VisibleItems - 2 rows of the list are visible.
        /// </summary>
        protected int m_bVisibleItems = 5;
        protected VelmeTro.BaseControls.BaseListBox m_ListBox;
        /// <summary>
        /// Hit regions of the strips. DrawScrollButtons rebuilds them on each paint; they are
        /// emptied while no strips are shown.
        /// </summary>
        protected Region m_rScrollUp = new Region();
        protected Region m_rScrollDown = new Region();
        protected Region m_rOriginalRegion = new Region();
        /// <summary>
        /// Corner radius in pixels, shared by the frame, shadow, strips and the inner list's clip
        /// region.
        /// </summary>
        protected int m_nRadius = 18;
        #endregion

		/// <summary>
		/// Auto-repeat timer for a held scroll strip.
		/// </summary>
		protected System.Windows.Forms.Timer timer;
		protected System.ComponentModel.IContainer components;

        [Description("Event fired when the value of SelectedValue property is changed on ListControl.")]
        [Category("Property Changed")]
		public event EventHandler SelectedValueChanged;
        [Category("Behavior")]
        [Description("Occurs whenever the SelectedIndex property for this control changes.")]
		public event EventHandler SelectedIndexChanged;
        [Category("Property Changed")]
        [Description("Event fired when the value of ValueMember property is changed on ListControl.")]
        public event EventHandler ValueMemberChanged;
        [Category("Property Changed")]
        [Description("Event fired when the value of DataSource property is changed on ListControl.")]
        public event EventHandler DataSourceChanged;
        [Category("Property Changed")]
        [Description("Event fired when the value of DisplayMember property is changed on ListControl.")]
        public event EventHandler DisplayMemberChanged;
        /// <summary>
        /// Raised with this control as sender. The inner list covers most of the client area, so
        /// the control's own mouse events fire only over the frame and strips.
        /// </summary>
        public event MouseEventHandler InternalMouseMove;
        public event MouseEventHandler InternalMouseUp;
        public event MouseEventHandler InternalMouseDown;
        public event MouseEventHandler InternalMouseWheel;

		/// <summary>
		/// Shown when the right button is released over the control or over the inner list.
		/// </summary>
		private RALVONOContextMenu m_ContextMenu;

		public RALVONOListBox()
        {
            this.ResizeRedraw = true;
						
            // User painting with double buffering, so the frame, shadow and strips are drawn in
            // one pass. The transparent back color lets the shadow blend into the parent.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer, true);

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			m_ListBox = new BaseListBox();

			//
			// SET ITEMS IN A LISTBOX
			//
			m_ListBox.Parent = this; //!!! NOT ADD
			// The font is set here first and then read back through the Font getter, so the list
			// uses the same font that getter returns.
			this.Font = FontHelper.GetUnivers57Font(8, FontStyle.Regular);
			m_ListBox.Font = Font;

            // Anchored on all sides so the list follows size changes. OnResize still places it
            // explicitly for each mode.
            m_ListBox.Anchor= AnchorStyles.Top
                            | AnchorStyles.Bottom
                            | AnchorStyles.Left
                            | AnchorStyles.Right;
			//m_ListBox has to be  drawn first!!!
			m_ListBox.Show();
			m_ListBox.Visible = true;

			m_rOriginalRegion = m_ListBox.Region;
            
			// new Subscriber of the old events
			m_ListBox.KeyDown += new KeyEventHandler(m_ListBox_KeyDown);
			m_ListBox.KeyPress += new KeyPressEventHandler(m_ListBox_KeyPress);
            m_ListBox.DataSourceChanged += new EventHandler(m_ListBox_DataSourceChanged);
			m_ListBox.KeyUp += new KeyEventHandler(m_ListBox_KeyUp);
			m_ListBox.SelectedValueChanged+= new EventHandler(m_ListBox_SelectedValueChanged);
            m_ListBox.DisplayMemberChanged += new EventHandler(m_ListBox_DisplayMemberChanged);
			m_ListBox.SelectedIndexChanged+= new EventHandler(m_ListBox_SelectedIndexChanged);
			m_ListBox.ValueMemberChanged += new EventHandler(m_ListBox_ValueMemberChanged);
            m_ListBox.MouseMove += new MouseEventHandler(m_ListBox_MouseMove);
            m_ListBox.MouseUp += new MouseEventHandler(m_ListBox_MouseUp);
            m_ListBox.MouseDown += new MouseEventHandler(m_ListBox_MouseDown);
			
			// Draws the rounded first and last rows in plain mode; the handler does nothing while
			// strips are shown.
			m_ListBox.DrawItem += new DrawItemEventHandler(m_ListBox_DrawItem);
			#region work around:ListControl -> ScrollableControl -> lost MouseWheel event.
            m_ListBox.MouseWheel += new MouseEventHandler(m_ListBox_MouseWheel);
			#endregion
		}


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container owns the repeat timer, so disposing it also disposes the
            // timer.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);

			this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
		}
		#endregion

		#region private message handling event : Reflection
		/// <summary>
		/// The original sender is passed on, so subscribers see the inner list, not this control,
		/// as sender.
		/// </summary>
		private void m_ListBox_SelectedValueChanged(object sender, EventArgs e)
		{
			if (SelectedValueChanged != null)
			{
				SelectedValueChanged(sender, e);
			}
		}

		private void m_ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged(sender, e);
			}
			// A selection change can scroll the list, so the arrow states are recomputed.
			CheckScrollEnableState();
		}

		private void m_ListBox_ValueMemberChanged(object sender, EventArgs e)
		{
			if (ValueMemberChanged != null)
			{
				ValueMemberChanged(sender, e);
			}
		}

		private void m_ListBox_DataSourceChanged(object sender, EventArgs e)
		{
			if (DataSourceChanged != null)
			{
				DataSourceChanged(sender, e);
			}
			// Repaints the inner list at once so new items show before the next paint cycle.
			TriggerUpdate();
		}

		private void m_ListBox_DisplayMemberChanged(object sender, EventArgs e)
		{
			if (DisplayMemberChanged != null)
			{
				DisplayMemberChanged(sender, e);
			}
		}

		private void m_ListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Raises the key on this control so its KeyDown subscribers see keys typed into the
			// focused inner list.
			OnKeyDown(e);
			CheckScrollEnableState();
		}

		private void m_ListBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			OnKeyPress(e);
			CheckScrollEnableState();
		}

		private void m_ListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			OnKeyUp(e);
			CheckScrollEnableState();
		}

        private void m_ListBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The pointer is over the list rather than a strip, so both hover flags are cleared.
            // As a result timer_Tick stops scrolling even while the left button is still held.
            Cursor = Cursors.Default;
            m_bMouseOverDown = false;
            m_bMouseOverUp = false;
            if (InternalMouseMove != null) InternalMouseMove(this, e);
        }

        private void m_ListBox_MouseUp(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right && m_ContextMenu!= null) 
                m_ContextMenu.Show(this, new Point(e.X, e.Y));
            if (InternalMouseUp != null) InternalMouseUp(this, e);
        }

        private void m_ListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (InternalMouseDown != null) InternalMouseDown(this, e);
        }

		private void m_ListBox_MouseWheel(object sender, MouseEventArgs e)
		{
            if (InternalMouseWheel != null) InternalMouseWheel(this, e);

			// A positive Delta scrolls one line up; any other value, including 0, scrolls one line
			// down.
			if (e.Delta > 0)
				Scroll((int)EDSBS.SB_LINEUP);
			else
				Scroll((int)EDSBS.SB_LINEDOWN);
		}

		/// <summary>
		/// The first tick comes 500 ms after the press in OnMouseDown, and later ticks every 100
		/// ms. A held strip scrolls once, pauses, then repeats about ten lines a second, and stops
		/// by itself once that direction is disabled.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) //Scroll for secondly
		{
			if (m_bMouseOverUp && m_bScrollUpEnabled)
			{
				Scroll((int)EDSBS.SB_LINEUP);
			}
			if (m_bMouseOverDown && m_bScrollDownEnabled)
			{
				Scroll((int)EDSBS.SB_LINEDOWN);
			}
			timer.Interval = 100;			
		}

		
		private void m_ListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// In scroll mode the strips cover the rounded ends, so nothing is added here.
			if (m_bScrollButtons == false)
			{
				//listbox has no scrollbuttons
				
				//damit muss vor dem zeichnen des Rahmens gezeichnet werden
                Rectangle itemBounds = new Rectangle(this.ClientRectangle.X + 1,
					                    e.Bounds.Y+1, this.ClientRectangle.Width-4, e.Bounds.Height);
				
				// State is a flags value. Selected marks a highlighted row, and ComboBoxEdit marks
				// the edit part, which DrawListBoxItem excludes from the selected look.
				bool bSelected = (((int)(e.State) & (int)DrawItemState.Selected)) > 0;
				bool bEditSelected = (((int)(e.State) & 
					(int)DrawItemState.ComboBoxEdit)) > 0;
                // Draws on this control's window rather than on e.Graphics, because the rounded
                // ends belong to the outer frame. The Graphics is disposed right after use.
                Graphics myGraphic = System.Drawing.Graphics.FromHwnd(this.Handle);
				DrawListBoxItem(myGraphic, itemBounds, e.Index, bSelected, bEditSelected);
				myGraphic.Dispose();
			}
		}
		#endregion

		/// <summary>
		/// Always reports Transparent; no setter is overridden.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return Color.Transparent ;
			}
		}


		public override Color ForeColor
		{
			get
			{
				// A fixed text color, whatever ForeColor was set to.
				return RALVONOColor.TextColor;
			}
		}

		public override Font Font
		{
			get
			{
				// Every read passes the stored font through GUIRender.GetFont.
				return GUIRender.GetFont(base.Font);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The 3-pixel cut from width and height leaves room for the bottom-right shadow. The
			// same rectangle is passed to DrawScrollButtons.
			Graphics g = e.Graphics;

            //give the listbox control a transparant round corner rect

            Rectangle rcDraw = new Rectangle(this.ClientRectangle.X,
                this.ClientRectangle.Y,
                this.ClientRectangle.Width - 3,
                this.ClientRectangle.Height - 3);	

            //!!!DRAW FIRST!!! white/gray control border and shadow by ROUND CORNER rect with anti-aliasing
            if(GUIRender.NewStyle==false)
            {
				// Built from Enabled, so the frame colors can follow the enabled state.
				RALVONOColor col = new RALVONOColor(Enabled);
					
                // The shadow is rendered before the outline so the frame sits on top of it. The
                // path and shadow are disposed when the using block ends.
                using (GraphicsPath roundpath = Regions.PathOfRoundedRect(rcDraw, 
					new Size(m_nRadius, m_nRadius)))
                using(Shadow shd=new Shadow(roundpath, VelmeTro.Drawing.Shadow.ShadowStyle.BottomRight))
                {
					shd.Enabled = Enabled;
                    shd.Render(g);
                }	
	
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// the whole listbox
				Draw.OutlinedRoundedRectangle(g, col.GetGrayWhite(), col.GetBlackBlue(), rcDraw, new Size(m_nRadius, m_nRadius));
			}        
	

			//check if we need scroll buttons, for secondtime, in the case of that the user interface change the value of ScrollBututons property
			if (m_bScrollButtons)
			{
				DrawScrollButtons(g, rcDraw);
			}
			else
			{                
				// Empty regions, so clicks and hover cannot hit strips left from an earlier
				// scroll-mode paint.
				m_rScrollUp = new Region(new Rectangle(0, 0, 0, 0));
				m_rScrollDown = new Region(new Rectangle(0, 0, 0, 0));
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

            // Only a left press on an enabled strip scrolls. It moves one line at once and starts
            // the timer with a 500 ms first delay.
            if ((this.m_bScrollButtons) &&  (e.Button == MouseButtons.Left) )
			{
				if (this.m_rScrollUp.IsVisible(e.X,e.Y) && this.m_bScrollUpEnabled)
				{
					Scroll((int)EDSBS.SB_LINEUP);
					timer.Interval = 500;
					timer.Enabled = true;
				}
				if (this.m_rScrollDown.IsVisible(e.X, e.Y) && this.m_bScrollDownEnabled)
				{
					Scroll((int)EDSBS.SB_LINEDOWN);
					timer.Interval = 500;
					timer.Enabled = true;
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if ((m_bScrollButtons) && (e.Button == MouseButtons.Left))
			{
				// Any left release stops the repeat, even one outside the strips.
				timer.Enabled = false;
			}

   			if(e.Button == MouseButtons.Right && m_ContextMenu!= null) 
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Shows the hand cursor and sets exactly one hover flag over an enabled strip, and
			// clears both elsewhere. Sliding off a held strip pauses the repeat; sliding back
			// resumes it while the timer is still running.
			if (m_bScrollButtons)
			{
				if (this.m_rScrollUp.IsVisible(e.X,e.Y) && this.m_bScrollUpEnabled)
				{
					this.Cursor = Cursors.Hand;
					m_bMouseOverUp = true;
					m_bMouseOverDown = false;
					return;
				}
                if (this.m_rScrollDown.IsVisible(e.X, e.Y) && this.m_bScrollDownEnabled)
				{
					this.Cursor = Cursors.Hand;
					m_bMouseOverDown = true;
					m_bMouseOverUp = false;
					return;
				}
				this.Cursor = Cursors.Default;
				m_bMouseOverDown = false;
				m_bMouseOverUp = false;
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			// Wheel over the frame or strips follows the same rule as over the inner list.
			if (e.Delta > 0)
				Scroll((int)EDSBS.SB_LINEUP);
			else
				Scroll((int)EDSBS.SB_LINEDOWN);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Recomputes the height and mode first. If the height changes, the Size assignment
			// raises another resize, which runs this method again with the final height.
			UpdateAutoSize();
            if (m_bScrollButtons)
            {
                // In scroll mode the list sits one item height below the top and is ItemHeight *
                // (VisibleItems - 2) + 1 tall, leaving the strips free. Example: a 100x103 control
                // with ItemHeight 20 and VisibleItems 5 gives rcDraw 98x101, so the list is at
                // (1,20) with size 96x61.
                Rectangle rcDraw = new Rectangle(this.ClientRectangle.X,
                    this.ClientRectangle.Y,
                    this.ClientRectangle.Width - 2,
                    this.ClientRectangle.Height - 2);	

                m_ListBox.Region = new Region(rcDraw);

                //sync region position
                m_ListBox.Location = new Point(rcDraw.X + 1, rcDraw.Y + ItemHeight);
                m_ListBox.Size = new Size(rcDraw.Width - 2, (VisibleItems - 2) * ItemHeight + 1);

                CheckScrollEnableState();
            }
            else
            {
                // In plain mode the list fills the frame and is clipped to rounded corners.
                SetRegion();
            }
            m_ListBox.Invalidate();
            Invalidate();
		}

        /// <summary>
        /// Places the list over the client area minus 2 pixels. It then clips the list to a rounded
        /// rectangle one pixel inside, with radius m_nRadius - 2, so the list's corners stay within
        /// the frame OnPaint draws. Example: a 100x62 client gives a 98x60 list with a 96x58 region
        /// at (1,1) and radius 16.
        /// </summary>
        protected void SetRegion()
        {
            Rectangle rcDraw = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 2, ClientRectangle.Height - 2);

            m_ListBox.Location = new Point(rcDraw.X, rcDraw.Y);
            m_ListBox.Size = new Size(rcDraw.Width, rcDraw.Height);

            rcDraw.Inflate(-1, -1);
            m_ListBox.Region = Regions.RegionOfRoundedRect(rcDraw, new Size(m_nRadius - 2, m_nRadius - 2));
        }

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			m_rOriginalRegion = m_ListBox.Region;
		}

		#region public function of baselistbox
		/// <summary>
		/// x and y are in the inner list's client coordinates.
		/// </summary>
		public int IndexFromPoint(int x, int y)
		{
			return m_ListBox.IndexFromPoint(x, y);
		}

		public int FindString(String s, int startIndex)
		{
			return m_ListBox.FindString(s, startIndex);
		}

		public int FindString(String s)
		{
			return m_ListBox.FindString(s);
		}

		public int FindStringExact(String s, int startIndex)
		{
			return m_ListBox.FindStringExact(s, startIndex);
		}

		public int FindStringExact(String s)
		{
			return m_ListBox.FindStringExact(s);
		}

		public bool GetSelected(int index)
		{
			return m_ListBox.GetSelected(index);
		}

		public Rectangle GetItemRectangle(int index)
		{
			return m_ListBox.GetItemRectangle(index);
		}

		public String GetItemText(object item)
		{
			return m_ListBox.GetItemText(item);
		}

		public void ClearSelected()
		{
			m_ListBox.ClearSelected();
		}

		public void SetSelected(int index, bool value)
		{
			m_ListBox.SetSelected(index, value);
		}

        public void PostMessage(Message m)
        {
            // Hands the message to the base Control.WndProc directly. It is processed at once,
            // nothing is queued, and no WndProc override in a subclass runs.
            base.WndProc(ref m);
        }
		#endregion

		public void TriggerUpdate() //update the items if the value of the DataSourece property is changed.
		{
			// Invalidate followed by Update makes the list repaint immediately rather than at the
			// next paint cycle.
			m_ListBox.Invalidate();
			m_ListBox.Update();
		}

		#region provate functions
		/// <summary>
		/// Builds the strip hit regions and paints both arrows and the separator lines. Each strip
		/// is ItemHeight tall, at the top and bottom of r, with rounded outer corners. Example: r =
		/// 0,0,97,100 with ItemHeight 20 puts the up arrow's apex at (45,8), with its base at y 13
		/// from x 41 to 49. The down arrow's tip is at (45,92), with its top edge at y 88.
		/// </summary>
		protected virtual void DrawScrollButtons(Graphics g, Rectangle r)
		{
			RALVONOColor col = new RALVONOColor(Enabled);			
			// Width is r.Right; with r starting at x 0, as OnPaint passes it, this equals r.Width.
			Rectangle rcItem = new Rectangle(r.X, r.Y, r.Right, ItemHeight);
			m_rScrollUp = new Region(Regions.PathOfSpecialRoundedRect(rcItem, 
				new Size(m_nRadius, m_nRadius), RoundedCorner.Top));

			Rectangle rcDown = new Rectangle(r.X, r.Bottom - ItemHeight, r.Right, ItemHeight);
			m_rScrollDown = new Region(Regions.PathOfSpecialRoundedRect(rcDown, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom));

			int yUpArrow = r.Y + (ItemHeight - 4)/2;
			int xUpArrow = r.X + (r.Width - 7)/2;

			GraphicsPath spathUp = new GraphicsPath();
			spathUp.AddLine(xUpArrow, yUpArrow, xUpArrow + 4, yUpArrow +5);
			spathUp.AddLine(xUpArrow + 4, yUpArrow +5, xUpArrow - 4, yUpArrow +5);
			spathUp.AddLine(xUpArrow -4, yUpArrow +5, xUpArrow, yUpArrow);
			spathUp.CloseFigure();
			g.SmoothingMode = SmoothingMode.Default;

			// Arrows use the list's text color while their direction is enabled.
			Color clArr = m_ListBox.ForeColor;
			if (m_bScrollUpEnabled == false)
			{
				clArr = RALVONOColor.T_11;
			}

			// Disabled arrows are drawn in RALVONOColor.T_11 instead of the list's foreground
			// color.
			g.FillPath(new SolidBrush(clArr), spathUp);

			// Separator under the top strip; the matching line at the end sits above the bottom
			// strip.
			g.DrawLine(new Pen(col.GetAgateGray()), r.X+1, r.Y + ItemHeight, r.Right-1, r.Y + ItemHeight);
            
			yUpArrow = r.Bottom - (ItemHeight - 4)/2;

			GraphicsPath spathDown = new GraphicsPath();
			spathDown.AddLine(xUpArrow, yUpArrow, xUpArrow + 4, yUpArrow -4);
			spathDown.AddLine(xUpArrow + 4, yUpArrow -4, xUpArrow - 3, yUpArrow -4);
			spathDown.AddLine(xUpArrow -3, yUpArrow -4, xUpArrow, yUpArrow);
			spathDown.CloseFigure();
			g.SmoothingMode = SmoothingMode.Default;

			clArr = m_ListBox.ForeColor;
			if (m_bScrollDownEnabled == false)
			{
 				clArr = RALVONOColor.T_11;
			}

			g.FillPath(new SolidBrush(clArr), spathDown);

			g.DrawLine(new Pen(col.GetAgateGray()), r.X+1, r.Bottom - ItemHeight, r.Right-1, r.Bottom - ItemHeight);
		}

		/// <summary>
		/// Sends WM_VSCROLL to the inner list with the scroll code in the low word of wParam, so
		/// the native list moves one line. It then refreshes the arrow states. Exceptions are
		/// written to the trace and not rethrown.
		/// </summary>
		protected void Scroll(int nCmd) // 0:UP, 1:DOWN
		{
			try
			{
				IntPtr h = m_ListBox.Handle;
				WindowsAPI.SendMessage(m_ListBox.Handle, Constants.WM_VSCROLL, Tools.MAKEWPARAM(nCmd, 0),0);
				CheckScrollEnableState();
			}
			catch (Exception e)
			{
				GUILibDebugTracer.Trace(e.ToString());
			}
		}

		/// <summary>
		/// Sizes the control to its item count and picks the mode. With ItemHeight 20 and
		/// VisibleItems 5, 3 items give height 62 with no strips and 8 items give 103 with strips.
		/// No items give 102 with no strips. A control with height 0 is returned from unchanged.
		/// </summary>
		public void UpdateAutoSize()
		{
			Size sizeControl = this.Size;
			if (sizeControl.Height == 0)	return;
			
			int nHeightNew = this.Size.Height;
			int nItemsCount = 0;
			// A DataSource that is not an IList gives null here, and the bound Items are counted
			// instead.
			System.Collections.IList list = this.DataSource as System.Collections.IList;

			if (list != null)
				nItemsCount = list.Count;
			else
				nItemsCount = this.Items.Count;

			if (nItemsCount >0 && nItemsCount <=VisibleItems)
			{
				nHeightNew = nItemsCount * ItemHeight + 2; 
				m_bScrollButtons = false;
			}
			if (nItemsCount >VisibleItems)
			{
				nHeightNew = VisibleItems * ItemHeight + 3; 
				m_bScrollButtons = true;
			}
			if (nItemsCount == 0)
			{
				nHeightNew = VisibleItems * ItemHeight + 2; 
				m_bScrollButtons = false;
			}

			// Resizing only when the height differs keeps the resize that follows from calling
			// back in without end.
			if (nHeightNew != this.Size.Height)
			{
				this.Size = new Size(this.Width, nHeightNew);
			}
			CheckScrollEnableState();
		}

		/// <summary>
		/// In NewStyle this only gives the list a rectangular region the size of this control and
		/// draws nothing. Otherwise it paints a rounded top strip for the first row and a rounded
		/// bottom strip for the last row on the outer frame, in the selection or back color. Middle
		/// rows are left to the inner list.
		/// </summary>
		protected virtual void DrawListBoxItem(System.Drawing.Graphics g,
			System.Drawing.Rectangle bounds,
			int Index,
			bool selected, bool editSel)
		{
			RALVONOColor col = new RALVONOColor(Enabled);			
			if (GUIRender.NewStyle == true)
			{
				Region rNew = new Region(ClientRectangle);
				// The region is compared within g. An equal existing region is kept and the new
				// one disposed, so repeated item draws do not keep replacing it.
				if (m_ListBox.Region == null || !m_ListBox.Region.Equals(rNew, g))
					m_ListBox.Region = rNew;
				else
					rNew.Dispose();
		return;}
			// Index is -1 when there is no item to draw.
			if (Index != -1)
			{
				Rectangle rcDraw = new Rectangle(this.ClientRectangle.X,
					this.ClientRectangle.Y,
					this.ClientRectangle.Width - 3,
					this.ClientRectangle.Height - 3);	
			
			
				// Same strip geometry as DrawScrollButtons uses.
				Rectangle rcTop = new Rectangle(rcDraw.X, rcDraw.Y, rcDraw.Right, ItemHeight);
				Rectangle rcBottom = new Rectangle(rcDraw.X, rcDraw.Bottom - ItemHeight, rcDraw.Right, ItemHeight);
			
				//先设置ListBox的区域，否则第一个条目的选中背景将会覆盖上下左右的边框
				//这个问题出在DrawListBoxItem, 
				//控制了条目的背景的绘制的同时同时也控制了边框矩形的绘制，
				//所以单纯设置条目的背景是不可取的
				if (m_ListBox.Location != new Point(ClientRectangle.X, ClientRectangle.Y)
					|| m_ListBox.Size != new Size(ClientRectangle.Width - 2, ClientRectangle.Height - 2))
					SetRegion();

				//如果当前条目是被选中的
				if (selected && (!editSel))
				{
					// A one-item list matches both tests and gets both rounded ends.
					if (Index == 0)	Draw.OutlinedSpecialRoundedRect(g, m_ListBox.SelectionColor, col.GetBlackBlue(), rcTop, new Size(m_nRadius, m_nRadius), RoundedCorner.Top); //first line whole background
					if (Index == Items.Count -1) Draw.OutlinedSpecialRoundedRect(g, m_ListBox.SelectionColor, col.GetBlackBlue(), rcBottom, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom); //last line whole background
				}
				else
				{

					if (Index == 0)	Draw.OutlinedSpecialRoundedRect(g, m_ListBox.BackColor, col.GetBlackBlue(), rcTop, new Size(m_nRadius, m_nRadius), RoundedCorner.Top); //first line whole background
					if (Index == Items.Count -1)	Draw.OutlinedSpecialRoundedRect(g, m_ListBox.BackColor, col.GetBlackBlue(), rcBottom, new Size(m_nRadius, m_nRadius), RoundedCorner.Bottom); //last line whole background
				}
			}			
		}

		/// <summary>
		/// Up is disabled only at TopIndex 0. Down is disabled only when TopIndex equals
		/// Items.Count - (VisibleItems - 2), the first index of the last page in scroll mode.
		/// Example: 10 items with VisibleItems 5 show 3 rows, so down turns off at TopIndex 7.
		/// Invalidate plus Update repaints the arrows right away.
		/// </summary>
		protected void CheckScrollEnableState()
		{
			int nTopIndex = m_ListBox.TopIndex;
			if (nTopIndex == 0)
			{
				m_bScrollUpEnabled = false;
			}
			else
			{
				m_bScrollUpEnabled = true;
			}
			if (nTopIndex == (m_ListBox.Items.Count - (this.VisibleItems -2)))
			{
				m_bScrollDownEnabled = false;
			}
			else
			{
				m_bScrollDownEnabled = true;
			}		

			Invalidate();
			Update();
		}

		protected void CheckNeedOfScrollButtons()
		{
			UpdateAutoSize();
		}

		#endregion ----end of private functions
		//----------Attribute
		#region wrapper of the old ListControl and the ListBox
		[Category("Data")]
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("System.Windows.Forms.Design.StringCollectionEditor,System.Design", "System.Drawing.Design.UITypeEditor,System.Drawing")
		]
		public ListBox.ObjectCollection Items
		{ 
			// Returns the inner list's live collection.
			get { return m_ListBox.Items;}
			set { CheckNeedOfScrollButtons();}
		}

        [Category("Behavior")]
		public int ColumnWidth 
		{
			get { return m_ListBox.ColumnWidth;}
			set { m_ListBox.ColumnWidth = value;}
		}

		[Category("Behavior")]
		public bool MultiColumn 
		{
			get { return m_ListBox.MultiColumn;}
			set { m_ListBox.MultiColumn= value;}
		}


		[Browsable(false),
		Category("Behavior")]
		public bool ScrollDownEnable
		{
			set { m_bScrollUpEnabled = value;}
		}

		[Browsable(false),
		Category("Behavior")]
		public bool ScrollUpDownEnable
		{
			set { m_bScrollDownEnabled = value;}
		}

		[Browsable(true),
		Category("Behavior")]
		public bool ShowScrollButtons
		{
			set { m_bScrollButtons = value;}
		}

        [Category("Behavior")]
		public int ItemHeight
		{
			get { return m_ListBox.ItemHeight;}
			set
			{ 
				m_ListBox.ItemHeight = value;
				// Every height in the layout derives from ItemHeight, so a change resizes the
				// control.
				UpdateAutoSize();
                this.Invalidate();
			}
		}

        [Category("Behavior")]
		public System.Windows.Forms.SelectionMode SelectionMode
		{
			get { return m_ListBox.SelectionMode;}
			set {m_ListBox.SelectionMode = value;}
		}

		[Category("Behavior")]
		public bool Sorted 
		{
			get { return m_ListBox.Sorted;}
			set {m_ListBox.Sorted = value;}
		}

		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("Data")]
		[DefaultValue(null)]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		public object DataSource
		{
            // the datasource provide the items of the listbox
			get{ return m_ListBox.DataSource;}
			set
			{
				// After binding, the list is repainted at once and the height and mode are
				// recomputed for the new item count.
				m_ListBox.DataSource = value;
				m_ListBox.Invalidate();
				m_ListBox.Update();
				CheckNeedOfScrollButtons();
			}
		}

		[Category("Data")]
		[DefaultValue("")]
		[Browsable(true)]
		public string DisplayMember 
		{
			get { return m_ListBox.DisplayMember;}
			set {m_ListBox.DisplayMember = value;}
		}

		[Browsable(true),
		Category("Data")]
		public string ValueMember 
		{
			get { return m_ListBox.ValueMember;}
			set { m_ListBox.ValueMember = value;}
		}

		[Bindable(true)]
		[Browsable(false)]
		public int SelectedIndex
		{
			get { return m_ListBox.SelectedIndex;}
			set 
			{
				// The inner list's SelectedIndexChanged is forwarded from here and refreshes the
				// arrows.
				m_ListBox.SelectedIndex= value;
			}
		}

		[Bindable(true),
		Browsable(false)]
		public object SelectedItem
		{
			get { return m_ListBox.SelectedItem;}
			set { m_ListBox.SelectedItem = value;}
		}

		[Browsable(false),
		Bindable(true)]
		public object SelectedValue
		{
			get { return m_ListBox.SelectedValue;}
			set {m_ListBox.SelectedValue = value;}
		}

		[Browsable(false)]
		public ListBox.SelectedIndexCollection SelectedIndices
		{
			get { return m_ListBox.SelectedIndices;}
		}

		[Browsable(false),]
		public ListBox.SelectedObjectCollection SelectedItems
		{
			get{ return m_ListBox.SelectedItems;}
		}

		public override string Text 
		{
			get { return m_ListBox.Text;}
			set { m_ListBox.Text= value;}
		}

		[Browsable(false)]
		public int TopIndex 
		{
			get { return m_ListBox.TopIndex;}
			set { m_ListBox.TopIndex= value;}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[Description("Set the size and style of the Alrinor Button")]
		public int VisibleItems
		{
			get{ return m_bVisibleItems;}
			set
			{ 
				m_bVisibleItems = value; 
				// Changing the row count resizes the control through UpdateAutoSize.
				UpdateAutoSize();
                this.Invalidate();
			}
		}

        [Editor("System.Windows.Forms.Design.ImageIndexEditor", typeof(MyImageIndexEditor))]
		[Description("Gets or sets the image-list index value of the default image that is displayed by the listbox items.")]
		[TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter))]
		[Category("Behavior")]
		[Browsable(true)]
		public int ImageIndex
		{
			get { return m_ListBox.ImageIndex;}
			set{ m_ListBox.ImageIndex= value;}
		}

		[Browsable(true),
		Category("Behavior"),
		TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)),
		Description("Gets or sets the image list index value of the image that is displayed when a item is selected."),
		Editor("System.Windows.Forms.Design.ImageIndexEditor", typeof(MyImageIndexEditor))]
		public int SelectedImageIndex
		{
			get { return m_ListBox.SelectedImageIndex;}
			set { m_ListBox.SelectedImageIndex = value;}
		}

		[Category("Behavior"),
		Description("Gets or sets the ImageList that contains the Image objects used by the listbox."),
		Browsable(true)]
		public ImageList ImageList 
		{
			get { return m_ListBox.ImageList;}
			set { m_ListBox.ImageList= value;}
		}

		#endregion
		#region custom proterties
		[Category("Behavior")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Browsable(false)]
		[DefaultValue("")]
		public RALVONOContextMenu RALVONOContextMenu
		{
			// Shown by OnMouseUp and by the inner list's mouse-up handler on a right-button
			// release; null shows nothing.
			get{ return m_ContextMenu;}
			set{ m_ContextMenu = value;}
		}

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public new System.Windows.Forms.ContextMenu ContextMenu
        {
            // The standard ContextMenu is hidden and always returns null. Right-clicks show
            // RALVONOContextMenu instead.
            get { return null; }
        }
		#endregion
    }
}
