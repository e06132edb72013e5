using System;
namespace ImageConversion.GraphicsObjects
{
	/// <summary>
	/// Summary description for RowCollection.
	/// </summary>
	internal class RowCollection : VelmeTro.Collections.CollectionWithEvents
	{
		public RowCollection()
		{

		}

		public ColumnCollection Add(ColumnCollection value)
		{
			List.Add(value);
			// Return the object so that properties can be modified without
			// requiring a separate reference to the object.
			return(value);
		}
		public void AddRange(ColumnCollection[] rows)
		{
			foreach(ColumnCollection c in rows)
			{
				Add(c);
			}
		}

		/// <summary>
		/// Removes the specified column collection item from the collection
		/// </summary>
		public void Remove(ColumnCollection value)
		{
			// A removed row is also emptied with Clear, so its cells cannot be reached through it
			// afterwards.
			List.Remove(value);
			value.Clear();
		}

		/// <summary>
		/// Removes the column collection item at the specified index from the collection
		/// </summary>
		/// <param name="nIndex">Zero based index</param>
		public void RemoveAt(int nIndex)
		{
			// Goes through Remove so a row removed by index is emptied the same way.
			ColumnCollection r = this[nIndex];
			Remove(r);
		}
		public void RemoveIndexRange(int nStartIndex,int nEndIndex)
		{
			// Both indices are inclusive, so 2 and 4 gather three rows. The rows are collected
			// first and removed afterwards, because removing while walking the indices would shift
			// them.
			int length = nEndIndex-nStartIndex+1;
			ColumnCollection[] res = new ColumnCollection[length];
			for(int c=0;c<Count;c++)
			{
				if(c >= nStartIndex && c <= nEndIndex)
				{
					res[c - nStartIndex] = this[c];
				}
			}
			RemoveRange(res);
		}
		/// <summary>
		/// Removes the specified range from the RowCollection
		/// All column collections are removed including the objects within it
		/// </summary>
		public void RemoveRange(ColumnCollection[] rows)
		{
			foreach(ColumnCollection c in rows)
			{
				Remove(c);
			}
		}
		/// <summary>
		/// Insert leaves the value untouched; only removal clears rows.
		/// </summary>
		public void Insert(int index,ColumnCollection value)
		{
			List.Insert(index,value);
		}
		public bool Contains(ColumnCollection value)
		{
			return(List.Contains(value));
		}
    
		/// <summary>
		/// reads the index collection
		/// </summary>
		public ColumnCollection this[int index]
		{
			get
			{
				return (List[index] as ColumnCollection);
			}
		}
		public int IndexOf(ColumnCollection value)
		{
			// Find the 0 based index of the column collection item
			return(List.IndexOf(value));
		}
	}
}
