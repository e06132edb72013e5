using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.GUI;

namespace VelmeTro.Collections
{
	/// <summary>
	/// A column of an <see cref="LMSListView"/>: header text, width, alignment, and how its cells
	/// sort.
	/// </summary>
	[TypeConverter(typeof(GLColumnConverter)), ToolboxItem(false)]
	public class GLColumn
	{
		private string m_Name = string.Empty;
		private string m_Text = "Column";
		private int m_Width = 100;
		private ContentAlignment m_TextAlignment = ContentAlignment.MiddleLeft;
		private int m_ImageIndex = -1;
		private bool m_bCheckBoxes;
		private bool m_bNumericSort;
		private GLActivatedEmbeddedTypes m_ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;

		public event EventHandler Changed;

		public GLColumn()
		{
		}

		public GLColumn(string text)
		{
			m_Text = text;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; OnChanged(); }
		}

		public int Width
		{
			get { return m_Width; }
			set { m_Width = Math.Max(0, value); OnChanged(); }
		}

		public ContentAlignment TextAlignment
		{
			get { return m_TextAlignment; }
			set { m_TextAlignment = value; OnChanged(); }
		}

		public int ImageIndex
		{
			get { return m_ImageIndex; }
			set { m_ImageIndex = value; OnChanged(); }
		}

		/// <summary>
		/// Cells of this column show a check box.
		/// </summary>
		public bool CheckBoxes
		{
			get { return m_bCheckBoxes; }
			set { m_bCheckBoxes = value; OnChanged(); }
		}

		/// <summary>
		/// Cells of this column sort by their numeric value, not by their text.
		/// </summary>
		public bool NumericSort
		{
			get { return m_bNumericSort; }
			set { m_bNumericSort = value; }
		}

		public GLActivatedEmbeddedTypes ActivatedEmbeddedType
		{
			get { return m_ActivatedEmbeddedType; }
			set { m_ActivatedEmbeddedType = value; }
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// One cell of a <see cref="GLItem"/>.
	/// </summary>
	[ToolboxItem(false)]
	public class GLSubItem
	{
		private string m_Text = string.Empty;
		private Color m_BackColor = Color.Empty;
		private Color m_ForeColor = Color.Black;
		private bool m_bChecked;
		private bool m_bForceText;
		private int m_ImageIndex = -1;
		private HorizontalAlignment m_ImageAlignment = HorizontalAlignment.Left;

		public GLSubItem()
		{
		}

		public GLSubItem(string text)
		{
			m_Text = text ?? string.Empty;
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; }
		}

		/// <summary>
		/// The cell's background; Color.Empty takes the item's.
		/// </summary>
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; }
		}

		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; }
		}

		public bool Checked
		{
			get { return m_bChecked; }
			set { m_bChecked = value; }
		}

		/// <summary>
		/// Shows the text also in a check box column.
		/// </summary>
		public bool ForceText
		{
			get { return m_bForceText; }
			set { m_bForceText = value; }
		}

		public int ImageIndex
		{
			get { return m_ImageIndex; }
			set { m_ImageIndex = value; }
		}

		public HorizontalAlignment ImageAlignment
		{
			get { return m_ImageAlignment; }
			set { m_ImageAlignment = value; }
		}
	}

	/// <summary>
	/// A row of an <see cref="LMSListView"/>: one <see cref="GLSubItem"/> per column; its Text
	/// is the first cell's.
	/// </summary>
	[ToolboxItem(false)]
	public class GLItem
	{
		private GLSubItemCollection m_SubItems = new GLSubItemCollection();
		private Color m_BackColor = Color.White;
		private Color m_ForeColor = Color.Black;
		private Color m_RowBorderColor = Color.Black;
		private int m_RowBorderSize;
		private bool m_bSelected;
		private object m_Tag;

		public GLItem()
		{
		}

		public GLItem(string text)
		{
			Text = text;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GLSubItemCollection SubItems
		{
			get { return m_SubItems; }
		}

		public string Text
		{
			get { return m_SubItems.Count > 0 ? m_SubItems[0].Text : string.Empty; }
			set
			{
				if (m_SubItems.Count == 0)
					m_SubItems.Add(new GLSubItem());
				m_SubItems[0].Text = value;
			}
		}

		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; }
		}

		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; }
		}

		public Color RowBorderColor
		{
			get { return m_RowBorderColor; }
			set { m_RowBorderColor = value; }
		}

		/// <summary>
		/// Width of the line under the row; 0 for none.
		/// </summary>
		public int RowBorderSize
		{
			get { return m_RowBorderSize; }
			set { m_RowBorderSize = value; }
		}

		[Browsable(false)]
		public bool Selected
		{
			get { return m_bSelected; }
			set { m_bSelected = value; }
		}

		[Browsable(false)]
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}
	}

	/// <summary>
	/// The columns of an <see cref="LMSListView"/>.
	/// </summary>
	public class GLColumnCollection : CollectionWithEvents
	{
		public GLColumn Add(GLColumn column)
		{
			List.Add(column);
			return column;
		}

		public GLColumn Add(string text, int width)
		{
			GLColumn column = new GLColumn(text);
			column.Width = width;
			return Add(column);
		}

		public void AddRange(GLColumn[] columns)
		{
			foreach (GLColumn column in columns)
				Add(column);
		}

		public void Remove(GLColumn column)
		{
			List.Remove(column);
		}

		public GLColumn this[int index]
		{
			get { return (GLColumn)List[index]; }
		}
	}

	/// <summary>
	/// The rows of an <see cref="LMSListView"/>.
	/// </summary>
	public class GLItemCollection : CollectionWithEvents
	{
		public GLItem Add(GLItem item)
		{
			List.Add(item);
			return item;
		}

		/// <summary>
		/// Adds a row whose first cell holds text.
		/// </summary>
		public GLItem Add(string text)
		{
			return Add(new GLItem(text));
		}

		public void AddRange(GLItem[] items)
		{
			foreach (GLItem item in items)
				Add(item);
		}

		public void Remove(GLItem item)
		{
			List.Remove(item);
		}

		public int IndexOf(GLItem item)
		{
			return List.IndexOf(item);
		}

		public GLItem this[int index]
		{
			get { return (GLItem)List[index]; }
		}

		/// <summary>
		/// Orders the rows with comparer; the order stays stable for equal rows.
		/// </summary>
		public void Sort(IComparer comparer)
		{
			ArrayList sorted = new ArrayList(InnerList);
			for (int i = 1; i < sorted.Count; i++)
			{
				object item = sorted[i];
				int j = i - 1;
				while (j >= 0 && comparer.Compare(sorted[j], item) > 0)
				{
					sorted[j + 1] = sorted[j];
					j--;
				}
				sorted[j + 1] = item;
			}
			InnerList.Clear();
			InnerList.AddRange(sorted);
		}
	}

	/// <summary>
	/// The cells of a <see cref="GLItem"/>.
	/// </summary>
	public class GLSubItemCollection : CollectionWithEvents
	{
		public GLSubItem Add(GLSubItem subItem)
		{
			List.Add(subItem);
			return subItem;
		}

		public GLSubItem Add(string text)
		{
			return Add(new GLSubItem(text));
		}

		public void AddRange(GLSubItem[] subItems)
		{
			foreach (GLSubItem subItem in subItems)
				Add(subItem);
		}

		public GLSubItem this[int index]
		{
			get { return (GLSubItem)List[index]; }
		}
	}
}
