using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using VelmeTro;
using VelmeTro.Collections;
using VelmeTro.Drawing;
using VelmeTro.General;
using VelmeTro.SubControls;

namespace VelmeTro.GUI 
{
	/// <summary>
	/// Derived Control for workflow bar control.
	/// </summary>
	[ToolboxBitmap(typeof( RALVONOWorkflowBar ), "RALVONOWorkflowBar.bmp")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer(typeof(WorkflowBarControlDesigner))]
	public class RALVONOWorkflowBar : System.Windows.Forms.Control
	{
		#region Eventhandling

		#region Eventhandler for click on an item
		public class MessageArgs: EventArgs
		{
			public int Index;
			public object ID;
			public string Text;
			public WorkflowItem Item;
		}
		[Category( "WorkflowBar Events" )]
		[Bindable(true)]
		[Description("Event fired if active workflow item was changed.")]
		public event System.EventHandler WorkflowChanged;
		public static event System.EventHandler WorkflowChangedStatic;
		
		[Category( "WorkflowBar Events" )]
		[Bindable(true)]
		[Description("Event fired if active  additional workflow item was changed.")]
		public event System.EventHandler WorkflowAdditionalChanged;


		[ Browsable( true ), Category( "WorkflowBar Events" ),
			Description( "Event fired if connection point was changed." ) ]
		public event System.EventHandler ConnectionPointChanged;

		
		#endregion

		#region Delegate for Mode (AppDropDown) change event

		[ Category( "WorkflowBar Events" ),
		  Bindable(true),
		  Description( "Event fired if mode was changed." ) ]
		public event VelmeTro.SubControls.ModeSelector.ModeChangedEventHandler ModeChanged;
		#endregion

		#endregion

		#region Member Variables and Properties

		#region Workflowitemcollection

		protected VelmeTro.Collections.WorkflowItemCollection m_Items;

        /// <summary>
        /// Gets or sets the item collection of the workflowbar. (Please note to call Invalidate() to take 
        /// effect of changes from the outside. Changes of the properties of each item will automatically 
        /// recalculate the client area.)
        /// </summary>
        [Browsable(true)]
		[ Category( "Behavior" ) ]
        [Description("Sets or gets the item collection of the workflowbar.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VelmeTro.Collections.WorkflowItemCollection WorkflowItems
		{
			get
			{
				return m_Items;
			}
			set
			{
				// The new collection is not subscribed to the insert, remove and clear observers
				// that the constructor attaches to its own collection. Changes to it need a manual
				// CalculateItemRegions and Invalidate.
				m_Items = value;
                CalculateItemRegions();
                Invalidate();
			}
		}
		
		#endregion

		#region Additional Workflowitems

        /// <summary>
        /// Additional item collection of the workflowbar.
        /// </summary>
        protected System.Collections.ArrayList m_AdditionalItems = new System.Collections.ArrayList();
        /// <summary>
        /// Sets or gets additional item collection of the workflowbar.
        /// </summary>
        [Category("Behavior")]
        [Description("Sets or gets additional item collection of the workflowbar.")]
        public System.Collections.ArrayList AdditionalItems
		{
			get
			{
				return m_AdditionalItems;
			}
			set
			{
				m_AdditionalItems = value;
                // Every element must be a WorkflowItem, or the cast throws. The index and owner
                // are set here because additional items do not go through the item collection that
                // does this for the main items.
                for (int i = 0; i < m_AdditionalItems.Count; i++)
                {
                    WorkflowItem item = (WorkflowItem)m_AdditionalItems[i];
                    item.m_Index = i;
                    item.m_Control = this;
                }
                CalculateItemRegions();
                Invalidate();
			}
		}

        [Category("Behavior")]
        [Description("Sets or gets additional item collection of the workflowbar.")]
        public int AdditionalActiveItemIndex
        {
            get
            {
                if (m_AdditionalItems != null)
                {
                    for (int i = 0; i < m_AdditionalItems.Count; i++)
                    {
                        if (((WorkflowItem)m_AdditionalItems[i]).Active == true)
                            return i;
                    }
                }
                return -1;
            }
            set
            {
                if (m_AdditionalItems != null)
                {
                    bool Changed = false;
                    WorkflowItem itemActiveChanged = null;
                    for (int i = 0; i < m_AdditionalItems.Count; i++)
                    {
                        WorkflowItem item = (WorkflowItem)m_AdditionalItems[i];
                        // An index out of range, such as -1, deactivates all items. Because
                        // nothing was newly activated, it raises no event and does no relayout.
                        if (i == value)
                        {
                            if (item.Active == false)
                            {
                                item.Active = true;
                                Changed = true;
                                itemActiveChanged = item;
                            }
                        }
                        else
                            item.Active = false;
                    }
                    if (Changed == true)
                    {
                        CalculateItemRegions();
                        SendAdditionalItemsChangeEvent(itemActiveChanged);
                        Invalidate();
                    }
                }
            }
        }
		#endregion

		#region ActiveItem

		[Browsable(false)]
        [Description("Sets or gets the active item of the workflowbar. If no item is active return value is negative.")]
		public int ActiveItem
		{
			get
			{
				for (int i = 0; i < m_Items.Count; i++)
				{
					if (m_Items[i].Active == true)
						return i;
				}
				return -1;
			}
			set
			{
				bool Changed = false;
				WorkflowItem itemActiveChanged = null;
				for (int i = 0; i < m_Items.Count; i++)
				{
					WorkflowItem item = m_Items[i];
					
					// As with the additional items, a value of -1 or one past the end clears the
					// active state silently. Regions are not recalculated then, so the shapes keep
					// the old layout until the next recalculation.
					if (i == value)
					{
						if (item.Active == false)
						{
							item.Active = true;
							Changed = true;
                            itemActiveChanged = item;
						}
					}						
					else
						item.Active = false;
				}
				// Unlike AdditionalActiveItemIndex, this setter does not invalidate. The caller
				// has to repaint.
				if (Changed == true)
				{
					CalculateItemRegions();
                    SendChangeEvent(itemActiveChanged);
				}
			}
		}


		#endregion

		#region ConnectionPoint

        /// <summary>
        /// Gets the next client based Point to connect with the workflow bar.
        /// </summary>
		[Browsable( true )]
		[ Category( "Behavior" ) ]
        [DefaultValue("Workflow Bar")]
        [Description("Gets the next client based Point to connect with the workflow bar.")]
		public Point ConnectionPoint
		{
			get
			{
				return m_ConnectionPoint;
			}
		}

		#endregion

		#region ContextMenu
        /// <summary>
        /// Gets or sets the RALVONOContextMenu associated with the control.
        /// </summary>
		[DefaultValue("")]
        [Description("Gets or sets the RALVONOContextMenu associated with the control.")]
        [Browsable(false)]
		[ Category( "Behavior" ) ]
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

        //////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Hide base property.
        /// </summary>
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public new ContextMenu ContextMenu
        {
            get
            {
                // Always null, so the base context menu cannot be used. Right clicks show
                // RALVONOContextMenu through OnMouseUp.
                return null;
            }
        }
		#endregion

		#region Mode selector combo box
        /// <summary>
        /// Sets the width of the mode selector
        /// </summary>
		[DefaultValue("53")]
        [Description("Sets the width of the mode selector")]
        [Browsable(false)]
		[Category("Behavior" ) ]
		public int WidthModeSelector
		{
			get
			{
				return m_ModeSelector.Width;
			}
			set
			{
				m_ModeSelector.Width = value;
			}
		}
		#endregion

		#region Text of the control to be printed on the right bottom edge (WorkflowBarText)

        /// <summary>
        /// Text of the workflow bar which is drawn in the right corner of the control.
        /// </summary>
		[DefaultValue("Workflow Bar")]
        [Description("Text of the workflow bar which is drawn in the right corner of the control.")]
        [Bindable( true ), Category( "Behavior" )]
        public string WorkflowBarText
		{
			get
			{
				return m_WorkflowText;
			}
			set
			{
				m_WorkflowText = value;
                Invalidate();
			}
		}
		#endregion

		#endregion

		#region Construction/Destruction

		public RALVONOWorkflowBar():base()
		{
			// set styles
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint 
					| ControlStyles.DoubleBuffer, true);
				
			// This call is required for Windows.Forms Designer support.
			InitializeComponent();

            // Create the mode selector control
            m_ModeSelector = new VelmeTro.SubControls.ModeSelector();
            this.Controls.Add(m_ModeSelector);

			// Init Items
            m_Items = new WorkflowItemCollection(this);
            m_Items.Inserted += new CollectionWithEvents.CollectionChange(OnInsertedItem);
            m_Items.Inserting += new CollectionWithEvents.CollectionChange(OnInsertingItem);
            m_Items.Removed += new CollectionWithEvents.CollectionChange(OnRemovingItem);
            m_Items.Cleared +=new CollectionWithEvents.CollectionClear(OnClearedItems);

			// Set standard values
			BackColor		= RALVONOColor.GrayWhite;
            Font = VelmeTro.General.FontHelper.GetUnivers57Font(10, FontStyle.Regular);
			m_ItemHeight	= 32;
			m_StartPosX		= 11;
            m_WorkflowText = VelmeTro.General.ResourceObjects.Instance.GetString("WorkflowBarText");

			// Set controls dimensions
			this.Size = new System.Drawing.Size(100, 48);
			// The middle line sits half an item height, less 2 pixels, above the bottom edge. With
			// height 48 and item height 32 this is 48 - 14 = 34. Upper shapes extend above it and
			// lower shapes extend from 2 pixels below it to the bottom.
			m_nMiddlePos = ClientRectangle.Bottom - (m_ItemHeight - 4) / 2;

            // Subscribe to the mode changed event
            m_ModeSelector.ModeChanged += new VelmeTro.SubControls.ModeSelector.ModeChangedEventHandler(this.m_ModeSelector_ModeChanged);
            m_ModeSelector.Visible = false;
            
            // Set the mode selector dimensions & location
            m_ModeSelector.Left = m_StartPosX;
            // This uses the same height split as the region builders: nHalfItemHeight = 14 and
            // nHeight = 18, so the selector top is 34 - 18 = 16, aligned with the upper edge of
            // the item shapes.
            int nHalfItemHeight = (int)((m_ItemHeight - 4) / 2);
			int nHeight = nHalfItemHeight + 4;
            m_ModeSelector.Top = m_nMiddlePos - nHeight; 
            m_ModeSelector.Width = 53;
            m_ModeSelector.Height = m_ItemHeight;
		}

		#region Dispose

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
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected virtual void InitializeComponent()
		{
			// 
			// RALVONOWorkflowBar
			// 
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Name = "RALVONOWorkflowBar";
		}
		#endregion

		#endregion

		#region Public methodes

        /// <summary>
        /// Remove all additional items from the client.
        /// </summary>
        public void RemoveAdditionalItems()
        {
            if (m_AdditionalItems != null)
            {
                m_AdditionalItems.Clear();
                CalculateItemRegions();
                Invalidate();
            }

        }
		#region Mode (AppDropDownCommand)

        /// <summary>
        /// Adds a mode to the workflow bar.
        /// </summary>
        /// <param name="mode">Mode to be added.</param>
        public void AddMode(AppDropDownCommand mode)
        {
            m_ModeSelector.AddMode(mode);
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Remove the mode from the workflow bar. (Explicitly use mode object reference)
        /// </summary>
        /// <param name="mode">Mode to remove.</param>
        public void RemoveMode(AppDropDownCommand mode)
        {
            m_ModeSelector.RemoveMode(mode);
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Adds an array of modes to the workflow bar.
        /// </summary>
        /// <param name="modes">Modes to be added.</param>
        public void AddMode(AppDropDownCommand[] modes)
        {
            foreach (AppDropDownCommand mode in modes)
                m_ModeSelector.AddMode(mode);
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Removes the specified modes from the workflow bar.
        /// </summary>
        /// <param name="modes">Modes to remove.</param>
        public void RemoveMode(AppDropDownCommand[] modes)
        {
            foreach (AppDropDownCommand mode in modes)
                m_ModeSelector.RemoveMode(mode);
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Removes all modes of the workflow bar.
        /// </summary>
        public void RemoveAllModes()
        {
            m_ModeSelector.RemoveAllModes();
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Shows the specified mode in the selector.
        /// </summary>
        /// <param name="mode">The mode which should be shown.</param>
        public void SetMode(AppDropDownCommand mode)
        {
            m_ModeSelector.SetMode(mode);
        }

		#endregion

		#endregion

		#region Drawing methods

		#region CalculateItemRegions

        /// <summary>
        /// Calculates the corresponding graphics path regions stored in each item.
        /// </summary>
        public virtual void CalculateItemRegions()
		{
            // This can run from property setters and collection observers before construction has
            // finished, so a missing collection simply skips the layout.
            if (m_Items == null || m_AdditionalItems == null)
                return;
                
			// calculate the active index
			int nActive = -1;
			for (int i = 0; i < m_Items.Count; i++)
			{
				WorkflowItem item = (WorkflowItem)m_Items[i];
				if (item.Active == true)
				{
					nActive = i;
					break;
				}
			}

            //////////////////////////////////////////////////////////////////////////////////
            // Additional Items
            //
			// x-positon
			int x = m_StartPosX;
            if (m_AdditionalItems != null)
            {
                for (int i = 0; i < m_AdditionalItems.Count; i++)
                {
                    WorkflowItem item = (WorkflowItem)m_AdditionalItems[i];
                    // Additional items are fixed 60 pixel rectangles placed 62 pixels apart,
                    // starting at m_StartPosX. With two of them, the mode selector or the first
                    // workflow item starts at 11 + 124 = 135.
                    CreateRegion_Rectangle(item, x, m_nMiddlePos, 60);
                    x += 62;
                }
            }

            // Show or hide the mode selector combo box
            if (m_ModeSelector.Count > 0) {
                m_ModeSelector.Visible = true;
                m_ModeSelector.Left = x;
                x += m_ModeSelector.Width;
            }
            else
                m_ModeSelector.Visible = false;

            //////////////////////////////////////////////////////////////////////////////////
            // Default Items
            //
			for (int i = 0; i < m_Items.Count; i++)
			{
				WorkflowItem item = (WorkflowItem)m_Items[i];

				// Create the first item and Rect
				if (i == 0 && nActive == i + 1)
				{
					CreateRegion_Rectangle(item, x, m_nMiddlePos, 106);
					x += 108;
				}

				// draw right arrow
				if (i == 0 && nActive != i + 1 || i == nActive)
				{
					CreateRegion_OuterArrow(item, x, m_nMiddlePos, 124);
					x += 126;
				}
			
				// draw arrow angle to arrow angle 
				if (i > 0 && nActive != i + 1 && i != nActive)
				{
					CreateRegion_FullArrow(item, x, m_nMiddlePos, 106);
					x += 108;
				}
			
				// draw arrow angle to right angle
				if (i > 0 && nActive == i + 1)
				{
					CreateRegion_InnerArrow(item, x, m_nMiddlePos, 105);
					x += 90;
				}
			}

			// set the client based connection point (right-mostitem functionality)
			Point oldConPoint = m_ConnectionPoint;
			m_ConnectionPoint = new Point(x, this.ClientRectangle.Bottom);

            if (oldConPoint != m_ConnectionPoint)
                SendConnectionPointChangedEvent();
		}

		#endregion

        #region CreateRegion_Rectangle

        /// <summary>
        /// Create the rectangular shaped region.
        /// </summary>
        /// <param name="nXPos">X-position.</param>
        /// <param name="nMPos">Y-position.</param>
        /// <param name="nWidth">Width of the region.</param>
        protected virtual void CreateRegion_Rectangle(WorkflowItem Item, int nXPos, int nMPos, int nWidth)
        {
            // Calculate the coordinates
            int nHalfItemHeight = (m_ItemHeight - 4) / 2;
            int nHeight = nHalfItemHeight + 4;
            // nHeight is 18 with the default item height of 32. The upper rectangle is 2 pixels
            // shorter than that, so it stops above the lower band, while the active variant uses
            // the full height.
            Rectangle BottomRect = new Rectangle(nXPos, nMPos - nHeight, nWidth, nHeight - 2);	// - 2 shorten the top side of top rectangle to avoid collision with bottom trapez
            Rectangle activeBottomRect = BottomRect;										// For Active button set a nice drawing falcon at the bottom
            activeBottomRect.Height = nHeight;
            Rectangle topRect = new Rectangle(nXPos, nMPos + 2, nWidth + 1, nHalfItemHeight - 2);		// cut off the right-mostpixel to avoid collisions with bottom triangle

            // Create the rectangles
            Rectangle clickRect = new Rectangle(nXPos, nMPos - nHeight, nWidth, m_ItemHeight);
            Item.m_RegionTop = new Region(BottomRect);
            Item.m_RegionActiveTop = new Region(activeBottomRect);
            Item.m_RegionBottom = new Region(topRect);
            Item.m_LabelRectangle = BottomRect;
            Item.m_RegionClick = new Region(clickRect);

            // if there is an image
            if (Item.BitmapActive != null)
            {
                // With a width of 60 and an item height of 32, nSize is min(58, 30) = 30.
                int nSize = Math.Min(nWidth - 2, m_ItemHeight - 2);
                // The picture is centred horizontally and square, limited by both width and item
                // height. Its top is nHeight - 2 from the client top, not an offset from nMPos.
                Item.m_PictureRect = new Rectangle(nXPos + (nWidth - nSize) / 2, nHeight - 2, nSize, nSize);
            }
        }

        #endregion

        #region CreateRegion_OuterArrow

        /// <summary>
        /// Create the outer arrow shaped region.
        /// </summary>
        /// <param name="nXPos">X-position.</param>
        /// <param name="nMPos">Y-position.</param>
        /// <param name="nWidth">Width.</param>
        protected virtual void CreateRegion_OuterArrow(WorkflowItem Item, int nXPos, int nMPos, int nWidth)
        {
            // calculate the coordinates
            int nHalfItemHeight = (m_ItemHeight - 4) / 2;
            int nHeight = nHalfItemHeight + 4;
            Point[] coordsTop = new Point[5];
            Point[] coordsActiveTop = new Point[5];
            Point[] coordsBottom = new Point[5];
            Point[] coordsClick = new Point[7];

            // Create the top arrow
            coordsTop[0] = new Point(nXPos, nMPos - nHeight);
            coordsTop[1] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsTop[2] = new Point(nXPos + nWidth - 2, nMPos - 2);
            coordsTop[3] = new Point(nXPos, nMPos - 2);
            coordsTop[4] = new Point(nXPos, nMPos - nHeight);
            GraphicsPath pathTop = new GraphicsPath();
            pathTop.AddPolygon(coordsTop);
            Item.m_RegionTop = new Region(pathTop);

            // Create the active top arrow
            coordsActiveTop[0] = new Point(nXPos, nMPos - nHeight);
            coordsActiveTop[1] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsActiveTop[2] = new Point(nXPos + nWidth, nMPos);
            coordsActiveTop[3] = new Point(nXPos, nMPos);
            coordsActiveTop[4] = new Point(nXPos, nMPos - nHeight);
            GraphicsPath pathActive = new GraphicsPath();
            pathActive.AddPolygon(coordsActiveTop);
            Item.m_RegionActiveTop = new Region(pathActive);

            // Create the bottom arrow
            coordsBottom[0] = new Point(nXPos + 1, nMPos + 2);
            coordsBottom[1] = new Point(nXPos + nWidth - 4, nMPos + 2);
            coordsBottom[2] = new Point(nXPos + nWidth - 16, this.ClientRectangle.Bottom);
            coordsBottom[3] = new Point(nXPos + 1, this.ClientRectangle.Bottom);
            coordsBottom[4] = new Point(nXPos + 1, nMPos + 2);
            GraphicsPath pathBottom = new GraphicsPath();
            pathBottom.AddPolygon(coordsBottom);
            Item.m_RegionBottom = new Region(pathBottom);

            // Create the click region
            coordsClick[0] = new Point(nXPos, nMPos - nHeight);
            coordsClick[1] = new Point(nXPos + nWidth - 18, nMPos - nHeight);
            coordsClick[2] = new Point(nXPos + nWidth - 3, nMPos - 2);
            coordsClick[3] = new Point(nXPos + nWidth - 3, nMPos + 2);
            coordsClick[4] = new Point(nXPos + nWidth - 18, this.ClientRectangle.Bottom);
            coordsClick[5] = new Point(nXPos + 1, this.ClientRectangle.Bottom);
            coordsClick[6] = new Point(nXPos, nMPos - nHeight);
            GraphicsPath pathClick = new GraphicsPath();
            pathClick.AddPolygon(coordsClick);
            Item.m_RegionClick = new Region(pathClick);

            // Create the corresponding label rectangle
            Item.m_LabelRectangle = new Rectangle(nXPos + 5, nMPos - nHeight + 1, nWidth - 20, nHalfItemHeight);
        }

        #endregion

        #region CreateRegion_FullArrow

        /// <summary>
        /// Create the full arrow shaped region.
        /// </summary>
        /// <param name="nXPos">X-position.</param>
        /// <param name="nMPos">Y-position.</param>
        /// <param name="nWidth">Width.</param>
        protected virtual void CreateRegion_FullArrow(WorkflowItem Item, int nXPos, int nMPos, int nWidth)
        {
            // calculate the coordinates
            int nHalfItemHeight = (m_ItemHeight - 4) / 2;
            int nHeight = nHalfItemHeight + 4;
            Point[] coordsTop = new Point[5];
            Point[] coordsActiveTop = new Point[5];
            Point[] coordsBottom = new Point[5];
            Point[] coordsClick = new Point[9];

            // Create the top arrow
            coordsTop[0] = new Point(nXPos - 2, nMPos - 2);
            coordsTop[1] = new Point(nXPos - 17, nMPos - nHeight);
            coordsTop[2] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsTop[3] = new Point(nXPos + nWidth - 2, nMPos - 2);
            coordsTop[4] = new Point(nXPos - 2, nMPos - 2);
            GraphicsPath pathTop = new GraphicsPath();
            pathTop.AddPolygon(coordsTop);
            Item.m_RegionTop = new Region(pathTop);

            // Create the active top arrow
            coordsActiveTop[0] = new Point(nXPos, nMPos);
            coordsActiveTop[1] = new Point(nXPos - 17, nMPos - nHeight);
            coordsActiveTop[2] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsActiveTop[3] = new Point(nXPos + nWidth, nMPos);
            coordsActiveTop[4] = new Point(nXPos, nMPos);
            GraphicsPath pathActive = new GraphicsPath();
            pathActive.AddPolygon(coordsActiveTop);
            Item.m_RegionActiveTop = new Region(pathActive);

            // Create the bottom arrow
            coordsBottom[0] = new Point(nXPos - 4, nMPos + 2);
            coordsBottom[1] = new Point(nXPos - 17, this.ClientRectangle.Bottom);
            coordsBottom[2] = new Point(nXPos + nWidth - 17, this.ClientRectangle.Bottom);
            coordsBottom[3] = new Point(nXPos + nWidth - 4, nMPos + 2);
            coordsBottom[4] = new Point(nXPos - 4, nMPos + 2);
            GraphicsPath pathBottom = new GraphicsPath();
            pathBottom.AddPolygon(coordsBottom);
            Item.m_RegionBottom = new Region(pathBottom);

            // Create the click region
            coordsClick[0] = new Point(nXPos - 2, nMPos - 2);
            coordsClick[1] = new Point(nXPos - 17, nMPos - nHeight);
            coordsClick[2] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsClick[3] = new Point(nXPos + nWidth - 2, nMPos - 2);
            coordsClick[4] = new Point(nXPos + nWidth - 2, nMPos + 2);
            coordsClick[5] = new Point(nXPos + nWidth - 17, this.ClientRectangle.Bottom);
            coordsClick[6] = new Point(nXPos - 17, this.ClientRectangle.Bottom);
            coordsClick[7] = new Point(nXPos - 2, nMPos + 2);
            coordsClick[8] = new Point(nXPos - 2, nMPos - 2);
            GraphicsPath pathClick = new GraphicsPath();
            pathClick.AddPolygon(coordsClick);
            Item.m_RegionClick = new Region(pathClick);

            // Create the corresponding label rectangle
            Item.m_LabelRectangle = new Rectangle(nXPos + 2, nMPos - nHeight + 1, nWidth - 20, nHalfItemHeight);
        }

        #endregion

        #region CreateRegion_InnerArrow

        /// <summary>
        /// Create the inner arrow shaped region.
        /// </summary>
        /// <param name="nXPos">X-position.</param>
        /// <param name="nMPos">Y-position.</param>
        /// <param name="nWidth">Width.</param>
        protected virtual void CreateRegion_InnerArrow(WorkflowItem Item, int nXPos, int nMPos, int nWidth)
        {
            // calculate the coordinates
            int nHalfItemHeight = (m_ItemHeight - 4) / 2;
            int nHeight = nHalfItemHeight + 4;
            Point[] coordsTop = new Point[5];
            Point[] coordsActiveTop = new Point[5];
            Point[] coordsBottom = new Point[5];
            Point[] coordsClick = new Point[7];

            // Create the top arrow
            coordsTop[0] = new Point(nXPos - 2, nMPos - 2);
            coordsTop[1] = new Point(nXPos - 17, nMPos - nHeight);
            coordsTop[2] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsTop[3] = new Point(nXPos + nWidth - 17, nMPos - 2);
            coordsTop[4] = new Point(nXPos - 2, nMPos - 2);
            GraphicsPath pathTop = new GraphicsPath();
            pathTop.AddPolygon(coordsTop);
            Item.m_RegionTop = new Region(pathTop);

            // Create the active top arrow
            coordsActiveTop[0] = new Point(nXPos, nMPos);
            coordsActiveTop[1] = new Point(nXPos - 17, nMPos - nHeight);
            coordsActiveTop[2] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsActiveTop[3] = new Point(nXPos + nWidth - 17, nMPos);
            coordsActiveTop[4] = new Point(nXPos, nMPos);
            GraphicsPath pathActive = new GraphicsPath();
            pathActive.AddPolygon(coordsActiveTop);
            Item.m_RegionActiveTop = new Region(pathActive);

            // Create the bottom arrow
            coordsBottom[0] = new Point(nXPos - 4, nMPos + 2);
            coordsBottom[1] = new Point(nXPos - 17, this.ClientRectangle.Bottom);
            coordsBottom[2] = new Point(nXPos + nWidth - 17, this.ClientRectangle.Bottom);
            coordsBottom[3] = new Point(nXPos + nWidth - 17, nMPos + 2);
            coordsBottom[4] = new Point(nXPos - 4, nMPos + 2);
            GraphicsPath pathBottom = new GraphicsPath();
            pathBottom.AddPolygon(coordsBottom);
            Item.m_RegionBottom = new Region(pathBottom);

            // Create the click region
            coordsClick[0] = new Point(nXPos - 2, nMPos - 2);
            coordsClick[1] = new Point(nXPos - 17, nMPos - nHeight);
            coordsClick[2] = new Point(nXPos + nWidth - 17, nMPos - nHeight);
            coordsClick[3] = new Point(nXPos + nWidth - 17, this.ClientRectangle.Bottom);
            coordsClick[4] = new Point(nXPos - 17, this.ClientRectangle.Bottom);
            coordsClick[5] = new Point(nXPos - 2, nMPos + 2);
            coordsClick[6] = new Point(nXPos - 2, nMPos - 2);
            GraphicsPath pathClick = new GraphicsPath();
            pathClick.AddPolygon(coordsClick);
            Item.m_RegionClick = new Region(pathClick);

            // Create the corresponding label rectangle
            Item.m_LabelRectangle = new Rectangle(nXPos + 2, nMPos - nHeight + 1, nWidth - 20, nHalfItemHeight);
        }

        #endregion

        #endregion

        #region Send events

        /// <summary>
        /// Sends workflow changed event.
        /// </summary>
        protected virtual void SendChangeEvent(WorkflowItem Item)
		{
			// Send event
			MessageArgs e			= new MessageArgs();
			// Item must not be null. The callers pass it only when a change occurred.
			e.Index					= Item.Index;
			e.ID					= Item.ID;
			e.Text					= Item.Text;
            e.Item                  = Item;
			if (WorkflowChanged != null)
                WorkflowChanged(this, e);
            // The static event reaches every subscriber for every instance. Handlers must use
            // sender to tell the bars apart.
            if (WorkflowChangedStatic != null)
                WorkflowChangedStatic(this, e);
		}

        /// <summary>
        /// Send additional items changed event.
        /// </summary>
        protected virtual void SendAdditionalItemsChangeEvent(WorkflowItem Item)
        {
            // Send event
            MessageArgs e   = new MessageArgs();
            e.Index         = Item.Index;
            e.ID            = Item.ID;
            e.Text          = Item.Text;
            e.Item          = Item;
            if (WorkflowAdditionalChanged != null)
                WorkflowAdditionalChanged(this, e);
        }

        /// <summary>
        /// Signal mode changed.
        /// </summary>
        protected virtual void m_ModeSelector_ModeChanged(object sender, VelmeTro.SubControls.ModeChangedEventArgs e)
        {
            if (ModeChanged != null)
                ModeChanged(sender, e);
        }

        #region SendConnectionPointChangedEvent

        /// <summary>
        /// Sends the connection point changed event.
        /// </summary>
        protected virtual void SendConnectionPointChangedEvent()
        {
            if (ConnectionPointChanged != null)
                ConnectionPointChanged(this, new System.EventArgs());
        }

        #endregion

        #endregion

		#region OnMouseUp

        /// <summary>
        /// Mouse-button-click-handler.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			Focus();

			// Right Mouse Button
			if (e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
				return;
			}
			// Left Mouse Button
			if (e.Button == MouseButtons.Left)
			{
				EnsureAdditionalItemRegions();
				bool bItemclicked = false;
                bool bAdditionalItemclicked = false;
                bool Changed = false;
				
                // Check for clicked additional items
                if (this.m_AdditionalItems != null)
                {
                    for (int i = 0; i < this.m_AdditionalItems.Count; i++)
                    {
                        // retrieve each workflow item
                        WorkflowItem item = (WorkflowItem)this.m_AdditionalItems[i];

                        // if this item was clicked
                        if (item.m_RegionClick.IsVisible(new Point(e.X, e.Y)) == true && item.Disabled == false)
                        {
                            bAdditionalItemclicked = true;
                        }                   
                    }

                    if (bAdditionalItemclicked == true)
                    {
                        WorkflowItem itemActive = null;

                        // Reset the collection of Additional Items
                        for (int i = 0; i < this.m_AdditionalItems.Count; i++)
                        {
                            // retrieve each workflow item
                            WorkflowItem item = (WorkflowItem)this.m_AdditionalItems[i];

                            // check if the item was clicked
                            if (item.m_RegionClick.IsVisible(new Point(e.X, e.Y)) == true)
                            {
                                // set the item active
                                if (item.Active == false)
                                {
                                    item.Active = true;
                                    // The regions are recalculated as soon as an item becomes
                                    // active, while the other items in the loop are still being
                                    // deactivated. The hit tests that follow then use the new
                                    // layout.
                                    CalculateItemRegions();
                                    Changed = true;
                                    itemActive = item;
                                }

                            }
                            else // no, set the item inactive							
                            {
                                item.Active = false;
                            }
                        }

                        // send event, if any
                        Invalidate();
                        // The bar repaints synchronously before the event is raised, so handlers
                        // that block for some time still see the new active step.
                        Update();
                        if (Changed == true)
                            SendAdditionalItemsChangeEvent(itemActive);

                    }
                    // The flag is reset so that a change among the additional items does not also
                    // raise the main workflow event below.
                    Changed = false;
                }

                // Check for clicked main workflow items
                for (int i = 0; i < this.m_Items.Count; i++)
                {
                    // retrieve each workflow item
                    WorkflowItem item = (WorkflowItem)this.m_Items[i];

                    // if this item was clicked
                    if (item.m_RegionClick.IsVisible(new Point(e.X, e.Y)) == true  && item.Disabled == false)
                    {
                        bItemclicked = true;


                    }

                }


				if(bItemclicked == true)
				{
                    WorkflowItem itemActive = null;
                    
                    // Reset the collection of Main Workflow Items
					for (int i = 0; i < this.m_Items.Count; i++)
					{
						// retrieve each workflow item
						WorkflowItem item = (WorkflowItem)this.m_Items[i];
	
						// check if the item was clicked
						if (item.m_RegionClick.IsVisible(new Point(e.X, e.Y)) == true)
						{
						    // set the item active
							if (item.Active == false)
							{
								item.Active = true;
								CalculateItemRegions();
                                Changed = true;
                                itemActive = item;
							}
													
						}
						else // no, set the item inactive							
						{
							item.Active = false;
						}
					}

                    // send event, if any
                    Invalidate();
                    Update();
                    // The event is raised only when an item went from inactive to active. Clicking
                    // the already active step repaints but reports nothing.
                    if (Changed == true)
                        SendChangeEvent(itemActive);
                    
				}
			}
        }

		#endregion
		
		#region OnPaint

        /// <summary>
        /// OnPaint override. Drawing methodes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			EnsureAdditionalItemRegions();

			// define variables to start of
			RALVONOColor ralvonoColor	= new RALVONOColor(this.Enabled);
			Graphics g			= e.Graphics;
			Rectangle allRect	= ClientRectangle;
            // In the new style the fill colour comes from the main panel colour, lightened,
            // instead of the gray-white of the old style.
            Brush activeBrush   = new SolidBrush(GUIRender.NewStyle ? RALVONOColorRange.Lighten(RALVONOColor.MainPanel,30) : ralvonoColor.GetGrayWhite());
			Brush dustyBrush	= new SolidBrush(ralvonoColor.GetDustyGray());
			Brush whiteBrush	= new SolidBrush(ralvonoColor.GetWhite());
			Brush redBrush		= new SolidBrush(ralvonoColor.GetCoralRed());
			Brush vermilion		= new SolidBrush(RALVONOColor.Vermillion);
            Rectangle topRect   = ClientRectangle;
			topRect.Height		= m_nMiddlePos;

			if (GUIRender.NewStyle==false) {
			// paint the rectangles
			g.FillRectangle(activeBrush, allRect);
			g.FillRectangle(dustyBrush, topRect);
			}
			else
			    GUIRender.FillRect(g,ClientRectangle,RALVONOColor.GrayWhite);
			if (GUIRender.NewStyle)
                GUIRender.LMSPaintPanel(g, topRect, Enabled, false, false);

            int nWidth = 0;
            
			// smooth out the paths
			g.SmoothingMode			= System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (m_AdditionalItems != null)
            {
                // Set coralred color
                for (int i = 0; i < m_AdditionalItems.Count; i++)
                {
                    WorkflowItem item = (WorkflowItem)m_AdditionalItems[i];
                    if (item.Active == true)
                    {
                        // draw active item, top
                        g.FillRegion(whiteBrush, item.m_RegionActiveTop);

                        // draw active item, bottom
                        if (item.m_MouseOver == true)
                            g.FillRegion(vermilion, item.m_RegionBottom);
                        else
                            g.FillRegion(redBrush, item.m_RegionBottom);

                        // store this right-most edge
                        RectangleF BoundsActive = item.m_RegionActiveTop.GetBounds(g);
                        nWidth = Convert.ToInt32(BoundsActive.Right);
                    }
                    else
                    {
                        // draw inactive item, top
                        if (item.m_MouseOver == true)
                            g.FillRegion(whiteBrush, item.m_RegionTop);
                        else
                            g.FillRegion(activeBrush, item.m_RegionTop);

                        // draw inactive item, bottom
                        g.FillRegion(dustyBrush, item.m_RegionBottom);

                        // store this right-most edge
                        RectangleF Bounds = item.m_RegionTop.GetBounds(g);
                        nWidth = Convert.ToInt32(Bounds.Right);
                    }

                    Color txColor = ralvonoColor.GetBlackBlue();
                    if (item.Attention == true)
                        txColor = ralvonoColor.GetCoralRed();
                    // A disabled item with a disabled bitmap draws that bitmap, and then the
                    // active bitmap over it if one is set. Without a disabled bitmap, only the
                    // text colour turns gray.
                    if (item.Disabled == true)
                    {
                        if (item.BitmapDisabled != null)
                        {
                            g.DrawImage(item.BitmapDisabled, item.m_PictureRect);
                        }
                        else
                        {
                            txColor = ralvonoColor.GetDustyGray();
                        }
                    }
                    if (item.BitmapActive != null)
                    {
                        g.DrawImage(item.BitmapActive, item.m_PictureRect);
                    }
                    else
                    {
                        if (GUIRender.NewStyle)
                        {
                            if ((item.Active == false) && (item.m_MouseOver == false))
                                txColor = RALVONOColor.TextColor;
                            else 
                                txColor = RALVONOColor.Black;
                        }
                        Draw.CenterString(g, item.Text, txColor, this.Font, item.m_LabelRectangle);
                    }
                }
            }

			// Draw the client
			for (int i = 0; i < m_Items.Count; i++)
			{
				// retrieve each workflow item
				WorkflowItem item		= (WorkflowItem)m_Items[i];
				Color txColor		= ralvonoColor.GetBlackBlue();
				if (GUIRender.NewStyle==false) {

				if (item.Active == true)
				{
					// draw active item, top
					g.FillRegion(whiteBrush, item.m_RegionActiveTop);

					// draw active item, bottom
					if (item.m_MouseOver == true)
						g.FillRegion(vermilion, item.m_RegionBottom);
					else
						g.FillRegion(redBrush, item.m_RegionBottom);

					// store this right-most edge
					RectangleF Bounds = item.m_RegionActiveTop.GetBounds(g);
					nWidth = Convert.ToInt32(Bounds.Right);
				}
				else
				{
					// draw inactive item, top
					if (item.m_MouseOver == true)
						g.FillRegion(whiteBrush, item.m_RegionTop);
					else
						g.FillRegion(activeBrush, item.m_RegionTop);

					// draw inactive item, bottom
					g.FillRegion(dustyBrush, item.m_RegionBottom);

					// store this right-most edge
					nWidth = Convert.ToInt32(item.m_RegionTop.GetBounds(g).Right);
				}
				if (item.Attention == true)
				{
					txColor = ralvonoColor.GetCoralRed();
				}

				if (item.Disabled == true)
				{
					txColor = ralvonoColor.GetDustyGray();
				}
				} // newstyle == false
				// In the new style the renderer paints each item from the bounds of its upper
				// region and ignores the active and bottom regions. Attention and disabled colours
				// do not apply, and nWidth is not updated for these items.
				if (GUIRender.NewStyle) {
					txColor = RALVONOColor.Black;
					GUIRender.LMSPaintWorkFlowItem(g,Rectangle.Round(item.m_RegionTop.GetBounds(g)),item.m_RegionTop, item.Active, item.m_MouseOver, false, false);
				}

				// draw the label
				Draw.CenterString(g, item.Text, txColor, this.Font, item.m_LabelRectangle);
            }
            
            // Draw the right bottom edge
            SizeF szStringSize = g.MeasureString(m_WorkflowText, this.Font);
            Rectangle recText = new Rectangle(  ClientRectangle.Right - Convert.ToInt32(szStringSize.Width) - 30, 
                ClientRectangle.Top,
                Convert.ToInt32(szStringSize.Width) + 30, 
                topRect.Height);
            // The caption is drawn only when the right edge of the last painted item lies left of
            // the caption box, so a long workflow hides the text rather than overlapping it.
            // nWidth holds the right edge of whichever item was painted last, not the widest one.
            if (nWidth < recText.Left)
                Draw.CenterString(g, m_WorkflowText, System.Drawing.Color.White, this.Font, recText);

            // free objects
			activeBrush.Dispose();
			dustyBrush.Dispose();
			whiteBrush.Dispose();
			redBrush.Dispose();
			vermilion.Dispose();
        }

        public override Font Font
        {
            get
            {
                // Every read passes the base font through the style helper. Setting Font still
                // goes to the base property.
                return GUIRender.GetFont(base.Font);
            }
            
        }
        #endregion

		#region OnResize

        /// <summary>
        /// OnResize override. Controlling the size.
        /// </summary>
        protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// set new dimensions, control
			Size size = this.Size;
			// The height is forced to 48 because the whole layout, from the middle line to the
			// selector position, assumes it. Setting Size here raises OnResize again, and that
			// second call finds the height already at 48.
			if (size.Height != 48)
			{
				this.Size = new Size(this.Size.Width, 48);
			}
			
			// set new middle position
			m_nMiddlePos = ClientRectangle.Bottom - (m_ItemHeight - 4) / 2;

			// recalculate all subinterfaces, then invalidate
			CalculateItemRegions();
			Invalidate();
		}

		#endregion

        #region OnMouseMove

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // Get all workflow items
            for (int i = 0; i < m_Items.Count; i++)
            {
                // Retrieve each workflow item
                WorkflowItem item = (WorkflowItem)m_Items[i];
                // Regions are null until the first layout, so hover tracking skips such items.
                // Disabled items keep whatever hover flag they had.
                if (item.m_RegionClick != null && item.Disabled == false )
                {
                    if (item.m_RegionClick.IsVisible(new Point(e.X, e.Y)) == true)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
                        item.m_MouseOver = true;
                    }
                    else
                        item.m_MouseOver = false;
                }
            }

            // Get all additional items
            if (m_AdditionalItems != null)
            {
                for (int i = 0; i < m_AdditionalItems.Count; i++)
                {
                    // Retrieve each workflow item
                    WorkflowItem item = (WorkflowItem)m_AdditionalItems[i];
                    if (item.m_RegionClick != null && item.Disabled == false)
                    {
                        if (item.m_RegionClick.IsVisible(new Point(e.X, e.Y)) == true)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
                            item.m_MouseOver = true;
                        }
                        else
                            item.m_MouseOver = false;
                    }
                }
            }

            // Each mouse move invalidates the whole control, even when no hover state changed.
            Invalidate();
        }
        #endregion

        #region OnMouseLeave

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            for (int i = 0; i < m_Items.Count; i++)
            {
                // Retrieve each workflow item
                WorkflowItem item = (WorkflowItem)m_Items[i];
                item.m_MouseOver = false;
            }

            if (m_AdditionalItems != null)
            {
                for (int i = 0; i < m_AdditionalItems.Count; i++)
                {
                    // Retrieve each workflow item
                    WorkflowItem item = (WorkflowItem)m_AdditionalItems[i];
                    item.m_MouseOver = false;
                }
            }

            Invalidate();
        }
        #endregion

        #region OnEnabledChanged

        /// <summary>
        /// Make the mode selector enabled only if the workflow bar is enabled
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // The mode selector is a child control, so its enabled state is mirrored here
            // explicitly.
            m_ModeSelector.Enabled = this.Enabled; 
        }

        #endregion

        #region Observers

        /// <summary>
        /// Observer for the inserted event of the CollectonWithEvents. Updates 
        /// the regions in order to show the new item.
        /// </summary>
        /// <param name="index">Index where the new item has been inserted.</param>
        /// <param name="sender">Only for internal use.</param>
        protected void OnInsertedItem(int index, object sender)
        {
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Observer for the inserting event of the CollectonWithEvents. Updates 
        /// the regions in order to show the new item.
        /// </summary>
        /// <param name="index">Index where the new item is inserted.</param>
        /// <param name="sender">Only for internal use.</param>
        protected void OnInsertingItem(int index, object sender)
        {
            // This recalculation runs before the new item is in the collection. The following
            // Inserted notification does the layout that includes it.
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Observer for the removed event of the CollectonWithEvents. Updates 
        /// the regions in order to remove the item from the client.
        /// </summary>
        /// <param name="index">Index where an item is removed.</param>
        /// <param name="sender">Only for internal use.</param>
        protected void OnRemovingItem(int index, object sender)
        {
            // This runs after the removal, so the remaining items close the gap.
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Observer for the cleared event of the CollectonWithEvents. Updates 
        /// the regions in order to clear all items.
        /// </summary>
        protected void OnClearedItems()
        {
            CalculateItemRegions();
            Invalidate();
        }

        /// <summary>
        /// Calculates the regions if an additional item has none yet.
        /// </summary>
        private void EnsureAdditionalItemRegions()
        {
            if (m_AdditionalItems == null)
                return;
            for (int i = 0; i < m_AdditionalItems.Count; i++)
            {
                if (((WorkflowItem)m_AdditionalItems[i]).m_RegionClick == null)
                {
                    CalculateItemRegions();
                    return;
                }
            }
        }


        #endregion

        #region Member Variables

        protected int m_nMiddlePos;
		protected string m_WorkflowText;
		protected int m_StartPosX;
		protected int m_ItemHeight;

		protected System.Drawing.Point m_ConnectionPoint;

        /// <summary>
        /// The mode selector combo box
        /// </summary>
        protected VelmeTro.SubControls.ModeSelector m_ModeSelector;

        #endregion

		#region Context Menu

		/// <summary>
		/// Attached context menu 
		/// </summary>
		protected RALVONOContextMenu m_ContextMenu;

		#endregion

		#region Disposer

		protected System.ComponentModel.Component components;
		#endregion
	}
}
