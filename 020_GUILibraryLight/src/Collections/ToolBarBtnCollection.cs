using System;
using System.Windows.Forms;
using VelmeTro.SubControls;

namespace VelmeTro.Collections
{
	/// <summary>
	/// A strongly typed collection of <see cref="ToolBarBtn">ToolBarBtn</see> objects.
	/// </summary>
	public class ToolBarBtnCollection : CollectionWithEvents
	{
		/// <summary>
		/// Create new instance of <b>ToolBarBtnCollection</b> class.
		/// </summary>
		public ToolBarBtnCollection()
		{
		}

		/// <summary>
		/// Add new instance of <see cref="ToolBarBtn"/> to collection.
		/// </summary>
		/// <param name="value">A <see cref="ToolBarBtn">ToolBarBtn</see> object.</param>
		public ToolBarBtn Add(ToolBarBtn value)
		{
			// Duplicates are not rejected, so the same button can be added twice. The argument is
			// returned so a button can be created and added in one expression.
			this.List.Add(value);
			return value;
		}

		/// <summary>
		/// Add array of <see cref="ToolBarBtn"/> objects to the end of collection.
		/// </summary>
		/// <param name="values">Array of <see cref="ToolBarBtn"/> objects.</param>
		public void AddRange(ToolBarBtn[] values)
		{
			// Add each ToolBarBtn object in the array to the end of this collection.
			foreach( ToolBarBtn Btn in values )
				this.Add(Btn);
		}

		/// <summary>
		/// Remove <see cref="ToolBarBtn"/> from collection.
		/// </summary>
		/// <param name="value">Specify <see cref="ToolBarBtn"/> should Removed from collection.</param>
		public void Remove(ToolBarBtn value)
		{
			// if the Collection contains this value Remove it.
			if (this.List.Contains(value))
			{
				// A removed button is disposed, so it must not be reused after Remove, RemoveAt or
				// Clear. A button that is not in the collection is left alone and not disposed.
				this.List.Remove(value);
				value.Dispose();
			}
		}

		/// <summary>
		/// Clear all collections
		/// </summary>
		public void Clear()
		{
			// Index 0 is removed every time because each removal shifts the rest down. Every
			// button is disposed on the way.
			while (this.List.Count > 0)
				this.RemoveAt(0);
		}

		/// <summary>
		/// Remove <see cref="ToolBarBtn"/> from an saccific index.
		/// </summary>
		/// <param name="nIndex">Specify the index</param>
		public void RemoveAt(int nIndex)
		{
			// An index out of range throws here. Otherwise the removal goes through Remove, so the
			// button is disposed.
			ToolBarBtn Btn = this[nIndex];
			this.Remove(Btn);
		}

		/// <summary>
		/// Insert <see cref="ToolBarBtn"/> value to an saccific index.
		/// </summary>
		/// <param name="index">A 32-bit integer that specifiys the index to insert.</param>
		/// <param name="value">A <see cref="ToolBarBtn"/> object tto insert.</param>
		public void Insert(int index, ToolBarBtn value)
		{
			// Insert the value in the Collection at the zero-based index.
			this.List.Insert(index, value);
		}

		/// <summary>
		/// Specifices whether collection contains a <see cref="ToolBarBtn"/> object.
		/// </summary>
		/// <param name="value">A <see cref="ToolBarBtn"/> object</param>
		/// <returns>true if the collection contains the <see cref="ToolBarBtn"/> object otherwise false.</returns>
		public bool Contains(ToolBarBtn value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Gets a <see cref="ToolBarBtn"/> object for an index.
		/// </summary>
		/// <value>A <see cref="ToolBarBtn"/> object for an index</value>
		public ToolBarBtn this[int index]
		{
			get { return this.List[index] as ToolBarBtn; }
		}

		/// <summary>
		/// Gets a <see cref="ToolBarBtn"/> object by its text.
		/// </summary>
		/// <value>A <see cref="ToolBarBtn"/> object</value>
		public ToolBarBtn this[string text]
		{
			get
			{
				// The first button whose text matches exactly wins, case-sensitive. Null is
				// returned when none match.
				foreach (ToolBarBtn Btn in this.List)
					if (Btn.Text == text) 
						return Btn;
				return null;
			}
		}

		/// <summary>
		/// Gets the specify index of the given <see cref="ToolBarBtn"/> object.
		/// </summary>
		/// <param name="value">A <see cref="ToolBarBtn"/> object</param>
		/// <returns>A 32-bit integer that specifiys the index of the given <see cref="ToolBarBtn"/> value.</returns>
		public int IndexOf(ToolBarBtn value)
		{
			return List.IndexOf(value);
		}
	}
}
