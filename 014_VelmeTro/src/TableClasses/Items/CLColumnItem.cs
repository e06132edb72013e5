/*
 * Model of one table column: header text, size, colours, selection state and a CLSubItemCollection
 * of its cells. Setting a visible property raises ColumnItemChanged, and a new width or height is
 * copied onto every subitem. Events from the subitem collection are passed on through the same
 * ChangedEvent, so a single subscription hears both.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace TableClasses.Items
{
	[DesignTimeVisible(true)]
	[TypeConverter("TableClasses.Items.CLColumnItemConverter")]
	public class CLColumnItem:TableClasses.Items.ItemInterface, IDisposable 
	{
		private CLSubItemCollection				m_SubItems;
		protected int							m_nHeight = 25;
		protected int							m_nWidth = 100;
		protected string						m_Text = "Column";
		protected Color							m_ColorBack;
		protected Color							m_ColorBorder;
		protected object						m_Tag;
		private object							m_Parent;
		protected Rectangle						m_LastRectangle = new Rectangle(0,0,0,0);
		protected Control						m_Control;
		protected bool							m_Selected;
		public event TableClasses.Events.ChangedEventHandler	ChangedEvent;

		private void OnItemChanged()
		{
			if(ChangedEvent!=null)
			{
				ChangedEvent(this, new TableClasses.Events.ChangedEventArgs(TableClasses.Events.ChangedTypes.ColumnItemChanged, null, null, null));
			}
		}
		private void SubItemCollection_Changed(Object sender, TableClasses.Events.ChangedEventArgs e)
		{
			if(ChangedEvent!=null)
			{
				ChangedEvent(sender , e);
			}
		}
		/// <summary>
		/// Field initializers have run but nothing has assigned m_Parent yet, so the subitem
		/// collection is created without a parent; a parent set later through Parent reaches it.
		/// </summary>
		public CLColumnItem()
		{
			if(m_Parent!=null)
			{
				m_SubItems = new CLSubItemCollection(this.Parent);
			}
			else
			{
				m_SubItems = new CLSubItemCollection();
			}
			m_SubItems.ChangedEvent +=new TableClasses.Events.ChangedEventHandler(this.SubItemCollection_Changed);
		}

		/// <summary>
		/// Both constructors subscribe to the subitem collection, which is what lets
		/// SubItemCollection_Changed relay its events with the original sender.
		/// </summary>
		public CLColumnItem(object Parent)
		{
			m_SubItems = new CLSubItemCollection(Parent);
			m_Parent	=Parent;
			m_SubItems.ChangedEvent +=new TableClasses.Events.ChangedEventHandler(this.SubItemCollection_Changed);
		}

		/// <summary>
		/// Copies the column width onto each subitem; with Width set to 150, every CLSubItem also
		/// becomes 150 wide.
		/// </summary>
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
		[Description("Sub Items")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(System.ComponentModel.Design.CollectionEditor),typeof(UITypeEditor))]
		public CLSubItemCollection SubItems
		{
			get{return m_SubItems;}
		}


		/// <summary>
		/// Setting Parent also hands the value to the subitem collection.
		/// </summary>
		public object Parent
		{
			get{return m_Parent;}
			set
			{
				m_Parent = value;
				m_SubItems.Parent = value;
			}
		}
		public Control Control
		{
			get{return m_Control;}
			set{m_Control = value;}
		}

		/// <summary>
		/// Text raises an event on every assignment, even of the same value, unlike Selected, which
		/// checks for a change.
		/// </summary>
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
		/// Width raises the change before the subitems are resized, while Height resizes them
		/// first, so listeners of a Width change still see the old subitem widths.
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
		
		public  int Height
		{
			get{return m_nHeight;}
			set
			{
				m_nHeight = value;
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
		/// Tag, LastRectangle and Control are plain storage and raise no event.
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
