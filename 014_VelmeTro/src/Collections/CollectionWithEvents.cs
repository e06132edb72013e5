using System;
using System.Collections;

namespace VelmeTro.Collections
{
	/// <summary>
	/// A collection base that reports each insertion, removal and clearing through events.
	/// </summary>
	public class CollectionWithEvents : CollectionBase
	{
		/// <summary>
		/// Signature of the insert and remove notifications.
		/// </summary>
		public delegate void CollectionChange(int index, object value);

		/// <summary>
		/// Signature of the clear notifications.
		/// </summary>
		public delegate void CollectionClear();

		public event CollectionClear Clearing;
		public event CollectionClear Cleared;
		public event CollectionChange Inserting;
		public event CollectionChange Inserted;
		public event CollectionChange Removing;
		public event CollectionChange Removed;

		protected override void OnClear()
		{
			if (Clearing != null)
				Clearing();
		}

		protected override void OnClearComplete()
		{
			if (Cleared != null)
				Cleared();
		}

		protected override void OnInsert(int index, object value)
		{
			if (Inserting != null)
				Inserting(index, value);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (Inserted != null)
				Inserted(index, value);
		}

		protected override void OnRemove(int index, object value)
		{
			if (Removing != null)
				Removing(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (Removed != null)
				Removed(index, value);
		}

		protected int IndexOf(object value)
		{
			return base.List.IndexOf(value);
		}
	}
}
