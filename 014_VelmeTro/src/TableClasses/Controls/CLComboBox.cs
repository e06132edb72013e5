using System.Windows.Forms;
using System;
using TableClasses.Items;

namespace TableClasses.Controls
{
	/// <summary>
	/// Editor embedded in a table cell. Load fills it from a sub-item, and Unload writes the text
	/// back.
	/// </summary>
	public class CLComboBox:System.Windows.Forms.ComboBox,IEmbeddedControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private int m_iRow;
		private int m_iColumn;
		private CLSubItem m_SubItem;
		private TableClasses.TableControl.TableView m_TableControl;

		public CLComboBox()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		#region IEmbeddedControl Members

		public int RowIndex
		{
			get
			{
				return m_iRow;
			}
			set
			{
				m_iRow = value;
			}
		}

		public int ColumnIndex
		{
			get
			{
				return m_iColumn;
			}
			set
			{
				m_iColumn = value;
			}
		}

		public CLSubItem SubItem
		{
			get
			{
				return m_SubItem;
			}
			set
			{
				m_SubItem = value;
			}
		}

		public TableClasses.TableControl.TableView TableControl
		{
			get
			{
				return m_TableControl;
			}
			set
			{
				m_TableControl = value;
			}
		}

		/// <summary>
		/// Returns the edit text, which may be typed rather than one of the entries.
		/// </summary>
		public string ReturnText()
		{
			return this.Text;
		}

		/// <summary>
		/// subItem must not be null. The three entries replace whatever Items already holds,
		/// and the result is always true.
		/// </summary>
		public bool Load(int iRow, int iColumn, CLSubItem subItem, TableClasses.TableControl.TableView TableControl)
		{
			RowIndex=iRow;
			ColumnIndex=iColumn;
			m_SubItem = subItem;
			m_TableControl = TableControl;
			
			Items.Clear();
			Items.Add("choice 1");
			Items.Add("choice 2");
			Items.Add("choice 3");

			// Text is set after the entries so the cell's current text shows even when it matches
			// none of them.
			Text = subItem.Text;
			return true;
		}

		/// <summary>
		/// Needs a preceding Load, since m_SubItem is set only there.
		/// </summary>
		public void Unload()
		{
			m_SubItem.Text = this.Text;
		}

	
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CLComboBox_KeyPress);
		}
		#endregion

		private void CLComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

		}

	}
}
