using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeTro.General;
using VelmeTro.GUI;
using VelmeTro.Drawing;

namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// Summary description for RALVONOWorkflowbar.
	/// </summary>
	public class RALVONOWizardFlowBar : Control, IFlowBar
	{
		#region Constants

		#region Dimension

		/// <summary>Height of the whole control.</summary>
		public const int BarHeight = 48;

		/// <summary>
		/// Splits the item height unevenly. With MagicHeight 32, (32 - 4) / 2 gives a top band of
		/// 14 pixels and a bottom band of 18.
		/// </summary>
		private const int HeightFudge = 4;
		private const int MagicHeight = 32;
		/// <summary>
		/// Left offset where the first step after the close item begins. It is also part of the
		/// close item's distance from the right edge.
		/// </summary>
		private const int MagicStartX = 26;

		#endregion

		#region Items

		/// <summary>Index of the CloseItem.</summary>
		public const int CLOSE_ITEM_INDEX   = 0;
		/// <summary>Index of the PreviewItem.</summary>
		public static int OVERVIEW_ITEM_INDEX = 1;

		#endregion

		#endregion

		#region Attributes
		/// <summary>Collection of the WizardItems displayed in the flowbar.</summary>
		protected WizardItemCollection	m_Items;
		/// <summary>Position of the middle of the workflowbar.</summary>
		protected int					m_nMiddlePos;

		/// <summary>
		/// Base step width in pixels; the active step is drawn 19 pixels wider. Change it through
		/// WidthOfArrows so the regions are rebuilt.
		/// </summary>
		int								m_nWidth				= 120;
		/// <summary>Caption of the active item.</summary>
		protected string				m_WorkflowText;
		/// <summary>Offset of the first item to the start of the worflowbar.</summary>
		protected int					m_StartPosX;
		/// <summary>Height of the items of the workflowbar.</summary>
		protected int					m_ItemHeight;
		/// <summary>Height of the double-arrow upwards the workflowbar.</summary>
		protected int					m_topSize				= 10;
		/// <summary>Height of the double-arrow downwards workflowbar.</summary>
		protected int					m_bottomSize			= 10;
		/// <summary>Special contextmenu of the RALVONOWizardFlowbar</summary>
		protected RALVONOContextMenu		m_ContextMenu;
		/// <summary>Internally used <see cref="IFlowItem"/>.</summary>
		protected IFlowItem				m_closeStep;

		#region Control Components

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Component components;

		#endregion

		/// <summary>The currently active <see cref="IFlowItem"/>.</summary>
		protected IFlowItem				m_currentStep;
		/// <summary>The <see cref="IFlowItem"/> to set as currently active item.</summary>
		protected IFlowItem				m_nextStep;

		/// <summary>
		/// When true, leaving a step does not disable it, and EnableStep(string) changes only the
		/// close item.
		/// </summary>
		bool							m_bEnableAll;
		#endregion

		#region Design-Events
		/// <summary>A new item has been added.</summary>
		[Category("FlowBar Events"),Bindable(true),Description("Event fired if step is added.")]
			public event EventHandler StepAdded;

		/// <summary>An item has been removed.</summary>
		[Category("FlowBar Events"),Bindable(true),Description("Event fired if step is removed.")]
			public event EventHandler StepRemoved;

		/// <summary>The item will be changed.</summary>
		[Category("FlowBar Events"),Bindable(true),Description("Event fired to request change of active item.")]
			public event CancelEventHandler StepChanging;

		/// <summary>The item has been changed.</summary>
		[Category("FlowBar Events"),Bindable(true),Description("Event fired to when active item has changed.")]
			public event EventHandler StepChanged;

		/// <summary>
		/// Raised instead of StepChanging when the clicked step's text is "Close Wizard". Setting
		/// Cancel restores the previously active step.
		/// </summary>
		[Category("FlowBar Events"),Bindable(true),Description("Event fired if Close item is being selected.")]
			public event CancelEventHandler WizardClosing;
		#endregion

		#region Methods

		/// <summary>
		/// Constructor:
		///		sets styles,
		///		creates items etc.
		///		CloseItem is created and hidden by default
		/// </summary>
		public RALVONOWizardFlowBar()
		{
			// Everything, background included, is painted in WizardFlowBar_Paint, and MouseMove
			// invalidates on every move. So background erase is skipped and painting is
			// double-buffered to avoid flicker.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must exist before Size is set below, because that raises Resize, which walks m_Items
			// in CalculateItemRegions.
			m_Items = new WizardItemCollection(this);
			BackColor = RALVONOColor.GrayWhite;
			Font = FontHelper.GetUnivers57Font(10, FontStyle.Regular);
			m_ItemHeight = MagicHeight;
			m_StartPosX = MagicStartX;
			m_WorkflowText = ResourceObjects.Instance.GetString("WorkflowBarText");
			Size = new Size(100, BarHeight);
			m_nMiddlePos = ClientRectangle.Bottom - (m_ItemHeight - HeightFudge)/2;
			BackColor = SystemColors.ActiveCaptionText;
			Name = "RALVONOWorkflowBar";

			// With item height 32 and fudge 4, the middle line is 14 pixels below the top, the top
			// band is 14 pixels high and the bottom band 18.
			m_nMiddlePos = ClientRectangle.Top + (m_ItemHeight - HeightFudge)/2;
			m_topSize = ((m_ItemHeight - HeightFudge)/2);
			m_bottomSize = m_topSize + HeightFudge;
			// Runs last, so the close item lands at index 0 and becomes m_currentStep before any
			// step change. StepAdded has no subscribers yet at this point.
			CreateCloseItem();
		}

		/// <summary>
		/// overloaded Dispose:
		///		frees control and its components
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// OVERVIEW_ITEM_INDEX is static, so this reset applies to every instance, not only the
			// one being disposed.
			OVERVIEW_ITEM_INDEX = 1;

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Control Owner Draw

		/// <summary>
		/// The drawing region has been changed.
		///		-> Calculate the new size, depending on the new size of the control.
		///		-> Redraw the control.
		/// </summary>
		/// <param name="sender">control that fired the event</param>
		/// <param name="e">event system parameters</param>
		protected virtual void WizardFlowBar_Resize(System.Object sender, System.EventArgs e)
		{
			System.Drawing.Size sz = this.Size;
			// Height is pinned to BarHeight. Setting Size here raises Resize again, but that pass
			// finds the height already correct and does not recurse further.
			if(sz.Height != RALVONOWizardFlowBar.BarHeight)
				this.Size = new Size(this.Size.Width, RALVONOWizardFlowBar.BarHeight);

			m_nMiddlePos = this.ClientRectangle.Top + (m_ItemHeight + HeightFudge)/2;

			CalculateItemRegions();

			Invalidate();
		}

		/// <summary>
		/// Creates a rectangular region for a flowitem.
		/// </summary>
		/// <param name="Item">Item to create region for.</param>
		/// <param name="nXPos">Left offset from control's left border.</param>
		/// <param name="nMPos">Vertical offset from top of control.</param>
		/// <param name="nWidth">Width of the region.</param>
		protected virtual void CreateRegion_Rectangle(IFlowItem Item, int nXPos, int nMPos, int nWidth)
		{
			// create inactive region
			Rectangle RectTop = new Rectangle(nXPos, nMPos - m_topSize, nWidth, m_topSize - 2);
			// The active top reaches down to nMPos, 2 pixels further than the inactive top,
			// closing the gap above the middle line. The bottom band starts 2 pixels below that
			// line.
			Rectangle RectActive = RectTop;
			RectActive.Height = m_topSize;
			// create bottom region
			Rectangle RectBottom = new Rectangle(nXPos, nMPos + 2, nWidth, m_bottomSize - 2);
			// create text region
			Rectangle RectText = RectBottom;

			// create click region
			Rectangle RectClick = new Rectangle(nXPos, nMPos - m_topSize, nWidth, m_ItemHeight);

			Item.RegionTop = new Region(RectTop);
			Item.RegionActiveTop = new Region(RectActive);
			Item.RegionBottom = new Region(RectBottom);
			Item.LabelRectangle = RectText;
			Item.RegionClick = new Region(RectClick);
		}
		/// <summary>
		/// Creates an outer arrowed region for a flowitem.
		/// </summary>
		/// <param name="Item">Item to create region for.</param>
		/// <param name="nXPos">Left offset from control's left border.</param>
		/// <param name="nMPos">Vertical offset from top of control.</param>
		/// <param name="nWidth">Width of the region.</param>
		protected virtual void CreateRegion_OuterArrow(IFlowItem Item, int nXPos, int nMPos, int nWidth)
		{
			// create inactive region
			Point[] pArrowTop = {	new Point(nXPos, nMPos-m_topSize),
									new Point(nXPos + nWidth - 13, nMPos - m_topSize),
									new Point(nXPos + nWidth - 2, nMPos - 2),
									new Point(nXPos,nMPos - 2),
									new Point(nXPos, nMPos-m_topSize)};
			// Flat left edge and pointed right edge. The top slopes from 13 pixels before the
			// right end down to the tip on the middle line.
			GraphicsPath pathTop = new GraphicsPath();
			pathTop.AddPolygon(pArrowTop);

			// create active region
			Point[] pArrowActive = {	new Point(nXPos, nMPos-m_topSize),
										new Point(nXPos + nWidth - 13, nMPos - m_topSize),
										new Point(nXPos + nWidth, nMPos),
										new Point(nXPos,nMPos),
										new Point(nXPos, nMPos-m_topSize)};
			GraphicsPath pathActive = new GraphicsPath();
			pathActive.AddPolygon(pArrowActive);

			// create bottom region
			Point[] bArrowBottom = {	new Point(nXPos, nMPos + 2),
										new Point(nXPos + nWidth, nMPos + 2),
										new Point(nXPos + nWidth - 16, m_nMiddlePos + m_bottomSize),
										new Point(nXPos, m_nMiddlePos + m_bottomSize),
										new Point(nXPos, nMPos + 2)};
			// The lower edges use m_nMiddlePos rather than nMPos. Every caller in this class
			// passes m_nMiddlePos, so both name the same line.
			GraphicsPath pathBottom = new GraphicsPath();
			pathBottom.AddPolygon(bArrowBottom);

			// create click region
			Point[] p = {	new Point(nXPos, nMPos-m_topSize),
							new Point(nXPos + nWidth - 18, nMPos - m_topSize),
							new Point(nXPos + nWidth - 3, nMPos - 2),
							new Point(nXPos + nWidth - 3, nMPos + 2),
							new Point(nXPos + nWidth - 18, m_nMiddlePos + m_bottomSize),
							new Point(nXPos + 1, m_nMiddlePos + m_bottomSize),
							new Point(nXPos, nMPos-m_topSize)};
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(p);


			Item.RegionTop = new Region(pathTop);
			Item.RegionActiveTop = new Region(pathActive);
			Item.RegionBottom = new Region(pathBottom);
			Item.RegionClick = new Region(path);
			// Text starts 5 pixels in and, through CalcTextRectangle, ends 20 pixels before the
			// right end, clear of the tip.
			Item.LabelRectangle = CalcTextRectangle(nXPos, 5, nMPos, nWidth, m_bottomSize);
		}
		/// <summary>
		/// Creates a region with both left and right double-arrow for a flowitem.
		/// </summary>
		/// <param name="Item">Item to create region for.</param>
		/// <param name="nXPos">Left offset from control's left border.</param>
		/// <param name="nMPos">Vertical offset from top of control.</param>
		/// <param name="nWidth">Width of the region.</param>
		protected virtual void CreateRegion_FullArrow(IFlowItem Item, int nXPos, int nMPos, int nWidth)
		{
			// create inactive region
			Point[] pArrowTop = {	new Point(nXPos - 2, nMPos-2),
									new Point(nXPos - 13, nMPos - m_topSize),
									new Point(nXPos + nWidth - 13, nMPos - m_topSize),
									new Point(nXPos + nWidth - 2, nMPos - 2),
									new Point(nXPos - 2, nMPos - 2)};
			// Notched tail on the left (13 pixels back at the top, 16 at the bottom) and a tip on
			// the right, so the step nests into the previous step's tip.
			GraphicsPath pathTop = new GraphicsPath();
			pathTop.AddPolygon(pArrowTop);

			// create active region
			Point[] pArrowActive = {	new Point(nXPos, nMPos),
										new Point(nXPos - 13, nMPos - m_topSize),
										new Point(nXPos + nWidth - 13, nMPos - m_topSize),
										new Point(nXPos + nWidth, nMPos),
										new Point(nXPos, nMPos)};
			GraphicsPath pathActive = new GraphicsPath();
			pathActive.AddPolygon(pArrowActive);

			// create bottom region
			Point[] bArrowBottom = {	new Point(nXPos, nMPos + 2),
										new Point(nXPos - 16, m_nMiddlePos + m_bottomSize),
										new Point(nXPos + nWidth - 16, m_nMiddlePos + m_bottomSize),
										new Point(nXPos + nWidth, nMPos + 2),
										new Point(nXPos, nMPos + 2)};
			GraphicsPath pathBottom = new GraphicsPath();
			pathBottom.AddPolygon(bArrowBottom);

			// create mouse click region
			Point[] p = {	new Point(nXPos - 2, nMPos-2),
							new Point(nXPos - 13, nMPos - m_topSize),
							new Point(nXPos + nWidth - 13, nMPos - m_topSize),
							new Point(nXPos + nWidth - 2, nMPos - 2),
							new Point(nXPos + nWidth - 2, nMPos + 2),
							new Point(nXPos + nWidth - 16, m_nMiddlePos + m_bottomSize),
							new Point(nXPos - 16, m_nMiddlePos + m_bottomSize),
							new Point(nXPos - 2, nMPos + 2),
							new Point(nXPos - 2, nMPos - 2)};
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(p);

			Item.RegionTop = new Region(pathTop);
			Item.RegionActiveTop = new Region(pathActive);
			Item.RegionBottom = new Region(pathBottom);
			Item.RegionClick = new Region(path);
			Item.LabelRectangle = CalcTextRectangle(nXPos, 2, nMPos, nWidth, m_bottomSize);
		}
		/// <summary>
		/// Creates a double-arrowed region for a flowitem.
		/// </summary>
		/// <param name="Item">Item to create region for.</param>
		/// <param name="nXPos">Left offset from control's left border.</param>
		/// <param name="nMPos">Vertical offset from top of control.</param>
		/// <param name="nWidth">Width of the region.</param>
		protected virtual void CreateRegion_InnerArrow(IFlowItem Item, int nXPos, int nMPos, int nWidth)
		{
			// create inactive region
			Point[] pArrowTop = {	new Point(nXPos - 2, nMPos-2),
									new Point(nXPos - 13, nMPos - m_topSize),
									new Point(nXPos + nWidth - 17, nMPos - m_topSize),
									new Point(nXPos + nWidth - 17, nMPos - 2),
									new Point(nXPos - 2, nMPos - 2)};
			// Notched tail on the left but a flat right edge 17 pixels short of nWidth. Used for
			// the close item and for the step just before the active one.
			GraphicsPath pathTop = new GraphicsPath();
			pathTop.AddPolygon(pArrowTop);

			// create active region
			Point[] pArrowActive = {	new Point(nXPos, nMPos),
										new Point(nXPos - 13, nMPos - m_topSize),
										new Point(nXPos + nWidth - 17, nMPos - m_topSize),
										new Point(nXPos + nWidth - 17, nMPos),
										new Point(nXPos, nMPos)};
			GraphicsPath pathActive = new GraphicsPath();
			pathActive.AddPolygon(pArrowActive);

			// create bottom region
			Point[] bArrowBottom = {	new Point(nXPos, nMPos + 2),
										new Point(nXPos - 16, m_nMiddlePos + m_bottomSize),
										new Point(nXPos + nWidth - 17, m_nMiddlePos + m_bottomSize),
										new Point(nXPos + nWidth - 17, nMPos + 2),
										new Point(nXPos, nMPos + 2)};
			GraphicsPath pathBottom = new GraphicsPath();
			pathBottom.AddPolygon(bArrowBottom);

			// create mouse click region
			Point[] p = {	new Point(nXPos - 2, nMPos-2),
							new Point(nXPos - 17, nMPos - m_topSize),
							new Point(nXPos + nWidth - 17, nMPos - m_topSize),
							new Point(nXPos + nWidth - 17, m_nMiddlePos + m_bottomSize),
							new Point(nXPos - 17, m_nMiddlePos + m_bottomSize),
							new Point(nXPos - 2, nMPos + 2),
							new Point(nXPos - 2, nMPos - 2)};
			GraphicsPath pathClick = new GraphicsPath();
			pathClick.AddPolygon(p);

			Item.RegionTop = new Region(pathTop);
			Item.RegionActiveTop = new Region(pathActive);
			Item.RegionBottom = new Region(pathBottom);
			Item.RegionClick = new Region(pathClick);
			Item.LabelRectangle = CalcTextRectangle(nXPos, 2, nMPos, nWidth, m_bottomSize);
		}

		/// <summary>
		/// Label area: 1 pixel below the middle line, shifted right by xOffset, 20 pixels narrower
		/// than the step. For example, width 139 at x 26 with offset 5 gives x 31 and width 119.
		/// </summary>
		protected Rectangle CalcTextRectangle(int xPosition, int xOffset, int yPosition, int width, int height)
		{
			Rectangle rect = new Rectangle();
			rect.Y			= yPosition + 1;
			rect.X			= xPosition + xOffset;
			rect.Height		= height;
			rect.Width		= width - 20;

			return rect;
		}


		#endregion

		#region Controls
		/// <summary>
		/// Required method for Designer support -
		/// sets attributes
		/// </summary>
		private void InitializeComponent()
		{
			m_ItemHeight = MagicHeight;
			m_StartPosX = MagicStartX;
			
			m_WorkflowText = ResourceObjects.Instance.GetString("WorkflowBarText");
			Size = new Size(100, BarHeight);

			Name = "RALVONOWorkflowBar";
			Size = new System.Drawing.Size(872, 120);
			this.Resize += new System.EventHandler(this.WizardFlowBar_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WizardFlowBar_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WizardFlowBar_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WizardFlowBar_MouseMove);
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
			get
			{
				return m_ContextMenu;
			}
			set
			{
				m_ContextMenu = value;
			}
		}
		/// <summary>
		/// Gets or sets the ContextMenu associated with the control.
		/// </summary>
		[Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public new ContextMenu ContextMenu
		{
			get
			{
				// Hides the base ContextMenu; the bar's menu is exposed through the
				// RALVONOContextMenu property instead.
				return null;
			}
		}
		/// <summary>
		/// Sets or gets the active item of the workflowbar. If no
		///		item is active return value is negative.
		///	On set:
		///		-> deactivates current item
		///		-> activates new item
		///		-> recalculates item regions
		///		-> invokes SendChangeEvent if neccesary
		/// </summary>
		[Browsable(false),
			Description("Sets or gets the active item of the workflowbar. If no item is active return value is negative.")]
			public int ActiveItem
		{
			get
			{
				// Returns the first active item, or -1 when none is active.
				for (int i = 0; i < m_Items.Count; ++i) 
				{
					IFlowItem actItem = m_Items[i];
					if (actItem.Active)
					{
						return i;
					}
				}
				
				// if nothing is found
				return -1;
			}
			set
			{
				bool invalidate = false;
				IFlowItem activeItem = null;

				for (int i = 0; i < m_Items.Count; ++i) 
				{
					IFlowItem actItem = m_Items[i];
					if (i == value && !actItem.Active)
					{
						actItem.Active = true;
						invalidate = true;
						activeItem = actItem;
					}
					else
						actItem.Active = false;
				}
				if (invalidate)
				{
					CalculateItemRegions();
					// Must run before m_currentStep is replaced, because SendChangeEvent reads the
					// previous step for LastIndex and disables it.
					SendChangeEvent(activeItem);
					m_currentStep = activeItem;
				}
			}
		}

		// nWidth can change
		public int WidthOfArrows { get { return m_nWidth; } set { m_nWidth = value; CalculateItemRegions(); Invalidate(); Update(); } }

		#region Calculation
		/// <summary>
		/// Calculates all item regions for painting.
		/// </summary>
		public virtual void CalculateItemRegions()
		{
			int nActiveItem = -1;
			int i;
			IFlowItem item;

			//find active item
			for(i=0; i < m_Items.Count; i++)
			{
				item = m_Items[i];
				if(item.Active)
				{
					nActiveItem = i;
					break;
				}
			}

			//start at height
			int nXPos = m_StartPosX;
			if(m_Items.Count > 0)
			{
				IFlowItem first = m_Items[0];
				Rectangle lowerClientRect = ClientRectangle;				
				//the position for the first item, the close item, may differ
				CreateRegion_InnerArrow(first, lowerClientRect.Width-(88+m_StartPosX),
					m_nMiddlePos, m_nWidth);
			}

			
			//for each item, calculate a
			//region for it
			for(i = 1; i < m_Items.Count; i++)
			{
				// Exactly one branch below runs per item. nActiveItem == i + 1 means this step
				// sits directly before the active one. && binds tighter than ||, so the second
				// test reads: (first step and next not active) or this step is active.
				IFlowItem item_i = m_Items[i];

				if(i == 1 && nActiveItem == (i+1))
				{
					// First step with the active step right after it: flat on both sides, matching
					// the active step's flat left edge.
					CreateRegion_Rectangle(item_i, nXPos, m_nMiddlePos, m_nWidth + 1);
					nXPos += m_nWidth + 3;
				}
				//active and last
				if(i == 1 && nActiveItem != (i+1) ||
					//is active, so draw the two-arrow item
					i == nActiveItem)
				{

					// Drawn 19 pixels wider than other steps. With width 120 the region is 139
					// wide and the next step starts 141 further on.
					CreateRegion_OuterArrow(item_i, nXPos, m_nMiddlePos, m_nWidth + 19);
					nXPos += m_nWidth + 21;
					
				}
				//is not last and not active
				if(i > 1 && nActiveItem != (i+1) && 
					//is not the active item
					i != nActiveItem)
				{
					CreateRegion_FullArrow(item_i, nXPos, m_nMiddlePos, m_nWidth);
					
					// Tail and tip share the same slopes, so this 3-pixel advance leaves an even
					// 3-pixel diagonal gap between neighbouring arrows.
					nXPos += m_nWidth + 3;
				}
				//is not active, but is the last
				if(i > 1 && (nActiveItem == (i+1)))
				{
					CreateRegion_InnerArrow(item_i, nXPos, m_nMiddlePos, m_nWidth);
					
					// The inner arrow's flat right edge is at nWidth - 17, so advancing by nWidth
					// - 15 starts the next step 2 pixels after it.
					nXPos += m_nWidth - 15;
				}
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// invalidates the control
		/// </summary>
		public void DoInvalidate()
		{
			Invalidate();
		}

		/// <summary>
		/// Restores an active item to state after a request has been
		///		denied by the holder.
		///	The event firing progress is being interupted in the
		///		ShowStep method on request result.
		///	If denied all items are restored to their former state.
		/// </summary>
		/// <param name="itemNum">index to restore as active item</param>
		protected void RestoreActiveItem(int itemNum)
		{
			// An itemNum of -1 or out of range clears every Active flag and leaves m_currentStep
			// and the regions unchanged.
			for (int i = 0; i < m_Items.Count; ++i) 
			{
				IFlowItem actItem = m_Items[i];
				if (i == itemNum) 
				{
					actItem.Active = true;
					m_currentStep = actItem;
					CalculateItemRegions();
				}
				else
					actItem.Active = false;
			}
		}
		#endregion

		#region User interaction
		/// <summary>
		/// Changes the cursor shape if on mouseover a item that is not currently active
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void WizardFlowBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (IFlowItem item in m_Items)
			{
				// Disabled items and items without regions keep their MouseOver value. The hand
				// cursor appears only over enabled steps.
				if (item.RegionClick != null && !item.Disabled) 
				{
					if (item.RegionClick.IsVisible(new System.Drawing.Point(e.X, e.Y)))
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
						item.MouseOver = true;
					}
					else
						item.MouseOver = false;
				}
			}
			// Repaints the whole bar on every mouse move so hover colours follow the pointer.
			Invalidate();
		}

		/// <summary>
		/// calculates the the clicked item and if necessary opens
		///		the contextmenu
		/// </summary>
		/// <param name="xPos">x coordinate of mouse position</param>
		/// <param name="yPos">y coordinate of mouse position</param>
		/// <returns>the new index value</returns>
		protected IFlowItem ItemClicked(int xPos, int yPos)
		{
			Point clicked = new Point(xPos, yPos);
			IFlowItem item = null;

			//find the item that has been clicked
			for(int i = 0; i < m_Items.Count; i++)
			{
				// Where click regions overlap, the lowest index wins. This matches Paint, which
				// draws lower indexes last and so on top.
				IFlowItem actItem = m_Items[i];
				if (actItem.RegionClick.IsVisible(clicked))
				{
					item = actItem;
					break;
				}
			}

			if (item != null)
			{
				if (item.Disabled)
					item = null;
			}

			// Clears every Active flag before the change is requested, so the caller must restore
			// the previous step if the change is refused.
			if (item != null)
			{
				//deactivate all items
				for(int i = 0;i < m_Items.Count; i++)
				{
					IFlowItem actItem = m_Items[i];
					actItem.Active = false;
				}
			}

			return item;
		}

		/// <summary>
		/// If item other than active is clicked gets it as new item and
		///		fires the StepChange event.
		/// </summary>
		/// <param name="sender"><see cref="System.Windows.Forms.Control"/> that fired the mouse event</param>
		/// <param name="e">System Mouse event arguments valid for the click action</param>
		protected virtual void WizardFlowBar_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Read before ItemClicked clears the Active flags; afterwards this would always be
				// -1.
				int actIndex = ActiveItem;

				IFlowItem item = ItemClicked(e.X, e.Y);

				if (item != null && actIndex >= 0 && m_Items[actIndex] == item)
				{
					RestoreActiveItem(actIndex);
				}
				else if (item != null)
				{
					if (!(item.Disabled) && !(item.Active)) 
					{
						m_nextStep = item;
	
						// The close step is recognised by its text, so any step named "Close
						// Wizard" takes this path.
						if (m_nextStep.Text == "Close Wizard")
						{
							if (WizardClosing != null) 
							{
								CancelStepChangeMessageArgs args = 
									new CancelStepChangeMessageArgs();
								args.Cancel = false;
								args.NextStepIndex = m_nextStep.Index;
								args.NextStepName = m_nextStep.Text;
								args.CurrentStepIndex = m_currentStep.Index;
								args.CurrentStepName = m_currentStep.Text;
								WizardClosing(this, args);
								if (args.Cancel)
									RestoreActiveItem(actIndex);
							}
						}
						else
						{
							if (this.RequestStepChange(m_currentStep, m_nextStep))
							{
								Focus();	
						
								//enable after successful change request
								m_nextStep.Attention = true;
								// ShowStep clears Attention again through SendChangeEvent.
								ShowStep(m_nextStep.Text);
							}
							else
							{
								RestoreActiveItem(actIndex);
							}
						}
						Invalidate();
						Update();
					}
				}
			}
		}
		#endregion

		#region Event firing
		/// <summary>
		/// Fires the StepChanging event.
		/// </summary>
		/// <param name="senderItem">Item that fires the event.</param>
		/// <param name="receiverItem">Item that gets the event.</param>
		/// <returns>True if request was granted else false.</returns>
		protected virtual bool RequestStepChange(IFlowItem senderItem, IFlowItem receiverItem)
		{
			// Granted when nobody subscribes. Subscribers share one args object, so the Cancel
			// value left by the last one decides.
			bool				bRet = true;
			
			if (StepChanging != null) 
			{
				CancelStepChangeMessageArgs args = new CancelStepChangeMessageArgs();
                args.Cancel = false;
				args.NextStepIndex		= receiverItem.Index;
				args.NextStepName		= receiverItem.Text;
				args.CurrentStepIndex	= senderItem.Index;
				args.CurrentStepName	= senderItem.Text;
				StepChanging(this, args);
				bRet = !(args.Cancel);
			}
			return bRet;
		}

		/// <summary>
		/// Fires the StepChanged event.
		/// </summary>
		/// <param name="item">Item that fires the event.</param>
		protected virtual void SendChangeEvent(IFlowItem item)
		{
			// Index 0 must exist. The constructor puts the close item there, and every change
			// re-enables it.
			m_Items[CLOSE_ITEM_INDEX].Disabled = false;

			StepChangeMessageArgs args = new StepChangeMessageArgs();
			args.StepIndex	= item.Index;
			args.StepName	= item.Text;
			// Read before m_currentStep is replaced below. m_currentStep must not be null, which
			// the constructor ensures.
			args.LastIndex	= m_currentStep.Index;
			
			// Unless all steps are enabled, the step being left is disabled so it cannot be
			// clicked again. This runs before the new step is re-enabled, so changing to the same
			// step leaves it enabled.
			if (!m_bEnableAll)
				m_currentStep.Disabled = true;
			
			item.Active		= true;
			item.Attention	= false;
			m_currentStep = item;
			m_currentStep.Disabled = false;
			m_nextStep = null;
			if (StepChanged != null)
			{
				StepChanged(this, args);
			}
		}
		#endregion

		#region Drawing

		/// <summary>
		/// Gets called if there's need to paint the control.
		/// </summary>
		/// <param name="sender">Control that calls this method.</param>
		/// <param name="e">Event arguments with Paint data.</param>

		protected virtual void WizardFlowBar_Paint(System.Object sender, PaintEventArgs e)
		{
			RALVONOColor GUIColors = new RALVONOColor(Enabled);

			Graphics appGraph = e.Graphics;
			Rectangle clientRect = ClientRectangle;

			//create pens and brushes for painting
			Brush grayWhiteBrush = new SolidBrush(GUIColors.GetGrayWhite()); 
			Brush dustyGrayBrush = new SolidBrush(GUIColors.GetDustyGray());
			Brush whiteBrush = new SolidBrush(GUIColors.GetWhite());
			Brush coralRed = new SolidBrush(GUIColors.GetCoralRed());
			Brush vermillion = new SolidBrush(RALVONOColor.Vermillion);

			appGraph.FillRectangle(grayWhiteBrush, clientRect);

			//fill lower rectangle with gray brush
			Rectangle lower = new Rectangle(clientRect.X, m_nMiddlePos, ClientRectangle.Width, ClientRectangle.Height - m_nMiddlePos); 
			appGraph.FillRectangle(dustyGrayBrush, lower);

			appGraph.SmoothingMode = SmoothingMode.AntiAlias;

			// Drawn last to first, so lower indexes overlap the tips of the steps after them.
			for (int i = m_Items.Count-1; i >= 0; i--)
			{
				IFlowItem item = m_Items[i];

				if (item.Active)
				{
					appGraph.FillRegion(whiteBrush, item.RegionBottom);
					if (item.MouseOver)
						appGraph.FillRegion(vermillion, item.RegionActiveTop);
					else
						appGraph.FillRegion(coralRed, item.RegionActiveTop);
					Convert.ToInt32(item.RegionBottom.GetBounds(appGraph).Right);
				}
				else
				{
					if(item.MouseOver)
					{
						appGraph.FillRegion(whiteBrush, item.RegionBottom);
					}
					else
					{
						appGraph.FillRegion(grayWhiteBrush, item.RegionBottom);
					}
					appGraph.FillRegion(dustyGrayBrush, item.RegionTop);

					Convert.ToInt32(item.RegionBottom.GetBounds(appGraph).Right);
				}
				Color color = GUIColors.GetBlackBlue();
				if(item.Attention)
					color = GUIColors.GetCoralRed();
				// Disabled grey takes precedence over attention red, which takes precedence over
				// the normal colour.
				if(item.Disabled)
					color = GUIColors.GetDustyGray();
				Draw.CenterString(appGraph, item.Text, color, Font, item.LabelRectangle);
			}
		}
		#endregion

		#region IFlowBar

		/// <summary>
		/// Method of the custom interface IFlowBar.
		/// </summary>
		/// <param name="value">IFlowItem to look for.</param>
		/// <returns>Returns if item is contained in the workflowbar.</returns>
		public bool ContainsItem(IFlowItem value)
		{
			return m_Items.Contains(value);
		}
		/// <summary>
		/// Method of the custom interface IFlowbar.<br>
		///		Adds a new item to the worflowbar at position item.index.
		///		Invokes StepAdded event to notify subscribers of an inserted item.</br>
		/// </summary>
		/// <param name="item">Item to add to the workflowbar.</param>
		public void AddItem(IFlowItem item)
		{
			// The item's own Index is used as the insertion position, so list positions match
			// Index only when items are added in index order.
			m_Items.Insert(item.Index, item);

			if (StepAdded != null)
			{
				StepChangeMessageArgs args = new StepChangeMessageArgs();
				args.StepIndex = item.Index;
				args.StepName  = item.Text;
				StepAdded(this, args);
			}
		}
		/// <summary>
		/// Checks for index in the item collection.
		/// </summary>
		/// <param name="stepNumber">Index to check.</param>
		/// <returns>Returns true if exists, false if not.</returns>
		public bool ContainsItem(int stepNumber)
		{
			foreach (IFlowItem item in m_Items)
			{
				if (item.Index == stepNumber)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Removes the item with index stepNumber from the item collection.
		/// Invokes StepRemoved event to notify subscribers.
		/// </summary>
		/// <param name="stepNumber">Item to remove.</param>
		public void RemoveItem(int stepNumber)
		{
			foreach (IFlowItem item in m_Items)
			{
				// Only the first item with this Index is removed; the loop stops before
				// enumerating the changed collection.
				if (item.Index == stepNumber)
				{
					m_Items.Remove(item);
					if (StepRemoved != null)
					{
						StepChangeMessageArgs args = new StepChangeMessageArgs();
						args.StepIndex = item.Index;
						args.StepName = item.Text;
						StepRemoved(this, args);
					}
					break;
				}
			}
		}
		/// <summary>
		/// Shows the matching item and actives it.
		/// Event to fire: StepChanging, StepChanged.
		/// </summary>
		/// <param name="stepName">Name of the item that is searched for.</param>
		public void ShowStep(string stepName)
		{
			// Every step with this name is processed. With duplicates, the lowest index is handled
			// last and stays active. Only StepChanged is raised here, not StepChanging.
			for (int i = m_Items.Count-1; i >= 0; i--)
			{
				if (m_Items[i].Text == stepName)
				{
					// SendChangeEvent comes first because it reads and disables the previous step.
					// RestoreActiveItem then clears the other Active flags and rebuilds the
					// regions.
					SendChangeEvent(m_Items[i]);
					RestoreActiveItem(i);
				}
			}
			Invalidate();
			Update();
		}
		/// <summary>
		/// Shows the item on index stepIndex and actives it.
		/// Event to fire: StepChanging, StepChanged.
		/// </summary>
		/// <param name="stepIndex">Index of the item.</param>
		public void ShowStep(int stepIndex)
		{
			// Out-of-range indexes are ignored. Unlike the name overload, other items keep their
			// Active flag, and nothing is recalculated or repainted here.
			if (stepIndex >= 0 && stepIndex < m_Items.Count)
				SendChangeEvent(m_Items[stepIndex]);
		}
		/// <summary>
		/// Enables an item for activating it.
		/// </summary>
		/// <param name="stepName">Item to enable.</param>
		public void EnableStep(string stepName)
		{
			// Does not repaint; callers use DoInvalidate. The close item is enabled in every case.
			if (!m_bEnableAll)
			{
				for (int i = m_Items.Count-1; i >= 0; --i)
				{
					if (m_Items[i].Text == stepName)
					{
						m_Items[i].Disabled = false;
					}
				}
			}
			m_Items[CLOSE_ITEM_INDEX].Disabled = false;
		}

		public void EnableStep(string stepName, bool bEnabled)
		{
			// Applies even when all steps are enabled, to every step with this name.
			for (int i = m_Items.Count-1; i >= 0; --i)
			{
				if (m_Items[i].Text == stepName)
				{
					m_Items[i].Disabled = !bEnabled;
				}
			}
			m_Items[CLOSE_ITEM_INDEX].Disabled = false;
			Invalidate();
			Update();
		}
		/// <summary>
		/// Enables all items for activating it.
		/// </summary>
		public void EnableAllSteps(bool bEnable)
		{
			m_bEnableAll = bEnable;
			for (int i = m_Items.Count-1; i >= 0; --i)
			{
				m_Items[i].Disabled = !m_bEnableAll;
			}
			// The close item stays enabled even when bEnable is false.
			m_Items[CLOSE_ITEM_INDEX].Disabled = false;
		}

		public void DisableCloseStep(bool bEnable)
		{
			// True disables the close step. SendChangeEvent, EnableStep and EnableAllSteps enable
			// it again.
			m_closeStep.Disabled = bEnable;
		}

		private void CreateCloseItem()
		{
			m_closeStep = new WizardFlowItem();
			m_closeStep.Active = false;
			m_closeStep.Attention = false;
			m_closeStep.Disabled = false;
			// MouseUp treats a click on a step with this text as a close request.
			m_closeStep.Text = "Close Wizard";
			m_closeStep.Index = CLOSE_ITEM_INDEX;
			AddItem(m_closeStep);
			
			// Gives SendChangeEvent a previous step to read on the first change.
			m_currentStep = m_closeStep;
		}
		#endregion
		#endregion
		#endregion
	}
}
