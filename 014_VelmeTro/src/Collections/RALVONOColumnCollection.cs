/*
 * Holds the RALVONODataElement columns of a list view in order. Removing a column through any of
 * its remove methods also disposes it, but Insert and Add do not dispose or take copies. Columns
 * can be looked up by position or by their Text.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace VelmeTro.Collections 
{
	#region RALVONOColumnCollection
	//Collection of columns
	internal class RALVONOColumnCollection : CollectionWithEvents
	{
		public RALVONOColumnCollection() :base()
		{					
		}

		public GUI.RALVONODataElement Add(GUI.RALVONODataElement  value) 
		{
			List.Add(value);
			return value;
		}

		public void AddRange(GUI.RALVONODataElement[] values) 
		{
			foreach(GUI.RALVONODataElement value in values)
			{
				this.Add(value);
			}
		}

		public void Remove(GUI.RALVONODataElement value) 
		{
			// The element is disposed after it leaves the list, so callers must not use it
			// afterwards.
			List.Remove(value);
			value.Dispose();
		}

		public void RemoveAt(int nIndex) 
		{
			//If found, remove			
			GUI.RALVONODataElement column = this[nIndex];
			Remove(column);
		}

		public void RemoveIndexRange(int nStartIndex, int nEndIndex) 
		{
			// The range is inclusive, so start 2 and end 4 give three columns: indices 2, 3 and 4.
			int nCount =  nEndIndex - nStartIndex + 1;
			GUI.RALVONODataElement[] columns = new GUI.RALVONODataElement[nCount];

			for (int i=0; i<this.Count; i++) 
			{	
				// Elements are gathered first and removed afterwards, so the indices do not shift
				// while the loop reads them.
				if ((i>=nStartIndex) && (i<=nEndIndex)) 
				{
					columns[i - nStartIndex]=this[i];
				}
			}
			RemoveRange(columns);
		}

		public void RemoveRange(GUI.RALVONODataElement[] values) 
		{
			foreach(GUI.RALVONODataElement value in values)
			{
				Remove(value);
			}
		}


		public void Insert(int index, GUI.RALVONODataElement value) 
		{
			List.Insert(index, value);
		}

		public bool Contains(GUI.RALVONODataElement value) 
		{
			return List.Contains(value);
		}

		public GUI.RALVONODataElement this[int index] 
		{
			get 
			{
				return (List[index] as GUI.RALVONODataElement);
			}
		}
		public GUI.RALVONODataElement this[String text] 
		{
			get 
			{
				// Returns the first column whose Text matches exactly under case-sensitive string
				// equality, or null if there is none.
				foreach(GUI.RALVONODataElement column in List)
				{
					if (column.Text == text)
					{
						return column;
					}
				}
				return null;
			}

		}
		public int IndexOf(GUI.RALVONODataElement value) 
		{
			return List.IndexOf(value);
		}
	}	
	#endregion
}
