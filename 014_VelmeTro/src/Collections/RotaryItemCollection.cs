            /*
             * Holds RotaryItem objects in the list that the CollectionWithEvents base supplies,
             * and adds typed add, insert, lookup and removal over that list. Removal, whether by
             * value or by index, also disposes the removed item, so a removed item cannot be
             * reused.
             */
            using System;
            using System.Windows.Forms;

            using VelmeTro.General;
            using VelmeTro.SubControls;


            namespace VelmeTro.Collections
            {
            	public class RotaryItemCollection : CollectionWithEvents
            	{

            		public RotaryItemCollection()
            		{
            		}

            		/// <summary>
            		/// Returns the same instance it stored, so a caller can create and add an item
            		/// in one expression.
            		/// </summary>
            		public RotaryItem Add(RotaryItem value)
            		{
            			this.List.Add(value);
            			return value;
            		}

            		public void AddRange(RotaryItem[] values)
            		{
            			// Each element goes through Add in array order, and a null array throws at
            			// the foreach.
            			foreach(RotaryItem item in values) 
            			{
            				Add(item);
            			}
            		}
            		   
            		public void Remove(RotaryItem value)
            		{
            			List.Remove(value);			
            			value.Dispose();		
            		}
            		
            		public void RemoveAt(int nIndex)
            		{
            			RotaryItem item = this[nIndex];
            			// This goes through Remove, so the item at that index is disposed as well
            			// as dropped.
            			Remove(item);
            		}
            		
            		public void Insert(int index, RotaryItem value) 
            		{
            			List.Insert(index, value);
            		}

            		public bool Contains(RotaryItem value) 
            		{
            			return(List.Contains(value));
            		}

            		public RotaryItem this[int index] 
            		{
            			get 
            			{
            				// The as cast yields null, rather than throwing, for an entry that is
            				// not a RotaryItem.
            				return (List[index] as RotaryItem); 
            			}
            		}
            		
            		public RotaryItem this[string text] 
            		{
            			get 
            			{
            				// Scans in list order and returns the first item whose Text matches
            				// exactly, so among items with duplicate texts only the first is
            				// reachable here; no match gives null.
            				foreach (RotaryItem item in List) 
            				{
            					if (item.Text == text)
            					{
            						return item;
            					}
            				}
            				return null; 
            			}
            		}

            		public int IndexOf(RotaryItem value) 
            		{
            			return(List.IndexOf(value));
            		}

            	}
            }
