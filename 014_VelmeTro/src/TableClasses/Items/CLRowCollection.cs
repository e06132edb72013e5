/*
 * A list of row items on CollectionBase that keeps each row wired to the collection. Inserted rows
 * are subscribed to and given the collection's Parent, their events are relayed, and
 * RowCollectionChanged follows each insert or removal. Setting Parent updates every row already
 * held.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TableClasses.Events;
using System.ComponentModel;


namespace TableClasses.Items
{
	public class CLRowCollection : System.Collections.CollectionBase, IDisposable
	{
		/// <summary>
		/// Public field behind Parent; Dispose clears it.
		/// </summary>
		public object m_Parent;


		public CLRowCollection(object Parent)
		{
		}

	

		public CLRowCollection()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Parent")]
		public object Parent
		{
			set
			{
				m_Parent = value;
				foreach(CLRowItem item in this.List)
				{
					item.Parent = m_Parent;
				}
			}
			get{return m_Parent;}
		}
		public event TableClasses.Events.ChangedEventHandler ChangedEvent;

		private void FireCollectionChanged()
		{
			if(ChangedEvent!= null)
			{
				ChangedEvent(this, new ChangedEventArgs(ChangedTypes.RowCollectionChanged, null, null, null));
			}

		}
		/// <summary>
		/// Rows set themselves as sender and item before raising, so relaying the source unchanged
		/// hands listeners the row.
		/// </summary>
		private void RowItem_ChangedEvent(object source, ChangedEventArgs e)
		{
			if(ChangedEvent!= null)
			{
				ChangedEvent(source, e);
			}
		}
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
		}
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("RowItem Item with Collection of row subitems")]
		public CLRowItem this[int index] 
		{
			get
			{
				return this.List[index] as CLRowItem;
			}
			set
			{
				this.List[index] = value as CLRowItem;
			}
		}

		/// <summary>
		/// Rows are added one at a time through Add, so a range of three non-null rows raises three
		/// collection events.
		/// </summary>
		public void AddRange(CLRowItem[] items)
		{
			lock(this.List.SyncRoot)
			{
				for(int i = 0; i < items.Length; i++)
				{
					this.Add(items[i]);
				}
			}
		}

		public int IndexOf(CLRowItem RowItem)
		{
			return this.List.IndexOf(RowItem);
		}

		/// <summary>
		/// The text is set before the row is inserted and subscribed, so it raises no event of its
		/// own.
		/// </summary>
		public CLRowItem Insert(int index, string strItemText)
		{
			CLRowItem NewSubItem = new CLRowItem(this.Parent);
			NewSubItem.Text = strItemText;
			Insert(index, NewSubItem);
			return NewSubItem;
		}

		public CLRowItem Add(string strItemText)
		{
			return this.Insert(-1, strItemText);
		}
		public int Add(TableClasses.Items.CLRowItem item)
		{	
			return this.Insert(-1, item);
		}


		/// <summary>
		/// A null row is skipped without an event. A negative index appends; an index past
		/// Count inserts nothing, yet the handler and parent are already set and the event still
		/// fires.
		/// </summary>
		public int Insert(int index, TableClasses.Items.CLRowItem RowItem)
		{
			if (RowItem != null)
			{
				
				// Subscribing happens on every call, so inserting the same row twice doubles each
				// of its forwarded events.
				RowItem.ChangedEvent += new TableClasses.Events.ChangedEventHandler(this.RowItem_ChangedEvent);
				RowItem.Parent = this.Parent;
				if(index < 0)
				{
					index =  this.List.Add(RowItem);
				}
				else if(index>=0 && index<=  this.List.Count)
				{
					this.List.Insert(index, RowItem);
				}
				FireCollectionChanged();
			}
			// For a negative index this is the position List.Add returned, e.g. 2 for a list that
			// held two rows; otherwise the caller's index comes back unchanged.
			return index ;
		}

		public void Remove(CLRowItem item)
		{
			this.List.Remove(item);
			SetParent(item, false);
			FireCollectionChanged();
		}

		/// <summary>
		/// No range check: an index outside the list throws from the indexer before the parent is
		/// cleared or any event fires.
		/// </summary>
		public CLRowItem Remove(int index)
		{
			CLRowItem node=null;
			node = (CLRowItem) this.List[index];
			SetParent(node, false);
			this.List.RemoveAt(index);
			FireCollectionChanged();
			return node;
	
		}


		/// <summary>
		/// Clears an item's Parent only while this collection has a Parent of its own; a null item
		/// is ignored.
		/// </summary>
		private void SetParent(CLRowItem item, bool bSet)
		{
			if(m_Parent!=null && item!=null)
			{
				if(bSet)
					item.Parent = m_Parent;
				else
					item.Parent = null;
			}
		}
		public void Dispose()
		{
			
			this.m_Parent		= null;
		}


	}
}
