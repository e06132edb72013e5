using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Summary description for RALVONOHeaderControl.
	/// </summary>	
	public class RALVONOHeaderControl
	{
		#region protected events
		/// <summary>
		/// Event arguments of the header events.
		/// </summary>
		public class HeaderEventArgs: EventArgs
		{
			/// <summary>
			/// Equals the element's HeaderIndex, which RemoveAt keeps equal to its position in the
			/// element list.
			/// </summary>
			public int				ItemIndex;						//The index of the item
			public EnumHeaderType	eHeaderType;					//The type of header xHeader or yHeader
			public bool				bSelected;
			public string			text;
			public int				offset;							//offset if the item was resized or moved
			public int              ResizedWidth;					//Width of Item resized

			public HeaderEventArgs() 
			{			
			}	
		}							
		#endregion
		//Private Members			
		protected int m_nCellHeight;
		protected int m_nCellWidth;
		protected ArrayList m_HeaderElementList;
		
		private RALVONODataElement ItemSelected;
		private EnumHeaderType eHeaderType;
		
		#region protected events				
		/// <summary>
		/// Delegate for header text changed event of the item
		/// </summary>
		public event System.EventHandler HeaderTextChangedEventHandler;

		/// <summary>
		/// Delegate for header item unselected
		/// </summary>
		public event System.EventHandler HeaderItemUnSelectedEventHandler;

		/// <summary>
		/// Delegate for header item selected
		/// </summary>
		public event System.EventHandler HeaderItemSelectedEventHandler;

		/// <summary>
		/// Delegate for Header changing item position
		/// </summary>
		public event System.EventHandler HeaderChangingItemPositionEventHandler;

		/// <summary>
		/// Delegate for Header changed position of item
		/// </summary>
		public event System.EventHandler HeaderChangedItemPositionEventHandler;

		/// <summary>
		/// Delegate for header item double clicked
		/// </summary>
		public event System.EventHandler HeaderItemDoubleClickedEventHandler;						
		#endregion


		#region Constructors and (de)Initialization'		
		/// <summary>
		/// The element list starts empty; elements come in only through Add, or by assigning
		/// ElementList.
		/// </summary>
		public RALVONOHeaderControl(EnumHeaderType type)
		{				
			eHeaderType = type;				

			//new list
			m_HeaderElementList = new ArrayList();							

			RALVONODataElement pElement = new RALVONODataElement();		
		} 
		/// <summary>
		/// Adds a RALVONODataElement. the item will be added to the end of the list
		/// and gets the next header index.
		/// </summary>
		internal  void Add(RALVONODataElement NewElement)
		{						
			//Init Eventhandlers of Element						
			NewElement.ItemSelectedEventHandler		+= new EventHandler(OnItemSelectedEventHandler);
			NewElement.ItemUnSelectedEventHandler		+= new EventHandler(OnItemUnSelectedEventHandler);
			NewElement.PositionOrSizeChangedEventHandler	+= new EventHandler(OnChangedPositionEventHandler);
			NewElement.PositionOrSizeChangingEventHandler += new EventHandler(OnChangingPositionEventHandler);
			NewElement.TextChanged							+= new EventHandler(OnTextChangedEventHandler);
			NewElement.ItemSaveLocationEventHandler		+= new EventHandler(OnItemSaveLocationEventHandler);
			NewElement.DoubleClick						+= new EventHandler(OnItemDoubleClickedEventHandler);
			
			//Update List						
			NewElement.HeaderIndex	= m_HeaderElementList.Count;
			// HeaderIndex is taken from Count before the element is appended, so it equals the
			// element's list position. For example, the third element added gets 2.
			NewElement.HeaderType	= HeaderType;
			m_HeaderElementList.Add(NewElement);
		}
		/// <summary>
		/// Removes a RALVONODataElement with bounds checking
		/// </summary>
		internal RALVONODataElement RemoveAt(int index)
		{
			RALVONODataElement pRet = null;
			// An out-of-range index returns null and leaves the list and all indices unchanged.
			if ((index < ElementList.Count)&&(index >= 0))
			{						
				RALVONODataElement pElement = (RALVONODataElement)m_HeaderElementList[index];							

				// Detaching with new delegates works because delegates compare equal by target and
				// method. This must mirror the set attached in Add, or the removed element keeps
				// raising header events.
				pElement.ItemSelectedEventHandler		-= new EventHandler(OnItemSelectedEventHandler);
				pElement.ItemUnSelectedEventHandler		-= new EventHandler(OnItemUnSelectedEventHandler);
				pElement.PositionOrSizeChangedEventHandler	-= new EventHandler(OnChangedPositionEventHandler);
				pElement.PositionOrSizeChangingEventHandler -= new EventHandler(OnChangingPositionEventHandler);									
				pElement.TextChanged							-= new EventHandler(OnTextChangedEventHandler);				
				pElement.ItemSaveLocationEventHandler		-= new EventHandler(OnItemSaveLocationEventHandler);
				pElement.DoubleClick						-= new EventHandler(OnItemDoubleClickedEventHandler);
				
				//remove from list				
				pRet = (RALVONODataElement)pElement;
				
				// Renumbering after the removal keeps HeaderIndex equal to list position. Removing
				// index 1 of four turns the old indices 2 and 3 into 1 and 2.
				m_HeaderElementList.Remove(pElement);

				//update indices
				for (int i=0;i< m_HeaderElementList.Count;i++)
				{
					pElement = (RALVONODataElement)m_HeaderElementList[i];		
					pElement.HeaderIndex= i;
				}
			}
			return pRet;
		}
		/// <summary>
		/// Shifts every element from iStart on by offset along the header's axis. The new position
		/// is based on LocationSaved, not the current Location, so repeated calls during one drag
		/// do not add up. With LocationSaved.X 100 and offset -20, X becomes 80 on every call. A
		/// negative offset walks from the last element back to iStart. Each position depends only
		/// on that element's own LocationSaved, so only the order of the moves differs.
		/// </summary>
		private void ResizeHeaderElements(int iStart, int offset)
		{						
			if (HeaderType == EnumHeaderType.xHeader)
			{			
				if (offset >= 0)
				{
					for (int i = iStart; i < m_HeaderElementList.Count;i++)
					{
						RALVONODataElement pElement = (RALVONODataElement)m_HeaderElementList[i];						
						pElement.Location = new Point(pElement.LocationSaved.X + offset, pElement.Location.Y);					
					}
				}
				if (offset < 0)
				{
					for (int i = m_HeaderElementList.Count-1; i>= iStart ;i--)
					{
						RALVONODataElement pElement = (RALVONODataElement)m_HeaderElementList[i];						
						pElement.Location = new Point(pElement.LocationSaved.X + offset, pElement.Location.Y);					
					}
				}				
			}
			if (eHeaderType == EnumHeaderType.yHeader)
			{
				if (offset >= 0)
				{
					for (int i = iStart; i < m_HeaderElementList.Count;i++)
					{
						RALVONODataElement pElement = (RALVONODataElement)m_HeaderElementList[i];														
						pElement.Location = new Point(pElement.Location.X,pElement.LocationSaved.Y + offset);																
					}
				}
				if (offset < 0)
				{
					for (int i = m_HeaderElementList.Count-1; i>= iStart ;i--)
					{
						RALVONODataElement pElement = (RALVONODataElement)m_HeaderElementList[i];						
						pElement.Location = new Point(pElement.Location.X, pElement.LocationSaved.Y + offset);					
					}
				}							
			}
		}


		#endregion		
		#region Public Methods				
		/// <summary>
		/// Returns true when an element exists at index, and false when the index is out of range.
		/// </summary>
		public bool			SetTextAt(int index, string text)
		{
			bool bErr = true;

			//find the element			
			RALVONODataElement pElement = GetCellControl(index);	
			if (pElement != null)
			{
				pElement.Text = text;		
				//pElement.Invalidate to draw the new text
				pElement.Invalidate();
			}
			else
			{
				bErr = false;
			}
			
			return bErr;
		}
		/// <summary>
		/// When the index is out of range, text is left untouched and false is returned.
		/// </summary>
		public bool			GetTextAt(int index, ref string text)
		{
			bool bErr = true;			
			
			//find the element			
			RALVONODataElement pElement = GetCellControl(index);	
			if (pElement != null)
			{
				text = pElement.Text;									
			}
			else
			{
				bErr = false;			
			}
			return bErr;
		}
		
		
		
		
		#endregion Public Methods		
		
		#region Private Methods
		
		/// <summary>
		/// Returns null if the list is null or the index is outside 0..Count-1.
		/// </summary>
		private RALVONODataElement GetCellControl(int index)
		{
			RALVONODataElement pRet=null;
			
			//check range
			if ((ElementList!=null)&&(index >=0)&&(index < ElementList.Count))			
			{
				pRet = (RALVONODataElement)ElementList[index];				
			}
			
			return pRet;
		}
		
		#endregion		
				
		#region Event Handler
		//EventHandler, if an header item has been selected
		private void OnItemSelectedEventHandler(System.Object sender, System.EventArgs e)
		{						
			//create event args object
			HeaderEventArgs Args = new HeaderEventArgs();
			
			RALVONODataElement pElementSender = (RALVONODataElement)sender;			
			// Keeps a single selection: the previously selected element is unselected before the
			// sender is recorded.
			if ((ItemSelected!= null) && ( ItemSelected!= pElementSender))
			{
				ItemSelected.Selected = false;
			}
			
			if (HeaderItemSelectedEventHandler != null)
			{
				//Init Args
				Args.ItemIndex = pElementSender.HeaderIndex ;
				Args.text = pElementSender.Text;						
				Args.bSelected = pElementSender.Selected;
				Args.eHeaderType = eHeaderType;

				HeaderItemSelectedEventHandler(this,Args);											
			}	
			// Recorded even when no one subscribes, so SelectedItem always follows the last
			// selected element.
			ItemSelected = pElementSender;	
		}
		//EventHandler, if an header item has been unselected
		private void OnItemUnSelectedEventHandler(System.Object sender, System.EventArgs e)
		{
			//create event args object
			HeaderEventArgs Args = new HeaderEventArgs();
			
			RALVONODataElement pElementSender = (RALVONODataElement)sender;					

			// ItemSelected is not cleared here, so SelectedItem still returns the element after it
			// is unselected.
			if (HeaderItemUnSelectedEventHandler != null)
			{
				//Init Args
				Args.ItemIndex = pElementSender.HeaderIndex ;
				Args.text = pElementSender.Text;						
				Args.bSelected = pElementSender.Selected;
				Args.eHeaderType = eHeaderType;

				HeaderItemUnSelectedEventHandler(this,Args);											
			}						
		}
		//EventHandler, if an header item text has been changed
		private void OnTextChangedEventHandler(System.Object sender, System.EventArgs e)
		{
			//create event args object
			HeaderEventArgs Args = new HeaderEventArgs();
			
			if (HeaderTextChangedEventHandler != null)
			{
				//Get sender
				RALVONODataElement pElement = (RALVONODataElement)sender;				

				//Init Args
				Args.ItemIndex = pElement.HeaderIndex ;
				Args.text = pElement.Text;						
				Args.bSelected = pElement.Selected;
				Args.eHeaderType = eHeaderType;

				HeaderTextChangedEventHandler(this,Args);											
			}
		}		
		//EventHandler, if an header item is changing position
		private void OnChangingPositionEventHandler(System.Object sender, System.EventArgs e)
		{
			//create event args object
			HeaderEventArgs Args = new HeaderEventArgs();		
			
			// The shift and the refresh happen here even without a subscriber. In the changed
			// handler they run only when one is attached.
			RALVONODataElement pElement = (RALVONODataElement)sender;
						
			//Init Args
			Args.ItemIndex = pElement.HeaderIndex ;
			Args.text = pElement.Text;						
			Args.bSelected = pElement.Selected;
			Args.eHeaderType = eHeaderType;
			// Elements after the sender (HeaderIndex + 1 onward) are shifted by the sender's
			// Offset.
			Args.offset = pElement.Offset;		
			Args.ResizedWidth = pElement.Width;
			
			//Order and resize Header elements
			ResizeHeaderElements(pElement.HeaderIndex + 1,pElement.Offset);
			
			//Refresh mainview
			pElement.Parent.Refresh();

			if (HeaderChangingItemPositionEventHandler != null)
			{												
				HeaderChangingItemPositionEventHandler(this,Args);											
			}
		}		
		//EventHandler, if an header item changed position
		private void OnChangedPositionEventHandler(System.Object sender, System.EventArgs e)
		{
			//create event args object
			HeaderEventArgs Args = new HeaderEventArgs();
			
			if (HeaderChangedItemPositionEventHandler != null)
			{
				//Get sender
				RALVONODataElement pElement = (RALVONODataElement)sender;				

				//Init Args
				Args.ItemIndex = pElement.HeaderIndex ;
				Args.text = pElement.Text;						
				Args.bSelected = pElement.Selected;
				Args.eHeaderType = eHeaderType;
				Args.offset = pElement.Offset;
				Args.ResizedWidth = pElement.Width;

				//Order and resize Header elements
				ResizeHeaderElements(pElement.HeaderIndex + 1, pElement.Offset);
				// Subscribers run after the following elements are shifted and before the parent
				// is refreshed.
				HeaderChangedItemPositionEventHandler(this,Args);	
				
				//Refresh mainview				
				pElement.Parent.Refresh();
			}
		}				
		//EventHandler, if an header item save its location after a drag have been done
		private void OnItemSaveLocationEventHandler(System.Object sender, System.EventArgs e)
		{
			//create event args object
			RALVONODataElement.ItemSaveStateArgs Args =(RALVONODataElement.ItemSaveStateArgs)e;
		
			//Save new Locations, if the item was resized	
			if (Args.bSaveState == true)
			{
				// e must be an ItemSaveStateArgs, or the cast above throws. Saving the current
				// Location of every element makes it the new base for the offsets that
				// ResizeHeaderElements applies later.
				for (int i=0;i< ElementList.Count;i++)
				{
					RALVONODataElement pElement = (RALVONODataElement)ElementList[i];		
					pElement.LocationSaved = pElement.Location;
				}
			}
		}

		//EventHandler, if an header item is double clicked
		private void OnItemDoubleClickedEventHandler(System.Object sender, System.EventArgs e)
		{
			//create event args object
			HeaderEventArgs Args = new HeaderEventArgs();
			
			RALVONODataElement pElementSender = (RALVONODataElement)sender;			
			
			if (HeaderItemDoubleClickedEventHandler != null)
			{
				//Init Args
				Args.ItemIndex = pElementSender.HeaderIndex ;
				Args.text = pElementSender.Text;						
				Args.bSelected = pElementSender.Selected;
				Args.eHeaderType = eHeaderType;

				HeaderItemDoubleClickedEventHandler(this,Args);											
			}						
		}
		#endregion

		#region Public Properties 
		[Browsable(false)]
		public RALVONODataElement SelectedItem
		{
			get
			{
				return ItemSelected;
			}
		}
		[Browsable(false)]
		public EnumHeaderType HeaderType
		{
			get
			{
				return eHeaderType;
			}
			set
			{
				eHeaderType = value;
			}
		}
		[
		DescriptionAttribute(" The width of the cells in header"), 
		CategoryAttribute("Appearance"),
		Browsable(true)
		] 		
		public int WidthCell
		{
			get
			{
				return m_nCellWidth;
			}
			set
			{
				m_nCellWidth = value;
			}
		}
		[
		DescriptionAttribute(" The height of the cells in header"), 
		CategoryAttribute("Appearance"),
		Browsable(true)
		] 		
		public int HeightCell
		{
			get
			{
				return m_nCellHeight;
			}
			set
			{
				m_nCellHeight = value;
			}
		}
		[
		Browsable(true),
		CategoryAttribute("Data"), 
		DescriptionAttribute("A list of header elements")
		]
		public ArrayList ElementList
		{
			get
			{
				return m_HeaderElementList;
			}
			// Elements in an assigned list have none of the handlers Add attaches, and keep
			// whatever HeaderIndex they had.
			set 
			{
				m_HeaderElementList = value;
			}
		}
		#endregion
	}
}
