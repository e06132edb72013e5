/*
 * Keeps an ordered list of CellElement objects in the List of CollectionWithEvents, with typed add
 * and insert and lookup by position or by Text. Every removal path ends in Remove, which also
 * disposes the element.
 */
using System;
namespace ImageConversion.GraphicsObjects
{
	/// <summary>
	/// Summary description for ColumnCollection.
	/// </summary>
	internal class ColumnCollection : VelmeTro.Collections.CollectionWithEvents
	{
		public ColumnCollection()
		{

		}

		public CellElement Add(CellElement value)
		{
			List.Add(value);
			// Return the object so that properties can be modified without
			// requiring a separate reference to the object.
			return(value);
		}
        
		public void AddRange(CellElement[] values)
		{
			foreach(CellElement c in values) 
			{
				Add(c);
			}
		}
         
		/// <summary>
		/// The element is disposed after it leaves the list, so a removed CellElement must not be
		/// added again or used.
		/// </summary>
		public void Remove(CellElement value)
		{
			List.Remove(value);
			value.Dispose();
		}
		public void RemoveAt(int nIndex)
		{
			CellElement c = this[nIndex];
			Remove(c);
		}
		/// <summary>
		/// Both bounds are inclusive: start 2 and end 4 give length 3 and collect items 2, 3 and 4
		/// before any are removed, so the removals cannot shift indices that are still being read.
		/// </summary>
		public void RemoveIndexRange(int nStartIndex,int nEndIndex)
		{
			int length = nEndIndex-nStartIndex+1;
			CellElement[] res = new CellElement[length];
			for(int c=0;c<Count;c++)
			{
				if(c >= nStartIndex && c <= nEndIndex)
				{
					res[c - nStartIndex] = this[c];
				}
			}
			RemoveRange(res);
		}
		public void RemoveRange(CellElement[] values)
		{
			foreach(CellElement c in values)
			{
				Remove(c);
			}
		}
		public void Insert(int index,CellElement value)
		{
			List.Insert(index,value);
		}
		public bool Contains(CellElement value)
		{
			return(List.Contains(value));
		}
    
		public CellElement this[int index]
		{
			get
			{
				return (List[index] as CellElement);
			}
		}
		public CellElement this[string text]
		{
			get
			{
				foreach(CellElement c in List)
				{
					if(c.Text == text)
						return c;
				}
				return null;
			}
		}
		public int IndexOf(CellElement value)
		{
			// Find the 0 based index.
			return(List.IndexOf(value));
		}
	}
}
