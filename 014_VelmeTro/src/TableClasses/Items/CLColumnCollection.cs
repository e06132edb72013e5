/*
 * A list of column items built on CollectionBase that keeps each item wired to the collection.
 * Inserting an item subscribes to its ChangedEvent and gives it the collection's Parent. Item
 * events are passed on unchanged, and the collection adds its own ColumnCollectionChanged after
 * each insert or removal. Setting Parent later pushes the new value to every item already held.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TableClasses.Events;
using System.ComponentModel;


namespace TableClasses.Items
{
	public class CLColumnCollection : System.Collections.CollectionBase, IDisposable
	{
		private object m_Parent;

		public CLColumnCollection(object Parent)
		{
			m_Parent = Parent;
		}

		public CLColumnCollection()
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
				foreach(CLColumnItem item in this.List)
				{
					item.Parent = m_Parent;
				}
			}
			get{return m_Parent;}
		}
		public event TableClasses.Events.ChangedEventHandler ChangedEvent;
		private void FireCollectionChanged()
		{
			if(ChangedEvent!=null)
			{
				ChangedEvent(this, new ChangedEventArgs(ChangedTypes.ColumnCollectionChanged, null, null, null));
			}

		}
		/// <summary>
		/// Forwards an item's event with the item's own sender and arguments, so listeners of the
		/// collection see column and subitem changes as if they had subscribed directly.
		/// </summary>
		private void ColumnItem_ChangedEvent(object source, ChangedEventArgs e)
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
		[Description("Column Item with Collection of CLColumnItems")]
		public CLColumnItem this[int index] 
		{
			get
			{
				return this.List[index] as CLColumnItem;
			}
			// Assigning through the indexer writes straight into the list: no handler is attached,
			// Parent is not set and no collection event fires.
			set
			{
				this.List[index] = value as CLColumnItem;
			}
		}

		/// <summary>
		/// Each item goes through Add, so each one raises its own collection event; null entries
		/// are skipped by Insert.
		/// </summary>
		public void AddRange(CLColumnItem[] items)
		{
			lock(this.List.SyncRoot)
			{
				for(int i = 0; i < items.Length; i++)
				{
					this.Add(items[i]);
				}
			}
		}

		public int IndexOf(CLColumnItem ColumnItem)
		{
			return this.List.IndexOf(ColumnItem);
		}

		/// <summary>
		/// The new item gets its text before it is inserted, so that text change raises no event,
		/// since nothing is subscribed yet.
		/// </summary>
		public CLColumnItem Insert(int index, string strItemText)
		{
			CLColumnItem NewSubItem = new CLColumnItem(this.Parent);
			NewSubItem.Text = strItemText;
			Insert(index, NewSubItem);
			return NewSubItem;
		}

		/// <summary>
		/// An index of -1 makes Insert append.
		/// </summary>
		public CLColumnItem Add(string strItemText)
		{
			return this.Insert(-1, strItemText);
		}
		public int Add(TableClasses.Items.CLColumnItem item)
		{	
			return this.Insert(-1, item);
		}


		/// <summary>
		/// A null item is ignored: nothing is raised and the passed index comes back. The handler
		/// and Parent are attached before the list call, so inserting the same item twice
		/// subscribes it twice and each later change is forwarded twice. For a negative index the
		/// return value is the position List.Add chose, e.g. 3 when three items were already held.
		/// </summary>
		public int Insert(int index, TableClasses.Items.CLColumnItem ColumnItem)
		{
			if (ColumnItem != null)
			{
				ColumnItem.ChangedEvent += new TableClasses.Events.ChangedEventHandler(this.ColumnItem_ChangedEvent);
				ColumnItem.Parent = this.Parent;
				if(index < 0)
				{
					index =  this.List.Add(ColumnItem);
				}
				else
				{
					this.List.Insert(index, ColumnItem);
				}
				FireCollectionChanged();
			}
			return index ;
		}

		public void Remove(CLColumnItem item)
		{
			this.List.Remove(item);
			SetParent(item, false);
			FireCollectionChanged();	
		}

		/// <summary>
		/// An index out of range returns null but still raises the collection event.
		/// </summary>
		public CLColumnItem Remove(int index)
		{
			CLColumnItem node=null;
			if (index > -1 && index < this.List.Count) 
			{
				node = (CLColumnItem) this.List[index];
				SetParent(node, false);
				this.List.RemoveAt(index);
			}
			FireCollectionChanged();
			return node;
		}


		/// <summary>
		/// Clears the item's Parent only while the collection itself has a Parent; with none, the
		/// item keeps whatever it had. A null item is ignored.
		/// </summary>
		private void SetParent(CLColumnItem item, bool bSet)
		{
			if(m_Parent!=null && item!=null)
			{
				if(bSet)
					item.Parent = m_Parent;
				else
					item.Parent = null;
			}
		}
		/// <summary>
		/// Dispose only drops the parent reference; the items and their subscriptions stay as they
		/// are.
		/// </summary>
		public void Dispose()
		{
			this.m_Parent		= null;
		}


	}
}
