namespace VelmeTro.GUI
{
	using System;
	using System.Collections.Generic;
    using System.Linq;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Collections;
    using System.Drawing;
    
	using VelmeTro.Collections;
	using VelmeTro.Delegates;
	using VelmeTro.GUI;
	using VelmeTro.SubControls;


    /// <summary>
    /// Container control designed to be used to view collections of ConfigItems in a panel or groupbox.
    /// </summary>
    [ToolboxItem(true)]
    [Designer(typeof(VelmeTro.SubControls.ConfigItemControlDesigner))]
    public class RALVONOConfigItemContainer : LMSControlPanel
    {
        #region Members //##################################################################################

        private const int m_StartPosTop = 36;
        private const int m_StartPosLeft = 16;
        private const int m_HorzSpace = 8;
        private const int m_VertSpace = 16;

        private ConfigItemCollection m_ConfigItemList;
        private Hashtable m_tableOfAllAvailableItems;


        /// <summary>
        /// Raised when a config item is activated.
        /// </summary>
        public event ConfigItemActivatedEventHandler ItemActivatedEvent;

        #endregion Members //###############################################################################

        #region Constructor //#################################################################################

        /// <summary>
        /// Initializes a new instance of the <see cref="RALVONOConfigItemContainer"/>.
        /// </summary>
        public RALVONOConfigItemContainer()
        {
            // The collection is created with this container as its owner; the handlers below keep
            // the child controls and the layout in step with it.
            m_ConfigItemList = new ConfigItemCollection(this);
            m_ConfigItemList.ChangedEvent += new ConfigItemChangedEventHandler(m_ConfigItemList_ChangedEvent);
            // Inserted adds the item as a child control and hooks its size changes, so every
            // resize of an item lays out all items again.
            m_ConfigItemList.Inserted += new CollectionWithEvents.CollectionChange(OnInsertedItem);
            m_ConfigItemList.Removed += new CollectionWithEvents.CollectionChange(OnRemovedItem);
            // Removing, not Removed, takes the control out, because the item is still at the given
            // index only before the removal.
            m_ConfigItemList.Removing += new CollectionWithEvents.CollectionChange(OnRemovingItem);
            m_ConfigItemList.Cleared += new CollectionWithEvents.CollectionClear(OnClearedItems);
        }


        /// <summary>
        /// Only forwards to the base; item SizeChanged handlers are not detached here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called  RecordItemCollection Insert events.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="sender"></param>
        protected void OnInsertedItem(int index, object sender)
        {
            // The index refers to the collection, so the item is read back from it rather than
            // taken from the sender.
            ConfigItem ci = m_ConfigItemList[index];
            // The Contains check keeps an item that is already a child from being added twice and
            // from getting a second SizeChanged handler.
            if( !this.Controls.Contains( ci ) )
            {
                this.Controls.Add( ci );
                // register layout handler
                ci.SizeChanged += new EventHandler( item_Resize );
            }
            // Layout runs before UpdateItem, so the item already has its position and visibility
            // when it updates.
            OrganizeIcons();
            ci.UpdateItem();
        }

        /// <summary>
        /// Called  RecordItemCollection Remove events.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="sender"></param>
        protected void OnRemovingItem( int index, object sender )
        {
            ConfigItem ci = m_ConfigItemList[index];
            if( this.Controls.Contains( ci ) )
            {
                this.Controls.Remove( ci );
            }
        }

        /// <summary>
        /// Called  RecordItemCollection Remove events.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="sender"></param>
        protected void OnRemovedItem(int index, object sender)
        {
            OrganizeIcons();
        }

        /// <summary>
        /// Called  RecordItemCollection Cleared events.
        /// </summary>
        protected void OnClearedItems()
        {
            OrganizeIcons();
        }

        /// <summary>
        /// Handles changes of the config items: an item whose active state changed is activated,
        /// a changed item causes the items to be laid out again.
        /// </summary>
        private void m_ConfigItemList_ChangedEvent(object source, ConfigItemEventArgs e)
        {
            // Both checks are separate ifs, so a change type that matches neither does nothing.
            if( e.ChangedType == HardwareConfigChangedTypes.ActivStateChanged )
            {
                ItemActivated( e.ConfigItem );
            }
            if( e.ChangedType == HardwareConfigChangedTypes.ConfigItemChanged )
            {
                OrganizeIcons();
            }
        }

        /// <summary>
        /// on changing a ConfigItem dimensions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Resize(object sender, EventArgs e)
        {
            OrganizeIcons();
        }

        /// <summary>
        /// Reorganize the icons on a new size.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize( EventArgs e )
        {
            // Base first so the new size is in place before the icons are placed against
            // this.Right.
            base.OnResize( e );
            OrganizeIcons();
        }
        #endregion Constructor //#################################################################################

        #region Public Methods //#################################################################################

        /// <summary>
        /// Activate the RecordItem with the appropriate ID, because this function will be called from an outer class
        /// we want deactivate all other items, meaning deactivate every item except the one that has the ID, and return a value whether succesfull or not.
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public bool CheckIconState(string sID)
        {
            bool bExisting = false;
            // An empty ID returns false at once and leaves every item's active state unchanged.
            if( sID != string.Empty )
            {
                foreach (ConfigItem ci in ConfigItemCollection)
                {
                    // Every item is written, so after the call at most the items whose ID equals
                    // sID are active; duplicate IDs all become active and the result is still
                    // true.
                    ci.Active = (ci.ID == sID);
                    if (ci.Active)
                        bExisting = true;
                }
            }
            return bExisting;
        }

        #endregion Public Methods //##################################################################################

        #region Protected Methods //############################################################################

        /// <summary>
        /// Depending on the size of the panel this method distributes the ConfigItems in rows separated by each 8 pixel and
        /// hides the items that are not available.
        /// </summary>
        protected void OrganizeIcons()
        {
            // get item size
            Size size = GetMaxSizeOfItems();

            // set base coordinates
            int startPosLeft = m_StartPosLeft;
            // Items start at left 16 and top 36 in every layout pass.
            int startPosTop = m_StartPosTop;

            int row = 0;
            int rowHeight = 0;
            int totalHeight = 0;
            int col = 0;

            // Unavailable items are hidden and take no slot, so visible items close up without
            // gaps.
            foreach( ConfigItem ci in m_ConfigItemList )
            {
                if( IsAvailable( ci.ID ) )
                {
                    ci.Visible = true;
                    ci.Location = new Point( startPosLeft, startPosTop );
                    // Every slot uses the widest item's width, not this item's, so columns line
                    // up; with a widest item of 100 the next left is 16 + 100 + 8 = 124.
                    startPosLeft = ci.Left + size.Width + m_HorzSpace;
                    
                    // calc owner height
                    if( rowHeight < ci.Bottom )
                        rowHeight = ci.Bottom;
                    // totalHeight keeps the lowest bottom seen so far, which becomes the content
                    // height once the loop ends.
                    totalHeight = rowHeight;

                        // adapt to next row
                    if( startPosLeft + size.Width + m_StartPosLeft > this.Right )
                    {
                        startPosLeft = m_StartPosLeft;
                        // The next row starts 16 pixels below the lowest bottom of the row just
                        // finished.
                        startPosTop = rowHeight + m_VertSpace;
                        rowHeight = 0;
                        row++;
                    }
                }
                else
                    ci.Visible = false;
            }
            // Height becomes the content bottom plus a 16 pixel margin and is never below 50, also
            // when no item is visible.
            Height = Math.Max( totalHeight + m_StartPosLeft, 50 );

            // triggers the client event for resize
            SendSizeChangedEvent();
        }

        /// <summary>
        /// Gets maximum size of items.
        /// </summary>
        /// <returns>Maximum size of items.</returns>
        protected Size GetMaxSizeOfItems()
        {
            // With an empty collection the result is 0 by 0, so every slot is only m_HorzSpace
            // wide.
            Size retVal = new Size( 0, 0 );
            foreach( ConfigItem ci in m_ConfigItemList )
            {
                // actual calculation
                if( ci.Size.Width > retVal.Width ) retVal.Width = ci.Size.Width;
                if( ci.Size.Height > retVal.Height ) retVal.Height = ci.Size.Height;
            }
            return retVal;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        /// <param name="sID">The ID to check.</param>
        /// <returns><c>true</c> if this instance is available; otherwise, <c>false</c>.</returns>
        protected bool IsAvailable(string sID)
        {
            // With no table set every item counts as available; once a table is set only IDs
            // present as keys are shown.
            bool bAvailable = true;
            if (m_tableOfAllAvailableItems != null)
                bAvailable = m_tableOfAllAvailableItems.ContainsKey( sID );
            return bAvailable;
        }

        /// <summary>
        /// Deactivates all other items and notifies the client about the activated item.
        /// </summary>
        /// <param name="activeItem"></param>
        protected void ItemActivated(ConfigItem activeItem)
        {
            foreach( ConfigItem ci in m_ConfigItemList )
            {
                // The active item is left unchanged here; only the others are cleared.
                if( ci != activeItem ) ci.Active = false;
            }

            // Fire event to client   
            if( ItemActivatedEvent != null )
            {
                ConfigItemActivatedArgs e = new ConfigItemActivatedArgs( activeItem.ID, activeItem );
                ItemActivatedEvent( this, e );
            }
        }

        #endregion Protected Methods //#########################################################################

        #region DESIGNER ATTRIBUTES //####################################################################

        /// <summary>
        /// Gets a record item at the specified index.
        /// </summary>
        [Description("Get a record item at a specified index."), Browsable(false)]
        public ConfigItem this[int index]
        {
            get
            {
                return m_ConfigItemList[index];
            }
        }

        /// <summary>
        /// Gets / sets the ConfigItemCollection.
        /// </summary>
        [Description("The collection of config items."), Category("Collections"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ConfigItemCollection ConfigItemCollection
        {
            get
            {
                return m_ConfigItemList;
            }
            set
            {
                // The handlers move from the previous collection to the collection set here.
                if( m_ConfigItemList != null )
                {
                    m_ConfigItemList.ChangedEvent -= new ConfigItemChangedEventHandler(m_ConfigItemList_ChangedEvent);
                    m_ConfigItemList.Inserted -= new CollectionWithEvents.CollectionChange(OnInsertedItem);
                    m_ConfigItemList.Removed -= new CollectionWithEvents.CollectionChange(OnRemovedItem);
                    m_ConfigItemList.Removing -= new CollectionWithEvents.CollectionChange(OnRemovingItem);
                    m_ConfigItemList.Cleared -= new CollectionWithEvents.CollectionClear(OnClearedItems);
                }
                m_ConfigItemList = value;
                if( m_ConfigItemList != null )
                {
                    m_ConfigItemList.ChangedEvent += new ConfigItemChangedEventHandler(m_ConfigItemList_ChangedEvent);
                    m_ConfigItemList.Inserted += new CollectionWithEvents.CollectionChange(OnInsertedItem);
                    m_ConfigItemList.Removed += new CollectionWithEvents.CollectionChange(OnRemovedItem);
                    m_ConfigItemList.Removing += new CollectionWithEvents.CollectionChange(OnRemovingItem);
                    m_ConfigItemList.Cleared += new CollectionWithEvents.CollectionClear(OnClearedItems);
                }
            }
        }
        
        /// <summary>
        /// Only the keys are used, as the set of item IDs that are shown.
        /// </summary>
        public Hashtable TableOfAllItemIDs
        {
            get {return m_tableOfAllAvailableItems;}
            set {m_tableOfAllAvailableItems = value;}
        }
        #endregion DESIGNER ATTRIBUTES //#####################################################################
    }
}
