/*
 * A custom-painted combo box that keeps its items in a hidden list box and shows either an
 * editable text box or a read-only label inside a rounded frame. A left click on the arrow area,
 * or anywhere in the frame when read-only, opens a ComboBoxPopUpForm built from that list box. The
 * popup opens below the control, or above it when it would pass the bottom of the screen, and a
 * PopupWindowHelper reports when it closes or when the user clicks outside it. A selection made in
 * the popup, with the arrow keys or through SelectedIndex goes into the hidden list box and then
 * into Text, which is copied into both child controls. Painting, mouse and key handlers share
 * m_bDroppedDown, m_RegionPush and the m_bTextBoxChange guard.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Reflection;
using Drawing2D = System.Drawing.Drawing2D;

using VelmeTro.General;
using VelmeTro.BaseControls;
using VelmeTro.SubControls;
using VelmeTro.Delegates;
using VelmeTro.Drawing;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Makes the control available in the designer toolbox, with a bitmap resource looked up next
	/// to this type.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(RALVONOComboBox), "RALVONOComboBox.bmp")]
	public class RALVONOComboBox : Control
	{
		#region Events
		/// <summary>
		/// Occurs when the drop-down portion of a ComboBox is shown.
		/// </summary>
		[Category("Behavior"), Browsable(true), Description("Occurs when the drop-down portion of a ComboBox is shown.")]
		public event System.EventHandler DropDown;
		/// <summary>
		/// Occurs when the drop-down portion of a ComboBox is hidden.
		/// </summary>
		[Category("Behavior"), Browsable(true), Description("Occurs when the drop-down portion of a ComboBox is hidden.")]
		public event System.EventHandler DropDownClose;
		/// <summary>
		/// Occurs when the SelectedIndex property has changed.
		/// </summary>
		[Category("Behavior"), Browsable(true), Description("Occurs when the SelectedIndex property has changed.")]
		public event System.EventHandler SelectedIndexChanged;
		/// <summary>
		/// Occurs when the selected item has changed and the dropdown box is closed.
		/// </summary>
		[Category("Behavior"), Browsable(true), Description("Occurs when the selected item has changed and the dropdown box is closed.")]
		public event System.EventHandler SelectionChangeComitted;
		/// <summary>
		/// Event fired after text was editted and return was pressed, or keys weren't pressed for a little time.
		/// </summary>
		[Category("Behavior"), Browsable(true), Description("Event fired after text was editted and return was pressed, or keys weren't pressed for a little time.")]
		public event System.EventHandler TextSubmitted;
        #endregion

		#region Fields
		/// <summary>
		/// The listbox representing the dropdown items of the ComboBox.
		/// </summary>
		private RALVONOListBox ListBox;
		/// <summary>
		/// Cached item height; the constructor reads it from ListBox.ItemHeight (13 after
		/// InitializeComponent), and the ItemHeight setter writes it back to the list box.
		/// </summary>
		private int m_ItemHeight;
		/// <summary>
		/// Corner size for every rounded shape and for the popup. The constructor sets it to
		/// m_ComboHeight, so the corners span the whole frame height.
		/// </summary>
		private int m_nRadius;
		/// <summary>
		/// Width handed to the popup form; the constructor and Resize keep it at Width - 2.
		/// </summary>
		private int m_DropDownWidth;
		/// <summary>
		/// New style properties. Indicates whether combo box is dropped down or not.
		/// </summary>
		private bool m_bDroppedDown;

		/// <summary>
		/// Editable child, visible only when ReadOnly is false. Its key and mouse events are
		/// forwarded to this control's own On... methods.
		/// </summary>
		private RALVONOTextBox textbox;
		/// <summary>
		/// Read-only child. It is kept at the same location and size as the text box, so ReadOnly
		/// only changes which of the two is visible.
		/// </summary>
		private Label label;

		/// <summary>
		/// Copied from the text box's SelectionChanged args. While it is true and the text box has
		/// focus, the inner field is painted SandYellow.
		/// </summary>
		private bool m_bSelectAll;
		/// <summary>
		/// Set by the first mouse move and cleared on leave or right-click. It switches the frame
		/// colour to RedBrown.
		/// </summary>
		private bool m_bMouseOver;
		/// <summary>
		/// Guard that is true while Text is assigned from the text box, so
		/// RALVONOComboBox_TextChanged does not copy the text back and move the focus.
		/// </summary>
		private bool m_bTextBoxChange;
		/// <summary>
		/// Lets ShowPopUp hand the form handle to the popup helper only on the first opening.
		/// </summary>
		private bool m_bFirst = true;

		/// <summary>
		/// Hit area of the arrow button, read by OnMouseDown and OnMouseMove. A parameterless GDI+
		/// Region covers an infinite area, so every point counts as a hit until a classic-style
		/// paint replaces it with the drawn button path.
		/// </summary>
		Region      m_RegionPush = new Region();
		/// <summary>
		/// The control's height is held at m_ComboHeight + 5. The constructor recomputes this value
		/// as text box height + 5.
		/// </summary>
		private int m_ComboHeight = 20;

		/// <summary>
		/// Passed to the ComboBoxPopUpForm constructor, so a change takes effect the next time the
		/// popup opens.
		/// </summary>
		private int m_MaxDropDownItem = 6;
		/// <summary>
		/// Starts true, so a new control shows the label and hides the text box.
		/// </summary>
		private bool m_bReadOnly = true;
		/// <summary>
		/// Recomputed at the start of each collapsed paint; it picks between the shadow and the red
		/// focus ring.
		/// </summary>
		private bool m_bFocus = true;

		/// <summary>
		/// Which side of the expanded frame is rounded: Top while the popup sits below, Bottom when
		/// ShowPopUp moves it above the control.
		/// </summary>
		private RoundedCorner m_CornerType = RoundedCorner.Top;

		/// <summary>
		/// A new form is created on each ShowPopUp. The helper's PopupClosed handler and Dispose
		/// release it.
		/// </summary>
		private ComboBoxPopUpForm m_ComboPopUp = null;
		/// <summary>
		/// Created once in the constructor. Its PopupClosed and PopupCancel events close the
		/// drop-down state.
		/// </summary>
		private PopupWindowHelper m_popupHelper = null;
		private RALVONOContextMenu m_ContextMenu = null;
		/// <summary>
		/// Static, so it is shared by every instance. While any instance's popup is open,
		/// OnMouseDown on all instances skips the open/close toggle.
		/// </summary>
		private static bool m_bIsExpanded = false;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new RALVONOComboBox.
		/// </summary>
		public RALVONOComboBox() 
		{
			// Repaints the whole control on resize, because all frame geometry is derived from
			// ClientRectangle.
			this.ResizeRedraw = true;

            // The control draws everything itself in WM_PAINT, into a back buffer, which avoids
            // flicker.
            SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Needed before the Color.Transparent assignment below; without this style WinForms
			// rejects a transparent BackColor.
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            
			// The label is created before InitializeComponent creates the list box and the text
			// box; all three must exist before the setup below.
			label		= new LMSLabel();
			InitializeComponent();

			// These setters store into the base. The overriding getters further down return fixed
			// values, so the assignments mainly raise the matching changed events.
			this.BackColor = Color.Transparent;
            this.ForeColor = Color.White;
			this.Font = FontHelper.GetUnivers57Font( 8 , FontStyle.Regular );

			// The text box uses Arial at the size and style of this control's Font, which the
			// getter passes through GUIRender.GetFont.
			textbox.Font = new Font( "Arial", this.Font.SizeInPoints, this.Font.Style );
			
			textbox.Parent = this;
			textbox.Text = " ";
			textbox.ForeColor = Color.Black;
			textbox.BackColor = RALVONOColor.White;
			textbox.ColorSignalIfSubmitted = false;
			textbox.Show();
			// Show is called first; visibility then follows m_bReadOnly, so the text box appears
			// only in editable mode.
			textbox.Visible = !m_bReadOnly;

			textbox.LostFocus += new EventHandler( this.textbox_LostFocus );
			textbox.MouseDown += new MouseEventHandler( this.textbox_MouseDown );
			textbox.MouseUp += new MouseEventHandler( this.textbox_MouseUp );
			// When the text box submits, textbox_TextSubmitted copies its text into this control's
			// Text under the guard flag.
			textbox.TextSubmitted += new EventHandler( this.textbox_TextSubmitted );

			// Key events typed into the text box are forwarded so that subscribers to this control
			// receive them.
			textbox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.textbox_KeyDown );
			textbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.textbox_KeyPress );
			textbox.KeyUp += new System.Windows.Forms.KeyEventHandler( this.textbox_KeyUp );
			
			// These are placeholder values. Resize and textbox_SizeChanged later move both
			// children to (12, Y + 5) with width Width - 35.
			label.Location = new System.Drawing.Point(192, 17);
			label.Name = "label";
			label.Size = new System.Drawing.Size(35, 16);
			label.TabIndex = 0;
			label.Text = "";
			label.TextAlign = ContentAlignment.MiddleLeft;
			
			// The label's size changes reuse the text box handler, so either child resizing lays
			// out both.
			label.SizeChanged += new EventHandler( this.textbox_SizeChanged );
			label.MouseMove += new MouseEventHandler( this.label_MouseMove );
			label.MouseLeave += new EventHandler( this.label_MouseLeave );
			label.MouseDown += new MouseEventHandler( this.label_MouseDown );
			label.MouseUp += new MouseEventHandler( this.label_MouseUp );
			label.LostFocus += new EventHandler( this.label_LostFocus );
			label.MouseWheel += new MouseEventHandler( this.label_MouseWheel );
			
			label.Font = Font;
			label.Parent = this;
			label.Text = " ";
			label.ForeColor = RALVONOColor.White;
			label.BackColor = RALVONOColor.BlackBlue;
			label.Show();
			label.Visible = m_bReadOnly;

			// The list box takes the control font before its ItemHeight is cached.
			this.ListBox.Font = this.Font;
			
			m_ItemHeight = this.ListBox.ItemHeight;
			// Example: a text box 20 px high gives m_ComboHeight = 25 and a control 30 px high;
			// with the radius equal to 25, the frame ends are fully round.
			m_ComboHeight = textbox.Size.Height + 5;
			m_nRadius = m_ComboHeight;
			// Each construction widens the control by 2 px from its current Width; the height is
			// fixed at m_ComboHeight + 5.
			this.Size = new Size( this.Width + 2, m_ComboHeight + 5 );

			m_DropDownWidth = Width - 2;

			m_popupHelper = new PopupWindowHelper();
			// subscribe to PopUp events
			this.m_popupHelper.PopupClosed += new PopupClosedEventHandler( m_popupHelper_PopupClosed );
			// PopupCancel fires for mouse presses outside the popup and decides whether the popup
			// stays open.
			m_popupHelper.PopupCancel += new PopupCancelEventHandler( this.m_popupHelper_PopupCancel );

		}

		#endregion
		#region IDisposable

		/// <summary>
		/// Detaches the handlers from the helper, the popup and the text box, and then disposes the
		/// popup and the text box.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.m_popupHelper.PopupClosed -= new PopupClosedEventHandler( m_popupHelper_PopupClosed );
				m_popupHelper.PopupCancel -= new PopupCancelEventHandler( this.m_popupHelper_PopupCancel );

				// The popup exists only after ShowPopUp has run. The PopupClosed handler may
				// already have disposed it, and Component.Dispose may be called again.
				if( m_ComboPopUp != null )
				{
					m_ComboPopUp.Closed -= new EventHandler( OnPopUpClosed );
					m_ComboPopUp.SelectionChanged -= new ComboSelectionChangedEventHandler(OnSelectionChanged);
					m_ComboPopUp.Dispose();
					m_ComboPopUp = null;
				}

				// Deregister event/delegates (resolving memory leaks)
				this.textbox.SizeChanged -= new System.EventHandler(this.textbox_SizeChanged);
				this.textbox.SelectionChanged -= new System.EventHandler(this.textbox_SelectionChanged);
				this.textbox.LostFocus -= new System.EventHandler( this.textbox_LostFocus );
				this.textbox.MouseDown -= new MouseEventHandler( this.textbox_MouseDown );
				this.textbox.MouseUp -= new MouseEventHandler( this.textbox_MouseUp );
				this.textbox.TextSubmitted -= new EventHandler( this.textbox_TextSubmitted );
				this.textbox.KeyDown -= new KeyEventHandler( this.textbox_KeyDown );
				this.textbox.KeyPress -= new KeyPressEventHandler( this.textbox_KeyPress );
				this.textbox.KeyUp -= new KeyEventHandler( this.textbox_KeyUp );
				
				textbox.Dispose();
				textbox = null;
			}
       
			// The base call disposes the child controls that are still parented here.
			base.Dispose( disposing );
		}
		#endregion

		#region initialize Methods
		/// <summary>
		/// Creates the list box and the text box and wires the control-level event handlers. The
		/// constructor depends on both children existing right after this call. The list box is
		/// never shown and only stores the items, the selection and the data binding.
		/// </summary>
		private void InitializeComponent()
		{
			this.ListBox = new RALVONOListBox();
			textbox = new RALVONOTextBox();
			// 
			// ListBox
			// 
			this.ListBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.ListBox.ColumnWidth = 0;
			this.ListBox.ItemHeight = 13;
			this.ListBox.Location = new System.Drawing.Point(17, 17);
			this.ListBox.MultiColumn = false;
			this.ListBox.Name = "ListBox";
			this.ListBox.SelectedIndex = -1;
			this.ListBox.SelectedItem = null;
			this.ListBox.SelectedValue = null;
			this.ListBox.SelectionMode = SelectionMode.One;
			this.ListBox.Sorted = false;
			this.ListBox.TabIndex = 0;
			this.ListBox.Text = "";
			this.ListBox.TopIndex = 0;
			this.ListBox.ValueMember = "";
			this.ListBox.Visible = false;
			this.ListBox.VisibleItems = 5;
			// 
			// textbox
			// 
			textbox.BackColor = System.Drawing.Color.White;
			textbox.Border = false;
			textbox.ForeColor = System.Drawing.Color.Black;
			textbox.Location = new System.Drawing.Point(267, 17);
			textbox.Name = "textbox";
			textbox.TabIndex = 0;
			textbox.Text = "";
			textbox.SizeChanged += new System.EventHandler(this.textbox_SizeChanged);
			textbox.SelectionChanged += new System.EventHandler(this.textbox_SelectionChanged);
			this.ForeColorChanged += new System.EventHandler(this.RALVONOComboBox_ForeColorChanged);
			this.FontChanged += new System.EventHandler(this.RALVONOComboBox_FontChanged);
			this.EnabledChanged += new System.EventHandler(this.RALVONOComboBox_EnabledChanged);
			this.Resize += new System.EventHandler(this.RALVONOComboBox_Resize);
			this.Enter += new System.EventHandler(this.RALVONOComboBox_Enter);
			this.TextChanged += new System.EventHandler(this.RALVONOComboBox_TextChanged);
			this.LostFocus += new System.EventHandler(this.RALVONOComboBox_LostFocus);
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Moves the focus to whichever child is visible. The text box also selects all of its
		/// text, so typing replaces it.
		/// </summary>
		private void RALVONOComboBox_Enter(object sender, System.EventArgs e)
		{
			if( ReadOnly )
			{
				label.Focus();
			}
			else
			{
				textbox.Focus();
				textbox.SelectAll();
			}
			Invalidate();
		}

		/// <summary>
		/// Repaints at once so the focus ring disappears, then lets FireTextSubmittedOnFocusLost
		/// decide whether to submit the text.
		/// </summary>
		private void RALVONOComboBox_LostFocus(object sender, System.EventArgs e)
		{
			Invalidate();
			Update();
			FireTextSubmittedOnFocusLost();
		}

		/// <summary>
		/// When GUIRender.Resizable is false, the height is locked to m_ComboHeight + 5. Setting
		/// Size raises Resize again, but the height then matches, so the recursion stops. Example:
		/// a width of 200 gives children 165 px wide at x = 12, a list box of 180×150 and a
		/// drop-down width of 198.
		/// </summary>
		private void RALVONOComboBox_Resize(object sender, System.EventArgs e)
		{
			if( !GUIRender.Resizable )
			{
				if( this.Size.Height != m_ComboHeight + 5 )
				{
					this.Size = new Size( Width, m_ComboHeight + 5 );
				}
			}
			textbox.Location = label.Location = new Point( 12, ClientRectangle.Y + 5 );
			textbox.Size = label.Size = new Size( Width - 35, textbox.Size.Height );
			this.ListBox.Size = new Size( Width - 20, 150 );
			m_DropDownWidth = Width - 2;
		}

		/// <summary>
		/// Runs when Text is set from outside. It copies the text into both children and focuses
		/// the visible one. The guard suppresses this when the text box itself is the source.
		/// </summary>
		private void RALVONOComboBox_TextChanged(object sender, System.EventArgs e)
		{
			if( !m_bTextBoxChange )
			{
				textbox.Text = Text;
				label.Text = Text;
				if( ReadOnly )
				{
					label.Focus();
				}
				else
				{
					textbox.Focus();
					textbox.SelectAll();
				}
			}
		}

		/// <summary>
		/// The ForeColor getter returns RALVONOColor.TextColor, so both children get that colour
		/// whatever value was assigned.
		/// </summary>
		private void RALVONOComboBox_ForeColorChanged(object sender, System.EventArgs e)
		{
			textbox.ForeColor = label.ForeColor = ForeColor;
		}

		/// <summary>
		/// Assigning textbox.Size can raise this event again; the second run finds the same size,
		/// so it stops there.
		/// </summary>
		private void textbox_SizeChanged(object sender, System.EventArgs e)
		{
			textbox.Location = label.Location = new Point( 12, ClientRectangle.Y + 5 );
			textbox.Size = label.Size = new Size( Width - 35, textbox.Size.Height );
		}

		private void RALVONOComboBox_FontChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The label colours come from a RALVONOColor built with the enabled flag, so the label
		/// follows the disabled palette.
		/// </summary>
		private void RALVONOComboBox_EnabledChanged(object sender, System.EventArgs e)
		{
			textbox.Enabled = Enabled;
			RALVONOColor c = new RALVONOColor( Enabled );
			label.BackColor = c.GetBlackBlue();
			label.ForeColor = c.GetWhite();
		}

		/// <summary>
		/// Assumes RALVONOTextBox raises SelectionChanged with SelectionChangedArgs; any other
		/// EventArgs type would throw InvalidCastException here.
		/// </summary>
		private void textbox_SelectionChanged(object sender, System.EventArgs e)
		{
			RALVONOTextBox.SelectionChangedArgs args = (RALVONOTextBox.SelectionChangedArgs)e;
			m_bSelectAll = args.SelectedAll;
			Invalidate();
		}

		private void textbox_TextSubmitted(object sender, System.EventArgs e)
		{
			// Raising the flag around the assignment keeps RALVONOComboBox_TextChanged from
			// echoing the same text back into the textbox and refocusing it.
			m_bTextBoxChange = true;
			Text = textbox.Text;
			m_bTextBoxChange = false;
		}

		private void textbox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			OnKeyDown( e );
		}

		private void textbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			OnKeyPress( e );
		}

		/// <summary>
		/// Return raises TextSubmitted here directly; Text itself is updated by
		/// textbox_TextSubmitted, not by this handler.
		/// </summary>
		private void textbox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			OnKeyUp( e );
			if( e.KeyData == Keys.Return && TextSubmitted != null )
			{
				TextSubmitted( this, new EventArgs() );
			}
		}

		/// <summary>
		/// The child's MouseEventArgs are passed on unchanged, so their X/Y are in the child's
		/// client coordinates (offset by 12, Y + 5), not this control's.
		/// </summary>
		private void label_MouseMove(object sender, MouseEventArgs e)
		{
			OnMouseMove( e );
		}

		private void label_MouseLeave(object sender, System.EventArgs e)
		{
			OnMouseLeave( e );
		}

		private void label_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown( e );
		}

		private void textbox_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown( e );
		}

		private void label_MouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp( e );
		}

		/// <summary>
		/// Wheel input over the label is ignored, so it does not reach the popup.
		/// </summary>
		private void label_MouseWheel(object sender, MouseEventArgs e)
		{
		}

		private void textbox_MouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp( e );
		}

		/// <summary>
		/// Label, text box and control lost-focus events all share this path. The submit check
		/// ignores a focus move between these three.
		/// </summary>
		private void label_LostFocus(object sender, System.EventArgs e)
		{
			Invalidate();
			Update();
			FireTextSubmittedOnFocusLost();
		}

		private void textbox_LostFocus(object sender, System.EventArgs e)
		{
			Invalidate();
			Update();
			FireTextSubmittedOnFocusLost();
		}
		#endregion

		#region override Methods
		/// <summary>
		/// The getter returns Transparent whatever was stored, so the parent's background shows
		/// through.
		/// </summary>
		public override System.Drawing.Color BackColor
		{
			get { return System.Drawing.Color.Transparent; }
		}
		/// <summary>
		/// The getter returns the theme text colour whatever value was assigned.
		/// </summary>
		public override System.Drawing.Color ForeColor
		{
			get { return RALVONOColor.TextColor; }
		}
		/// <summary>
		/// The base font is mapped through GUIRender.GetFont every time it is read.
		/// </summary>
		public override System.Drawing.Font Font
		{
			get {	return GUIRender.GetFont( base.Font ); }
		}
		/// <summary>
		/// The rectangle r is inset by 2 px on the left and top and by 3 px on the right and
		/// bottom. Example: a 200×30 client area gives r = (2, 2, 195, 25). OnPaintBackground draws
		/// the parent background, which the transparent BackColor allows.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			RALVONOColor    c;
			Graphics    gr;
			Rectangle   r;
			int         nCenterY;
			Drawing2D.GraphicsPath pathUpArrow, pathDownArrow;

			c = new RALVONOColor( this.Enabled );
			gr = e.Graphics;

			Rectangle rect = this.ClientRectangle;
			
			r = new Rectangle(rect.X + 2,  this.ClientRectangle.Y + 2, this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 5 );

			// In the new style, GUIRender.LMSPaint draws the frame and a separator 20 px from the
			// right edge. m_RegionPush is not rebuilt on this path.
			if (GUIRender.NewStyle)
			{
				GUIRender.LMSPaint( gr, r );
				gr.DrawLine( Pens.White, r.Right - 20, r.Bottom - 2, r.Right - 20, r.Bottom - Convert.ToInt32( r.Height * 0.7 ) );
			}
			else
			{
				// draw combo box
				if( !m_bDroppedDown )
				{
					// m_bDroppedDown picks the drawing: a full rounded frame, or one rounded only
					// on the side away from the popup.
					DrawCollapsedComboBox(gr, r);
				}
				else
				{
					DrawExpandedComboBox(gr, r);
				}
			
				if (this.ReadOnly)
				{
					// In the classic style, the separator in front of the arrow area is drawn only
					// when read-only.
					gr.DrawLine( Pens.White, r.Right - 20, r.Bottom, r.Right - 20, r.Bottom - Convert.ToInt32( r.Height * 0.7 ) );
				}
			}

			// draw up down arrows
			if( r.Height < 12 ) return;

			// Integer maths. Example: r.Y = 2 and Height = 25 give 2 + 15 / 2 = 9. The up arrow
			// then runs from y 9 to 14 and the down arrow from 16 to 20, about 11 px from the
			// right edge.
			nCenterY = (r.Y + ( (r.Height - 10) ) / 2);

			pathUpArrow = new Drawing2D.GraphicsPath();
			pathUpArrow.AddLine( r.Right - 11, nCenterY, r.Right -  7, nCenterY + 5 );
			pathUpArrow.AddLine( r.Right -  7, nCenterY + 5, r.Right - 15, nCenterY + 5 );
			pathUpArrow.AddLine( r.Right - 15, nCenterY + 5, r.Right - 11, nCenterY );
			pathUpArrow.CloseFigure();

			pathDownArrow = new Drawing2D.GraphicsPath();
			pathDownArrow.AddLine( r.Right - 11, nCenterY + 11, r.Right -  7, nCenterY + 7 );
			pathDownArrow.AddLine( r.Right - 7, nCenterY + 7, r.Right - 14, nCenterY + 7 );
			pathDownArrow.AddLine( r.Right - 14, nCenterY + 7, r.Right - 11, nCenterY + 11 );
			pathDownArrow.CloseFigure();

			// Resets the AntiAlias mode that the drawing helpers set, so the small arrows are
			// filled without smoothing.
			gr.SmoothingMode = Drawing2D.SmoothingMode.Default;
			gr.FillPath(Brushes.White, pathUpArrow);
			gr.FillPath(Brushes.White, pathDownArrow);
		}

		/// <summary>
		/// Uses the same rectangle r as OnPaint. In editable mode only the arrow region toggles the
		/// popup; in read-only mode the whole rounded frame does.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Rectangle	r;
			Region		rEmpty;

			// calculate full client size
			r = this.ClientRectangle;
			r = new Rectangle( r.X + 2, this.ClientRectangle.Y + 2, this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 5 );

			rEmpty = Regions.RegionOfRoundedRect( r, new Size( m_nRadius, m_nRadius ) );

			if( e.Button == MouseButtons.Left && !m_bIsExpanded)
			{
				if( (!ReadOnly && m_RegionPush.IsVisible( e.X, e.Y ) ) || ( ReadOnly && rEmpty.IsVisible( e.X, e.Y ) ))
				{
					// Closing through the helper raises its PopupClosed event, whose handler
					// disposes the popup and raises SelectionChangeComitted.
					if( m_bDroppedDown )
					{
						// close popup window
						m_popupHelper.ClosePopup();
						m_bDroppedDown = false;
						Invalidate();
						Update();
					}
					else
					{
						// ...else popup a new dropdown listbox
						m_bDroppedDown = true;
						Invalidate();
						this.ShowPopUp();
					}
				}
			}
		
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Shows the context menu at the click point in this control's coordinates. The mouse-over
		/// state is cleared because the menu takes the pointer.
		/// </summary>
		protected override void OnMouseUp( MouseEventArgs e )
		{
			if( e.Button == MouseButtons.Right && m_ContextMenu != null )
			{
				Cursor = Cursors.Default;
				m_bMouseOver = false;
				//we're using the location of the right-click as the position for the contextmenu
				m_ContextMenu.Show( this, new Point( e.X, e.Y ) );
			}
		}	

		/// <summary>
		/// The first move sets the mouse-over state and repaints. In editable mode the hand cursor
		/// appears only over the arrow region.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

				if( !this.m_bMouseOver )
				{
					this.m_bMouseOver = true;
					if( this.ReadOnly )
					{
						this.Cursor = Cursors.Hand;
					}
					Invalidate();
				}
				
				if( m_RegionPush.IsVisible( e.X, e.Y ) && !ReadOnly )
				{
					Cursor = Cursors.Hand;
				}
				else
				{
					if( !ReadOnly )
						Cursor = Cursors.Default;
				}
			
		}

		/// <summary>
		/// Clears the hover state once and repaints, restoring the default cursor in read-only
		/// mode.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			
			if( this.m_bMouseOver )
			{
				this.m_bMouseOver = false;
				if( this.ReadOnly )
				{
					this.Cursor = Cursors.Default;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Wheel input reaches the popup only while it is dropped down.
		/// </summary>
		protected override void OnMouseWheel( MouseEventArgs e )
		{
			// here we emulate sending mouse wheel messages to the popup form
			if( m_bDroppedDown ) m_ComboPopUp.SendMouseWheelEvent( this, e );
			
		}
		
        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="msg">The Windows Message .</param>
        /// <param name="keyData">one of the Keys values that represents the key to process.</param>
        /// <returns>true if the message was processed by the control; otherwise, false.</returns>
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData)
        {
            // Only WM_KEYDOWN is handled. With the popup open, Down and Up read the popup's index,
            // add or subtract one and apply it only if it lies inside ListBox.Items. Example: with
            // 3 items and index 2, Down gives 3 and is dropped.
            if( msg.Msg == (int)Win32.Win32Msg.WM_KEYDOWN )
            {
                if (keyData == System.Windows.Forms.Keys.Down) 
                {
					if( m_bDroppedDown )
					{
						// Move Selection down when pop up is visible
						System.Console.WriteLine( "KeyDown\n" );
						int nNewIndex = m_ComboPopUp.SelectedIndex;
						System.Console.WriteLine( "nNewIndex: " + nNewIndex.ToString() );
						nNewIndex += 1;
						System.Console.WriteLine( "nNewIndex++: " + nNewIndex.ToString() );
						if( nNewIndex >= 0 && nNewIndex < ListBox.Items.Count )
						{
							SelectedIndex = nNewIndex;
							m_ComboPopUp.SelectedIndex = nNewIndex;
							System.Console.WriteLine( "SelectedIndex: " + SelectedIndex.ToString() + "\n" );
						}
					}
					else
					{
						// simply increment selected index by one when pop up isn't visible
						SelectedIndex += 1;
					}
					// Returning true consumes the key, so it does not move the focus or reach the
					// text box.
					return true;
				}
				if( keyData == System.Windows.Forms.Keys.Up ) 
				{
					if( m_bDroppedDown )
					{
						// Move Selection up when pop up is visible
						System.Console.WriteLine( "KeyUp\n" );
						int nNewIndex = m_ComboPopUp.SelectedIndex;
						System.Console.WriteLine( "nNewIndex: " + nNewIndex.ToString() );
						nNewIndex -= 1;
						System.Console.WriteLine( "nNewIndex--: " + nNewIndex.ToString() );
						if( nNewIndex >= 0 && nNewIndex < ListBox.Items.Count )
						{
							SelectedIndex = nNewIndex;
							m_ComboPopUp.SelectedIndex = nNewIndex;
							System.Console.WriteLine( "SelectedIndex: " + SelectedIndex.ToString() + "\n" );
						}
					}
                    else
                    {
						// simply decrement selected index by one when pop up isn't visible
						SelectedIndex -= 1;
                    }
					return true;
				}
				// Escape closes the popup without copying its selection; the form's Closed event
				// then runs OnPopUpClosed.
				if( keyData == System.Windows.Forms.Keys.Escape )
				{
					if( m_bDroppedDown )
					{
						// hide pop up if visible
						m_ComboPopUp.Close();
						return true;
					}
				}
				// Enter commits the popup's current index through SelectedIndex before closing, so
				// Text and SelectedIndexChanged follow.
				if( keyData == System.Windows.Forms.Keys.Enter )
				{
					if( m_bDroppedDown )
					{
						// close previously opened pop up when sending Keys.Return message
						SelectedIndex = m_ComboPopUp.SelectedIndex;
						m_ComboPopUp.Close();
						return true;
					}
				}
				// Tab commits and closes like Enter, then lets the base handle the key so normal
				// tab navigation continues.
				if( keyData == System.Windows.Forms.Keys.Tab )
				{
					if( m_bDroppedDown )
					{
						// close previously opened pop up when sending Keys.Tab message
						SelectedIndex = m_ComboPopUp.SelectedIndex;
						m_ComboPopUp.Close();
					}
					return base.ProcessCmdKey(ref msg, keyData);
				}
			}
			// Returns true for any message that is not a key down, and for key downs aimed at a
			// window other than the text box. Only key downs for the text box reach the base
			// processing.
			return msg.Msg != (int)Win32.Win32Msg.WM_KEYDOWN || (msg.HWnd != this.textbox.Handle) || base.ProcessCmdKey(ref msg, keyData);
		}
        			 
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
		}
		#endregion
		#region public Methods
		/// <summary>
		/// Searches the hidden list box; the index found can be passed directly to SelectedIndex.
		/// </summary>
		public int FindStringExact( string s )
		{
			return this.ListBox.FindStringExact( s );
		}
		public int FindString( string s )
		{
			return this.ListBox.FindString( s );
		}
		#endregion

		#region private Methods

		/// <summary>
		/// Draws ComboBox in collapsed state. 
		/// </summary>
		/// <param name="g"></param>
		/// <param name="r"></param>
		protected virtual void DrawCollapsedComboBox(Graphics g, Rectangle r)
		{
			// The label and control fore colours are set to half-transparent white on every paint.
			// The ForeColor assignment can raise ForeColorChanged, whose handler copies the
			// getter's colour into both children.
			Rectangle		rIn;
			Rectangle		rOut;
			Drawing2D.GraphicsPath pathRadiusFull;

			label.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
			// Focus on any of the three controls draws the red focus ring instead of the shadow.
			m_bFocus = textbox.Focused || label.Focused || this.Focused;
			RALVONOColor		c = new RALVONOColor( this.Enabled ); 

			// colors
			pathRadiusFull = new Drawing2D.GraphicsPath();

			ForeColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
		
			System.Drawing.Color clrFill;
			g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
			// Without focus the frame is outlined in the transparent BackColor and given a
			// bottom-right shadow.
			if (!m_bFocus)
			{
				clrFill= BackColor;
			
				pathRadiusFull = Draw.OutlinedRoundedRectangle(g, BackColor, clrFill, r, new System.Drawing.Size(m_nRadius, m_nRadius));
			
				Shadow pathShadow = new Shadow(pathRadiusFull, Shadow.ShadowStyle.BottomRight);
				pathShadow.Enabled = this.Enabled;
				pathShadow.Render(g);
			}
			else
			{
				// expand combo
				Rectangle rcFocus = r;
				// Inflating by 2 on each side makes the ring 4 px larger; a radius increased by 2
				// keeps its curve in line with the frame.
				rcFocus.Inflate(2, 2);

				Draw.FillRoundedRectangle(g, RALVONOColor.CoralRed, rcFocus, new System.Drawing.Size(m_nRadius+2, m_nRadius+2));
			}

			Color cA = c.GetBlackBlue();
			Color cB = c.GetWhite();
			// Hovering replaces the frame colour and also the label background, because the label
			// takes cA.
			if( m_bMouseOver ) cA = RALVONOColor.RedBrown;
			label.BackColor	= cA;

			Color cC = c.GetWhite();
			// In read-only mode the inner field uses the label's background, so the label blends
			// into it; when disabled it uses the frame colour cA.
			if( ReadOnly ) 
			{
				cC = label.BackColor;

				if( !Enabled ) 
					cC = cA;
			}

			if( m_bSelectAll && textbox.Focused )
				cC = RALVONOColor.SandYellow;
			
			g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
			// combobox layout
			Draw.OutlinedRoundedRectangle( g, cA, cB, r, new System.Drawing.Size( m_nRadius, m_nRadius ) );
			
			// render clear inner rectangle for textbox/label
			rIn = new Rectangle( r.X + 2, r.Y + 2, r.Width - 22, r.Height - 4 );

			// rIn leaves 20 px on the right for the arrow button and a 2 px border. Example:
			// r.Width 195 gives an inner field 173 px wide.
			Draw.SpecialFillRoundedRect( g, cC, rIn, new Size( m_nRadius - 4, m_nRadius - 4 ), RoundedCorner.Left );

			// render clickable outer rectangle for listbox
			rOut = new Rectangle( r.Right - 20, r.Y, 20, m_ComboHeight );
			
			// The arrow button is 20 px wide and m_ComboHeight high and is filled transparent. Its
			// path becomes the hit region for the mouse handlers.
			Drawing2D.GraphicsPath p = Draw.SpecialFillRoundedRect( g, Color.Transparent, rOut, new Size( m_nRadius, m_nRadius ), RoundedCorner.Right );
			m_RegionPush = new Region(p);
		}		

		/// <summary>
		/// Draws ComboBox in expanded state. 
		/// </summary>
		/// <param name="g"></param>
		/// <param name="r"></param>
		protected virtual void DrawExpandedComboBox(Graphics g, Rectangle r)
		{
			// Works like the collapsed drawing, without the focus ring. Only the corners on
			// m_CornerType's side are rounded, so the frame joins the popup.
			Rectangle		rIn;
			Rectangle		rOut;

			// colors
			RALVONOColor		c = new RALVONOColor( this.Enabled );

			Color cA = c.GetBlackBlue();
			Color cB = c.GetWhite();
			if( m_bMouseOver ) cA = RALVONOColor.RedBrown;
			label.BackColor	= cA;

			Color cC = textbox.BackColor;
			if( ReadOnly )
				cC = label.BackColor;

			if( m_bSelectAll && textbox.Focused )
				cC = RALVONOColor.SandYellow;

			Drawing2D.GraphicsPath pathRadiusFull = new Drawing2D.GraphicsPath(); ;

			pathRadiusFull = Regions.PathOfSpecialRoundedRect( r, new Size( m_nRadius, m_nRadius ), m_CornerType );
			Shadow pathShadow = new Shadow(pathRadiusFull, Shadow.ShadowStyle.BottomRight);
			pathShadow.Render(g);
		
			g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
			Draw.OutlinedSpecialRoundedRect( g, cA, cB, r, new System.Drawing.Size( m_nRadius, m_nRadius ), m_CornerType );
			
			RoundedCorner cornerL = RoundedCorner.TopLeft;
			RoundedCorner cornerR = RoundedCorner. TopRight;

			// When the popup sits above the control, the bottom corners of the frame are rounded
			// instead of the top.
			if( m_CornerType == RoundedCorner.Bottom )
			{
				cornerL = RoundedCorner.BottomLeft;
				cornerR = RoundedCorner.BottomRight;
			}

			// render clear inner rectangle for textbox/label
			rIn = new Rectangle( r.X + 2, r.Y + 2, r.Width - 22, r.Height - 4 );
			Draw.SpecialFillRoundedRect( g, cC, rIn, new Size( m_nRadius - 4, m_nRadius - 4 ), cornerL );
			
			// render clickable outer rectangle for listbox
			rOut = new Rectangle( r.Right - 20, r.Y, 20, m_ComboHeight );
			// Rebuilds the arrow hit region from the expanded shape, so clicking the button again
			// closes the popup.
			Drawing2D.GraphicsPath pathRadius = Draw.SpecialFillRoundedRect( g, Color.Transparent, rOut, new Size( m_nRadius, m_nRadius ), cornerR ) ;
			m_RegionPush = new Region(pathRadius);
		}
		/// <summary>
		/// Displays an dropdown list of items attached to the ComboBox.
		/// </summary>
		private void ShowPopUp()
		{
			// DropDown is raised before the popup is built from ListBox, so handlers can still
			// change Items. Exceptions are written to the console instead of being thrown.
			try
			{
				// fire up OnDropDownEvent first
				this.FireDropDown();

				m_bIsExpanded = true;
				System.Drawing.Rectangle      limits;
				// The screen bounds decide whether the popup must open above the control.
				limits = Screen.GetBounds(this);

				// Parent coordinates: 2 px in from the left edge and 3 px above the bottom, so the
				// popup overlaps the frame slightly.
				Point offset		= new Point( this.Left + 2, this.Bottom - 3 );
				Point	screenLocation; 

				// create ComboBoxPopUpForm
				m_ComboPopUp = new ComboBoxPopUpForm( this, m_MaxDropDownItem, Text, m_DropDownWidth, ListBox, m_nRadius );

				// calculate screen coordinates
				screenLocation = Parent.PointToScreen( offset );

				// hook up pop up events
				m_ComboPopUp.Closed += new EventHandler( OnPopUpClosed);
				m_ComboPopUp.SelectionChanged += new ComboSelectionChangedEventHandler(OnSelectionChanged);

				// assign popup window handle of the PopUpWindowHelper only once
				if( m_bFirst )
				{
					// Hands the window handle of the form found on the first opening to the
					// helper; later openings reuse it.
					m_popupHelper.AssignHandle( this.FindForm().Handle );
					m_bFirst = false;
				}

				// check if popup has to be closed down...
				if( m_ComboPopUp.Height + screenLocation.Y > limits.Bottom )
				{
					m_CornerType = RoundedCorner.Bottom;

					// ...and displayed within a different position
					offset = new Point( this.Left + 2, this.Top + 5 - m_ComboPopUp.Height );
					screenLocation = Parent.PointToScreen( offset );
					// The popup rounds its top corners and the combo frame its bottom corners, so
					// the two shapes meet cleanly.
					m_ComboPopUp.SetCornerType( RoundedCorner.Top );
				}
				else
					m_CornerType = RoundedCorner.Top;

				// show pop up window via the PopUpWindowHelper
				m_popupHelper.ShowPopup( this.FindForm(), m_ComboPopUp, screenLocation );

				// The focus returns to the visible child; the text box needs it for caret movement
				// while scrolling.
				if( ReadOnly ) 
				{
					label.Focus();
				}
				else
				{
					// set focus to textbox because of scrolling functionallity; MoveCaret needs focus!
					textbox.Focus();
					textbox.SelectAll();
				}
			}
			catch( Exception e )
			{
				System.Console.WriteLine( e.ToString() );
			}
		}

		/// <summary>
		/// PopUp window has been closed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPopUpClosed(object sender, EventArgs e)
		{
			// Clears the shared expanded flag and raises DropDownClose. m_bDroppedDown is cleared
			// by the helper handlers, not here.
			m_bIsExpanded = false;
			Invalidate();
			Update();

			if( DropDownClose != null )
			{
				System.EventArgs args = new EventArgs();
				DropDownClose( this, args );
			}
		}

		#region ComboBoxPopUpForm
		/// <summary>
		/// Going through the SelectedIndex setter updates Text, moves the focus and raises
		/// SelectedIndexChanged.
		/// </summary>
		private void OnSelectionChanged(object sender, ComboSelChangedEventArgs e)
		{
			SelectedIndex = e.Index;	
		}
		#endregion

		#region PopupWindowHelper
		/// <summary>
		/// Disposes the popup, forces a garbage collection and resets the drop-down state.
		/// SelectionChangeComitted is raised each time this handler runs, whether or not the index
		/// changed.
		/// </summary>
		private void m_popupHelper_PopupClosed(object sender, PopupClosedEventArgs e)
		{
			m_bIsExpanded = false;
			// this method is called whenever popup window has been closed
			m_ComboPopUp.Dispose();
			// Force immediate cleanup of cloned listbox in popup (resolving memory leaks)
			GC.Collect();
			m_bDroppedDown = false;
			Invalidate();
			Update();

			FireSelectionChangeComitted();
		}

		/// <summary>
		/// A press inside the text box cancels the close, so the popup stays open while editing. A
		/// press outside the control clears m_bDroppedDown. A press inside the control but outside
		/// the text box leaves the flag set, so OnMouseDown's toggle then takes the closing branch.
		/// </summary>
		private void m_popupHelper_PopupCancel(object sender, PopupCancelEventArgs e)
		{
			// this method is called whenever a mouse button has been pressed down somewhere "out of scope"

			// check, if point is within the clientrectangle
			if( !ReadOnly )
			{
				// convert cursor location into our client coordinates
				Point p = this.textbox.PointToClient( e.CursorLocation );
				if ( textbox.ClientRectangle.Contains( p ) )
				{
					e.Cancel = true;
					return;
				}
			}

			Point	point2;
			// convert cursor location into our client coordinates
			point2 = this.PointToClient( e.CursorLocation );
			// check, if point is within the clientrectangle
			if ( !this.ClientRectangle.Contains( point2 ) )
			{
				m_bDroppedDown = false;
				Invalidate();
				Update();
			}
		}
		#endregion

		#region FireEvents
		/// <summary>
		/// Each Fire method raises its event only when it has subscribers, always with empty
		/// EventArgs.
		/// </summary>
		private void FireDropDown()
		{
			if( DropDown != null )
			{
                System.EventArgs eventArgs = new EventArgs();
                DropDown(this, eventArgs);
			}
		}
		
		private void FireSelectionIndexChange()
		{
			if( SelectedIndexChanged != null )
			{
                System.EventArgs eventArgs = new EventArgs();
                SelectedIndexChanged(this, eventArgs);
			}
		}

		private void FireSelectionChangeComitted()
		{
			if( SelectionChangeComitted != null )
			{
				System.EventArgs args = new EventArgs();
				SelectionChangeComitted( this, args );
			}
		}

		/// <summary>
		/// Submits only when the focus has left the control and both children. It copies the text
		/// box into Text under the guard and raises TextSubmitted even if the text did not change.
		/// </summary>
		private void FireTextSubmittedOnFocusLost()
		{
			bool bTextFocused = textbox.Focused || label.Focused || this.Focused;
			if( !bTextFocused )
			{
				m_bTextBoxChange = true;
				Text = textbox.Text;
				m_bTextBoxChange = false;
				if( TextSubmitted != null )
				{
					System.EventArgs args = new EventArgs();
					TextSubmitted( this, args );
				}
			}
		}
		#endregion
		#endregion

		#region All special properties

		[ Browsable(true), 
		  Category("Data"),
		  DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content),
		  Description("The items in the combo box"),
		  Editor("System.Windows.Forms.Design.StringCollectionEditor,System.Design",
			  "System.Drawing.Design.UITypeEditor,System.Drawing")
		]
		public ListBox.ObjectCollection Items
		{
			// The setter appends with AddRange and does not clear the items already present.
			get{ return this.ListBox.Items; }
			set{ this.ListBox.Items.AddRange( value ); }
		}

		/// <summary>
		/// Sets the visibility of the control and all its parent controls.
		/// </summary>
		public bool VisibleForce
		{ 
			// Write-only; it makes this control and, if needed, its ancestors visible or hidden.
			set{
				SetControlVisible( this, value );
			} 
		}

		/// <summary>
		/// Sets the visibility of the control and all its parent controls.
		/// </summary>
		protected bool SetControlVisible(Control control, bool bVisible)
		{
			// Control.Visible reads false while an ancestor is hidden. The loop therefore walks up
			// the parents, setting each one, until the control reports the requested state or no
			// parent is left. It returns whether that state was reached.
			control.Visible = bVisible;
			Control ctrl = control.Parent;
			while( control.Visible != bVisible && ctrl != null )
			{
				ctrl.Visible = bVisible;
				ctrl = ctrl.Parent;
			}
			return ( control.Visible == bVisible );
		}

		
		[ Bindable(true), 
		  Category("Data"), 
		  Browsable(false)
		]
		public int SelectedIndex
		{
			// Values out of range and the current index are ignored, so those raise nothing. A
			// string item is used as the text. Otherwise a non-empty DisplayMember is read from
			// the DataSource list at the same index; otherwise the item's ToString is used.
			get{ return this.ListBox.SelectedIndex; }
			set
			{ 
				int nIndex = value;
				if( nIndex >= 0 && nIndex < Items.Count && nIndex != ListBox.SelectedIndex )
				{
					this.ListBox.SelectedIndex = nIndex;
					string str		= "";
					object item = null;

					if( Items.Count > 0 )
						item = this.ListBox.Items[ nIndex ];

					if( item != null && item is string )
					{
						str = item.ToString();
					}
					else if( this.DisplayMember != string.Empty )
					{
						// more complex operation via field or property
						IList objects = (IList)this.DataSource;
						// InvokeMember with GetField | GetProperty reads a field or a property
						// named DisplayMember; this requires DataSource to be an IList. A null
						// value gives "".
						object selecteditem = objects[ nIndex ].GetType().InvokeMember( this.DisplayMember, BindingFlags.GetField | BindingFlags.GetProperty, null, objects[ nIndex ], new object[0] );
						str =  (selecteditem != null) ? selecteditem.ToString() : "";
					}
					else
					{
						str = item.ToString();
					}

					// Text is set without the guard, so TextChanged copies it into both children
					// and moves the focus into them.
					Text = str;
					
					this.Focus();
					this.FireSelectionIndexChange();
				}
			}
		}

		[ Bindable(true), 
		  Category("Data"), 
		  Browsable(false)
		]
		public int SelectedIndexWithoutEvent
		{
			// Same text logic as SelectedIndex, but without Focus or SelectedIndexChanged; it also
			// rewrites Text when the index is unchanged.
			get{ return this.ListBox.SelectedIndex; }
			set
			{ 
				int nIndex = value;
				if( nIndex >= 0 && nIndex < Items.Count )
				{
					this.ListBox.SelectedIndex = nIndex;
					string str		= "";
					object item = null;

					if( Items.Count > 0 )
						item = this.ListBox.Items[ nIndex ];

					if( item != null && item is string )
					{
						str = item.ToString();
					}
					else if( this.DisplayMember != string.Empty )
					{

						// more complex operation via field or property
						IList objects = (IList)this.DataSource;
						object selecteditem = objects[ nIndex ].GetType().InvokeMember( this.DisplayMember, BindingFlags.GetField | BindingFlags.GetProperty, null, objects[ nIndex ], new object[0] );
						str =  (selecteditem != null) ? selecteditem.ToString() : "";
					}
					else
					{
						str = item.ToString();
					}

					Text = str;
				}
			}
		}
		
		[ Bindable(true), 
		  Category("Data"), 
		  Browsable(false)
		]
		public object SelectedItem
		{
			// Passes straight through to the list box; Text is not updated by this setter.
			get{ return this.ListBox.SelectedItem; }
			set{ this.ListBox.SelectedItem = value; }
		}

		public ComboItem Selected
		{
			// Returns null when the selected item is not a ComboItem. The setter ignores null, and
			// an item that is not in the list gives -1, which SelectedIndex rejects.
			get{ return this.ListBox.SelectedItem as ComboItem; }
			set
			{
				if( value != null )
				{
					SelectedIndex = this.ListBox.Items.IndexOf( value );
				}
			}
		}
		[ Browsable(true),
		  Category("Behavior"),
		  Description("The height, in pixels, of items in an owner-draw combo box.")
		]
		public int ItemHeight
		{
			get { return m_ItemHeight; }
			set {
				m_ItemHeight = value;
				this.ListBox.ItemHeight = m_ItemHeight;
			}
		}

		[ Browsable(true),
		  Category("Behavior"),
		  Description("Controls wether the text in the combo box can be changed or not.")
		]
		public bool ReadOnly
		{
			// Switching swaps which child is visible and repaints, because the inner colour and
			// the arrow hit test depend on the mode.
			get { return m_bReadOnly; }
			set
			{ 
				m_bReadOnly = value;
				textbox.Visible = !m_bReadOnly;
				label.Visible = m_bReadOnly;
				Invalidate();
			}
		}

		[ Browsable(true),
		  Category("Behavior"),
		  Description("Gets the current dropped down state.")
		]
		public bool DroppedDown
		{
			// Read-only; only the mouse handlers, the popup helper handlers and the key handling
			// change the state.
			get { return this.m_bDroppedDown; }
		}

		[ Browsable(true),
		  Category("Data"),
		  DefaultValue("")
		]
		public string DisplayMember
		{
			get { return ListBox.DisplayMember; }
			set { ListBox.DisplayMember = value; }
		}

		[ Browsable(true),
		  Category("Data"),
		  DefaultValue("")
		]
		public string ValueMember
		{
			get { return ListBox.ValueMember; }
			set { ListBox.ValueMember = value; }
		}

		/// <summary>
		/// Gets or sets the data source for this ListControl object.
		/// </summary>
		[ Browsable(true), 
		  Category("Data"), 
		  Description("Gets or sets the data source for this ListControl object."), 
		  RefreshProperties(RefreshProperties.Repaint), 
		  TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")
		]
		public object DataSource
		{
			// The SelectedIndex display path casts this to IList when DisplayMember is set.
			get { return this.ListBox.DataSource; }
			set { this.ListBox.DataSource = value; }
		}

		[ Browsable(true),
		  Category("Data"),
		  DefaultValue(""),
		]
		public int MaxDropDownItem
		{
			get { return this.m_MaxDropDownItem; }
			set { this.m_MaxDropDownItem = value; }
		}

		[
			Category( "Behavior" ),
			DefaultValue( "" ),
			Browsable( false ),
			Description( "Gets or sets the RALVONOContextMenu associated with the control." ),
		]
		public RALVONOContextMenu RALVONOContextMenu
		{
			// The same menu is given to the text box, so a right-click on either one shows it.
			get { return m_ContextMenu; }
			set
			{
				this.m_ContextMenu = value;
				this.textbox.RALVONOContextMenu = value;
			}
		}

		/// <summary>
		/// new hides Control.ContextMenu; without a setter it cannot be assigned through this type.
		/// </summary>
		[
			Browsable( false ),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			EditorBrowsable( EditorBrowsableState.Never),
		]
		public new ContextMenu ContextMenu
		{
			// Always null; the RALVONOContextMenu property is used instead.
			get{ return null; }
		}
		#endregion
	}
}
