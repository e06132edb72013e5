using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.Collections;

namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// One step of a <see cref="RALVONOWizardFlowBar"/>: its text, index and state, and the
	/// regions the bar computes to paint it and hit-test it. A change of text or state repaints
	/// the bar that holds it.
	/// </summary>
	public class WizardFlowItem : IFlowItem
	{
		private string m_Text = string.Empty;
		private bool m_bAttention;
		private bool m_bActive;
		private bool m_bDisabled;
		private int m_Index;
		private Region m_RegionTop;
		private Region m_RegionActiveTop;
		private Region m_RegionBottom;
		private Rectangle m_LabelRectangle;
		private Region m_RegionClick;
		private bool m_bMouseOver;

		internal Control m_Control;

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; Repaint(); }
		}

		public bool Attention
		{
			get { return m_bAttention; }
			set { m_bAttention = value; Repaint(); }
		}

		public bool Active
		{
			get { return m_bActive; }
			set { m_bActive = value; Repaint(); }
		}

		public bool Disabled
		{
			get { return m_bDisabled; }
			set { m_bDisabled = value; Repaint(); }
		}

		public int Index
		{
			get { return m_Index; }
			set { m_Index = value; }
		}

		public Region RegionTop
		{
			get { return m_RegionTop; }
			set { m_RegionTop = value; }
		}

		public Region RegionActiveTop
		{
			get { return m_RegionActiveTop; }
			set { m_RegionActiveTop = value; }
		}

		public Region RegionBottom
		{
			get { return m_RegionBottom; }
			set { m_RegionBottom = value; }
		}

		public Rectangle LabelRectangle
		{
			get { return m_LabelRectangle; }
			set { m_LabelRectangle = value; }
		}

		public Region RegionClick
		{
			get { return m_RegionClick; }
			set { m_RegionClick = value; }
		}

		public bool MouseOver
		{
			get { return m_bMouseOver; }
			set { m_bMouseOver = value; }
		}

		private void Repaint()
		{
			if (m_Control != null)
				m_Control.Invalidate();
		}
	}

	/// <summary>
	/// The steps of a <see cref="RALVONOWizardFlowBar"/>, in bar order. Items added are tied to
	/// the bar so that their changes repaint it; the bar is repainted on every insert and removal.
	/// </summary>
	public class WizardItemCollection : CollectionWithEvents, IFlowItemCollection
	{
		private Control m_Owner;

		public WizardItemCollection(Control owner)
		{
			m_Owner = owner;
		}

		public IFlowItem this[int index]
		{
			get { return (IFlowItem)List[index]; }
		}

		public bool Contains(IFlowItem item)
		{
			return List.Contains(item);
		}

		public int Add(IFlowItem item)
		{
			return List.Add(item);
		}

		public void Insert(int index, IFlowItem item)
		{
			List.Insert(Math.Max(0, Math.Min(index, List.Count)), item);
		}

		public void Remove(IFlowItem item)
		{
			List.Remove(item);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			WizardFlowItem item = value as WizardFlowItem;
			if (item != null)
				item.m_Control = m_Owner;
			base.OnInsertComplete(index, value);
			m_Owner.Invalidate();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			WizardFlowItem item = value as WizardFlowItem;
			if (item != null)
				item.m_Control = null;
			base.OnRemoveComplete(index, value);
			m_Owner.Invalidate();
		}
	}
}
