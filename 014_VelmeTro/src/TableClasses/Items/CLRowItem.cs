/*
 * Model of one table row: text, size, colours, selection state and a CLSubItemCollection of its
 * cells. Changes raise RowItemChanged with the row as the item, and size changes are copied onto
 * every subitem. Subitem collection events are re-raised with this row stamped in as sender and
 * item.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace TableClasses.Items
{
	[TypeConverter("TableClasses.Items.CLRowItemConverter")]
	[DesignTimeVisible(true)]
	public class CLRowItem:TableClasses.Items.ItemInterface, IDisposable 
	{
		private CLSubItemCollection				m_SubItems;
		protected string						m_Text = "Row";
		protected int							m_nHeight = 25;
		protected int							m_nWidth = 100;
		protected Color							m_ColorBack;
		protected Color							m_ColorBorder;
		protected object						m_Tag;
		private object							m_Parent;
		protected Rectangle						m_LastRectangle = new Rectangle(0,0,0,0);
		protected Control						m_Control;
		protected bool							m_Selected;
		public event TableClasses.Events.ChangedEventHandler	ChangedEvent;

		/// <summary>
		/// Unlike the column item, this relays with the row as sender and writes the row into
		/// e.Item. That changes the shared args object, so every later listener sees the row, not
		/// the original source. Nothing is written when no one subscribes.
		/// </summary>
		private void SubItemCollection_Changed(Object sender, TableClasses.Events.ChangedEventArgs e)
		{

			if(ChangedEvent!=null)
			{
				e.Item = this;
				ChangedEvent(this, e);
			}
		}
		private void OnItemChanged()
		{
			if(ChangedEvent!=null)
			{
				ChangedEvent(this, new TableClasses.Events.ChangedEventArgs(TableClasses.Events.ChangedTypes.RowItemChanged, null, this, null));
			}
		}
		/// <summary>
		/// m_Parent is still unassigned here, so the collection is made without a parent.
		/// </summary>
		public CLRowItem()
		{
			if(m_Parent!=null)
			{
				m_SubItems = new CLSubItemCollection(m_Parent);
			}
			else
			{
				m_SubItems = new CLSubItemCollection();
			}
			m_SubItems.ChangedEvent +=new TableClasses.Events.ChangedEventHandler(this.SubItemCollection_Changed);
		}

		public CLRowItem(object Parent)
		{
			m_Parent	= Parent;
			m_SubItems = new CLSubItemCollection(Parent);
			m_SubItems.ChangedEvent +=new TableClasses.Events.ChangedEventHandler(this.SubItemCollection_Changed);
		}
		private void OnWidthChanged()
		{
			foreach(CLSubItem item in this.SubItems)
			{
				item.Width = this.Width;
			}
		}
		private void OnHeightChanged()
		{
			foreach(CLSubItem item in this.SubItems)
			{
				item.Height = this.Height;
			}
		}
		[Category("Behavior")]
		[Browsable(true)]
		[Editor(typeof(System.ComponentModel.Design.CollectionEditor),typeof(UITypeEditor))]
		[Description("Sub Items of row")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CLSubItemCollection SubItems
		{
			get{return m_SubItems;}
		}


		/// <summary>
		/// Unlike CLColumnItem.Parent, this setter does not hand the value to SubItems; the subitem
		/// collection keeps the parent passed at construction.
		/// </summary>
		public object Parent
		{
			get{return m_Parent;}
			set{m_Parent = value;}
		}
		public Control Control
		{
			get{return m_Control;}
			set{m_Control = value;}
		}

		public string Text
		{
				get{return m_Text;}
				set
				{
					m_Text = value;
					OnItemChanged();
				}
		}
		/// <summary>
		/// Width raises the event first and resizes the subitems afterwards, the reverse of Height.
		/// </summary>
		public int Width
		{
			get{return m_nWidth;}
			set
			{
				m_nWidth = value;
				OnItemChanged();
				OnWidthChanged();
			}
		}
		/// <summary>
		/// Every subitem receives the new height before the change event fires, so listeners see
		/// matching sizes; both the loop and OnHeightChanged assign it.
		/// </summary>
		public  int Height
		{
			get{return m_nHeight;}
			set
			{
				m_nHeight = value;
				foreach(CLSubItem item in this.m_SubItems)
				{
					item.Height  = Height;
				}
				OnHeightChanged();
				OnItemChanged();
			}
		}

		public Color BackColor
		{
			get{return m_ColorBack;}
			set
			{
				m_ColorBack = value;
				OnItemChanged();
			}
		}
		public Color BorderColor
		{
			get{return m_ColorBorder;}
			set
			{
				m_ColorBorder = value;
				OnItemChanged();
			}
		}
		/// <summary>
		/// Tag, LastRectangle and Control raise no event.
		/// </summary>
		public object Tag
		{
			get{return m_Tag;}
			set{m_Tag  =value;}
		}
		public Rectangle LastRectangle
		{
			get{return m_LastRectangle;}
			set{m_LastRectangle = value;}
		}
		/// <summary>
		/// Selected raises only on a real change, while Text and the other setters raise on every
		/// assignment.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Selected
		{
			get{return m_Selected;}
			set
			{
				if(m_Selected!=value)
				{
					m_Selected = value;
					OnItemChanged();
				}
			}
		}
		public void Dispose()
		{
		}


	}

	



}
