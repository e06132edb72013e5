using System;
using VelmeTro.GUI;
using VelmeTro.SubControls;

namespace VelmeTro.Collections
{
	/// <summary>
	/// The items of a <see cref="RALVONOWorkflowBar"/>; items added are tied to the bar, so that
	/// their changes repaint it.
	/// </summary>
	public class WorkflowItemCollection : CollectionWithEvents
	{
		private RALVONOWorkflowBar m_Owner;

		public WorkflowItemCollection(RALVONOWorkflowBar owner)
		{
			m_Owner = owner;
		}

		public WorkflowItem Add(WorkflowItem item)
		{
			List.Add(item);
			return item;
		}

		public void AddRange(WorkflowItem[] items)
		{
			foreach (WorkflowItem item in items)
				Add(item);
		}

		public void Insert(int index, WorkflowItem item)
		{
			List.Insert(index, item);
		}

		public void Remove(WorkflowItem item)
		{
			List.Remove(item);
		}

		public bool Contains(WorkflowItem item)
		{
			return List.Contains(item);
		}

		public WorkflowItem this[int index]
		{
			get { return (WorkflowItem)List[index]; }
		}

		protected override void OnInsert(int index, object value)
		{
			((WorkflowItem)value).m_Control = m_Owner;
			base.OnInsert(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((WorkflowItem)value).m_Control = null;
			base.OnRemoveComplete(index, value);
		}
	}
}
