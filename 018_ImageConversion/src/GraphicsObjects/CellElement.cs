using System;
using System.Drawing;

namespace ImageConversion.GraphicsObjects
{
	/// <summary>
	/// One cell of a grid of ColumnCollection rows: text, colours and its
	/// position, or a header cell of the x or y axis.
	/// </summary>
	public class CellElement : ICellElement, IDisposable
	{
		private int m_RowIndex = 0;
		private int m_ColumnIndex = 0;
		private int m_HeaderIndex = 0;
		private string m_CellText = "";
		private Color m_ColorBack = Color.White;
		private Color m_ColorText = Color.Black;
		private Color m_ColorHeader = Color.LightGray;
		private EnumHeaderType m_HeaderType = EnumHeaderType.None;
		private bool m_UseTooltip = false;

		public CellElement()
		{
		}

		public CellElement(string text, EnumHeaderType headerType)
		{
			m_CellText = text;
			m_HeaderType = headerType;
		}

		public int RowIndex
		{
			get { return m_RowIndex; }
			set { m_RowIndex = value; }
		}

		public int ColumnIndex
		{
			get { return m_ColumnIndex; }
			set { m_ColumnIndex = value; }
		}

		public int HeaderIndex
		{
			get { return m_HeaderIndex; }
			set { m_HeaderIndex = value; }
		}

		public string CellText
		{
			get { return m_CellText; }
			set { m_CellText = value; }
		}

		/// <summary>
		/// The cell text, by which a ColumnCollection finds its cells
		/// </summary>
		public string Text
		{
			get { return m_CellText; }
			set { m_CellText = value; }
		}

		public Color ColorBack
		{
			get { return m_ColorBack; }
			set { m_ColorBack = value; }
		}

		public Color ColorText
		{
			get { return m_ColorText; }
			set { m_ColorText = value; }
		}

		public Color ColorHeader
		{
			get { return m_ColorHeader; }
			set { m_ColorHeader = value; }
		}

		/// <summary>
		/// Which axis header this cell is, or None for a data cell
		/// </summary>
		public EnumHeaderType HeaderType
		{
			get { return m_HeaderType; }
			set { m_HeaderType = value; }
		}

		public bool IsHeaderElement
		{
			get { return m_HeaderType != EnumHeaderType.None; }
		}

		public bool UseTooltip
		{
			get { return m_UseTooltip; }
			set { m_UseTooltip = value; }
		}

		public void Dispose()
		{
		}
	}
}
