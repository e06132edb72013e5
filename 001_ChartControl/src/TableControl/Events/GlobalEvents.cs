/*
 * Declares the table's change-notification delegate and ChangedTypes, whose values tell handlers
 * which kind of table element or state changed.
 */
using System;

using TableControl.SubItems;
using TableControl.Columns;

namespace TableControl.Events
{
	#region ChangedEventHandler
	public delegate void ChangedEventHandler( Object source, ChangedEventArgs e );
	#endregion
	#region ChangedTypes
	public enum ChangedTypes
	{
		GeneralInvalidate,
		SubItemChanged,
		SubItemCollectionChanged,
		RowItemChanged,
		RowCollectionChanged,
		ColumnItemChanged,
		ColumnCollectionChanged,
		FocusedChanged,
		SelectionChanged,
		ColumnStateChanged,
		RowStateChanged
	}
	#endregion
}
