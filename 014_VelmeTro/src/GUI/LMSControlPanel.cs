/*
 * A Windows Forms panel with a rounded caption strip that can collapse to its caption height and
 * expand back, resizing in pixel steps when animation is allowed. It can also be moved into a
 * separate FloatingPanelForm and returned to its earlier parent when that form closes. OnPaint
 * draws the body, caption line and the toggle, help and close glyphs, and records the caption
 * region and glyph rectangles that the mouse handlers hit-test, so hit-testing reflects the last
 * paint. During a toggle the panel captures itself into a bitmap shown through a docked picture
 * box, and m_bDoAnimation suppresses base resize handling. Size and floating changes are reported
 * through events such as ExtendedChanged, AnimationChanged, FloatingStateChanged and Close.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using VelmeTro.Win32;
using VelmeTro.Drawing;
using VelmeTro.SubControls;
using VelmeTro.Pattern;
using VelmeTro.General;

namespace VelmeTro.GUI
{
	// <summary>
	// A panel control that can expand and collapse itself, just like an expandable window.
	// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LMSControlPanel), "LMSControlPanel.bmp")]
	public class LMSControlPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// The tooltip is attached only to the caption link label and stays inactive until
		/// ShowToolTipForLinkLabel is set to true.
		/// </summary>
		private	System.Windows.Forms.ToolTip m_ToolTip = new ToolTip();
		
		/* class constructor and destructor */
		public LMSControlPanel()
		{
			// Each new instance takes the next value of the shared static counter, so the first
			// panel created gets ID 1, the second 2, and so on.
			IDCounter++;
			m_nID = IDCounter;

			ResizeRedraw = true;
			
			// With AllPaintingInWmPaint the background erase is skipped, so OnPaint must paint the
			// whole client area itself; double buffering hides the intermediate drawing.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// The picture box fills the panel but stays hidden; TogglePanel puts a snapshot of the
			// panel into it so the children are not redrawn at every intermediate height.
			m_PictureBox = new RALVONOTextBox.uPictureBox();
			m_PictureBox.Visible = false;
			m_PictureBox.Image = null;
			this.Controls.Add(m_PictureBox);
			m_PictureBox.BackColor = Color.Transparent;
			m_PictureBox.Dock = DockStyle.Fill;
			
			InitializeComponent();

			m_HelpImage = ResourceObjects.Instance.GetBitmap("Help");

			BackColor = RALVONOColor.GrayWhite;

			// The collapsed height is m_SmallHeight + 1 everywhere it is applied, so with a 20
			// pixel caption a collapsed panel is 25 pixels high.
			m_CaptionHeight = 20;
			m_SmallHeight = m_CaptionHeight + 4;
			m_nRadius = 20;
			m_Text = "";
			this.m_PanelState = ControlPanelState.Expanded;
			this.m_PanelStyle = ControlPanelStyle.NonCollapsible;
			
			// A parameterless Region is infinite in GDI+, so until the first OnPaint replaces it
			// every point counts as inside the caption for the floating checks.
			m_CaptionRegion = new Region();
			m_ToggleRect = new Rectangle(0,0,0,0);
			// The instance flag starts from the static default; changing AllowAnnimation later
			// does not change this copy, but TogglePanel checks both.
			m_bAnimation = LMSControlPanel.AllowAnnimation;
			m_nSteps = 6;
			// CaptionLine and CornerType only store a value while the style is NonCollapsible, so
			// these assignments rely on m_PanelStyle having been set just above.
			CaptionLine = true;
			CornerType = RoundedCorner.Round;
			m_bFloating = false;
			m_bIsFloating = false;
			m_ToolTip.Active = false;
			m_ToolTip.ShowAlways = true;
			Font = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
			m_bCanBeClosed = true;

			m_Help = new LMSHelp();

			CreateCloseButton();
			// CreateLinkLabel reads m_CaptionHeight, m_nRadius and Text, so it must run after
			// those fields are initialised.
			CreateLinkLabel();
		}

		/// <summary>
		/// Unhooks the handlers wired in CreateCloseButton and CreateLinkLabel; any exception
		/// during disposal is traced and swallowed rather than rethrown.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					m_LinkLabel.LinkClicked -= new LinkLabelLinkClickedEventHandler(m_LinkLabel_LinkClicked);

					CloseBtnBox.Click -= new System.EventHandler(this.CloseBtnBox_Click);
					CloseBtnBox.MouseMove -= new MouseEventHandler(this.CloseBtnBox_MouseMove);					
					CloseBtnBox.MouseLeave -= new System.EventHandler(this.CloseBtnBox_MouseLeave);
					CloseBtnBox.Paint -= new PaintEventHandler(CloseBtnBox_Paint);

					if(components != null)
					{
						components.Dispose();
					}		
				}

				base.Dispose(disposing);
			}
			catch(System.Exception ex)
			{
				GUILibDebugTracer.Trace(ex.ToString());
			}
		}

		private void InitializeComponent()
		{}

		/* private handler */
		private void CloseBtnBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws an X from corner to corner of the button; width and height are reduced by one
			// so the right and bottom strokes stay inside the client area.
			Graphics g = e.Graphics;
			RALVONOColor col = new RALVONOColor(Enabled);
			GraphicsPath path = new GraphicsPath();
			Rectangle m, k;

			m = CloseBtnBox.ClientRectangle;

			k = new Rectangle(m.X, CloseBtnBox.ClientRectangle.Y, 
				CloseBtnBox.ClientRectangle.Width - 1, CloseBtnBox.ClientRectangle.Height - 1);

			g.DrawLine(new Pen(col.GetBlackBlue(), 2), k.Left, k.Top, k.Right, k.Bottom);
			g.DrawLine(new Pen(col.GetBlackBlue(), 2), k.Left, k.Bottom, k.Right, k.Top);
		}

		private void CloseBtnBox_MouseLeave(object obj, System.EventArgs eventArgs)
		{
			// Repainting the panel at once wipes the hover outline drawn by CloseBtnBox_MouseMove.
			this.Invalidate();
			this.Update();
		}

		/// <summary>
		/// Draws a white rounded outline straight onto the panel's window, 2 pixels outside the
		/// button bounds; because this is outside OnPaint, the next repaint removes it.
		/// </summary>
		private void CloseBtnBox_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RALVONOColor col = new RALVONOColor(Enabled);
			Rectangle rect = CloseBtnBox.Bounds;
			rect.Location = new Point(rect.Location.X - 2, rect.Location.Y - 2);
			rect.Size = new Size(rect.Size.Width + 3, rect.Size.Height + 3);

			using(Graphics g = Graphics.FromHwnd(this.Handle))
				Draw.RoundedRectangle(g, col.GetWhite(), 1, rect, new Size(4, 4));
		}

		private void CloseBtnBox_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// Clicks on the close button raise Close only while m_bCanBeClosed is set through
			// SetCanBeClosedState.
			if(m_bCanBeClosed)
				SendCloseEvent();
		}

		/// <summary>
		/// Runs when the floating form is closing: clearing its controls detaches the panel, which
		/// then returns to the parent saved by FloatPanel; the floating state is cleared, which
		/// hides the close button and raises FloatingStateChanged.
		/// </summary>
		private void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FloatingPanelForm foThis = (FloatingPanelForm) sender;

			foThis.Controls.Clear();
			
			if(m_ParentControl != null)
				this.Parent = m_ParentControl;

			FloatingState = false;
			Dock = DockStyle.None;
		}

		private void m_LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Forwards the click with the link label, not the panel, as sender.
			if(LinkClicked != null)
				LinkClicked(sender, e);
		}

		private void form_Load(object sender, System.EventArgs e)
		{
			// Raises Load with the panel as sender even though the event comes from the floating
			// form.
			if(Load != null)
				Load(this, new System.EventArgs());
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
		}
		
		/* properties */
		public Color CustomBackColor
		{
			get{return _CustomBackColor;}
			set
			{
				// This colour is only used by OnPaint while UseBackColor is true; the setter
				// repaints immediately.
				_CustomBackColor = value;
				this.Invalidate();
				this.Update();
			}
		}
		[Description("Text of the collapsible panel.")]
		[Browsable(true)]
		[Category("Appearance")]
		private Color _CustomBackColor = System.Drawing.Color.Transparent;

		/// <summary>
		/// Only the getter is overridden, so the value set in the constructor is stored by the base
		/// class but never returned: a forced transparent colour wins, then the parent's colour,
		/// then the fixed panel colour.
		/// </summary>
		public override Color BackColor
		{
			get	
			{
				if(TransparentBackColorForce == true)
					return Color.Transparent;

				if(Parent != null)
					return Parent.BackColor;
				
				return RALVONOColor.MainPanel;
			}
		}
		
		public override Color ForeColor
		{
			get	{return RALVONOColor.TextColor;}
		}

		/// <summary>
		/// The base font is passed through GUIRender.GetFont on every read, so the font that is
		/// drawn can differ from the one assigned.
		/// </summary>
		public override Font Font
		{
			get{return GUIRender.GetFont(base.Font);}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{		
				RALVONOColor col = new RALVONOColor(Enabled);
				Graphics gr = e.Graphics;

				// After a collapse the snapshot picture box stays visible, so outside a toggle the
				// painting is drawn into the snapshot image rather than onto the panel surface.
				if(m_PictureBox.Visible == true && m_bDoAnimation == false && m_PictureBox.Image != null)
					gr = Graphics.FromImage(m_PictureBox.Image);
		
				Color blackBlue = col.GetBlackBlue();
				Color grayWhite = col.GetGrayWhite();
			
				if(m_bUseOtherBackColor == true)
					grayWhite = col.GetColor(CustomBackColor);
				
				Color coralRed = col.GetCoralRed();
				Rectangle r = this.ClientRectangle;
				
				// The caption region is rebuilt on every paint from the current width and caption
				// height; the toggle, help and close positions and the floating hit-test all
				// derive from it.
				GraphicsPath captionPath = Regions.PathOfSpecialRoundedRect(new Rectangle(r.X,
					r.Y, r.Width - 1, m_CaptionHeight), new Size(m_nRadius, m_nRadius), RoundedCorner.Top);
				m_CaptionRegion = new Region(captionPath);
					
				// Horizontal text offset: half the radius (10 pixels with the default radius 20)
				// in the old style, overwritten with 4 for the new style further down.
				int captionXMove = 0;
				Color br = col.GetColor(ForeColor);

				if(GUIRender.NewStyle == true)
				{
					// In the new style GUIRender paints the whole panel, and only the toggle
					// circle is added here for collapsible panels.
					GUIRender.LMSPaintPanel(gr, r, this.Enabled, m_bMouseOver, false,
						m_CaptionHeight, m_PanelState == ControlPanelState.Expanded);

					if(PanelStyle == ControlPanelStyle.Collapsible)
						DrawToggleCircle(gr);
				}
				else
				{
					gr.SmoothingMode = SmoothingMode.AntiAlias;

					captionXMove = m_nRadius / 2;
					
					if(m_PanelStyle == ControlPanelStyle.Collapsible)
					{
						// Expanded, one rounded outline covers the whole panel; collapsed, the
						// caption gets rounded top corners and the remainder a thin body with 4x4
						// bottom corners, which is 25 - 20 - 1 = 4 pixels high with the defaults.
						if(m_PanelState == ControlPanelState.Expanded)
							Draw.OutlinedRoundedRectangle(gr, grayWhite, blackBlue, 
								new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1), 
								new Size(m_nRadius, m_nRadius));
						else
						{
							Draw.OutlinedSpecialRoundedRect(gr, grayWhite, blackBlue, 
								new Rectangle(r.X, r.Y, r.Width - 1, m_CaptionHeight),
								new Size(m_nRadius, m_nRadius), RoundedCorner.Top);

							Draw.OutlinedSpecialRoundedRect(gr, grayWhite, blackBlue, 
								new Rectangle(r.X, m_CaptionHeight, r.Width - 1, 
								r.Height - m_CaptionHeight - 1),
								new Size(4, 4), RoundedCorner.Bottom);
						}

						// Collapsible panels always get the caption line, whatever CaptionLine
						// holds.
						Pen captionLinePen = new Pen(coralRed);
						gr.DrawLine(captionLinePen, r.X + 1, r.Y + m_CaptionHeight,
							r.Right - 2, r.Y + m_CaptionHeight);

						if(m_PanelStyle == ControlPanelStyle.Collapsible)
							DrawToggleCircle(gr);
					}

					if(m_PanelStyle == ControlPanelStyle.NonCollapsible)
					{
						// Round gives a fully rounded outline and Rectangle a plain one; any other
						// RoundedCorner value rounds only the corners it selects.
						if(CornerType == RoundedCorner.Round)
							Draw.OutlinedRoundedRectangle(gr, grayWhite, blackBlue, 
							new Rectangle(r.X, r.Y, r.Width - 1, 
							r.Height - 1), new Size(m_nRadius, m_nRadius));
						else if(CornerType == RoundedCorner.Rectangle)
						{
							Brush b = new SolidBrush(grayWhite);
							Pen p = new Pen(blackBlue);
						
							gr.FillRectangle(b,new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1));
							gr.DrawRectangle(p,new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1));

							b.Dispose();
							p.Dispose();
						}
						else
						{
							Draw.SpecialFillRoundedRect(gr, grayWhite,  new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1), new Size(m_nRadius, m_nRadius), CornerType);
							Draw.SpecialRoundedRect(gr, blackBlue, new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1), new Size(m_nRadius, m_nRadius), CornerType);
						}

						if(CaptionLine == true)
						{
							Pen captionLinePen = new Pen(coralRed);
							gr.DrawLine(captionLinePen, r.X + 1, r.Y + m_CaptionHeight, r.Right - 2, r.Y + m_CaptionHeight);
							captionLinePen.Dispose();
						}
					}
				}

				// The glyphs are drawn after the body so they sit on top of it; the close glyph is
				// drawn only while floating.
				if(m_bHelpIcon == true)
					DrawHelpIcon(gr);

				if(m_bIsFloating == true)
					DrawCloseIcon(gr);

				if(GUIRender.NewStyle == true)
					captionXMove = 4;

				// When the caption is shown as a link, the LinkLabel child displays the text, so
				// drawing it here too would show it twice.
				if(m_bCaptionAsLink == false)
				{
					// The text box is as wide as the panel minus the radius and as high as the
					// caption, with the text centred vertically.
					Rectangle textRect = new Rectangle(r.X + captionXMove, r.Y,  r.Width - m_nRadius, m_CaptionHeight);
					Brush captionBrush = new SolidBrush(br);
					StringFormat drawFormat = new StringFormat();
					drawFormat.LineAlignment = StringAlignment.Center;
					drawFormat.Alignment = StringAlignment.Near;
					gr.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;

					gr.DrawString(Text, Font, captionBrush, textRect, drawFormat);
				}
			}
			catch(System.Exception ex)
			{
				GUILibDebugTracer.Trace(ex.ToString());
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{	
			base.OnMouseMove (e);

			bool bToggle = false;
			bool bHelp = false;
			bool bClose = false;

			// Uses the rectangles recorded by the last paint; an empty rectangle never contains a
			// point, so glyphs that were not drawn are never hit.
			if(m_PanelStyle == ControlPanelStyle.Collapsible)
			{
				if(m_ToggleRect.Contains(e.X, e.Y))
					bToggle = true;
			}

			if(m_HelpRect.Contains(e.X, e.Y))
				bHelp = true;

			if(m_CloseRect.Contains(e.X, e.Y))
				bClose = true;

			bool bNew = (bToggle || bHelp) || bClose;

			// The cursor changes only on transitions, so it switches to a hand when the pointer
			// enters any glyph and back to the default when it leaves all of them.
			if(m_bMouseOver == false)
			{
				if(bNew == true)
				{
					m_bMouseOver = true;
					this.Cursor = Cursors.Hand;
				}
			}

			if(m_bMouseOver == true && bNew == false)
			{
				m_bMouseOver = false;
				this.Cursor = Cursors.Default;
			}
			
			// Floating starts only for a left-button drag inside the caption that is not over a
			// glyph, on a panel that allows floating and is not already floating.
			if(m_bFloating == true  && e.Button == MouseButtons.Left && 
				m_bMouseOver == false && m_bIsFloating == false && 
				m_CaptionRegion.IsVisible(e.X, e.Y) == true)
			{	
				// Sets the field rather than FloatingState, so the close button stays hidden and
				// FloatingStateChanged is not raised, but StartFloating cannot fire again during
				// the same drag.
				m_bIsFloating = true;
				SendStartFloatingEvent();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			bool bToggled = false;

			if(PanelStyle == ControlPanelStyle.Collapsible)
			{
				// While collapsed, a left click anywhere on the panel expands it; while expanded,
				// only a click in the toggle circle collapses it.
				if(m_ToggleRect.Contains(e.X, e.Y) || PanelState == ControlPanelState.Collapsed)
				{
					if(e.Button == MouseButtons.Left)
					{
						bToggled = true;
						TogglePanel();
					}
				}
			}

			// A click that toggled skips the base handler and the capture; otherwise the negated
			// client position is kept as DragStartPoint and the mouse is captured so moves keep
			// arriving until OnMouseUp.
			if(bToggled == false)
			{
				base.OnMouseDown (e);
				DragStartPoint = new Point(-e.X, -e.Y);
				this.Capture = true;
			}

			if(m_bHelpIcon == true && m_HelpRect.Contains(e.X, e.Y) && e.Button == MouseButtons.Left)
				SendHelpClickedEvent();

			// The caption close glyph raises Close directly, without going through
			// CloseBtnBox_Click.
			if(m_bIsFloating == true && m_CloseRect.Contains(e.X, e.Y) && e.Button == MouseButtons.Left)
				SendCloseEvent();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			// Releases the capture taken in OnMouseDown.
			Capture = false;

			// The right button opens the RALVONOContextMenu at the click point, because the
			// standard ContextMenu property is hidden and always returns null.
			if(e.Button == MouseButtons.Right && m_ContextMenu != null)
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
		}

		protected override void OnResize(EventArgs e)
		{
			// Keeps the close button 21 pixels in from the right edge and 5 pixels down, the same
			// place where DrawCloseIcon draws its glyph.
			CloseBtnBox.Location = new System.Drawing.Point(this.ClientRectangle.Width - 21, this.ClientRectangle.Top + 5);
			CloseBtnBox.Size = new System.Drawing.Size(12, 12);

			// During a toggle the base handler, and with it the Resize event, is skipped for every
			// intermediate height.
			if(m_bDoAnimation == false)
				base.OnResize (e);

			// Only a resize while expanded and not animating updates the remembered expanded
			// height, so the intermediate and collapsed heights never overwrite it.
			if(m_PanelState == ControlPanelState.Expanded && m_bDoAnimation == false)
				ExtendedHeight = this.Height;

			this.Invalidate();
			this.Update();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			// The parent's back colour is recorded once the window handle exists.
			if(Parent != null)
			m_TransparentColor = Parent.BackColor;

			// The height given by the initial layout becomes the expanded height that a later
			// expand restores.
			if(m_PanelState == ControlPanelState.Expanded)
				ExtendedHeight = this.Height;
		}
		
		/* public methods */
		public void Toggle()
		{
			if(m_PanelState == ControlPanelState.Expanded)
			{
				SendExtendedChangedEvent(m_PanelState);
				this.Size = new Size(this.Width, m_ExtendedHeight);
			}
			
			if(m_PanelState == ControlPanelState.Collapsed)
			{
				this.Size = new Size(this.Width, m_SmallHeight + 1);
				SendExtendedChangedEvent(m_PanelState);
			}
		}

		/// <summary>
		/// Both Expand and Collapse do nothing when the panel is already in the target state, and
		/// they go through TogglePanel so animation and the snapshot apply.
		/// </summary>
		public void Expand()
		{
			if(m_PanelState == ControlPanelState.Collapsed)
				TogglePanel();
		}

		public void Collapse()
		{
			if(m_PanelState == ControlPanelState.Expanded)
				TogglePanel();
		}

		public bool CanDoFloating()
		{
			return m_bFloating;
		}

		/// <summary>
		/// Same test as the drag check in OnMouseMove but without the button and glyph conditions;
		/// the point must be in client coordinates.
		/// </summary>
		public bool CanStartFloating(Point MousePoint)
		{
			if(m_CaptionRegion.IsVisible(MousePoint) && m_bFloating == true && m_bIsFloating == false)
				return true;

			return false;
		}

		public void SetCanBeClosedState(bool bState)
		{
			m_bCanBeClosed = bState;
		}

		/// <summary>
		/// Sets the flag directly, unlike the FloatingState property, so the close button
		/// visibility is not changed and no event is raised.
		/// </summary>
		public void SetFloatingState(bool bState)
		{
			m_bIsFloating = bState;
		}

		public void SetNewBackColor(Color color)
		{
			m_TransparentColor = color;
			this.Invalidate();
			this.Update();
		}

		/// <summary>
		/// Enumeration callback: the pointer is a GCHandle to the result list, each window handle
		/// is appended, and returning true continues the enumeration.
		/// </summary>
		static bool EnumWindow( IntPtr handle, IntPtr pointer )
		{
			GCHandle gch = GCHandle.FromIntPtr(pointer);
			List<IntPtr> list = gch.Target as List<IntPtr>;
			if ( list == null )
				throw new InvalidCastException("GCHandle Target could not be cast as List<IntPtr>");

			list.Add(handle);

			return true;
		}

		public static List<IntPtr> GetChildWindows( IntPtr parent)
		{
			List<IntPtr> result	= new List<IntPtr>();
			// The GCHandle keeps the list reachable and turns it into a pointer the callback can
			// recover; the finally block frees it even if the enumeration throws.
			GCHandle	listHandle	= GCHandle.Alloc(result);
			try
			{
				WindowsAPI.EnumWindowProc childProc = new WindowsAPI.EnumWindowProc(EnumWindow);
				// EnumChildWindows walks all descendants and returns only when it has finished, so
				// the list is complete by the time it is returned.
				WindowsAPI.EnumChildWindows(parent, childProc, GCHandle.ToIntPtr(listHandle));
			}
			finally
			{
				if ( listHandle.IsAllocated )
					listHandle.Free();
			}
			return result;
		}

		/// <summary>
		/// Walks the descendants of the process main window, reads each window class name and
		/// counts the windows that map to a Windows Forms control.
		/// </summary>
		private void NewWorldZOrder()
		{
			Process process = Process.GetCurrentProcess();
			IntPtr MainWnd = process.MainWindowHandle;
			Control ctlMain = Control.FromHandle(MainWnd);
			int iIndex = 0;

			List<IntPtr> lstChilds = LMSControlPanel.GetChildWindows(MainWnd);

			foreach(IntPtr ChildHandle in lstChilds)
			{
				Control ctl = Control.FromHandle(ChildHandle);

				StringBuilder ClassName = new StringBuilder(100);
				WindowsAPI.GetClassName(ChildHandle, ClassName, ClassName.Capacity);
				
				if(ctl != null)
					iIndex++;
			}
		}

		/// <summary>
		/// Returns the first top-level window, in EnumWindows order, that belongs to the current
		/// process and is a Windows Forms control, or null if there is none.
		/// </summary>
		public Control GetTopLevelControl()
		{
			List<IntPtr> lstTopLevel = LMSControlPanel.GetAllWindows();
			
			Process process = Process.GetCurrentProcess();

			foreach(IntPtr TopLevelWnd in lstTopLevel)
			{
				int pId = WindowsAPI.GetWindowProcessID((int) TopLevelWnd);
				if(pId == process.Id)
				{
					Control ctl = Control.FromHandle(TopLevelWnd);
					
					if(ctl != null)
						return ctl;
				}
			}

			return null;
		}

		public static List<IntPtr> GetAllWindows()
		{
			List<IntPtr> result	= new List<IntPtr>();
			GCHandle	listHandle	= GCHandle.Alloc(result);
				
			try
			{
				WindowsAPI.EnumWindowProc childProc = new WindowsAPI.EnumWindowProc(EnumWindow);
				WindowsAPI.EnumWindows(childProc, GCHandle.ToIntPtr(listHandle));
			}
			finally
			{
				if ( listHandle.IsAllocated )
					listHandle.Free();
			}

			return result;
		}

		/// <summary>
		/// Moves the panel into a new FloatingPanelForm centred on the screen; the current parent
		/// is saved so form_Closing can put the panel back.
		/// </summary>
		public void FloatPanel(Form ownerForm, bool bIsDialog)
		{
			m_ParentControl = Parent;

			FloatingPanelForm foThis = new FloatingPanelForm();
			foThis.Load += new EventHandler(form_Load);
			foThis.Shown += new EventHandler(form_Shown);
			foThis.Shadow = false;
			foThis.ShowInTaskbar = false;
			foThis.TopMost = false;
			foThis.Capture = false;
			foThis.Size = Size;
			foThis.ControlPanel = this;
			foThis.FloatWithoutContainer = true;
			foThis.Owner = ownerForm;
			foThis.StartPosition = FormStartPosition.CenterScreen;
			foThis.Closing += new System.ComponentModel.CancelEventHandler(form_Closing);
			
			if(bIsDialog == false)
				foThis.Show();
			else
			{
				FloatingState = true;
				// ShowDialog blocks until the form closes, so the floating state must be set
				// before it is called.
				foThis.ShowDialog(ownerForm);
			}
			foThis.BringToFront();

			// For a modal window this runs only after ShowDialog returns, when the panel has
			// already been docked again, so the floating state is set here only for a modeless window.
			if(bIsDialog == false)
				FloatingState = true;
		}

		private void form_Shown(object sender, EventArgs e)
		{
			Form form = sender as Form;
			if(form != null)
			{
				// With hWndInsertAfter set to the foreground window and both SWP_NOMOVE and
				// SWP_NOSIZE, SetWindowPos changes only the z-order and places the form directly
				// behind that window.
				int w = WindowsAPI.GetForegroundWindow();
				WindowsAPI.SetWindowPos(form.Handle, new IntPtr(w), 0, 0, 0, 0, 
					SWP_NOMOVE | SWP_NOSIZE);
			}
		}

		/// <summary>
		/// Same as the other overload but places the form at the given screen point; no Shown
		/// handler is wired, so its z-order is left as shown.
		/// </summary>
		public void FloatPanel(Form ownerForm, bool bIsDialog, Point ptStartPosition)
		{
			m_ParentControl = Parent;

			FloatingPanelForm foThis = new FloatingPanelForm();
			foThis.Load += new EventHandler(form_Load);
			foThis.Shadow = false;
			foThis.ShowInTaskbar = false;
			foThis.TopMost = false;
			foThis.Capture = false;
			foThis.Size = Size;
			foThis.ControlPanel = this;
			foThis.FloatWithoutContainer = true;
			foThis.Owner = ownerForm;
			foThis.StartPosition = FormStartPosition.Manual;
			foThis.Location = ptStartPosition;
			foThis.Closing += new System.ComponentModel.CancelEventHandler(form_Closing);

			if(bIsDialog == false)
				foThis.Show();
			else
			{
				FloatingState = true;
				foThis.ShowDialog(ownerForm);
			}
			foThis.BringToFront();

			if(bIsDialog == false)
				FloatingState = true;
		}

		public void SetNewFloatingPosition(Point ptPosition)
		{
			// Ignored unless the panel is floating inside a FloatingPanelForm; the point is the
			// new location of that form.
			if(FloatingState == true && Parent != null && Parent is FloatingPanelForm)
				Parent.Location = ptPosition;
		}

		/// <summary>
		/// Show and Hide hide the base methods rather than overriding them, so calls through a
		/// Control reference skip the floating form; here the form is shown or hidden together with
		/// the panel.
		/// </summary>
		public new void Show()
		{
			base.Show();

			if(FloatingState == true && Parent != null && Parent is FloatingPanelForm)
				Parent.Show();
		}

		public new void Hide()
		{
			base.Hide();

			if(FloatingState == true && Parent != null && Parent is FloatingPanelForm)
				Parent.Hide();
		}

		public void StopFloating()
		{
			// Does nothing while FloatingForm is null; closing a form that FloatPanel wired up
			// runs form_Closing, which re-docks the panel.
			if(FloatingForm != null)
				FloatingForm.Close();
		}

		/// <summary>
		/// Process-wide switch checked together with the instance Animation flag in TogglePanel; it
		/// is also the default copied into each new instance.
		/// </summary>
		public static bool AllowAnnimation
		{
			get{return s_allowAnnimation;}
			set{s_allowAnnimation = value;}
		}

		/* events */
		public class ExtendedChangedArgs : System.EventArgs
		{
			public	int		SmallHeight;
			public	int		ExtendedHeight;
			public	bool	IsExtended;
		}

		public class AnimationArgs : System.EventArgs
		{
			/// <summary>
			/// Height change in pixels for one animation step, negative while collapsing and
			/// positive while expanding.
			/// </summary>
			public int	DifferenceHeight;
		}

		[Description("Event fired when the panel was toggled.")]
		[Browsable(true)]
		[Category("Action")]
		public event System.EventHandler	ExtendedChanged;

		// <summary>
		// Fired when anti expand animation was finished.
		// </summary>
		[Description("Event fired when the panel was completely expanded.")]
		[Browsable(true)]
		[Category("Action")]
		public event System.EventHandler	ExpandFinished;

		/// <summary>
		/// Fired when step by step the panel was toggled.
		/// </summary>
		[Description("Event fired during the panels size was changed.")]
		[Browsable(true)]
		[Category("Action")]
		public event System.EventHandler	AnimationChanged;

		// <summary>
		// The event fires when the floating state was changed.
		// </summary>
		[Description("Event fired when the floating state of the panel was changed.")]
		[Browsable(true)]
		[Category("Action")]
		public event System.EventHandler	FloatingStateChanged;

		/// <summary>
		/// Occurs when the user clicks the Question Mark Symbol in the ControlPanel Caption.
		/// </summary>
		[Description("Event fired if the help icon was clicked.")]
		[Browsable(true)]
		[Category("Action")]
		public event System.EventHandler	HelpClicked;

		/// <summary>
		/// Occurs when the ControlPanel is going to start floating.
		/// </summary>
		[Browsable(false)]
		public event System.EventHandler	StartFloating;

		/// <summary>
		/// Occurs when the ControlPanel is going to be closed.
		/// </summary>
		[Browsable(false)]
		public event System.EventHandler	Close;

		/// <summary>
		/// Occurs when a form or control is displayed for the first time.
		/// </summary>
		[Browsable(false)]
		public event System.EventHandler	Load;

		// <summary>
		// Ocurrs when the text has been changed.
		// </summary>
		public event System.EventHandler	TextChanged;

		/// <summary>
		/// Occurs when the Height property has been changed in some way.
		/// </summary>
		[Browsable(false)]
		[Description("Occurs when the Height property has been changed in some way.")]
		[Category("Action")]
		public event System.EventHandler	HeightChanged;

		/// <summary>
		/// Occurs when the LinkLabel was clicked.
		/// </summary>
		public event LinkLabelLinkClickedEventHandler LinkClicked;
		
		/* data fields */
		private const uint			SWP_NOSIZE = 0x0001;
		/// <summary>
		/// Win32 SetWindowPos flags that keep the current size and position.
		/// </summary>
		private const uint			SWP_NOMOVE = 0x0002;

		/// <summary>
		/// Pixel step per animation iteration, doubled for panels taller than 250 pixels.
		/// </summary>
		protected int				m_nSteps;
		/// <summary>
		/// Height that an expand restores; recorded at handle creation, on resize while expanded
		/// and at the start of a collapse.
		/// </summary>
		protected int				m_ExtendedHeight;
		protected int				m_SmallHeight;
		protected int				m_CaptionHeight;

		protected ControlPanelState	m_PanelState;
		protected ControlPanelStyle	m_PanelStyle;
	
		protected string			m_Text;
		
		protected int				m_nRadius;
		protected Color				m_TransparentColor;
		protected Region			m_CaptionRegion;
		protected Rectangle			m_ToggleRect;
		
		protected bool				m_bAnimation;
		/// <summary>
		/// True only while TogglePanel runs; OnResize and OnPaint read it to tell intermediate
		/// sizes from real ones.
		/// </summary>
		protected bool				m_bDoAnimation;
		protected bool				m_bCaptionLine;
		protected bool				m_bFloating;
		protected bool				m_bIsFloating;
		static long					IDCounter = 0;
		protected long				m_nID;

		protected bool				m_bCanBeClosed = true;

		/// <summary>
		/// Holds the negated client position of the last mouse-down that did not toggle the panel.
		/// </summary>
		public Point				DragStartPoint;
		protected bool				m_bMouseOver;

		protected bool				m_FormShowInTaskbar;
		protected bool				m_FormTopMost;
		protected Form				m_MdiParent;
		protected Form				m_Owner;

		protected RoundedCorner		m_CornerType;

		protected PictureBox		CloseBtnBox;

		private FloatingPanelForm	m_floatingForm;

		private RALVONOTextBox.uPictureBox		m_PictureBox;
		
		private Bitmap				m_Bitmap = null;

		private Image				m_HelpImage;
		private Rectangle			m_HelpRect;
		private Rectangle			m_CloseRect;
		
		private bool				m_bHelpIcon;

		private Control				m_ParentControl;

		public	 int				AdditionalHeight;

		private bool				m_bCaptionAsLink = false;
		private bool				m_bUseOtherBackColor = false;
		private bool				m_TransparentBackColorForce = false;

		private LMSLinkLabel		m_LinkLabel = null;
		private LMSHelp				m_Help;

		protected RALVONOContextMenu	m_ContextMenu;
		protected System.ComponentModel.Container components = null;

		private static bool			s_allowAnnimation = true;
		#region Events

		/// <summary>
		/// Lets the caller choose the reported small height; IsExtended comes from the current
		/// state, not from an argument.
		/// </summary>
		public void SendExtendedChanged(int SmallHeight)
		{
			if(ExtendedChanged != null)
			{
				ExtendedChangedArgs args = new ExtendedChangedArgs();
				args.SmallHeight = SmallHeight;
				args.ExtendedHeight = m_ExtendedHeight;
				args.IsExtended = (m_PanelState == ControlPanelState.Expanded) ? true : false;
				ExtendedChanged(this, args);
			}
		}

		private void SendExtendedChangedEvent(ControlPanelState state)
		{
			if(ExtendedChanged != null)
			{
				ExtendedChangedArgs args = new ExtendedChangedArgs();
				// Reports the collapsed height actually applied, one more than m_SmallHeight.
				args.SmallHeight = m_SmallHeight + 1;
				args.ExtendedHeight = m_ExtendedHeight;
				args.IsExtended = (state == ControlPanelState.Expanded) ? true : false;
				ExtendedChanged(this, args);
			}
		}

		private void SendAnimationEvent(int DifferenceHeight)
		{
			if(AnimationChanged != null)
			{
				AnimationArgs args = new AnimationArgs();
				args.DifferenceHeight = DifferenceHeight;
				AnimationChanged(this, args);
			}
		}

		private void SendStartFloatingEvent()
		{
			if(StartFloating != null)
			{
				System.EventArgs args = new System.EventArgs();
				StartFloating(this, args);
			}
		}

		private void SendFloatingStateChangedEvent()
		{
			if(FloatingStateChanged != null)
			{
				System.EventArgs args = new System.EventArgs();
				FloatingStateChanged(this, args);
			}
		}
	
		protected void SendCloseEvent()
		{
			if(Close != null)
				Close(this, new System.EventArgs());
		}

		private void SendExpandFinishedEvent()
		{
			if(ExpandFinished != null)
				ExpandFinished(this, new System.EventArgs());
		}

		/// <summary>
		/// Once m_Help has a navigator it shows the help itself and HelpClicked is not raised.
		/// </summary>
		private void SendHelpClickedEvent()
		{
			if(m_Help.Nav != null)
				m_Help.Show();
			else if(HelpClicked != null)
				HelpClicked(this, new System.EventArgs());
		}

		protected void SendSizeChangedEvent()
		{
			if(HeightChanged != null)
			{
				System.EventArgs args = new System.EventArgs();
				HeightChanged(this, args);
			}
		}

		#endregion

#region Bitmap

		/// <summary>
		/// Disposes the previous snapshot and captures the panel at its current size; a zero width
		/// or height makes the Bitmap constructor throw, and the exception propagates out of
		/// TogglePanel.
		/// </summary>
		private void GetBitmaps()
		{
			if(m_Bitmap != null)
			{
				m_Bitmap.Dispose();
				m_Bitmap = null;
			}

			m_Bitmap = new Bitmap(Width, Height);

			// bCheck stays true only when every visible child already has its window created.
			bool bCheck = true;
			foreach(Control ctl in Controls)
			{
				if(ctl.Visible == true)
					bCheck = bCheck && ctl.Created;
			}

			Tools.CaptureControlPanel(this, ref m_Bitmap, bCheck);
		}
		
#endregion
		/* private methods */

#region Toggle Circle

		private void DrawToggleCircle(Graphics g)
		{
			RALVONOColor col = new RALVONOColor(Enabled);
			RectangleF rect = m_CaptionRegion.GetBounds(g);
			// The circle is placed from the caption's right edge: with a width of 200 the bounds
			// end at 199, so the old style puts it at x 179 and floating moves it 19 further left,
			// to 160, leaving room for the close glyph.
			int firstCircle = !GUIRender.NewStyle ? 20 : 14;

			if(FloatingState == true)
				firstCircle += 19;
			
			// The 14x14 circle is stored as the toggle hit rectangle used by OnMouseMove and
			// OnMouseDown.
			Rectangle circle = m_ToggleRect = new Rectangle((int) (rect.Right - firstCircle), (int)
				(rect.Y + 3), 14, 14);

			if(GUIRender.NewStyle == false)
			{
				using(GraphicsPath circlePath = new GraphicsPath())
				{
					circlePath.AddEllipse(circle);
					using(Shadow circleShadow = new Shadow(circlePath, Shadow.ShadowStyle.BottomRight))
					{
						circleShadow.Enabled = Enabled;
						circleShadow.Render(g);
					}
				}
			}
			
			Color darkBlue = col.GetBlackBlue();
			Color white = col.GetWhite();

			if(GUIRender.NewStyle == false)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;

				using(SolidBrush b = new SolidBrush(darkBlue))
				{
					g.FillEllipse(b, circle);
				}

				using(Pen p = new Pen(white))
				{
					g.DrawEllipse(p, circle);
				}
			}

			GraphicsPath path = new GraphicsPath();

			// Expanded shows a downward-pointing triangle and collapsed a right-pointing one, both
			// inset within the circle.
			if(m_PanelState == ControlPanelState.Expanded)
			{
				Point[] pts1 = {
									new Point(circle.X + 3, circle.Y + 5),
									new Point(circle.X + 11, circle.Y + 5),
									new Point(circle.X + 7, circle.Bottom - 3),
									new Point(circle.X + 3, circle.Y + 5)
							   };
				path.AddPolygon(pts1);
			}

			if(m_PanelState == ControlPanelState.Collapsed)
			{
				Point[] pts1 = {
									new Point(circle.X + 5, circle.Y + 3),
									new Point(circle.X + 5, circle.Y + 11),
									new Point(circle.Right - 3, circle.Y + 7),
									new Point(circle.X + 5, circle.Y + 3)
							   };
				path.AddPolygon(pts1);
			}
			
			using(Brush pBrush = new SolidBrush(white))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillPath(pBrush, path);
			}
			
			path.Dispose();
		}
		
#endregion
		
		private void DrawHelpIcon(Graphics g)
		{
			if(m_HelpImage == null || m_bHelpIcon == false)
				return;
			
			RALVONOColor col = new RALVONOColor(Enabled);

			RectangleF rect = m_CaptionRegion.GetBounds(g);

			// Offset from the caption's right edge: 20 or 12 depending on style, plus 19 while
			// floating and 19 more for a collapsible panel, so the old style on a docked
			// collapsible panel puts the circle 39 pixels in.
			int iSub = !GUIRender.NewStyle ? 20 : 12;

			if(FloatingState == true)
				iSub += 19;
		
			if(HelpIcon == true && PanelStyle == ControlPanelStyle.Collapsible)
				iSub += 19;
		
			int iSize = !GUIRender.NewStyle ? 14 : 12;
			int field = !GUIRender.NewStyle ? 3 : 5;

			if(GUIRender.NewStyle == true && PanelStyle != ControlPanelStyle.Collapsible)
				iSub += 3;

			Rectangle circle = new Rectangle((int) (rect.Right - iSub), (int)
				(rect.Y + field), iSize, iSize);
		
			if(GUIRender.NewStyle == false)
			{
				using(GraphicsPath circlePath = new GraphicsPath())
				{
					circlePath.AddEllipse(circle);
					using(Shadow circleShadow = new Shadow(circlePath, Shadow.ShadowStyle.BottomRight))
					{
						circleShadow.Enabled = Enabled;
						circleShadow.Render(g);
					}
				}
			}

			Color darkBlue = col.GetBlackBlue();
			Color white = col.GetWhite();

			g.SmoothingMode = SmoothingMode.AntiAlias;

			using(Brush p = new SolidBrush(darkBlue))
			{
				g.FillEllipse(p, circle);
			}

			using(Pen p = new Pen(white))
			{
				g.DrawEllipse(p, circle);
			}

			if(GUIRender.NewStyle == false)
			{
				// The help hit rectangle is recorded only in the old style, as a 15x15 square at
				// the same x as the circle.
				Rectangle imgRect = m_HelpRect = new Rectangle((int) (rect.Right - iSub), (int)(rect.Y + 3), 15, 15);
				g.DrawImage(m_HelpImage, imgRect.X, imgRect.Y);
			}
		}

		private void DrawCloseIcon(Graphics g)
		{
			if(m_bIsFloating == false)
				return;

			RALVONOColor col = new RALVONOColor(Enabled);

			RectangleF rect = m_CaptionRegion.GetBounds(g);

			int iSub = 20;
			
			// The close glyph is a 12x12 square 20 pixels in from the caption's right edge and 5
			// pixels down, also stored as the close hit rectangle.
			Rectangle circle = m_CloseRect = new Rectangle((int) (rect.Right - iSub), (int)
				(rect.Y + 5), 12, 12);

			using(Pen p = new Pen(col.GetBlackBlue(), 2))
			{
				g.DrawLine(p, circle.Left, circle.Top, circle.Right, circle.Bottom);
				g.DrawLine(p, circle.Left, circle.Bottom, circle.Right, circle.Top);
			}
		}

		private void TogglePanel()
		{
			m_bDoAnimation = true;

			if(m_PanelState == ControlPanelState.Expanded)
			{
				// The snapshot is taken while the panel is still at full height, so it shows the
				// expanded content during the shrink and the later expand.
				GetBitmaps();

				if(m_PictureBox.Image != null)
					m_PictureBox.Image.Dispose();
				
				if(m_Bitmap != null)
				{
					m_PictureBox.Image = (Bitmap) m_Bitmap.Clone();
					m_PictureBox.Visible = true;
				}
					
				// The state changes to Collapsed before any resizing, so OnResize cannot overwrite
				// the remembered height with a smaller one.
				ExtendedHeight = this.Height;
				m_PanelState = ControlPanelState.Collapsed;
				int realHeight = this.Height;

				if(LMSControlPanel.AllowAnnimation == true && m_bAnimation == true && FloatingState == false)
				{
					int iSteps = m_nSteps;
					if(m_ExtendedHeight > 250)
						iSteps = m_nSteps * 2;

					// From 100 pixels in steps of 6 the loop sets 94, 88 and so on down to 28,
					// stopping because 22 is not above 24; each step raises AnimationChanged with
					// -6.
					int height = this.Height - iSteps;
					while(height > m_SmallHeight)
					{
						this.Size = new Size(this.Width, height);
						SendAnimationEvent(-iSteps);
						height -= iSteps;
					}

					realHeight = this.Height;
				}


				// The final jump to 25 pixels reports the remainder, 25 - 28 = -3, so the steps
				// add up to the full change of -75; without animation steps the whole difference
				// is reported in this one event.
				this.Size = new Size(this.Width, m_SmallHeight + 1);

				if(LMSControlPanel.AllowAnnimation == true && m_bAnimation == true)
					SendAnimationEvent(m_SmallHeight + 1 - realHeight);

				SendExtendedChangedEvent(m_PanelState);
			}
			else
			{	
				// Reuses the snapshot from the collapse so the content appears at once while the
				// panel grows.
				if(m_Bitmap != null)
				{
					m_PictureBox.Image = (Bitmap) m_Bitmap.Clone();
					m_PictureBox.Visible = true;
				}
				else
					m_PictureBox.Visible = true;

				m_PanelState = ControlPanelState.Expanded;

				// Docked panels announce the expand before growing and floating ones after it,
				// once the full height is reached.
				if(FloatingState == false)
					SendExtendedChangedEvent(m_PanelState);

				if(LMSControlPanel.AllowAnnimation == true && m_bAnimation == true && FloatingState == false)
				{
					int iSteps = m_nSteps;
					if(m_ExtendedHeight > 250)
						iSteps = m_nSteps * 2;

					// From 25 pixels up to 100 in steps of 6, heights 31 to 97 are set, each
					// announced before the resize, and the last 3 pixels are reported after the
					// loop.
					int height = this.Height + iSteps;
					while(height <= m_ExtendedHeight)
					{
						SendAnimationEvent(iSteps);
						this.Size = new Size(this.Width, height);
						height += iSteps;
					}

					SendAnimationEvent(m_ExtendedHeight - this.Height);
				}
				this.Size = new Size(this.Width, m_ExtendedHeight);
				SendExpandFinishedEvent();

				if(FloatingState == true)
					SendExtendedChangedEvent(m_PanelState);

				// Hiding the snapshot reveals the live child controls at their final layout.
				m_PictureBox.Visible = false;
			}

			m_bDoAnimation = false;
			this.Invalidate();
			this.Update();
		}

		private void CreateCloseButton()
		{
			CloseBtnBox = new PictureBox();
			CloseBtnBox.Name = "CloseButton";
			// Anchored to the top right so it follows the right edge; it stays hidden until
			// FloatingState is set to true.
			CloseBtnBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			CloseBtnBox.Cursor = Cursors.Hand;
			CloseBtnBox.Location = new System.Drawing.Point(this.ClientRectangle.Width - 21, this.ClientRectangle.Top + 5);
			CloseBtnBox.Size = new System.Drawing.Size(12, 12);

			CloseBtnBox.Click += new System.EventHandler(this.CloseBtnBox_Click);
			CloseBtnBox.MouseMove += new MouseEventHandler(this.CloseBtnBox_MouseMove);					
			CloseBtnBox.MouseLeave += new System.EventHandler(this.CloseBtnBox_MouseLeave);
			CloseBtnBox.Paint += new PaintEventHandler(this.CloseBtnBox_Paint);
			CloseBtnBox.Visible = false;
		}

		private void CreateLinkLabel()
		{
			m_LinkLabel = new LMSLinkLabel();
			m_LinkLabel.Name = "m_LinkLabel";
			m_LinkLabel.Anchor = AnchorStyles.Top |  AnchorStyles.Left;
			m_LinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			m_LinkLabel.AutoSize = true;
			m_LinkLabel.Text = Text;
			// The label is clipped to the caption height and centred in it: a 13 pixel label is
			// placed at y = 1 + (20 - 13) / 2 = 4, and x is half the radius, matching the offset
			// of the drawn caption text.
			m_LinkLabel.Height = Math.Min(m_CaptionHeight, m_LinkLabel.Height);
			m_LinkLabel.Location = new System.Drawing.Point(m_nRadius / 2, this.ClientRectangle.Y + 1 + (m_CaptionHeight - m_LinkLabel.Height) / 2);
			m_LinkLabel.Visible = m_bCaptionAsLink;
			
			m_LinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(m_LinkLabel_LinkClicked);
			Controls.Add(m_LinkLabel);
		}

		/// <summary>
		/// Measures the caption text with the panel font and adds the half-radius offset, so text
		/// 60 pixels wide ends at 70; reading Handle creates the window if it does not exist yet.
		/// </summary>
		private int CalculateTextEndPos()
		{
			System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(this.Handle);
			int captionXMove = m_nRadius / 2;
			
			SizeF measureSize = g.MeasureString(Text, Font);
			
			return(captionXMove + measureSize.ToSize().Width);
		}

		[Description("Text of the collapsible panel.")]
		[Browsable(true)]
		[Category("Appearance")]
		[DefaultValue("Panel")]
		public override string Text
		{
			get{return m_Text;			}
			set
			{
				// Keeps the link label text in step, repaints, and raises this class's own
				// TextChanged event.
				m_Text = value;
				m_LinkLabel.Text = m_Text;
				this.Invalidate();
				this.Update();

				if(TextChanged != null)
					TextChanged(this, new System.EventArgs());
			}
		}
		
		[Description("Pixel end position of the text.")]
		[Category("ControlPanel")]
		[Browsable(true)]
		[DefaultValue("")]
		public int TextEndPos
		{
			get{return CalculateTextEndPos();}
		}

		[Description("State of a collapsible panel. A non collapsible panel is always expanded.")]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("ControlPanel")]
		public ControlPanelState PanelState
		{
			get{return m_PanelState;}
			set
			{
				// Switches without animation or snapshot: Animation is turned off for the change
				// and restored afterwards, and expanding hides any snapshot still shown.
				if(m_PanelState != value)
				{
					bool bOldAnn = this.Animation;
					Animation = false;
					m_PanelState = value;
					
					if(m_PanelState == ControlPanelState.Expanded)
					{
						SendExtendedChangedEvent(m_PanelState);
						this.Size = new Size(this.Width, ExtendedHeight);
						m_PictureBox.Visible = false;
					}
					if(m_PanelState == ControlPanelState.Collapsed)
					{
						this.Size = new Size(this.Width, m_SmallHeight + 1);
						SendExtendedChangedEvent(m_PanelState);
					}

					Animation = bOldAnn;
				}
			}
		}

		[Description("Set the panel style to collapsible or non collapsible.")]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("ControlPanel")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ControlPanelStyle PanelStyle
		{
			get{return m_PanelStyle;}
			set
			{
				if(m_PanelStyle != value)
				{
					m_PanelStyle = value;
					this.Invalidate();
					this.Update();
				}
			}
		}

		[Description("With animation, the toggle state will be done smooth.")]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("ControlPanel")]
		public bool Animation
		{
			get{return m_bAnimation;}
			set{m_bAnimation = value;}
		}

		[Description("The steps in pixels of the animation timer.")]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("ControlPanel")]
		public int Steps
		{
			// Values are stored only while the panel is collapsible, so PanelStyle must be set
			// before Steps.
			get{return m_nSteps;}
			set
			{
				if(m_PanelStyle == ControlPanelStyle.Collapsible)
					m_nSteps = value;
			}
		}

		[Description("Height of the control if it is extended.")]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("ControlPanel")]
		public virtual int ExtendedHeight
		{
			get{return m_ExtendedHeight;}
			set
			{
				// While expanded the panel is resized at once; while collapsed the value is only
				// remembered for the next expand.
				m_ExtendedHeight = value;
				if(m_PanelState == ControlPanelState.Expanded)
					this.Size = new Size(this.Width, m_ExtendedHeight);
			}
		}

		[Description("Set or delete the red caption line.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool CaptionLine
		{
			get{return m_bCaptionLine;}
			set
			{
				// CaptionLine and CornerType ignore values while the panel is collapsible, because
				// collapsible panels always draw a caption line and their own corners.
				if(m_PanelStyle == ControlPanelStyle.NonCollapsible)
				{
					m_bCaptionLine = value;
					this.Invalidate();
					this.Update();
				}
			}
		}
		
		[Description("Set the corner type of the panel.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		public RoundedCorner CornerType
		{
			get{return m_CornerType;}
			set
			{
				if(m_PanelStyle == ControlPanelStyle.NonCollapsible)
				{
					m_CornerType = value;
					this.Invalidate();
					this.Update();
				}
			}
		}

		[Description("Set the docking / floating access of the control panel.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		public bool Floating
		{
			get{return m_bFloating;}
			set
			{
				if(m_bFloating != value)
				{
					m_bFloating = value;
				}
			}
		}

		[Description("Determines wether the floating panel appears int the windows taskbar.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		public bool ShowInTaskbar
		{
			get{return m_FormShowInTaskbar;}
			set{m_FormShowInTaskbar = value;}
		}

		[Description("Determines wether the floating panel is above all other non-top most forms, even when deactivated.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		public bool TopMost
		{
			get{return m_FormTopMost;}
			set{m_FormTopMost = value;}
		}

		[Description("Determines wether the floating panel is a child of a MDI parent form.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		public Form MdiParent
		{
			get{return m_MdiParent;}
			set{m_MdiParent = value;}
		}

		[Description("Gets or sets the form that owns this form.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		public Form Owner
		{
			get{return m_Owner;}
			set{m_Owner = value;}
		}

		[Description("Determines wether the floating panel has a question mark symbol or not.")]
		[Browsable(true)]
		[Category("ControlPanel")]
		public bool HelpIcon
		{
			get{return m_bHelpIcon;}
			set
			{
				m_bHelpIcon = value;
				this.Invalidate();
				this.Update();
			}
		}
		
		/// <summary>
		/// After linking, SendHelpClickedEvent checks m_Help.Nav to decide whether to show help
		/// itself or raise HelpClicked.
		/// </summary>
		public void LinkHelp(string Navigator)
		{
			m_Help.Link(Navigator);
			HelpIcon = true;
		}

		public bool UseBackColor
		{
			get{return m_bUseOtherBackColor;}
			set
			{
				m_bUseOtherBackColor = value;
				this.Invalidate();
				this.Update();
			}
		}

		/// <summary>
		/// When true, the BackColor getter returns Transparent regardless of the parent's colour.
		/// </summary>
		public bool TransparentBackColorForce
		{
			get{return m_TransparentBackColorForce;}
			set{m_TransparentBackColorForce = value;}
		}

		public bool CaptionAsLink
		{
			get{return m_bCaptionAsLink;}
			set
			{	
				m_bCaptionAsLink = value;
				m_LinkLabel.Visible = m_bCaptionAsLink;
				this.Invalidate();
				this.Update();
			}
		}

		public int CaptionHeight
		{
			get{return m_CaptionHeight;}
		}

		public bool ShowToolTipForLinkLabel
		{
			set{m_ToolTip.Active = value;}
		}

		public string ToolTipTextForLinkLabel
		{
			set{m_ToolTip.SetToolTip(m_LinkLabel, value);}
		}

		[Browsable(false)]
		public bool FloatingState
		{
			get{return m_bIsFloating;}
			// Every assignment, even one that does not change the value, updates the close button
			// and raises FloatingStateChanged.
			set
			{
				m_bIsFloating = value;
				CloseBtnBox.Visible = m_bIsFloating;
				SendFloatingStateChangedEvent();
			}
		}

		[Browsable(false)]
		public int Radius
		{
			get{return m_nRadius;}
		}

		[Browsable(false)]
		public long ID
		{
			get{return m_nID;}
		}

		[Browsable(false)]
		public double Opacity
		{
			// Reports 0 and ignores writes unless the panel is floating inside a
			// FloatingPanelForm, whose opacity is used.
			get
			{
				double dOpacity = 0.0d;

				if(FloatingState == true && Parent != null && Parent is FloatingPanelForm)
				{
					FloatingPanelForm form = (FloatingPanelForm) Parent;
					dOpacity = form.Opacity;
				}

				return dOpacity;
			}
			set
			{
				if(FloatingState == true && Parent != null && Parent is FloatingPanelForm)
				{
					FloatingPanelForm form = (FloatingPanelForm) Parent;
					form.Opacity = value;
				}
			}
		}

		[Browsable(false)]
		[DefaultValue("")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Category("Behavior")]
		public RALVONOContextMenu  RALVONOContextMenu 
		{
			get{return m_ContextMenu;}
			set{m_ContextMenu = value;}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ContextMenu ContextMenu
		{
			// Always null, so right-click menus come only from the RALVONOContextMenu property
			// shown in OnMouseUp.
			get{return null;}
		}

		internal FloatingPanelForm FloatingForm
		{
			get
			{
				return m_floatingForm;
			}
			set
			{
				m_floatingForm = value;
			}
		}
	}
}
