/*
 * Lays out a Rows × Columns grid of ColorBox swatches and tracks the one last clicked. Setting
 * Rows or Columns rebuilds the grid with every swatch white, so colors added earlier are lost.
 * AddColor fills the swatches in turn, starting at a write position that wraps back to 0. Clicking
 * a swatch takes its color as Color, moves the write position to that swatch and clears the
 * selection flag on every other swatch.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace VelmeTro.SubControls
{
	[ToolboxItem(false)]
	public class ColorPickerTablet : Control
	{
		#region Private Members
		private Int32 m_Rows;
		private Int32 m_Columns;
		private ArrayList m_ColorBoxes;
		private Color m_Color;
		private Int32 m_SelectedIndex;
		private Int32 m_AddedIndex;
		#endregion

		#region Public Constructors
		public ColorPickerTablet()
		{
			this.ResizeRedraw = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			m_Rows = 0;
			m_Columns = 0;
			m_SelectedIndex = 0;
			m_AddedIndex = 0;
			m_ColorBoxes = new ArrayList();
		}
		#endregion

		#region Public Control Properties
		public Int32 Rows
		{
			get
			{
				return m_Rows;
			}
			set
			{
				m_Rows = value;
				UpdateBoxes();
			}
		}

		public Int32 Columns
		{
			get
			{
				return m_Columns;
			}
			set
			{
				m_Columns = value;
				UpdateBoxes();
			}
		}

		public Color Color
		{
			get
			{
				return m_Color;
			}
		}
		#endregion

		#region Event Handlers
		private void ClickHandler(object sender, EventArgs e)
		{
			ColorBox clicked = (ColorBox)sender;
			m_Color = clicked.Color;
			// The next AddColor overwrites the swatch that was just clicked.
			m_SelectedIndex = m_AddedIndex = m_ColorBoxes.IndexOf(clicked);

			foreach (ColorBox box in m_ColorBoxes)
			{
				if (box != clicked)
				{
					box.Selected = false;
				}
			}

			OnClick(e);
			Invalidate();
			Update();
		}
		#endregion

		#region Public Methods
		public void UpdateBoxes()
		{
			Controls.Clear();
			m_ColorBoxes.Clear();
			m_AddedIndex = 0;

			Int32 x = 0;
			Int32 y = 0;
			Int32 column = 1;
			// A zero in either dimension leaves the grid empty.
			Int32 count = m_Rows * m_Columns;
			for (Int32 i = 0; i < count; ++i)
			{
				ColorBox box = new ColorBox(Color.White);
				box.Location = new Point(x, y);
				box.Size = new Size(22, 19);
				box.Click += new EventHandler(ClickHandler);
				Controls.Add(box);
				m_ColorBoxes.Add(box);

				x += box.Width;
				// For example, with 3 columns the boxes land at x 0, 22 and 44. After the third
				// box, x resets to 0 and y moves down 19. Column is set to 0 so that the increment
				// below makes it 1 for the next row.
				if (column == m_Columns)
				{
					// start next row
					x = 0;
					y += box.Height;
					column = 0;
				}
				column++;
			}
		}

		public void AddColor(Color color)
		{
			// With no swatches in the grid, the ArrayList indexer throws
			// ArgumentOutOfRangeException.
			ColorBox box = (ColorBox)m_ColorBoxes[m_AddedIndex];
			box.Color = color;

			m_AddedIndex++;
			if (m_AddedIndex >= m_ColorBoxes.Count)
			{
				m_AddedIndex = 0;
			}
		}
		#endregion
	}
}
