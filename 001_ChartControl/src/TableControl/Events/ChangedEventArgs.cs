/*
 * Event data naming the table column, row and sub-item that a change touched, and the kind of
 * change. The constructor stores all four values as given; the three item references can be
 * replaced later through their setters.
 */
using System;

using TableControl.Items;

namespace TableControl.Events
{
	public class ChangedEventArgs : System.EventArgs
	{
		private CLColumnItem m_ColumnItem;
		private CLRowItem m_RowItem;
		private CLSubItem m_SubItem;
		private ChangedTypes m_ctType;


		public ChangedEventArgs(ChangedTypes ctType, CLColumnItem columnItem,CLRowItem rowItem,CLSubItem subItem)
		{
			this.m_ColumnItem = columnItem;
			this.m_RowItem = rowItem;
			this.m_SubItem = subItem;
			this.m_ctType = ctType;
		}

		public CLColumnItem Column
		{
			get
			{
				return this.m_ColumnItem;
			}
			set
			{
				this.m_ColumnItem = value;
			}
		}


		public CLRowItem Item
		{
			get
			{
				return this.m_RowItem;
			}
			set
			{
				this.m_RowItem = value;
			}
		}


		public CLSubItem SubItem
		{
			get
			{
				return this.m_SubItem;
			}
			set
			{
				this.m_SubItem = value;
			}
		}

		/// <summary>
		/// Read-only, so the kind of change stays as the constructor set it.
		/// </summary>
		public ChangedTypes ChangedType
		{
			get
			{
				return this.m_ctType;
			}
		}


	}
}
