/*
 * Keeps an ordered list of ConfigItem objects that share one parent control and raises change
 * notifications for the owner. Items added through Insert, Add or AddRange get the collection's
 * parent and have their ChangedEvent routed to SubItem_Changed, which refreshes the item and
 * re-raises the change. AddedItem fires for each inserted item, followed by ChangedEvent. Removal
 * and Clear detach the parent from items before they leave the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using VelmeTro.Delegates;
using VelmeTro.SubControls;

namespace VelmeTro.Collections
{
	/// <summary>
	/// Summary description for ConfigItemCollection.
	/// </summary>
	public class ConfigItemCollection : CollectionWithEvents 
	{				
		private Control m_Parent;
		/// <summary>
		/// Event fired when some aspect of the collection has changed or been updated.
		/// </summary>
		public event ConfigItemChangedEventHandler ChangedEvent;
		public event System.EventHandler AddedItem;

		/// <summary>
		/// Stores the parent through the Parent setter, so items added later take it on in Insert.
		/// </summary>
		public ConfigItemCollection(Control parent) 
		{ 
			this.Parent= parent;
		}	
		public ConfigItemCollection() 
		{ 			
		}	
		
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),

		Browsable(false)]
		public Control Parent 
		{
			// A null value is stored but leaves the current items' Parent as it was.
			set
			{
				m_Parent = value;

				//Set parent for already added ConfigItems
				if (m_Parent != null)
				{
					foreach(ConfigItem pItem in List)
					{
						pItem.Parent = m_Parent;
					}
				}
			}
			get
			{  
				return m_Parent;
			}
		}
		/// <summary>
		/// Full notification, notify all subitems have changed.
		/// </summary>
		private void FireCollectionChanged() 
		{
			if (ChangedEvent != null)
			{
				ChangedEvent(this, new ConfigItemEventArgs(HardwareConfigChangedTypes.ConfigItemCollectionChanged, null));
			}
		}

		private void OnItemAdded(ConfigItem NewItem)
		{
			if (AddedItem != null)
			{
				ConfigItemEventArgs Args = new ConfigItemEventArgs(HardwareConfigChangedTypes.ConfigItemCollectionChanged, NewItem);
				AddedItem(this,Args);
			}		
		}
		/// <summary>
		/// Handle the ConfigItem change event. Forward change event.
		/// </summary>		
		public void SubItem_Changed(object source, ConfigItemEventArgs e)
		{
			// Nothing happens without ChangedEvent subscribers, and UpdateItem is then skipped as
			// well; the original source is passed on, not this collection.
			if (ChangedEvent != null)
			{								
				e.ConfigItem.UpdateItem();
				ChangedEvent(source, e);
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		DescriptionAttribute("Sub Item Collection acess"),
		Browsable(true)]
		public ConfigItem this[int index] 
		{
			get 
			{
				return (List[index] as ConfigItem);
			}
		}	
	
		/// <summary>
		/// Goes straight to List, so these items get no parent, no change handler and no AddedItem;
		/// ChangedEvent fires once for the whole batch.
		/// </summary>
		public void Add(ArrayList outList)
		{
			foreach (ConfigItem item in outList)
			{
				List.Add(item);
			}
			FireCollectionChanged();
		}
		public void AddRange(ConfigItem[] subItems)
		{
			// Each item goes through Add and Insert, so AddedItem and ChangedEvent fire once per
			// element.
			lock (this.List.SyncRoot)
			{				
				for (int i = 0; i < subItems.Length; i++)
				{
					Add(subItems[i]);
				}
			}
		}
		public ConfigItem Add(string strItemText)
		{
			// A negative index makes Insert append.
			return Insert(-1, strItemText);
		}		
		public int Add(ConfigItem subItem)
		{			
			return this.Insert(-1, subItem);
		}
		public  int Insert(int index, ConfigItem subItem)
		{
			// A null item changes nothing, and the index passed in is returned as is, for example
			// -1 from Add.
			if (subItem != null)
			{	
				subItem.Parent = m_Parent;
				subItem.ChangedEvent += new ConfigItemChangedEventHandler(SubItem_Changed);
				
				// For a negative index the returned value is the position List.Add reports, so
				// Add(item) on a list of 3 returns 3.
				if(index < 0) 
				{
					index = List.Add(subItem);
					
					OnItemAdded(subItem);					
					FireCollectionChanged();
				}
				else 
				{
					List.Insert(index, subItem);
					OnItemAdded(subItem);					
					FireCollectionChanged();	
				}
			}			
			return index;
		}	
		public  ConfigItem Insert(int nIndex, string strItemText)
		{
			ConfigItem pConfigItem = new ConfigItem();
			pConfigItem.Text = strItemText;
			
			Insert(nIndex, pConfigItem);

			return pConfigItem;
		}	
		public  void Remove(ConfigItem subItem) 
		{
			// The parent is cleared and ChangedEvent fires even when the item was not in the list.
			if (List.Contains(subItem))
			{
				List.Remove(subItem);
			}			
			
			SetParent(subItem,false); 
			FireCollectionChanged();	
		}
		public ConfigItem  RemoveAt(int index)
		{
			ConfigItem pRet = null;

			// Out-of-range indices return null and raise no event.
			if ((index >=0)&&(index < List.Count))
			{							
				pRet = (ConfigItem ) List[index];
				
				//Remove first from parent control collection
				SetParent(pRet,false); 

				List.RemoveAt(index);
				FireCollectionChanged();
			}
			return pRet;
		}		
		public bool Contains(ConfigItem  value) 
		{
			return List.Contains(value);
		}
		public void Clear()
		{
			// Parents are cleared while the items can still be reached; a single ChangedEvent
			// follows List.Clear.
			for(int i=0;i < List.Count;i++)
			{
				ConfigItem  pParam = (ConfigItem) List[i];
				
				//First remove from parent control
				SetParent(pParam,false);
			}
			List.Clear();
			
			FireCollectionChanged();
		}
		public int IndexOf(ConfigItem  item) 
		{					
			return List.IndexOf(item);
		}

		private void SetParent(ConfigItem item, bool bSet)
		{
			// With no collection parent this does nothing, so items keep whatever Parent they had.
			if ((m_Parent != null) && (item != null))
			{
				if (bSet)
				{
					item.Parent = m_Parent;				
				}
				else
				{					
					item.Parent = null;
				}
			}
		}
	}
}
